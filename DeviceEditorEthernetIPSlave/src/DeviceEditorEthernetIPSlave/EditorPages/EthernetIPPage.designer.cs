namespace PELTELOR.ElreVia.DeviceEditorEthernetIPSlave.EditorPages
{
    partial class EthernetIPPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthernetIPPage));
            this.configurationGroupBox = new System.Windows.Forms.GroupBox();
            this.outputInstanceTextBox = new System.Windows.Forms.TextBox();
            this.outputSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.outputAssemblySizeLabel = new System.Windows.Forms.Label();
            this.outputAssemblyInstanceLabel = new System.Windows.Forms.Label();
            this.inputInstanceTextBox = new System.Windows.Forms.TextBox();
            this.inputSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.inputAssemblySizeLabel = new System.Windows.Forms.Label();
            this.inputAssemblyInstanceLabel = new System.Windows.Forms.Label();
            this.configErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.currentSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.requestPacketIntervallTextBox = new System.Windows.Forms.TextBox();
            this.requestPacketIntervalStatusLabel = new System.Windows.Forms.Label();
            this.outputAssemblySizeTextBox = new System.Windows.Forms.TextBox();
            this.statusInputAssemblySizeTextBox = new System.Windows.Forms.TextBox();
            this.outputAssemblyInstanceTextBox = new System.Windows.Forms.TextBox();
            this.outputAssemblySizeStatusLabel = new System.Windows.Forms.Label();
            this.outputAssemblyInstanceStatusLabel = new System.Windows.Forms.Label();
            this.statusInputAssemblyTextBox = new System.Windows.Forms.TextBox();
            this.inputAssemblySizeStatusLabel = new System.Windows.Forms.Label();
            this.inputAssemblyInstanceStatusLabel = new System.Windows.Forms.Label();
            this.outputAssemblyLabel = new System.Windows.Forms.Label();
            this.inputAssemblyLabel = new System.Windows.Forms.Label();
            this.outputAssemblyStatusLabel = new System.Windows.Forms.Label();
            this.inputAssemblyStatusLabel = new System.Windows.Forms.Label();
            this.ethernetIPSlaveStatusModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ethernetIPSlaveModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.configurationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputSizeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputSizeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configErrorProvider)).BeginInit();
            this.currentSettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ethernetIPSlaveStatusModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ethernetIPSlaveModelBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // configurationGroupBox
            // 
            this.configurationGroupBox.Controls.Add(this.inputAssemblyLabel);
            this.configurationGroupBox.Controls.Add(this.outputAssemblyLabel);
            this.configurationGroupBox.Controls.Add(this.outputInstanceTextBox);
            this.configurationGroupBox.Controls.Add(this.outputSizeNumericUpDown);
            this.configurationGroupBox.Controls.Add(this.outputAssemblySizeLabel);
            this.configurationGroupBox.Controls.Add(this.outputAssemblyInstanceLabel);
            this.configurationGroupBox.Controls.Add(this.inputInstanceTextBox);
            this.configurationGroupBox.Controls.Add(this.inputSizeNumericUpDown);
            this.configurationGroupBox.Controls.Add(this.inputAssemblySizeLabel);
            this.configurationGroupBox.Controls.Add(this.inputAssemblyInstanceLabel);
            resources.ApplyResources(this.configurationGroupBox, "configurationGroupBox");
            this.configurationGroupBox.Name = "configurationGroupBox";
            this.configurationGroupBox.TabStop = false;
            // 
            // outputInstanceTextBox
            // 
            this.outputInstanceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ethernetIPSlaveModelBindingSource, "OutputAssemblyInstance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.outputInstanceTextBox, "outputInstanceTextBox");
            this.outputInstanceTextBox.Name = "outputInstanceTextBox";
            // 
            // outputSizeNumericUpDown
            // 
            this.outputSizeNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ethernetIPSlaveModelBindingSource, "OutputAssemblySize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.outputSizeNumericUpDown, "outputSizeNumericUpDown");
            this.outputSizeNumericUpDown.Name = "outputSizeNumericUpDown";
            // 
            // outputAssemblySizeLabel
            // 
            resources.ApplyResources(this.outputAssemblySizeLabel, "outputAssemblySizeLabel");
            this.outputAssemblySizeLabel.Name = "outputAssemblySizeLabel";
            // 
            // outputAssemblyInstanceLabel
            // 
            resources.ApplyResources(this.outputAssemblyInstanceLabel, "outputAssemblyInstanceLabel");
            this.outputAssemblyInstanceLabel.Name = "outputAssemblyInstanceLabel";
            // 
            // inputInstanceTextBox
            // 
            this.inputInstanceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ethernetIPSlaveModelBindingSource, "InputAssemblyInstance", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.inputInstanceTextBox, "inputInstanceTextBox");
            this.inputInstanceTextBox.Name = "inputInstanceTextBox";
            // 
            // inputSizeNumericUpDown
            // 
            this.inputSizeNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.ethernetIPSlaveModelBindingSource, "InputAssemblySize", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.inputSizeNumericUpDown, "inputSizeNumericUpDown");
            this.inputSizeNumericUpDown.Name = "inputSizeNumericUpDown";
            // 
            // inputAssemblySizeLabel
            // 
            resources.ApplyResources(this.inputAssemblySizeLabel, "inputAssemblySizeLabel");
            this.inputAssemblySizeLabel.Name = "inputAssemblySizeLabel";
            // 
            // inputAssemblyInstanceLabel
            // 
            resources.ApplyResources(this.inputAssemblyInstanceLabel, "inputAssemblyInstanceLabel");
            this.inputAssemblyInstanceLabel.Name = "inputAssemblyInstanceLabel";
            // 
            // configErrorProvider
            // 
            this.configErrorProvider.ContainerControl = this;
            this.configErrorProvider.DataSource = this.ethernetIPSlaveModelBindingSource;
            // 
            // currentSettingsGroupBox
            // 
            this.currentSettingsGroupBox.Controls.Add(this.inputAssemblyStatusLabel);
            this.currentSettingsGroupBox.Controls.Add(this.outputAssemblyStatusLabel);
            this.currentSettingsGroupBox.Controls.Add(this.requestPacketIntervallTextBox);
            this.currentSettingsGroupBox.Controls.Add(this.requestPacketIntervalStatusLabel);
            this.currentSettingsGroupBox.Controls.Add(this.outputAssemblySizeTextBox);
            this.currentSettingsGroupBox.Controls.Add(this.statusInputAssemblySizeTextBox);
            this.currentSettingsGroupBox.Controls.Add(this.outputAssemblyInstanceTextBox);
            this.currentSettingsGroupBox.Controls.Add(this.outputAssemblySizeStatusLabel);
            this.currentSettingsGroupBox.Controls.Add(this.outputAssemblyInstanceStatusLabel);
            this.currentSettingsGroupBox.Controls.Add(this.statusInputAssemblyTextBox);
            this.currentSettingsGroupBox.Controls.Add(this.inputAssemblySizeStatusLabel);
            this.currentSettingsGroupBox.Controls.Add(this.inputAssemblyInstanceStatusLabel);
            resources.ApplyResources(this.currentSettingsGroupBox, "currentSettingsGroupBox");
            this.currentSettingsGroupBox.Name = "currentSettingsGroupBox";
            this.currentSettingsGroupBox.TabStop = false;
            // 
            // requestPacketIntervallTextBox
            // 
            this.requestPacketIntervallTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ethernetIPSlaveStatusModelBindingSource, "RequestPacketInterval", true));
            resources.ApplyResources(this.requestPacketIntervallTextBox, "requestPacketIntervallTextBox");
            this.requestPacketIntervallTextBox.Name = "requestPacketIntervallTextBox";
            this.requestPacketIntervallTextBox.ReadOnly = true;
            // 
            // requestPacketIntervalStatusLabel
            // 
            resources.ApplyResources(this.requestPacketIntervalStatusLabel, "requestPacketIntervalStatusLabel");
            this.requestPacketIntervalStatusLabel.Name = "requestPacketIntervalStatusLabel";
            // 
            // outputAssemblySizeTextBox
            // 
            this.outputAssemblySizeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ethernetIPSlaveStatusModelBindingSource, "OutputAssemblySize", true));
            resources.ApplyResources(this.outputAssemblySizeTextBox, "outputAssemblySizeTextBox");
            this.outputAssemblySizeTextBox.Name = "outputAssemblySizeTextBox";
            this.outputAssemblySizeTextBox.ReadOnly = true;
            // 
            // statusInputAssemblySizeTextBox
            // 
            this.statusInputAssemblySizeTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ethernetIPSlaveStatusModelBindingSource, "InputAssemblySize", true));
            resources.ApplyResources(this.statusInputAssemblySizeTextBox, "statusInputAssemblySizeTextBox");
            this.statusInputAssemblySizeTextBox.Name = "statusInputAssemblySizeTextBox";
            this.statusInputAssemblySizeTextBox.ReadOnly = true;
            // 
            // outputAssemblyInstanceTextBox
            // 
            this.outputAssemblyInstanceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ethernetIPSlaveStatusModelBindingSource, "OutputAssemblyInstance", true));
            resources.ApplyResources(this.outputAssemblyInstanceTextBox, "outputAssemblyInstanceTextBox");
            this.outputAssemblyInstanceTextBox.Name = "outputAssemblyInstanceTextBox";
            this.outputAssemblyInstanceTextBox.ReadOnly = true;
            // 
            // outputAssemblySizeStatusLabel
            // 
            resources.ApplyResources(this.outputAssemblySizeStatusLabel, "outputAssemblySizeStatusLabel");
            this.outputAssemblySizeStatusLabel.Name = "outputAssemblySizeStatusLabel";
            // 
            // outputAssemblyInstanceStatusLabel
            // 
            resources.ApplyResources(this.outputAssemblyInstanceStatusLabel, "outputAssemblyInstanceStatusLabel");
            this.outputAssemblyInstanceStatusLabel.Name = "outputAssemblyInstanceStatusLabel";
            // 
            // statusInputAssemblyTextBox
            // 
            this.statusInputAssemblyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.ethernetIPSlaveStatusModelBindingSource, "InputAssemblyInstance", true));
            resources.ApplyResources(this.statusInputAssemblyTextBox, "statusInputAssemblyTextBox");
            this.statusInputAssemblyTextBox.Name = "statusInputAssemblyTextBox";
            this.statusInputAssemblyTextBox.ReadOnly = true;
            // 
            // inputAssemblySizeStatusLabel
            // 
            resources.ApplyResources(this.inputAssemblySizeStatusLabel, "inputAssemblySizeStatusLabel");
            this.inputAssemblySizeStatusLabel.Name = "inputAssemblySizeStatusLabel";
            // 
            // inputAssemblyInstanceStatusLabel
            // 
            resources.ApplyResources(this.inputAssemblyInstanceStatusLabel, "inputAssemblyInstanceStatusLabel");
            this.inputAssemblyInstanceStatusLabel.Name = "inputAssemblyInstanceStatusLabel";
            // 
            // outputAssemblyLabel
            // 
            resources.ApplyResources(this.outputAssemblyLabel, "outputAssemblyLabel");
            this.outputAssemblyLabel.Name = "outputAssemblyLabel";
            // 
            // inputAssemblyLabel
            // 
            resources.ApplyResources(this.inputAssemblyLabel, "inputAssemblyLabel");
            this.inputAssemblyLabel.Name = "inputAssemblyLabel";
            // 
            // outputAssemblyStatusLabel
            // 
            resources.ApplyResources(this.outputAssemblyStatusLabel, "outputAssemblyStatusLabel");
            this.outputAssemblyStatusLabel.Name = "outputAssemblyStatusLabel";
            // 
            // inputAssemblyStatusLabel
            // 
            resources.ApplyResources(this.inputAssemblyStatusLabel, "inputAssemblyStatusLabel");
            this.inputAssemblyStatusLabel.Name = "inputAssemblyStatusLabel";
            // 
            // ethernetIPSlaveStatusModelBindingSource
            // 
            this.ethernetIPSlaveStatusModelBindingSource.DataSource = typeof(PELTELOR.ElreVia.DeviceEditorEthernetIPSlave.EthernetIPSlaveStatusModel);
            // 
            // ethernetIPSlaveModelBindingSource
            // 
            this.ethernetIPSlaveModelBindingSource.AllowNew = false;
            this.ethernetIPSlaveModelBindingSource.DataSource = typeof(PELTELOR.ElreVia.DeviceEditorEthernetIPSlave.EthernetIPSlaveModel);
            // 
            // EthernetIPPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.currentSettingsGroupBox);
            this.Controls.Add(this.configurationGroupBox);
            this.Name = "EthernetIPPage";
            this.configurationGroupBox.ResumeLayout(false);
            this.configurationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.outputSizeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.inputSizeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configErrorProvider)).EndInit();
            this.currentSettingsGroupBox.ResumeLayout(false);
            this.currentSettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ethernetIPSlaveStatusModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ethernetIPSlaveModelBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox configurationGroupBox;
        private System.Windows.Forms.Label inputAssemblyInstanceLabel;
        private System.Windows.Forms.Label inputAssemblySizeLabel;
        private System.Windows.Forms.TextBox inputInstanceTextBox;
        private System.Windows.Forms.NumericUpDown inputSizeNumericUpDown;
        private System.Windows.Forms.TextBox outputInstanceTextBox;
        private System.Windows.Forms.NumericUpDown outputSizeNumericUpDown;
        private System.Windows.Forms.Label outputAssemblySizeLabel;
        private System.Windows.Forms.Label outputAssemblyInstanceLabel;
        private System.Windows.Forms.ErrorProvider configErrorProvider;
        private System.Windows.Forms.GroupBox currentSettingsGroupBox;
        private System.Windows.Forms.TextBox outputAssemblySizeTextBox;
        private System.Windows.Forms.TextBox statusInputAssemblySizeTextBox;
        private System.Windows.Forms.TextBox outputAssemblyInstanceTextBox;
        private System.Windows.Forms.Label outputAssemblySizeStatusLabel;
        private System.Windows.Forms.Label outputAssemblyInstanceStatusLabel;
        private System.Windows.Forms.TextBox statusInputAssemblyTextBox;
        private System.Windows.Forms.Label inputAssemblySizeStatusLabel;
        private System.Windows.Forms.Label inputAssemblyInstanceStatusLabel;
        private System.Windows.Forms.TextBox requestPacketIntervallTextBox;
        private System.Windows.Forms.Label requestPacketIntervalStatusLabel;
        private System.Windows.Forms.BindingSource ethernetIPSlaveModelBindingSource;
        private System.Windows.Forms.BindingSource ethernetIPSlaveStatusModelBindingSource;
        private System.Windows.Forms.Label outputAssemblyLabel;
        private System.Windows.Forms.Label inputAssemblyLabel;
        private System.Windows.Forms.Label inputAssemblyStatusLabel;
        private System.Windows.Forms.Label outputAssemblyStatusLabel;
    }
}
