/*
 * Dialog for editing one process data object's COB-ID, RTR flag, transmission type, sync count,
 * event time and inhibit time. SetFormData must run first: it stores the node id and object, fills
 * the controls and the transmission type list, and resets the change flag raised while filling
 * them. The COB-ID box is re-evaluated on every edit; a parse error is shown on the box and
 * disables OK, and the resolved value is shown in hex and decimal. GetFormData copies the control
 * values back into a PDO object and re-parses the COB-ID only if it was edited and has no error.
 */
using System;
using System.Windows.Forms;

using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.MathFunctions;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages;
using EPDOType = PELTELOR.ElreVia.DeviceEditorCANbusDevice.EditorPages.PDOType;

using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.PDO
{
    public class PDOPropertiesForm : Form
    {
        #region private members

        private Button _btOK;
        private Button _btCancel;
        private Label label1;
        private Label label2;
        private ComboBox _cbbTransmissionType;
        private Label label3;
        private Label label4;
        private Label label5;
        private NumericUpDown _numNumberOfSyncs;
        private NumericUpDown _numEventTime;
        private NumericUpDown _numInhibitTime;
        private ExtendedErrorProvider errorProvider1;
        private CheckBox _ckbRTR;
        private TextBox _tbCOBID;
        private Label _lblCOBIDResult;
        private CheckBox _chkInhibitTimeSupported;
        private CheckBox _chkEventTimeSupported;
        
        /// <summary>
        /// Follow the two supported check boxes; the transmission type handler enables a time box
        /// only when its flag is set.
        /// </summary>
        private bool _bPDOEventTimerAvailable;
        private bool _bPDOInhibitTimerAvailable;
        /// <summary>
        /// Read from the object on load and written back unchanged, since no control edits it.
        /// </summary>
        private bool _bPDOEnabled;

        /// <summary>
        /// Node id used by the live COB-ID formula check; stays 1 until SetFormData replaces it.
        /// </summary>
        private uint _uiNodeId = 1;

        /// <summary>
        /// affected PDO
        /// </summary>
        private PDOObject _pdo;

        /// <summary>
        /// Set by every COB-ID text edit and RTR toggle; GetFormData re-parses the COB-ID text only
        /// when it is true.
        /// </summary>
        private bool _bCobIdChange;

        #endregion

        #region construction

        /// <summary>
        /// Initializes a new instance of the PDOPropertiesForm class.
        /// </summary>
        public PDOPropertiesForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion

        #region designer code

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PDOPropertiesForm));
            this._btOK = new System.Windows.Forms.Button();
            this._btCancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this._cbbTransmissionType = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this._numNumberOfSyncs = new System.Windows.Forms.NumericUpDown();
            this._numEventTime = new System.Windows.Forms.NumericUpDown();
            this._numInhibitTime = new System.Windows.Forms.NumericUpDown();
            this._ckbRTR = new System.Windows.Forms.CheckBox();
            this._tbCOBID = new System.Windows.Forms.TextBox();
            this._lblCOBIDResult = new System.Windows.Forms.Label();
            this._chkEventTimeSupported = new System.Windows.Forms.CheckBox();
            this._chkInhibitTimeSupported = new System.Windows.Forms.CheckBox();
            this.errorProvider1 = new PELTELOR.ElreVia.DeviceEditorCANbusDevice.Controls.ExtendedErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this._numNumberOfSyncs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numEventTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numInhibitTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // _btOK
            // 
            resources.ApplyResources(this._btOK, "_btOK");
            this._btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this._btOK.Name = "_btOK";
            // 
            // _btCancel
            // 
            resources.ApplyResources(this._btCancel, "_btCancel");
            this._btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this._btCancel.Name = "_btCancel";
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // _cbbTransmissionType
            // 
            this._cbbTransmissionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._cbbTransmissionType, "_cbbTransmissionType");
            this._cbbTransmissionType.Name = "_cbbTransmissionType";
            this._cbbTransmissionType.SelectedIndexChanged += new System.EventHandler(this._cbbTransmissionType_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // _numNumberOfSyncs
            // 
            resources.ApplyResources(this._numNumberOfSyncs, "_numNumberOfSyncs");
            this._numNumberOfSyncs.Name = "_numNumberOfSyncs";
            // 
            // _numEventTime
            // 
            resources.ApplyResources(this._numEventTime, "_numEventTime");
            this._numEventTime.Name = "_numEventTime";
            // 
            // _numInhibitTime
            // 
            resources.ApplyResources(this._numInhibitTime, "_numInhibitTime");
            this._numInhibitTime.Name = "_numInhibitTime";
            // 
            // _ckbRTR
            // 
            resources.ApplyResources(this._ckbRTR, "_ckbRTR");
            this._ckbRTR.Name = "_ckbRTR";
            this._ckbRTR.UseVisualStyleBackColor = true;
            this._ckbRTR.CheckedChanged += new System.EventHandler(this._ckbRTR_CheckedChanged);
            // 
            // _tbCOBID
            // 
            this._tbCOBID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            resources.ApplyResources(this._tbCOBID, "_tbCOBID");
            this._tbCOBID.Name = "_tbCOBID";
            this._tbCOBID.TextChanged += new System.EventHandler(this._tbCobId_ValueChanged);
            // 
            // _lblCOBIDResult
            // 
            resources.ApplyResources(this._lblCOBIDResult, "_lblCOBIDResult");
            this._lblCOBIDResult.Name = "_lblCOBIDResult";
            // 
            // _chkEventTimeSupported
            // 
            resources.ApplyResources(this._chkEventTimeSupported, "_chkEventTimeSupported");
            this._chkEventTimeSupported.Name = "_chkEventTimeSupported";
            this._chkEventTimeSupported.UseVisualStyleBackColor = true;
            this._chkEventTimeSupported.CheckedChanged += new System.EventHandler(this._chkEventTimeSupported_CheckedChanged);
            // 
            // _chkInhibitTimeSupported
            // 
            resources.ApplyResources(this._chkInhibitTimeSupported, "_chkInhibitTimeSupported");
            this._chkInhibitTimeSupported.Name = "_chkInhibitTimeSupported";
            this._chkInhibitTimeSupported.UseVisualStyleBackColor = true;
            this._chkInhibitTimeSupported.CheckedChanged += new System.EventHandler(this._chkSupportInhibitTime_CheckedChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.AssociatedControl = null;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.WarningIcon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.WarningIcon")));
            // 
            // PDOPropertiesForm
            // 
            this.AcceptButton = this._btOK;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this._btCancel;
            this.Controls.Add(this._chkInhibitTimeSupported);
            this.Controls.Add(this._chkEventTimeSupported);
            this.Controls.Add(this._lblCOBIDResult);
            this.Controls.Add(this._tbCOBID);
            this.Controls.Add(this._ckbRTR);
            this.Controls.Add(this.label5);
            this.Controls.Add(this._numInhibitTime);
            this.Controls.Add(this._numEventTime);
            this.Controls.Add(this._numNumberOfSyncs);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this._cbbTransmissionType);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PDOPropertiesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this._numNumberOfSyncs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numEventTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numInhibitTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region public methods

        public void SetFormData( CANObjectDictionary OD, PDOObject pdo, uint uiNodeId )
        {
            _pdo = pdo;
            _uiNodeId = uiNodeId;

            // Cob-Id
            _bPDOEnabled = _pdo.COBID.bEnabled;
            if ( pdo.COBID.bIsFormula == true )
            {
                this._tbCOBID.Text = pdo.COBID.SimpleFormula;
            }
            else
            {
                // A plain id is shown as a hex literal with the 16# prefix, e.g. 0x181 becomes
                // 16#181.
                this._tbCOBID.Text = "16#" + pdo.COBID.uiCANID.ToString( "X" );
            }

            // RTR
            this._ckbRTR.Checked = pdo.COBID.bRTR;
            this._ckbRTR.Visible = (pdo.Type == DeviceEditorCANbusDevice.EditorPages.PDOType.TPDO);

            // TextChanged fires only when the text differs, so this explicit call makes sure the
            // box is validated with the new node id and the result label is filled.
            _tbCobId_ValueChanged( null, null );

            // Filling the text box and RTR box above may have raised their change handlers;
            // clearing the flag means that opening the dialog and pressing OK does not rewrite the
            // COB-ID.
            _bCobIdChange = false;

            // TransmissionType
            // Number of Syncs
            this._numNumberOfSyncs.Minimum = 1;
            // The sync count is stored directly as the transmission type byte, so its range
            // matches the 1-240 entry.
            this._numNumberOfSyncs.Maximum = 240;
            this._numNumberOfSyncs.Increment = 1;

            // Event time
            this._numEventTime.Minimum = 0;
            this._numEventTime.Maximum = 65535;
            this._numEventTime.Increment = 10;

            // Inhinit time
            this._numInhibitTime.Minimum = 0;
            this._numInhibitTime.Maximum = 65535;
            this._numInhibitTime.Increment = 10;

            this._cbbTransmissionType.Items.Add( Strings.TransmissionType0 );
            this._cbbTransmissionType.Items.Add( Strings.TransmissionType1_240 );
            // The 252 and 253 entries are offered only for a TPDO.
            if ( pdo.Type == DeviceEditorCANbusDevice.EditorPages.PDOType.TPDO )
            {
                this._cbbTransmissionType.Items.Add( Strings.TransmissionType252 );
                this._cbbTransmissionType.Items.Add( Strings.TransmissionType253 );
            }

            this._cbbTransmissionType.Items.Add( Strings.TransmissionType254 );
            this._cbbTransmissionType.Items.Add( Strings.TransmissionType255 );

            // Selecting an item raises SelectedIndexChanged, which enables the sync box only for
            // the 1-240 entry. An RPDO holding 252 falls back to the 1-240 entry, and one holding
            // 253 falls back to the 254 entry, since its list lacks those entries.
            switch ( pdo.byTransmissionType )
            {
                case 0:
                    this._cbbTransmissionType.SelectedItem = Strings.TransmissionType0;
                    break;
                case 252:
                    if ( pdo.Type == DeviceEditorCANbusDevice.EditorPages.PDOType.TPDO )
                        this._cbbTransmissionType.SelectedItem = Strings.TransmissionType252;
                    else
                        this._cbbTransmissionType.SelectedItem = Strings.TransmissionType1_240;
                    break;
                case 253:
                    if ( pdo.Type == DeviceEditorCANbusDevice.EditorPages.PDOType.TPDO )
                        this._cbbTransmissionType.SelectedItem = Strings.TransmissionType253;
                    else
                        this._cbbTransmissionType.SelectedItem = Strings.TransmissionType254;
                    break;
                case 254:
                    this._cbbTransmissionType.SelectedItem = Strings.TransmissionType254;
                    break;
                case 255:
                    this._cbbTransmissionType.SelectedItem = Strings.TransmissionType255;
                    break;
                default:
                    this._cbbTransmissionType.SelectedItem = Strings.TransmissionType1_240;
                    break;
            }

            // Overrides the enabling done by the selection handler: an RPDO stored as 252 shows
            // the 1-240 entry, but its sync box stays disabled at the minimum of 1.
            if ( pdo.byTransmissionType > 0 && pdo.byTransmissionType <= 240 )
            {
                this._numNumberOfSyncs.Enabled = true;
                this._numNumberOfSyncs.Value = pdo.byTransmissionType;
            }
            else
            {
                this._numNumberOfSyncs.Enabled = false;
            }

            // Event Time
            this._numEventTime.Enabled = false;
            
            // Inhibit Time
            this._numInhibitTime.Enabled = false;

            if ( pdo.Type == DeviceEditorCANbusDevice.EditorPages.PDOType.TPDO )
            {
                this._chkEventTimeSupported.Enabled = true;
                this._chkInhibitTimeSupported.Enabled = true;
                this._chkEventTimeSupported.Checked = pdo.EventTimeSupported;
                this._chkInhibitTimeSupported.Checked = pdo.InhibitTimeSupported;
            }
            else
            {
                this._chkEventTimeSupported.Enabled = false;
                this._chkInhibitTimeSupported.Enabled = false;
            }

            // NumericUpDown throws if a stored time falls outside the 0 to 65535 range set above.
            this._numEventTime.Value = pdo.uiEventTime;
            this._numInhibitTime.Value = pdo.uiInhibitTime;
        }

        public void GetFormData( PDOObject pdo )
        {
            // If the COB-ID was not edited or the box still shows an error, the stored id and
            // formula flag stay as they were.
            if ( _bCobIdChange == true && errorProvider1.GetError( this._tbCOBID ) == "" )
            {
                bool bFailure;
                pdo.COBID.bIsFormula = COBIDFormulaParser.NeedsCalculation( this._tbCOBID.Text, out bFailure );
                // Text that the parser fails to classify is treated as a plain value.
                if ( bFailure == true )
                    pdo.COBID.bIsFormula = false;

                uint uiID;
                COBIDFormulaParser.CalculateCOBID( 0, this._tbCOBID.Text, out uiID );
                pdo.COBID.uiCOBID = uiID;

            }
            pdo.COBID.bEnabled = _bPDOEnabled;
            pdo.COBID.bRTR = _ckbRTR.Checked;
            pdo.EventTimeSupported = _chkEventTimeSupported.Checked;
            pdo.InhibitTimeSupported = _chkInhibitTimeSupported.Checked;
            pdo.uiInhibitTime = (uint)_numInhibitTime.Value;
            pdo.uiEventTime = (uint)_numEventTime.Value;

            // The 1-240 entry stores the sync count itself, e.g. 10 syncs are written as type 10.
            if ( this._cbbTransmissionType.SelectedItem.ToString() == Strings.TransmissionType0 )
            {
                pdo.byTransmissionType = 0;
            }

            if ( this._cbbTransmissionType.SelectedItem.ToString() == Strings.TransmissionType252 )
            {
                pdo.byTransmissionType = 252;
            }

            if ( this._cbbTransmissionType.SelectedItem.ToString() == Strings.TransmissionType253 )
            {
                pdo.byTransmissionType = 253;
            }

            if ( this._cbbTransmissionType.SelectedItem.ToString() == Strings.TransmissionType254 )
            {
                pdo.byTransmissionType = 254;
            }

            if ( this._cbbTransmissionType.SelectedItem.ToString() == Strings.TransmissionType255 )
            {
                pdo.byTransmissionType = 255;
            }

            if ( this._cbbTransmissionType.SelectedItem.ToString() == Strings.TransmissionType1_240 )
            {
                pdo.byTransmissionType = (byte)_numNumberOfSyncs.Value;
            }
        }

        #endregion

        #region event handling

        private void _cbbTransmissionType_SelectedIndexChanged( object sender, EventArgs e )
        {
            // Holds -1 for entries without time settings, 0 for 1-240, and 254 or 255 for those
            // entries; only 254 and 255 pass the tests below.
            int iTansmissionTypeValid = -1;
            if ( this._cbbTransmissionType.SelectedItem.ToString() == Strings.TransmissionType1_240 )
            {
                iTansmissionTypeValid = 0;
                this._numNumberOfSyncs.Enabled = true;
            }
            else
            {
                this._numNumberOfSyncs.Enabled = false;
            }

            if ( this._cbbTransmissionType.SelectedItem.ToString() == Strings.TransmissionType254 )
            {
                iTansmissionTypeValid = 254;
            }
            if ( this._cbbTransmissionType.SelectedItem.ToString() == Strings.TransmissionType255 )
            {
                iTansmissionTypeValid = 255;
            }

            // A time box is enabled only when its feature is supported and the entry is 254 or
            // 255; any other entry disables it even if its box is ticked.
            if (_bPDOEventTimerAvailable == true && iTansmissionTypeValid >= 254)
                _numEventTime.Enabled = true;
            else
                _numEventTime.Enabled = false;

            if ( _bPDOInhibitTimerAvailable == true && iTansmissionTypeValid >= 254 )
                _numInhibitTime.Enabled = true;
            else
                _numInhibitTime.Enabled = false;
        }

        private void _tbCobId_ValueChanged( object sender, EventArgs e )
        {
            _bCobIdChange = true;
            uint uiTestvalue;
            string message = string.Empty;
            string msg2 = string.Empty;
            // Evaluates the text, which may be a formula, with the dialog's node id; a failure
            // yields the error shown on the box.
            if ( !COBIDFormulaParser.CalculateCOBID( _uiNodeId, _tbCOBID.Text, out uiTestvalue ) )
            {
                message = Strings.InvalidValue;
            }
            else
            {
                if ( CheckPDOCobID( uiTestvalue ) == false )
                {
                    msg2 = string.Format( Strings.WarningCobIDOutsideRange, "16#" + uiTestvalue.ToString( "X" ) );
                }
            }
            errorProvider1.SetError( this._tbCOBID, message );
            _btOK.Enabled = string.IsNullOrEmpty( message );

            string format = "= 16#{0} ({1})";
            // Shows the resolved id in hex and decimal, e.g. 385 is shown as = 16#181 (385).
            this._lblCOBIDResult.Text = string.Format( format, uiTestvalue.ToString( "X" ), uiTestvalue.ToString() );
        }

        private void _ckbRTR_CheckedChanged( object sender, EventArgs e )
        {
            // Marks the COB-ID as changed so that GetFormData rewrites it.
            _bCobIdChange = true;
        }

        public static bool CheckPDOCobID( uint uiCobID )
        {
            // Bits 7 to 10 are taken as the function code and the low 15 bits as uiNodeId; both
            // masks ignore any higher bits.
            uint uiFunctionCode = ( uiCobID >> 7 ) & 0x000F;
            uint uiNodeId = uiCobID & 0x7FFF;
            // Because && binds tighter than ||, the id fails when it exceeds 0x7FF, or when its
            // function code is outside 3 to 10 and it also lies outside 0x681 to 0x6DF. E.g. 0x181
            // has code 3 and passes, 0x701 has code 14 and fails, and 0x6A0 has code 13 but lies
            // in the range and passes.
            if ( ( uiNodeId > 0x07FF ) ||
                 ( ( uiFunctionCode < 0x3 ) || ( uiFunctionCode > 0xA ) ) &&
                  ( ( ( uiNodeId < 0x0681 ) || ( uiNodeId > 0x06DF ) ) ) )
            {
                return false;
            }
            return true;
        }

        private void _chkSupportInhibitTime_CheckedChanged( object sender, EventArgs e )
        {
            
            // Enables the box regardless of the selected transmission type; the type handler
            // applies its own rule again on the next selection change.
            _bPDOInhibitTimerAvailable = _chkInhibitTimeSupported.Checked;
            _numInhibitTime.Enabled = _bPDOInhibitTimerAvailable;
        }

        private void _chkEventTimeSupported_CheckedChanged( object sender, EventArgs e )
        {
            _bPDOEventTimerAvailable = _chkEventTimeSupported.Checked;
            _numEventTime.Enabled = _bPDOEventTimerAvailable;
        }

        #endregion
    }
}
