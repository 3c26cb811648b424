using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// Helpers of the devices' objects.
    /// </summary>
    public static class DeviceObjectHelper
    {
        /// <summary>
        /// Commits the edited copy of a device (ObjectModified). A copy of a meta object here
        /// holds the same device object, so the edit stands in the device already and the commit
        /// tells the project of it.
        /// </summary>
        public static void CommitOnChange(IDeviceObject oldDevice, IDeviceObject newDevice)
        {
            if (newDevice?.MetaObject != null)
                SystemInstances.ObjectMgr.SetObject(newDevice.MetaObject, true, null);
        }
    }
}
