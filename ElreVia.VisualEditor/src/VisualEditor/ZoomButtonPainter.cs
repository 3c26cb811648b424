/*
 * Paints a flat button with the small visu icon centred on it. The button is rendered once into a
 * cached bitmap sized from the first bounds, and that bitmap is then copied unscaled at each later
 * location.
 */
namespace PELTELOR.ElreVia.VisualEditor
{
	using System.Diagnostics;
	using System.Drawing;
	using System.Windows.Forms;

	internal class ZoomButtonPainter
	{
		Image _button;

		public void DrawZoomButton(Graphics g, Rectangle bounds)
		{
			Debug.Assert(g != null);

			if (_button == null)
				Initialize(bounds);

			g.DrawImageUnscaled(_button, bounds.Location);
		}

		private void Initialize(Rectangle bounds)
		{
			_button = new Bitmap(bounds.Width, bounds.Height);
			using (Graphics g = Graphics.FromImage(_button))
			{
				ControlPaint.DrawButton(g, 0, 0, bounds.Width, bounds.Height, ButtonState.Flat);
				// Centring assumes a 16-pixel icon, so a 24 by 20 button places it at (4, 2).
				g.DrawIcon(Icons.VisuIconSmall, (bounds.Width - 16) / 2, (bounds.Height - 16) / 2);
			}
		}
	}
}
