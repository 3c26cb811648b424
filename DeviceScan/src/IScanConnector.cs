namespace PELTELOR.ElreVia.DeviceScan
{
    /// <summary>
    /// A module that the scan found, with the parameters the device reported for it.
    /// </summary>
    public interface IScanConnector
    {
        /// <summary>The parameter of that id; null when the device reported none.</summary>
        IScanParameter GetParameter(long lId);
    }
}
