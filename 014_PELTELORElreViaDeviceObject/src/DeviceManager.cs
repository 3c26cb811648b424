using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The device manager system instance: tells when a device is updated ("device update").
    /// </summary>
    [TypeGuid("{5B0E7C21-8D3A-4F6E-A1C9-2E7D4B8F0A36}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceObject.IDeviceManager")]
    public class DeviceManager : IDeviceManager
    {
        public event EventHandler<DeviceCancelEventArgs> DeviceUpdating;

        public event EventHandler<DeviceEventArgs> DeviceUpdated;

        /// <summary>Tells that the device is about to be updated; the reason where a handler cancels, else null.</summary>
        internal Exception RaiseDeviceUpdating(int nProjectHandle, Guid objectGuid, IDeviceIdentification devId)
        {
            DeviceCancelEventArgs e = new DeviceCancelEventArgs(nProjectHandle, objectGuid, devId);
            DeviceUpdating?.Invoke(this, e);
            return e.Exception;
        }

        internal void RaiseDeviceUpdated(int nProjectHandle, Guid objectGuid, IDeviceIdentification devId, IDeviceIdentification devIdOld)
        {
            DeviceUpdated?.Invoke(this, new DeviceEventArgs2(nProjectHandle, objectGuid, devId, devIdOld));
        }
    }
}
