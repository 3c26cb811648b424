/*
 * Exposes the integration's localized texts as static string properties, each looking up the
 * resource key spelled the same as the property. The lookup goes through one ResourceManager,
 * created on first use, and the Culture value is passed with every lookup. Nothing is cached at
 * this level, so each property access performs a fresh lookup and sees any change to Culture made
 * before it.
 */
namespace PELTELOR.ElreVia.FdtIntegration
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the FDT integration, read from Strings.resx.
    /// </summary>
    internal static class Strings
    {
        /// <summary>
        /// Stays null until the ResourceManager property is first read, which then creates and
        /// stores the instance.
        /// </summary>
        private static ResourceManager s_resourceManager;

        internal static ResourceManager ResourceManager
        {
            // The base name must match the manifest name of the embedded resources in this
            // assembly, or lookups throw MissingManifestResourceException. Creation is lazy
            // through the null-coalescing assignment, and later reads return the stored instance.
            get { return s_resourceManager ?? (s_resourceManager = new ResourceManager("PELTELOR.ElreVia.FdtIntegration.Strings", typeof(Strings).Assembly)); }
        }

        /// <summary>
        /// Left null, the ResourceManager uses the thread's current UI culture. Setting it switches
        /// every later lookup in this class to that culture, with the usual fallback to parent
        /// cultures and then to the neutral resources.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// All properties below follow this shape: the string literal is the resource key and must
        /// match the resx entry exactly, since lookups are case-sensitive. A key found in no
        /// culture on the fallback chain yields null rather than an exception.
        /// </summary>
        internal static string AttachedDtms => ResourceManager.GetString("AttachedDtms", Culture);

        internal static string BusAddressString_Generic => ResourceManager.GetString("BusAddressString_Generic", Culture);

        internal static string CatalogOutdated => ResourceManager.GetString("CatalogOutdated", Culture);

        internal static string CheckMessageView => ResourceManager.GetString("CheckMessageView", Culture);

        internal static string CommDeviceName => ResourceManager.GetString("CommDeviceName", Culture);

        internal static string CommDtmName => ResourceManager.GetString("CommDtmName", Culture);

        internal static string CommandCheckDtmInstances_Name => ResourceManager.GetString("CommandCheckDtmInstances_Name", Culture);

        internal static string CommandChildParameterDownload_Name => ResourceManager.GetString("CommandChildParameterDownload_Name", Culture);

        internal static string CommandDtmFunctions_Name => ResourceManager.GetString("CommandDtmFunctions_Name", Culture);

        internal static string CommandDtmGoOffline_Name => ResourceManager.GetString("CommandDtmGoOffline_Name", Culture);

        internal static string CommandDtmGoOnline_Name => ResourceManager.GetString("CommandDtmGoOnline_Name", Culture);

        internal static string CommandDtmParameterCancelTransfer_Name => ResourceManager.GetString("CommandDtmParameterCancelTransfer_Name", Culture);

        internal static string CommandDtmParameterDownload_Name => ResourceManager.GetString("CommandDtmParameterDownload_Name", Culture);

        internal static string CommandDtmParameterUpload_Name => ResourceManager.GetString("CommandDtmParameterUpload_Name", Culture);

        internal static string CommandDtmRootElementDocument_Name => ResourceManager.GetString("CommandDtmRootElementDocument_Name", Culture);

        internal static string CommandDtmStandardFunctions_Name => ResourceManager.GetString("CommandDtmStandardFunctions_Name", Culture);

        internal static string CommandExportDtm_Name => ResourceManager.GetString("CommandExportDtm_Name", Culture);

        internal static string CommandFdtCategory => ResourceManager.GetString("CommandFdtCategory", Culture);

        internal static string CommandImportDtm_Name => ResourceManager.GetString("CommandImportDtm_Name", Culture);

        /// <summary>
        /// Only a text lookup keyed "Dispose"; it releases nothing and is unrelated to IDisposable.
        /// </summary>
        internal static string Dispose => ResourceManager.GetString("Dispose", Culture);

        internal static string DisposingDtmInProgress => ResourceManager.GetString("DisposingDtmInProgress", Culture);

        internal static string DocuFooter => ResourceManager.GetString("DocuFooter", Culture);

        internal static string DocuHeader => ResourceManager.GetString("DocuHeader", Culture);

        internal static string DocuHeaderDeviceInfo => ResourceManager.GetString("DocuHeaderDeviceInfo", Culture);

        internal static string DocuHeaderDtmInfo => ResourceManager.GetString("DocuHeaderDtmInfo", Culture);

        internal static string DocuName => ResourceManager.GetString("DocuName", Culture);

        internal static string DocuTitle => ResourceManager.GetString("DocuTitle", Culture);

        internal static string DocuVendor => ResourceManager.GetString("DocuVendor", Culture);

        internal static string DocuVersion => ResourceManager.GetString("DocuVersion", Culture);

        internal static string DownloadingParameters => ResourceManager.GetString("DownloadingParameters", Culture);

        internal static string DtmImportExportFile => ResourceManager.GetString("DtmImportExportFile", Culture);

        internal static string EditorOpenedByUser => ResourceManager.GetString("EditorOpenedByUser", Culture);

        internal static string ErrorAddingCommDtm => ResourceManager.GetString("ErrorAddingCommDtm", Culture);

        internal static string ErrorAddingDtmtoProject => ResourceManager.GetString("ErrorAddingDtmtoProject", Culture);

        internal static string ErrorCancelingParameterTransfer => ResourceManager.GetString("ErrorCancelingParameterTransfer", Culture);

        internal static string ErrorClosingDtmGui => ResourceManager.GetString("ErrorClosingDtmGui", Culture);

        internal static string ErrorClosingFdtProject => ResourceManager.GetString("ErrorClosingFdtProject", Culture);

        internal static string ErrorConvertingScanInfo => ResourceManager.GetString("ErrorConvertingScanInfo", Culture);

        internal static string ErrorCopyingDtm => ResourceManager.GetString("ErrorCopyingDtm", Culture);

        internal static string ErrorCreatingDeviceDescription => ResourceManager.GetString("ErrorCreatingDeviceDescription", Culture);

        internal static string ErrorCreatingExportDirectory => ResourceManager.GetString("ErrorCreatingExportDirectory", Culture);

        internal static string ErrorCreatingFdtProject => ResourceManager.GetString("ErrorCreatingFdtProject", Culture);

        internal static string ErrorCreatingTemporaryDeviceDescription => ResourceManager.GetString("ErrorCreatingTemporaryDeviceDescription", Culture);

        internal static string ErrorCuttingDtmTooManyDtmsOpen => ResourceManager.GetString("ErrorCuttingDtmTooManyDtmsOpen", Culture);

        internal static string ErrorDeletingFdtProjectData => ResourceManager.GetString("ErrorDeletingFdtProjectData", Culture);

        internal static string ErrorDisposingDtm => ResourceManager.GetString("ErrorDisposingDtm", Culture);

        internal static string ErrorDisposingDtmInOnlineMode => ResourceManager.GetString("ErrorDisposingDtmInOnlineMode", Culture);

        internal static string ErrorDtmNotInstalled => ResourceManager.GetString("ErrorDtmNotInstalled", Culture);

        internal static string ErrorExecutingDocumentation => ResourceManager.GetString("ErrorExecutingDocumentation", Culture);

        internal static string ErrorExecutingDtmFunction => ResourceManager.GetString("ErrorExecutingDtmFunction", Culture);

        internal static string ErrorExecutingDtmFunction_NotEnoughMemory => ResourceManager.GetString("ErrorExecutingDtmFunction_NotEnoughMemory", Culture);

        internal static string ErrorExportingDtm => ResourceManager.GetString("ErrorExportingDtm", Culture);

        internal static string ErrorExportingDtmUIOpen => ResourceManager.GetString("ErrorExportingDtmUIOpen", Culture);

        internal static string ErrorFileNotExisting => ResourceManager.GetString("ErrorFileNotExisting", Culture);

        internal static string ErrorFindingFdtDirectory => ResourceManager.GetString("ErrorFindingFdtDirectory", Culture);

        internal static string ErrorFunctionNotSupported => ResourceManager.GetString("ErrorFunctionNotSupported", Culture);

        internal static string ErrorGettingDtmCatalog => ResourceManager.GetString("ErrorGettingDtmCatalog", Culture);

        internal static string ErrorGettingProcessChannels => ResourceManager.GetString("ErrorGettingProcessChannels", Culture);

        internal static string ErrorGoingOffline => ResourceManager.GetString("ErrorGoingOffline", Culture);

        internal static string ErrorGoingOnline => ResourceManager.GetString("ErrorGoingOnline", Culture);

        internal static string ErrorImportingDtm => ResourceManager.GetString("ErrorImportingDtm", Culture);

        internal static string ErrorInitializingFdtIntegration => ResourceManager.GetString("ErrorInitializingFdtIntegration", Culture);

        internal static string ErrorInitializingUserAccess => ResourceManager.GetString("ErrorInitializingUserAccess", Culture);

        internal static string ErrorLoadingDtmData => ResourceManager.GetString("ErrorLoadingDtmData", Culture);

        internal static string ErrorLoadingFdtProjectData => ResourceManager.GetString("ErrorLoadingFdtProjectData", Culture);

        internal static string ErrorLoadingParameter => ResourceManager.GetString("ErrorLoadingParameter", Culture);

        internal static string ErrorMovingDtm => ResourceManager.GetString("ErrorMovingDtm", Culture);

        internal static string ErrorNoMatchingCommDtmFound => ResourceManager.GetString("ErrorNoMatchingCommDtmFound", Culture);

        internal static string ErrorNotEnoughMemory => ResourceManager.GetString("ErrorNotEnoughMemory", Culture);

        internal static string ErrorParameterDownload => ResourceManager.GetString("ErrorParameterDownload", Culture);

        internal static string ErrorParameterUpload => ResourceManager.GetString("ErrorParameterUpload", Culture);

        internal static string ErrorRemovingDTMfromProject => ResourceManager.GetString("ErrorRemovingDTMfromProject", Culture);

        internal static string ErrorRemovingDtmWhileOnline => ResourceManager.GetString("ErrorRemovingDtmWhileOnline", Culture);

        internal static string ErrorSavingDtmData => ResourceManager.GetString("ErrorSavingDtmData", Culture);

        internal static string ErrorSavingDtmInstanceData => ResourceManager.GetString("ErrorSavingDtmInstanceData", Culture);

        internal static string ErrorSavingFdtProjectData => ResourceManager.GetString("ErrorSavingFdtProjectData", Culture);

        internal static string ErrorSavingParameter => ResourceManager.GetString("ErrorSavingParameter", Culture);

        internal static string ErrorSettingBusAddress => ResourceManager.GetString("ErrorSettingBusAddress", Culture);

        internal static string ErrorSettingProcessChannelsToReadOnly => ResourceManager.GetString("ErrorSettingProcessChannelsToReadOnly", Culture);

        internal static string ErrorTooManyOpenDtms => ResourceManager.GetString("ErrorTooManyOpenDtms", Culture);

        internal static string ErrorTransformingDtmDocumentation => ResourceManager.GetString("ErrorTransformingDtmDocumentation", Culture);

        internal static string ErrorUnexpectedFdtXml => ResourceManager.GetString("ErrorUnexpectedFdtXml", Culture);

        internal static string ErrorWrongDotNetVersion => ResourceManager.GetString("ErrorWrongDotNetVersion", Culture);

        internal static string ExportDTM => ResourceManager.GetString("ExportDTM", Culture);

        internal static string FdtAdministratorDesc => ResourceManager.GetString("FdtAdministratorDesc", Culture);

        internal static string FdtEngineerDesc => ResourceManager.GetString("FdtEngineerDesc", Culture);

        internal static string FdtMaintenanceDesc => ResourceManager.GetString("FdtMaintenanceDesc", Culture);

        internal static string FdtObserverDesc => ResourceManager.GetString("FdtObserverDesc", Culture);

        internal static string FdtOemServiceDesc => ResourceManager.GetString("FdtOemServiceDesc", Culture);

        internal static string FdtOperatorDesc => ResourceManager.GetString("FdtOperatorDesc", Culture);

        internal static string FileFilterReimport => ResourceManager.GetString("FileFilterReimport", Culture);

        internal static string FunctionFinished => ResourceManager.GetString("FunctionFinished", Culture);

        internal static string GatewayNotConfiguredProperly => ResourceManager.GetString("GatewayNotConfiguredProperly", Culture);

        internal static string GettingDocumentation => ResourceManager.GetString("GettingDocumentation", Culture);

        internal static string Implicitly => ResourceManager.GetString("Implicitly", Culture);

        internal static string ImportDTM => ResourceManager.GetString("ImportDTM", Culture);

        internal static string ImportedFromDTM => ResourceManager.GetString("ImportedFromDTM", Culture);

        /// <summary>
        /// A text lookup keyed "Name", not the name of this class or assembly.
        /// </summary>
        internal static string Name => ResourceManager.GetString("Name", Culture);

        internal static string OnNavigationEvent => ResourceManager.GetString("OnNavigationEvent", Culture);

        internal static string OnlineByUser => ResourceManager.GetString("OnlineByUser", Culture);

        internal static string OnlineDocu => ResourceManager.GetString("OnlineDocu", Culture);

        internal static string OnlineHelp => ResourceManager.GetString("OnlineHelp", Culture);

        internal static string OpModeDownloading => ResourceManager.GetString("OpModeDownloading", Culture);

        internal static string OpModeFinished => ResourceManager.GetString("OpModeFinished", Culture);

        internal static string OpModeUploading => ResourceManager.GetString("OpModeUploading", Culture);

        internal static string OptionEditor_Description => ResourceManager.GetString("OptionEditor_Description", Culture);

        internal static string OptionEditor_Name => ResourceManager.GetString("OptionEditor_Name", Culture);

        internal static string ParameterChanged => ResourceManager.GetString("ParameterChanged", Culture);

        internal static string ParameterTransferContinuingAfterAbort => ResourceManager.GetString("ParameterTransferContinuingAfterAbort", Culture);

        internal static string ParameterTransferFailed => ResourceManager.GetString("ParameterTransferFailed", Culture);

        internal static string ParameterTransferFinished => ResourceManager.GetString("ParameterTransferFinished", Culture);

        internal static string PrintableFunction => ResourceManager.GetString("PrintableFunction", Culture);

        internal static string PromptDownloadChangedDtms => ResourceManager.GetString("PromptDownloadChangedDtms", Culture);

        internal static string PromptMessedUpTopology => ResourceManager.GetString("PromptMessedUpTopology", Culture);

        internal static string ScanProgress => ResourceManager.GetString("ScanProgress", Culture);

        internal static string SelectCommunicationChannel => ResourceManager.GetString("SelectCommunicationChannel", Culture);

        internal static string StandardCommandAdjustSetValue => ResourceManager.GetString("StandardCommandAdjustSetValue", Culture);

        internal static string StandardCommandAssetManagement => ResourceManager.GetString("StandardCommandAssetManagement", Culture);

        internal static string StandardCommandAuditTrail => ResourceManager.GetString("StandardCommandAuditTrail", Culture);

        internal static string StandardCommandCalibration => ResourceManager.GetString("StandardCommandCalibration", Culture);

        internal static string StandardCommandConfiguration => ResourceManager.GetString("StandardCommandConfiguration", Culture);

        internal static string StandardCommandDiagnosis => ResourceManager.GetString("StandardCommandDiagnosis", Culture);

        internal static string StandardCommandForce => ResourceManager.GetString("StandardCommandForce", Culture);

        internal static string StandardCommandIdentify => ResourceManager.GetString("StandardCommandIdentify", Culture);

        internal static string StandardCommandMainOperation => ResourceManager.GetString("StandardCommandMainOperation", Culture);

        internal static string StandardCommandNetworkManagement => ResourceManager.GetString("StandardCommandNetworkManagement", Culture);

        internal static string StandardCommandObserve => ResourceManager.GetString("StandardCommandObserve", Culture);

        internal static string StandardCommandOfflineCompare => ResourceManager.GetString("StandardCommandOfflineCompare", Culture);

        internal static string StandardCommandOfflineParameterize => ResourceManager.GetString("StandardCommandOfflineParameterize", Culture);

        internal static string StandardCommandOnlineCompare => ResourceManager.GetString("StandardCommandOnlineCompare", Culture);

        internal static string StandardCommandOnlineParameterize => ResourceManager.GetString("StandardCommandOnlineParameterize", Culture);

        internal static string StateBusy => ResourceManager.GetString("StateBusy", Culture);

        internal static string StateChanged => ResourceManager.GetString("StateChanged", Culture);

        internal static string StateCommunicationSet => ResourceManager.GetString("StateCommunicationSet", Culture);

        internal static string StateDestroyed => ResourceManager.GetString("StateDestroyed", Culture);

        internal static string StateGoingOffline => ResourceManager.GetString("StateGoingOffline", Culture);

        internal static string StateGoingOnline => ResourceManager.GetString("StateGoingOnline", Culture);

        internal static string StateOnline => ResourceManager.GetString("StateOnline", Culture);

        internal static string StateRunning => ResourceManager.GetString("StateRunning", Culture);

        internal static string TreeInteraction => ResourceManager.GetString("TreeInteraction", Culture);

        internal static string UnitDevices => ResourceManager.GetString("UnitDevices", Culture);

        internal static string UpdatingDeviceRepository => ResourceManager.GetString("UpdatingDeviceRepository", Culture);

        internal static string UpdatingDtmCatalog => ResourceManager.GetString("UpdatingDtmCatalog", Culture);

        internal static string UploadingParameters => ResourceManager.GetString("UploadingParameters", Culture);

        internal static string UserRoleAdministrator => ResourceManager.GetString("UserRoleAdministrator", Culture);

        internal static string UserRoleObserver => ResourceManager.GetString("UserRoleObserver", Culture);

        internal static string Vendor => ResourceManager.GetString("Vendor", Culture);

        /// <summary>
        /// A text lookup keyed "Version"; it does not report any assembly or file version.
        /// </summary>
        internal static string Version => ResourceManager.GetString("Version", Culture);

        internal static string WarningCommDtmCannotBeOpenedTooManyDtms => ResourceManager.GetString("WarningCommDtmCannotBeOpenedTooManyDtms", Culture);

        internal static string WarningCommDtmCannotBeRemoved => ResourceManager.GetString("WarningCommDtmCannotBeRemoved", Culture);

        internal static string WarningExportImportOfDtms => ResourceManager.GetString("WarningExportImportOfDtms", Culture);

        internal static string WarningIncompatibleDtmUsed => ResourceManager.GetString("WarningIncompatibleDtmUsed", Culture);

        internal static string WarningPromptNotEnoughMemory => ResourceManager.GetString("WarningPromptNotEnoughMemory", Culture);

        internal static string WarningPromptTooManyOpenDtms => ResourceManager.GetString("WarningPromptTooManyOpenDtms", Culture);

        internal static string WarningUpgradingTopologyFormat => ResourceManager.GetString("WarningUpgradingTopologyFormat", Culture);

        /// <summary>
        /// Like the rest, this resolves against Culture at read time, so code that keeps the
        /// returned string keeps the old language after Culture changes.
        /// </summary>
        internal static string Yes => ResourceManager.GetString("Yes", Culture);
    }
}
