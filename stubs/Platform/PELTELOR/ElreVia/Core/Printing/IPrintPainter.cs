// Stand-in for the IDE platform: paints an editor's content onto printed pages.
using System.Drawing;

namespace PELTELOR.ElreVia.Core.Printing
{
    public interface IPrintPainter
    {
        /// <summary>Paints the next page into the rectangle; nConsumedHeight is the height used; true while pages are left.</summary>
        bool PrintPage(Graphics g, Rectangle pageRect, out int nConsumedHeight);
    }
}
