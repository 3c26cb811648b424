using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.LibManEditor;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// What the library manager takes from the platform.
	/// </summary>
	internal static class APEnvironment
	{
		public static IEngine Engine => SystemInstances.Engine;

		public static IOptionStorage OptionStorage => SystemInstances.OptionStorage;

		/// <summary>The download URL providers of the loaded plug-ins, each created anew.</summary>
		public static IEnumerable<ILibraryDownloadUrlProvider> LibraryDownloadUrlProviders
		{
			get
			{
				ComponentManager cm = ComponentManager.Singleton;
				return cm.GetTypeGuids(typeof(ILibraryDownloadUrlProvider)).Select(g => cm.CreateInstance<ILibraryDownloadUrlProvider>(g)).ToList();
			}
		}
	}
}
