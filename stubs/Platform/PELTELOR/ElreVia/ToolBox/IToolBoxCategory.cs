// Stand-in for the IDE platform: a group of entries of the toolbox view.
namespace PELTELOR.ElreVia.ToolBox
{
    public interface IToolBoxCategory
    {
    }
}
