using System;
using System.Collections;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device module companion object: a list of modules(alias adapter).
    /// It the scanner, master connector's container for its children modules; or the adapter, slave connector's container for its modules.
    /// </summary>
    [ReleasedInterface]
    public interface IAdapterList : ICollection
    {
        /// <summary>
        /// Returns a module in the list.
        /// </summary>
        /// <param name="nIndex">Index of a module.</param>
        /// <returns>Module.</returns>
        IAdapter this[int nIndex] { get; }
    }
}
