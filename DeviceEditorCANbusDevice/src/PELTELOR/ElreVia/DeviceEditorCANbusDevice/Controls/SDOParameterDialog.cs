/*
 * Lets the user edit the SDO ranges of a slave parameter in a modal dialog that works on cloned
 * copies. The constructor clones each range of the slave's range manager into a working list. The
 * add and delete buttons change that list and record the object indices of deleted ranges in a
 * set, which is also passed to the add dialog. After every change, ShowConfig rebuilds the tree
 * table from scratch through SDOParameterSelectModel, which shows each range as a read-only
 * SDOParameterSelectNode row. The result is exposed through bConfigChanged and SdoRangeList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Core.Objects;
using FormAddSDORange = PELTELOR.ElreVia.DeviceEditorCANbusDevice.Forms.FormAddSDORange;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
    [AssociatedOnlineHelpTopic("core_canbus_configuration_editor.chm::/_can_edt_canopen_local_device_general.htm")]
    public class FormEditSDORange : Form
    {
        #region Constructor

        /// <summary>
        /// Must run after the field initializers, because the clones are appended to the list
        /// created where _liSdoRange is declared.
        /// </summary>
        public FormEditSDORange(CANSlaveParameter SlaveParameter)
        {
            InitializeComponent();

            _SlaveParameter = SlaveParameter;
            _hDeletedObjects = new HashSet<UInt32>();

            // Save a backup of current SdoRangeList, to discard changes if the user cancels the dialog
            foreach(SDOParameter parameter in SlaveParameter.SdoRangeMgr.SDORanges)
            {
                // Cloning means add and delete only touch the working list, never the slave's own
                // range objects.
                _liSdoRange.Add(parameter.Clone() as SDOParameter);
            }

            // Starts unchanged, so closing the dialog without add or delete reports no change even
            // if the user presses OK.
            _bConfigChanged = false;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether the configuration has been changed.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance was changed; otherwise, <c>false</c>.
        /// </value>
        public bool bConfigChanged
        {
            // Set to true only by a completed add or delete, never by OK or Cancel.
            get { return _bConfigChanged; }
        }

        /// <summary>
        /// Returns the working list that add and delete mutate, not a copy.
        /// </summary>
        public List<SDOParameter> SdoRangeList
        {
            get
            {
                return _liSdoRange;
            }

            set
            {
                // Replacing the list redirects later adds, deletes and ShowConfig to the new
                // instance, while _hDeletedObjects keeps its entries.
                _liSdoRange = value;
            }
        }
        #endregion

        #region Eventhandler  and methods

        /// <summary>
        /// Handles the Click event of the _btAddArea control.
        /// Add already defined SDO ranges to an area of the node.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _btAddArea_Click(object sender, EventArgs e)
        {
            // The add dialog receives the live working list and the deleted-index set; it does not
            // receive copies.
            FormAddSDORange dlg = new FormAddSDORange(_SlaveParameter, _liSdoRange, _hDeletedObjects);

            if (dlg.ShowDialog(APEnvironment.FrameForm) == DialogResult.OK)
            {
                SDOParameter rangeItem;
                // The new range is read only after the user pressed OK; on cancel nothing is added
                // and the changed flag is left as it was.
                dlg.GetForm(out rangeItem);
                _liSdoRange.Add(rangeItem);
                // A range added again under an index deleted earlier must no longer count as
                // deleted; removing an absent index does nothing.
                _hDeletedObjects.Remove(rangeItem.uiIndex);

                // The table is rebuilt before the flag is set, so the grid always reflects the
                // list after an add.
                ShowConfig();

                _bConfigChanged = true;
            }
        }

        /// <summary>
        /// Handles the Click event of the _btDelete control.
        /// Deletes one SDO range, if the user want it to do so.
        /// </summary>
        /// <param name="sender">The <see cref="System.Object"/> instance containing the event data.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _btDelete_Click(object sender, EventArgs e)
        {
            // With no selection, no confirmation prompt is shown and nothing is marked changed.
            if (_treeOverview.SelectedNodes.Count == 0)
                return;

            // Any answer other than Yes cancels the whole deletion, including when several rows
            // are selected.
            if (APEnvironment.Engine.MessageService.Prompt(Strings.DeleteData,
                PELTELOR.ElreVia.Core.PromptChoice.YesNo, PELTELOR.ElreVia.Core.PromptResult.Yes) != PELTELOR.ElreVia.Core.PromptResult.Yes)
                return;

            foreach (TreeTableViewNode node in _treeOverview.SelectedNodes)
            {
                SDOParameterSelectNode selectNode = _treeOverview.GetModelNode(node) as SDOParameterSelectNode;
                if (selectNode != null)
                {
                    // The index is recorded as deleted even if the range was not found in the
                    // list.
                    if(_liSdoRange.Contains(selectNode.ItemData))
                        _liSdoRange.Remove(selectNode.ItemData);

                    // Lets the add dialog and later processing see which object indices were
                    // deleted.
                    _hDeletedObjects.Add(selectNode.ItemData.uiIndex);
                }
            }

            ShowConfig();

            _bConfigChanged = true;
        }

        /// <summary>
        /// _btOk_s the click.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void _btOk_Click(object sender, EventArgs e)
        {
            // Sets the result explicitly because this handler also calls Close, not only relying
            // on the button's own DialogResult.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Shows the config.
        /// </summary>
        private void ShowConfig()
        {
            // A new model replaces the old one on every refresh, so every row is rebuilt from
            // _liSdoRange in list order.
            _model = new SDOParameterSelectModel(this._treeOverview);
            this._treeOverview.Model = _model;

            foreach (SDOParameter sdoParameter in _liSdoRange)
            {
                _model.AddSDONode(sdoParameter);
            }

            // Passes true for every column so each width fits the new content.
            for (int i = 0; i < _treeOverview.Columns.Count; i++)
            {
                _treeOverview.AdjustColumnWidth(i, true);
            }

            // Keeps the delete button enabled only while rows are selected after the rebuild.
            if (_treeOverview.SelectedNodes.Count == 0)
            {
                _btDelete.Enabled = false;
                return;
            }

            _btDelete.Enabled = true;
        }

        /// <summary>
        /// The first fill of the table happens when the form is first shown, not in the
        /// constructor.
        /// </summary>
        private void FormEditSDORange_Shown(object sender, EventArgs e)
        {
            ShowConfig();
        }

        /// <summary>
        /// Mirrors the end of ShowConfig so the delete button follows the user's selection.
        /// </summary>
        private void _treeOverview_SelectionChanged(object sender, EventArgs e)
        {
            if (_treeOverview.SelectedNodes.Count == 0)
            {
                _btDelete.Enabled = false;
                return;
            }

            _btDelete.Enabled = true;
        }
        #endregion
        #region private data members

        /// <summary>
        /// Initialized here so the constructor can append clones to it immediately.
        /// </summary>
        private System.Collections.Generic.List<SDOParameter> _liSdoRange = new System.Collections.Generic.List<SDOParameter>();
        CANSlaveParameter _SlaveParameter;
        SDOParameterSelectModel _model;
        /// <summary>
        /// Object indices of ranges deleted in this session.
        /// </summary>
        HashSet<UInt32> _hDeletedObjects;
        bool _bConfigChanged;
        #endregion

        #region Windows Forms Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _lblOverview;
        private PELTELOR.ElreVia.Controls.Controls.TreeTableView _treeOverview;
        private System.Windows.Forms.Button _btAddArea;
        private System.Windows.Forms.Button _btDelete;
        private System.Windows.Forms.Button _btOk;
        private System.Windows.Forms.Button _btCancel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the model and working list are not.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditSDORange));
            this._lblOverview = new System.Windows.Forms.Label();
            this._treeOverview = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
            this._btAddArea = new System.Windows.Forms.Button();
            this._btDelete = new System.Windows.Forms.Button();
            this._btOk = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // _lblOverview
            // 
            resources.ApplyResources(this._lblOverview, "_lblOverview");
            this._lblOverview.Name = "_lblOverview";
            // 
            // _treeOverview
            // 
            this._treeOverview.AllowColumnReorder = false;
            resources.ApplyResources(this._treeOverview, "_treeOverview");
            this._treeOverview.AutoRestoreSelection = false;
            this._treeOverview.BackColor = System.Drawing.SystemColors.Window;
            this._treeOverview.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._treeOverview.DoNotShrinkColumnsAutomatically = false;
            this._treeOverview.ForceFocusOnClick = false;
            this._treeOverview.GridLines = false;
            this._treeOverview.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
            this._treeOverview.ImmediateEdit = false;
            this._treeOverview.Indent = 30;
            this._treeOverview.KeepColumnWidthsAdjusted = false;
            this._treeOverview.Model = null;
            this._treeOverview.MultiSelect = true;
            this._treeOverview.Name = "_treeOverview";
            this._treeOverview.NoSearchStrings = false;
            this._treeOverview.OnlyWhenFocused = false;
            this._treeOverview.OpenEditOnDblClk = false;
            this._treeOverview.ReadOnly = false;
            this._treeOverview.Scrollable = true;
            this._treeOverview.ShowLines = true;
            this._treeOverview.ShowPlusMinus = false;
            this._treeOverview.ShowRootLines = false;
            this._treeOverview.ToggleOnDblClk = false;
            this._treeOverview.SelectionChanged += new System.EventHandler(this._treeOverview_SelectionChanged);
            // 
            // _btAddArea
            // 
            resources.ApplyResources(this._btAddArea, "_btAddArea");
            this._btAddArea.Name = "_btAddArea";
            this._btAddArea.UseVisualStyleBackColor = true;
            this._btAddArea.Click += new System.EventHandler(this._btAddArea_Click);
            // 
            // _btDelete
            // 
            resources.ApplyResources(this._btDelete, "_btDelete");
            this._btDelete.Name = "_btDelete";
            this._btDelete.UseVisualStyleBackColor = true;
            this._btDelete.Click += new System.EventHandler(this._btDelete_Click);
            // 
            // _btOk
            // 
            resources.ApplyResources(this._btOk, "_btOk");
            this._btOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btOk.Name = "_btOk";
            this._btOk.UseVisualStyleBackColor = true;
            this._btOk.Click += new System.EventHandler(this._btOk_Click);
            // 
            // _btCancel
            // 
            resources.ApplyResources(this._btCancel, "_btCancel");
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btCancel.Name = "_btCancel";
            this._btCancel.UseVisualStyleBackColor = true;
            // 
            // FormEditSDORange
            // 
            this.AcceptButton = this._btOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btCancel;
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btOk);
            this.Controls.Add(this._btDelete);
            this.Controls.Add(this._btAddArea);
            this.Controls.Add(this._treeOverview);
            this.Controls.Add(this._lblOverview);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditSDORange";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.FormEditSDORange_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// A flat, single-level model: every range becomes a root node in four columns (name, count,
    /// data type, index).
    /// </summary>
    internal class SDOParameterSelectModel : AbstractTreeTableModel
    {
        private TreeTableView _view;

        public SDOParameterSelectModel(TreeTableView view)
        {
            this._view = view;

            // add headers
            base.UnderlyingModel.AddColumn(Strings.TreetableColumnRangeName, HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            // Only the name column uses the icon renderer, matching the icon-plus-label cell data
            // that column 0 of the node returns.
            base.UnderlyingModel.AddColumn(Strings.TreetableColumnCount, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            base.UnderlyingModel.AddColumn(Strings.TreetableColumnDatatype, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
            // The index column is right-aligned because it shows a number.
            base.UnderlyingModel.AddColumn(Strings.TreetableColumnIndex, HorizontalAlignment.Right, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
        }

        public SDOParameterSelectNode AddSDONode(SDOParameter item)
        {
            SDOParameterSelectNode selactNode = null;

            try
            {
                // BeginUpdate is paired with EndUpdate in the finally block, so the view leaves
                // update mode even if node creation or insertion throws.
                this._view.BeginUpdate();

                selactNode = new SDOParameterSelectNode(item, this);
                base.UnderlyingModel.AddRootNode(selactNode);
            }
            finally
            {
                this._view.EndUpdate();
            }

            // Returns null only if an exception escaped before the assignment, in which case the
            // exception propagates and nothing is returned.
            return selactNode;
        }

        public TreeTableView View
        {
            get
            {
                return this._view;
            }
        }
    }

    internal class SDOParameterSelectNode : ITreeTableNode
    {
        private SDOParameter _node;
        private SDOParameterSelectModel _model;

        #region private constants

        /// <summary>
        /// These constants must match the order in which SDOParameterSelectModel adds its columns.
        /// </summary>
        private const int COLUMN_RANGENAME = 0;
        private const int COLUMN_COUNT = 1;
        private const int COLUMN_DATATYPE = 2;
        private const int COLUMN_INDEX = 3;
        #endregion

        #region methods and properties

        public SDOParameter ItemData
        {
            get { return _node; }
        }

        public SDOParameterSelectNode(SDOParameter item, SDOParameterSelectModel model)
        {
              this._node = item;
              this._model = model;
        }

        public object GetValue(int nColumnIndex)
        {
            switch (nColumnIndex)
            {
                case COLUMN_RANGENAME:
                    // An access type of 0 shows the output-channel icon; any other value shows the
                    // input-channel icon.
                    return new IconLabelTreeTableViewCellData((int)this._node.accessType == 0 ? IconHelper.s_imgOutputChannel : IconHelper.s_imgInputChannel, this._node.stRangeName);
                case COLUMN_COUNT:
                    return this._node.nCount;
                case COLUMN_DATATYPE:
                    return this._node.stDatatype;
                case COLUMN_INDEX:
                    // Formats uiIndex as a decimal IEC UInt literal through the language model
                    // converter, not with plain ToString.
                    return APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Decimal).GetInteger(this._node.uiIndex, PELTELOR.ElreVia.Core.LanguageModel.TypeClass.UInt);
                default:
                    // Any column other than 0 through 3 is rejected.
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

        public void SetValue(int nColumnIndex, object value)
        {
            // Every cell is read-only, which matches IsEditable returning false.
            throw new InvalidOperationException("This cell is read-only.");
        }

        public int GetIndex(ITreeTableNode node)
        {
            // Rows have no children, so there is no child position to report.
            return 0;
        }

        public void SwapChildren(int nIndex1, int nIndex2)
        {

        }

        public ITreeTableNode GetChild(int nIndex)
        {
            // Always null, consistent with ChildCount being 0.
            return null;
        }

        public bool IsEditable(int nColumnIndex)
        {
            return false;
        }

        public ITreeTableNode Parent
        {
            get { return null; }
        }

        #endregion
    }
}
