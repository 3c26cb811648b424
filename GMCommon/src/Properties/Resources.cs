/*
 * Gives typed access to the strings of one embedded .resx table and to icons stored as separate
 * .ico manifest resources in the same assembly. Every string property goes through GetString,
 * which asks the shared ResourceManager for the key matching the property's own name in Culture.
 * Every icon property goes through GetIcon, which opens a fresh resource stream for each request.
 * The ResourceManager is the only thing cached, so every property read repeats its lookup.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Lorvolin.GMProgrammer.GMCommon.Properties
{
	/// <summary>
	/// The OEM layer's strings (Resources.resx) and icons (Resources/*.ico), for all its plug-ins.
	/// </summary>
	public static class Resources
	{
		/// <summary>
		/// Created on the first read of ResourceManager and kept for the life of the process; every
		/// string lookup shares it and its per-culture resource sets.
		/// </summary>
		private static ResourceManager s_resourceMan;

		public static ResourceManager ResourceManager
		{
			get
			{
				// The base name must equal the name under which the .resx is embedded in this
				// assembly; otherwise lookups throw MissingManifestResourceException instead of
				// returning text.
				if (s_resourceMan == null)
					s_resourceMan = new ResourceManager("Lorvolin.GMProgrammer.GMCommon.Properties.Resources", typeof(Resources).Assembly);
				return s_resourceMan;
			}
		}

		/// <summary>
		/// Null by default, in which case ResourceManager uses the thread's CurrentUICulture;
		/// setting it forces one language for every string of this class, with fallback through
		/// parent cultures to the neutral resources.
		/// </summary>
		public static CultureInfo Culture { get; set; }

		/// <summary>
		/// Returns null when neither the requested culture nor any fallback culture has an entry
		/// named stName.
		/// </summary>
		private static string GetString(string stName)
		{
			return ResourceManager.GetString(stName, Culture);
		}

		/// <summary>
		/// Each call builds a new Icon, so two reads of the same property give two distinct
		/// objects, each owned by its caller, who may dispose it.
		/// </summary>
		private static Icon GetIcon(string stName)
		{
			// The manifest name is the fixed prefix, then the icon name, then .ico, so HelpSmall
			// is looked up as the prefix followed by HelpSmall.ico; the file must be embedded
			// under exactly that name, and the stream is closed once the Icon has been built from
			// it.
			using (var stream = typeof(Resources).Assembly.GetManifestResourceStream("Lorvolin.GMProgrammer.GMCommon.Resources." + stName + ".ico"))
				return new Icon(stream);
		}

		/// <summary>
		/// Each property passes its own name as the key, so a key renamed in the .resx must be
		/// renamed here too, spelling included, or the property yields null.
		/// </summary>
		public static string GM_ADD_DEVICE_CATEGORY_NAME { get { return GetString("GM_ADD_DEVICE_CATEGORY_NAME"); } }
		public static string GM_ADD_DEVICE_CATEGORY_DESCRIPTION { get { return GetString("GM_ADD_DEVICE_CATEGORY_DESCRIPTION"); } }
		public static string CmdIconSmallIconLabel { get { return GetString("CmdIconSmallIconLabel"); } }
		public static string VisualInputConfig_ExeCmd { get { return GetString("VisualInputConfig_ExeCmd"); } }
		public static string VisualInputConfig_SWFrame { get { return GetString("VisualInputConfig_SWFrame"); } }
		public static string VisualInputConfig_ExeSTCode { get { return GetString("VisualInputConfig_ExeSTCode"); } }
		public static string VisualInputConfig_FileTrans { get { return GetString("VisualInputConfig_FileTrans"); } }
		public static string MSG_PROMPT_PROJECT_EXIST { get { return GetString("MSG_PROMPT_PROJECT_EXIST"); } }
		public static string COMMAND_NAME_ADD_DEVICE { get { return GetString("COMMAND_NAME_ADD_DEVICE"); } }
		public static string COMMAND_DESCRIPTION { get { return GetString("COMMAND_DESCRIPTION"); } }
		public static string GM_CATEGORY_NAME { get { return GetString("GM_CATEGORY_NAME"); } }
		public static string GM_CATEGORY_DESCRIPTION { get { return GetString("GM_CATEGORY_DESCRIPTION"); } }
		public static string LBL_STD_COMMAND_PANATERM { get { return GetString("LBL_STD_COMMAND_PANATERM"); } }
		public static string PANATERM_COMMAND_DESCRIPTION { get { return GetString("PANATERM_COMMAND_DESCRIPTION"); } }
		public static string COMMON_COMPANY { get { return GetString("COMMON_COMPANY"); } }
		public static string COMMON_PRODUCT_NAME { get { return GetString("COMMON_PRODUCT_NAME"); } }
		public static string COMMON_PRODUCT_PATH_COMPONENT { get { return GetString("COMMON_PRODUCT_PATH_COMPONENT"); } }
		public static string NAVIGATOR_TEXT_PLC_LOGIC { get { return GetString("NAVIGATOR_TEXT_PLC_LOGIC"); } }

		public static string MANUAL_COMMAND_NAME { get { return GetString("MANUAL_COMMAND_NAME"); } }
		public static string MANUAL_COMMAND_DESCRIPTION { get { return GetString("MANUAL_COMMAND_DESCRIPTION"); } }
		public static string GUIDE_COMMAND_NAME { get { return GetString("GUIDE_COMMAND_NAME"); } }
		public static string GUIDE_FILE_NAME { get { return GetString("GUIDE_FILE_NAME"); } }
		public static string GUIDE_FILE_NOT_FOUND { get { return GetString("GUIDE_FILE_NOT_FOUND"); } }
		public static string VersionHelpResetWindowLayout { get { return GetString("VersionHelpResetWindowLayout"); } }
		public static string ABOUT_TITLE { get { return GetString("ABOUT_TITLE"); } }
		public static string ABOUT_VERSION { get { return GetString("ABOUT_VERSION"); } }

		public static string PAGE_NAME_UINT_IEC_OBJECT { get { return GetString("PAGE_NAME_UINT_IEC_OBJECT"); } }
		public static string TTIM_TITLE_PAGE_NAME { get { return GetString("TTIM_TITLE_PAGE_NAME"); } }
		public static string LANPortPageName { get { return GetString("LANPortPageName"); } }
		public static string CommissioningPageName { get { return GetString("CommissioningPageName"); } }
		public static string HomingEditorPageName { get { return GetString("HomingEditorPageName"); } }
		public static string PAGE_NAME_PLC_SHELL { get { return GetString("PAGE_NAME_PLC_SHELL"); } }
		public static string COMMON_IO_MAPPING { get { return GetString("COMMON_IO_MAPPING"); } }
		public static string ToolStripBtnScanNetwork { get { return GetString("ToolStripBtnScanNetwork"); } }

		/// <summary>
		/// Like every property here, these read the table again on each access, so a change of
		/// Culture takes effect on the next read without reloading anything.
		/// </summary>
		public static string VersionUp_DownloadFailed { get { return GetString("VersionUp_DownloadFailed"); } }
		public static string VersionUp_ModeSwitchMessage { get { return GetString("VersionUp_ModeSwitchMessage"); } }
		public static string VersionUp_ModechangeFailed { get { return GetString("VersionUp_ModechangeFailed"); } }
		public static string VersionUp_NoChange { get { return GetString("VersionUp_NoChange"); } }
		public static string VersionUp_Stategetfailed { get { return GetString("VersionUp_Stategetfailed"); } }
		public static string VersionUp_StategetfailedOrUnregistered { get { return GetString("VersionUp_StategetfailedOrUnregistered"); } }

		public static string VersionUp_CommandName { get { return GetString("VersionUp_CommandName"); } }
		public static string VersionUp_CommandDescription { get { return GetString("VersionUp_CommandDescription"); } }
		public static string VersionUp_NoDevice { get { return GetString("VersionUp_NoDevice"); } }
		public static string VersionUp_State { get { return GetString("VersionUp_State"); } }
		public static string VersionUp_ModeChanged { get { return GetString("VersionUp_ModeChanged"); } }
		public static string VersionUp_Downloaded { get { return GetString("VersionUp_Downloaded"); } }
		public static string VersionUp_NotDownloaded { get { return GetString("VersionUp_NotDownloaded"); } }
		public static string VersionUp_Started { get { return GetString("VersionUp_Started"); } }
		public static string VersionUp_NotStarted { get { return GetString("VersionUp_NotStarted"); } }
		public static string VersionUp_Status { get { return GetString("VersionUp_Status"); } }
		public static string VersionUp_Rebooted { get { return GetString("VersionUp_Rebooted"); } }
		public static string VersionUp_UnknownVerb { get { return GetString("VersionUp_UnknownVerb"); } }

		public static string SettingsSoftMotionPageName { get { return GetString("SettingsSoftMotionPageName"); } }
		public static string SettingsVersionNotAvailable { get { return GetString("SettingsVersionNotAvailable"); } }
		public static string SettingsVersionUnexpectedError { get { return GetString("SettingsVersionUnexpectedError"); } }
		public static string SettignsVersionInvalid { get { return GetString("SettignsVersionInvalid"); } }
		public static string SettingsVersionEmpty { get { return GetString("SettingsVersionEmpty"); } }
		public static string InfoVersionNotAvailable { get { return GetString("InfoVersionNotAvailable"); } }

		/// <summary>
		/// Each icon property reads the manifest stream again on every access, so reading one
		/// inside a paint handler creates a new Icon every time it runs.
		/// </summary>
		public static Icon HelpSmall { get { return GetIcon("HelpSmall"); } }
		public static Icon Ico_GM { get { return GetIcon("Ico_GM"); } }
		public static Icon Ico_Panaterm { get { return GetIcon("Ico_Panaterm"); } }
		public static Icon COM_SET_GM { get { return GetIcon("COM_SET_GM"); } }
		public static Icon COM_SET_GW { get { return GetIcon("COM_SET_GW"); } }
		public static Icon COM_SET_PC { get { return GetIcon("COM_SET_PC"); } }
	}
}
