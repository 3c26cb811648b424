/*
 * Lets the user edit a working copy of a slave's safe IO ranges and shows how many SRDOs that
 * configuration would use. The constructor clones each range from the slave's range manager into a
 * private list. The add and delete handlers change only that list and a set of object indices
 * freed by deletion. After every change, ShowConfig rebuilds the tree from the list, recomputes
 * the used-SRDO count and re-enables the buttons. The edited list is exposed through IoRangeList
 * and bConfigChanged, and nothing in this form writes it back to the slave parameter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.IoRange;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.IoRanges;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.OldImplementation;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms
{
    /// <summary>
    /// FormEditSafetyIORange represents a form,
    /// which allows the user to show the current config
    /// of the edited safe-IO-ranges,
    /// add/delete safe-IO-ranges.
    /// </summary>
    [AssociatedOnlineHelpTopicAttribute("core_canbus_configuration_editor.chm::/_can_edt_canopen_local_device_general.htm")]
    public class FormEditSafetyIORange : System.Windows.Forms.Form
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="FormEditSafetyIORange"/> class.
        /// </summary>
        /// <param name="SlaveParameter">SlaveParameter of the edited CANopenSlaveDevice</param>
        public FormEditSafetyIORange(SafetyCANSlaveParameter SlaveParameter)
        {
            this.InitializeComponent();
            this._bConfigChanged = false;

            this._SlaveParameter = SlaveParameter;
            this._liIoRange = new List<SafetyIoRange>();
            // Holds the index and inverse index of each range deleted in this dialog; the add
            // dialog receives this set.
            this._hDeletedObjects = new HashSet<uint>();

            // Each range is cloned, so editing here cannot change the range objects held by
            // SafetyIoRangeMgr.
            SlaveParameter.SafetyIoRangeMgr.IoRanges.ForEach(range => this._liIoRange.Add(range.Clone() as SafetyIoRange));
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region public API

        /// <summary>
        /// Changes during dialog?
        /// </summary>
        public bool bConfigChanged
        {
            get { return this._bConfigChanged; }
        }

        /// <summary>
        /// Gets or sets a list of IoRanges.
        /// </summary>
        /// <value>
        /// List of IoRanges,
        /// which is shown in the form.
        /// </value>
        public List<SafetyIoRange> IoRangeList
        {
            get { return this._liIoRange; }
            // Replacing the list takes effect at the next ShowConfig; the set of deleted indices
            // is not adjusted to match.
            set { this._liIoRange = value; }
        }

        #endregion

        #region Events

        #region Button Events

        private void _btAddArea_Click(object sender, EventArgs e)
        {
            // The add dialog gets the live range list and the freed-index set, not copies.
            FormAddSafetyIORange frm = new FormAddSafetyIORange(this._SlaveParameter, this._liIoRange, this._hDeletedObjects);
            if (frm.ShowDialog(APEnvironment.FrameForm) == DialogResult.OK)
            {
                SafetyIoRange range;
                frm.GetForm(out range);

                this._liIoRange.Add(range);
                // A newly added range occupies its index and inverse index, so both leave the
                // freed set; Remove does nothing if an index was never freed.
                this._hDeletedObjects.Remove(range.uiIndex);
                this._hDeletedObjects.Remove(range.uiInverseIndex);
                this.ShowConfig();
                this._bConfigChanged = true;
            }
        }

        private void _btDelete_Click(object sender, EventArgs e)
        {
            // With no selection the user is not prompted at all.
            if (this._treeOverview.SelectedNodes.Count == 0)
            {
                return;
            }
            if (APEnvironment.Engine.MessageService.Prompt(Strings.DeleteData, PromptChoice.YesNo, PromptResult.Yes) == PromptResult.Yes)
            {
                foreach (TreeTableViewNode node in this._treeOverview.SelectedNodes)
                {
                    SafetyIoRangeNode safetyIoRangeNode = this._treeOverview.GetModelNode(node) as SafetyIoRangeNode;
                    if (safetyIoRangeNode != null)
                    {
                        if (this._liIoRange.Contains(safetyIoRangeNode.ItemData))
                            this._liIoRange.Remove(safetyIoRangeNode.ItemData);
                        // Both object indices of each deleted range are recorded as freed; the
                        // HashSet ignores indices already present.
                        this._hDeletedObjects.Add(safetyIoRangeNode.ItemData.uiIndex);
                        this._hDeletedObjects.Add(safetyIoRangeNode.ItemData.uiInverseIndex);
                    }
                }
                // Rebuilding also re-evaluates Add, because a deletion can bring the count back
                // below MAXSRDOCOUNT.
                this.ShowConfig();
                this._bConfigChanged = true;
            }
        }

        private void _btOk_Click(object sender, EventArgs e)
        {
            // The OK button also carries DialogResult.OK from the designer; this handler sets the
            // result again and closes.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion

        private void FormEditIORange_Shown(object sender, EventArgs e)
        {
            // The tree is first filled when the form is shown, not in the constructor.
            this.ShowConfig();
        }

        #endregion

        #region Initialization code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditSafetyIORange));
            this._lblOverview = new System.Windows.Forms.Label();
            this._treeOverview = new TreeTableView();
            this._btAddArea = new System.Windows.Forms.Button();
            this._btDelete = new System.Windows.Forms.Button();
            this._btOk = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this._lblUsedSRDOs = new System.Windows.Forms.Label();
            this._tbUsedSRDOs = new System.Windows.Forms.TextBox();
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
            this._treeOverview.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(130)))));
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
            // _lblUsedSRDOs
            // 
            resources.ApplyResources(this._lblUsedSRDOs, "_lblUsedSRDOs");
            this._lblUsedSRDOs.Name = "_lblUsedSRDOs";
            // 
            // _tbUsedSRDOs
            // 
            resources.ApplyResources(this._tbUsedSRDOs, "_tbUsedSRDOs");
            this._tbUsedSRDOs.Name = "_tbUsedSRDOs";
            this._tbUsedSRDOs.ReadOnly = true;
            this._tbUsedSRDOs.TabStop = false;
            // 
            // FormEditSafetyIORange
            // 
            this.AcceptButton = this._btOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btCancel;
            this.Controls.Add(this._tbUsedSRDOs);
            this.Controls.Add(this._lblUsedSRDOs);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btOk);
            this.Controls.Add(this._btDelete);
            this.Controls.Add(this._btAddArea);
            this.Controls.Add(this._treeOverview);
            this.Controls.Add(this._lblOverview);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEditSafetyIORange";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Shown += new System.EventHandler(this.FormEditIORange_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region private stuff

        #region private attributes

        private SafetyCANSlaveParameter _SlaveParameter;
        private SafetyIoRangeModel _model;
        /// <summary>
        /// Set to true after any confirmed add or delete and never reset while the form lives.
        /// </summary>
        private bool _bConfigChanged;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label _lblOverview;
        private TreeTableView _treeOverview;
        private System.Windows.Forms.Button _btAddArea;
        private System.Windows.Forms.Button _btDelete;
        private System.Windows.Forms.Button _btOk;
        private System.Windows.Forms.Button _btCancel;
        private System.Windows.Forms.Label _lblUsedSRDOs;
        private System.Windows.Forms.TextBox _tbUsedSRDOs;
        private List<SafetyIoRange> _liIoRange = new List<SafetyIoRange>();
        private HashSet<uint> _hDeletedObjects = new HashSet<uint>();

        #endregion

        #region ShowConfiguration

        private void ShowConfig()
        {
            // A fresh model is built on every call, and every range in the list is added to it
            // again as a node.
            this._model = new SafetyIoRangeModel(this._treeOverview);
            this._treeOverview.Model = this._model;
            this._liIoRange.ForEach(ioRange => this._model.AddNode(ioRange));

            //resize the columns
            for (int nIndex = 0; nIndex < this._treeOverview.Columns.Count; ++nIndex)
                this._treeOverview.AdjustColumnWidth(nIndex, true);

            // The identity lambda in ConvertAll only upcasts each SafetyIoRange to IoRangeBase to
            // fit the helper's parameter type.
            uint uiNumbytesTxPdos = SimpleSlaveODCreator.GetNumberBytesTxPdos(this._liIoRange.ConvertAll<DeviceEditorCANbusDevice.IoRanges.IoRangeBase>(src => src));
            uint uiNumbytesRxPdos = SimpleSlaveODCreator.GetNumberBytesRxPdos(this._liIoRange.ConvertAll<DeviceEditorCANbusDevice.IoRanges.IoRangeBase>(src => src));

            // Each byte total is rounded up to whole 8-byte SRDOs by integer division. For
            // example, 10 Tx bytes give (10+7)/8 = 2 and 8 Rx bytes give 15/8 = 1, for a total of
            // 3.
            uint uiResult = (((uiNumbytesTxPdos + 7) / 8) + ((uiNumbytesRxPdos + 7) / 8));

            SRDOInfo pdos = new SRDOInfo(this._SlaveParameter.OD);
            // Each SRDO in the object dictionary that safe IO ranges do not own adds one more. For
            // example, 3 from ranges plus 2 others shows "5/" followed by MAXSRDOCOUNT.
            foreach (DeviceEditorCANbusDevice.Safety.ObjectDictionary.SRDOObject srdo in pdos.lSRDOList.Values)
            {
                if (srdo.eOwner != DeviceEditorCANbusDevice.ObjectDictionary.ObjectOwner.SafeIORange)
                    uiResult++;
            }
            this._tbUsedSRDOs.Text = uiResult.ToString() +
                                        "/" +
                                        CANConstants.MAXSRDOCOUNT.ToString();

            // Add is disabled once the shown SRDO count reaches MAXSRDOCOUNT. This
            // test uses uiResult, not the raw byte sum.
            if(uiResult >= CANConstants.MAXSRDOCOUNT)
            {
                this._btAddArea.Enabled = false;
            }
            else
            {
                this._btAddArea.Enabled = true;
            }

            // Delete is enabled only while something is selected; _treeOverview_SelectionChanged
            // applies the same rule.
            if (this._treeOverview.SelectedNodes.Count == 0)
                this._btDelete.Enabled = false;
            else
                this._btDelete.Enabled = true;
        }

        #endregion

        private void _treeOverview_SelectionChanged(object sender, EventArgs e)
        {
            if (this._treeOverview.SelectedNodes.Count == 0)
                this._btDelete.Enabled = false;
            else
                this._btDelete.Enabled = true;
        }

        #endregion
    }
}
