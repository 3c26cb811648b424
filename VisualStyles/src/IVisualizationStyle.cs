using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// Provides access to a visualization style
	/// </summary>
	[ReleasedInterface]
	public interface IVisualizationStyle
	{
		/// <summary>
		/// Gets the general identification information of the visual styles package, e.g. name and version
		/// </summary>
		IVisualizationStyleIdentification Identification { get; }

		/// <summary>
		/// Returns all visual profile entries contained in this style
		/// </summary>
		ICollection<IVisualizationStyleEntry> StyleEntries { get; }

		/// <summary>
		/// Tries to get the style entry with the given local key
		/// </summary>
		/// <param name="stKey">The key to lookup</param>
		/// <param name="entry">Filled with the visualization style entry having the given local name, null if no entry
		/// with the passed key is contained in this style definition</param>
		/// <returns>True if an entry with the given key was found, false otherwise</returns>
		bool TryGetEntry(string stKey, out IVisualizationStyleEntry entry);

		/// <summary>
		/// Gets the localization table indexed by the style entries in this style
		/// </summary>
		ILocalizationTable Localization { get; }

	}
}
