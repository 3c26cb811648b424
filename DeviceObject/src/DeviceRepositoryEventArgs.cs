/*
 * Event data pairing a repository source with a device identification; both are stored as passed
 * to the constructor and exposed read-only, with no null checks.
 */
using System;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    public class DeviceRepositoryEventArgs : EventArgs
    {
        public DeviceRepositoryEventArgs(IRepositorySource src, IDeviceIdentification devdesc)
        {
            _src = src;
            _devdesc = devdesc;
        }

        public IRepositorySource RepositorySource
        {
            get { return _src; }
        }

        public IDeviceIdentification DeviceIdentification
        {
            get { return _devdesc; }
        }

        private IRepositorySource _src;
        private IDeviceIdentification _devdesc;
    }
}
