using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// Builds the entries shown in a style selection list.
	/// </summary>
	[ReleasedInterface]
	public interface IStyleListHelper
	{
		/// <summary>
		/// Returns all available visual styles, where the given style is contained once (and must not be installed) plus
		/// all listed visual styles
		/// </summary>
		/// <param name="stStyleWithExactVersion">The display name of the a visual style that must be installed. I.e. if a profile with
		/// exactly this version information (Name.Vendor;Version) exists, then it is taken. Otherwise the newest installed version is taken
		/// NOTE: string can also be empty or null in case no special style attributes are required, i.e. version/vendor naming does not play
		/// any role in visualizations</param>
		/// <param name="bRespectSimplifiedHandling">Indicator whether the language setting 'simplified style handling' should be respected
		/// - this applies normally, but is not done in case the visual style settings dialog gives the user the chance to switch to non-simplified mode</param>
		/// <returns>List containing the entry for the given style and all other installed styles</returns>
		IEnumerable<IStyleListItem> GetAllAvailableStyles(string stStyleWithExactVersion, bool bRespectSimplifiedHandling);
	}
}
