namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    /// <summary>
    /// How far a device description factory supports the protocols that a DTM requires.
    /// </summary>
    public enum FdtProtocolSupport
    {
        NotSupported,
        CvrfUidAndScanIndex
    }
}
