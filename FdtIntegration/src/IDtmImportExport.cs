namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>Exports and imports the data of a DTM instance.</summary>
    public interface IDtmImportExport
    {
    }
}
