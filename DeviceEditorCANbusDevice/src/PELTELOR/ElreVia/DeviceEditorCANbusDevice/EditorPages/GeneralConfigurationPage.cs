/*
 * Shows and edits the general settings of a CANopen local device: node id, profile, and the EDS
 * identity (vendor and product names, vendor, product and revision numbers). Buttons open dialogs
 * for the I/O, SDO and safety I/O ranges, and others export or install an EDS file. Reload copies
 * values from the editor's SlaveParameter and object dictionary into the controls. Edits flow back
 * through SetProjectChange and _numProfile_ValueChanged, which both do nothing while
 * _bReloadActive is set. A ParameterChanged event from the frame only sets a flag, and the actual
 * Reload waits until the page is shown again through IsHidden.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using System.ComponentModel;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.Forms;


namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages
{
    /// <summary>
    /// general configuration of CANopen Master
    /// </summary>
    [PELTELOR.ElreVia.Core.OnlineHelp.AssociatedOnlineHelpTopic(
        "core_canbus_configuration_editor.chm::/_can_edt_canopen_local_device_general.htm")]
    [PELTELOR.ElreVia.Core.OnlineHelp.AssociatedOnlineHelpTopic(
        "core_canbus_configuration_editor.chm::/general_configuration.htm")]
    public class GeneralConfigurationPage : System.Windows.Forms.UserControl, IEditorPage, IEditorPageAppearance3, IVisibleEditor
    {
        #region members and properties ...
        /// <summary>
        /// Passed to ConnectorEditorFrame.GetConnector in SetProjectChange before any value is
        /// written back.
        /// </summary>
        private int _nConnectorID;
        private IConnectorEditorFrame frame;
        private PELTELOR.ElreVia.DeviceEditorCANbusDevice.CANBusLocalDeviceEditor _editor;
        /// <summary>
        /// Set by frame_ParameterChanged and consumed by the IsHidden setter, so a hidden page
        /// reloads only once when it is shown again.
        /// </summary>
        private bool _bReload = false;
        /// <summary>
        /// True only while Reload runs. The value-changed handlers check it, so filling controls
        /// does not count as a user edit.
        /// </summary>
        private bool _bReloadActive = false;
        private bool _bIsHidden;
        /// <summary>
        /// Read by Reload to disable both groups. Setting it does not reload the page by itself.
        /// </summary>
        private bool _bIsOnline;

        /// <summary>
        /// plugin interface: page name
        /// </summary>
        public string PageName
        {
            get { return PELTELOR.ElreVia.DeviceEditorCANbusDevice.Strings.GeneralConfigPage; }
        }

        /// <summary>
        /// plugin interface: page icon
        /// </summary>
        public System.Drawing.Icon Icon
        {
            get { return null; }
        }

        /// <summary>
        /// plugin interface: control
        /// </summary>
        public Control Control
        {
            get { return this; }
        }

        /// <summary>
        /// plugin interface: page identifier
        /// </summary>
        public string PageIdentifier
        {
            get { return "CANbusLocalDeviceConfigPage"; }
        }

        /// <summary>
        /// plugin interface: connector id
        /// </summary>
        public int ConnectorId
        {
            get { return _nConnectorID; }
            set { _nConnectorID = value; }
        }

        /// <summary>
        /// plugin interface: device editor frame
        /// </summary>
        public IConnectorEditorFrame ConnectorEditorFrame
        {
            set 
            {
                // Assigning null detaches the handler from the frame stored earlier, but the field
                // still keeps that frame.
                if (value == null)
                {
                    frame.ParameterChanged -= new PELTELOR.ElreVia.DeviceObject.ParameterChangedEventHandler(frame_ParameterChanged);
                }
                else
                {
                    // After this subscription, any parameter change reported by the frame marks
                    // the page for a deferred reload.
                    frame = value;
                    frame.ParameterChanged += new PELTELOR.ElreVia.DeviceObject.ParameterChangedEventHandler(frame_ParameterChanged);
                }
            }
            get { return frame; }
        }

        /// <summary>
        /// the canbus editor
        /// </summary>
        public CANBusLocalDeviceEditor Editor
        {
            get { return _editor; }
            set { _editor = value; }
        }

        #endregion

        private IContainer components;
        private PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox _grpGeneral;
        private NumericUpDown _numNodeId;
        private Label label1;
        private HighQualitySmoothPictureBox pictureBox1;
        private Button _btEditSDOParam;
        private Button _btEditIO;
        private PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox _grpEDSFile;
        private TextBox _tbVendorName;
        private Label label2;
        private Label label6;
        private Label label5;
        private TextBox _tbProductName;
        private Label label4;
        private Label label3;
        private Button _btInstallToRepo;
        private NumericUpDown _numRevisionNumber;
        private NumericUpDown _numProductNumber;
        private NumericUpDown _numVendorNumber;
        private OpenFileDialog _openFileDialog;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown _numProfile;
        private System.Windows.Forms.Button _btEditSafetyIo;
        private System.Windows.Forms.Button _btSaveEDS;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TableLayoutPanel _tblEdsIdentification;

        /// <summary>
        /// constructor
        /// </summary>
        public GeneralConfigurationPage()
        {
            InitializeComponent();
        }


        /// <summary>
        /// update controls
        /// </summary>
        public void Reload()
        {
            try
            {
                // Raised before any control value is assigned, because each assignment below fires
                // ValueChanged or TextChanged. Without it, SetProjectChange would write
                // half-loaded values back into SlaveParameter.
                _bReloadActive = true;
                _numNodeId.Minimum = 1;
                _numNodeId.Maximum = 127; 
                _numProductNumber.Minimum = 0;
                // Ranges are set on every reload so that any uint identity value fits.
                // UInt32.MaxValue is 4294967295, and a NumericUpDown throws when given a value
                // outside its range.
                _numProductNumber.Maximum = UInt32.MaxValue;
                _numVendorNumber.Minimum = 0;
                _numVendorNumber.Maximum = UInt32.MaxValue; 
                _numRevisionNumber.Minimum = 0;
                _numRevisionNumber.Maximum = UInt32.MaxValue;

                // Hidden by default and shown again only for a safety configuration whose version
                // passes the check below.
                _btEditSafetyIo.Visible = false;

                if (_editor != null)
                {
                    // Both groups are disabled when no device description is available or the page
                    // is online.
                    _grpGeneral.Enabled = _editor.SlaveParameter.IsDevdescAvailable && !IsOnline;
                    _tblEdsIdentification.Enabled = _editor.SlaveParameter.IsDevdescAvailable && !IsOnline;

                    // if configuration is for safety, then enable access to safety IO Mappings
                    if (_editor.SlaveParameter.IsSafety)
                    {
			            Version version = ConfigVersionManager.GetSafetyConfigVersion(_editor.ConnectorEditorFrame.GetAssociatedDeviceObject(false));
                        _btEditSafetyIo.Visible = (version != null && version >= new Version(3, 5, 11, 0));
                    }

                    // node id
                    if (_editor.SlaveParameter.uiNodeID < _numNodeId.Minimum)
                    {
                        // The stored node id is clamped into 1..127 for display: a stored 0 shows
                        // as 1 and 200 shows as 127. The clamped value is not written back here,
                        // because _bReloadActive blocks SetProjectChange.
                        _numNodeId.Value = _numNodeId.Minimum;
                    }
                    else if (_editor.SlaveParameter.uiNodeID > _numNodeId.Maximum)
                    {
                        _numNodeId.Value = _numNodeId.Maximum;
                    }
                    else
                    {
                        _numNodeId.Value = _editor.SlaveParameter.uiNodeID;
                    }
                    // The node id can be edited only with ReadWrite access. Product and vendor
                    // names follow the same rule below.
                    _numNodeId.Enabled = (_editor.SlaveParameter.nodeIdAccess == AccessRight.ReadWrite);
                    // product name
                    _tbProductName.Text = _editor.SlaveParameter.stProductName;
                    _tbProductName.Enabled = _editor.SlaveParameter.ProductNameAccess == AccessRight.ReadWrite;
                    // vendor name
                    _tbVendorName.Text = _editor.SlaveParameter.stVendorName;
                    _tbVendorName.Enabled = _editor.SlaveParameter.vendorNameAccess == AccessRight.ReadWrite;

                    // IdentityObject reads vendor, product and revision from the object
                    // dictionary. A null VendorObj, ProductObj or RevisionObj means the entry is
                    // absent, and then the matching control is disabled whatever its access right
                    // says.
                    IdentityObject identity = new IdentityObject(_editor.SlaveParameter.OD);
                    // vendor number
                    _numVendorNumber.Value = identity.uiVendorID;

                    if(identity.VendorObj != null)
                    {
                        _numVendorNumber.Enabled = _editor.SlaveParameter.VendorNumberAccess == AccessRight.ReadWrite;
                    }
                    else
                    {
                        _numVendorNumber.Enabled = false;
                    }
                    // product number
                    _numProductNumber.Value = identity.uiProductCode;

                    if (identity.ProductObj != null)
                    {
                        _numProductNumber.Enabled = _editor.SlaveParameter.ProductNumberAccess == AccessRight.ReadWrite;
                    }
                    else
                    {
                        _numProductNumber.Enabled = false;
                    }
                    // revision number
                    _numRevisionNumber.Value = identity.uiRevision;
                    
                    if (identity.RevisionObj != null)
                    {
                        _numRevisionNumber.Enabled = _editor.SlaveParameter.RevisionNumberAccess == AccessRight.ReadWrite;
                    }
                    else
                    {
                        _numRevisionNumber.Enabled = false;
                    }

                    // profile
                    ISimpleObject deviceTypeObj = _editor.SlaveParameter.OD.GetObject(0x1000) as ISimpleObject;

                    // Without object 0x1000 the profile control is disabled and keeps its previous
                    // value, which is the designer value 401 on a first load.
                    if (deviceTypeObj == null)
                    {
                        _numProfile.Enabled = false;
                    }
                    else
                    {
                        // Only the low 16 bits of the 0x1000 value are shown. For example,
                        // 0x000F0191 displays as 0x0191, which is 401.
                        _numProfile.Value = (int)((ODValueConverter.GetUIntValue(deviceTypeObj, 0) & 0xFFFF));
                    }
                }
            }
            catch
            {
                // Any exception ends the reload quietly and leaves the remaining controls
                // unchanged. The finally block still clears _bReloadActive.
                return;
            }
            finally
            {
                _bReloadActive = false;
            }
        }

        #region events
        private void frame_ParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            // Reloading is deferred and happens in the IsHidden setter once the page becomes
            // visible.
            _bReload = true;
        }

        private void _btEditIO_Click(object sender, EventArgs e)
        {
            // The dialog's result is applied only when the user confirms with OK and the dialog
            // reports a change.
            using (FormEditIORange dlg = new FormEditIORange(_editor.SlaveParameter))
            {  
                if (dlg.ShowDialog(APEnvironment.FrameForm) == DialogResult.OK)
                {
                    if (dlg.bConfigChanged)
                    {
                        // SetProjectChange runs first. It writes all current control values and
                        // sets bChanged, then the new ranges are stored and the editor saves.
                        this.SetProjectChange(this, new EventArgs());
                        _editor.SlaveParameter.IoRangeMgr.IoRanges = dlg.IoRangeList;
                        _editor.Save(true);
                    }
                }
            }
        }

        private void _btEditSDOParam_Click(object sender, System.EventArgs e)
        {
            using (FormEditSDORange dlg = new FormEditSDORange(_editor.SlaveParameter))
            {
                //make a deep copy of the sdo range because form can modify the sdo values 
                List<SDOParameter> paramList = new List<SDOParameter>();

                foreach (SDOParameter param in _editor.SlaveParameter.SdoRangeMgr.SDORanges)
                {
                    // The dialog edits these clones, so cancelling or closing without a change
                    // leaves the stored SDO parameters untouched.
                    paramList.Add(param.Clone() as SDOParameter);
                }

                dlg.SdoRangeList = paramList;

                if (dlg.ShowDialog(APEnvironment.FrameForm) == DialogResult.OK)
                {
                    if (dlg.bConfigChanged)
                    {
                        this.SetProjectChange(this, new EventArgs());
                        // The stored list is replaced by the dialog's list only on OK with a
                        // change, followed by a save.
                        _editor.SlaveParameter.SdoRangeMgr.SDORanges = dlg.SdoRangeList;
                        _editor.Save(true);
                    }
                }
            }
        }

        /// <summary>
        /// Handler for every node id, name and identity control. Whichever control fired, it writes
        /// all of these fields back at once, so the controls and SlaveParameter stay in step.
        /// </summary>
        private void SetProjectChange(object sender, EventArgs e)
        {
            if (!_bReloadActive)
            {
                this.ConnectorEditorFrame.GetConnector(this.ConnectorId, true);

                if(_editor != null)
                {
                    _editor.SlaveParameter.bChanged = true;
                    // The control range keeps this cast within 1..127.
                    _editor.SlaveParameter.uiNodeID = (uint)_numNodeId.Value;
                    _editor.SlaveParameter.stProductName = _tbProductName.Text;
                    _editor.SlaveParameter.stVendorName = _tbVendorName.Text;
                    // Identity numbers are stored as decimal strings in DefaultValue. For example,
                    // a vendor number of 4660 becomes "4660".
                    IdentityObject identity = new IdentityObject(_editor.SlaveParameter.OD);
                    if (identity.VendorObj != null)
                    {
                        identity.VendorObj.DefaultValue = _numVendorNumber.Value.ToString();
                    }
                    if (identity.ProductObj != null)
                    {
                        identity.ProductObj.DefaultValue = _numProductNumber.Value.ToString();
                    }
                    if (identity.RevisionObj != null)
                    {
                        identity.RevisionObj.DefaultValue = _numRevisionNumber.Value.ToString();
                    }
                    // Object 0x1008, when present, receives the product name too, so both hold the
                    // same text.
                    ISimpleObject deviceNameObj = _editor.SlaveParameter.OD.GetObject(0x1008) as ISimpleObject;
                    if(deviceNameObj != null)
                    {
                        deviceNameObj.DefaultValue = _tbProductName.Text;
                    }
                }
            }
        }

        /// <summary>
        /// plugin interface: visibility status
        /// </summary>
        public bool IsHidden
        {
            set
            {
                _bIsHidden = value;
                // A reload happens only when the page becomes visible and a parameter change is
                // pending. The flag is cleared first, so each pending change causes one reload.
                if (!_bIsHidden && _bReload)
                {
                    _bReload = false;
                    this.Reload();
                }
            }
            get
            {
                return _bIsHidden;
            }
        }

        /// <summary>
        /// plugin interface: Excluded Controls from EditMode
        /// </summary>
        public IList<Control> OnlineModeExcludeList
        {
            get
            {
                // A new list is built on each call, naming the EDS save and install buttons.
                return new List<Control>
                {
                    { _btInstallToRepo }, { _btSaveEDS }
                };
            }
        }

        /// <summary>
        /// plugin interface: OnlineModus editor Property
        /// </summary>
        public bool IsOnline
        {
            get
            {
                return _bIsOnline;
            }
            set
            {
                // Only stores the flag. The enabled state of the groups changes at the next
                // Reload.
                _bIsOnline = value;
            }
        }

        /// <summary>
        /// plugin interface: the page has no online mode
        /// </summary>
        public bool HasOnlineMode { get { return false; } }

        #endregion

        private void _btLoadEDS_Click(object sender, System.EventArgs e)
        {
        }

        private void _numProfile_ValueChanged(object sender, System.EventArgs e)
        {
            // Skipped during Reload, so that showing the low 16 bits does not rewrite object
            // 0x1000.
            if (!_bReloadActive)
            {
                // device type 
                ISimpleObject deviceTypeObj = _editor.SlaveParameter.OD.GetObject(0x1000) as ISimpleObject;

                if (deviceTypeObj != null)
                {
                    // The upper 16 bits are kept and the lower 16 bits are replaced by the
                    // profile, whose Maximum of 65535 fits 16 bits. For example, 0x00030191 with
                    // profile 402 (0x192) becomes 0x00030192, stored as "0x30192" because the X
                    // format adds no padding.
                    UInt32 deviceTypeVal = ODValueConverter.GetUIntValue(deviceTypeObj, 0);
                    deviceTypeVal &= 0xFFFF0000;
                    deviceTypeVal |= (UInt32)_numProfile.Value;
                    deviceTypeObj.DefaultValue = "0x" + deviceTypeVal.ToString("X");
                }
            }
        }

        #region Safety

        /// <summary>
        /// event handler for button click-event of the EditSafetyIo button: display the dialog to show the safety related I/O mapping
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void EditSafetyIo_Click(object sender, System.EventArgs e)
        {
            // safety editor available
            if (_editor.SafetyEditor != null)
            {
                // Without a SafetyEditor the click does nothing. Otherwise the dialog edits the
                // safety editor's SlaveParameter, and the result is applied only on OK with a
                // change.
                using (FormEditSafetyIORange dlg = new FormEditSafetyIORange(_editor.SafetyEditor.SlaveParameter))
                {  
                    if (dlg.ShowDialog(APEnvironment.FrameForm) == DialogResult.OK)
                    {
                        if (dlg.bConfigChanged)
                        {
                            // Same order as the other dialogs: control values are written and
                            // marked changed first, then the safety ranges are stored and the
                            // editor saves.
                            this.SetProjectChange(this, new EventArgs());
                            _editor.SafetyEditor.SlaveParameter.SafetyIoRangeMgr.IoRanges = dlg.IoRangeList;
                            _editor.Save(true);
                        }
                    }
                }
            } // editor
        }

        #endregion

        /// <summary>
        /// export eds file for safety-slave
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _btSaveEDS_Click(object sender, EventArgs e)
        {
            // save the local node before we export the eds file
            _editor.Save(true);

            // The export uses SlaveParameter after the save above and passes the product name to
            // ExportEDSFile.
            EDSExport export = new EDSExport(Editor.SlaveParameter);
            export.ExportEDSFile(_editor.SlaveParameter.stProductName);
        }

        private void _btInstallToRepo_Click(object sender, EventArgs e)
        {
            // save the local node before we export the eds file
            _editor.Save(true);

            // Saves first, like the export button, then installs the device described by the saved
            // SlaveParameter.
            EDSExport export = new EDSExport(Editor.SlaveParameter);
            export.InstallDevice();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer-created components container is disposed here, before the base
            // control cleans up.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralConfigurationPage));
            this._openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this._grpEDSFile = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this._btSaveEDS = new System.Windows.Forms.Button();
            this._numRevisionNumber = new System.Windows.Forms.NumericUpDown();
            this._numProductNumber = new System.Windows.Forms.NumericUpDown();
            this._numVendorNumber = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._tbProductName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this._btInstallToRepo = new System.Windows.Forms.Button();
            this._tbVendorName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this._grpGeneral = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this._btEditSafetyIo = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this._numProfile = new System.Windows.Forms.NumericUpDown();
            this.pictureBox1 = new PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.HighQualitySmoothPictureBox();
            this._btEditSDOParam = new System.Windows.Forms.Button();
            this._btEditIO = new System.Windows.Forms.Button();
            this._numNodeId = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this._tblEdsIdentification = new System.Windows.Forms.TableLayoutPanel();
            this._grpEDSFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numRevisionNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numProductNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numVendorNumber)).BeginInit();
            this._grpGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numProfile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numNodeId)).BeginInit();
            this._tblEdsIdentification.SuspendLayout();
            this.SuspendLayout();
            // 
            // _openFileDialog
            // 
            resources.ApplyResources(this._openFileDialog, "_openFileDialog");
            // 
            // _grpEDSFile
            // 
            this._grpEDSFile.BackColor = System.Drawing.Color.Transparent;
            this._grpEDSFile.Collapsible = true;
            this._grpEDSFile.Controls.Add(this._tblEdsIdentification);
            this._grpEDSFile.Controls.Add(this._btSaveEDS);
            this._grpEDSFile.Controls.Add(this._btInstallToRepo);
            this._grpEDSFile.ExpandedHeight = 201;
            resources.ApplyResources(this._grpEDSFile, "_grpEDSFile");
            this._grpEDSFile.HeaderFont = new System.Drawing.Font("Tahoma", 9.75F);
            this._grpEDSFile.HeaderTooltip = null;
            this._grpEDSFile.Name = "_grpEDSFile";
            // 
            // _btSaveEDS
            // 
            resources.ApplyResources(this._btSaveEDS, "_btSaveEDS");
            this._btSaveEDS.Name = "_btSaveEDS";
            this._btSaveEDS.UseVisualStyleBackColor = true;
            this._btSaveEDS.Click += new System.EventHandler(this._btSaveEDS_Click);
            // 
            // _numRevisionNumber
            // 
            resources.ApplyResources(this._numRevisionNumber, "_numRevisionNumber");
            this._numRevisionNumber.Name = "_numRevisionNumber";
            this._numRevisionNumber.ValueChanged += new System.EventHandler(this.SetProjectChange);
            // 
            // _numProductNumber
            // 
            resources.ApplyResources(this._numProductNumber, "_numProductNumber");
            this._numProductNumber.Name = "_numProductNumber";
            this._numProductNumber.ValueChanged += new System.EventHandler(this.SetProjectChange);
            // 
            // _numVendorNumber
            // 
            resources.ApplyResources(this._numVendorNumber, "_numVendorNumber");
            this._numVendorNumber.Name = "_numVendorNumber";
            this._numVendorNumber.ValueChanged += new System.EventHandler(this.SetProjectChange);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _tbProductName
            // 
            resources.ApplyResources(this._tbProductName, "_tbProductName");
            this._tbProductName.Name = "_tbProductName";
            this._tbProductName.TextChanged += new System.EventHandler(this.SetProjectChange);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _btInstallToRepo
            // 
            resources.ApplyResources(this._btInstallToRepo, "_btInstallToRepo");
            this._btInstallToRepo.Name = "_btInstallToRepo";
            this._btInstallToRepo.UseVisualStyleBackColor = true;
            this._btInstallToRepo.Click += new System.EventHandler(this._btInstallToRepo_Click);
            // 
            // _tbVendorName
            // 
            resources.ApplyResources(this._tbVendorName, "_tbVendorName");
            this._tbVendorName.Name = "_tbVendorName";
            this._tbVendorName.TextChanged += new System.EventHandler(this.SetProjectChange);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _grpGeneral
            // 
            this._grpGeneral.BackColor = System.Drawing.Color.Transparent;
            this._grpGeneral.Controls.Add(this._btEditSafetyIo);
            this._grpGeneral.Controls.Add(this.label7);
            this._grpGeneral.Controls.Add(this._numProfile);
            this._grpGeneral.Controls.Add(this.pictureBox1);
            this._grpGeneral.Controls.Add(this._btEditSDOParam);
            this._grpGeneral.Controls.Add(this._btEditIO);
            this._grpGeneral.Controls.Add(this._numNodeId);
            this._grpGeneral.Controls.Add(this.label1);
            this._grpGeneral.ExpandedHeight = 134;
            resources.ApplyResources(this._grpGeneral, "_grpGeneral");
            this._grpGeneral.HeaderFont = new System.Drawing.Font("Tahoma", 9.75F);
            this._grpGeneral.HeaderTooltip = null;
            this._grpGeneral.Name = "_grpGeneral";
            // 
            // _btEditSafetyIo
            // 
            this._btEditSafetyIo.BackColor = System.Drawing.Color.Transparent;
            this._btEditSafetyIo.Image = PELTELOR.ElreVia.DeviceEditorCANbusDevice.Icons.safety;
            resources.ApplyResources(this._btEditSafetyIo, "_btEditSafetyIo");
            this._btEditSafetyIo.Name = "_btEditSafetyIo";
            this._btEditSafetyIo.UseVisualStyleBackColor = false;
            this._btEditSafetyIo.Click += new System.EventHandler(this.EditSafetyIo_Click);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // _numProfile
            // 
            resources.ApplyResources(this._numProfile, "_numProfile");
            this._numProfile.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._numProfile.Name = "_numProfile";
            this._numProfile.Value = new decimal(new int[] {
            401,
            0,
            0,
            0});
            this._numProfile.ValueChanged += new System.EventHandler(this._numProfile_ValueChanged);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // _btEditSDOParam
            // 
            resources.ApplyResources(this._btEditSDOParam, "_btEditSDOParam");
            this._btEditSDOParam.Name = "_btEditSDOParam";
            this._btEditSDOParam.UseVisualStyleBackColor = true;
            this._btEditSDOParam.Click += new System.EventHandler(this._btEditSDOParam_Click);
            // 
            // _btEditIO
            // 
            resources.ApplyResources(this._btEditIO, "_btEditIO");
            this._btEditIO.Name = "_btEditIO";
            this._btEditIO.UseVisualStyleBackColor = true;
            this._btEditIO.Click += new System.EventHandler(this._btEditIO_Click);
            // 
            // _numNodeId
            // 
            resources.ApplyResources(this._numNodeId, "_numNodeId");
            this._numNodeId.Maximum = new decimal(new int[] {
            127,
            0,
            0,
            0});
            this._numNodeId.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numNodeId.Name = "_numNodeId";
            this._numNodeId.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._numNodeId.ValueChanged += new System.EventHandler(this.SetProjectChange);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.DefaultExt = "eds";
            resources.ApplyResources(this.saveFileDialog1, "saveFileDialog1");
            // 
            // _tblEdsIdentification
            // 
            resources.ApplyResources(this._tblEdsIdentification, "_tblEdsIdentification");
            this._tblEdsIdentification.Controls.Add(this._tbVendorName, 1, 0);
            this._tblEdsIdentification.Controls.Add(this._numVendorNumber, 1, 1);
            this._tblEdsIdentification.Controls.Add(this.label6, 0, 4);
            this._tblEdsIdentification.Controls.Add(this._numRevisionNumber, 1, 4);
            this._tblEdsIdentification.Controls.Add(this.label3, 0, 1);
            this._tblEdsIdentification.Controls.Add(this._numProductNumber, 1, 3);
            this._tblEdsIdentification.Controls.Add(this.label5, 0, 3);
            this._tblEdsIdentification.Controls.Add(this._tbProductName, 1, 2);
            this._tblEdsIdentification.Controls.Add(this.label4, 0, 2);
            this._tblEdsIdentification.Controls.Add(this.label2, 0, 0);
            this._tblEdsIdentification.Name = "_tblEdsIdentification";
            // 
            // GeneralConfigurationPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._grpEDSFile);
            this.Controls.Add(this._grpGeneral);
            this.Name = "GeneralConfigurationPage";
            this._grpEDSFile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._numRevisionNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numProductNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numVendorNumber)).EndInit();
            this._grpGeneral.ResumeLayout(false);
            this._grpGeneral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numProfile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numNodeId)).EndInit();
            this._tblEdsIdentification.ResumeLayout(false);
            this._tblEdsIdentification.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
