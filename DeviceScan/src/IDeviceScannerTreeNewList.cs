namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>A scanner that makes the list of devices found anew after the user picked other descriptions (this build's scan does not use what it adds).</summary>
    public interface IDeviceScannerTreeNewList
    {
    }
}
