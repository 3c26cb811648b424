// Stand-in for the FDT container (outside code, no package serves it): a communication channel of a DTM.
namespace OEMFDTContainer.Runtime
{
    public interface ICommChannelProxy
    {
        string ChannelID { get; }
        BusProtocolInfo[] SupportedProtocols { get; }
        void Scan(ScanRequest request, DTMScanResultHandler progress, DTMScanResultHandler finished);
    }
}
