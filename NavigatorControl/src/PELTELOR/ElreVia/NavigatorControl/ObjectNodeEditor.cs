using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.NavigatorControl
{
    /// <summary>Renames the object of a node of the project model in a text box.</summary>
    class ObjectNodeEditor : TextBoxTreeTableViewEditor
    {
        public static readonly ObjectNodeEditor Singleton = new ObjectNodeEditor();

        public override Control BeginEdit(TreeTableViewNode node, int nColumnIndex, char cImmediate, ref bool bEditComplete)
        {
            Control textBox = base.BeginEdit(node, nColumnIndex, cImmediate, ref bEditComplete);
            textBox.Text = (node.CellValues[nColumnIndex] as IMetaObjectStub)?.Name ?? textBox.Text;
            return textBox;
        }
    }
}
