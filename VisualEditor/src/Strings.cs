/*
 * Gives the plug-in's localised texts: one ResourceManager over the Strings resources in this
 * assembly is made on first use, and each static property reads its key through it with the
 * culture set on the class.
 */
namespace PELTELOR.ElreVia.VisualEditor
{
    /// <summary>
    /// The plug-in's strings (Strings.resx), as the resource designer gives them.
    /// </summary>
    internal class Strings
    {
        /// <summary>
        /// Cached manager; it stays null until ResourceManager is first read and is then reused by
        /// every string property.
        /// </summary>
        private static System.Resources.ResourceManager s_resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The base name must match the resources embedded in the assembly holding Strings,
                // or the first GetString throws MissingManifestResourceException.
                if (s_resourceMan == null)
                    s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.VisualEditor.Strings", typeof(Strings).Assembly);
                return s_resourceMan;
            }
        }

        /// <summary>
        /// Null by default, so lookups use the thread's current UI culture; setting it changes what
        /// every property below returns.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static string UpdatingElementError_Pattern
        {
            // Each read looks the key up again through culture fallback; a key found in no
            // resource set gives null.
            get { return ResourceManager.GetString("UpdatingElementError_Pattern", Culture); }
        }

        internal static string UpdatingElementError_Recursion
        {
            get { return ResourceManager.GetString("UpdatingElementError_Recursion", Culture); }
        }

        internal static string ElementNotInstalled_Pattern
        {
            get { return ResourceManager.GetString("ElementNotInstalled_Pattern", Culture); }
        }

        internal static string AlarmTableWizard_Name
        {
            get { return ResourceManager.GetString("AlarmTableWizard_Name", Culture); }
        }

        internal static string VisualEditorCommandCategory_Text
        {
            get { return ResourceManager.GetString("VisualEditorCommandCategory_Text", Culture); }
        }

        internal static string VisuFbElemButton_Name
        {
            get { return ResourceManager.GetString("VisuFbElemButton_Name", Culture); }
        }

        internal static string VisuFbElemSimple_Name
        {
            get { return ResourceManager.GetString("VisuFbElemSimple_Name", Culture); }
        }

        internal static string AcknowledgeSelected_Text
        {
            get { return ResourceManager.GetString("AcknowledgeSelected_Text", Culture); }
        }

        internal static string AcknowledgeAllVisible_Text
        {
            get { return ResourceManager.GetString("AcknowledgeAllVisible_Text", Culture); }
        }

        internal static string History_Text
        {
            get { return ResourceManager.GetString("History_Text", Culture); }
        }

        internal static string FreezeScrollingPosition_Text
        {
            get { return ResourceManager.GetString("FreezeScrollingPosition_Text", Culture); }
        }

        internal static string AlarmTableWizardActionColumn_Title
        {
            get { return ResourceManager.GetString("AlarmTableWizardActionColumn_Title", Culture); }
        }

        internal static string AlarmTableWizardVariableColumn_Title
        {
            // Each key string repeats its property's name, so renaming one without the other
            // leaves that property reading a missing key.
            get { return ResourceManager.GetString("AlarmTableWizardVariableColumn_Title", Culture); }
        }
    }
}
