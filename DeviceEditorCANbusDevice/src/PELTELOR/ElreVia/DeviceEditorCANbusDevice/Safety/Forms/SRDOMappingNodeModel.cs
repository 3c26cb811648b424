using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;


namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms
{
    /// <summary>
    /// Data model for Safe-I/O TreeTableView
    /// </summary>
    class SRDOMappingNodeModel : AbstractTreeTableModel
    {
        /// <summary>
        /// These must match the order of the AddColumn calls below and the cases in
        /// SRDOMappingNode.GetValue: 0 name, 1 object, 2 type, 3 bit length.
        /// </summary>
        public const int COLUMN_BITLENGTH = 3;
        public const int COLUMN_DATATYPE = 2;
        public const int COLUMN_NAME = 0;
        public const int COLUMN_OBJECT = 1;

        private CANSlaveParameter _slaveParameter;
        private TreeTableView _view;

        public SRDOMappingNodeModel(TreeTableView view, CANSlaveParameter slaveParameter)
        {
            _slaveParameter = slaveParameter;
            _view = view;

            // setup columns
            UnderlyingModel.AddColumn(Strings.SRDO_ColumnName, System.Windows.Forms.HorizontalAlignment.Left, SRDOTreeTableViewRenderer.BoldLabel, SRDOTreeTableViewMappingEditor.SRDOMappingEditor, true);
            // Only the name column uses the bold renderer. All four columns share one editor
            // instance, so any cell opens the same selection dialog.
            UnderlyingModel.AddColumn(Strings.SRDO_ColumnObject, System.Windows.Forms.HorizontalAlignment.Left, SRDOTreeTableViewRenderer.Label, SRDOTreeTableViewMappingEditor.SRDOMappingEditor, true);
            UnderlyingModel.AddColumn(Strings.SRDO_ColumnType, System.Windows.Forms.HorizontalAlignment.Left, SRDOTreeTableViewRenderer.Label, SRDOTreeTableViewMappingEditor.SRDOMappingEditor, true);
            UnderlyingModel.AddColumn(Strings.SRDO_ColumnBitLength, System.Windows.Forms.HorizontalAlignment.Left, SRDOTreeTableViewRenderer.Label, SRDOTreeTableViewMappingEditor.SRDOMappingEditor, true);
        }

        public CANSlaveParameter SlaveParameter
        {
            get
            {
                return _slaveParameter;
            }
        }

        public TreeTableView View
        {
            get
            {
                return _view;
            }
        }

        /// <summary>
        /// Adds a root node which shows one object of an SRDO mapping in
        /// a TreeTableView.
        /// </summary>
        /// <param name="bPlainObject">bPlainObject = true: Add only plain object
        /// to the TreeTableView, bPlainObject = false: Add only inverse object to
        /// the TreeTableView</param>
        /// <param name="item">object that handles the data of an SRDO mapping.</param>
        public SRDOMappingLabelNode AddSRDOMapping(bool bPlainObject, SRDOMapping item)
        {
            // Each call adds a new root row for one side, plain or inverse, of the mapping.
            // Showing both sides of one mapping takes two calls.
            SRDOMappingLabelNode labelNode = new SRDOMappingLabelNode(this, bPlainObject, item);
            UnderlyingModel.AddRootNode(labelNode);
            return labelNode;
        }
    }
}
