// Stand-in for the IDE platform: an editor that offers items in the toolbox.

namespace PELTELOR.ElreVia.ToolBox
{
    public interface IHasToolBoxItems
    {
        IToolBoxItem[] ToolBoxItems { get; }
    }
}
