// Stand-in for the IDE platform: a node of a tree table model (cells by column, children).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public interface ITreeTableNode
    {
        int ChildCount { get; }

        ITreeTableNode GetChild(int nIndex);

        int GetIndex(ITreeTableNode node);

        object GetValue(int nColumnIndex);

        bool HasChildren { get; }

        bool IsEditable(int nColumnIndex);

        ITreeTableNode Parent { get; }

        void SetValue(int nColumnIndex, object value);

        void SwapChildren(int nIndex1, int nIndex2);
    }
}
