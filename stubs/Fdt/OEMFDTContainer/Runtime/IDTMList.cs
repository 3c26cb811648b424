// Stand-in for the FDT container (outside code, no package serves it): the DTMs of a frame project, with their events.
namespace OEMFDTContainer.Runtime
{
    public interface IDTMList : IDTMCollection
    {
        DTMListEvents Events { get; }
        IDTMListItem AddDTM(DTMCatalogData.DeviceTypeInfo info);

        IDTMListItem AddDTM(DTMDeviceTypeInfo info);
        void RemoveDTM(string dtmID, bool bDeleteData);
        DTMImportExportData ExportDTM(string dtmID);
        IDTMListItem ImportDTM(DTMImportExportData data);
        IDTMListItem ImportDTM(DTMImportExportData data, bool bNewId);
    }
}
