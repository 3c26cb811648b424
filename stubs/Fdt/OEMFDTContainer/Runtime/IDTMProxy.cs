// Stand-in for the FDT container (outside code, no package serves it): a DTM instance opened in a frame project.
namespace OEMFDTContainer.Runtime
{
    public interface IDTMProxy : System.IDisposable
    {
        string DTMID { get; }
        string TAG { get; set; }
        DTMDeviceTypeInfo DTMDeviceTypeInfo { get; }
        DTMStateEnum DTMState { get; }
        bool IsOnline { get; }
        bool IsBusy { get; }
        bool IsGUIOpened { get; }
        bool SupportsOnlineFunctions { get; }
        Fdt.Dtm.SupportedTransfer SupportedOnlineTransfer { get; }
        bool HasCommChannels { get; }
        bool HasProcessChannels { get; }
        ICommChannelProxyList CommChannels { get; }
        IProcessChannelProxyList ProcessChannels { get; }
        BusAddress[] BusAddress { get; }
        Xml.DTMFunctionXml DTMFunctions { get; }
        DTMItemInfoListXml DTMInstanceDataList { get; }
        object FDTDTM { get; }
        void GoOnline();
        void GoOffline(bool bForce);
        void UploadParameters();
        void DownloadParameters();
        bool CancelOperation();
        void CloseAllGUIs();
        void ExecuteFunction(string functionID);
        string GetDocumentation(string functionID);
        FDTXmlDocument ReadDTMInstanceData(DTMItemSelectionListXml selection);
        FDTXmlDocument WriteDTMInstanceData(DTMItemListXml data);
        void SetBusAddress(bool bValidate, BusAddress address);
        void Save();
    }
}
