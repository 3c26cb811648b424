namespace PELTELOR.ElreVia.FdtIntegration
{
    using PELTELOR.ElreVia.Core.Objects;

    /// <summary>The DTM Object stored as a property of a device object.</summary>
    public interface IDtmObjectProperty : IObjectProperty
    {
    }
}
