namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>The FDT integration system instance, version 3.</summary>
    public interface IFdtIntegration3 : IFdtIntegration2
    {
    }
}
