using System.Collections;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Collection of user-defined key-value pairs of arbitrary nature, keys distinguish them by name. Member
    /// are accessible through the array operator.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceAttributesCollection : ICollection
    {
        /// <summary>Access member by name.</summary>
        string this[string stAttributeName] { get; set; }
    }
}
