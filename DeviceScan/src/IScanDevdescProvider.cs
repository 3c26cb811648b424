namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>A scanner that gives the descriptions that match a device found (this build's scan does not use what it adds).</summary>
    public interface IScanDevdescProvider
    {
    }
}
