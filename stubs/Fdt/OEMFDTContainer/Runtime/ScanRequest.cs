// Stand-in for the FDT container (outside code, no package serves it): a request to scan a bus through a communication channel.
namespace OEMFDTContainer.Runtime
{
    public class ScanRequest
    {
        public enum ScanModes
        {
            REGULAR_SCAN_NO_ADDRESSING,
            FIRST_ADDRESSING_COMPLETE
        }

        public ScanRequest(string[] startAddresses, string[] endAddresses, string protocolID, ScanModes mode)
        {
            StartAddresses = startAddresses;
            EndAddresses = endAddresses;
            ProtocolID = protocolID;
            Mode = mode;
        }

        public string[] StartAddresses { get; }
        public string[] EndAddresses { get; }
        public string ProtocolID { get; }
        public ScanModes Mode { get; }
    }
}
