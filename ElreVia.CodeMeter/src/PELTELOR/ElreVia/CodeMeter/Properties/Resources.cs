/*
 * Gives lazy access to the assembly's localized strings and to three small status icons drawn at
 * runtime. Strings are looked up by name through one ResourceManager in the culture held in
 * Culture. Each icon is drawn on first use and cached in a static field. Nothing here locks, so
 * two threads that race on first access can each create an instance.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.CodeMeter.Properties
{
    /// <summary>
    /// The strings of this assembly (Resources.resx) and the traffic-light icons of the licence
    /// states: green active, yellow inactive, red missing.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager s_resourceManager;
        private static Icon s_green, s_yellow, s_red;

        internal static ResourceManager ResourceManager =>
            s_resourceManager ?? (s_resourceManager = new ResourceManager("PELTELOR.ElreVia.CodeMeter.Properties.Resources", typeof(Resources).Assembly));

        /// <summary>
        /// When this is null, the ResourceManager falls back to the current UI culture.
        /// </summary>
        internal static CultureInfo Culture { get; set; }

        /// <summary>
        /// Returns null when the name is not in the resources.
        /// </summary>
        private static string Get(string stName) => ResourceManager.GetString(stName, Culture);

        internal static string DongleItem_Prefix => Get("DongleItem_Prefix");
        internal static string ServerItem_Prefix => Get("ServerItem_Prefix");
        internal static string NoDongleFound => Get("NoDongleFound");
        internal static string LicenseInstallationFailed => Get("LicenseInstallationFailed");
        internal static string UpdateLicenses_Title => Get("UpdateLicenses_Title");
        internal static string UpdateLicenses_Ticket => Get("UpdateLicenses_Ticket");
        internal static string UpdateLicenses_Server => Get("UpdateLicenses_Server");
        internal static string UpdateLicenses_Update => Get("UpdateLicenses_Update");
        internal static string UpdateLicenses_Done => Get("UpdateLicenses_Done");
        internal static string UpdateLicenses_NoFirmCode => Get("UpdateLicenses_NoFirmCode");

        internal static Icon Green => s_green ?? (s_green = Light(Color.LimeGreen));
        internal static Icon Yellow => s_yellow ?? (s_yellow = Light(Color.Gold));
        internal static Icon Red => s_red ?? (s_red = Light(Color.Red));

        /// <summary>
        /// Draws a filled circle of the given colour with a dim grey outline on a transparent 16 by
        /// 16 bitmap and turns it into an icon.
        /// </summary>
        private static Icon Light(Color color)
        {
            using (var bitmap = new Bitmap(16, 16))
            {
                using (var g = Graphics.FromImage(bitmap))
                using (var brush = new SolidBrush(color))
                {
                    g.Clear(Color.Transparent);
                    g.FillEllipse(brush, 2, 2, 11, 11);
                    g.DrawEllipse(Pens.DimGray, 2, 2, 11, 11);
                }
                // GetHicon makes a handle that is separate from the bitmap, so disposing the
                // bitmap afterwards leaves the icon intact; the handle is never destroyed in this
                // class.
                return Icon.FromHandle(bitmap.GetHicon());
            }
        }
    }
}
