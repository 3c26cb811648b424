namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>How an HMI client reaches the controller whose visualisation it shows.</summary>
    public interface IHMISourceCommunicationSettings
    {
        HMISourceCommunicationType CommunicationType { get; set; }

        IHMISourceCommunicationNetworkScanSettings ScanSettings { get; }

        IHMISourceCommunicationLoginSettings LoginSettings { get; }
    }
}
