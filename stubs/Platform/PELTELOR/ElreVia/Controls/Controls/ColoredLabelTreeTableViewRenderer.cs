// Stand-in for the IDE platform: a label cell renderer whose colours the model may give; the
// stand-in draws it as a plain label.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class ColoredLabelTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        public ColoredLabelTreeTableViewRenderer(ITreeTableModel model)
        {
        }
    }
}
