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
    public interface IPlaceholderLibManItem4 : IPlaceholderLibManItem3
    {
        /// <summary>
        /// Status: placeholder resloved by redirection.
        /// </summary>
        bool RedirectedResolution { get; }

        /// <summary>
        /// Status: effective placeholder resolution that do not take check redirection.
        /// </summary>
        string EffectiveResolutionIgnoreRedirection { get; }

        /// <summary>
        /// Status: resolution from placeholder redirection
        /// </summary>
        string ResolutionInfo { get; }
    }
}
