// Stand-in for the IDE platform's controls: base of the plug-ins' tree-table models, which fill the
// underlying model.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public abstract class AbstractTreeTableModel : ITreeTableModel
    {
        protected DefaultTreeTableModel UnderlyingModel { get; } = new DefaultTreeTableModel();

        public int ColumnCount => UnderlyingModel.ColumnCount;

        public string GetColumnName(int nColumnIndex) => UnderlyingModel.GetColumnName(nColumnIndex);

        public int RootCount => UnderlyingModel.RootCount;

        public ITreeTableNode GetRoot(int nIndex) => UnderlyingModel.GetRoot(nIndex);
    }
}
