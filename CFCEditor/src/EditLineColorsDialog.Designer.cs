namespace PELTELOR.ElreVia.CFCEditor
{
	partial class EditLineColorsDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button _btnCancel;
		private System.Windows.Forms.Button _btnOk;
		private Controls.Controls.TreeTableView _listView;
		private System.Windows.Forms.Button _btnAddColor;
		private System.Windows.Forms.Button _btnRemoveColor;
		private System.Windows.Forms.ContextMenuStrip _contextMenuStrip;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditLineColorsDialog));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._btnAddColor = new System.Windows.Forms.Button();
            this._btnRemoveColor = new System.Windows.Forms.Button();
            this._listView = new PELTELOR.ElreVia.Controls.Controls.TreeTableView();
            this._btnCancel = new System.Windows.Forms.Button();
            this._btnOk = new System.Windows.Forms.Button();
            this._contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._btnAddColor);
            this.groupBox1.Controls.Add(this._btnRemoveColor);
            this.groupBox1.Controls.Add(this._listView);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _btnAddColor
            // 
            resources.ApplyResources(this._btnAddColor, "_btnAddColor");
            this._btnAddColor.Name = "_btnAddColor";
            this._btnAddColor.UseVisualStyleBackColor = true;
            this._btnAddColor.Click += new System.EventHandler(this.OnAddColorClick);
            // 
            // _btnRemoveColor
            // 
            resources.ApplyResources(this._btnRemoveColor, "_btnRemoveColor");
            this._btnRemoveColor.Name = "_btnRemoveColor";
            this._btnRemoveColor.UseVisualStyleBackColor = true;
            this._btnRemoveColor.Click += new System.EventHandler(this.OnRemoveColorButtonClick);
            // 
            // _listView
            // 
            resources.ApplyResources(this._listView, "_listView");
            this._listView.BackColor = System.Drawing.SystemColors.Window;
            this._listView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this._listView.DoNotShrinkColumnsAutomatically = true;
            this._listView.ForceFocusOnClick = false;
            this._listView.GridLines = false;
            this._listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this._listView.HideSelection = false;
            this._listView.ImmediateEdit = false;
            this._listView.Indent = 20;
            this._listView.KeepColumnWidthsAdjusted = true;
            this._listView.Model = null;
            this._listView.MultiSelect = true;
            this._listView.Name = "_listView";
            this._listView.OpenEditOnDblClk = true;
            this._listView.ReadOnly = false;
            this._listView.Scrollable = true;
            this._listView.ShowLines = false;
            this._listView.ShowPlusMinus = false;
            this._listView.ShowRootLines = false;
            this._listView.ToggleOnDblClk = false;
            // 
            // _btnCancel
            // 
            this._btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this._btnCancel, "_btnCancel");
            this._btnCancel.Name = "_btnCancel";
            this._btnCancel.UseVisualStyleBackColor = true;
            // 
            // _btnOk
            // 
            this._btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this._btnOk, "_btnOk");
            this._btnOk.Name = "_btnOk";
            this._btnOk.UseVisualStyleBackColor = true;
            // 
            // _contextMenuStrip
            // 
            this._contextMenuStrip.Name = "_contextMenuStrip";
            resources.ApplyResources(this._contextMenuStrip, "_contextMenuStrip");
            // 
            // EditLineColorsDialog
            // 
            this.AcceptButton = this._btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this._btnCancel;
            this.Controls.Add(this._btnOk);
            this.Controls.Add(this._btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditLineColorsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion

	}
}
