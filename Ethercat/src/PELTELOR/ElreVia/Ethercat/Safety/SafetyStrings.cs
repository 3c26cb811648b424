/*
 * Supplies the texts of the safety terminal's dialogs and messages, one static property per
 * resource key. Every property calls GetString on one shared ResourceManager, which is created on
 * first use and then reused. Because the lookup runs on every read, each text follows the UI
 * culture that is current at that moment.
 */
namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>The texts of the safety terminal's handling (SafetyStrings.resx).</summary>
    internal static class SafetyStrings
    {
        /// <summary>
        /// Stays null until ResourceManager is first read; after that it holds the one instance
        /// that all properties share.
        /// </summary>
        private static System.Resources.ResourceManager _resourceManager;

        /// <summary>
        /// The base name must equal the name of the embedded resources, namespace included, and the
        /// assembly must be the one that embeds them. Otherwise a lookup throws
        /// MissingManifestResourceException, because no resource set can be found, not even the
        /// neutral one.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new System.Resources.ResourceManager("PELTELOR.ElreVia.Ethercat.SafetyStrings", typeof(SafetyStrings).Assembly));

        /// <summary>
        /// Each key string must match an entry name in the resources exactly. A key with no entry
        /// yields null rather than an exception. Renaming a property does not rename its key.
        /// </summary>
        internal static string FormLogin => ResourceManager.GetString("FormLogin");
        internal static string FormStartProject => ResourceManager.GetString("FormStartProject");
        internal static string DownloadCanceled => ResourceManager.GetString("DownloadCanceled");
        internal static string DownloadSuccessfull => ResourceManager.GetString("DownloadSuccessfull");
        internal static string ErrorWrongPassword => ResourceManager.GetString("ErrorWrongPassword");
        internal static string ErrorWrongUser => ResourceManager.GetString("ErrorWrongUser");
        internal static string ErrorCRC => ResourceManager.GetString("ErrorCRC");
        internal static string ErrorWrongSerialNumber => ResourceManager.GetString("ErrorWrongSerialNumber");
        internal static string ErrorLoginWatchdog => ResourceManager.GetString("ErrorLoginWatchdog");
        internal static string ErrorNoAccess => ResourceManager.GetString("ErrorNoAccess");
        internal static string ErrorVersionControl => ResourceManager.GetString("ErrorVersionControl");
        internal static string ErrorOutputMapping => ResourceManager.GetString("ErrorOutputMapping");
        internal static string ErrorGroupData => ResourceManager.GetString("ErrorGroupData");
        internal static string ErrorDownload => ResourceManager.GetString("ErrorDownload");
        internal static string ErrorFBUnknown => ResourceManager.GetString("ErrorFBUnknown");
        internal static string ErrorConnectionData => ResourceManager.GetString("ErrorConnectionData");
        internal static string ErrorEnableData => ResourceManager.GetString("ErrorEnableData");
        internal static string ErrorInconsistentData => ResourceManager.GetString("ErrorInconsistentData");
        internal static string ErrorProcessDataInput => ResourceManager.GetString("ErrorProcessDataInput");
        internal static string ErrorProcessDataOutput => ResourceManager.GetString("ErrorProcessDataOutput");
        internal static string ErrorProcessDataLength => ResourceManager.GetString("ErrorProcessDataLength");
        internal static string ErrorTimeout => ResourceManager.GetString("ErrorTimeout");
        internal static string PageName => ResourceManager.GetString("PageName");
        /// <summary>
        /// User, Password, NewPassword and SerialNumber label the rows of the login and password
        /// dialogs.
        /// </summary>
        internal static string User => ResourceManager.GetString("User");
        internal static string Password => ResourceManager.GetString("Password");
        internal static string NewPassword => ResourceManager.GetString("NewPassword");
        internal static string SerialNumber => ResourceManager.GetString("SerialNumber");
        internal static string FSoEAddress => ResourceManager.GetString("FSoEAddress");
        internal static string Login => ResourceManager.GetString("Login");
        internal static string ReadProject => ResourceManager.GetString("ReadProject");
        internal static string DeleteProject => ResourceManager.GetString("DeleteProject");
        internal static string AddUser => ResourceManager.GetString("AddUser");
        internal static string DeleteUser => ResourceManager.GetString("DeleteUser");
        /// <summary>
        /// The password dialog also uses this text as its window title.
        /// </summary>
        internal static string ChangePassword => ResourceManager.GetString("ChangePassword");
        internal static string UserList => ResourceManager.GetString("UserList");
        internal static string ColumnObject => ResourceManager.GetString("ColumnObject");
        internal static string ColumnData => ResourceManager.GetString("ColumnData");
    }
}
