/*
 * Draws address cells as labels and colors the text by the row's pending address: blue for a new
 * nonzero address, red for zero, and the default color otherwise.
 */
using PELTELOR.ElreVia.Controls.Controls;
using System.Drawing;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Scan
{
    public class AddressCellRenderer : LabelTreeTableViewRenderer
    {
        public AddressCellRenderer()
            : base(true)
        {
       }

        public override void DrawCell(TreeTableViewNode node, int nColumnIndex, System.Drawing.Graphics g)
        {
            base.DrawCell(node, nColumnIndex, g);
        }

        protected override Brush GetForeColorBrush(TreeTableViewNode node, int nColumnIndex)
        {
            ASiSlaveNode slaveNode = node.View.GetModelNode(node) as ASiSlaveNode;
            if (slaveNode != null)
            {
                // Example: with scanned address 5, NewAddress 7 is blue, NewAddress 5 falls
                // through to the default color, and NewAddress 0 is red.
                if (slaveNode.NewAddress != 0 && slaveNode.NewAddress != slaveNode.Config.Address)
                {
                    return new SolidBrush(Color.Blue);
                }
                else if (slaveNode.NewAddress == 0)
                {
                    return new SolidBrush(Color.Red);
                }
            }
            return base.GetForeColorBrush(node, nColumnIndex);
        }
    }
}
