using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>The profiles as the library manager reads them: a profile by name, and the library manager plug-in's version in it.</summary>
	internal static class ProfileHelper
	{
		/// <summary>The library manager plug-in, as a profile binds its version (VersionConstraint plugin=...).</summary>
		public static readonly Guid GUID_LIBMANOBJECTPLUGIN = new Guid("{ADB5CB65-8E1D-4a00-B70A-375EA27582F3}");

		/// <summary>The first version of the library manager that stores signed compiled libraries in the new format.</summary>
		public static readonly Version V3_5_15_0 = new Version(3, 5, 15, 0);

		/// <summary>The profile of that name, or null.</summary>
		public static Profile GetProfile(string stName) =>
			ComponentManager.Singleton.Profiles.FirstOrDefault(p => string.Equals(p.Name, stName, StringComparison.OrdinalIgnoreCase));
	}
}
