namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>The FDT integration system instance, as the IDE's parts reach it.</summary>
    public interface IFdtIntegration
    {
    }
}
