/*
 * Holds one visual element, fixed at construction, and exposes it read-only through the reference
 * interface.
 */
using PELTELOR.ElreVia.VisualElem;
using System.Diagnostics;

namespace PELTELOR.ElreVia.VisualObject.VisualizationChecking
{
	internal class ElementReference : IVisualizationElementReference
	{
		private IVisualElem _elem;

		public ElementReference(IVisualElem elem)
		{
			// Checked only in debug builds; release builds store null as given.
			Debug.Assert(elem != null, "elem != null");
			_elem = elem;
		}

		#region IVisualizationElementReference Members

		public IVisualElem Element
		{
			get { return _elem; }
		}

		#endregion
	}
}
