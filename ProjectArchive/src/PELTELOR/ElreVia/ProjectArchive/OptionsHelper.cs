using System;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.ProjectArchive
{
	/// <summary>
	/// The settings of the archive dialogs, in the user's options.
	/// </summary>
	internal static class OptionsHelper
	{
		private const string SUB_KEY = "{3A61C0F2-7E2B-4C8D-9D0E-5B7A1F4C2E93}";
		private const string EXTRACT_PROJECT_LOCATION = "ExtractProjectLocation";
		private const string ENABLE_ADVANCED_SETTINGS = "EnableAdvancedSettings";

		/// <summary>The folder that a project was last extracted into; the documents folder at first.</summary>
		internal static string ExtractProjectLocation
		{
			get
			{
				if (UserKey.HasValue(EXTRACT_PROJECT_LOCATION, typeof(string)))
					return (string)UserKey[EXTRACT_PROJECT_LOCATION];
				return Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
			}
			set { UserKey[EXTRACT_PROJECT_LOCATION] = value; }
		}

		/// <summary>Whether the extract dialog offers the repositories to install into (machine option; on unless it says false).</summary>
		internal static bool EnableAdvancedSettings
		{
			get
			{
				IOptionKey key = SystemInstances.OptionStorage.GetRootKey(OptionRoot.Machine).CreateSubKey(SUB_KEY);
				return !key.HasValue(ENABLE_ADVANCED_SETTINGS, typeof(bool)) || (bool)key[ENABLE_ADVANCED_SETTINGS];
			}
		}

		private static IOptionKey UserKey
		{
			get { return SystemInstances.OptionStorage.GetRootKey(OptionRoot.User).CreateSubKey(SUB_KEY); }
		}
	}
}
