using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.LibManObject
{
    /// <summary>
    /// Interface of an unmanaged library item in the library manager.
    /// </summary>
    /// <seealso cref="ILibManItem" />
    [ReleasedInterface]
    public interface IUnmanagedLibManItem : ILibManItem
    {
        /// <summary>
        /// Gets the path pointing to the library.
        /// </summary>
        string Path { get; }
    }

}
