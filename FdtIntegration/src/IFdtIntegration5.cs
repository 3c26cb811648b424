namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>The FDT integration system instance, version 5.</summary>
    public interface IFdtIntegration5 : IFdtIntegration4
    {
    }
}
