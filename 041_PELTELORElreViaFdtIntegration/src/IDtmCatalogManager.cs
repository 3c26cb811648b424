namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>Reads and updates the DTM catalogue.</summary>
    public interface IDtmCatalogManager
    {
    }
}
