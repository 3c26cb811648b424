namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>How the package of an HMI visualisation is made.</summary>
    public enum HMIBuildType
    {
        Manual
    }
}
