namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>A scanner that arranges the devices found again after the user picked other descriptions (this build's scan does not use what it adds).</summary>
    public interface IDeviceScannerTree2 : IDeviceScannerTree
    {
    }
}
