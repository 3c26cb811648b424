// Stand-in for the IDE platform: shows a cell as icon and label (the view draws the icon of an
// IconLabelTreeTableViewCellData and its label).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class IconLabelTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        public static readonly IconLabelTreeTableViewRenderer NormalString = new IconLabelTreeTableViewRenderer();

        public IconLabelTreeTableViewRenderer()
        {
        }

        public IconLabelTreeTableViewRenderer(bool bPathEllipses) : base(bPathEllipses)
        {
        }
    }
}
