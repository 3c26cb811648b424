using System;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The device manager: tells the plug-ins about devices being updated and updated.
    /// </summary>
    [TypeGuid("{5B0E7A42-3C9D-4F1E-8A26-71D4C0E9B315}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceObject.IDeviceManager")]
    public class DeviceManager : IDeviceManager
    {
        public event DeviceEventHandler DeviceUpdated;

        public event DeviceCancelEventHandler DeviceUpdating;

        /// <summary>Tells that the device is about to be updated; the reason where a handler cancels, else null.</summary>
        internal Exception RaiseDeviceUpdating(int nProjectHandle, Guid objectGuid, IDeviceIdentification devId)
        {
            DeviceCancelEventArgs e = new DeviceCancelEventArgs(nProjectHandle, objectGuid, devId);
            DeviceUpdating?.Invoke(this, e);
            return e.Exception;
        }

        internal void OnDeviceUpdated(DeviceEventArgs e)
        {
            DeviceUpdated?.Invoke(this, e);
        }
    }
}
