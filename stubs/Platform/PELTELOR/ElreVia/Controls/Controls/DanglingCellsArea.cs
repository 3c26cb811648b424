// Stand-in for the IDE platform: the area of the graphics editor in which free cells stand (the body
// of a page); cells that follow the mouse while they are dropped may be confined to it.
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class DanglingCellsArea
    {
        public DanglingCellsArea(Rectangle rectangle, bool bConfine)
        {
            Rectangle = rectangle;
            Confine = bConfine;
        }

        public Rectangle Rectangle { get; }

        /// <summary>Whether cells that are dropped must lie inside the area.</summary>
        public bool Confine { get; }
    }
}
