/*
 * User control that shows one line of text next to a warning picture; ShowMessage replaces the
 * label text, and NodeDetailsPage uses it for informational and error notes.
 */
namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors {
	using System.Windows.Forms;
	using System.ComponentModel;

	public class MessagePage : UserControl {
		private IContainer components;
		private Label messageLabel;
		private PictureBox _pbWarning;
		
		public MessagePage()
			: base() {
			InitializeComponent();
		}

		internal void ShowMessage(string message) {
			this.messageLabel.Text = message;
		}


		#region Windows Form Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessagePage));
			this.messageLabel = new System.Windows.Forms.Label();
			this._pbWarning = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this._pbWarning)).BeginInit();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.messageLabel.Location = new System.Drawing.Point(42, 15);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(451, 23);
			this.messageLabel.TabIndex = 2;
			this.messageLabel.Text = "none";
			// 
			// _pbWarning
			// 
			this._pbWarning.Image = ((System.Drawing.Image)(resources.GetObject("_pbWarning.Image")));
			this._pbWarning.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this._pbWarning.Location = new System.Drawing.Point(4, 6);
			this._pbWarning.Name = "_pbWarning";
			this._pbWarning.Size = new System.Drawing.Size(32, 32);
			this._pbWarning.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this._pbWarning.TabIndex = 3;
			this._pbWarning.TabStop = false;
			// 
			// MessagePage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this._pbWarning);
			this.Name = "MessagePage";
			this.Size = new System.Drawing.Size(496, 53);
			((System.ComponentModel.ISupportInitialize)(this._pbWarning)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
