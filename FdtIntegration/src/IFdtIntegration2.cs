namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>The FDT integration system instance, version 2.</summary>
    public interface IFdtIntegration2 : IFdtIntegration
    {
    }
}
