// Stand-in for the IDE platform: shows a cell's boolean value (as its text here).
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class CheckBoxTreeTableViewRenderer
    {
        public static readonly CheckBoxTreeTableViewRenderer CheckBox = new CheckBoxTreeTableViewRenderer();

        /// <summary>The check box that a read-only cell shows greyed (shown as text here, as the other).</summary>
        public static readonly CheckBoxTreeTableViewRenderer CheckBoxWithReadOnly = new CheckBoxTreeTableViewRenderer();
    }
}
