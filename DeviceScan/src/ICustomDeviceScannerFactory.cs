using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// A bus plug-in's own scan: it gives a scanner for the devices whose bus it knows, else null.
    /// </summary>
    public interface ICustomDeviceScannerFactory
    {
        ICustomDeviceScanner CreateDeviceScanner(IDeviceObject rootdevice);
    }
}
