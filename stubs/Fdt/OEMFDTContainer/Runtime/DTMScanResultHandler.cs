// Stand-in for the FDT container (outside code, no package serves it): a scan result report.
namespace OEMFDTContainer.Runtime
{
    public delegate void DTMScanResultHandler(object sender, string stDtmID, ScanResult scanResult);
}
