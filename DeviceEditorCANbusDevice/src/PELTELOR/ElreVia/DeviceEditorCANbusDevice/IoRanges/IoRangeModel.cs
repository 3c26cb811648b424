/*
 * Provides the table model for the IO range view. The base class adds the name, count, data type
 * and index columns in that order and records their column numbers. The derived model adds the
 * force-new-telegram column. Each node looks up the column numbers to decide which value to show.
 * Rows are added as root nodes inside a view update.
 */
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges
{
    internal abstract class IoRangeModelBase : AbstractTreeTableModel
    {
        private TreeTableView _view;

        /// <summary>
        /// Stays -1 until the column is added; a node matches columns only by these numbers.
        /// </summary>
        public int ColumnIndex_Count = -1;
        public int ColumnIndex_Datatype = -1;
        public int ColumnIndex_Index = -1;
        public int ColumnIndex_NewTelegram = -1;
        public int ColumnIndex_RangeName = -1;


        protected IoRangeModelBase(TreeTableView view)
        {
            _view = view;

            // Columns are numbered in the order they are added, so this order sets the column
            // numbers.
            ColumnIndex_RangeName = UnderlyingModel.AddColumn(
                Strings.TreetableColumnRangeName,
                HorizontalAlignment.Left,
                IconLabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false);
            ColumnIndex_Count = UnderlyingModel.AddColumn(
                Strings.TreetableColumnCount,
                HorizontalAlignment.Left,
                LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false);
            ColumnIndex_Datatype = UnderlyingModel.AddColumn(
                Strings.TreetableColumnDatatype,
                HorizontalAlignment.Left,
                LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false);
            ColumnIndex_Index = UnderlyingModel.AddColumn(
                Strings.TreetableColumnIndex,
                HorizontalAlignment.Left,
                LabelTreeTableViewRenderer.NormalString,
                TextBoxTreeTableViewEditor.TextBox, false);
        }


        public TreeTableView View
        {
            get { return _view; }
        }


        protected void AddNode(IoRangeNodeBase item)
        {
            try
            {
                // EndUpdate runs in finally, so the view leaves update mode even when adding the
                // node fails.
                _view.BeginUpdate();
                UnderlyingModel.AddRootNode(item);
            }
            finally
            {
                _view.EndUpdate();
            }
        }
    }

    internal class IoRangeModel : IoRangeModelBase
    {

        public IoRangeModel(TreeTableView view) :
            base(view)
        {
            // Added after the base columns, so it comes last; its value is the range's
            // bForceNewTelegram.
            ColumnIndex_NewTelegram = ColumnIndex_NewTelegram = UnderlyingModel.AddColumn(
            Strings.TreetableColumnForceNewPdo,
            HorizontalAlignment.Right,
            CheckBoxTreeTableViewRenderer.CheckBoxWithReadOnly,
            CheckBoxTreeTableViewEditor.CheckBox, false);
        }


        public IoRangeNode AddNode(IoRange item)
        {
            IoRangeNode newNode = null;
            // The node is given this model so it can read the column numbers when it returns cell
            // values.
            base.AddNode(newNode = new IoRangeNode(item, this));
            return newNode;
        }
    }
}
