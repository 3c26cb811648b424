// Stand-in for the IDE platform's controls: what a tree-table view shows (columns and root nodes).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface ITreeTableModel
    {
        int ColumnCount { get; }
        string GetColumnName(int nColumnIndex);
        int RootCount { get; }
        ITreeTableNode GetRoot(int nIndex);
    }
}
