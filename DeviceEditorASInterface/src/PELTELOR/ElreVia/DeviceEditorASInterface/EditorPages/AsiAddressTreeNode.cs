using PELTELOR.ElreVia.DeviceEditorASInterface.Scan;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.EditorPages
{
    /// <summary>
    /// Represents an node inside an ASI address table.
    /// </summary>
    class ASiAdressNode : AbstractTreeNode
    {
        byte index;
        ASiAddressManager addressManager;
        SlaveConfig slaveConfig;

        public ASiAdressNode( byte index, SlaveConfig slaveConfig, ASiAddressManager addressManager, ITreeTableModel treeTableModel, ITreeTableNode parent )
            : base( treeTableModel, parent )
        {
            this.index = index;
            this.slaveConfig = slaveConfig;
            this.addressManager = addressManager;
        }

        public override object GetValue( int columnIndex )
        {
            switch ( columnIndex )
            {
                case 0:
                    if ( IsAddressFieldSelectable( columnIndex ) )
                    {
                        return index + "A";
                    }
                    else
                    {
                        return Strings.AddressUsedLabel;
                    }
                case 1:
                    if ( IsAddressFieldSelectable( columnIndex ) )
                    {
                        return index + "B";
                    }
                    else
                    {
                        // IdCode0 of 10 marks generic slaves that take both the A and B slot, so B
                        // is shown as used instead of not available.
                        if ( slaveConfig.IdCode0 == 10 )
                        {
                            // those are the generic devices that need 2 slots
                            return Strings.AddressUsedLabel;
                        }
                        else
                        {
                            return Strings.AddressNALabel; // this is for normal slaves
                        }
                    }
            }
            return string.Empty;
        }

        internal virtual bool IsAddressFieldEnabled( int columnIndex )
        {
            return IsAddressFieldSelectable( columnIndex );
        }

        internal bool IsAddressFieldSelectable( int columnIndex ) 
        {
            return addressManager.CheckAddressAvailable( slaveConfig, GetAddress( columnIndex ) );
        }

        /// <summary>
        /// This method returns the address represented by a certain column and a certain row. 
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        internal byte GetAddress( int columnIndex )
        {
            if ( columnIndex == 1 )
            {
                // B addresses are shown as index plus 32, so 5B is address 37.
                return (byte)( index + 32 );
            }
            else
            {
                return index;
            }
        }

        public override void SetValue( int nColumnIndex, object value )
        {
            //nothing to do
        }
    }

    /// <summary>
    /// A node made for the online-version of the ASi address-table. 
    /// </summary>
    class OnlineAsiAddressNode : ASiAdressNode 
    {
        public OnlineAsiAddressNode( byte index, SlaveConfig slaveConfig, ScanDialogController controller, ITreeTableModel treeTableModel, ITreeTableNode parent  ) :
            base( index, slaveConfig, controller.AddressManager, treeTableModel, parent ){ this.controller = controller; }

        private ScanDialogController controller;

        /// <summary>
        /// In addition to 'the ordinary' IsAddressFieldSelectable an address is only enabled
        /// if no existing slave is found at it.
        /// </summary>
        /// <param name="columnIndex"></param>
        /// <returns></returns>
        internal override bool IsAddressFieldEnabled( int columnIndex )
        {
            SlaveConfig slave = null;
            // A slave found in the scan at this address disables the cell even when the address is
            // free in the configuration.
            controller.ExistingSlaves.TryGetValue( GetAddress( columnIndex ), out slave );

            return IsAddressFieldSelectable( columnIndex ) && ( slave == null );
        }
    }
}
