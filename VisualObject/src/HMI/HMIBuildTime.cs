namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>When an HMI visualisation is built.</summary>
    public enum HMIBuildTime
    {
        OnDownload
    }
}
