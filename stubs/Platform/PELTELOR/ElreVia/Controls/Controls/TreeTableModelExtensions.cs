// Stand-in for the IDE platform: tells the views of a tree table model that nodes changed, were
// inserted or removed (the default and the abstract model).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public static class TreeTableModelExtensions
    {
        public static void RaiseChanged(this ITreeTableModel model, TreeTableModelEventArgs e) => Raise(model, e);

        public static void RaiseInserted(this ITreeTableModel model, TreeTableModelEventArgs e) => Raise(model, e);

        public static void RaiseRemoved(this ITreeTableModel model, TreeTableModelEventArgs e) => Raise(model, e);

        private static void Raise(ITreeTableModel model, TreeTableModelEventArgs e)
        {
            (model as DefaultTreeTableModel)?.Raise(e);
            (model as AbstractTreeTableModel)?.RaiseChanged(e);
        }
    }
}
