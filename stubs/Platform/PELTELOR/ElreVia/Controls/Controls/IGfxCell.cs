// Stand-in for the IDE platform: what the graphics editor control reads of a cell.
using System.Drawing;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface IGfxCell
    {
        Rectangle Bounds { get; }

        string Text { get; }

        bool Enabled { get; }

        bool Visible { get; }

        GfxCellCollection Cells { get; }
    }
}
