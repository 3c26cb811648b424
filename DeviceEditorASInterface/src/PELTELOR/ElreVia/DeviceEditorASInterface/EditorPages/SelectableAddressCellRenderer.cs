/*
 * Paints an address cell's background with the read-only text box colour when the node behind it
 * reports the address as not enabled, and leaves every other cell to the default label rendering.
 * The model node for a view row is fetched through the table view passed in, so one renderer per
 * column serves all 31 rows.
 */
using System.Drawing;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorASInterface.Scan;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.EditorPages
{
    /// <summary>
    /// Make specific addresses in the address tables unavailable. Provides a textbox like rendering for these cells.
    /// </summary>
    public class SelectableAddressCellRenderer : LabelTreeTableViewRenderer
    {
        TreeTableView tableView;

        TextBox textBox = new TextBox();

        public SelectableAddressCellRenderer( TreeTableView tableView )
            : base( true )
        {
            this.tableView = tableView;
            // ReadOnly is set here so that the box's BackColor is the read-only shade that
            // disabled cells borrow.
            textBox = new TextBox();
            textBox.ReadOnly = true;
        }

        protected override Brush GetForeColorBrush( TreeTableViewNode node, int nColumnIndex )
        {
            return base.GetForeColorBrush( node, nColumnIndex );
        }

        protected override Brush GetBackColorBrush( TreeTableViewNode node, int nColumnIndex )
        {
            ASiAdressNode c = tableView.GetModelNode( node ) as ASiAdressNode;

            // Rows whose model node is not an ASiAdressNode keep the default background; online
            // nodes also count as disabled when a scanned slave already sits at that address.
            if ( c != null && !c.IsAddressFieldEnabled( nColumnIndex ) )
            {
                return new SolidBrush( textBox.BackColor );
            }

            return base.GetBackColorBrush( node, nColumnIndex );
        }
    }
}
