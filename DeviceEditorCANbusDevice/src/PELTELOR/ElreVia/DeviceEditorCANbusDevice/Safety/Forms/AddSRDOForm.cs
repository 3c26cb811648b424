/*
 * Offers a dialog that lists template SRDOs not yet configured and returns a copy of the one the
 * user picks. SetFormData must run first. It builds the tree model from the templates, skips any
 * whose ComObj.Index is already among the configured SRDOs, and records the direction. Selection
 * changes keep a cloned SRDO and the OK button in step, and double-clicking an SRDO row accepts
 * the dialog. GetFormData then writes the stored direction and a refresh time onto that clone.
 */
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms
{
    [AssociatedOnlineHelpTopic("core_canbus_configuration_editor.chm::/_fenvavel_edt_canopen_local_device_srdo.htm")]
    public partial class AddSRDOForm : Form
    {
        /// <summary>
        /// Direction passed to SetFormData; GetFormData writes it to both direction properties of
        /// the picked SRDO.
        /// </summary>
        private InformationDirection _eSRDOType;
        private AddSRDONodeModel _model;
        /// <summary>
        /// Clone of the selected template, or null when no single SRDO row is selected.
        /// </summary>
        private SRDOObject _srdo;

        public AddSRDOForm()
        {
            InitializeComponent();
        }

        #region Properties
        /// <summary>
        /// Reads the model, so it can only be used after SetFormData.
        /// </summary>
        public uint NumberOfItems
        {
            get { return _model.NumberOfItems; }
        }
        #endregion Properties

        /// <summary>
        /// Returns null if nothing valid is selected. Otherwise TX gets refresh time 25 and every
        /// other direction gets 50.
        /// </summary>
        public SRDOObject GetFormData()
        {
            if (_srdo != null)
            {
                _srdo.AllowedInformationDirection = _eSRDOType;
                _srdo.InformationDirection = _eSRDOType;
                if (_eSRDOType == InformationDirection.TX)
                {
                    _srdo.RefreshTimeSCT = 25;
                }
                else
                {
                    _srdo.RefreshTimeSCT = 50;
                }
            }
            return _srdo;
        }

        public void SetFormData(InformationDirection eType, SortedList<uint, SRDOObject> lTemplateSRDOs, SortedList<uint, SRDOObject> lConfigSRDOs)
        {
            _model = new AddSRDONodeModel(this._SRDOView);
            _eSRDOType = eType;
            if (lTemplateSRDOs != null)
            {
                foreach (SRDOObject templateSRDO in lTemplateSRDOs.Values)
                {
                    SRDOObject configSRDO = null;
                    // A template is offered when there is no configured list, or when no
                    // configured SRDO shares its index. With templates at indices A and B and B
                    // configured, only A is listed.
                    if (lConfigSRDOs == null || !lConfigSRDOs.TryGetValue(templateSRDO.ComObj.Index, out configSRDO))
                    {
                        _model.AddSRDONode(templateSRDO);
                    }
                }
            }
            _SRDOView.Model = _model;
            _SRDOView.Refresh();
        }

        #region private methods

        #region EventHandler
        private void _SRDOView_DoubleClick(object sender, EventArgs e)
        {
            // Only root SRDO rows accept the dialog; double-clicking a mapping child row does
            // nothing here.
            if (_SRDOView.SelectedNodes.Count == 1 &&
                _SRDOView.GetModelNode(_SRDOView.SelectedNodes[0]) is AddSRDONode)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void _SRDOView_SelectionChanged(object sender, EventArgs e)
        {
            bool bOkEnabled = false;
            if (_SRDOView.SelectedNodes.Count == 1)
            {
                AddSRDONode selectedItem = _SRDOView.GetModelNode(_SRDOView.SelectedNodes[0]) as AddSRDONode;
                if (selectedItem != null)
                {
                    this._srdo = (SRDOObject)selectedItem.ItemData.Clone();
                    bOkEnabled = true;
                }
            }
            if (bOkEnabled)
            {
                _btOK.Enabled = true;
            }
            else
            {
                // Clearing here stops GetFormData from returning a stale pick after the selection
                // moves to a mapping row or is emptied.
                _btOK.Enabled = false;
                _srdo = null;
            }
        }
        #endregion EventHandler

        #endregion
    }

    partial class AddSRDOForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button _btOK;
        private Button _btCancel;
        private TreeTableView _SRDOView;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Cancel carry dialog results and are the accept and cancel buttons, so Enter and
        /// Escape close the dialog as well.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddSRDOForm));
            this._btOK = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this._SRDOView = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
            this.SuspendLayout();
            // 
            // _btOK
            // 
            resources.ApplyResources(this._btOK, "_btOK");
            this._btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btOK.Name = "_btOK";
            this._btOK.UseVisualStyleBackColor = true;
            // 
            // _btCancel
            // 
            resources.ApplyResources(this._btCancel, "_btCancel");
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btCancel.Name = "_btCancel";
            this._btCancel.UseVisualStyleBackColor = true;
            // 
            // _SRDOView
            // 
            this._SRDOView.AllowColumnReorder = false;
            resources.ApplyResources(this._SRDOView, "_SRDOView");
            this._SRDOView.AutoRestoreSelection = false;
            this._SRDOView.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(130)))));
            this._SRDOView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._SRDOView.DoNotShrinkColumnsAutomatically = false;
            this._SRDOView.ForceFocusOnClick = false;
            this._SRDOView.GridLines = false;
            this._SRDOView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._SRDOView.ImmediateEdit = false;
            this._SRDOView.Indent = 20;
            this._SRDOView.KeepColumnWidthsAdjusted = true;
            this._SRDOView.Model = null;
            this._SRDOView.MultiSelect = false;
            this._SRDOView.Name = "_SRDOView";
            this._SRDOView.NoSearchStrings = false;
            this._SRDOView.OnlyWhenFocused = false;
            this._SRDOView.OpenEditOnDblClk = true;
            this._SRDOView.ReadOnly = false;
            this._SRDOView.Scrollable = true;
            this._SRDOView.ShowLines = true;
            this._SRDOView.ShowPlusMinus = true;
            this._SRDOView.ShowRootLines = true;
            this._SRDOView.ToggleOnDblClk = false;
            this._SRDOView.SelectionChanged += new System.EventHandler(this._SRDOView_SelectionChanged);
            this._SRDOView.DoubleClick += new System.EventHandler(this._SRDOView_DoubleClick);
            // 
            // AddSRDOForm
            // 
            this.AcceptButton = this._btOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btCancel;
            this.Controls.Add(this._SRDOView);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btOK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddSRDOForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
