using System.Drawing;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>The cell of a sink of a connection mark: an arrow coming from the source, the name, its output pin on the right.</summary>
	internal class CFCSinkConnectionMarkCell
		: CFCConnectionMarkCell
	{
		public CFCSinkConnectionMarkCell(GfxEdAdapter adapter, long nItemId)
			: base(adapter, nItemId)
		{
		}

		protected override GfxDirection PinSide => GfxDirection.Right;

		protected override ICFCItemList GetPins(ICFCElement element) => element.Outputs;

		/// <summary>The name in a frame with an arrow on the left side.</summary>
		protected override Point[] GetFrame(Rectangle r, int grid)
		{
			// a frame whose left end is notched like an arrow tail one grid unit deep
			return new Point[5] { new Point(r.Left, r.Top), new Point(r.Right, r.Top),
				new Point(r.Right, r.Bottom), new Point(r.Left, r.Bottom), new Point(r.Left + grid, (r.Top + r.Bottom) / 2) };
		}
	}
}
