using System;

namespace PELTELOR.ElreVia.VisualEditor
{
	public partial class VisualEditor
	{
		/// <summary>
		/// The type Guids of the components that the visual editor creates.
		/// </summary>
		public abstract class Guids
		{
			/// <summary>The visualisation search algorithms of the visualisation object (104's VisualObjectSearchAlgorithms).</summary>
			public static readonly Guid VisualObjectSearchAlgorithms = new Guid("{A27D413D-C3A5-4A98-8CD6-CAD2D059DA44}");
		}
	}
}
