// Stand-in for the FDT container (outside code, no package serves it): the DTMs of a frame project, with their events.
namespace OEMFDTContainer.Runtime
{
    public interface IDTMList : IDTMCollection
    {
        DTMListEvents Events { get; }
        IDTMListItem AddDTM(DTMCatalogData.DeviceTypeInfo info);
        void RemoveDTM(string dtmID, bool bDeleteData);
        void DisposeDTM(string dtmID, bool bSave, bool bRelease);
        DTMImportExportData ExportDTM(string dtmID);
        IDTMListItem ImportDTM(DTMImportExportData data);
        IDTMListItem ImportDTM(DTMImportExportData data, bool bNewId);
    }
}
