/*
 * Reads the redundancy module's one string, the object name, from its embedded resources, using
 * Culture when set and otherwise the current UI culture.
 */
using System.Globalization;
using System.Resources;

namespace PELTELOR.ElreVia.Redundancy.Properties
{
	/// <summary>
	/// The strings of the redundancy object.
	/// </summary>
	internal static class Resources
	{
		private static readonly ResourceManager s_resourceManager = new ResourceManager("PELTELOR.ElreVia.Redundancy.Properties.Resources", typeof(Resources).Assembly);

		internal static CultureInfo Culture { get; set; }

		internal static string RedundancyObjectName => s_resourceManager.GetString("RedundancyObjectName", Culture);
	}
}
