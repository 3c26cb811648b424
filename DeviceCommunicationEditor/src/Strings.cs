/*
 * Gives the device communication editor's texts by name from this assembly's embedded Strings
 * resource. Every property reads its text anew on each access through one shared ResourceManager,
 * in the culture set on Culture. The key of each property is its own name, so renaming a property
 * without its resource entry makes it return null.
 */
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>The texts of the device communication editor (Strings.resx).</summary>
    internal class Strings
    {
        /// <summary>
        /// The base name must match the embedded resource's name, namespace plus Strings; if no
        /// resource set is found, the lookup throws MissingManifestResourceException.
        /// </summary>
        private static readonly ResourceManager s_resourceManager = new ResourceManager("PELTELOR.ElreVia.DeviceCommunicationEditor.Strings", typeof(Strings).Assembly);

        /// <summary>
        /// Null leaves the choice to ResourceManager, which then uses the calling thread's current
        /// UI culture; a set value forces one language for all texts.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// GetString falls back from the culture to its parent cultures and then to the neutral
        /// resources; a key found in none of them yields null.
        /// </summary>
        private static string Get(string stName) => s_resourceManager.GetString(stName, Culture);

        /// <summary>
        /// The name of the all-components entry, shown by ComponentInfo for uint.MaxValue and by
        /// ElreViaCategoryInfo for a null category.
        /// </summary>
        internal static string AllComponents => Get("AllComponents");
        internal static string ColumnComponent => Get("ColumnComponent");
        internal static string ColumnDescription => Get("ColumnDescription");
        internal static string ColumnSeverity => Get("ColumnSeverity");
        internal static string ColumnTimeStamp => Get("ColumnTimeStamp");
        internal static string CommunicationMenu => Get("CommunicationMenu");
        internal static string CompanyString => Get("CompanyString");
        internal static string DebugCount => Get("DebugCount");
        internal static string Error => Get("Error");
        internal static string ErrorCount => Get("ErrorCount");
        internal static string ErrorExportXml => Get("ErrorExportXml");
        internal static string Error_OutOfMemory => Get("Error_OutOfMemory");
        internal static string ExceptionCount => Get("ExceptionCount");
        internal static string ImportFailed => Get("ImportFailed");
        internal static string InformationCount => Get("InformationCount");
        internal static string InvalidTicketId => Get("InvalidTicketId");
        internal static string LicenseDialog_Activate => Get("LicenseDialog_Activate");
        internal static string LicenseDialog_Activated => Get("LicenseDialog_Activated");
        internal static string LicenseDialog_ActivationFailed => Get("LicenseDialog_ActivationFailed");
        internal static string LicenseDialog_Close => Get("LicenseDialog_Close");
        internal static string LicenseDialog_Container => Get("LicenseDialog_Container");
        internal static string LicenseDialog_NoConnection => Get("LicenseDialog_NoConnection");
        internal static string LicenseDialog_NoContainer => Get("LicenseDialog_NoContainer");
        internal static string LicenseDialog_Return => Get("LicenseDialog_Return");
        internal static string LicenseDialog_Server => Get("LicenseDialog_Server");
        internal static string LicenseDialog_Ticket => Get("LicenseDialog_Ticket");
        internal static string LicenseDialog_Title => Get("LicenseDialog_Title");
        internal static string LicenseSuccessfullyReturned => Get("LicenseSuccessfullyReturned");
        internal static string LoggerErr_ConnectFailed => Get("LoggerErr_ConnectFailed");
        internal static string LoggerErr_DeviceDisconnected => Get("LoggerErr_DeviceDisconnected");
        internal static string LoggerErr_GetLoggerNames => Get("LoggerErr_GetLoggerNames");
        /// <summary>
        /// Also the message of the exception raised when a controller names no logger, shown then
        /// as a connection failure.
        /// </summary>
        internal static string LoggerErr_NotSupported => Get("LoggerErr_NotSupported");
        internal static string LoggerErr_Overflow => Get("LoggerErr_Overflow");
        internal static string Logger_StandardLogger => Get("Logger_StandardLogger");
        internal static string NoLicensesFound => Get("NoLicensesFound");
        internal static string NoTicketFound => Get("NoTicketFound");
        internal static string OpenFailed => Get("OpenFailed");
        /// <summary>
        /// A format text: PLCOptionsPage passes the controller's address as its first format item.
        /// </summary>
        internal static string PLCOptions_ActivePath => Get("PLCOptions_ActivePath");
        internal static string PLCOptions_Licenses => Get("PLCOptions_Licenses");
        /// <summary>
        /// Shown when the page has no editor frame or the device's address is null.
        /// </summary>
        internal static string PLCOptions_NoActivePath => Get("PLCOptions_NoActivePath");
        internal static string PLCOptions_PageName => Get("PLCOptions_PageName");
        internal static string ReloadLicenseFromServerError => Get("ReloadLicenseFromServerError");
        internal static string RestoreLicenseError => Get("RestoreLicenseError");
        internal static string ToolTipClearLoggerEntries => Get("ToolTipClearLoggerEntries");
        internal static string ToolTipExportButton => Get("ToolTipExportButton");
        internal static string ToolTipImportButton => Get("ToolTipImportButton");
        internal static string UserManagement_Actions => Get("UserManagement_Actions");
        internal static string UserManagement_AddRemove => Get("UserManagement_AddRemove");
        internal static string UserManagement_Clear => Get("UserManagement_Clear");
        internal static string UserManagement_Deny => Get("UserManagement_Deny");
        internal static string UserManagement_Execute => Get("UserManagement_Execute");
        internal static string UserManagement_Failed => Get("UserManagement_Failed");
        internal static string UserManagement_Grant => Get("UserManagement_Grant");
        internal static string UserManagement_Group => Get("UserManagement_Group");
        internal static string UserManagement_Groups => Get("UserManagement_Groups");
        internal static string UserManagement_Modify => Get("UserManagement_Modify");
        internal static string UserManagement_PageName => Get("UserManagement_PageName");
        internal static string UserManagement_SelectFirst => Get("UserManagement_SelectFirst");
        internal static string UserManagement_Synchronize => Get("UserManagement_Synchronize");
        internal static string UserManagement_User => Get("UserManagement_User");
        internal static string UserManagement_View => Get("UserManagement_View");
        internal static string WarningCount => Get("WarningCount");
    }
}
