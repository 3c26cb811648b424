namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>The FDT integration system instance, version 6.</summary>
    public interface IFdtIntegration6 : IFdtIntegration5
    {
    }
}
