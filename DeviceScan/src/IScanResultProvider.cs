using System.Collections.Generic;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>A scanner that makes the devices found from the scan service's reply itself.</summary>
    public interface IScanResultProvider
    {
        List<ScannerDeviceItem> ReadResult(List<IScanConnector> connectors);
    }
}
