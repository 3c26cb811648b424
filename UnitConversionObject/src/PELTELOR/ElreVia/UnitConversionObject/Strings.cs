/*
 * Exposes the plug-in's localized texts as static read-only properties. Each getter looks up its
 * own key through one shared ResourceManager, passing the class-wide Culture, so setting Culture
 * changes every later read. Other code in the plug-in reads these properties rather than the
 * resource file, such as the event listener's update error message.
 */
namespace PELTELOR.ElreVia.UnitConversionObject
{
    /// <summary>
    /// The plug-in's strings (Strings.resx), as the resource designer gives them.
    /// </summary>
    internal class Strings
    {
        private static System.Resources.ResourceManager s_resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // The manager is built on first read and reused for every later lookup. It reads
                // the resources embedded in this assembly under the Strings base name.
                if (s_resourceMan == null)
                    s_resourceMan = new System.Resources.ResourceManager("PELTELOR.ElreVia.UnitConversionObject.Strings", typeof(Strings).Assembly);
                return s_resourceMan;
            }
        }

        /// <summary>
        /// When Culture is null, GetString falls back to the current UI culture of the calling
        /// thread.
        /// </summary>
        internal static System.Globalization.CultureInfo Culture { get; set; }

        internal static string Conversion
        {
            // Each getter returns null if the key is found in no culture's resources, including
            // the neutral one.
            get { return ResourceManager.GetString("Conversion", Culture); }
        }

        internal static string Condition_1
        {
            get { return ResourceManager.GetString("Condition_1", Culture); }
        }

        internal static string ConditionVal
        {
            get { return ResourceManager.GetString("ConditionVal", Culture); }
        }

        internal static string ConvLanguage
        {
            get { return ResourceManager.GetString("ConvLanguage", Culture); }
        }

        internal static string ConvVariable
        {
            get { return ResourceManager.GetString("ConvVariable", Culture); }
        }

        internal static string Error_language
        {
            get { return ResourceManager.GetString("Error_language", Culture); }
        }

        internal static string OutOfRange
        {
            get { return ResourceManager.GetString("OutOfRange", Culture); }
        }

        internal static string RefactoringRenameGeneratedSignature
        {
            get { return ResourceManager.GetString("RefactoringRenameGeneratedSignature", Culture); }
        }

        internal static string Setting
        {
            get { return ResourceManager.GetString("Setting", Culture); }
        }

        internal static string UnitConversion
        {
            get { return ResourceManager.GetString("UnitConversion", Culture); }
        }

        internal static string UnitConversionDescription
        {
            get { return ResourceManager.GetString("UnitConversionDescription", Culture); }
        }

        internal static string UpdateError
        {
            get { return ResourceManager.GetString("UpdateError", Culture); }
        }
    }
}
