using System;
using PELTELOR.ElreVia.Core.Components;

namespace Lorvolin.GMProgrammer.GMVersionHelp.AP
{
	/// <summary>
	/// The services this plug-in takes from the platform.
	/// </summary>
	internal static class GMVHEnvironment
	{
		/// <summary>Creates the online-help service of the given type GUID.</summary>
		internal static object CreateOnlineHelpService(Guid typeGuid)
		{
			return ComponentManager.Singleton.CreateInstance(typeGuid);
		}
	}
}
