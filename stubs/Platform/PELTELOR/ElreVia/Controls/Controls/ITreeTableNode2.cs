// Stand-in for the IDE platform: a tree-table node, version 2 (with its cells' tool tips).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface ITreeTableNode2 : ITreeTableNode
    {
        /// <summary>The tool tip of the cell; empty for none.</summary>
        string GetToolTipText(int nColumnIndex);
    }
}
