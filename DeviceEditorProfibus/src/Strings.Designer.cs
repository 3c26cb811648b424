namespace PELTELOR.ElreVia.DeviceEditorProfibus {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PELTELOR.ElreVia.DeviceEditorProfibus.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string Error_Freeze_Mode => ResourceManager.GetString("Error_Freeze_Mode", Culture);
        internal static string Error_Sync_Mode => ResourceManager.GetString("Error_Sync_Mode", Culture);
        internal static string Group_TreetableColumn_GroupName => ResourceManager.GetString("Group_TreetableColumn_GroupName", Culture);
        internal static string Group_TreetableColumn_SyncMode => ResourceManager.GetString("Group_TreetableColumn_SyncMode", Culture);
        internal static string Group_TreetableColumn_FreezeMode => ResourceManager.GetString("Group_TreetableColumn_FreezeMode", Culture);
        internal static string Group_TreetableColumn_GroupMembership => ResourceManager.GetString("Group_TreetableColumn_GroupMembership", Culture);
        internal static string Group_TreetableColumn_GroupEnabled => ResourceManager.GetString("Group_TreetableColumn_GroupEnabled", Culture);
        internal static string PageName => ResourceManager.GetString("PageName", Culture);
        internal static string Groups => ResourceManager.GetString("Groups", Culture);
        internal static string Diag_Title => ResourceManager.GetString("Diag_Title", Culture);
        internal static string Diag_Offline => ResourceManager.GetString("Diag_Offline", Culture);
        internal static string Diag_NoMessage => ResourceManager.GetString("Diag_NoMessage", Culture);
        internal static string Diag_StationNonExistent => ResourceManager.GetString("Diag_StationNonExistent", Culture);
        internal static string Diag_StationNotReady => ResourceManager.GetString("Diag_StationNotReady", Culture);
        internal static string Diag_CfgFault => ResourceManager.GetString("Diag_CfgFault", Culture);
        internal static string Diag_ExtDiag => ResourceManager.GetString("Diag_ExtDiag", Culture);
        internal static string Diag_NotSupported => ResourceManager.GetString("Diag_NotSupported", Culture);
        internal static string Diag_InvalidSlaveResponse => ResourceManager.GetString("Diag_InvalidSlaveResponse", Culture);
        internal static string Diag_PrmFault => ResourceManager.GetString("Diag_PrmFault", Culture);
        internal static string Diag_MasterLock => ResourceManager.GetString("Diag_MasterLock", Culture);
        internal static string Diag_PrmReq => ResourceManager.GetString("Diag_PrmReq", Culture);
        internal static string Diag_StatDiag => ResourceManager.GetString("Diag_StatDiag", Culture);
        internal static string Diag_WdOn => ResourceManager.GetString("Diag_WdOn", Culture);
        internal static string Diag_FreezeMode => ResourceManager.GetString("Diag_FreezeMode", Culture);
        internal static string Diag_SyncMode => ResourceManager.GetString("Diag_SyncMode", Culture);
        internal static string Diag_Deactivated => ResourceManager.GetString("Diag_Deactivated", Culture);
        internal static string Diag_ExtDiagOverflow => ResourceManager.GetString("Diag_ExtDiagOverflow", Culture);
    }
}
