namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>How an HMI client logs in at the controller whose visualisation it shows.</summary>
    public interface IHMISourceCommunicationLoginSettings
    {
        HMISourceCommunicationLoginType LoginType { get; set; }

        IHMICredentials Credentials { get; }
    }
}
