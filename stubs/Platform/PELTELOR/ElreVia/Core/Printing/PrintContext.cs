// Stand-in for the IDE platform: the page that the print command hands to a print painter; the
// painter has the whole page (nothing of it is taken by a header or by another painter).
using System.Drawing;

namespace PELTELOR.ElreVia.Core.Printing
{
    public class PrintContext : IPrintContext
    {
        public PrintContext(Graphics graphics, Rectangle pageRect)
        {
            Graphics = graphics;
            ThisPageRect = pageRect;
            FullPageRect = pageRect;
        }

        public Graphics Graphics { get; }

        public Rectangle ThisPageRect { get; }

        public Rectangle FullPageRect { get; }
    }
}
