namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>How an HMI client finds the controller whose visualisation it shows.</summary>
    public enum HMISourceCommunicationType
    {
    }
}
