using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// Interface of a managed library placeholder item in the library manager with methods for
    /// accessing the placeholder properties.
    /// </summary>
    /// <seealso cref="IPlaceholderLibManItem" />
    /// <seealso cref="IManagedLibrary" />
    [ReleasedInterface]
    public interface IPlaceholderLibManItem3 : IPlaceholderLibManItem2
    {
        /// <summary>
        /// Status: If true, the status of this placeholder indicates that no resolution is required. E.g. also if a library is resolved, this status returns true. 
        /// </summary>
        bool ResolutionNotRequired { get; }

    }
}
