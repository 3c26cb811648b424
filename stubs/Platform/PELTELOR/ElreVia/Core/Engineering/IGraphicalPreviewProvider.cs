// Stand-in for the IDE platform: an object that paints a preview of itself.
using System.Drawing;

namespace PELTELOR.ElreVia.Core.Engineering
{
    public interface IGraphicalPreviewProvider
    {
        void Paint(Graphics graphics, Rectangle clipRectangle);
    }
}
