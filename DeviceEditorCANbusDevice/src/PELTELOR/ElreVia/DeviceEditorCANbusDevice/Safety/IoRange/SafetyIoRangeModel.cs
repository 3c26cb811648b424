/*
 * Builds the tree-table model for safety I/O ranges. After the base model builds its columns, the
 * constructor swaps the base index column for a plain-data column and then adds an inverted-data
 * column and a force-new-SRDO checkbox column. AddNode wraps each SafetyIoRange in a
 * SafetyIoRangeNode, which reads these column indices.
 */
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.IoRange
{
    class SafetyIoRangeModel : IoRangeModelBase
    {
        /// <summary>
        /// Index of the inverted-data column. It stays -1 until the constructor adds the column,
        /// and SafetyIoRangeNode.GetValue compares requested columns against it.
        /// </summary>
        public int Column_InverseIndex = -1;

        public SafetyIoRangeModel(TreeTableView view)
            : base(view)
        {
            // The base may already have created an index column; it is removed so the plain-data
            // and inverted-data columns are added here one after the other.
            if(ColumnIndex_Index != -1)
            {
                UnderlyingModel.RemoveColumn(ColumnIndex_Index);
            }
            ColumnIndex_Index = UnderlyingModel.AddColumn(Strings.PlainDataObject, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            Column_InverseIndex = UnderlyingModel.AddColumn(Strings.InvertedDataObject, System.Windows.Forms.HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            ColumnIndex_NewTelegram = ColumnIndex_NewTelegram = UnderlyingModel.AddColumn(Strings.TreetableColumnForceNewSRDO, System.Windows.Forms.HorizontalAlignment.Right, CheckBoxTreeTableViewRenderer.CheckBoxWithReadOnly, CheckBoxTreeTableViewEditor.CheckBox, false);

        }

        public SafetyIoRangeNode AddNode(DeviceEditorCANbusDevice.Safety.IoRanges.SafetyIoRange item)
        {
            SafetyIoRangeNode node = null;
            // The node gets this model so its Model property can cast back to SafetyIoRangeModel
            // and read the safety column indices.
            base.AddNode(node = new SafetyIoRangeNode(item, this));
            return node;
        }
    }
}
