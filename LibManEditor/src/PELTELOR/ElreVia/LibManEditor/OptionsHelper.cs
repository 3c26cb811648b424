using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Options;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>The library manager editor's settings in the user's options (the library manager's key): those of the find-library dialog and the library export.</summary>
	internal static class OptionsHelper
	{
		private const string SUB_KEY = "{816F0281-00D5-4d94-AF82-41F3F6A77C51}";
		private const string FIND_LIBRARY_MATCH_CASE = "FindLibraryMatchCase";
		private const string FIND_LIBRARY_INCLUDE_COMMENTS = "FindLibraryIncludeComments";
		private const string FIND_LIBRARY_PICK_LIST = "FindLibraryPickList";
		private const string EXPORT_LIBRARIES_DIRECTORY = "ExportLibrariesDirectory";

		/// <summary>The most texts that the pick list keeps.</summary>
		private const int PICK_LIST_SIZE = 20;

		private static IOptionKey OptionKey => SystemInstances.OptionStorage.GetRootKey(OptionRoot.User).CreateSubKey(SUB_KEY);

		public static bool FindLibraryMatchCase
		{
			get { return OptionKey.HasValue(FIND_LIBRARY_MATCH_CASE, typeof(bool)) && (bool)OptionKey[FIND_LIBRARY_MATCH_CASE]; }
			set { OptionKey[FIND_LIBRARY_MATCH_CASE] = value; }
		}

		public static bool FindLibraryIncludeComments
		{
			get { return OptionKey.HasValue(FIND_LIBRARY_INCLUDE_COMMENTS, typeof(bool)) && (bool)OptionKey[FIND_LIBRARY_INCLUDE_COMMENTS]; }
			set { OptionKey[FIND_LIBRARY_INCLUDE_COMMENTS] = value; }
		}

		/// <summary>The folder of the last library export, or null.</summary>
		public static string ExportLibrariesDirectory
		{
			get { return OptionKey.HasValue(EXPORT_LIBRARIES_DIRECTORY, typeof(string)) ? (string)OptionKey[EXPORT_LIBRARIES_DIRECTORY] : null; }
			set { OptionKey[EXPORT_LIBRARIES_DIRECTORY] = value; }
		}

		/// <summary>The texts searched for, the last one first.</summary>
		public static string[] FindLibraryPickList => OptionKey.HasValue(FIND_LIBRARY_PICK_LIST, typeof(string[])) ? (string[])OptionKey[FIND_LIBRARY_PICK_LIST] : new string[0];

		/// <summary>Puts the text at the top of the pick list (taken out where it stood).</summary>
		public static void AddToFindLibraryPickList(string stText) =>
			OptionKey[FIND_LIBRARY_PICK_LIST] = new[] { stText }.Concat(FindLibraryPickList.Where(s => s != stText)).Take(PICK_LIST_SIZE).ToArray();
	}
}
