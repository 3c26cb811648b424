/*
 * Lets the user edit a list of I/O ranges in a tree table. FormAddIORange supplies new ranges and
 * the Delete button removes the selected ones. After each change, ShowConfig rebuilds a fresh
 * IoRangeSelectModel from the list, renumbers every range's object index and refreshes the PDO
 * usage boxes. IoRangeSelectModel defines five read-only columns, and each IoRangeSelectNode wraps
 * one range as a childless root row whose cells are read from that range's fields.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Forms
{
    public partial class FormEditIORange : Form
    {
        private IoRangeSelectModel _model;
        /// <summary>
        /// Holds the ranges being edited; rows in the tree are only rebuilt from it, never the
        /// other way round.
        /// </summary>
        private List<IoRanges.IoRange> _liIoRange = new List<IoRanges.IoRange>();

        public FormEditIORange()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The setter keeps the caller's list instance, so adds, removes and index assignments made
        /// here change that same list.
        /// </summary>
        public List<IoRanges.IoRange> IoRangeList
        {
            set { _liIoRange = value; }
            get { return _liIoRange; }
        }

        private void _btAddArea_Click(object sender, EventArgs e)
        {
            FormAddIORange dlg = new FormAddIORange();
            // Passes the current list so the add dialog can see the existing ranges.
            dlg.IoRangeList = _liIoRange;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                IoRanges.IoRange ioRange;
                dlg.GetForm(out ioRange);
                _liIoRange.Add(ioRange);
                ShowConfig();
            }
        }

        private void _btDelete_Click(object sender, EventArgs e)
        {
            if (_treeOverview.SelectedNodes.Count == 0)
                return;

            PromptResult result = SystemInstances.Engine.MessageService.Prompt(Strings.DeleteData, PromptChoice.YesNo, PromptResult.Yes);
            if (result == PromptResult.Yes)
            {
                // Removal goes by the range object held in each selected row; rows without an
                // IoRangeSelectNode are skipped. The tree is rebuilt once after the loop, not per
                // row.
                foreach (ElreVia.Controls.Controls.TreeTableViewNode modelNode in _treeOverview.SelectedNodes)
                {
                    IoRangeSelectNode tsm = _treeOverview.GetModelNode(modelNode) as IoRangeSelectNode;
                    if (tsm == null)
                        continue;
                    if (_liIoRange.Contains(tsm.ItemData))
                    {
                        _liIoRange.Remove(tsm.ItemData);
                    }                        
                }
                ShowConfig();
            }
        }

        private void _btOk_Click(object sender, EventArgs e)
        {
            // The OK result is set explicitly because, unlike Cancel, this button has no
            // DialogResult of its own.
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void _treeOverview_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The first fill waits until the form is shown, so IoRangeList can be assigned after
        /// construction.
        /// </summary>
        private void FormEditIORange_Shown(object sender, EventArgs e)
        {
            ShowConfig();
        }

        private void ShowConfig()
        {
            // Replaces the whole model on each call, which drops the previous rows, before
            // re-adding every range from the list.
            _model = new IoRangeSelectModel(_treeOverview);
            _treeOverview.Model = _model;            

            // Indices follow list order and restart on every rebuild, so deleting a range shifts
            // the ones after it. Outputs count up from 0x3800 and every other IO type from 0x3000.
            // For example, the list [Input, Output, Input] gets 0x3000, 0x3800, 0x3001.
            UInt32 nextInputIndex = 0x3000;
            UInt32 nextOutputIndex = 0x3800;
            foreach (IoRanges.IoRange ioRange in _liIoRange)
            {
                // assign index
                if (ioRange.IOType == IORangeEnum.Output)
                {
                    ioRange.uiIndex = nextOutputIndex++;
                }
                else
                {
                    ioRange.uiIndex = nextInputIndex++;
                }                 

                // anlegen
                _model.AddSDONode(ioRange);                
            }

            for (int i = 0; i < _treeOverview.Columns.Count; i++)
                _treeOverview.AdjustColumnWidth(i, true);

            UInt32 numberUsedTxBytes = 0;
            UInt32 numberUsedRxBytes = 0;

            // calculate number of bytes used for pdos
            numberUsedTxBytes = CANSlaveParams.GetNumberBytesTxPdos(_liIoRange);
            numberUsedRxBytes = CANSlaveParams.GetNumberBytesRxPdos(_liIoRange);
            // Shows the byte count divided by 8 and rounded up, out of 16. For example, 20 bytes
            // gives (20+7)/8 = 3, shown as "3/16", and 128 bytes gives "16/16".
            _tbUsedRxPDOs.Text = ((numberUsedRxBytes + 7) / 8).ToString() + "/16";
            _tbUsedTxPDOs.Text = ((numberUsedTxBytes + 7) / 8).ToString() + "/16";

            // disable button when max size of process image was reached
            if (numberUsedRxBytes >= 128 && numberUsedTxBytes >= 128)
            {
                _btAddArea.Enabled = false;
            }
            else 
            {
                _btAddArea.Enabled = true;
            }

            // The model has just been replaced, so the Delete button is resynchronised with
            // whatever selection remains.
            if (_treeOverview.SelectedNodes.Count == 0)
                _btDelete.Enabled = false;
            else
                _btDelete.Enabled = true;            
        }

        private void _treeOverview_SelectionChanged(object sender, EventArgs e)
        {
            if (_treeOverview.SelectedNodes.Count == 0)
                _btDelete.Enabled = false;
            else
                _btDelete.Enabled = true;            
        }
    }

    /// <summary>
    /// Table model for the range list; every row it creates is a root node.
    /// </summary>
    class IoRangeSelectModel : ElreVia.Controls.Controls.AbstractTreeTableModel
    {
        ElreVia.Controls.Controls.TreeTableView _view;

        /// <summary>
        /// The column order here must match the COLUMN_ constants in IoRangeSelectNode, because
        /// GetValue maps cells by position. The last column uses a check box renderer for the bool
        /// it returns.
        /// </summary>
        public IoRangeSelectModel(ElreVia.Controls.Controls.TreeTableView view)
        {
            _view = view;
            this.UnderlyingModel.AddColumn(Strings.TreetableColumnRangeName, HorizontalAlignment.Left, ElreVia.Controls.Controls.LabelTreeTableViewRenderer.NormalString, ElreVia.Controls.Controls.TextBoxTreeTableViewEditor.TextBox, false);
            this.UnderlyingModel.AddColumn(Strings.TreetableColumnCount, HorizontalAlignment.Left, ElreVia.Controls.Controls.LabelTreeTableViewRenderer.NormalString, ElreVia.Controls.Controls.TextBoxTreeTableViewEditor.TextBox, false);
            this.UnderlyingModel.AddColumn(Strings.TreetableColumnDatatype, HorizontalAlignment.Left, ElreVia.Controls.Controls.LabelTreeTableViewRenderer.NormalString, ElreVia.Controls.Controls.TextBoxTreeTableViewEditor.TextBox, false);
            this.UnderlyingModel.AddColumn(Strings.TreetableColumnIndex, HorizontalAlignment.Right, ElreVia.Controls.Controls.LabelTreeTableViewRenderer.NormalString, ElreVia.Controls.Controls.TextBoxTreeTableViewEditor.TextBox, false);
            this.UnderlyingModel.AddColumn(Strings.TreetableColumnForceNewPdo, HorizontalAlignment.Right, ElreVia.Controls.Controls.CheckBoxTreeTableViewRenderer.CheckBox, ElreVia.Controls.Controls.CheckBoxTreeTableViewEditor.CheckBox, false);
        }

        /// <summary>
        /// Wraps the add in BeginUpdate/EndUpdate. The finally block ends the update even if
        /// creating or adding the node throws.
        /// </summary>
        public IoRangeSelectNode AddSDONode(IoRanges.IoRange item)
        {
            IoRangeSelectNode tns = null;

            try
            {
                _view.BeginUpdate();
                tns = new IoRangeSelectNode(item, this);
                UnderlyingModel.AddRootNode(tns);

            }
            finally
            {
                _view.EndUpdate();
            }

            return tns;
        }

        public ElreVia.Controls.Controls.TreeTableView View
        {
            get { return _view; }
        }
    }

    /// <summary>
    /// One read-only, childless row per I/O range; the tree-navigation members return fixed empty
    /// answers.
    /// </summary>
    class IoRangeSelectNode : ElreVia.Controls.Controls.ITreeTableNode
    {
        private const int COLUMN_RANGENAME = 0;
        private const int COLUMN_COUNT = 1;
        private const int COLUMN_DATATYPE = 2;
        private const int COLUMN_INDEX = 3;
        private const int COLUMN_NEWPDO = 4;

        IoRanges.IoRange _node;
        IoRangeSelectModel _model;

        public IoRanges.IoRange ItemData
        {
            get { return _node; }
        }

        public IoRangeSelectNode(IoRanges.IoRange item, IoRangeSelectModel model)
        {
            _node = item;
            _model = model;
        }

        /// <summary>
        /// Maps a column position to a field of the wrapped range. An unknown position throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public object GetValue(int nColumnIndex)
        {
            switch (nColumnIndex)
            {
                case COLUMN_RANGENAME:
                    return _node.stRangeName;
                case COLUMN_COUNT:
                    return _node.nCount;
                case COLUMN_DATATYPE:
                    return _node.stDatatype;
                case COLUMN_INDEX:
                    {
                        // The index is formatted through the language model's converter in
                        // hexadecimal mode, with the value treated as an unsigned integer.
                        Core.LanguageModel.IConverterToIEC converterToDisplay = SystemInstances.LanguageModelMgr.GetConverterToIEC(true, true, Core.LanguageModel.DisplayMode.Hexadecimal);
                        return converterToDisplay.GetInteger(_node.uiIndex, Core.LanguageModel.TypeClass.UInt);
                    }                   
                case COLUMN_NEWPDO:
                    return _node.bForceNewTelegram;
                default:
                    throw new ArgumentOutOfRangeException("nColumnIndex");
            }
        }

        public bool HasChildren
        {
            get { return false; }
        }

        public int ChildCount
        {
            get { return 0; }
        }

        /// <summary>
        /// Writes are refused outright; IsEditable reports false for every column, so the view
        /// should not try to write.
        /// </summary>
        public void SetValue(int nColumnIndex, object value)
        {
            throw new InvalidOperationException("This cell is read-only.");
        }

        public int GetIndex(ElreVia.Controls.Controls.ITreeTableNode node)
        {
            return 0;
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {
            
        }

        public ElreVia.Controls.Controls.ITreeTableNode GetChild(int nIndex)
        {
            return null;
        }

        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public ElreVia.Controls.Controls.ITreeTableNode Parent
        {
            get { return null; }
        }
    }
}
