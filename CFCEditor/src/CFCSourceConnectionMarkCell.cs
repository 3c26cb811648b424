using System.Drawing;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>The cell of the source of a connection mark: its input pin on the left, the name, an arrow pointing on to the sinks.</summary>
	internal class CFCSourceConnectionMarkCell
		: CFCConnectionMarkCell
	{
		public CFCSourceConnectionMarkCell(GfxEdAdapter adapter, long nItemId)
			: base(adapter, nItemId)
		{
		}

		protected override GfxDirection PinSide => GfxDirection.Left;

		protected override ICFCItemList GetPins(ICFCElement element) => element.Inputs;

		/// <summary>The name in a frame with an arrow on the right side.</summary>
		protected override Point[] GetFrame(Rectangle r, int grid)
		{
			// a frame whose right end is an arrow head one grid unit long
			return new Point[5] { new Point(r.Left, r.Top), new Point(r.Right - grid, r.Top),
				new Point(r.Right, (r.Top + r.Bottom) / 2), new Point(r.Right - grid, r.Bottom), new Point(r.Left, r.Bottom) };
		}
	}
}
