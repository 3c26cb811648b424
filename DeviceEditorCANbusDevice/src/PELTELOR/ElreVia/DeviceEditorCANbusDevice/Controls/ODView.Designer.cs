using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper;
using PELTELOR.ElreVia.Controls.Controls;
using System.Drawing;
using System;
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
	partial class ODView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
				_model.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ODView));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this._parametersTree = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
			this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip();
			this._propGrid = new PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PropertyGridHelper.RPropertyGrid();
			this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this._btAddObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._btAddSubObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._btDeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._btCloneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._btAddObject = new System.Windows.Forms.ToolStripButton();
			this._btAddSubObject = new System.Windows.Forms.ToolStripButton();
			this._btDelete = new System.Windows.Forms.ToolStripButton();
			this._btClone = new System.Windows.Forms.ToolStripButton();
			this._btImportEDS = new System.Windows.Forms.ToolStripButton();
			this._btCheckOD = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this._contextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btAddObject,
            this._btAddSubObject,
            this._btDelete,
            this._btClone,
            this._btImportEDS,
            this._btCheckOD});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this._parametersTree);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this._propGrid);
			// 
			// _parametersTree
			// 
			this._parametersTree.AllowColumnReorder = false;
			this._parametersTree.AutoRestoreSelection = true;
			this._parametersTree.BackColor = System.Drawing.SystemColors.Window;
			this._parametersTree.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._parametersTree.ContextMenuStrip = this._contextMenuStrip;
			resources.ApplyResources(this._parametersTree, "_parametersTree");
			this._parametersTree.DoNotShrinkColumnsAutomatically = true;
			this._parametersTree.ForceFocusOnClick = false;
			this._parametersTree.GridLines = true;
			this._parametersTree.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this._parametersTree.HideSelection = false;
			this._parametersTree.ImmediateEdit = false;
			this._parametersTree.Indent = 20;
			this._parametersTree.KeepColumnWidthsAdjusted = false;
			this._parametersTree.Model = null;
			this._parametersTree.MultiSelect = true;
			this._parametersTree.Name = "_parametersTree";
			this._parametersTree.NoSearchStrings = false;
			this._parametersTree.OnlyWhenFocused = false;
			this._parametersTree.OpenEditOnDblClk = true;
			this._parametersTree.ReadOnly = false;
			this._parametersTree.Scrollable = true;
			this._parametersTree.ShowLines = true;
			this._parametersTree.ShowPlusMinus = true;
			this._parametersTree.ShowRootLines = true;
			this._parametersTree.ToggleOnDblClk = false;
			this._parametersTree.SelectionChanged += new System.EventHandler(this._parametersTree_SelectionChanged);
			// 
			// _contextMenuStrip
			// 
			this._contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._btAddObjectToolStripMenuItem,
            this._btAddSubObjectToolStripMenuItem,
            this._btDeleteToolStripMenuItem,
            this._btCloneToolStripMenuItem});
			this._contextMenuStrip.Name = "_contextMenuStrip";
			resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
			this._contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this._contextMenuStrip_Opening);
			// 
			// _propGrid
			// 
			resources.ApplyResources(this._propGrid, "_propGrid");
			this._propGrid.Name = "_propGrid";
			this._propGrid.ReadOnly = false;
			this._propGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this._propGrid_PropertyValueChanged);
			// 
			// _openFileDialog
			// 
			resources.ApplyResources(this._openFileDialog, "_openFileDialog");
			// 
			// _btAddObjectToolStripMenuItem
			// 
			resources.ApplyResources(this._btAddObjectToolStripMenuItem, "_btAddObjectToolStripMenuItem");
			this._btAddObjectToolStripMenuItem.Name = "_btAddObjectToolStripMenuItem";
			this._btAddObjectToolStripMenuItem.Click += new System.EventHandler(this.addObjectToolStripMenuItem_Click);
			// 
			// _btAddSubObjectToolStripMenuItem
			// 
			resources.ApplyResources(this._btAddSubObjectToolStripMenuItem, "_btAddSubObjectToolStripMenuItem");
			this._btAddSubObjectToolStripMenuItem.Name = "_btAddSubObjectToolStripMenuItem";
			this._btAddSubObjectToolStripMenuItem.Click += new System.EventHandler(this.addSubObjectToolStripMenuItem_Click);
			// 
			// _btDeleteToolStripMenuItem
			// 
			resources.ApplyResources(this._btDeleteToolStripMenuItem, "_btDeleteToolStripMenuItem");
			this._btDeleteToolStripMenuItem.Name = "_btDeleteToolStripMenuItem";
			this._btDeleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
			// 
			// _btCloneToolStripMenuItem
			// 
			this._btCloneToolStripMenuItem.Image = global::PELTELOR.ElreVia.DeviceEditorCANbusDevice.Icons.Clone;
			this._btCloneToolStripMenuItem.Name = "_btCloneToolStripMenuItem";
			resources.ApplyResources(this._btCloneToolStripMenuItem, "_btCloneToolStripMenuItem");
			this._btCloneToolStripMenuItem.Click += new System.EventHandler(this.cloneToolStripMenuItem_Click);
			// 
			// _btAddObject
			// 
			this._btAddObject.Image = global::PELTELOR.ElreVia.DeviceEditorCANbusDevice.Icons.Add;
			resources.ApplyResources(this._btAddObject, "_btAddObject");
			this._btAddObject.Name = "_btAddObject";
			this._btAddObject.Click += new System.EventHandler(this._btAddObject_Click);
			// 
			// _btAddSubObject
			// 
			this._btAddSubObject.ForeColor = System.Drawing.SystemColors.ControlText;
			this._btAddSubObject.Image = global::PELTELOR.ElreVia.DeviceEditorCANbusDevice.Icons.Add;
			resources.ApplyResources(this._btAddSubObject, "_btAddSubObject");
			this._btAddSubObject.Name = "_btAddSubObject";
			this._btAddSubObject.Click += new System.EventHandler(this._btAddSubObject_Click);
			// 
			// _btDelete
			// 
			this._btDelete.Image = global::PELTELOR.ElreVia.DeviceEditorCANbusDevice.Icons.Delete;
			resources.ApplyResources(this._btDelete, "_btDelete");
			this._btDelete.Name = "_btDelete";
			this._btDelete.Click += new System.EventHandler(this._btDelete_Click);
			// 
			// _btClone
			// 
			this._btClone.Image = global::PELTELOR.ElreVia.DeviceEditorCANbusDevice.Icons.Clone;
			resources.ApplyResources(this._btClone, "_btClone");
			this._btClone.Name = "_btClone";
			this._btClone.Click += new System.EventHandler(this._btClone_Click);
			// 
			// _btImportEDS
			// 
			this._btImportEDS.Image = global::PELTELOR.ElreVia.DeviceEditorCANbusDevice.Icons.ImportFile;
			resources.ApplyResources(this._btImportEDS, "_btImportEDS");
			this._btImportEDS.Name = "_btImportEDS";
			this._btImportEDS.Click += new System.EventHandler(this._btImportEDS_Click);
			// 
			// _btCheckOD
			// 
			resources.ApplyResources(this._btCheckOD, "_btCheckOD");
			this._btCheckOD.Name = "_btCheckOD";
			this._btCheckOD.Click += new System.EventHandler(this._btCheckOD_Click);
			// 
			// ODView
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this.splitContainer1);
			this.Controls.Add(this.toolStrip1);
			resources.ApplyResources(this, "$this");
			this.Name = "ODView";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			this._contextMenuStrip.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private ToolStrip toolStrip1;
		private SplitContainer splitContainer1;
		private TreeTableView _parametersTree;
		private RPropertyGrid _propGrid;
		private ToolStripButton _btAddObject;
		private ToolStripButton _btDelete;
		private ToolStripButton _btAddSubObject;
		private ToolStripButton _btClone;
		private ToolStripButton _btCheckOD;
		private ContextMenuStrip _contextMenuStrip;
		private ToolStripMenuItem _btAddObjectToolStripMenuItem;
		private ToolStripMenuItem _btAddSubObjectToolStripMenuItem;
		private ToolStripMenuItem _btDeleteToolStripMenuItem;
		private ToolStripMenuItem _btCloneToolStripMenuItem;
		private ToolStripButton _btImportEDS;
		private OpenFileDialog _openFileDialog;
	}
}
