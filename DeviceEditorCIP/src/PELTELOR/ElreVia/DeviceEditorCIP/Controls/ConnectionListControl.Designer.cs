namespace PELTELOR.ElreVia.DeviceEditorCIP.Controls
{
	partial class ConnectionListControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox _gBConnections;
		private PELTELOR.ElreVia.Controls.Controls.TreeTableView _ttVConnections;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionListControl));
			this._gBConnections = new System.Windows.Forms.GroupBox();
			this._ttVConnections = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
			this._gBConnections.SuspendLayout();
			this.SuspendLayout();
			// 
			// _gBConnections
			// 
			this._gBConnections.Controls.Add(this._ttVConnections);
			resources.ApplyResources(this._gBConnections, "_gBConnections");
			this._gBConnections.Name = "_gBConnections";
			this._gBConnections.TabStop = false;
			// 
			// _ttVConnections
			// 
			this._ttVConnections.AllowColumnReorder = false;
			resources.ApplyResources(this._ttVConnections, "_ttVConnections");
			this._ttVConnections.AutoRestoreSelection = true;
			this._ttVConnections.BackColor = System.Drawing.SystemColors.Window;
			this._ttVConnections.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._ttVConnections.DoNotShrinkColumnsAutomatically = true;
			this._ttVConnections.ForceFocusOnClick = false;
			this._ttVConnections.GridLines = true;
			this._ttVConnections.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this._ttVConnections.HideSelection = false;
			this._ttVConnections.ImmediateEdit = false;
			this._ttVConnections.Indent = 20;
			this._ttVConnections.KeepColumnWidthsAdjusted = true;
			this._ttVConnections.Model = null;
			this._ttVConnections.MultiSelect = false;
			this._ttVConnections.Name = "_ttVConnections";
			this._ttVConnections.NoSearchStrings = false;
			this._ttVConnections.OnlyWhenFocused = false;
			this._ttVConnections.OpenEditOnDblClk = false;
			this._ttVConnections.ReadOnly = false;
			this._ttVConnections.Scrollable = true;
			this._ttVConnections.ShowLines = true;
			this._ttVConnections.ShowPlusMinus = true;
			this._ttVConnections.ShowRootLines = true;
			this._ttVConnections.ToggleOnDblClk = false;
			this._ttVConnections.SelectionChanged += new System.EventHandler(this._ttVConnections_SelectionChanged);
			// 
			// ConnectionListControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this._gBConnections);
			resources.ApplyResources(this, "$this");
			this.Name = "ConnectionListControl";
			this._gBConnections.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
