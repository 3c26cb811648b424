// Stand-in for the IDE platform: the toolbox window with the items of the active editor.

namespace PELTELOR.ElreVia.ToolBox
{
    public interface IToolBoxView
    {
        IToolBoxItem SelectedItem { get; set; }
    }
}
