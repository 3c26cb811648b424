// Stand-in for the IDE platform: shows a generic cell's value as its text.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class GenericCellTreeTableViewRenderer : LabelTreeTableViewRenderer
    {
        public static readonly GenericCellTreeTableViewRenderer Generic = new GenericCellTreeTableViewRenderer();
    }
}
