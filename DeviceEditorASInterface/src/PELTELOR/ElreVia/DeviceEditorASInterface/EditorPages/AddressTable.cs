using System.Windows.Forms;
using System.Drawing;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorASInterface.Scan;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.EditorPages
{
    /// <summary>
    /// Shows all available addresses in form of a table.
    /// </summary>
    class AddressTable : TreeTableView
    {
        protected SlaveConfig slaveConfig;
        protected ASiAddressManager addressManager;

        protected AddressTable()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AddressTable"/> class.
        /// </summary>
        /// <param name="slaveConfig">The slave config.</param>
        /// <param name="addressManager">The address manager.</param>
        internal AddressTable( SlaveConfig slaveConfig, ASiAddressManager addressManager )
        {
            this.slaveConfig = slaveConfig;
            this.addressManager = addressManager;
            Init();
        }

        internal void Init()
        {
            DefaultTreeTableModel model = new DefaultTreeTableModel();
            // Column 0 lists A addresses and column 1 lists B addresses.
            model.AddColumn( "A-Slaves", HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false );
            model.AddColumn( "B-Slaves", HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false );

            CreateAddressNodes( model );

            BorderStyle = BorderStyle.FixedSingle;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Model = model;
            HeaderStyle = ColumnHeaderStyle.None;
            GridLines = true;
            ShowRootLines = false;
            ShowLines = false;

            // A custom renderer paints unavailable addresses with a text box background.
            SetColumnRenderer( 0, new SelectableAddressCellRenderer( this ) );
            SetColumnRenderer( 1, new SelectableAddressCellRenderer( this ) );

            
            // ensure that the sizes are not hidden by system font
            // and are consistently displayed across multiple instances
            this.PerformAutoScale();
            AdjustColumnWidth();

            Rectangle entireArea = new Rectangle();
            // Sizes the control to the union of all node bounds so the whole table shows without
            // scrolling.
            foreach ( TreeTableViewNode node in Nodes )
            {
                entireArea = Rectangle.Union( entireArea, node.Bounds );
            }
            Size = new Size( entireArea.Width, entireArea.Height );
        }

        private void AdjustColumnWidth()
        {
            // auto adjust the width
            AdjustColumnWidth( 0, true );
            AdjustColumnWidth( 1, true );

            int maxWidth = Columns[ 0 ].Width;
            if ( Columns[ 1 ].Width > maxWidth )
                maxWidth = Columns[ 1 ].Width;

            // force columns to the same size
            Columns[ 0 ].Width = maxWidth;
            Columns[ 1 ].Width = maxWidth;
        }

        /// <summary>
        /// Creates the nodes in which the ASi addresses (1-31 including the tailing A and B) are stored.
        /// </summary>
        /// <param name="model">The default tree table model.</param>
        protected virtual void CreateAddressNodes( DefaultTreeTableModel model )
        {
            // One row for each ASi address 1 to 31; the byte counter stays within range.
            for ( byte i = 1; i <= 31; i++ )
            {
                model.AddRootNode( new ASiAdressNode( i, slaveConfig, addressManager, model, model.Sentinel ) );
            }
        }
    }
}
