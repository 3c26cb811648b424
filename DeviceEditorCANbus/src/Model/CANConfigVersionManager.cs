using System;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// The version of a device's CANopen configuration: the version of its device description.
    /// From 3.5.0.0 on the configuration keeps the I/O channels per mapping, from 3.5.1.0 on the
    /// parameters carry a download flag.
    /// </summary>
    public static class CANConfigVersionManager
    {
        public static Version GetConfigVersion(IDeviceObject device)
        {
            Version version;
            if (device != null && device.DeviceIdentification != null && Version.TryParse(device.DeviceIdentification.Version, out version))
                return version;
            return new Version(0, 0, 0, 0);
        }
    }
}
