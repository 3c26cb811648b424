namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>A scanner that arranges the devices found as a tree (modules below their device) (this build's scan does not use what it adds).</summary>
    public interface IDeviceScannerTree
    {
    }
}
