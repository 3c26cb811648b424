namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>How the package of an HMI visualisation is made and where it goes.</summary>
    public interface IHMIBuildType
    {
        HMIBuildType BuildType { get; set; }

        string HMIPackagePath { get; set; }
    }
}
