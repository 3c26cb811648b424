// Stand-in for the IDE platform: a direction in which the graphics editor looks for a neighbor cell.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public enum GfxDirection
    {
        Left,
        Up,
        Right,
        Down
    }
}
