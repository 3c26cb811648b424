namespace AEConfiguration
{
	partial class ConfigurateAlarmsControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurateAlarmsControl));
			this._panelAlarms = new System.Windows.Forms.Panel();
			this._treeViewAlarms = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
			this._contextMenuTreeViewAlarm = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.addLimitAlarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.addDigitalAlarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeAlarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.copyAlarmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this._contextMenuTreeViewAlarm.SuspendLayout();
			this.SuspendLayout();
			// 
			// _panelAlarms
			// 
			resources.ApplyResources(this._panelAlarms, "_panelAlarms");
			this._panelAlarms.Name = "_panelAlarms";
			// 
			// _treeViewAlarms
			// 
			resources.ApplyResources(this._treeViewAlarms, "_treeViewAlarms");
			this._treeViewAlarms.BackColor = System.Drawing.SystemColors.Window;
			this._treeViewAlarms.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this._treeViewAlarms.DoNotShrinkColumnsAutomatically = false;
			this._treeViewAlarms.GridLines = false;
			this._treeViewAlarms.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Clickable;
			this._treeViewAlarms.HideSelection = true;
			this._treeViewAlarms.ImmediateEdit = false;
			this._treeViewAlarms.Indent = 20;
			this._treeViewAlarms.KeepColumnWidthsAdjusted = false;
			this._treeViewAlarms.Model = null;
			this._treeViewAlarms.MultiSelect = true;
			this._treeViewAlarms.Name = "_treeViewAlarms";
			this._treeViewAlarms.OpenEditOnDblClk = false;
			this._treeViewAlarms.ReadOnly = false;
			this._treeViewAlarms.Scrollable = true;
			this._treeViewAlarms.ShowLines = false;
			this._treeViewAlarms.ShowPlusMinus = false;
			this._treeViewAlarms.ShowRootLines = false;
			this._treeViewAlarms.SelectionChanged += new System.EventHandler(this.OnSelectionChanged);
			this._treeViewAlarms.MouseClick += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
			this._treeViewAlarms.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseClick);
			this._treeViewAlarms.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnTreeViewAlarmsKeyDown);
			// 
			// _contextMenuTreeViewAlarm
			// 
			this._contextMenuTreeViewAlarm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.addLimitAlarmToolStripMenuItem,
				this.addDigitalAlarmToolStripMenuItem,
				this.removeAlarmToolStripMenuItem,
				this.copyAlarmToolStripMenuItem});
			this._contextMenuTreeViewAlarm.Name = "contextMenuStrip1";
			resources.ApplyResources(this._contextMenuTreeViewAlarm, "_contextMenuTreeViewAlarm");
			// 
			// addLimitAlarmToolStripMenuItem
			// 
			this.addLimitAlarmToolStripMenuItem.Name = "addLimitAlarmToolStripMenuItem";
			resources.ApplyResources(this.addLimitAlarmToolStripMenuItem, "addLimitAlarmToolStripMenuItem");
			this.addLimitAlarmToolStripMenuItem.Click += new System.EventHandler(this.OnAddLimitAlarmClick);
			// 
			// addDigitalAlarmToolStripMenuItem
			// 
			this.addDigitalAlarmToolStripMenuItem.Name = "addDigitalAlarmToolStripMenuItem";
			resources.ApplyResources(this.addDigitalAlarmToolStripMenuItem, "addDigitalAlarmToolStripMenuItem");
			this.addDigitalAlarmToolStripMenuItem.Click += new System.EventHandler(this.OnAddDigitalAlarmClick);
			// 
			// removeAlarmToolStripMenuItem
			// 
			resources.ApplyResources(this.removeAlarmToolStripMenuItem, "removeAlarmToolStripMenuItem");
			this.removeAlarmToolStripMenuItem.Name = "removeAlarmToolStripMenuItem";
			this.removeAlarmToolStripMenuItem.Click += new System.EventHandler(this.OnRemoveAlarmClick);
			// 
			// copyAlarmToolStripMenuItem
			// 
			resources.ApplyResources(this.copyAlarmToolStripMenuItem, "copyAlarmToolStripMenuItem");
			this.copyAlarmToolStripMenuItem.Name = "copyAlarmToolStripMenuItem";
			this.copyAlarmToolStripMenuItem.Click += new System.EventHandler(this.OnCopyAlarmClick);
			// 
			// ConfigurateAlarmsControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._treeViewAlarms);
			this.Controls.Add(this._panelAlarms);
			this.Name = "ConfigurateAlarmsControl";
			this._contextMenuTreeViewAlarm.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Panel _panelAlarms;
		private PELTELOR.ElreVia.Controls.Controls.TreeTableView _treeViewAlarms;
		private System.Windows.Forms.ContextMenuStrip _contextMenuTreeViewAlarm;
		private System.Windows.Forms.ToolStripMenuItem addLimitAlarmToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addDigitalAlarmToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeAlarmToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem copyAlarmToolStripMenuItem;
	}
}
