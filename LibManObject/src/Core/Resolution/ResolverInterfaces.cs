using System;
using PELTELOR.ElreVia.Core.TargetSettings;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>Resolves a library placeholder with a device's target settings.</summary>
	public interface ILibraryPlaceholderResolution
	{
		string ResolvePlaceholder(ITargetSettings targetSettings, string stPlaceholderName, string stDefaultResolution, out string stResultOnlyRelevantForMappingResolver);
	}

	/// <summary>Resolves a placeholder for an application, considering its redirections.</summary>
	public interface ILibraryPlaceholderResolution3 : ILibraryPlaceholderResolution
	{
		string ResolvePlaceholder(ITargetSettings targetSettings, Guid appObjectGuid, string stPlaceholderName, string stDefaultResolution, bool bConsiderRedirection,
			out string stResultOnlyRelevantForMappingResolver, out string stResolutionInfo, out bool bHasBeenRedirected);
	}

	public interface ILibraryPlaceholderResolution4 : ILibraryPlaceholderResolution3
	{
		string ResolvePlaceholder(ITargetSettings targetSettings, Guid appObjectGuid, string stPlaceholderName, string stDefaultResolution, bool bConsiderRedirection,
			out string stResultOnlyRelevantForMappingResolver, out string stResolutionInfo, out bool bHasBeenRedirected, out string stResultWithPreservedAsterisk);

		/// <summary>Whether the device's target settings resolve the placeholder.</summary>
		bool IsDevicePlaceholder(ITargetSettings targetSettings, Guid appObjectGuid, string stPlaceholderName);
	}

	/// <summary>Resolves a library name for an application without the device (the version mapping).</summary>
	public interface ILibraryPlaceholderResolutionEx
	{
		string ResolvePlaceholder(Guid appObjectGuid, string stPlaceholderName, string stDefaultResolution, out string stResultOnlyRelevantForMappingResolver);
	}

	public interface ILibraryPlaceholderResolutionEx2 : ILibraryPlaceholderResolutionEx
	{
		string ResolvePlaceholder(Guid appObjectGuid, string stPlaceholderName, string stDefaultResolution, out string stResultOnlyRelevantForMappingResolver, out string stResolutionInfo);
	}
}
