/*
 * Event data naming a device by project handle, object guid and identification, which a handler
 * can cancel by supplying an exception; the first exception passed to Cancel is kept and later
 * ones are ignored.
 */
using System;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    public class DeviceCancelEventArgs : EventArgs
    {
        public DeviceCancelEventArgs(int nProjectHandle, Guid objectGuid, IDeviceIdentification devId)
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

        public Exception Exception
        {
            get { return _ex; }
        }

        /// <summary>
        /// Rejects null, so a non-null Exception always means cancelled, and a second call never
        /// replaces the first reason.
        /// </summary>
        public void Cancel(Exception ex)
        {
            if (ex == null)
                throw new ArgumentNullException("ex");
            if (_ex == null)
                _ex = ex;
        }

        private int _nProjectHandle;
        private Guid _objectGuid;
        private Exception _ex;
        private IDeviceIdentification _devId;
    }
}
