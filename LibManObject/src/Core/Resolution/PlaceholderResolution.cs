using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// The default placeholder resolver. A placeholder resolves, in this order, to the redirection
	/// of the application's library manager, the device's target setting
	/// "library-management.placeholder-libraries.NAME", the default resolution of the application
	/// library manager's own placeholder of that name (so that the libraries below resolve it as
	/// the application does), or the default resolution. A version "*" becomes the newest
	/// installed version (the result with the asterisk is kept beside).
	/// </summary>
	public class PlaceholderResolution : ILibraryPlaceholderResolution4
	{
		public static readonly Guid TypeGuid = new Guid("{3F8C1E27-5A94-4B6D-9E20-7C1D8B4A6F53}");

		internal static readonly PlaceholderResolution Instance = new PlaceholderResolution();

		/// <summary>The device's resolution of the placeholder, or null.</summary>
		internal static string DeviceResolution(ITargetSettings targetSettings, string stPlaceholderName)
		{
			ITargetSection section = targetSettings?.Sections?["library-management"]?.SubSections?["placeholder-libraries"];
			return section?.Settings.FirstOrDefault(s => string.Equals(s.Name, stPlaceholderName, StringComparison.OrdinalIgnoreCase))?.DefaultValue as string;
		}

		/// <summary>The library manager of the application (the top-level one for Guid.Empty) in the primary project, or null.</summary>
		private static ILibManObject5 LibManOf(Guid appObjectGuid)
		{
			int nProjectHandle = APEnvironment.Engine.Projects.PrimaryProject?.Handle ?? -1;
			if (nProjectHandle < 0)
				return null;
			foreach (Guid guid in APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle))
			{
				IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
				if (mos.ParentObjectGuid == appObjectGuid && typeof(ILibManObject5).IsAssignableFrom(mos.ObjectType))
					return (ILibManObject5)APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, guid).Object;
			}
			return null;
		}

		/// <summary>The redirection of the placeholder in the application's library manager, or null.</summary>
		private static string Redirection(Guid appObjectGuid, string stPlaceholderName) =>
			LibManOf(appObjectGuid)?.PlaceholderRedirection.GetRedirectedPlaceholderResolution(stPlaceholderName);

		/// <summary>The default resolution of the application library manager's own placeholder of that name, or null.</summary>
		private static string ApplicationDefault(Guid appObjectGuid, string stPlaceholderName)
		{
			ILibManObject5 lmo = LibManOf(appObjectGuid);
			return lmo?.GetAllLibraries(false).OfType<IPlaceholderLibManItem>()
				.FirstOrDefault(p => string.Equals(p.PlaceholderName, stPlaceholderName, StringComparison.OrdinalIgnoreCase))?.DefaultResolution;
		}

		/// <summary>The names of the placeholders that the target settings resolve.</summary>
		public string[] GetPlaceholderNames(ITargetSettings targetSettings) =>
			targetSettings?.Sections?["library-management"]?.SubSections?["placeholder-libraries"]?.Settings.Select(s => s.Name).ToArray() ?? new string[0];

		public string ResolvePlaceholder(ITargetSettings targetSettings, string stPlaceholderName, string stDefaultResolution, out string stResultOnlyRelevantForMappingResolver)
		{
			return ResolvePlaceholder(targetSettings, Guid.Empty, stPlaceholderName, stDefaultResolution, false, out stResultOnlyRelevantForMappingResolver, out _, out _, out _);
		}

		public string ResolvePlaceholder(ITargetSettings targetSettings, Guid appObjectGuid, string stPlaceholderName, string stDefaultResolution, bool bConsiderRedirection,
			out string stResultOnlyRelevantForMappingResolver, out string stResolutionInfo, out bool bHasBeenRedirected)
		{
			return ResolvePlaceholder(targetSettings, appObjectGuid, stPlaceholderName, stDefaultResolution, bConsiderRedirection, out stResultOnlyRelevantForMappingResolver, out stResolutionInfo, out bHasBeenRedirected, out _);
		}

		public string ResolvePlaceholder(ITargetSettings targetSettings, Guid appObjectGuid, string stPlaceholderName, string stDefaultResolution, bool bConsiderRedirection,
			out string stResultOnlyRelevantForMappingResolver, out string stResolutionInfo, out bool bHasBeenRedirected, out string stResultWithPreservedAsterisk)
		{
			bHasBeenRedirected = false;
			string stResult = null;
			if (bConsiderRedirection)
			{
				stResult = Redirection(appObjectGuid, stPlaceholderName);
				bHasBeenRedirected = !string.IsNullOrEmpty(stResult);
				stResolutionInfo = Strings.ResolutionInfoRedirected;
			}
			else
				stResolutionInfo = null;
			if (string.IsNullOrEmpty(stResult))
			{
				stResult = DeviceResolution(targetSettings, stPlaceholderName);
				stResolutionInfo = Strings.ResolutionInfoDevice;
			}
			if (string.IsNullOrEmpty(stResult))
			{
				stResult = ApplicationDefault(appObjectGuid, stPlaceholderName);
				stResolutionInfo = Strings.ResolutionInfoDefault;
			}
			if (string.IsNullOrEmpty(stResult))
				stResult = stDefaultResolution;
			stResultWithPreservedAsterisk = stResult;
			stResultOnlyRelevantForMappingResolver = stResult;
			return MappingResolution.ResolveAsterisk(stResult);
		}

		public bool IsDevicePlaceholder(ITargetSettings targetSettings, Guid appObjectGuid, string stPlaceholderName)
		{
			return !string.IsNullOrEmpty(DeviceResolution(targetSettings, stPlaceholderName));
		}
	}
}
