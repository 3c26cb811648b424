/*
 * Connector editor page with two sections: a configuration section bound to an
 * EthernetIPSlaveModel and a read-only current-settings section bound to an
 * EthernetIPSlaveStatusModel. register wires everything and must run before Reload and Save. Those
 * two calls are forwarded to an UpdateHandler built over the editor and the config model. When
 * monitoring starts, the watchpoint monitor shows the current settings and creates watchpoints on
 * the connector; when it stops, it removes them and hides the section. unregister stops monitoring
 * and disposes the handler.
 */
namespace PELTELOR.ElreVia.DeviceEditorEthernetIPSlave.EditorPages
{
    using PELTELOR.ElreVia.Core.OnlineHelp;
    using PELTELOR.ElreVia.Core;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using PELTELOR.ElreVia.DeviceEditor;
    using PELTELOR.ElreVia.DeviceEditor.Util;
    using PELTELOR.ElreVia.DeviceObject;

    [AssociatedOnlineHelpTopic("core.deviceeditorethernetipslave.editor.chm::/ethernetip.htm")]
    public partial class EthernetIPPage : UserControl, IEditorPage, IEditorPageAppearance
    {
        private ErrorProvider errorProvider = new ErrorProvider();
        private EthernetIPSlaveEditor editor;
        /// <summary>
        /// Created together with the page; its start and stop events are hooked in register.
        /// </summary>
        private WatchpointMonitor watchpointMonitor = new WatchpointMonitor();
        private EthernetIPSlaveModel configModel;
        private EthernetIPSlaveStatusModel statusModel;
        private UpdateHandler updateHandler;

        public EthernetIPPage()
        {
            InitializeComponent();
        }

        public void register(EthernetIPSlaveEditor editor)
        {
            //configure gui
            IConnector con = editor.ConnectorEditorFrame.GetConnector(editor.ConnectorId, false);
            // Runs before the model is bound, so the bound sizes arrive in spin boxes whose
            // Minimum and Maximum already match the parameters; NumericUpDown rejects a Value
            // outside its range.
            this.configureComponents(con);
            // Stays hidden until the monitor raises StartMonitoring.
            this.currentSettingsGroupBox.Visible = false;

            this.editor = editor;
            //config
            this.configModel = new EthernetIPSlaveModel();
            //bind model
            ((System.ComponentModel.ISupportInitialize)this.ethernetIPSlaveModelBindingSource).BeginInit();
            this.ethernetIPSlaveModelBindingSource.DataSource = this.configModel;
            ((System.ComponentModel.ISupportInitialize)this.ethernetIPSlaveModelBindingSource).EndInit();
            //create status model
            this.statusModel = new EthernetIPSlaveStatusModel();
            //create update handler
            this.updateHandler = new UpdateHandler(editor, this.configModel);
            //create watchpoint monitor
            this.watchpointMonitor.StartMonitoring += delegate(object e, EventArgs o)
            {
                this.currentSettingsGroupBox.Visible = true;
                // Uses the connector captured when register ran.
                this.statusModel.CreateWatchpoints(con);
            };
            this.watchpointMonitor.StopMonitoring += delegate(object e, EventArgs o)
            {
                this.statusModel.RemoveWatchpoints();
                this.currentSettingsGroupBox.Visible = false;
            };
            this.ethernetIPSlaveStatusModelBindingSource.DataSource = this.statusModel;
            //start watchpoint monitoring on monitor mode
            this.watchpointMonitor.Start();
        }

        private void configureComponents(IConnector con) {
            RangeParameter<byte> inputSize = new RangeParameter<byte>();
            inputSize.Parameter = con.HostParameterSet.GetParameter(ParamIDs.InputAssemblySize);
            RangeParameter<byte> outputSize = new RangeParameter<byte>();
            outputSize.Parameter = con.HostParameterSet.GetParameter(ParamIDs.OutputAssemblySize);
            // The limits come from the host parameters looked up by the ParamIDs size keys.
            this.inputSizeNumericUpDown.Minimum = inputSize.Minimum;
            this.inputSizeNumericUpDown.Maximum = inputSize.Maximum;
            this.outputSizeNumericUpDown.Minimum = outputSize.Minimum;
            this.outputSizeNumericUpDown.Maximum = outputSize.Maximum;
        }


        public void unregister(EthernetIPSlaveEditor editor)
        {
            // Monitoring is stopped before the update handler is disposed.
            this.watchpointMonitor.Stop();
            this.updateHandler.Dispose();
        }

        public void Reload()
        {
            // updateHandler is set only by register; EthernetIPSlaveEditor.Reload calls register
            // before it first calls this.
            this.updateHandler.Reload();
        }

        public void Save(bool bCommit)
        {
            // Like Reload, this needs register to have run first.
            this.updateHandler.Save(bCommit);
        }

        #region IEditorPage Member

        public string PageName
        {
            get { return Strings.EthernetIPPageName; }
        }

        #endregion

        #region IEditorPageAppearance Member

        public Icon Icon
        {
            get { return null; }
        }

        #endregion

        #region IEditorPage Member

        public Control Control
        {
            get { return this; }
        }

        #endregion

        #region IEditorPage Member

        public string PageIdentifier
        {
            // Fixed key that identifies this page regardless of the localized PageName.
            get { return "EthernetIPSlaveConfigPage"; }
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created error provider and binding sources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
