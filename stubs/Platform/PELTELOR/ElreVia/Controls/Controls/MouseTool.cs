// Stand-in for the IDE platform: what a mouse drag on the graphics editor does.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public enum MouseTool
    {
        Normal
    }
}
