using System.Collections;

using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device module companion object: device implementation supports PLC applications.
    /// </summary>
    [ReleasedInterface]
    public interface ICyclicCallsList : ICollection
    {
        /// <summary>
        /// Returns calls list item at index.
        /// </summary>
        /// <param name="nIndex">Calls list index.</param>
        /// <returns>Calls list item or null if index is out of range.</returns>
        ICyclicCall this[int nIndex] { get; }
    }
}
