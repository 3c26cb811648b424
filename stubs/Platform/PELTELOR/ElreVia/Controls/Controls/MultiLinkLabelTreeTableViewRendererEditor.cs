// Stand-in for the IDE platform: cells whose value is an ILinkLabelControlContentProvider. The renderer shows
// their text; the editor shows them as a link label, whose links the user clicks.
using System.Linq;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.Controls.Controls
{
    public static class MultiLinkLabelTreeTableViewRendererEditor
    {
        public static readonly ITreeTableViewRenderer Renderer = new LinksRenderer();

        public static readonly ITreeTableViewEditor Editor = new LinksEditor();

        private class LinksRenderer : LabelTreeTableViewRenderer
        {
            public override string GetText(object value) => value is ILinkLabelControlContentProvider provider
                ? string.Concat((provider.GetStringTokens() ?? Enumerable.Empty<AttributedString>()).Select(t => t.Text)) : base.GetText(value);
        }

        private class LinksEditor : ITreeTableViewEditor
        {
            public Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
            {
                LinkLabelControl label = new LinkLabelControl { Bounds = node.GetBounds(nColumnIndex, CellBoundsPortion.Whole), BackColor = node.View.BackColor };
                label.SetContent(node.CellValues[nColumnIndex] as ILinkLabelControlContentProvider);
                return label;
            }

            public object AcceptEdit(TreeTableViewNode node, Control control) => node.CellValues[(int)control.Tag];

            public bool OneClickEdit(TreeTableViewNode node, int nColumnIndex) => true;
        }
    }
}
