/*
 * Hosts two SRDO editor controls, one for receive (RX) and one for transmit (TX) SRDOs, and feeds
 * them from the slave parameter of the assigned editor. The page starts hidden. When the host
 * clears IsHidden, the page builds one shared SRDOInfo from the slave's object dictionary and a
 * template from the profile database or an empty dictionary. It hands both to the two controls,
 * reloads them, and then serves any SRDO properties request queued through OpenSRDOProperties and
 * OpenSRDOComIndex. A committing Save refreshes the config-valid and CRC objects on that SRDOInfo,
 * and UpdateControls lets either control refresh the other's toolbar.
 */
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.ObjectDictionary;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.EditorPages
{
    /// <summary>
    /// Implementes the Safety Editor Page. 
    /// </summary>
    [AssociatedOnlineHelpTopic("core_canbus_configuration_editor.chm::/_fenvavel_edt_canopen_local_device_srdo.htm")]
    public class SRDOPage : SafetyEditorPageBase, IEditorPageAppearance3, IVisibleEditor, IUpdateControls
    {
        /// <summary>
        /// Starts true, so no data is loaded before the page is first shown; Reload and Save both
        /// do nothing while it is set.
        /// </summary>
        private bool _bIsHidden = true;
        #region Constructor

        public SRDOPage()
        {
            InitializeComponent();
        }

        #endregion


        #region IEditorPageAppearance2 Members
        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get
            {
                return _ParentFrame;
            }
            set
            {
                _ParentFrame = value;
            }
        }

        public int ConnectorId
        {
            get
            {
                return _ConnectorId;
            }
            set
            {
                _ConnectorId = value;
            }
        }

        /// <summary>
        /// The receive editor is tried first; the transmit editor is tried only when the receive
        /// editor reports it could not open the given communication index, and its own result is
        /// ignored.
        /// </summary>
        public void TryOpenSRDOProperties(uint uiCommIndex)
        {
            if (!_RSRDOEditor.TryOpenSRDOProperties(uiCommIndex))
            {
                _TSRDOEditor.TryOpenSRDOProperties(uiCommIndex);
            }
        }

        #endregion

        #region implementation of IEditorPage2

        public override Control Control
        {
            get
            {
                return this;
            }
        }

        public override Icon Icon
        {
            get
            {
                return IconHelper.sSafetyIconSmall;
            }
        }

        public override string PageName
        {
            get
            {
                return Strings.SRDOPageName;
            }
        }

        #endregion implementation of IEditorPage2

        #region properties

        public CANopenSafetySlaveDeviceEditor Editor
        {
            get
            {
                return _editor;
            }
            set
            {
                _editor = value;
            }
        }
        // the Editor updates this property by its "ActivateEditorPage" event
        public override uint EditorPagePosition
        {
            get
            {
                return _selectionPosition;
            }
            set
            {
                _selectionPosition = value;
            }

        }

        public override byte EditorPageSelectionIdentifier
        {
            get { return (byte)EditorPageIdentifier.SRDO_PAGE; }
        }


        #endregion

        /// <summary>
        /// Reload the SRDO infos from the slave parameter list if it is already visible.
        /// The editor pages are notified by the IsHidden property if this method should be invoked.
        /// </summary>
        public void Reload()
        {
            // Reload reads _editor, so Editor must be assigned before the page is shown.
            if (!_bIsHidden)
            {
                SafetyCANSlaveParameter sp = _editor.SlaveParameter;
                // A fresh SRDOInfo is built from the current object dictionary on each reload and
                // replaces the one Save later updates.
                _srdoInfo = new SRDOInfo(sp.OD);
                SRDOInfo srdoTemplate;
                // Without a database the template comes from an empty CANObjectDictionary, so the
                // controls always receive a template object.
                if (sp.Database != null)
                {
                    srdoTemplate = new SRDOInfo(sp.Database.ProfileDatabase);
                }
                else srdoTemplate = new SRDOInfo(new PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.CANObjectDictionary());

                // Both controls receive the same SRDOInfo and template instances; every property
                // is assigned before either Reload call, so each control reloads from current
                // data.
                _RSRDOEditor.UpdateControlsEvent = this;
                _RSRDOEditor.SlaveParameter = _editor.SlaveParameter;
                _RSRDOEditor.SRDOInfo = _srdoInfo;
                _RSRDOEditor.SRDOTemplates = srdoTemplate;

                _TSRDOEditor.UpdateControlsEvent = this;
                _TSRDOEditor.SlaveParameter = _editor.SlaveParameter;
                _TSRDOEditor.SRDOInfo = _srdoInfo;
                _TSRDOEditor.SRDOTemplates = srdoTemplate;

                _TSRDOEditor.Reload();
                _RSRDOEditor.Reload();
            }
        }

        /// <summary>
        /// saves the modified data to the current SRDO information. This method
        /// does not create the data of the editing pane.
        /// </summary>
        /// <param name="bCommit"></param>
        /// <returns></returns>
        public bool Save(bool bCommit)
        {
            // Updates happen only on commit, while the page is shown and after a Reload has
            // created _srdoInfo; in every case Save returns true.
            if (bCommit && !_bIsHidden && _srdoInfo != null)
            {
                _srdoInfo.UpdateConfigValidObject(Editor.SlaveParameter.Database);
                _srdoInfo.UpdateCRCObject();
            }
            return true;
        }

        #region IEditorPageAppearance Members

        public string PageIdentifier
        {
            get
            {
                return "SRDOPage";
            }
        }

        #endregion

        #region IEditorPageAppearance2 Members


        /// <summary>
        /// Write-only: going online makes both editor controls read-only, and going offline makes
        /// them editable again.
        /// </summary>
        public bool IsOnline
        {
            set
            {
                _TSRDOEditor.ReadOnly = value;
                _RSRDOEditor.ReadOnly = value;
            }
        }

        public System.Collections.Generic.IList<Control> OnlineModeExcludeList
        {
            get
            {
                // A new list holding both editor controls is built on every call.
                return new List<Control>() { _RSRDOEditor, _TSRDOEditor };
            }
        }

        public bool HasOnlineMode
        {
            get
            {
                return false;
            }
        }

        #endregion

        #region IEditorPageAppearance3 Members

        public bool IsHidden
        {
            get
            {
                return _bIsHidden;
            }
            set
            {
                // Only the hidden-to-shown transition reloads; the flag is cleared first because
                // Reload does nothing while it is set, and the pending request flag is cleared
                // before opening so it is served once.
                if (_bIsHidden && !value)   // if the editor page is requested to be displayed
                {
                    _bIsHidden = value;
                    Reload();
                    if (OpenSRDOProperties)
                    {
                        OpenSRDOProperties = false;
                        TryOpenSRDOProperties(OpenSRDOComIndex);
                    }
                }
                else
                {
                    _bIsHidden = value;
                }
            }
        }
        #endregion

        #region IUpdateControls Members

        public void UpdateControls(Control sender)
        {
            // The control that raised the update is skipped and the other one refreshes its
            // toolbar buttons; a null sender refreshes both.
            if (sender != _TSRDOEditor)
                _TSRDOEditor.OnUpdateToolbarButtons();
            if (sender != _RSRDOEditor)
                _RSRDOEditor.OnUpdateToolbarButtons();

        }

        #endregion

        #region private classes

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SRDOPage));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this._RSRDOEditor = new SRDOEditorControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this._TSRDOEditor = new SRDOEditorControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this._RSRDOEditor);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // _RSRDOEditor
            // 
            resources.ApplyResources(this._RSRDOEditor, "_RSRDOEditor");
            this._RSRDOEditor.Name = "_RSRDOEditor";
            this._RSRDOEditor.ReadOnly = false;
            this._RSRDOEditor.SRDOType = PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.InformationDirection.RX;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this._TSRDOEditor);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // _TSRDOEditor
            // 
            resources.ApplyResources(this._TSRDOEditor, "_TSRDOEditor");
            this._TSRDOEditor.Name = "_TSRDOEditor";
            this._TSRDOEditor.ReadOnly = false;
            this._TSRDOEditor.SRDOType = PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary.InformationDirection.TX;
            // 
            // RemoteDeviceSRDOPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.splitContainer1);
            resources.ApplyResources(this, "$this");
            this.Name = "RemoteDeviceSRDOPage";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private IConnectorEditorFrame _ParentFrame;
        private int _ConnectorId;

        private CANopenSafetySlaveDeviceEditor _editor;
        private uint _selectionPosition;    // the Editor updates this value by its "ActivateEditorPage" event

        /// <summary>
        /// Callers set the index and the flag before the page is shown; the IsHidden setter
        /// consumes them on the next hidden-to-shown transition.
        /// </summary>
        public uint OpenSRDOComIndex = 0u;
        public bool OpenSRDOProperties = false;

        private SRDOInfo _srdoInfo;
        
        private IContainer components = null;

        #region GUI components
        private SplitContainer splitContainer1;
        private SRDOEditorControl _TSRDOEditor;
        private SRDOEditorControl _RSRDOEditor;
        #endregion
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        #endregion
    }
}
