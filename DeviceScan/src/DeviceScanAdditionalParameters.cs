namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// An extra parameter of a scanned device that the generic scan shows; none is read here.
    /// </summary>
    public class DeviceScanAdditionalParameters
    {
    }
}
