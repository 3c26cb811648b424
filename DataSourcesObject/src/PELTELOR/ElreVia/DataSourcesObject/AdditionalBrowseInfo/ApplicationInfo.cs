/*
 * Holds the application names for browsing; it offers no GVL declaration snippet and returns null
 * for it.
 */
using PELTELOR.ElreVia.DataSourcesObject.Provider;

namespace PELTELOR.ElreVia.DataSourcesObject.AdditionalBrowseInfo
{
	public sealed class ApplicationInfo : IApplicationInfo
	{
		public ApplicationInfo(string[] stApplications)
		{
			Applications = stApplications;
		}

		public string[] Applications { get; }

		public string GetGVLDeclarationSTSnippet() => null;
	}
}
