using System;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>A scanner factory that makes its scanner with the scan dialog's services (none in batch mode).</summary>
    public interface IDeviceScannerFactory4 : IDeviceScannerFactory3
    {
        IDeviceScannerFactory4 GetInstance(int projectHandle, Guid rootGuid, IScanDialogService dialogService);
    }
}
