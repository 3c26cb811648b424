namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>An FDT feature whose support is checked for a device.</summary>
    public enum FdtFeature
    {
        fdtFeatureAddSlave,
        fdtFeatureReplaceDevice
    }
}
