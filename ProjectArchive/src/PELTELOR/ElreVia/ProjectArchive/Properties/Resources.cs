/*
 * Looks up the archive module's strings by name in the embedded resource set, using Culture when
 * it is set and the current UI culture otherwise.
 */
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.ProjectArchive.Properties
{
	/// <summary>
	/// The strings of the archive dialogs and commands (Resources.resx).
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// Created on the first read of ResourceManager and reused after that.
		/// </summary>
		private static ResourceManager s_resourceManager;

		internal static ResourceManager ResourceManager =>
			s_resourceManager ?? (s_resourceManager = new ResourceManager("PELTELOR.ElreVia.ProjectArchive.Properties.Resources", typeof(Resources).Assembly));

		internal static CultureInfo Culture { get; set; }

		/// <summary>
		/// ResourceManager.GetString returns null when no resource has that name.
		/// </summary>
		private static string Get(string stName) => ResourceManager.GetString(stName, Culture);

		/// <summary>
		/// Each property reads its resource again on every access, so a change of Culture applies
		/// from the next read on.
		/// </summary>
		internal static string LocationRequired => Get("LocationRequired");
		internal static string PromptCreateFolder => Get("PromptCreateFolder");
		internal static string NoCommentSpecified => Get("NoCommentSpecified");
		internal static string NoAdditionalFilesIncluded => Get("NoAdditionalFilesIncluded");
		internal static string InvalidFolder => Get("InvalidFolder");
		internal static string AdditionalFileColumn => Get("AdditionalFileColumn");
		internal static string ExtractToColumn => Get("ExtractToColumn");
		internal static string DoNotExtract => Get("DoNotExtract");
		internal static string ProjectFolder => Get("ProjectFolder");
		internal static string ExtractCommandName => Get("ExtractCommandName");
		internal static string ExtractCommandDescription => Get("ExtractCommandDescription");
		internal static string ArchiveFilter => Get("ArchiveFilter");
		internal static string UnknownCategory => Get("UnknownCategory");
		internal static string ItemExtracted => Get("ItemExtracted");
		internal static string FileExtracted => Get("FileExtracted");
		internal static string DevicesCategory => Get("DevicesCategory");
		internal static string LibrariesCategory => Get("LibrariesCategory");
		internal static string NoDeviceRepository => Get("NoDeviceRepository");
	}
}
