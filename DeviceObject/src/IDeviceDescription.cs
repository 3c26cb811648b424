using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// An installed device description: what a new device of this kind is made from.
    /// </summary>
    [ReleasedInterface]
    public interface IDeviceDescription
    {
        IDeviceIdentification DeviceIdentification { get; }

        IDeviceInfo DeviceInfo { get; }

        /// <summary>The connectors that a device of this description gets.</summary>
        IConnectorCollection Connectors { get; }

        /// <summary>The functional attributes of the device (&lt;Attribute name="..."&gt;value&lt;/Attribute&gt; in &lt;Device&gt;);
        /// an attribute it does not name reads null.</summary>
        System.Collections.Specialized.StringDictionary Attributes { get; }
    }
}
