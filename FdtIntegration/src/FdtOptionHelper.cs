/*
 * Reads and writes the FDT integration settings kept as user options under one subkey of the user
 * option root, with one named value per property. Each getter first checks that a value of the
 * expected type is stored. If none is, it falls back to a default, and for some settings that
 * default comes from the engine's OEM customization in the "FDT" section, which is consulted only
 * when the engine implements IEngine3. Setters write straight to the user subkey, so once a value
 * is set, the OEM fallback no longer applies for that setting. DtmInstanceController reads the
 * instance count, restriction flag and minimum memory once, on its first initialization.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// Declared abstract with only static members, so it is never instantiated and all access goes
    /// through the static properties.
    /// </summary>
    internal abstract class FdtOptionHelper
    {
        /// <summary>
        /// Name of the subkey under the user option root that every property reads and writes;
        /// changing it would leave previously stored values unreachable.
        /// </summary>
        internal static readonly string FDT_KEY = "{C1C52F1C-FD9D-40cd-8E62-D1512B6171C7}";

        #region Keys defined
        private static readonly string CLOSE_DTM_FUNCTIONS_WITH_EDITOR = "CloseDtmFunctionsWithEditor";
        private static readonly string CREATE_TEMP_DEVDESC_FILES = "CreateTempDevdescFiles";
        private static readonly string VERBOSE_MODE = "VerboseMode";
        private static readonly string CREATE_FDT_USER_MANAGEMENT = "UseFdtUserManagement";
        private static readonly string DOWNLOAD_DTMS_BEFORE_LOGIN = "DownloadDtmsBeforeLogins";
        private static readonly string SET_DTMS_OFFLINE_AFTER_LOGOUT = "SetDtmsOfflineAfterLogout";
        private static readonly string ENABLE_DTM_ERROR_POPUPS = "EnableDtmErrorPopups";
        private static readonly string OPEN_DEFAULT_DTM_FUNC_WITH_EDITOR = "OpenDefaultDtmFuncWithEditor";
        private static readonly string UNLOCK_WHEN_EDITOR_IS_CLOSED = "UnlockWhenEditorIsClosed";
        private static readonly string DISABLE_UNDO_WHEN_DELETING_DTMS = "DisableUndoWhenDeletingDtms";

        /// <summary>
        /// These three keys drive instance limitation: whether it is on, how many instances are
        /// allowed, and how much free memory is required.
        /// </summary>
        private static readonly string RESTRICT_DTM_INSTANCE_COUNT = "RestrictDtmInstanceCount";
        private static readonly string MAX_NUMBER_OF_DTMS = "MaxNumberOfDtms";
        private static readonly string MIN_MEMORY = "MinMemory";
        #endregion
        /// <summary>
        /// Both the upper bound and the fallback for the OEM instance count; GetOemMaxNumberOfDtms
        /// returns it when no usable OEM value exists.
        /// </summary>
        private static readonly int MAX_DTMS = 255;
        internal static int MaxNumberOfDtms
        {
            get 
            {
                // A stored user value is returned as is, without the 1..MAX_DTMS clamp that
                // applies to the OEM value; for example, a stored 0 yields 0.
                if(OptionKeyUser.HasValue(MAX_NUMBER_OF_DTMS, typeof(int)))
                    return (int)OptionKeyUser[MAX_NUMBER_OF_DTMS];
                return GetOemMaxNumberOfDtms();
            }
            set { OptionKeyUser[MAX_NUMBER_OF_DTMS] = value; }
        }

        internal static int MinMemory
        {
            get
            {
                if (OptionKeyUser.HasValue(MIN_MEMORY, typeof(int)))
                    return (int)OptionKeyUser[MIN_MEMORY];
                // Default in megabytes. The instance controller splits this into 64 MB
                // MemoryFailPoint chunks by integer division, so 256 gives 4 chunks, 300 also
                // gives 4, and any value under 64 gives zero chunks, so the memory check passes.
                return 256; //256MB
            }
            set { OptionKeyUser[MIN_MEMORY] = value; }
        }

        internal static bool RestrictDtmInstanceCount
        {
            get 
            {
                if (OptionKeyUser.HasValue(RESTRICT_DTM_INSTANCE_COUNT, typeof(bool)))
                    return (bool)OptionKeyUser[RESTRICT_DTM_INSTANCE_COUNT];

                // Without a stored user value, restriction is on only when the OEM product name
                // matches this constant and off for any other product.
                if (FdtHelper.GetOemProductName() == FdtConstants.OEM_NAME_SOMACHINE)
                    return true;
                
                return false;
            }
            set { OptionKeyUser[RESTRICT_DTM_INSTANCE_COUNT] = value; }
        }

        internal static bool OpenDefaultDtmFuncWithEditor
        {
            // A missing or non-bool value reads as false; the same pattern is used by each getter
            // written on one line.
            get { return (OptionKeyUser.HasValue(OPEN_DEFAULT_DTM_FUNC_WITH_EDITOR, typeof(bool)) && (bool)OptionKeyUser[OPEN_DEFAULT_DTM_FUNC_WITH_EDITOR]); }
            set { OptionKeyUser[OPEN_DEFAULT_DTM_FUNC_WITH_EDITOR] = value; }
        }

        internal static bool DisableUndoWhenDeletingDtms
        {
            get 
            {
                if (OptionKeyUser.HasValue(DISABLE_UNDO_WHEN_DELETING_DTMS, typeof(bool)))
                    return (bool)OptionKeyUser[DISABLE_UNDO_WHEN_DELETING_DTMS];

                // Precedence is the stored user value, then the OEM setting if the customization
                // has one, then false.
                bool bDisableUndo;
                if (UseOemValueForDisablingUndoWhenDeletingDtms(out bDisableUndo))
                {
                    return bDisableUndo;
                }

                return false;
            }
            set { OptionKeyUser[DISABLE_UNDO_WHEN_DELETING_DTMS] = value; }
        }

        internal static bool EnableDtmErrorPopups
        {
            get { return (OptionKeyUser.HasValue(ENABLE_DTM_ERROR_POPUPS, typeof(bool)) && (bool)OptionKeyUser[ENABLE_DTM_ERROR_POPUPS]); }
            set { OptionKeyUser[ENABLE_DTM_ERROR_POPUPS] = value; }
        }

        internal static bool UnlockWhenEditorIsClosed
        {
            get 
            {
                if (OptionKeyUser.HasValue(UNLOCK_WHEN_EDITOR_IS_CLOSED, typeof(bool)))
                    return (bool)OptionKeyUser[UNLOCK_WHEN_EDITOR_IS_CLOSED];

                // Falls back to the OEM setting, which defaults to true.
                return GetOemUnlockEditorWhenClosed(); 
            }
            set { OptionKeyUser[UNLOCK_WHEN_EDITOR_IS_CLOSED] = value; }
        }

        internal static bool CloseDtmFunctionsWithEditor
        {
            get { return (OptionKeyUser.HasValue(CLOSE_DTM_FUNCTIONS_WITH_EDITOR, typeof(bool)) && (bool)OptionKeyUser[CLOSE_DTM_FUNCTIONS_WITH_EDITOR]); }
            set { OptionKeyUser[CLOSE_DTM_FUNCTIONS_WITH_EDITOR] = value; }
        }

        internal static bool CreateTempDevdescFiles
        {
            get { return (OptionKeyUser.HasValue(CREATE_TEMP_DEVDESC_FILES, typeof(bool)) && (bool)OptionKeyUser[CREATE_TEMP_DEVDESC_FILES]); }
            set { OptionKeyUser[CREATE_TEMP_DEVDESC_FILES] = value; }
        }

        public static bool VerboseMode
        {
            get { return (OptionKeyUser.HasValue(VERBOSE_MODE, typeof(bool)) && (bool)OptionKeyUser[VERBOSE_MODE]); }
            set { OptionKeyUser[VERBOSE_MODE] = value; }
        }

        internal static bool UseFdtUserManagement
        {
            get { return (OptionKeyUser.HasValue(CREATE_FDT_USER_MANAGEMENT, typeof(bool)) && (bool)OptionKeyUser[CREATE_FDT_USER_MANAGEMENT]); }
            set { OptionKeyUser[CREATE_FDT_USER_MANAGEMENT] = value; }
        }

        internal static bool DownloadDtmsBeforeLogin
        {
            get { return (OptionKeyUser.HasValue(DOWNLOAD_DTMS_BEFORE_LOGIN, typeof(bool)) && (bool)OptionKeyUser[DOWNLOAD_DTMS_BEFORE_LOGIN]); }
            set { OptionKeyUser[DOWNLOAD_DTMS_BEFORE_LOGIN] = value; }
        }

        internal static bool SetDtmsOfflineAfterLogout
        {
            get { return (OptionKeyUser.HasValue(SET_DTMS_OFFLINE_AFTER_LOGOUT, typeof(bool)) && (bool)OptionKeyUser[SET_DTMS_OFFLINE_AFTER_LOGOUT]); }
            set { OptionKeyUser[SET_DTMS_OFFLINE_AFTER_LOGOUT] = value; }
        }

        private static IOptionKey OptionKeyUser
        {
            // The subkey is looked up through CreateSubKey on every property access rather than
            // cached.
            get { return SystemInstances.OptionStorage.GetRootKey(OptionRoot.User).CreateSubKey(FDT_KEY); }
        }

        private static bool GetOemUnlockEditorWhenClosed()
        {
            if (SystemInstances.Engine is IEngine3)
            {
                object obValue = ((IEngine3)SystemInstances.Engine).OEMCustomization.GetValue("FDT", "UnlockDtmEditorWhenClosed");

                // Only a boxed value whose exact type is bool is accepted; any other type, or
                // null, gives the default of true.
                if (obValue != null && obValue.GetType() == typeof(bool))
                {
                    return (bool)obValue;
                }
            }
            return true;
        }

        private static int GetOemMaxNumberOfDtms()
        {
            if (SystemInstances.Engine is IEngine3)
            {
                object obValue = ((IEngine3)SystemInstances.Engine).OEMCustomization.GetValue("FDT", "MaxNumberOfDtms");

                if (obValue != null && obValue.GetType() == typeof(int))
                {
                    int nMaxNumDtms = (int)obValue;

                    // Out-of-range OEM values are replaced by the bound, not clamped to the
                    // nearest end: 0 gives 255, 300 gives 255, and 20 stays 20.
                    if (nMaxNumDtms < 1 || nMaxNumDtms > MAX_DTMS)
                        return MAX_DTMS;
                    else
                        return nMaxNumDtms;
                }
            }
            return MAX_DTMS; 
        }

        private static bool UseOemValueForDisablingUndoWhenDeletingDtms(out bool bDisableUndo)
        {
            // Same text as the class field of this name; used for the lookup in the OEM "FDT"
            // section.
            const string DISABLE_UNDO_WHEN_DELETING_DTMS = "DisableUndoWhenDeletingDtms";

            bool bFoundOemSetting = false;
            bDisableUndo = false;
            // HasValue is checked first so that GetBoolValue runs only when the setting exists;
            // otherwise the out value stays false and the false return tells the caller to ignore
            // it.
            if (SystemInstances.Engine is IEngine3
                && ((IEngine3)SystemInstances.Engine).OEMCustomization.HasValue("FDT", DISABLE_UNDO_WHEN_DELETING_DTMS))
            {
                bFoundOemSetting = true;
                bDisableUndo = ((IEngine3)SystemInstances.Engine).OEMCustomization.GetBoolValue("FDT", DISABLE_UNDO_WHEN_DELETING_DTMS);
            }

            return bFoundOemSetting;
        }

    }
}
