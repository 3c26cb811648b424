using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// Scans the bus below a device and lets the user take what it found into the project.
    /// </summary>
    public interface ICustomDeviceScanner
    {
        void ScanDevice(IDeviceObject rootDevice);
    }
}
