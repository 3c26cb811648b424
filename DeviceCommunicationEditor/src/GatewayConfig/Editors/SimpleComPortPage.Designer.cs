using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors
{
	public class SimpleComPortPage : System.Windows.Forms.UserControl
	{
		public ComPortDrv ComPort
		{
			get
			{
				return _comPort;
			}
			set
			{
				_comPort = value;
				cmpBlkDrvSimpleComBindingSource.DataSource = _comPort;
			}
		}

		public SimpleComPortPage() : base()
		{
			InitializeComponent();
			enableAutoAddressingCheckBox.DataBindings.Add(new Binding("CheckState", cmpBlkDrvSimpleComBindingSource, "EnableAutoAddressing", false, DataSourceUpdateMode.OnPropertyChanged));
			errorProvider.DataSource = cmpBlkDrvSimpleComBindingSource;
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleComPortPage));
			System.Windows.Forms.Label baudrateLabel = new System.Windows.Forms.Label();
			this.baudrateComboBox = new System.Windows.Forms.ComboBox();
			System.Windows.Forms.Label comPortLabel = new System.Windows.Forms.Label();
			this.cmpBlkDrvSimpleComBindingSource = new System.Windows.Forms.BindingSource(this.components);
			System.Windows.Forms.Label enableAutoAddressingLabel = new System.Windows.Forms.Label();
			this.enableAutoAddressingCheckBox = new System.Windows.Forms.CheckBox();
			System.Windows.Forms.Label localAddressLabel = new System.Windows.Forms.Label();
			this.localAddressTextBox = new System.Windows.Forms.TextBox();
			System.Windows.Forms.Label nameLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.comPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.cmpBlkDrvSimpleComBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comPortNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// baudrateLabel
			resources.ApplyResources(baudrateLabel, "baudrateLabel");
			baudrateLabel.Name = "baudrateLabel";
			// baudrateComboBox
			this.baudrateComboBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cmpBlkDrvSimpleComBindingSource, "Baudrate", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.baudrateComboBox.FormattingEnabled = true;
			this.baudrateComboBox.Items.AddRange(new object[] {
			resources.GetString("baudrateComboBox.Items"),
			resources.GetString("baudrateComboBox.Items1"),
			resources.GetString("baudrateComboBox.Items2"),
			resources.GetString("baudrateComboBox.Items3"),
			resources.GetString("baudrateComboBox.Items4"),
			resources.GetString("baudrateComboBox.Items5"),
			resources.GetString("baudrateComboBox.Items6"),
			resources.GetString("baudrateComboBox.Items7")});
			resources.ApplyResources(this.baudrateComboBox, "baudrateComboBox");
			this.baudrateComboBox.Name = "baudrateComboBox";
			// comPortLabel
			resources.ApplyResources(comPortLabel, "comPortLabel");
			comPortLabel.Name = "comPortLabel";
			// cmpBlkDrvSimpleComBindingSource
			this.cmpBlkDrvSimpleComBindingSource.DataSource = typeof(ComPortDrv);
			// enableAutoAddressingLabel
			resources.ApplyResources(enableAutoAddressingLabel, "enableAutoAddressingLabel");
			enableAutoAddressingLabel.Name = "enableAutoAddressingLabel";
			// enableAutoAddressingCheckBox
			resources.ApplyResources(this.enableAutoAddressingCheckBox, "enableAutoAddressingCheckBox");
			this.enableAutoAddressingCheckBox.Name = "enableAutoAddressingCheckBox";
			this.enableAutoAddressingCheckBox.ThreeState = true;
			// localAddressLabel
			resources.ApplyResources(localAddressLabel, "localAddressLabel");
			localAddressLabel.Name = "localAddressLabel";
			// localAddressTextBox
			this.localAddressTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cmpBlkDrvSimpleComBindingSource, "LocalAddress", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.localAddressTextBox, "localAddressTextBox");
			this.localAddressTextBox.Name = "localAddressTextBox";
			// nameLabel
			resources.ApplyResources(nameLabel, "nameLabel");
			nameLabel.Name = "nameLabel";
			// nameTextBox
			this.nameTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cmpBlkDrvSimpleComBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.nameTextBox, "nameTextBox");
			this.nameTextBox.Name = "nameTextBox";
			// errorProvider
			this.errorProvider.ContainerControl = this;
			// comPortNumericUpDown
			this.comPortNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.cmpBlkDrvSimpleComBindingSource, "ComPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.comPortNumericUpDown, "comPortNumericUpDown");
			this.comPortNumericUpDown.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.comPortNumericUpDown.Name = "comPortNumericUpDown";
			this.comPortNumericUpDown.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// SimpleComPortPage
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.comPortNumericUpDown);
			this.Controls.Add(baudrateLabel);
			this.Controls.Add(this.baudrateComboBox);
			this.Controls.Add(comPortLabel);
			this.Controls.Add(enableAutoAddressingLabel);
			this.Controls.Add(this.enableAutoAddressingCheckBox);
			this.Controls.Add(localAddressLabel);
			this.Controls.Add(this.localAddressTextBox);
			this.Controls.Add(nameLabel);
			this.Controls.Add(this.nameTextBox);
			this.Name = "SimpleComPortPage";
			((System.ComponentModel.ISupportInitialize)(this.cmpBlkDrvSimpleComBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comPortNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private ComPortDrv _comPort;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource cmpBlkDrvSimpleComBindingSource;
		private System.Windows.Forms.ComboBox baudrateComboBox;
		private System.Windows.Forms.CheckBox enableAutoAddressingCheckBox;
		private System.Windows.Forms.TextBox localAddressTextBox;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.NumericUpDown comPortNumericUpDown;
	}
}
