using System.Collections;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The library manager's settings in the user's options: the repositories and the mapping of unmanaged libraries.</summary>
	internal static class OptionsHelper
	{
		private const string SUB_KEY = "{816F0281-00D5-4d94-AF82-41F3F6A77C51}";
		private const string REPOSITORIES = "Repositories";
		private const string UNMANAGED_LIBRARY_MAPPING = "UnmanagedLibraryMapping";

		private static IOptionKey OptionKey => APEnvironment.OptionStorage.GetRootKey(OptionRoot.User).CreateSubKey(SUB_KEY);

		/// <summary>The repositories, in their order (empty where none are stored).</summary>
		public static ArrayList Repositories
		{
			get { return OptionKey.HasValue(REPOSITORIES, typeof(ArrayList)) ? (ArrayList)OptionKey[REPOSITORIES] : new ArrayList(); }
			set { OptionKey[REPOSITORIES] = value; }
		}

		/// <summary>Unmanaged library path to the library it is mapped to; null where none is stored.</summary>
		public static Hashtable UnmanagedLibraryMapping
		{
			get { return OptionKey.HasValue(UNMANAGED_LIBRARY_MAPPING, typeof(Hashtable)) ? (Hashtable)OptionKey[UNMANAGED_LIBRARY_MAPPING] : null; }
			set { OptionKey[UNMANAGED_LIBRARY_MAPPING] = value; }
		}
	}

	/// <summary>The load and save settings of the library manager.</summary>
	internal static class LoadAndSaveOptionsHelper
	{
		/// <summary>Whether compiled libraries' language models are set in the background: no, they are set when the library is loaded.</summary>
		public static bool EnableBackgroundLoading => false;
	}
}
