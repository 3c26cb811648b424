/*
 * Gives typed access to the package manager's localized messages and its SQL text. Each property
 * looks its value up by name in the embedded resources on every read. The ResourceManager is
 * created on first use and kept. Culture chooses the language; while it is null, the lookup uses
 * the current UI culture. Most strings are format patterns that callers fill with string.Format,
 * such as UnknownComponent with a component id or RequiredInstallerVersion with the required and
 * actual versions.
 */
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.PackageManagement.Properties
{
	/// <summary>The strings of the package manager (Resources.resx), with the schema of its database.</summary>
	internal static class Resources
	{
		private static ResourceManager s_resourceManager;

		/// <summary>
		/// The base name must match the embedded resource's name, or every lookup throws
		/// MissingManifestResourceException.
		/// </summary>
		internal static ResourceManager ResourceManager =>
			s_resourceManager ?? (s_resourceManager = new ResourceManager("PELTELOR.ElreVia.PackageManagement.Properties.Resources", typeof(Resources).Assembly));

		internal static CultureInfo Culture { get; set; }

		/// <summary>
		/// Returns null for a name not present in the resources.
		/// </summary>
		private static string Get(string stName) => ResourceManager.GetString(stName, Culture);

		/// <summary>
		/// Read from the resources like the messages, so the database's creation script lives in
		/// the same resource file.
		/// </summary>
		internal static string SqlCreateDb => Get("SqlCreateDb");
		internal static string DuplicateComponent => Get("DuplicateComponent");
		internal static string DuplicateString => Get("DuplicateString");
		internal static string DuplicateTargetDirectoryDefinition => Get("DuplicateTargetDirectoryDefinition");
		internal static string ElementMissing => Get("ElementMissing");
		internal static string ElementMoreThanOnce => Get("ElementMoreThanOnce");
		internal static string FileNotFound => Get("FileNotFound");
		internal static string InvalidPackageFileFormat => Get("InvalidPackageFileFormat");
		internal static string InvalidValue => Get("InvalidValue");
		internal static string LocalDriveRequired => Get("LocalDriveRequired");
		internal static string ManifestNotFound => Get("ManifestNotFound");
		internal static string PackageAlreadyInstalled => Get("PackageAlreadyInstalled");
		internal static string PackageHasBeenBlocked => Get("PackageHasBeenBlocked");
		internal static string RequiredInstallerVersion => Get("RequiredInstallerVersion");
		internal static string UnexpectedAttribute => Get("UnexpectedAttribute");
		internal static string UnexpectedElement => Get("UnexpectedElement");
		internal static string UnknownRequiredComponent => Get("UnknownRequiredComponent");
		internal static string UnknownString => Get("UnknownString");
		internal static string UnknownTargetDirectory => Get("UnknownTargetDirectory");
		internal static string UnknownTargetDirectoryId => Get("UnknownTargetDirectoryId");
		internal static string UnknownComponent => Get("UnknownComponent");
		internal static string NoTargetDirectory => Get("NoTargetDirectory");
		internal static string Not64BitCompatible => Get("Not64BitCompatible");
		internal static string OtherInstallationNotSupported => Get("OtherInstallationNotSupported");
		internal static string LogAction => Get("LogAction");
		internal static string LogAddProfile => Get("LogAddProfile");
		internal static string LogItemInstalled => Get("LogItemInstalled");
		internal static string LogItemShared => Get("LogItemShared");
		internal static string LogItemStillUsed => Get("LogItemStillUsed");
		internal static string LogItemChangedKept => Get("LogItemChangedKept");
		internal static string LogItemRemoved => Get("LogItemRemoved");
		internal static string NoPostInstallActions => Get("NoPostInstallActions");
		internal static string ProgressComponent => Get("ProgressComponent");
		internal static string ProgressItem => Get("ProgressItem");
		internal static string ProgressPostInstallAction => Get("ProgressPostInstallAction");
		internal static string ItemFailed => Get("ItemFailed");
		internal static string UpdateAvailable => Get("UpdateAvailable");
		internal static string UpdateSearchFailed => Get("UpdateSearchFailed");
	}
}
