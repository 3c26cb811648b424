using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	[ReleasedInterface]
	public interface IVisualizationStyleIdentification
	{
		/// <summary>
		/// The name of visualization style
		/// </summary>
		string Name { get; }

		/// <summary>
		/// The vendor name of the visualization style
		/// </summary>
		string Company { get; }

		/// <summary>
		/// The version of the style provided
		/// </summary>
		Version Version { get; }

		/// <summary>
		/// The unique display name to be shown at the UI to simply distinguish the visualization style profiles
		/// The string is used to resolve the style for a given object (i.e. string equality matters)
		/// </summary>
		string DisplayName { get; }

		/// <summary>
		/// UI forms of the identity fields; DisplayName, not these, is compared when resolving a
		/// style.
		/// </summary>
		string LocalizedName { get; }
		string LocalizedCompany { get; }
		string LocalizedDisplayName { get; }

	}
}
