using System;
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
    public interface IPlaceholderLibManItem2 : IPlaceholderLibManItem
    {
        /// <summary>
        /// Gets or sets a GUID identifying the item that resolved this place holder item.
        /// </summary>
        Guid ResolverGuid { get; set; }
    }
}
