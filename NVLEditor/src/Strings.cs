/*
 * Gives the NVL editor its localized strings: the resource manager is built on first use, and each
 * string is looked up in it under the culture held in Culture.
 */
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.NVLEditor
{
    /// <summary>
    /// The strings of the NVL editor (Strings.resx), read through the resource manager.
    /// </summary>
    internal class Strings
    {
        private static ResourceManager s_resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (s_resourceMan == null)
                    s_resourceMan = new ResourceManager("PELTELOR.ElreVia.NVLEditor.Strings", typeof(Strings).Assembly);
                return s_resourceMan;
            }
        }

        /// <summary>
        /// A null Culture makes GetString use the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        internal static string Node_KeyValueFormatString
        {
            get { return ResourceManager.GetString("Node_KeyValueFormatString", Culture); }
        }
    }
}
