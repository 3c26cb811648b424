using PELTELOR.ElreVia.TraceConfiguration;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// What the data-sources object takes from the platform and the other parts.
	/// </summary>
	internal static class APEnvironment
	{
		public static TraceConfigurationUtilities TraceConfigurationUtilities { get; } = new TraceConfigurationUtilities();
	}
}
