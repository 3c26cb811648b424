using System;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A description event that a handler may cancel (an installed description about to be
    /// overwritten): the first exception given to Cancel is kept, and a non-null one means cancelled.
    /// </summary>
    public class DeviceRepositoryCancelEventArgs : DeviceRepositoryEventArgs
    {
        public DeviceRepositoryCancelEventArgs(IRepositorySource src, IDeviceIdentification devdesc) : base(src, devdesc)
        {
        }

        public Exception Exception { get; private set; }

        public void Cancel(Exception ex)
        {
            if (ex == null)
                throw new ArgumentNullException("ex");
            if (Exception == null)
                Exception = ex;
        }
    }
}
