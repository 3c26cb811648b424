/*
 * Looks up the EtherCAT pages' texts by key through a resource manager created on first use, and
 * draws the logo bitmap once, then caches it.
 */
using System.Drawing;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>The texts of the EtherCAT pages (Strings.resx) and the slave page's logo.</summary>
    internal static class Strings
    {
        private static System.Resources.ResourceManager _resourceManager;
        private static Bitmap _logo;

        /// <summary>
        /// Created on first access and then reused; the base name must match the embedded resources
        /// of this assembly, or the lookups below throw.
        /// </summary>
        internal static System.Resources.ResourceManager ResourceManager =>
            _resourceManager ?? (_resourceManager = new System.Resources.ResourceManager("PELTELOR.ElreVia.Ethercat.Strings", typeof(Strings).Assembly));

        /// <summary>
        /// Each property looks up its key on every call, so the text follows the current UI
        /// culture; a key missing from the resources gives null.
        /// </summary>
        internal static string Error_Value_not_allowed => ResourceManager.GetString("Error_Value_not_allowed");
        internal static string EtherCATSlavePageName => ResourceManager.GetString("EtherCATSlavePageName");
        internal static string MessageWriteEEprom => ResourceManager.GetString("MessageWriteEEprom");
        internal static string OperationMode_BootStrap => ResourceManager.GetString("OperationMode_BootStrap");
        internal static string OperationMode_Init => ResourceManager.GetString("OperationMode_Init");
        internal static string OperationMode_Operational => ResourceManager.GetString("OperationMode_Operational");
        internal static string OperationMode_Preoperational => ResourceManager.GetString("OperationMode_Preoperational");
        internal static string OperationMode_SafeOperational => ResourceManager.GetString("OperationMode_SafeOperational");
        internal static string UserDefinedDCSettings => ResourceManager.GetString("UserDefinedDCSettings");

        /// <summary>The logo beside the expert settings: drawn, a bus of three slaves.</summary>
        internal static Bitmap logo
        {
            get
            {
                // Drawn only once, so every caller shares this Bitmap instance.
                if (_logo == null)
                {
                    _logo = new Bitmap(48, 24);
                    using (Graphics g = Graphics.FromImage(_logo))
                    {
                        g.Clear(Color.Transparent);
                        g.DrawLine(Pens.DimGray, 2, 12, 46, 12);
                        // The boxes start at x 4, 19 and 34, so the last ends at 44, inside the 48
                        // pixel width.
                        for (int i = 0; i < 3; i++)
                            g.FillRectangle(Brushes.SteelBlue, 4 + i * 15, 6, 10, 12);
                    }
                }
                return _logo;
            }
        }
    }
}
