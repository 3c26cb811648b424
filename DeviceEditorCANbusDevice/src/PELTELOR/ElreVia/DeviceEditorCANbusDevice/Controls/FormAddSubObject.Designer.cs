namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls
{
	partial class FormAddSubObject
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button _btOK;
		private System.Windows.Forms.Button _btCancel;
		private System.Windows.Forms.NumericUpDown _numSubindex;
		private System.Windows.Forms.Label label2;
		private ExtendedErrorProvider _ErrorProvider;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown _numSubCount;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer Methode - Ändern Sie nicht den Inhalt dieser Methode mit dem Quelltext-Editor.
		/// </summary>
		private void InitializeComponent()
		{ 
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddSubObject));
			this.label1 = new System.Windows.Forms.Label();
			this._btOK = new System.Windows.Forms.Button();
			this._btCancel = new System.Windows.Forms.Button();
			this._numSubindex = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this._ErrorProvider = new PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.ExtendedErrorProvider();
			this._numSubCount = new System.Windows.Forms.NumericUpDown();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this._numSubindex)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._numSubCount)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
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
			// _numSubindex
			// 
			this._numSubindex.Hexadecimal = true;
			resources.ApplyResources(this._numSubindex, "_numSubindex");
			this._numSubindex.Maximum = new decimal(new int[] {
									254,
									0,
									0,
									0});
			this._numSubindex.Name = "_numSubindex";
			this._numSubindex.Enter += new System.EventHandler(this._numSubindex_Enter);
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// _ErrorProvider
			// 
			this._ErrorProvider.AssociatedControl = this._btOK;
			this._ErrorProvider.ContainerControl = this;
			this._ErrorProvider.WarningIcon = ((System.Drawing.Icon)(resources.GetObject("_ErrorProvider.WarningIcon")));
			// 
			// _numSubCount
			// 
			resources.ApplyResources(this._numSubCount, "_numSubCount");
			this._numSubCount.Maximum = new decimal(new int[] {
									255,
									0,
									0,
									0});
			this._numSubCount.Minimum = new decimal(new int[] {
									1,
									0,
									0,
									0});
			this._numSubCount.Name = "_numSubCount";
			this._numSubCount.Value = new decimal(new int[] {
									1,
									0,
									0,
									0});
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// FormAddSubObject
			// 
			this.AcceptButton = this._btOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label3);
			this.Controls.Add(this._numSubCount);
			this.Controls.Add(this.label2);
			this.Controls.Add(this._numSubindex);
			this.Controls.Add(this._btCancel);
			this.Controls.Add(this._btOK);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormAddSubObject";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.FormAddSubObject_Load);
			((System.ComponentModel.ISupportInitialize)(this._numSubindex)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._numSubCount)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
