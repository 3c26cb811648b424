/*
 * Gives the package manager UI its texts and toolbar pictures. Each text property looks up its
 * name in the embedded resources on every access, using Culture when it is set and the current UI
 * culture otherwise. The resource manager is created on first use. The bitmaps are drawn in code
 * on first access and then cached, so every caller shares the same instance.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.PackageManagementUI.Properties
{
	/// <summary>The strings of the package manager's pages (Resources.resx); their pictures are drawn.</summary>
	internal static class Resources
	{
		private static ResourceManager s_resourceManager;
		private static Bitmap s_addLocal, s_addRemote, s_start;

		/// <summary>
		/// The base name must match the embedded resources' name exactly, or every lookup fails.
		/// </summary>
		internal static ResourceManager ResourceManager =>
			s_resourceManager ?? (s_resourceManager = new ResourceManager("PELTELOR.ElreVia.PackageManagementUI.Properties.Resources", typeof(Resources).Assembly));

		internal static CultureInfo Culture { get; set; }

		/// <summary>
		/// A name missing from the resources gives null.
		/// </summary>
		private static string Get(string stName) => ResourceManager.GetString(stName, Culture);

		internal static string AdministrativeRightsRequired => Get("AdministrativeRightsRequired");
		internal static string CannotLoadPackage => Get("CannotLoadPackage");
		internal static string CopyrightColon => Get("CopyrightColon");
		internal static string DescriptionColon => Get("DescriptionColon");
		internal static string LocationColon => Get("LocationColon");
		internal static string NameColon => Get("NameColon");
		internal static string VendorColon => Get("VendorColon");
		internal static string VersionColon => Get("VersionColon");
		internal static string InstalledColon => Get("InstalledColon");
		internal static string PackageAlreadyInstalled => Get("PackageAlreadyInstalled");
		internal static string NameColumn => Get("NameColumn");
		internal static string VersionColumn => Get("VersionColumn");
		internal static string VendorColumn => Get("VendorColumn");
		internal static string InstalledColumn => Get("InstalledColumn");
		internal static string PackageManagerTitle => Get("PackageManagerTitle");
		internal static string PackageManagerCommandName => Get("PackageManagerCommandName");
		internal static string PackageManagerCommandDescription => Get("PackageManagerCommandDescription");
		internal static string InstallPage => Get("InstallPage");
		internal static string MaintainPage => Get("MaintainPage");
		internal static string Close => Get("Close");
		internal static string InstallationWizardTitle => Get("InstallationWizardTitle");
		internal static string InstallationWizardPackage => Get("InstallationWizardPackage");
		internal static string LicenseAgreement => Get("LicenseAgreement");
		internal static string AcceptLicense => Get("AcceptLicense");
		internal static string Components => Get("Components");
		internal static string TargetDirectory => Get("TargetDirectory");
		internal static string Log => Get("Log");
		internal static string Install => Get("Install");
		internal static string PackageBlacklisted => Get("PackageBlacklisted");
		internal static string InstallationSucceeded => Get("InstallationSucceeded");
		internal static string InstallationCancelled => Get("InstallationCancelled");
		internal static string InstallationFailed => Get("InstallationFailed");
		internal static string UninstallationWizardTitle => Get("UninstallationWizardTitle");
		internal static string Uninstall => Get("Uninstall");
		internal static string Uninstalled => Get("Uninstalled");
		internal static string UninstallationFailed => Get("UninstallationFailed");
		internal static string DetailsTitle => Get("DetailsTitle");
		internal static string PackageUpdatesCommandName => Get("PackageUpdatesCommandName");
		internal static string PackageUpdatesCommandDescription => Get("PackageUpdatesCommandDescription");
		internal static string UpdateFound => Get("UpdateFound");
		internal static string NoUpdates => Get("NoUpdates");

		/// <summary>A folder with a green plus: a package from a drive.</summary>
		internal static Bitmap Bmp_AddLocal => s_addLocal ?? (s_addLocal = Picture(Color.Goldenrod, Color.ForestGreen));

		/// <summary>A globe-blue square with a green plus: a package from a server.</summary>
		internal static Bitmap Bmp_AddRemote => s_addRemote ?? (s_addRemote = Picture(Color.SteelBlue, Color.ForestGreen));

		/// <summary>A green arrow.</summary>
		internal static Bitmap Bmp_Start
		{
			get
			{
				// The arrow is drawn once, and later reads return the same bitmap, so callers must
				// not dispose it.
				if (s_start == null)
				{
					s_start = new Bitmap(16, 16);
					// The triangle from (3,2) to (13,8) to (3,14) points right, with its tip near
					// the right edge at mid-height of the 16 by 16 image.
					using (Graphics g = Graphics.FromImage(s_start))
						g.FillPolygon(Brushes.ForestGreen, new[] { new Point(3, 2), new Point(13, 8), new Point(3, 14) });
				}
				return s_start;
			}
		}

		private static Bitmap Picture(Color body, Color plus)
		{
			// On the 32 by 32 image the body covers x 2 to 26 and y 8 to 28, and the plus is
			// centred at (24, 8), so it sits over the body's top right corner and extends beyond
			// it.
			Bitmap bitmap = new Bitmap(32, 32);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				// Brushes and pens are disposed right after drawing, while the bitmap is returned
				// for the caller's cache.
				using (Brush brush = new SolidBrush(body))
					g.FillRectangle(brush, 2, 8, 24, 20);
				using (Pen pen = new Pen(plus, 4))
				{
					g.DrawLine(pen, 24, 2, 24, 14);
					g.DrawLine(pen, 18, 8, 30, 8);
				}
			}
			return bitmap;
		}
	}
}
