// Stand-in for the IDE platform: a renderer that marks the cells that have a tool tip.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface ITreeTableViewRenderer2 : ITreeTableViewRenderer
    {
        bool NeedsTooltip(TreeTableViewNode node, int nColumnIndex);
    }
}
