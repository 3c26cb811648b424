namespace PELTELOR.ElreVia.FdtIntegration
{
    using PELTELOR.ElreVia.Core.Objects;

    /// <summary>The DTM ImportExport stored as a property of a device object.</summary>
    public interface IDtmImportExportProperty : IObjectProperty
    {
    }
}
