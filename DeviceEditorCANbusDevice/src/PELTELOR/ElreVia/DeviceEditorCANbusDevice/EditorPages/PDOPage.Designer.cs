using System.ComponentModel;
using System.Windows.Forms;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.PDO;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages
{
	public partial class PDOPage
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private PDOSplitView _pdoView;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDOPage));
			this._pdoView = new PDOSplitView();
			this.SuspendLayout();
			// 
			// _pdoView
			// 
			resources.ApplyResources(this._pdoView, "_pdoView");
			this._pdoView.Name = "_pdoView";
			// 
			// PDOPage
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Controls.Add(this._pdoView);
			resources.ApplyResources(this, "$this");
			this.Name = "PDOPage";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
