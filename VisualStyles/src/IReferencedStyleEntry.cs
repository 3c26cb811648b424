using System;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.VisualStyles
{
	/// <summary>
	/// Abstraction that provides access to boolean style entries being used for switching
	/// in related visual styles-aware components
	/// </summary>
	[ReleasedInterface]
	public interface IReferencedStyleEntry
	{
		/// <summary>
		/// Gets the local style entry name
		/// </summary>
		string StyleEntryName { get; }

		/// <summary>
		/// Gets the referenced style entry type
		/// </summary>
		VisualizationStyleEntryType Type { get; }
	}
}
