namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// A device that a bus scan found.
    /// </summary>
    public class ScannerDeviceItem
    {
    }
}
