/*
 * Event data identifying a device by project handle, object guid and identification, with a
 * derived variant that also carries an older identification so a handler can compare the two.
 */
using System;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    public class DeviceEventArgs : EventArgs
    {
        public DeviceEventArgs(int nProjectHandle, Guid objectGuid, IDeviceIdentification devId)
        {
            _nProjectHandle = nProjectHandle;
            _objectGuid = objectGuid;
            _devId = devId;
        }

        public int ProjectHandle
        {
            get { return _nProjectHandle; }
        }

        public Guid ObjectGuid
        {
            get { return _objectGuid; }
        }

        public IDeviceIdentification DeviceIdentification
        {
            get { return _devId; }
        }

        private int _nProjectHandle;
        private Guid _objectGuid;
        private IDeviceIdentification _devId;
    }

    /// <summary>
    /// Extends the base data with a second identification, devIdOld, stored beside the one the base
    /// class keeps; neither is checked for null.
    /// </summary>
    public class DeviceEventArgs2 : DeviceEventArgs
    {
        public DeviceEventArgs2(int nProjectHandle, Guid objectGuid, IDeviceIdentification devId, IDeviceIdentification devIdOld) :
            base(nProjectHandle, objectGuid, devId)
        {
            _devIdOld = devIdOld;
        }

        public IDeviceIdentification DeviceIdentificationOld
        {
            get { return _devIdOld; }
        }

        private IDeviceIdentification _devIdOld;
    }
}
