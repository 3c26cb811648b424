namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>The FDT integration system instance, version 4.</summary>
    public interface IFdtIntegration4 : IFdtIntegration3
    {
    }
}
