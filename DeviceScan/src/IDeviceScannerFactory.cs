namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// The generic scan's hooks of a bus plug-in. A device names its scanner factory by the type GUID in
    /// its attribute "scan-factory-guid"; the scan asks it whether it scans a device of the type.
    /// </summary>
    public interface IDeviceScannerFactory
    {
        bool GetMatch(int iDeviceType);
    }
}
