namespace PELTELOR.ElreVia.FdtIntegration
{
    using PELTELOR.ElreVia.Core.Objects;

    /// <summary>The DTM ProjectData stored as a property of a device object.</summary>
    public interface IDtmProjectDataProperty : IObjectProperty
    {
    }
}
