// Stand-in for the IDE platform: a column of a tree table model with its renderer and editor.
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public class TreeTableColumn
    {
        public TreeTableColumn(string stText, HorizontalAlignment alignment, object renderer, ITreeTableViewEditor editor, bool bTree)
        {
            Text = stText;
            Alignment = alignment;
            Renderer = renderer;
            Editor = editor;
            IsTreeColumn = bTree;
        }

        public string Text { get; }

        public HorizontalAlignment Alignment { get; }

        public object Renderer { get; internal set; }

        public ITreeTableViewEditor Editor { get; }

        public bool IsTreeColumn { get; }
    }
}
