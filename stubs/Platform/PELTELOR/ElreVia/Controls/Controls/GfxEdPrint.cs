// Stand-in for the IDE platform: prints the canvas of a graphics editor control scaled onto a page.
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class GfxEdPrint
    {
        private readonly GfxEdControl _control;

        public GfxEdPrint(GfxEdControl control)
        {
            _control = control;
        }

        /// <summary>Prints the whole canvas at the scale into the page; false: nothing is left for another page.</summary>
        public bool PrintPage(Graphics g, Rectangle pageRect, float scaleFactor, out int nConsumedHeight)
        {
            System.Drawing.Drawing2D.GraphicsState state = g.Save();
            g.SetClip(pageRect);
            g.TranslateTransform(pageRect.X, pageRect.Y);
            g.ScaleTransform(scaleFactor, scaleFactor);
            _control.Print(new PaintEventArgs(g, new Rectangle(Point.Empty, _control.CanvasSize)));
            g.Restore(state);
            nConsumedHeight = (int)(_control.CanvasSize.Height * scaleFactor);
            return false;
        }
    }
}
