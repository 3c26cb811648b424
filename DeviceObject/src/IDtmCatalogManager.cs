namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>Reads the DTM catalogue and installs its DTMs' device types in the device repository.</summary>
    public interface IDtmCatalogManager
    {
        void InstallDtmsToDeviceRepository();
    }
}
