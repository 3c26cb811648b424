namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The controller that an HMI client looks for on the network, by its name.</summary>
    public interface IHMISourceCommunicationNetworkScanSettings
    {
        string PlcName { get; set; }
    }
}
