namespace PELTELOR.ElreVia.DeviceEditorCIP {
    using System.CodeDom.Compiler;
    
    
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Strings {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("PELTELOR.ElreVia.DeviceEditorCIP.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap Add {
            get {
                object obj = ResourceManager.GetObject("Add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string AreYouSure {
            get {
                return ResourceManager.GetString("AreYouSure", resourceCulture);
            }
        }
        
        internal static string AssemblyControlTextFormat {
            get {
                return ResourceManager.GetString("AssemblyControlTextFormat", resourceCulture);
            }
        }
        
        internal static string AssemblyPageName {
            get {
                return ResourceManager.GetString("AssemblyPageName", resourceCulture);
            }
        }
        
        internal static string BitStrobed {
            get {
                return ResourceManager.GetString("BitStrobed", resourceCulture);
            }
        }
        
        internal static string CompileErrorConfigurationVersionMismatch {
            get {
                return ResourceManager.GetString("CompileErrorConfigurationVersionMismatch", resourceCulture);
            }
        }
        
        internal static string CompileErrorMaxInputChannelsReached {
            get {
                return ResourceManager.GetString("CompileErrorMaxInputChannelsReached", resourceCulture);
            }
        }
        
        internal static string CompileErrorMaxInputChannelsReachedWithAssemID {
            get {
                return ResourceManager.GetString("CompileErrorMaxInputChannelsReachedWithAssemID", resourceCulture);
            }
        }
        
        internal static string CompileErrorMaxOutputChannelsReached {
            get {
                return ResourceManager.GetString("CompileErrorMaxOutputChannelsReached", resourceCulture);
            }
        }
        
        internal static string CompileErrorMaxOutputChannelsReachedWithAssemID {
            get {
                return ResourceManager.GetString("CompileErrorMaxOutputChannelsReachedWithAssemID", resourceCulture);
            }
        }
        
        internal static string ConnectionPageName {
            get {
                return ResourceManager.GetString("ConnectionPageName", resourceCulture);
            }
        }
        
        internal static string ConnectionPath {
            get {
                return ResourceManager.GetString("ConnectionPath", resourceCulture);
            }
        }
        
        internal static string ConnectionPathParameters {
            get {
                return ResourceManager.GetString("ConnectionPathParameters", resourceCulture);
            }
        }
        
        internal static string ConnectionTag {
            get {
                return ResourceManager.GetString("ConnectionTag", resourceCulture);
            }
        }
        
        internal static string ConnectionTagPageName {
            get {
                return ResourceManager.GetString("ConnectionTagPageName", resourceCulture);
            }
        }
        
        internal static string ConnectionTypeCOS {
            get {
                return ResourceManager.GetString("ConnectionTypeCOS", resourceCulture);
            }
        }
        
        internal static string ConnectionTypeCyclic {
            get {
                return ResourceManager.GetString("ConnectionTypeCyclic", resourceCulture);
            }
        }
        
        internal static string ConnectionTypePolled {
            get {
                return ResourceManager.GetString("ConnectionTypePolled", resourceCulture);
            }
        }
        
        internal static string ConnectionTypeStrobed {
            get {
                return ResourceManager.GetString("ConnectionTypeStrobed", resourceCulture);
            }
        }
        
        internal static string CoS {
            get {
                return ResourceManager.GetString("CoS", resourceCulture);
            }
        }
        
        internal static string CurrentVersion {
            get {
                return ResourceManager.GetString("CurrentVersion", resourceCulture);
            }
        }
        
        internal static string Cyclic {
            get {
                return ResourceManager.GetString("Cyclic", resourceCulture);
            }
        }
        
        internal static string DefaultConnectionPath {
            get {
                return ResourceManager.GetString("DefaultConnectionPath", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap Delete {
            get {
                object obj = ResourceManager.GetObject("Delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DeleteConnection {
            get {
                return ResourceManager.GetString("DeleteConnection", resourceCulture);
            }
        }
        
        internal static string DeleteLine {
            get {
                return ResourceManager.GetString("DeleteLine", resourceCulture);
            }
        }
        
        internal static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        internal static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap devicenetlogo {
            get {
                object obj = ResourceManager.GetObject("devicenetlogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap DeviceNetNewLogo {
            get {
                object obj = ResourceManager.GetObject("DeviceNetNewLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DeviceNotFound {
            get {
                return ResourceManager.GetString("DeviceNotFound", resourceCulture);
            }
        }
        
        internal static string DuplicateConnectionTag {
            get {
                return ResourceManager.GetString("DuplicateConnectionTag", resourceCulture);
            }
        }
        
        internal static string EditConnection {
            get {
                return ResourceManager.GetString("EditConnection", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap EditCopy {
            get {
                object obj = ResourceManager.GetObject("EditCopy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EditCut {
            get {
                object obj = ResourceManager.GetObject("EditCut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap EditPaste {
            get {
                object obj = ResourceManager.GetObject("EditPaste", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EDSFileNotFound {
            get {
                return ResourceManager.GetString("EDSFileNotFound", resourceCulture);
            }
        }
        
        internal static string EdsOverwriteError {
            get {
                return ResourceManager.GetString("EdsOverwriteError", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap enetlogo {
            get {
                object obj = ResourceManager.GetObject("enetlogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string EnterBitValueBetweenMinandMax {
            get {
                return ResourceManager.GetString("EnterBitValueBetweenMinandMax", resourceCulture);
            }
        }
        
        internal static string EnterLengthBetweenMinandMax {
            get {
                return ResourceManager.GetString("EnterLengthBetweenMinandMax", resourceCulture);
            }
        }
        
        internal static string EnterValueBetweenMinandMax {
            get {
                return ResourceManager.GetString("EnterValueBetweenMinandMax", resourceCulture);
            }
        }
        
        internal static string EnterValueGreaterThan {
            get {
                return ResourceManager.GetString("EnterValueGreaterThan", resourceCulture);
            }
        }
        
        internal static string EnterValueLessThan {
            get {
                return ResourceManager.GetString("EnterValueLessThan", resourceCulture);
            }
        }
        
        internal static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        internal static string ErrorDataType {
            get {
                return ResourceManager.GetString("ErrorDataType", resourceCulture);
            }
        }
        
        internal static string ErrorDifferentSubnet {
            get {
                return ResourceManager.GetString("ErrorDifferentSubnet", resourceCulture);
            }
        }
        
        internal static string ErrorDuplicateConnectionTag {
            get {
                return ResourceManager.GetString("ErrorDuplicateConnectionTag", resourceCulture);
            }
        }
        
        internal static string ErrorDuplicateIP {
            get {
                return ResourceManager.GetString("ErrorDuplicateIP", resourceCulture);
            }
        }
        
        internal static string ErrorExportEDS {
            get {
                return ResourceManager.GetString("ErrorExportEDS", resourceCulture);
            }
        }
        
        internal static string ErrorHeartbeat {
            get {
                return ResourceManager.GetString("ErrorHeartbeat", resourceCulture);
            }
        }
        
        internal static string ErrorMaximalIOSizeExceeded {
            get {
                return ResourceManager.GetString("ErrorMaximalIOSizeExceeded", resourceCulture);
            }
        }
        
        internal static string ErrorNodeIdDouble {
            get {
                return ResourceManager.GetString("ErrorNodeIdDouble", resourceCulture);
            }
        }
        
        internal static string ErrorReadingEthernetIPEDS {
            get {
                return ResourceManager.GetString("ErrorReadingEthernetIPEDS", resourceCulture);
            }
        }
        
        internal static string ErrorRPI {
            get {
                return ResourceManager.GetString("ErrorRPI", resourceCulture);
            }
        }
        
        internal static string ErrorRPINotMultiple {
            get {
                return ResourceManager.GetString("ErrorRPINotMultiple", resourceCulture);
            }
        }
        
        internal static string ErrorSaveParameters {
            get {
                return ResourceManager.GetString("ErrorSaveParameters", resourceCulture);
            }
        }
        
        internal static string ErrorTiming {
            get {
                return ResourceManager.GetString("ErrorTiming", resourceCulture);
            }
        }
        
        internal static string EthernetIPDeviceDescriptionConverter_Filter {
            get {
                return ResourceManager.GetString("EthernetIPDeviceDescriptionConverter_Filter", resourceCulture);
            }
        }
        
        internal static string EthernetIPDeviceDescriptionConverter_Name {
            get {
                return ResourceManager.GetString("EthernetIPDeviceDescriptionConverter_Name", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap EtherNetIPLogo {
            get {
                object obj = ResourceManager.GetObject("EtherNetIPLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ExportEDSDevdescMissing {
            get {
                return ResourceManager.GetString("ExportEDSDevdescMissing", resourceCulture);
            }
        }
        
        internal static string ExportEDSLengthyOperationName {
            get {
                return ResourceManager.GetString("ExportEDSLengthyOperationName", resourceCulture);
            }
        }
        
        internal static string GeneralConfigurationPageName {
            get {
                return ResourceManager.GetString("GeneralConfigurationPageName", resourceCulture);
            }
        }
        
        internal static string GenericConnection {
            get {
                return ResourceManager.GetString("GenericConnection", resourceCulture);
            }
        }
        
        internal static string InhibitTimeError {
            get {
                return ResourceManager.GetString("InhibitTimeError", resourceCulture);
            }
        }
        
        internal static string Input {
            get {
                return ResourceManager.GetString("Input", resourceCulture);
            }
        }
        
        internal static string InputAssembly {
            get {
                return ResourceManager.GetString("InputAssembly", resourceCulture);
            }
        }
        
        internal static string InvalidConnectionTag {
            get {
                return ResourceManager.GetString("InvalidConnectionTag", resourceCulture);
            }
        }
        
        internal static string InvalidFormat {
            get {
                return ResourceManager.GetString("InvalidFormat", resourceCulture);
            }
        }
        
        internal static string InvalidInputValuesErrorText {
            get {
                return ResourceManager.GetString("InvalidInputValuesErrorText", resourceCulture);
            }
        }
        
        internal static string InvalidInputValuesErrorTitle {
            get {
                return ResourceManager.GetString("InvalidInputValuesErrorTitle", resourceCulture);
            }
        }
        
        internal static string InvalidType {
            get {
                return ResourceManager.GetString("InvalidType", resourceCulture);
            }
        }
        
        internal static string InvalidValue {
            get {
                return ResourceManager.GetString("InvalidValue", resourceCulture);
            }
        }
        
        internal static string IoDrvCifXEthernetIP {
            get {
                return ResourceManager.GetString("IoDrvCifXEthernetIP", resourceCulture);
            }
        }
        
        internal static string IoDrvEtherNetIP {
            get {
                return ResourceManager.GetString("IoDrvEtherNetIP", resourceCulture);
            }
        }
        
        internal static string IPAddress {
            get {
                return ResourceManager.GetString("IPAddress", resourceCulture);
            }
        }
        
        internal static string keyEDSFileNotFound {
            get {
                return ResourceManager.GetString("keyEDSFileNotFound", resourceCulture);
            }
        }
        
        internal static string MaximalIoSizeExceeded {
            get {
                return ResourceManager.GetString("MaximalIoSizeExceeded", resourceCulture);
            }
        }
        
        internal static System.Drawing.Bitmap MoveDown {
            get {
                object obj = ResourceManager.GetObject("MoveDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap MoveUp {
            get {
                object obj = ResourceManager.GetObject("MoveUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string NewConnection {
            get {
                return ResourceManager.GetString("NewConnection", resourceCulture);
            }
        }
        
        internal static string NoConnectionPathSpecified {
            get {
                return ResourceManager.GetString("NoConnectionPathSpecified", resourceCulture);
            }
        }
        
        internal static string NotEthernetIPEDS {
            get {
                return ResourceManager.GetString("NotEthernetIPEDS", resourceCulture);
            }
        }
        
        internal static string NotSupported {
            get {
                return ResourceManager.GetString("NotSupported", resourceCulture);
            }
        }
        
        internal static string Output {
            get {
                return ResourceManager.GetString("Output", resourceCulture);
            }
        }
        
        internal static string OutputAssembly {
            get {
                return ResourceManager.GetString("OutputAssembly", resourceCulture);
            }
        }
        
        internal static string ParameterPageName {
            get {
                return ResourceManager.GetString("ParameterPageName", resourceCulture);
            }
        }
        
        internal static string Polled {
            get {
                return ResourceManager.GetString("Polled", resourceCulture);
            }
        }
        
        internal static string PriorityHigh {
            get {
                return ResourceManager.GetString("PriorityHigh", resourceCulture);
            }
        }
        
        internal static string PriorityLow {
            get {
                return ResourceManager.GetString("PriorityLow", resourceCulture);
            }
        }
        
        internal static string PriorityScheduled {
            get {
                return ResourceManager.GetString("PriorityScheduled", resourceCulture);
            }
        }
        
        internal static string PriorityUrgent {
            get {
                return ResourceManager.GetString("PriorityUrgent", resourceCulture);
            }
        }
        
        internal static string PromptRestoreEDSValues {
            get {
                return ResourceManager.GetString("PromptRestoreEDSValues", resourceCulture);
            }
        }
        
        internal static string ProxyConfigData {
            get {
                return ResourceManager.GetString("ProxyConfigData", resourceCulture);
            }
        }
        
        internal static string RealTimeFormat32BitRunIdle {
            get {
                return ResourceManager.GetString("RealTimeFormat32BitRunIdle", resourceCulture);
            }
        }
        
        internal static string RealTimeFormatHeartbeat {
            get {
                return ResourceManager.GetString("RealTimeFormatHeartbeat", resourceCulture);
            }
        }
        
        internal static string RealTimeFormatPureData {
            get {
                return ResourceManager.GetString("RealTimeFormatPureData", resourceCulture);
            }
        }
        
        internal static string RealTimeFormatSafety {
            get {
                return ResourceManager.GetString("RealTimeFormatSafety", resourceCulture);
            }
        }
        
        internal static string RealTimeFormatZeroLength {
            get {
                return ResourceManager.GetString("RealTimeFormatZeroLength", resourceCulture);
            }
        }
        
        internal static string RPIError {
            get {
                return ResourceManager.GetString("RPIError", resourceCulture);
            }
        }
        
        internal static string RPINotMultipleOfCycleTime {
            get {
                return ResourceManager.GetString("RPINotMultipleOfCycleTime", resourceCulture);
            }
        }
        
        internal static string ScannerPageName {
            get {
                return ResourceManager.GetString("ScannerPageName", resourceCulture);
            }
        }
        
        internal static string SerialNumber {
            get {
                return ResourceManager.GetString("SerialNumber", resourceCulture);
            }
        }
        
        internal static string TargetConfigData {
            get {
                return ResourceManager.GetString("TargetConfigData", resourceCulture);
            }
        }
        
        internal static string TargetPageName {
            get {
                return ResourceManager.GetString("TargetPageName", resourceCulture);
            }
        }
        
        internal static string TransmissionModeMulticast {
            get {
                return ResourceManager.GetString("TransmissionModeMulticast", resourceCulture);
            }
        }
        
        internal static string TransmissionModeNull {
            get {
                return ResourceManager.GetString("TransmissionModeNull", resourceCulture);
            }
        }
        
        internal static string TransmissionModePoint2Point {
            get {
                return ResourceManager.GetString("TransmissionModePoint2Point", resourceCulture);
            }
        }
        
        internal static string TransmissionTriggerTypeApplication {
            get {
                return ResourceManager.GetString("TransmissionTriggerTypeApplication", resourceCulture);
            }
        }
        
        internal static string TransmissionTriggerTypeCos {
            get {
                return ResourceManager.GetString("TransmissionTriggerTypeCos", resourceCulture);
            }
        }
        
        internal static string TransmissionTriggerTypeCyclic {
            get {
                return ResourceManager.GetString("TransmissionTriggerTypeCyclic", resourceCulture);
            }
        }
        
        internal static string TransmissionTypeFixed {
            get {
                return ResourceManager.GetString("TransmissionTypeFixed", resourceCulture);
            }
        }
        
        internal static string TransmissionTypeVariable {
            get {
                return ResourceManager.GetString("TransmissionTypeVariable", resourceCulture);
            }
        }
        
        internal static string TransportTypeExclusiveOwner {
            get {
                return ResourceManager.GetString("TransportTypeExclusiveOwner", resourceCulture);
            }
        }
        
        internal static string TransportTypeInputOnly {
            get {
                return ResourceManager.GetString("TransportTypeInputOnly", resourceCulture);
            }
        }
        
        internal static string TransportTypeListenOnly {
            get {
                return ResourceManager.GetString("TransportTypeListenOnly", resourceCulture);
            }
        }
        
        internal static string TransportTypeRedundantOwner {
            get {
                return ResourceManager.GetString("TransportTypeRedundantOwner", resourceCulture);
            }
        }
        
        internal static string TreetableColumnAbort {
            get {
                return ResourceManager.GetString("TreetableColumnAbort", resourceCulture);
            }
        }
        
        internal static string TreetableColumnAttribute {
            get {
                return ResourceManager.GetString("TreetableColumnAttribute", resourceCulture);
            }
        }
        
        internal static string TreetableColumnBitLength {
            get {
                return ResourceManager.GetString("TreetableColumnBitLength", resourceCulture);
            }
        }
        
        internal static string TreetableColumnClass {
            get {
                return ResourceManager.GetString("TreetableColumnClass", resourceCulture);
            }
        }
        
        internal static string TreetableColumnComment {
            get {
                return ResourceManager.GetString("TreetableColumnComment", resourceCulture);
            }
        }
        
        internal static string TreetableColumnConfig1Size {
            get {
                return ResourceManager.GetString("TreetableColumnConfig1Size", resourceCulture);
            }
        }
        
        internal static string TreetableColumnConfig2Size {
            get {
                return ResourceManager.GetString("TreetableColumnConfig2Size", resourceCulture);
            }
        }
        
        internal static string TreetableColumnConnectionName {
            get {
                return ResourceManager.GetString("TreetableColumnConnectionName", resourceCulture);
            }
        }
        
        internal static string TreeTableColumnConnectionTag {
            get {
                return ResourceManager.GetString("TreeTableColumnConnectionTag", resourceCulture);
            }
        }
        
        internal static string TreetableColumnDataType {
            get {
                return ResourceManager.GetString("TreetableColumnDataType", resourceCulture);
            }
        }
        
        internal static string TreetableColumnDefault {
            get {
                return ResourceManager.GetString("TreetableColumnDefault", resourceCulture);
            }
        }
        
        internal static string TreetableColumnHelpString {
            get {
                return ResourceManager.GetString("TreetableColumnHelpString", resourceCulture);
            }
        }
        
        internal static string TreetableColumnInputSize {
            get {
                return ResourceManager.GetString("TreetableColumnInputSize", resourceCulture);
            }
        }
        
        internal static string TreetableColumnInstance {
            get {
                return ResourceManager.GetString("TreetableColumnInstance", resourceCulture);
            }
        }
        
        internal static string TreetableColumnJump {
            get {
                return ResourceManager.GetString("TreetableColumnJump", resourceCulture);
            }
        }
        
        internal static string TreetableColumnLine {
            get {
                return ResourceManager.GetString("TreetableColumnLine", resourceCulture);
            }
        }
        
        internal static string TreetableColumnMaximum {
            get {
                return ResourceManager.GetString("TreetableColumnMaximum", resourceCulture);
            }
        }
        
        internal static string TreetableColumnMinimum {
            get {
                return ResourceManager.GetString("TreetableColumnMinimum", resourceCulture);
            }
        }
        
        internal static string TreetableColumnName {
            get {
                return ResourceManager.GetString("TreetableColumnName", resourceCulture);
            }
        }
        
        internal static string TreetableColumnNextLine {
            get {
                return ResourceManager.GetString("TreetableColumnNextLine", resourceCulture);
            }
        }
        
        internal static string TreetableColumnOutputSize {
            get {
                return ResourceManager.GetString("TreetableColumnOutputSize", resourceCulture);
            }
        }
        
        internal static string TreetableColumnPath {
            get {
                return ResourceManager.GetString("TreetableColumnPath", resourceCulture);
            }
        }
        
        internal static string TreetableColumnRPI {
            get {
                return ResourceManager.GetString("TreetableColumnRPI", resourceCulture);
            }
        }
        
        internal static string TreetableColumnTransportType {
            get {
                return ResourceManager.GetString("TreetableColumnTransportType", resourceCulture);
            }
        }
        
        internal static string TreetableColumnType {
            get {
                return ResourceManager.GetString("TreetableColumnType", resourceCulture);
            }
        }
        
        internal static string TreetableColumnUnitString {
            get {
                return ResourceManager.GetString("TreetableColumnUnitString", resourceCulture);
            }
        }
        
        internal static string TreetableColumnValue {
            get {
                return ResourceManager.GetString("TreetableColumnValue", resourceCulture);
            }
        }
        
        internal static string TreeTableDataColumn {
            get {
                return ResourceManager.GetString("TreeTableDataColumn", resourceCulture);
            }
        }
        
        internal static string TreetableDataTypeColumn {
            get {
                return ResourceManager.GetString("TreetableDataTypeColumn", resourceCulture);
            }
        }
        
        internal static string TreeTableMessageTypeColumn {
            get {
                return ResourceManager.GetString("TreeTableMessageTypeColumn", resourceCulture);
            }
        }
        
        internal static string TreetableNameConfiguration {
            get {
                return ResourceManager.GetString("TreetableNameConfiguration", resourceCulture);
            }
        }
        
        internal static string TreetableNameConsuming {
            get {
                return ResourceManager.GetString("TreetableNameConsuming", resourceCulture);
            }
        }
        
        internal static string TreetableNameProducing {
            get {
                return ResourceManager.GetString("TreetableNameProducing", resourceCulture);
            }
        }
        
        internal static string TreetableParameterColumn {
            get {
                return ResourceManager.GetString("TreetableParameterColumn", resourceCulture);
            }
        }
        
        internal static string TreeTableSizeColumn {
            get {
                return ResourceManager.GetString("TreeTableSizeColumn", resourceCulture);
            }
        }
        
        internal static string TreetableValueColumn {
            get {
                return ResourceManager.GetString("TreetableValueColumn", resourceCulture);
            }
        }
        
        internal static string UnsupportedDatatype {
            get {
                return ResourceManager.GetString("UnsupportedDatatype", resourceCulture);
            }
        }
        
        internal static string UnusedChannel {
            get {
                return ResourceManager.GetString("UnusedChannel", resourceCulture);
            }
        }
        
        internal static string Update {
            get {
                return ResourceManager.GetString("Update", resourceCulture);
            }
        }
        
        internal static string UserDefinedPath {
            get {
                return ResourceManager.GetString("UserDefinedPath", resourceCulture);
            }
        }
        
        internal static string ValueOutsideLimits {
            get {
                return ResourceManager.GetString("ValueOutsideLimits", resourceCulture);
            }
        }
        
        internal static string ValueOverwritten {
            get {
                return ResourceManager.GetString("ValueOverwritten", resourceCulture);
            }
        }
        
        internal static System.Drawing.Icon Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
