// Stand-in for the IDE platform: finds the cell that the arrow keys move the focus to.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public delegate GfxCell NeighborCellHandler(GfxCell cell, GfxDirection direction, bool bAlternative);
}
