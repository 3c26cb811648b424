namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The network scan of an HMI client with the device type it looks for and what it does with several finds.</summary>
    public interface IHMISourceCommunicationNetworkScanSettings2 : IHMISourceCommunicationNetworkScanSettings
    {
        bool ConnectOnlyIfUnique { get; set; }

        HMISourceCommunicationNetworkScanFlags ScanFlags { get; set; }

        /// <summary>An IEC integer literal.</summary>
        string PlcTargetType { get; set; }

        string PlcTargetId { get; set; }

        string PlcTargetVersion { get; set; }

        string PlcChildOf { get; set; }
    }
}
