using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorASInterface.Scan;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.EditorPages
{
    /// <summary>
    /// Shows all available addresses in form of a table. Gray out used addresses in this case.
    /// </summary>
    class OnlineAddressTable : AddressTable
    {
        private ScanDialogController controller;

        /// <summary>
        /// Initializes a new instance of the <see cref="OnlineAddressTable"/> class.
        /// </summary>
        /// <param name="slaveConfig">The slave config.</param>
        /// <param name="controller">The scan dialog controller.</param>
        internal OnlineAddressTable( SlaveConfig slaveConfig, ScanDialogController controller )
        {
            // The controller must be set before Init, because Init creates the nodes that use it.
            this.controller = controller;
            this.slaveConfig = slaveConfig;
            this.addressManager = controller.AddressManager;
            Init();
        }

        /// <summary>
        /// Creates the nodes in which the ASi addresses (1-31 including the tailing A and B) are stored.
        /// </summary>
        /// <param name="model">The default tree table model.</param>
        protected override void CreateAddressNodes( DefaultTreeTableModel model )
        {
            // Same rows as the base table, but with nodes that also check slaves found online.
            for ( byte i = 1; i <= 31; i++ )
            {
                model.AddRootNode( new OnlineAsiAddressNode( i, slaveConfig, controller, model, model.Sentinel ) );
            }
        }
    }
}
