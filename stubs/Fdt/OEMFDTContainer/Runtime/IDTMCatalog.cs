// Stand-in for the FDT container (outside code, no package serves it): the DTM catalogue.
namespace OEMFDTContainer.Runtime
{
    public interface IDTMCatalog : System.IDisposable
    {
        CatalogEvents Events { get; }
        bool DTMInstallationChanged { get; }
        DTMCatalogData.DTMInfo[] DTMInfoQuery(string vendor, string name);
        DTMCatalogData.DeviceTypeInfo[] DeviceTypeQuery(string vendor, string name);
        DTMCatalogData.DataSetFormatInfo[] DataSetFormatQuery(string vendor, string name);
        void Update();
        void Save();
    }
}
