// Stand-in for the IDE platform: shows a cell's boolean value (as its text here).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class CheckBoxTreeTableViewRenderer
    {
        public static readonly CheckBoxTreeTableViewRenderer CheckBox = new CheckBoxTreeTableViewRenderer();
    }
}
