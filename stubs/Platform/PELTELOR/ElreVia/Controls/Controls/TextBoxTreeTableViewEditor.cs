// Stand-in for the IDE platform's controls: the text box editor of a tree-table column.
namespace PELTELOR.ElreVia.Controls.Controls
{
    public class TextBoxTreeTableViewEditor
    {
        public static readonly TextBoxTreeTableViewEditor TextBox = new TextBoxTreeTableViewEditor();
    }
}
