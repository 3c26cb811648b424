using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// A scanner factory that scans a bus itself and identifies or nominates the devices it found.
    /// </summary>
    public interface IScannerGateway
    {
        List<ScannerDeviceItem> ScanForDevices(IDeviceObject rootdevice);
    }
}
