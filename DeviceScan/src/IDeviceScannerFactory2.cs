namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>The second version of a scanner factory's hooks (this build's scan does not use what it adds).</summary>
    public interface IDeviceScannerFactory2 : IDeviceScannerFactory
    {
    }
}
