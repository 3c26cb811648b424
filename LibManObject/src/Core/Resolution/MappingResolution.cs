using System;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// The version mapping of a library name for an application: a version "*" is mapped to the
	/// newest installed version of that title and company; a name that is installed stays.
	/// </summary>
	public class MappingResolution : ILibraryPlaceholderResolutionEx2
	{
		public static readonly Guid TypeGuid = new Guid("{A6D20F93-4C17-4E8B-8B35-2E9F07C4D1A8}");

		internal static readonly MappingResolution Instance = new MappingResolution();

		/// <summary>The display name with a version "*" replaced by the newest installed one (unchanged where none is installed).</summary>
		internal static string ResolveAsterisk(string stDisplayName)
		{
			if (string.IsNullOrEmpty(stDisplayName) || !stDisplayName.Contains("*"))
				return stDisplayName;
			IManagedLibrary library = APEnvironment.ManagedLibraryMgr.FindLibrary(stDisplayName, out IManagedLibraryRepository _);
			return library != null ? library.DisplayName : stDisplayName;
		}

		public string ResolvePlaceholder(Guid appObjectGuid, string stPlaceholderName, string stDefaultResolution, out string stResultOnlyRelevantForMappingResolver)
		{
			return ResolvePlaceholder(appObjectGuid, stPlaceholderName, stDefaultResolution, out stResultOnlyRelevantForMappingResolver, out _);
		}

		public string ResolvePlaceholder(Guid appObjectGuid, string stPlaceholderName, string stDefaultResolution, out string stResultOnlyRelevantForMappingResolver, out string stResolutionInfo)
		{
			string stName = string.IsNullOrEmpty(stDefaultResolution) ? stPlaceholderName : stDefaultResolution;
			stResultOnlyRelevantForMappingResolver = stName;
			string stResult = ResolveAsterisk(stName);
			stResolutionInfo = stResult != stName ? string.Format(Strings.ResolutionInfoMapped, stName) : null;
			return stResult;
		}
	}
}
