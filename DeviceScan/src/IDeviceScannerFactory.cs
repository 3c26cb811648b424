namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// The generic scan's hooks of a bus plug-in (identify, nominate, upload, extra parameters).
    /// The scan here runs through ICustomDeviceScannerFactory only, and calls none of them.
    /// </summary>
    public interface IDeviceScannerFactory
    {
    }
}
