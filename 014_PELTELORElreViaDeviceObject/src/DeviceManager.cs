using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The device manager: tells the plug-ins about updated devices.
    /// </summary>
    [TypeGuid("{5B0E7A42-3C9D-4F1E-8A26-71D4C0E9B315}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceObject.IDeviceManager")]
    public class DeviceManager : IDeviceManager
    {
        public event DeviceEventHandler DeviceUpdated;

        internal void OnDeviceUpdated(DeviceEventArgs e)
        {
            DeviceUpdated?.Invoke(this, e);
        }
    }
}
