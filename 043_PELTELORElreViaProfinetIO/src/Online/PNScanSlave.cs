namespace PELTELOR.ElreVia.ProfinetIO.Online
{
    /// <summary>An IO device that the network scan found (the scan is not in the build; see README).</summary>
    internal class PNScanSlave
    {
    }
}
