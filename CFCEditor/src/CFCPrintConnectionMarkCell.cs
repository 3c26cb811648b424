/*
 * Draws a text in a white box with a black frame, sized to the measured text plus a fixed margin
 * on every side.
 */
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>The mark printed at both sides of a page border where a connection crosses it.</summary>
	internal class CFCPrintConnectionMarkCell : GfxCell
	{
		private const int PADDING = 2;

		public override Size GetPreferredSize(Graphics measurementGraphics)
		{
			Size text = Size.Ceiling(measurementGraphics.MeasureString(Text, Font));
			// PADDING is counted on both sides: a text measuring 30 by 13 after rounding up gives
			// 34 by 17.
			return new Size(text.Width + 2 * PADDING, text.Height + 2 * PADDING);
		}

		protected override void OnPaintCellLayer(PaintEventArgs e)
		{
			Rectangle rect = AbsoluteBounds;
			e.Graphics.FillRectangle(Brushes.White, rect);
			e.Graphics.DrawRectangle(Pens.Black, rect);
			// The text starts PADDING inside the top-left corner, which matches the margin counted
			// in GetPreferredSize.
			e.Graphics.DrawString(Text, Font, Brushes.Black, rect.Left + PADDING, rect.Top + PADDING);
		}
	}
}
