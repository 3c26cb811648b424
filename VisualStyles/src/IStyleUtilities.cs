using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// Helpers for resolving and querying styles.
	/// </summary>
	[ReleasedInterface]
	public interface IStyleUtilities
	{
		/// <summary>
		/// Evaluates the visual style of an object recursively
		/// </summary>
		/// <param name="nProjectHandleContext">The project handle of project context the object lies within</param>
		/// <param name="gdObjectContext">The guid of the object in the project</param>
		/// <param name="stStyleNotInstalled">Reference value to be filled with the display name of a style that is referenced somewhere, but not
		/// installed on the system. The first style not installed found is set</param>
		/// <returns>Resolved visual style for the given object in the given project, null if no visual style for the object was specified somewhere in
		/// the containment hierarchy (in this case please make autodetection, if flag in components settings is set)
		/// .NOTE: can return a style that is not installed at all (firstFailedDisplayname set then)</returns>
		IVisualizationStyle DeriveStyle(int nProjectHandleContext, Guid gdObjectContext, out string stStyleNotInstalled);

		/// <summary>
		/// Gets the display name of the built-in default style that is there always, must not be installed at all on the system (which of course makes
		/// sense, since it is a built-in style)
		/// </summary>
		/// <returns>Display name of style, which is used as default for generation of new styles, which don't base on some other style</returns>
		string GetDefaultStyleDisplayName();

		/// <summary>
		/// Attempts to find a an installed visual style with the given name
		/// NOTE: Newer versions of a style are preferred; versions are compared first by vendor name, then by version. Therefore
		/// may return unexpected results. E.g. it may happen, that A.0;2.1.0 is preferred to A.1;1.0.1.0
		/// </summary>
		/// <param name="stName">Simple name of the style</param>
		/// <param name="stCompany">Simple vendor name of the style</param>
		/// <returns>Found visual style, null if no style with the given name and vendor is installed</returns>
		IVisualizationStyle FindNewestInstalledStyle(string stName, string stCompany);

		/// <summary>
		/// Returns only the entries of the style whose Type equals typeToFilterFor; the result is
		/// empty when none match.
		/// </summary>
		ICollection<IVisualizationStyleEntry> FilterStyleEntries(IVisualizationStyle style, VisualizationStyleEntryType typeToFilterFor);
	}
}
