/*
 * Form that hosts a RouterPage and serves as a gateway configuration editor, returning itself as
 * its control. Setting Params stores the gateway parameters and initializes the router page again
 * with a new GatewayNetworkNode built from them, so each assignment restarts the page from those
 * parameters.
 */
namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors {
	using PELTELOR.ElreVia.Core.Online;
	using System.Windows.Forms;
	using PELTELOR.ElreVia.Core.OnlineHelp;

	[AssociatedOnlineHelpTopic("elrevia.chm::/connect_to_local_gateway.htm")]
	public class RouterForm : Form, IGatewayConfigEditor {
		/// <summary>
		/// The parameters of the gateway whose configuration the router page reads when they are set.
		/// </summary>
		IGatewayParams _gatewayParameters;
		private System.ComponentModel.IContainer components;
		private RouterPage routerPage1;

		public RouterForm() {
			InitializeComponent();
		}

		#region IGatewayConfigEditor Members

		public Control Control {
			get { return this; }
		}

		public IGatewayParams Params {
			get { return this._gatewayParameters; }
			set { this._gatewayParameters= value; routerPage1.Initialize(new GatewayNetworkNode(value)); }
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RouterForm));
			this.routerPage1 = new RouterPage();
			this.SuspendLayout();
			// 
			// routerPage1
			// 
			resources.ApplyResources(this.routerPage1, "routerPage1");
			this.routerPage1.Name = "routerPage1";
			// 
			// RouterForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.routerPage1);
			this.Name = "RouterForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
