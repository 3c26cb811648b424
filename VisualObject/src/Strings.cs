/*
 * Looks up the plug-in's localized texts from the embedded Strings resources. A single
 * ResourceManager is created on first use and shared by every property. Each property reads one
 * entry by its key, using Culture, so callers get the text in the language chosen at the time of
 * reading. No order of calls is needed: the first property read builds the manager.
 */
namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>
    /// The plug-in's strings (Strings.resx), as the resource designer gives them.
    /// </summary>
    internal class Strings
    {
        /// <summary>
        /// Holds the shared manager; it stays null until ResourceManager is first read, and every
        /// property lookup goes through that getter.
        /// </summary>
        private static System.Resources.ResourceManager s_resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first access only. Its base name must equal the embedded
                // resource name, or GetString throws MissingManifestResourceException once a
                // lookup finds no resources for the neutral culture.
                if (s_resourceMan == null)
                    s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.VisualObject.Strings", typeof(Strings).Assembly);
                return s_resourceMan;
            }
        }

        /// <summary>
        /// Null means ResourceManager falls back to the thread's CurrentUICulture; setting a
        /// culture here changes the language of every later lookup, across all properties.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture { get; set; }

        /// <summary>
        /// Each getter passes a key equal to its own property name; if that key is absent from the
        /// resx and all fallback cultures, GetString returns null rather than throwing.
        /// </summary>
        internal static string NameAlreadyExists
        {
            get { return ResourceManager.GetString("NameAlreadyExists", Culture); }
        }

        internal static string StyleValueNotDefined_Warning
        {
            get { return ResourceManager.GetString("StyleValueNotDefined_Warning", Culture); }
        }

        internal static string VisualSourcePosition_Hotkey
        {
            get { return ResourceManager.GetString("VisualSourcePosition_Hotkey", Culture); }
        }

        internal static string VisualSourcePosition_VisuBackground
        {
            get { return ResourceManager.GetString("VisualSourcePosition_VisuBackground", Culture); }
        }
            /// <summary>
            /// Same lookup as the others, so renaming this property without renaming the resx entry
            /// would not break the build but would break the lookup.
            /// </summary>
            internal static string VisualManagerMissing
        {
            get { return ResourceManager.GetString("VisualManagerMissing", Culture); }
        }

        internal static string VisuElemNotInstalled_Pattern
        {
            get { return ResourceManager.GetString("VisuElemNotInstalled_Pattern", Culture); }
        }

        internal static string ProjectProfileNotAvailable
        {
            get { return ResourceManager.GetString("ProjectProfileNotAvailable", Culture); }
        }

        internal static string NoActiveProfile
        {
            get { return ResourceManager.GetString("NoActiveProfile", Culture); }
        }

        internal static string ParameterStringOfOnlyOnStrings_Error_Pattern
        {
            get { return ResourceManager.GetString("ParameterStringOfOnlyOnStrings_Error_Pattern", Culture); }
        }

        internal static string ParameterStringOfOnlyOnInputs_Error_Pattern
        {
            get { return ResourceManager.GetString("ParameterStringOfOnlyOnInputs_Error_Pattern", Culture); }
        }

        internal static string ParameterStringOfMissingSource_Error_Pattern
        {
            get { return ResourceManager.GetString("ParameterStringOfMissingSource_Error_Pattern", Culture); }
        }

        internal static string ParameterStringOfMissingSourceVar_Error_Pattern
        {
            get { return ResourceManager.GetString("ParameterStringOfMissingSourceVar_Error_Pattern", Culture); }
        }

        internal static string OverlayError_ElementNotAllowed
        {
            get { return ResourceManager.GetString("OverlayError_ElementNotAllowed", Culture); }
        }

        internal static string GroupsNotYetSupportedByLibrary_Error
        {
            get { return ResourceManager.GetString("GroupsNotYetSupportedByLibrary_Error", Culture); }
        }

        internal static string GroupsNotYetSupportedByCompiler_Error
        {
            get { return ResourceManager.GetString("GroupsNotYetSupportedByCompiler_Error", Culture); }
        }

        internal static string Error_LibVersion_NoHotkeySupport
        {
            get { return ResourceManager.GetString("Error_LibVersion_NoHotkeySupport", Culture); }
        }

        internal static string Error_LibVersionLessParam
        {
            get { return ResourceManager.GetString("Error_LibVersionLessParam", Culture); }
        }

        /// <summary>
        /// Callers get the raw resource text; any placeholders it holds are filled by the caller,
        /// not here.
        /// </summary>
        internal static string Error_LibVersionCompilerVersion_Pattern
        {
            get { return ResourceManager.GetString("Error_LibVersionCompilerVersion_Pattern", Culture); }
        }

        internal static string DuplicateElementIds_Error
        {
            get { return ResourceManager.GetString("DuplicateElementIds_Error", Culture); }
        }

        internal static string DuplicateInstanceName_Error
        {
            get { return ResourceManager.GetString("DuplicateInstanceName_Error", Culture); }
        }

        internal static string ComplexInitTwice_Error
        {
            get { return ResourceManager.GetString("ComplexInitTwice_Error", Culture); }
        }
    
        internal static string RenameGeneratedVisuFB_Text
        {
            get { return ResourceManager.GetString("RenameGeneratedVisuFB_Text", Culture); }
        }

        internal static string Error_InputActionNoLongerSupportedDueToInterfaces
        {
            get { return ResourceManager.GetString("Error_InputActionNoLongerSupportedDueToInterfaces", Culture); }
        }

        internal static string Error_ComplexInputNotInstalled_Pattern
        {
            get { return ResourceManager.GetString("Error_ComplexInputNotInstalled_Pattern", Culture); }
        }

        internal static string Hotkey_KeyNotDefined_Message
        {
            get { return ResourceManager.GetString("Hotkey_KeyNotDefined_Message", Culture); }
        }

        internal static string Hotkey_NoInputActionConfigured
        {
            get { return ResourceManager.GetString("Hotkey_NoInputActionConfigured", Culture); }
        }

        internal static string MouseAction_Name
        {
            get { return ResourceManager.GetString("MouseAction_Name", Culture); }
        }

        internal static string Hotkey_NoElementSelected_Error
        {
            get { return ResourceManager.GetString("Hotkey_NoElementSelected_Error", Culture); }
        }

        internal static string Hotkey_ElementNotAvailable_Error
        {
            get { return ResourceManager.GetString("Hotkey_ElementNotAvailable_Error", Culture); }
        }

        /// <summary>
        /// Each read performs a fresh GetString call; only the manager is cached, so a change to
        /// Culture takes effect on the next read.
        /// </summary>
        internal static string VisualizationNotExisting_Error
        {
            get { return ResourceManager.GetString("VisualizationNotExisting_Error", Culture); }
        }
    }
}
