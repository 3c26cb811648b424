using System.Collections;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Device module companion object: a list of channels - aka dataelements.
    /// </summary>
    [ReleasedInterface]
    public interface IDataElementCollection : ICollection
    {
        /// <summary>
        /// Returns a data element in the collection at index.
        /// </summary>
        IDataElement this[int nIndex] { get; }

        /// <summary>Access a data element by name.</summary>
        IDataElement this[string stIdentifier] { get; }

        /// <summary>Query availability.</summary>
        bool Contains(string stIdentifier);
    }
}
