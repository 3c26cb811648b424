/*
 * Edits one EtherCAT slave connector in a Windows Forms page: addresses, distributed-clock (DC)
 * Sync0/Sync1 timing, startup checks, timeouts, watchdog registers and station-alias
 * identification. ShowPage reads the connector's host parameters through the parent frame and
 * fills the controls while _bReloadActive mutes the change handlers. After that, each handler
 * either writes its own parameter at once or marks the page as changed, so that Save writes the
 * DC, watchdog and revision settings. Reloads are deferred: Reload, any parameter change or a
 * changed master setting sets _bReload, and the Paint handler then calls Save and ShowPage. The
 * live slave state and actual address come from online watches that are rebuilt on operating-state
 * changes and released when the window handle is destroyed, and DC presets from the device
 * description fill a list whose choice rewrites the Sync settings and the PDO sync manager
 * assignment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Collections;
using System.Xml.Serialization;

using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Ethercat.Controls;
using PELTELOR.ElreVia.Core.OnlineHelp;

namespace PELTELOR.ElreVia.Ethercat
{
	#region help topic identifier
	[AssociatedOnlineHelpTopic(@"core_EtherCAT_Configuration_Editor.chm::/_ecat_edt_slave_slave.htm")]
	[AssociatedOnlineHelpTopic(@"core_EtherCAT_Configuration_Editor.chm::/Slave.htm")]
	[AssociatedOnlineHelpTopic(@"ELREVIA.chm::/Slave.htm")]
	[AssociatedOnlineHelpTopic(@"core.DeviceEditorEtherCat.Editor.chm::/Slave.htm")]
	#endregion
	public class EthercatSlaveEditorPage : UserControl, IEditorPage, IEditorPageAppearance3, IVisibleEditor
	{
		#region class variables

        #region parent
        /// <summary>
        /// The frame that owns this page. Every parameter read or write goes through its
        /// GetConnector, where true opens the object for modification and false only reads. It is
        /// assigned through ConnectorEditorFrame, which also subscribes to the frame's parameter
        /// changes.
        /// </summary>
        private IConnectorEditorFrame _ParentFrame = null;
		/// <summary>
		/// Connector number passed to every GetConnector call; it selects which connector of the
		/// device this page reads and writes.
		/// </summary>
		private int _ConnectorId;
        /// <summary>
        /// Backing field of bExpertstate. It is separate from _bAutoConfig, which caches the
        /// master's auto-configuration bit, and from the expert checkbox.
        /// </summary>
        private bool bAutoconfig = false;
        #endregion
        #region expert state variable
        /// <summary>
        /// Plain accessor for bAutoconfig; setting it changes no control and writes no parameter.
        /// </summary>
        public bool bExpertstate
        {
            get  {   return bAutoconfig ;    }
            set  {  bAutoconfig = value;     }
        }
        #endregion
        #region controls
        private Label label1;
        private Label label2;
        /// <summary>
        /// Auto-increment address, limited by ShowPage to -65535..0. _tbAutoIncAdr_TextChanged
        /// writes its value to the connector as an unsigned bit pattern.
        /// </summary>
        private NumericUpDownWarning _numAutoIncAdr;
        /// <summary>
        /// Physical address, limited by ShowPage to 1..65535. It is also the slave address for the
        /// EEPROM alias write and the alias shown when no alias parameter exists.
        /// </summary>
        private NumericUpDownWarning _numETCAdr;
        private ExpandableGroupBox groupBox1;
        private ExpandableGroupBox _grpDistributedClock;
        private System.Windows.Forms.TextBox _tbSlaveState;
        private System.Windows.Forms.Label label5;
        private ExpandableGroupBox groupBox3;
        private System.Windows.Forms.CheckBox _ckbDCEnable;
        /// <summary>
        /// Read-only copy of the master's cycle time text. The Sync0 and Sync1 calculations parse
        /// it as an integer, and Paint compares it with the master parameter to detect that the
        /// master changed.
        /// </summary>
        private System.Windows.Forms.TextBox _tbCycleTime;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Sync0 cycle time. UpdateControlsSync0 writes its text, and the shift-factor calculation
        /// and ShowDcComboBox read it as a decimal value.
        /// </summary>
        private NumericUpDownWarning _numCycleTimeSync0;
        /// <summary>
        /// Sync0 factor list. ShowPage replaces the designer items with IDistributedClockFactor
        /// entries, and the text of the chosen entry becomes sSync0CycleFactor.
        /// </summary>
        private System.Windows.Forms.ComboBox _cbSync0UnitCycle;
        private System.Windows.Forms.RadioButton _rbSync0UserDefined;
        private System.Windows.Forms.CheckBox _ckBSync0;
        private RadioButton _rbSync0UnitCycle;
        private Label label4;
        private ExpandableGroupBox _grpSync0;
        private System.ComponentModel.IContainer components;
        private ExpandableGroupBox groupBox5;
        private CheckBox _ckbExpert;
        private ExpandableGroupBox _gBTimeouts;
        private Label _lblms3;
        private Label _lblPreop;
        private NumericUpDownWarning _numPreopSafe;
        private Label _lblms2;
        private Label _lblInit;
        private NumericUpDownWarning _numInitPreop;
        private Label _lblms1;
        private Label _lblSDO;
        private NumericUpDownWarning _numSDOAccess;
        private ExpandableGroupBox _gbStartCheck;
        private System.Windows.Forms.CheckBox _ckbProductID;
        private System.Windows.Forms.CheckBox _ckbVendorID;
        private PictureBox pictureBox1;
        private ExpandableGroupBox _grpSync1;
        private NumericUpDownWarning _numCycleTimeSync1;
        private System.Windows.Forms.ComboBox _cbSync1UnitCycle;
        private System.Windows.Forms.RadioButton _rbSync1UserDefined;
        private RadioButton _rbSync1UnitCycle;
        private Label label3;
        private CheckBox _ckbSync1;
        private Label label7;
        private ComboBox _cbSelectDC;
        private NumericUpDownWarning _numShiftTime1;
        private Label label9;
        /// <summary>
        /// Sync0 shift time, signed. The field is editable only while no shift factor is set, and
        /// Save stores it as an unsigned DWORD.
        /// </summary>
        private NumericUpDownWarning _numShiftTime0;
        private Label label8;
        private ExpandableGroupBox _gbCyclicUnitControl;
        private CheckBox _ckbLatchUnit1;
        private CheckBox _ckbLatchUnit0;
        private CheckBox _ckbCyclicUnit;
		private Panel panel3;
		/// <summary>
		/// Holds the watchdog, cyclic-unit, start-check and timeout groups; ShowExpertSettings
		/// shows it only while expert mode is checked.
		/// </summary>
		private Panel _panelExpert;
		private Panel _panelDiagnosis;
		private Panel _panelSettings;
		private Panel _panelStationAlias;
		private CheckBox _ckbOptional;
		private ExpandableGroupBox _grpStationAlias;
		private Button _btWriteEEprom;
		/// <summary>
		/// Alias value. Ident_Changed stores it as the identification value parameter, and the
		/// EEPROM button sends it to the slave.
		/// </summary>
		private NumericUpDownWarning _numStationAlias;
        private Label _lblActualAddress;
        private TextBox _tbActualAddress;
        private ExpandableGroupBox _grpWatchdog;
        private TextBox _tbReg420;
        private Label label11;
        private TextBox _tbReg410;
        private Label label10;
        private NumericUpDownWarning _numReg420;
        private CheckBox _ckbRegister420;
        private NumericUpDownWarning _numReg410;
        private CheckBox _ckbRegister410;
        /// <summary>
        /// Each watchdog register value is enabled by its checkbox and goes back to its default
        /// when that checkbox is cleared; see watchdog_Changed.
        /// </summary>
        private NumericUpDownWarning _numReg400;
        private CheckBox _ckbRegister400;
        private Label label13;
        private Label label12;
        private ComboBox _cbRevisionNbr;
        private CheckBox _ckbRevisionNbr;
        private CheckBox _ckbSlotConfiguration;
        private Panel panel4;
        private Panel panel2;
        private Panel panel1;
        private Panel panel6;
        private Panel panel5;
        private RadioButton _rbDataWord;
        private RadioButton _rbExplicitDevice;
        private RadioButton _rbStationAlias;
        private RadioButton _rbIdentDisabled;
        private Label label15;
        private Label label14;
        /// <summary>
        /// Hex editor for the identification ADO, 0..0xFFFF. Ident_Changed fills it with fixed
        /// values for the alias and explicit modes and with the description's value for data-word
        /// mode.
        /// </summary>
        private NumericalHexControl _numAdo;
        /// <summary>
        /// Shows the Sync1 cycle time validation error next to the field; the Sync0 and Sync1 text
        /// handlers clear their own marks.
        /// </summary>
        private ErrorProvider errorProvider;
		#endregion

		/// <summary>
		/// Owning connector editor. It supplies the device description helper XmlHelper, the master
		/// connector, the host object and the online flag. ShowPage, ShowExpertSettings and
		/// CreateWatchParameter use it without a null check, so it has to be set before the page is
		/// shown.
		/// </summary>
		private EthercatSlaveConnectorEditor _editor = null;
		/// <summary>
		/// Pending reload. Reload and every parameter change set it, and the Paint handler, or a
		/// change of IsHidden to false, consumes it.
		/// </summary>
		private bool _bReload = false;
		/// <summary>
		/// Set by SetProjectChange. Save writes the DC, watchdog and revision parameters only when
		/// this flag and bCommit are both true, and clears it before writing.
		/// </summary>
		private bool _bChange = false;

		/// <summary>
		/// Relative variable names that are appended to the instance prefix to form watch
		/// expressions. The array index is also the slot in _ovr, and OnOvrChanged sends slot 1 to
		/// the state text and slot 2 to the actual address text.
		/// </summary>
		private string[] _varname = { "", "m_wSlaveStateAct", "m_uiActualAliasSlaveAddr" };
		/// <summary>
		/// One watch per entry of _varname, or null. PrepareWatchParameter allocates it and
		/// ReleaseWatches empties it.
		/// </summary>
		private IOnlineVarRef[] _ovr = null;
		/// <summary>
		/// Number of watch slots. It is 0 until PrepareWatchParameter sets it to _varname.Length,
		/// so OnOvrChanged does nothing before that.
		/// </summary>
		private int _numVars = 0;


        /// <summary>
        /// Cycle times are kept as the raw strings of their parameters. UpdateControlsSync0 and
        /// UpdateControlsSync1 recompute them from a factor and compare them with the field text
        /// before they write anything.
        /// </summary>
        private string sSync0CylceTime = "";
        /// <summary>
        /// Factor strings such as "x 2" or "/ 4", held without the surrounding quotes of the stored
        /// STRING parameter. An empty factor means that the user-defined time is active.
        /// </summary>
        private string sSync0CycleFactor = "";
        private string sSync1CylceTime = "";
        private string sSync1CycleFactor = "";
        /// <summary>
        /// Optional shift factors in the same "x n" or "/ n" form. While one is set, the shift time
        /// is derived from the cycle time and the shift field is locked.
        /// </summary>
        private string sSync0ShiftFactor = "";
        private string sSync1ShiftFactor = "";

        /// <summary>
        /// Bus position offset from ETCHelper.CalculateAutoAddress. ShowPage derives both addresses
        /// from it when the master auto-configures.
        /// </summary>
        private int _iSlaveOffset = 0;
        /// <summary>
        /// Bit 0 of the master's auto-configuration parameter as last read by ShowPage. Paint
        /// schedules a reload when the current bit differs from it.
        /// </summary>
        private bool _bAutoConfig = false;

        /// <summary>
        /// DC presets from the device description. The DC list shows them in the same order, so a
        /// list index is also an index into this list.
        /// </summary>
        private List<DistributedClockItem> _dcsettings = new List<DistributedClockItem>();
        /// <summary>
        /// Index of the chosen DC preset, or -1 for none. Save stores it in the DC setting
        /// parameter, and ShowDcComboBox prefers it when several presets match.
        /// </summary>
        private int _iSelectedDCSetting = -1;

        /// <summary>
        /// True while values are being displayed rather than edited. Most handlers return at once
        /// while it is set, so assigning control values during display does not write parameters
        /// back.
        /// </summary>
        private bool _bReloadActive;
        /// <summary>
        /// Re-entry guard shared by UpdateControlsSync0 and UpdateControlsSync1.
        /// </summary>
        private bool _bUpdateRecursive = false;

        /// <summary>
        /// Online service for the asynchronous EEPROM alias write. It is closed in ServiceFinished
        /// or at once when sending fails.
        /// </summary>
        private ETCServices _service = new ETCServices();
        /// <summary>
        /// Online state pushed in through IsOnline. It locks the address, DC and identification
        /// controls and shows the diagnosis panel.
        /// </summary>
        private bool _bIsOnline = false;
        /// <summary>
        /// Backing field of IsHidden.
        /// </summary>
        private bool _isHidden = false;

		#endregion

		#region constructor

		/// <summary>
		/// Only builds the controls. No data is shown until Editor, ConnectorEditorFrame and
		/// ConnectorId are set and ShowPage runs.
		/// </summary>
		public EthercatSlaveEditorPage()
		{
			// needed for initialization of the controls design time!
			InitializeComponent();
 		}

        #region windows generated
        /// <summary>
        /// The page is its own control, so the host embeds this instance directly.
        /// </summary>
        public Control Control
        {
            get { return this; }
        }

        /// <summary>
        /// Designer-built layout. Several controls share one handler: the four identification radio
        /// buttons, the alias field and the ADO field use Ident_Changed; the three watchdog
        /// checkboxes and their values use watchdog_Changed; the revision checkbox and list use
        /// RevisionNbr_CheckedChanged; the three cyclic-unit checkboxes use
        /// _ckbCyclicUnit_CheckedChanged. ShowPage replaces the Sync0 and Sync1 factor items that
        /// are loaded here from resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthercatSlaveEditorPage));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox1 = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this._numAutoIncAdr = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this._numETCAdr = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this._grpDistributedClock = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this._cbSelectDC = new System.Windows.Forms.ComboBox();
            this._grpSync1 = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this._numShiftTime1 = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this.label9 = new System.Windows.Forms.Label();
            this._numCycleTimeSync1 = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this._cbSync1UnitCycle = new System.Windows.Forms.ComboBox();
            this._rbSync1UserDefined = new System.Windows.Forms.RadioButton();
            this._rbSync1UnitCycle = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this._ckbSync1 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this._tbCycleTime = new System.Windows.Forms.TextBox();
            this._ckbDCEnable = new System.Windows.Forms.CheckBox();
            this._grpSync0 = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this._numShiftTime0 = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this.label8 = new System.Windows.Forms.Label();
            this._numCycleTimeSync0 = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this._cbSync0UnitCycle = new System.Windows.Forms.ComboBox();
            this._rbSync0UserDefined = new System.Windows.Forms.RadioButton();
            this._rbSync0UnitCycle = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this._ckBSync0 = new System.Windows.Forms.CheckBox();
            this._tbSlaveState = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this._ckbExpert = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this._ckbOptional = new System.Windows.Forms.CheckBox();
            this._ckbProductID = new System.Windows.Forms.CheckBox();
            this._ckbVendorID = new System.Windows.Forms.CheckBox();
            this._gbStartCheck = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this._ckbSlotConfiguration = new System.Windows.Forms.CheckBox();
            this._cbRevisionNbr = new System.Windows.Forms.ComboBox();
            this._ckbRevisionNbr = new System.Windows.Forms.CheckBox();
            this._gBTimeouts = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this._lblms3 = new System.Windows.Forms.Label();
            this._lblPreop = new System.Windows.Forms.Label();
            this._numPreopSafe = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this._lblms2 = new System.Windows.Forms.Label();
            this._lblInit = new System.Windows.Forms.Label();
            this._numInitPreop = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this._lblms1 = new System.Windows.Forms.Label();
            this._lblSDO = new System.Windows.Forms.Label();
            this._numSDOAccess = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this._gbCyclicUnitControl = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this._ckbLatchUnit1 = new System.Windows.Forms.CheckBox();
            this._ckbLatchUnit0 = new System.Windows.Forms.CheckBox();
            this._ckbCyclicUnit = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this._panelStationAlias = new System.Windows.Forms.Panel();
            this._grpStationAlias = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this._rbDataWord = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this._numAdo = new PELTELOR.ElreVia.Ethercat.Controls.NumericalHexControl();
            this._rbExplicitDevice = new System.Windows.Forms.RadioButton();
            this._lblActualAddress = new System.Windows.Forms.Label();
            this._rbStationAlias = new System.Windows.Forms.RadioButton();
            this._rbIdentDisabled = new System.Windows.Forms.RadioButton();
            this._tbActualAddress = new System.Windows.Forms.TextBox();
            this._btWriteEEprom = new System.Windows.Forms.Button();
            this._numStationAlias = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this._panelExpert = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this._grpWatchdog = new PELTELOR.ElreVia.Controls.Controls.ExpandableGroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this._tbReg420 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this._tbReg410 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this._numReg420 = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this._ckbRegister420 = new System.Windows.Forms.CheckBox();
            this._numReg410 = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this._ckbRegister410 = new System.Windows.Forms.CheckBox();
            this._numReg400 = new PELTELOR.ElreVia.Ethercat.Controls.NumericUpDownWarning();
            this._ckbRegister400 = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this._panelDiagnosis = new System.Windows.Forms.Panel();
            this._panelSettings = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numAutoIncAdr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numETCAdr)).BeginInit();
            this._grpDistributedClock.SuspendLayout();
            this._grpSync1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numShiftTime1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numCycleTimeSync1)).BeginInit();
            this._grpSync0.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numShiftTime0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numCycleTimeSync0)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox5.SuspendLayout();
            this._gbStartCheck.SuspendLayout();
            this._gBTimeouts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numPreopSafe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numInitPreop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numSDOAccess)).BeginInit();
            this._gbCyclicUnitControl.SuspendLayout();
            this.panel3.SuspendLayout();
            this._panelStationAlias.SuspendLayout();
            this._grpStationAlias.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numAdo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numStationAlias)).BeginInit();
            this._panelExpert.SuspendLayout();
            this.panel4.SuspendLayout();
            this._grpWatchdog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numReg420)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numReg410)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numReg400)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this._panelDiagnosis.SuspendLayout();
            this._panelSettings.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this._numAutoIncAdr);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this._numETCAdr);
            this.groupBox1.ExpandedHeight = 76;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.HeaderTooltip = null;
            this.groupBox1.Name = "groupBox1";
            // 
            // _numAutoIncAdr
            // 
            resources.ApplyResources(this._numAutoIncAdr, "_numAutoIncAdr");
            this._numAutoIncAdr.Name = "_numAutoIncAdr";
            this._numAutoIncAdr.TextChanged += new System.EventHandler(this._tbAutoIncAdr_TextChanged);
            // 
            // _numETCAdr
            // 
            resources.ApplyResources(this._numETCAdr, "_numETCAdr");
            this._numETCAdr.Name = "_numETCAdr";
            this._numETCAdr.TextChanged += new System.EventHandler(this._tbETCAdr_TextChanged);
            // 
            // _grpDistributedClock
            // 
            this._grpDistributedClock.BackColor = System.Drawing.Color.Transparent;
            this._grpDistributedClock.Collapsible = true;
            this._grpDistributedClock.Controls.Add(this.label7);
            this._grpDistributedClock.Controls.Add(this._cbSelectDC);
            this._grpDistributedClock.Controls.Add(this._grpSync1);
            this._grpDistributedClock.Controls.Add(this.label6);
            this._grpDistributedClock.Controls.Add(this._tbCycleTime);
            this._grpDistributedClock.Controls.Add(this._ckbDCEnable);
            this._grpDistributedClock.Controls.Add(this._grpSync0);
            this._grpDistributedClock.ExpandedHeight = 292;
            resources.ApplyResources(this._grpDistributedClock, "_grpDistributedClock");
            this._grpDistributedClock.HeaderTooltip = null;
            this._grpDistributedClock.Name = "_grpDistributedClock";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // _cbSelectDC
            // 
            this._cbSelectDC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._cbSelectDC.FormattingEnabled = true;
            resources.ApplyResources(this._cbSelectDC, "_cbSelectDC");
            this._cbSelectDC.Name = "_cbSelectDC";
            this._cbSelectDC.SelectedIndexChanged += new System.EventHandler(this._cbSelectDC_SelectedIndexChanged);
            // 
            // _grpSync1
            // 
            this._grpSync1.BackColor = System.Drawing.Color.Transparent;
            this._grpSync1.Controls.Add(this._numShiftTime1);
            this._grpSync1.Controls.Add(this.label9);
            this._grpSync1.Controls.Add(this._numCycleTimeSync1);
            this._grpSync1.Controls.Add(this._cbSync1UnitCycle);
            this._grpSync1.Controls.Add(this._rbSync1UserDefined);
            this._grpSync1.Controls.Add(this._rbSync1UnitCycle);
            this._grpSync1.Controls.Add(this.label3);
            this._grpSync1.Controls.Add(this._ckbSync1);
            this._grpSync1.ExpandedHeight = 101;
            resources.ApplyResources(this._grpSync1, "_grpSync1");
            this._grpSync1.HeaderTooltip = null;
            this._grpSync1.Name = "_grpSync1";
            // 
            // _numShiftTime1
            // 
            resources.ApplyResources(this._numShiftTime1, "_numShiftTime1");
            this._numShiftTime1.Name = "_numShiftTime1";
            this._numShiftTime1.TextChanged += new System.EventHandler(this._tbShiftTime1_TextChanged);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // _numCycleTimeSync1
            // 
            resources.ApplyResources(this._numCycleTimeSync1, "_numCycleTimeSync1");
            this._numCycleTimeSync1.Name = "_numCycleTimeSync1";
            this._numCycleTimeSync1.TextChanged += new System.EventHandler(this._tbCycleTimeSync1_TextChanged);
            // 
            // _cbSync1UnitCycle
            // 
            this._cbSync1UnitCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._cbSync1UnitCycle, "_cbSync1UnitCycle");
            this._cbSync1UnitCycle.Items.AddRange(new object[] {
            resources.GetString("_cbSync1UnitCycle.Items"),
            resources.GetString("_cbSync1UnitCycle.Items1"),
            resources.GetString("_cbSync1UnitCycle.Items2"),
            resources.GetString("_cbSync1UnitCycle.Items3"),
            resources.GetString("_cbSync1UnitCycle.Items4"),
            resources.GetString("_cbSync1UnitCycle.Items5"),
            resources.GetString("_cbSync1UnitCycle.Items6"),
            resources.GetString("_cbSync1UnitCycle.Items7"),
            resources.GetString("_cbSync1UnitCycle.Items8"),
            resources.GetString("_cbSync1UnitCycle.Items9"),
            resources.GetString("_cbSync1UnitCycle.Items10"),
            resources.GetString("_cbSync1UnitCycle.Items11"),
            resources.GetString("_cbSync1UnitCycle.Items12"),
            resources.GetString("_cbSync1UnitCycle.Items13"),
            resources.GetString("_cbSync1UnitCycle.Items14")});
            this._cbSync1UnitCycle.Name = "_cbSync1UnitCycle";
            this._cbSync1UnitCycle.SelectedIndexChanged += new System.EventHandler(this._cbSync1UnitCycle_SelectedIndexChanged);
            // 
            // _rbSync1UserDefined
            // 
            resources.ApplyResources(this._rbSync1UserDefined, "_rbSync1UserDefined");
            this._rbSync1UserDefined.Name = "_rbSync1UserDefined";
            this._rbSync1UserDefined.CheckedChanged += new System.EventHandler(this._rbSync1UserDefined_CheckedChanged);
            // 
            // _rbSync1UnitCycle
            // 
            resources.ApplyResources(this._rbSync1UnitCycle, "_rbSync1UnitCycle");
            this._rbSync1UnitCycle.Name = "_rbSync1UnitCycle";
            this._rbSync1UnitCycle.CheckedChanged += new System.EventHandler(this._rbSync1UnitCycle_CheckedChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // _ckbSync1
            // 
            resources.ApplyResources(this._ckbSync1, "_ckbSync1");
            this._ckbSync1.Name = "_ckbSync1";
            this._ckbSync1.CheckedChanged += new System.EventHandler(this._ckbSync1_CheckedChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // _tbCycleTime
            // 
            resources.ApplyResources(this._tbCycleTime, "_tbCycleTime");
            this._tbCycleTime.Name = "_tbCycleTime";
            this._tbCycleTime.ReadOnly = true;
            // 
            // _ckbDCEnable
            // 
            resources.ApplyResources(this._ckbDCEnable, "_ckbDCEnable");
            this._ckbDCEnable.Name = "_ckbDCEnable";
            this._ckbDCEnable.CheckedChanged += new System.EventHandler(this._ckbDCEnable_CheckedChanged);
            // 
            // _grpSync0
            // 
            this._grpSync0.BackColor = System.Drawing.Color.Transparent;
            this._grpSync0.Controls.Add(this._numShiftTime0);
            this._grpSync0.Controls.Add(this.label8);
            this._grpSync0.Controls.Add(this._numCycleTimeSync0);
            this._grpSync0.Controls.Add(this._cbSync0UnitCycle);
            this._grpSync0.Controls.Add(this._rbSync0UserDefined);
            this._grpSync0.Controls.Add(this._rbSync0UnitCycle);
            this._grpSync0.Controls.Add(this.label4);
            this._grpSync0.Controls.Add(this._ckBSync0);
            this._grpSync0.ExpandedHeight = 101;
            resources.ApplyResources(this._grpSync0, "_grpSync0");
            this._grpSync0.HeaderTooltip = null;
            this._grpSync0.Name = "_grpSync0";
            // 
            // _numShiftTime0
            // 
            resources.ApplyResources(this._numShiftTime0, "_numShiftTime0");
            this._numShiftTime0.Name = "_numShiftTime0";
            this._numShiftTime0.TextChanged += new System.EventHandler(this._tbShiftTime0_TextChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // _numCycleTimeSync0
            // 
            resources.ApplyResources(this._numCycleTimeSync0, "_numCycleTimeSync0");
            this._numCycleTimeSync0.Name = "_numCycleTimeSync0";
            this._numCycleTimeSync0.TextChanged += new System.EventHandler(this._tbCycleTimeSync0_TextChanged);
            // 
            // _cbSync0UnitCycle
            // 
            this._cbSync0UnitCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._cbSync0UnitCycle, "_cbSync0UnitCycle");
            this._cbSync0UnitCycle.Items.AddRange(new object[] {
            resources.GetString("_cbSync0UnitCycle.Items"),
            resources.GetString("_cbSync0UnitCycle.Items1"),
            resources.GetString("_cbSync0UnitCycle.Items2"),
            resources.GetString("_cbSync0UnitCycle.Items3"),
            resources.GetString("_cbSync0UnitCycle.Items4"),
            resources.GetString("_cbSync0UnitCycle.Items5"),
            resources.GetString("_cbSync0UnitCycle.Items6"),
            resources.GetString("_cbSync0UnitCycle.Items7"),
            resources.GetString("_cbSync0UnitCycle.Items8"),
            resources.GetString("_cbSync0UnitCycle.Items9"),
            resources.GetString("_cbSync0UnitCycle.Items10"),
            resources.GetString("_cbSync0UnitCycle.Items11"),
            resources.GetString("_cbSync0UnitCycle.Items12"),
            resources.GetString("_cbSync0UnitCycle.Items13"),
            resources.GetString("_cbSync0UnitCycle.Items14")});
            this._cbSync0UnitCycle.Name = "_cbSync0UnitCycle";
            this._cbSync0UnitCycle.SelectedIndexChanged += new System.EventHandler(this._cbSync0UnitCycle_SelectedIndexChanged);
            // 
            // _rbSync0UserDefined
            // 
            resources.ApplyResources(this._rbSync0UserDefined, "_rbSync0UserDefined");
            this._rbSync0UserDefined.Name = "_rbSync0UserDefined";
            this._rbSync0UserDefined.CheckedChanged += new System.EventHandler(this._rbSync0UserDefined_CheckedChanged);
            // 
            // _rbSync0UnitCycle
            // 
            resources.ApplyResources(this._rbSync0UnitCycle, "_rbSync0UnitCycle");
            this._rbSync0UnitCycle.Name = "_rbSync0UnitCycle";
            this._rbSync0UnitCycle.CheckedChanged += new System.EventHandler(this._rbSync0UnitCycle_CheckedChanged);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // _ckBSync0
            // 
            resources.ApplyResources(this._ckBSync0, "_ckBSync0");
            this._ckBSync0.Name = "_ckBSync0";
            this._ckBSync0.CheckedChanged += new System.EventHandler(this._ckBSync0_CheckedChanged);
            // 
            // _tbSlaveState
            // 
            resources.ApplyResources(this._tbSlaveState, "_tbSlaveState");
            this._tbSlaveState.Name = "_tbSlaveState";
            this._tbSlaveState.ReadOnly = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.Color.Transparent;
            this.groupBox3.Controls.Add(this._tbSlaveState);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.ExpandedHeight = 49;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.HeaderTooltip = null;
            this.groupBox3.Name = "groupBox3";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PELTELOR.ElreVia.Ethercat.Strings.logo;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // _ckbExpert
            // 
            resources.ApplyResources(this._ckbExpert, "_ckbExpert");
            this._ckbExpert.Name = "_ckbExpert";
            this._ckbExpert.CheckedChanged += new System.EventHandler(this._ckbExpert_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.BackColor = System.Drawing.Color.Transparent;
            this.groupBox5.Controls.Add(this._ckbOptional);
            this.groupBox5.Controls.Add(this._ckbExpert);
            this.groupBox5.ExpandedHeight = 76;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.HeaderTooltip = null;
            this.groupBox5.Name = "groupBox5";
            // 
            // _ckbOptional
            // 
            resources.ApplyResources(this._ckbOptional, "_ckbOptional");
            this._ckbOptional.Name = "_ckbOptional";
            this._ckbOptional.UseVisualStyleBackColor = true;
            this._ckbOptional.CheckedChanged += new System.EventHandler(this._ckbOptional_CheckedChanged);
            // 
            // _ckbProductID
            // 
            resources.ApplyResources(this._ckbProductID, "_ckbProductID");
            this._ckbProductID.Name = "_ckbProductID";
            this._ckbProductID.CheckedChanged += new System.EventHandler(this._ckbProductID_CheckedChanged);
            // 
            // _ckbVendorID
            // 
            resources.ApplyResources(this._ckbVendorID, "_ckbVendorID");
            this._ckbVendorID.Name = "_ckbVendorID";
            this._ckbVendorID.CheckedChanged += new System.EventHandler(this._ckbVendorID_CheckedChanged);
            // 
            // _gbStartCheck
            // 
            this._gbStartCheck.BackColor = System.Drawing.Color.Transparent;
            this._gbStartCheck.Collapsed = true;
            this._gbStartCheck.Collapsible = true;
            this._gbStartCheck.Controls.Add(this._ckbSlotConfiguration);
            this._gbStartCheck.Controls.Add(this._cbRevisionNbr);
            this._gbStartCheck.Controls.Add(this._ckbRevisionNbr);
            this._gbStartCheck.Controls.Add(this._ckbProductID);
            this._gbStartCheck.Controls.Add(this._ckbVendorID);
            this._gbStartCheck.ExpandedHeight = 139;
            resources.ApplyResources(this._gbStartCheck, "_gbStartCheck");
            this._gbStartCheck.HeaderTooltip = null;
            this._gbStartCheck.Name = "_gbStartCheck";
            // 
            // _ckbSlotConfiguration
            // 
            resources.ApplyResources(this._ckbSlotConfiguration, "_ckbSlotConfiguration");
            this._ckbSlotConfiguration.Name = "_ckbSlotConfiguration";
            this._ckbSlotConfiguration.UseVisualStyleBackColor = true;
            this._ckbSlotConfiguration.CheckedChanged += new System.EventHandler(this._ckbSlotConfiguration_CheckedChanged);
            // 
            // _cbRevisionNbr
            // 
            this._cbRevisionNbr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._cbRevisionNbr, "_cbRevisionNbr");
            this._cbRevisionNbr.FormattingEnabled = true;
            this._cbRevisionNbr.Items.AddRange(new object[] {
            resources.GetString("_cbRevisionNbr.Items"),
            resources.GetString("_cbRevisionNbr.Items1"),
            resources.GetString("_cbRevisionNbr.Items2"),
            resources.GetString("_cbRevisionNbr.Items3"),
            resources.GetString("_cbRevisionNbr.Items4"),
            resources.GetString("_cbRevisionNbr.Items5")});
            this._cbRevisionNbr.Name = "_cbRevisionNbr";
            this._cbRevisionNbr.SelectedIndexChanged += new System.EventHandler(this.RevisionNbr_CheckedChanged);
            // 
            // _ckbRevisionNbr
            // 
            resources.ApplyResources(this._ckbRevisionNbr, "_ckbRevisionNbr");
            this._ckbRevisionNbr.Name = "_ckbRevisionNbr";
            this._ckbRevisionNbr.CheckedChanged += new System.EventHandler(this.RevisionNbr_CheckedChanged);
            // 
            // _gBTimeouts
            // 
            this._gBTimeouts.BackColor = System.Drawing.Color.Transparent;
            this._gBTimeouts.Collapsed = true;
            this._gBTimeouts.Collapsible = true;
            this._gBTimeouts.Controls.Add(this._lblms3);
            this._gBTimeouts.Controls.Add(this._lblPreop);
            this._gBTimeouts.Controls.Add(this._numPreopSafe);
            this._gBTimeouts.Controls.Add(this._lblms2);
            this._gBTimeouts.Controls.Add(this._lblInit);
            this._gBTimeouts.Controls.Add(this._numInitPreop);
            this._gBTimeouts.Controls.Add(this._lblms1);
            this._gBTimeouts.Controls.Add(this._lblSDO);
            this._gBTimeouts.Controls.Add(this._numSDOAccess);
            this._gBTimeouts.ExpandedHeight = 139;
            resources.ApplyResources(this._gBTimeouts, "_gBTimeouts");
            this._gBTimeouts.HeaderTooltip = null;
            this._gBTimeouts.Name = "_gBTimeouts";
            // 
            // _lblms3
            // 
            resources.ApplyResources(this._lblms3, "_lblms3");
            this._lblms3.Name = "_lblms3";
            // 
            // _lblPreop
            // 
            resources.ApplyResources(this._lblPreop, "_lblPreop");
            this._lblPreop.Name = "_lblPreop";
            // 
            // _numPreopSafe
            // 
            resources.ApplyResources(this._numPreopSafe, "_numPreopSafe");
            this._numPreopSafe.Name = "_numPreopSafe";
            this._numPreopSafe.ValueChanged += new System.EventHandler(this._numPreopSafe_ValueChanged);
            // 
            // _lblms2
            // 
            resources.ApplyResources(this._lblms2, "_lblms2");
            this._lblms2.Name = "_lblms2";
            // 
            // _lblInit
            // 
            resources.ApplyResources(this._lblInit, "_lblInit");
            this._lblInit.Name = "_lblInit";
            // 
            // _numInitPreop
            // 
            resources.ApplyResources(this._numInitPreop, "_numInitPreop");
            this._numInitPreop.Name = "_numInitPreop";
            this._numInitPreop.ValueChanged += new System.EventHandler(this._numInitPreop_ValueChanged);
            // 
            // _lblms1
            // 
            resources.ApplyResources(this._lblms1, "_lblms1");
            this._lblms1.Name = "_lblms1";
            // 
            // _lblSDO
            // 
            resources.ApplyResources(this._lblSDO, "_lblSDO");
            this._lblSDO.Name = "_lblSDO";
            // 
            // _numSDOAccess
            // 
            resources.ApplyResources(this._numSDOAccess, "_numSDOAccess");
            this._numSDOAccess.Name = "_numSDOAccess";
            this._numSDOAccess.ValueChanged += new System.EventHandler(this._numSDOAccess_ValueChanged);
            // 
            // _gbCyclicUnitControl
            // 
            this._gbCyclicUnitControl.BackColor = System.Drawing.Color.Transparent;
            this._gbCyclicUnitControl.Collapsed = true;
            this._gbCyclicUnitControl.Collapsible = true;
            this._gbCyclicUnitControl.Controls.Add(this._ckbLatchUnit1);
            this._gbCyclicUnitControl.Controls.Add(this._ckbLatchUnit0);
            this._gbCyclicUnitControl.Controls.Add(this._ckbCyclicUnit);
            this._gbCyclicUnitControl.ExpandedHeight = 41;
            resources.ApplyResources(this._gbCyclicUnitControl, "_gbCyclicUnitControl");
            this._gbCyclicUnitControl.HeaderTooltip = null;
            this._gbCyclicUnitControl.Name = "_gbCyclicUnitControl";
            // 
            // _ckbLatchUnit1
            // 
            resources.ApplyResources(this._ckbLatchUnit1, "_ckbLatchUnit1");
            this._ckbLatchUnit1.Name = "_ckbLatchUnit1";
            this._ckbLatchUnit1.UseVisualStyleBackColor = true;
            this._ckbLatchUnit1.CheckedChanged += new System.EventHandler(this._ckbCyclicUnit_CheckedChanged);
            // 
            // _ckbLatchUnit0
            // 
            resources.ApplyResources(this._ckbLatchUnit0, "_ckbLatchUnit0");
            this._ckbLatchUnit0.Name = "_ckbLatchUnit0";
            this._ckbLatchUnit0.UseVisualStyleBackColor = true;
            this._ckbLatchUnit0.CheckedChanged += new System.EventHandler(this._ckbCyclicUnit_CheckedChanged);
            // 
            // _ckbCyclicUnit
            // 
            resources.ApplyResources(this._ckbCyclicUnit, "_ckbCyclicUnit");
            this._ckbCyclicUnit.Name = "_ckbCyclicUnit";
            this._ckbCyclicUnit.UseVisualStyleBackColor = true;
            this._ckbCyclicUnit.CheckedChanged += new System.EventHandler(this._ckbCyclicUnit_CheckedChanged);
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Controls.Add(this._panelStationAlias);
            this.panel3.Controls.Add(this._panelExpert);
            this.panel3.Controls.Add(this._panelDiagnosis);
            this.panel3.Controls.Add(this._panelSettings);
            this.panel3.Name = "panel3";
            // 
            // _panelStationAlias
            // 
            this._panelStationAlias.Controls.Add(this._grpStationAlias);
            resources.ApplyResources(this._panelStationAlias, "_panelStationAlias");
            this._panelStationAlias.Name = "_panelStationAlias";
            // 
            // _grpStationAlias
            // 
            this._grpStationAlias.BackColor = System.Drawing.Color.Transparent;
            this._grpStationAlias.Controls.Add(this._rbDataWord);
            this._grpStationAlias.Controls.Add(this.label15);
            this._grpStationAlias.Controls.Add(this.label14);
            this._grpStationAlias.Controls.Add(this._numAdo);
            this._grpStationAlias.Controls.Add(this._rbExplicitDevice);
            this._grpStationAlias.Controls.Add(this._lblActualAddress);
            this._grpStationAlias.Controls.Add(this._rbStationAlias);
            this._grpStationAlias.Controls.Add(this._rbIdentDisabled);
            this._grpStationAlias.Controls.Add(this._tbActualAddress);
            this._grpStationAlias.Controls.Add(this._btWriteEEprom);
            this._grpStationAlias.Controls.Add(this._numStationAlias);
            this._grpStationAlias.ExpandedHeight = 158;
            resources.ApplyResources(this._grpStationAlias, "_grpStationAlias");
            this._grpStationAlias.HeaderTooltip = null;
            this._grpStationAlias.Name = "_grpStationAlias";
            // 
            // _rbDataWord
            // 
            resources.ApplyResources(this._rbDataWord, "_rbDataWord");
            this._rbDataWord.Name = "_rbDataWord";
            this._rbDataWord.UseVisualStyleBackColor = true;
            this._rbDataWord.CheckedChanged += new System.EventHandler(this.Ident_Changed);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // _numAdo
            // 
            resources.ApplyResources(this._numAdo, "_numAdo");
            this._numAdo.Hexadecimal = true;
            this._numAdo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._numAdo.Name = "_numAdo";
            this._numAdo.ReadOnly = true;
            this._numAdo.ValueChanged += new System.EventHandler(this.Ident_Changed);
            // 
            // _rbExplicitDevice
            // 
            resources.ApplyResources(this._rbExplicitDevice, "_rbExplicitDevice");
            this._rbExplicitDevice.Name = "_rbExplicitDevice";
            this._rbExplicitDevice.UseVisualStyleBackColor = true;
            this._rbExplicitDevice.CheckedChanged += new System.EventHandler(this.Ident_Changed);
            // 
            // _lblActualAddress
            // 
            resources.ApplyResources(this._lblActualAddress, "_lblActualAddress");
            this._lblActualAddress.Name = "_lblActualAddress";
            // 
            // _rbStationAlias
            // 
            resources.ApplyResources(this._rbStationAlias, "_rbStationAlias");
            this._rbStationAlias.Name = "_rbStationAlias";
            this._rbStationAlias.UseVisualStyleBackColor = true;
            this._rbStationAlias.CheckedChanged += new System.EventHandler(this.Ident_Changed);
            // 
            // _rbIdentDisabled
            // 
            resources.ApplyResources(this._rbIdentDisabled, "_rbIdentDisabled");
            this._rbIdentDisabled.Checked = true;
            this._rbIdentDisabled.Name = "_rbIdentDisabled";
            this._rbIdentDisabled.TabStop = true;
            this._rbIdentDisabled.UseVisualStyleBackColor = true;
            this._rbIdentDisabled.CheckedChanged += new System.EventHandler(this.Ident_Changed);
            // 
            // _tbActualAddress
            // 
            resources.ApplyResources(this._tbActualAddress, "_tbActualAddress");
            this._tbActualAddress.Name = "_tbActualAddress";
            this._tbActualAddress.ReadOnly = true;
            // 
            // _btWriteEEprom
            // 
            resources.ApplyResources(this._btWriteEEprom, "_btWriteEEprom");
            this._btWriteEEprom.Name = "_btWriteEEprom";
            this._btWriteEEprom.UseVisualStyleBackColor = true;
            this._btWriteEEprom.Click += new System.EventHandler(this._btWriteEEprom_Click);
            // 
            // _numStationAlias
            // 
            resources.ApplyResources(this._numStationAlias, "_numStationAlias");
            this._numStationAlias.Name = "_numStationAlias";
            this._numStationAlias.ValueChanged += new System.EventHandler(this.Ident_Changed);
            // 
            // _panelExpert
            // 
            resources.ApplyResources(this._panelExpert, "_panelExpert");
            this._panelExpert.Controls.Add(this.panel4);
            this._panelExpert.Controls.Add(this.panel2);
            this._panelExpert.Controls.Add(this.panel1);
            this._panelExpert.Name = "_panelExpert";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this._grpWatchdog);
            this.panel4.Name = "panel4";
            // 
            // _grpWatchdog
            // 
            this._grpWatchdog.BackColor = System.Drawing.Color.Transparent;
            this._grpWatchdog.Collapsed = true;
            this._grpWatchdog.Collapsible = true;
            this._grpWatchdog.Controls.Add(this.label13);
            this._grpWatchdog.Controls.Add(this.label12);
            this._grpWatchdog.Controls.Add(this._tbReg420);
            this._grpWatchdog.Controls.Add(this.label11);
            this._grpWatchdog.Controls.Add(this._tbReg410);
            this._grpWatchdog.Controls.Add(this.label10);
            this._grpWatchdog.Controls.Add(this._numReg420);
            this._grpWatchdog.Controls.Add(this._ckbRegister420);
            this._grpWatchdog.Controls.Add(this._numReg410);
            this._grpWatchdog.Controls.Add(this._ckbRegister410);
            this._grpWatchdog.Controls.Add(this._numReg400);
            this._grpWatchdog.Controls.Add(this._ckbRegister400);
            this._grpWatchdog.ExpandedHeight = 107;
            resources.ApplyResources(this._grpWatchdog, "_grpWatchdog");
            this._grpWatchdog.HeaderTooltip = null;
            this._grpWatchdog.Name = "_grpWatchdog";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // _tbReg420
            // 
            resources.ApplyResources(this._tbReg420, "_tbReg420");
            this._tbReg420.Name = "_tbReg420";
            this._tbReg420.ReadOnly = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // _tbReg410
            // 
            resources.ApplyResources(this._tbReg410, "_tbReg410");
            this._tbReg410.Name = "_tbReg410";
            this._tbReg410.ReadOnly = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // _numReg420
            // 
            resources.ApplyResources(this._numReg420, "_numReg420");
            this._numReg420.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._numReg420.Name = "_numReg420";
            this._numReg420.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._numReg420.ValueChanged += new System.EventHandler(this.watchdog_Changed);
            // 
            // _ckbRegister420
            // 
            resources.ApplyResources(this._ckbRegister420, "_ckbRegister420");
            this._ckbRegister420.Name = "_ckbRegister420";
            this._ckbRegister420.UseVisualStyleBackColor = true;
            this._ckbRegister420.CheckedChanged += new System.EventHandler(this.watchdog_Changed);
            // 
            // _numReg410
            // 
            resources.ApplyResources(this._numReg410, "_numReg410");
            this._numReg410.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._numReg410.Name = "_numReg410";
            this._numReg410.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this._numReg410.ValueChanged += new System.EventHandler(this.watchdog_Changed);
            // 
            // _ckbRegister410
            // 
            resources.ApplyResources(this._ckbRegister410, "_ckbRegister410");
            this._ckbRegister410.Name = "_ckbRegister410";
            this._ckbRegister410.UseVisualStyleBackColor = true;
            this._ckbRegister410.CheckedChanged += new System.EventHandler(this.watchdog_Changed);
            // 
            // _numReg400
            // 
            resources.ApplyResources(this._numReg400, "_numReg400");
            this._numReg400.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this._numReg400.Name = "_numReg400";
            this._numReg400.Value = new decimal(new int[] {
            2498,
            0,
            0,
            0});
            this._numReg400.ValueChanged += new System.EventHandler(this.watchdog_Changed);
            // 
            // _ckbRegister400
            // 
            resources.ApplyResources(this._ckbRegister400, "_ckbRegister400");
            this._ckbRegister400.Name = "_ckbRegister400";
            this._ckbRegister400.UseVisualStyleBackColor = true;
            this._ckbRegister400.CheckedChanged += new System.EventHandler(this.watchdog_Changed);
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this._gbCyclicUnitControl);
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this._gbStartCheck);
            this.panel1.Controls.Add(this._gBTimeouts);
            this.panel1.Name = "panel1";
            // 
            // _panelDiagnosis
            // 
            this._panelDiagnosis.Controls.Add(this.groupBox3);
            resources.ApplyResources(this._panelDiagnosis, "_panelDiagnosis");
            this._panelDiagnosis.Name = "_panelDiagnosis";
            // 
            // _panelSettings
            // 
            resources.ApplyResources(this._panelSettings, "_panelSettings");
            this._panelSettings.Controls.Add(this.panel6);
            this._panelSettings.Controls.Add(this.panel5);
            this._panelSettings.Name = "_panelSettings";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Controls.Add(this._grpDistributedClock);
            this.panel6.Name = "panel6";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Controls.Add(this.groupBox1);
            this.panel5.Controls.Add(this.groupBox5);
            this.panel5.Controls.Add(this.pictureBox1);
            this.panel5.Name = "panel5";
            // 
            // EthercatSlaveEditorPage
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel3);
            this.Name = "EthercatSlaveEditorPage";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.EthercatSlaveEditorPage_Paint);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._numAutoIncAdr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numETCAdr)).EndInit();
            this._grpDistributedClock.ResumeLayout(false);
            this._grpDistributedClock.PerformLayout();
            this._grpSync1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._numShiftTime1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numCycleTimeSync1)).EndInit();
            this._grpSync0.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._numShiftTime0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numCycleTimeSync0)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this._gbStartCheck.ResumeLayout(false);
            this._gbStartCheck.PerformLayout();
            this._gBTimeouts.ResumeLayout(false);
            this._gBTimeouts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numPreopSafe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numInitPreop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numSDOAccess)).EndInit();
            this._gbCyclicUnitControl.ResumeLayout(false);
            this._gbCyclicUnitControl.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this._panelStationAlias.ResumeLayout(false);
            this._grpStationAlias.ResumeLayout(false);
            this._grpStationAlias.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numAdo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numStationAlias)).EndInit();
            this._panelExpert.ResumeLayout(false);
            this._panelExpert.PerformLayout();
            this.panel4.ResumeLayout(false);
            this._grpWatchdog.ResumeLayout(false);
            this._grpWatchdog.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numReg420)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numReg410)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numReg400)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this._panelDiagnosis.ResumeLayout(false);
            this._panelSettings.ResumeLayout(false);
            this._panelSettings.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region page description
        /// <summary>
        /// No icon is supplied for the page.
        /// </summary>
        public Icon Icon
		{
			get
			{
                return null;
			}
		}

		/// <summary>
		/// Localized page title from the resource strings.
		/// </summary>
		public string PageName
		{
			get
			{
				return Strings.EtherCATSlavePageName;
			}
		}
		#endregion
		#endregion

		#region IEditorPage Members

		/// <summary>
		/// Must be set before ShowPage runs, because the device description is read through it
		/// without a null check.
		/// </summary>
		internal EthercatSlaveConnectorEditor Editor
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

		/// <summary>
		/// Rebuilds the watch array, sized to _varname, and resolves the variable prefix. An
		/// instance of a function block whose name starts with "etcslave" (case-insensitive) wins;
		/// when several match, the last one found is used. Otherwise the device object name is
		/// used. With no frame or no device, the array stays empty and no watches are made.
		/// </summary>
		public void PrepareWatchParameter()
		{
			string prefix = string.Empty;
			// Old watches are released first, so their Changed handlers are detached before the
			// array is replaced.
			ReleaseWatches();
			// The array has to be allocated before the early return, because OnOvrChanged and
			// OnHandleDestroyed index it.
			_numVars = _varname.Length;
			_ovr = new IOnlineVarRef[_numVars];
          
			// Without a frame there is no device to take a prefix from, so the new array stays
			// allocated but empty.
			if (ConnectorEditorFrame == null)
				return;

			IDeviceObject dev = ConnectorEditorFrame.GetAssociatedDeviceObject(false);
            if (dev != null)
            {
                // Every connector's required driver libraries are scanned. The function block
                // names of their instances are compared, not the library names.
                foreach (IConnector2 con in dev.Connectors)
                {
                    foreach (IRequiredLib lib in con.DriverInfo.RequiredLibs)
                    {
                        foreach (IFbInstance inst in lib.FbInstances)
                        {
                            if (inst.FbName.ToLowerInvariant().StartsWith("etcslave"))
                            {
                                prefix = inst.Instance.Variable + ".";
                            }
                        }
                    }
                }
                // Fallback when no instance matches: the device object's own name plus a dot, for
                // example "Slave_3." for a device named Slave_3.
                if (string.IsNullOrEmpty(prefix))
                {
                    prefix = dev.MetaObject.Name + ".";
                }
            }

			// A null device leaves the prefix empty, so no watch is created.
			if (prefix != string.Empty)
			{
				for (int i = 1; i < _numVars; i++)
				{
					CreateWatchParameter(prefix, i);
				}
			}
		}

		/// <summary>
		/// Subscribes one watch for the variable at _varname[nIndex] under the given instance
		/// prefix, replacing any watch already held in that slot. Nothing is created unless the
		/// device has an I/O application with a compile context. If creation throws, the slot is
		/// released and left null, so the page simply shows no live value.
		/// </summary>
		private void CreateWatchParameter(string stFBName, int nIndex)
		{
			// Stays Empty unless the host object is a device with driver info; the watch is then
			// not created.
			Guid guidIoApplication = Guid.Empty;
			// The host object comes from the editor, not from the frame that supplied the prefix.
			IMetaObject metaObject = _editor.GetHost();
			if (metaObject != null)
			{
				IDeviceObject2 devObj = metaObject.Object as PELTELOR.ElreVia.DeviceObject.IDeviceObject2;
				if (devObj != null)
				{
					guidIoApplication = (devObj.DriverInfo as IDriverInfo2).IoApplication;
				}
			}

			if (guidIoApplication != Guid.Empty)
			{
				// A watch already in the slot is detached before release, so it cannot call
				// OnOvrChanged after it has been dropped.
				if (_ovr[nIndex] != null)
				{
					_ovr[nIndex].Changed -= new OnlineVarRefEventHandler(OnOvrChanged);
					_ovr[nIndex].Release();
					_ovr[nIndex] = null;
				}
				IVarRef varRef = null;
				try
				{
					// Without a compile context the variable cannot be resolved, so the slot stays
					// null and the field stays empty.
					if (APEnvironment.LanguageModelMgr.GetCompileContext(guidIoApplication) != null)
					{
						// The full expression is prefix plus relative name, for example "Slave_3."
						// + "m_wSlaveStateAct".
						varRef = APEnvironment.LanguageModelMgr.GetVarReference(guidIoApplication, stFBName + _varname[nIndex]);
						_ovr[nIndex] = APEnvironment.OnlineMgr.CreateWatch(varRef);
						_ovr[nIndex].Changed += new OnlineVarRefEventHandler(OnOvrChanged);
						// Called once by hand so the text boxes are filled right away instead of
						// waiting for the first change from the runtime.
						OnOvrChanged(_ovr[nIndex]);
					}
				}
				catch
				{
					if (_ovr[nIndex] != null)
					{
						_ovr[nIndex].Changed -= new OnlineVarRefEventHandler(OnOvrChanged);
						_ovr[nIndex].Release();
						_ovr[nIndex] = null;
					}
				}
			}
		}

		/// <summary>
		/// Dispatches a watch update by identity against _ovr. Slot 1 drives the state text and
		/// slot 2 drives the actual address text. Slot 0 is never watched, because its name is
		/// empty and every loop starts at 1.
		/// </summary>
		private void OnOvrChanged(IOnlineVarRef varRef)
		{
			// Watches are matched by reference against the slots, because one handler serves all
			// of them.
			for (int i = 1; i < _numVars; i++)
			{
				if (varRef == _ovr[i])
				{
					switch (i)
					{
						case 1:
							// Any state other than Ok is shown as its enum name in angle brackets,
							// so an unreadable state is visible instead of leaving an empty field.
							if (varRef.State != VarRefState.Ok)
							{
								_tbSlaveState.Text = "< " + varRef.State.ToString() + " >";
							}
							else
							{
								int state = 0;
								// Only a ushort value is read.
								if(varRef.Value.GetType() == typeof(ushort))
								{
									state = (ushort)varRef.Value;
								}
								// Only the low nibble selects the state. For example, a raw value
								// of 0x12 is shown as Pre-Op (2), and any nibble other than 1, 2,
								// 3, 4 or 8 clears the text. If the value is not a ushort, state
								// stays 0 and the text is cleared.
								state &= 0x0F;
								switch (state)
								{
									#region Init-Mode
									case 1:
										_tbSlaveState.Text = Strings.OperationMode_Init;
										break;
									#endregion

									#region Pre-Op Mode
									case 2:
										_tbSlaveState.Text = Strings.OperationMode_Preoperational;
										break;
									#endregion

									#region BOOT Mode
									case 3:
										_tbSlaveState.Text = Strings.OperationMode_BootStrap;
										break;
									#endregion

									#region Safe-Op Mode
									case 4:
										_tbSlaveState.Text = Strings.OperationMode_SafeOperational;
										break;
									#endregion

									#region Operational Mode
									case 8:
										_tbSlaveState.Text = Strings.OperationMode_Operational;
										break;
									#endregion

									default:
										_tbSlaveState.Text = "";
										break;
								}
							}
							break;

						// States other than Ok leave the address text as it was, so the last good
						// value stays visible.
						case 2:
							if (varRef.State == VarRefState.Ok)
								_tbActualAddress.Text = varRef.Value.ToString();
							break;
					}
				}
			}
		}

		/// <summary>
		/// A change in operating state can make the compile context available or unavailable, so
		/// all watches are built again.
		/// </summary>
		private void OnOperatingChange(object sender, OnlineEventArgs e)
		{
			PrepareWatchParameter();
		}

		/// <summary>
		/// Clears the state text when the application reports no state; the watches themselves are
		/// kept.
		/// </summary>
		private void OnApplicationStateChanged(object sender, OnlineEventArgs e)
		{
			// Events for an application the online manager does not know are ignored.
			IOnlineApplication onlineApp = APEnvironment.OnlineMgr.GetApplication(e.GuidObject);
			if (onlineApp == null)
                return;
		 
			// Application not active?
			if (onlineApp.ApplicationState == ApplicationState.none)
			{
				_tbSlaveState.Text = string.Empty;				
			}
		}

		/// <summary>
		/// Setup the watch parameter
		/// </summary>
		private void SetupWatchParameters()
		{
			Guid guidPlc = Guid.Empty;
			// Called only inside ShowPage's try block, so a missing device object ends the watch
			// setup without stopping the display.
			IMetaObject metaObject = ConnectorEditorFrame.GetAssociatedDeviceObject(false).MetaObject;
            if (metaObject != null)
			{
                // The bus position offset is computed here so that ShowPage can derive addresses
                // from it when auto-configuration is on.
                _iSlaveOffset = ETCHelper.CalculateAutoAddress(metaObject.ObjectGuid, metaObject.ProjectHandle);

				PrepareWatchParameter();
			}
		}

        /// <summary>
        /// Calling this void at the next expose event the editor page will be reload
        /// </summary>
        public void Reload()
        {
            // Only sets a flag. The actual reload happens in the Paint handler, or when the page
            // becomes visible again through IsHidden.
            _bReload = true;
        }

		#region private functions

        /// <summary>
        /// Show all settings
        /// </summary>
        internal void ShowPage()
        {
            // Set first so that the change handlers ignore every value assignment below.
            _bReloadActive = true;

            #region setup controls
			// The auto-increment address is zero or negative: the first slave is 0, the next is
			// -1, and so on.
			_numAutoIncAdr.Minimum = -65535;
			_numAutoIncAdr.Maximum = 0;

            // The physical address and the station alias both use 1..65535; 0 is not accepted.
            _numETCAdr.Minimum = 1;
            _numETCAdr.Maximum = 65535;

			_numCycleTimeSync0.Minimum = 0;
			// Assigning uint.MaxValue widens to decimal, so the full 32-bit unsigned range can be
			// entered.
			_numCycleTimeSync0.Maximum = uint.MaxValue;

			_numCycleTimeSync1.Minimum = 0;
			_numCycleTimeSync1.Maximum = uint.MaxValue;

			// Shift times are signed 32-bit values. Save stores them as their unsigned bit
			// pattern, and the reading code below restores the sign.
			_numShiftTime0.Minimum = int.MinValue;
			_numShiftTime0.Maximum = int.MaxValue;

			_numShiftTime1.Minimum = int.MinValue;
			_numShiftTime1.Maximum = int.MaxValue;

            _numStationAlias.Minimum = 1;
            _numStationAlias.Maximum = 65535;
            _numStationAlias.Increment = 1;

            // The registers start from their defaults on every ShowPage. Stored values are applied
            // later, in the revision block, and only when their parameters exist.
            _numReg400.Minimum = 1;
            _numReg400.Maximum = 65535;
            _numReg400.Value = 2498;
            _numReg400.Increment = 1;

            _numReg410.Minimum = 1;
            _numReg410.Maximum = 65535;
            _numReg410.Value = 1000;
            _numReg410.Increment = 1;

            _numReg420.Minimum = 1;
            _numReg420.Maximum = 65535;
            _numReg420.Value = 1000;
            _numReg420.Increment = 1;
            
            #endregion
            
            // Without a connector there is nothing to show. The early return leaves _bReloadActive
            // set, so the handlers stay muted until the next successful ShowPage.
            IConnector con = _ParentFrame.GetConnector(ConnectorId, false);
            if (con == null)
                return;

            #region Watchdog and state machine
			try
			{
				// Failure to set up live values must not stop the configuration from being
				// displayed, so every exception is swallowed.
				SetupWatchParameters();			   
            }
			catch { }
            #endregion
            
            #region setup controls
            // The lists are cleared because ShowPage runs again on every reload and would
            // otherwise add duplicate entries.
            _cbSync0UnitCycle.Items.Clear();
            _cbSync1UnitCycle.Items.Clear();
			#endregion

            #region create lists for combo boxes Sync0 and Sync1

            // create and fill lists for unit cycle time factors

            IDistributedClockFactor dc;
            // Each entry pairs a signed factor with its display text, and the text is what finally
            // gets stored.
            List<IDistributedClockFactor> sync0 = new List<IDistributedClockFactor>();
            List<IDistributedClockFactor> sync1 = new List<IDistributedClockFactor>();
            // Positive factors multiply the master cycle time and negative ones divide it. The
            // display text uses "x n" or "/ n", and UpdateControlsSync0 parses that text back by
            // splitting at the first space.
            sync0.Add(new IDistributedClockFactor(16,"x 16"));
            sync0.Add(new IDistributedClockFactor(10,"x 10"));
            sync0.Add(new IDistributedClockFactor(8,"x 8"));
            sync0.Add(new IDistributedClockFactor(5,"x 5"));
            sync0.Add(new IDistributedClockFactor(4,"x 4"));
            sync0.Add(new IDistributedClockFactor(3,"x 3"));
            sync0.Add(new IDistributedClockFactor(2,"x 2"));
            sync0.Add(new IDistributedClockFactor(1,"x 1"));
            sync0.Add(new IDistributedClockFactor(-16,"/ 16"));
            sync0.Add(new IDistributedClockFactor(-10,"/ 10"));
            sync0.Add(new IDistributedClockFactor(-8,"/ 8"));
            sync0.Add(new IDistributedClockFactor(-5,"/ 5"));
            sync0.Add(new IDistributedClockFactor(-4,"/ 4"));
            sync0.Add(new IDistributedClockFactor(-3,"/ 3"));
            sync0.Add(new IDistributedClockFactor(-2,"/ 2"));
            sync0.Add(new IDistributedClockFactor(-1, "/ 1"));

            #region Fill sync1 list
            // The Sync1 list offers only multiples, from x 1 to x 1024. In UpdateControlsSync1 an
            // "x" factor applies to the Sync0 cycle time.
            for (int i = 1; i <= 1024; ++i)
            {
                // Builds the texts "x 1" to "x 1024", 1024 entries in all.
                string stText = "x " + i.ToString();
                sync1.Add(new IDistributedClockFactor(i,stText));
            }
            #endregion

            #region incorporate factor values from the distributed clock settings
            // Factors that the device description defines but that are not in the fixed lists are
            // added. Contains uses the equality of IDistributedClockFactor to avoid duplicates.
            if (_editor.XmlHelper.HasDistributedClock())
            {            
                // The list is replaced only when the description has DC data; otherwise the
                // previous list, empty at first, stays.
                this._dcsettings = _editor.XmlHelper.DistributedClockSettings;

                foreach (DistributedClockItem item in _dcsettings)
                {
                    string text = string.Empty;

                    // Items without a specified Sync0 factor add nothing to the list.
                    if (item.bSync0FactorSpecified)
                    {
                        // When iSync0Factor is 0, the factor comes from iCycleTimeSync0Factor,
                        // whose sign gives the direction. Otherwise iSync0Factor is shown as a
                        // multiplier.
                        if (item.iSync0Factor == 0)
                        {
                            // For example, a factor of -4 gives "/ 4" and a factor of 2 gives "x
                            // 2".
                            int factor = item.iCycleTimeSync0Factor;
                            if (factor >= 0)
                                text = "x " + factor.ToString();
                            else
                                text = "/ " + (-1 * factor).ToString();
                            dc = new IDistributedClockFactor(factor,text);
                        }
                        else
                        {							
							text = "x " + item.iSync0Factor.ToString();
							dc = new IDistributedClockFactor(item.iSync0Factor,text);
                        }
                        if (!sync0.Contains(dc))
                            sync0.Add(dc);
                    }

                    if (item.bSync1FactorSpecified)
                    {
                        // Same derivation as for Sync0, using the Sync1 fields of the item.
                        if (item.iSync1Factor == 0)
                        {
                            int factor = item.iCycleTimeSync1Factor;
                            if(factor >= 0)
                                text = "x " + factor.ToString();
                            else
                                text = "/ " + (-1 * factor).ToString();
                            dc = new IDistributedClockFactor(factor,text);	
                        }
                        else
                        {							
							text = "x " + item.iSync1Factor.ToString();
							dc = new IDistributedClockFactor(item.iSync1Factor,text);
                        }
                        if (!sync1.Contains(dc))
                            sync1.Add(dc);
                    }
                }                
            }
            #endregion

            // Sorting relies on IDistributedClockFactor being comparable. The extra entries are
            // merged in before sorting so the combo boxes stay ordered.
            sync0.Sort();
            // The handlers read the chosen entry back through ToString, so an entry's text is the
            // factor string that is kept and stored.
            _cbSync0UnitCycle.Items.AddRange(sync0.ToArray());
            sync1.Sort();
            _cbSync1UnitCycle.Items.AddRange(sync1.ToArray());
            #endregion

            #region master
            string sValue;
            // A missing or empty parameter leaves both fields at their previous values.
            if (con.HostParameterSet.Contains(ETCConstants.ETC_PHYSADRPARAADR))
            {
                sValue = con.HostParameterSet.GetParameter(ETCConstants.ETC_PHYSADRPARAADR).Value;
                if (sValue.Length > 0) 
				{
					_numETCAdr.Text = sValue;
                    // The station alias starts out as the physical address. ShowAliasAddress may
                    // replace it later with the stored alias parameter.
                    _numStationAlias.Text = sValue;
					
				}
            }
            
            // The value is stored as an unsigned number. Casting it back to Int32 restores the
            // negative address; for example, "4294967293" becomes -3. A value outside the control
            // range is dropped by the empty catch.
            if (con.HostParameterSet.Contains(ETCConstants.ETC_AUTOINCPARAADR))
            {
                sValue = con.HostParameterSet.GetParameter(ETCConstants.ETC_AUTOINCPARAADR).Value;
                if (sValue.Length > 0)
                {
                    uint iValue = 0;
                    uint.TryParse(sValue, out iValue);
                    int iRet = (Int32)iValue;
                    try
					{
						_numAutoIncAdr.Value = iRet;
					}
                    catch { }
                }
            }
			#endregion

			#region slave settings			

			// A missing parameter leaves both the checkbox and the group as they were.
			if (con.HostParameterSet.Contains(ETCConstants.ETC_DC_ENABLE))
            {
                sValue = con.HostParameterSet.GetParameter(ETCConstants.ETC_DC_ENABLE).Value;
                // "1" and "true" (in any case) both count as enabled, so parameters written by
                // either convention can be read.
                if (sValue.Length > 0 && (sValue == "1" || sValue.ToLowerInvariant() == "true"))
                {
                    _ckbDCEnable.Checked = true;
                    // The DC group is expanded exactly when DC is enabled.
                    _grpDistributedClock.Collapsed = false;                        
                }
                else
                {
                    _ckbDCEnable.Checked = false;
                    _grpDistributedClock.Collapsed = true;
                }
            }

			// A missing factor parameter falls back to the default factor constant, so unit-cycle
			// mode is the starting mode.
			if (con.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC0CYCLEFACTOR))
                sSync0CycleFactor = con.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC0CYCLEFACTOR).Value;
            else
                sSync0CycleFactor = ETCConstants.ETC_DEFAULTSYNC0FACTOR;
        
			// Factor strings are stored as quoted STRING literals. The quotes are removed here,
			// and Save adds them back.
			sSync0CycleFactor = sSync0CycleFactor.Replace("'","");

			// Uses the same default constant as Sync0 when the parameter is missing.
			if (con.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC1CYCLEFACTOR))
                sSync1CycleFactor = con.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC1CYCLEFACTOR).Value;
            else
                sSync1CycleFactor = ETCConstants.ETC_DEFAULTSYNC0FACTOR;

			sSync1CycleFactor = sSync1CycleFactor.Replace("'","");

			// Without the parameter, the shift factor keeps its value from an earlier ShowPage or
			// from the preset handler; it is not reset to empty here.
			if(con.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC0SHIFTFACTOR))
			{
				sSync0ShiftFactor = con.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC0SHIFTFACTOR).Value;
                sSync0ShiftFactor = sSync0ShiftFactor.Replace("'", "");
			}
            if (con.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC1SHIFTFACTOR))
			{
				sSync1ShiftFactor = con.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC1SHIFTFACTOR).Value;
                sSync1ShiftFactor = sSync1ShiftFactor.Replace("'", "");
			}
            // Read as raw strings. The UpdateControls methods parse them and may replace them with
            // recomputed times.
            if (con.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC0CYCLETIME))
                sSync0CylceTime = con.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC0CYCLETIME).Value;
            if (con.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC1CYCLETIME))
                sSync1CylceTime = con.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC1CYCLETIME).Value;

			// The shift time is stored as an unsigned DWORD. Parsing it as uint and then casting
			// to Int32 brings back a negative shift; for example, "4294966296" becomes -1000.
			if (con.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC0SHIFTTIME))
			{
                uint iValue = 0;
				int iRet;

				uint.TryParse(con.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC0SHIFTTIME).Value, out iValue);
                iRet = (Int32)iValue;
                try
                {
                    _numShiftTime0.Value = iRet;
                }
                catch { }
			}
			if (con.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC1SHIFTTIME))
			{
				uint iValue = 0;
				int iRet;

				uint.TryParse(con.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC1SHIFTTIME).Value, out iValue);
                iRet = (Int32)iValue;
                try
                {
                    _numShiftTime1.Value = iRet;
                }
                catch { }
			}

            // Same "1" or "true" rule as the DC enable flag. A missing parameter leaves the
            // checkbox as it was.
            if (con.HostParameterSet.Contains(ETCConstants.ETC_ENABLE_SYNC0))
            {
                sValue = con.HostParameterSet.GetParameter(ETCConstants.ETC_ENABLE_SYNC0).Value;
                if (sValue.Length > 0 && (sValue == "1" || sValue.ToLowerInvariant() == "true"))
                {
                    _ckBSync0.Checked = true;
                }
                else
                {
                    _ckBSync0.Checked = false;
                }
            }
            if (con.HostParameterSet.Contains(ETCConstants.ETC_ENABLE_SYNC1))
            {
                sValue = con.HostParameterSet.GetParameter(ETCConstants.ETC_ENABLE_SYNC1).Value;
                if (sValue.Length > 0 && (sValue == "1" || sValue.ToLowerInvariant() == "true"))
                {
                    _ckbSync1.Checked = true;
                }
                else
                {
                    _ckbSync1.Checked = false;
                }
            }

            // _ckbExpert_CheckedChanged writes the flag as bool text ("True"), hence the
            // case-insensitive compare. A missing parameter leaves the checkbox as it was.
            if (con.HostParameterSet.Contains(ETCConstants.ETC_EXPERTSETTINGS))
            {
                sValue = con.HostParameterSet.GetParameter(ETCConstants.ETC_EXPERTSETTINGS).Value;
                if (sValue != null && sValue.Length > 0)
                {
                    _ckbExpert.Checked = String.Compare(sValue, "TRUE", StringComparison.OrdinalIgnoreCase) == 0;
                }
            }

			if (con.HostParameterSet.Contains(ETCConstants.ETC_DC_SETTING))
			{
				sValue = con.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SETTING).Value;
				if (!string.IsNullOrEmpty(sValue))
				{
					// The index into _dcsettings that was chosen last time. It stays -1 when the
					// parameter is missing or cannot be parsed.
					int.TryParse(sValue, out _iSelectedDCSetting);
				}
			}

            if (con.HostParameterSet.Contains(ETCConstants.ETC_DC_CYCLICUNITCONTROL))
            {
                sValue = con.HostParameterSet.GetParameter(ETCConstants.ETC_DC_CYCLICUNITCONTROL).Value;
                if (!string.IsNullOrEmpty(sValue))
                {
                    // Bit 0 is the cyclic unit, bit 4 (0x10) is latch unit 0, and bit 5 (0x20) is
                    // latch unit 1. For example, 49 sets all three. _ckbCyclicUnit_CheckedChanged
                    // writes back the same layout.
                    byte byValue = 0;
                    byte.TryParse(sValue, out byValue);
                    _ckbCyclicUnit.Checked = (byValue & 1) > 0;
                    _ckbLatchUnit0.Checked = (byValue & 16) > 0;
                    _ckbLatchUnit1.Checked = (byValue & 32) > 0;
                }
            }
            // bool.TryParse accepts "True" or "False" ignoring case; any other text gives false.
            if (con.HostParameterSet.Contains(ETCConstants.ETC_DOWNLOADSLOTCONFIG))
            {
                sValue = con.HostParameterSet.GetParameter(ETCConstants.ETC_DOWNLOADSLOTCONFIG).Value;
                if (!string.IsNullOrEmpty(sValue))
                {
                    bool bSlotValue = false;
                    bool.TryParse(sValue, out bSlotValue);
                    _ckbSlotConfiguration.Checked = bSlotValue;
                }
            }

            IConnector conMaster = null;
            if (_editor != null)
                conMaster = _editor.GetConnectorMaster();
            if (conMaster != null)
            {
                IParameter param;
                // The master's cycle time is copied as text. The Sync calculations parse it later,
                // and a text that does not parse counts as 0 there.
                param = conMaster.HostParameterSet.GetParameter(ETCConstants.ETC_MASTER_CYCLETIME);
                if (param != null)
                    _tbCycleTime.Text = param.Value;

				param = conMaster.HostParameterSet.GetParameter(ETCConstants.ETC_AUTOCONFIG);
				if (param != null)
				{
					int nResult;

					int.TryParse(param.Value, out nResult);
					// Only bit 0 of the master's auto-configuration parameter is checked. The
					// Paint handler compares against this cached value to detect when a reload is
					// needed.
					_bAutoConfig = ((nResult & 1) != 0);					
				}

                // With auto-configuration, the addresses follow the bus position and cannot be
                // edited. For example, offset 3 gives a physical address of 1004 and an
                // auto-increment address of -3.
                if (_bAutoConfig)
                {
                    try
                    {
                        // With auto-configuration, the optional flag is offered only offline.
                        _ckbOptional.Enabled = !_bIsOnline;
                        _numETCAdr.Enabled = false;
                        _numETCAdr.Value = _iSlaveOffset + 1001;
                        _numStationAlias.Value = _numETCAdr.Value;
                        _numAutoIncAdr.Enabled = false;
						_numAutoIncAdr.Value = -_iSlaveOffset;
                    }
                    catch { }
                }
				else
				{
					// Without auto-configuration, the optional flag is unavailable and the
					// addresses can be edited while offline.
					_ckbOptional.Enabled = false;
					_numETCAdr.Enabled = !_bIsOnline;
					_numAutoIncAdr.Enabled = !_bIsOnline;
				}
            }

			#region revision nbr
            // One converter serves the three register values and the revision number below.
            IConverterFromIEC converter = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            // Read-only lookup. A missing parameter means the watchdog option is off, and nothing
            // is created.
            IParameter param400 = GetRegister400Parameter(false);
            if (param400 != null)
            {
                ushort register400;

                // Setting the checkbox here enables the matching numeric field through
                // watchdog_Changed. The value is taken only if it lies within 1..65535; otherwise
                // the default stays.
                ConvertHelper.ConvertToUInt16(converter, param400.Value, out register400);
                _ckbRegister400.Checked = true;
                if ((decimal)register400 >= _numReg400.Minimum && register400 <= _numReg400.Maximum)
                    _numReg400.Value = register400;
            }

            // Same pattern as register 0x400: the checkbox follows the parameter's presence, and
            // only an in-range value replaces the default.
            IParameter param410 = GetRegister410Parameter(false);
            if (param410 != null)
            {
                ushort register410;

                ConvertHelper.ConvertToUInt16(converter, param410.Value, out register410);
                _ckbRegister410.Checked = true;
                if ((decimal)register410 >= _numReg410.Minimum && register410 <= _numReg410.Maximum)
                    _numReg410.Value = (decimal)register410;
            }

            IParameter param420 = GetRegister420Parameter(false);
            if (param420 != null)
            {
                ushort register420;

                ConvertHelper.ConvertToUInt16(converter, param420.Value, out register420);
                _ckbRegister420.Checked = true;
                if ((decimal)register420 >= _numReg420.Minimum && register420 <= _numReg420.Maximum)
                    _numReg420.Value = (decimal)register420;
            }

            // The revision check is on exactly when its parameter exists.
            IParameter paramRev = GetCheckRevsionParameter(false);
            if (paramRev != null)
            {
                _ckbRevisionNbr.Checked = true;
                byte revNbr;

                ConvertHelper.ConvertToByte(converter, paramRev.Value, out revNbr);
                // The stored revision check mode is an index into _cbRevisionNbr. An index outside
                // the list leaves the selection unchanged.
                if (revNbr >= 0 && revNbr < _cbRevisionNbr.Items.Count)
                    _cbRevisionNbr.SelectedIndex = revNbr;
            }
            #endregion
			#endregion

            #region Stationalias, DataWord, must be after setting the _btWriteEEprom.Visible!
			// Here diagnosis follows the editor's own online flag. UpdateControlVisibility sets it
			// again below from _bIsOnline.
			if (_editor != null && _editor.IsOnline)
			{
				_panelDiagnosis.Visible = true;
			}
			else
			{
			    _panelDiagnosis.Visible = false;
			}

            // Must run after the diagnosis panel visibility is set, because ShowAliasAddress
            // decides the visibility of the EEPROM button and the actual address field.
            ShowAliasAddress();

            #endregion

            // Loads the timeouts and the DC controls. Its UpdateControls calls can write a
            // recalculated cycle time even during reload, but only when the stored value differs.
            ShowExpertSettings();

            #region Visibility settings

            // Runs after ShowAliasAddress and overrides its online visibility results with the
            // _bIsOnline state.
            UpdateControlVisibility();

            #region Is SlaveOptional available or hide?
            _ckbOptional.Visible = EtherCATAdaption.SlaveOptionalVisible;
            #endregion

			// Downloading the slot configuration is offered only for modular devices whose
			// description contains CANopen data.
			_ckbSlotConfiguration.Enabled = false;
			bool bValue = false;
			// The modular-device flag must parse as a bool and be true; anything else keeps the
			// checkbox disabled.
			if (con.HostParameterSet.Contains(ETCConstants.ETC_MODULARDEVICE) &&
				bool.TryParse(con.HostParameterSet.GetParameter(ETCConstants.ETC_MODULARDEVICE).Value, out bValue) &&
				bValue)
			{
				_ckbSlotConfiguration.Enabled = _editor.XmlHelper.HasCanOpen();
			}

            // Reset at the end so that later user edits go through the handlers again.
            _bReloadActive = false;
            #endregion
        }
		
		/// <summary>
		/// Shows the identification and alias area from the parameters, enabling each
		/// identification mode according to what the device description provides. An optional slave
		/// always shows the panel and cannot choose Disabled. A non-optional slave shows the panel
		/// only in expert mode.
		/// </summary>
		private void ShowAliasAddress()
		{
			if (_editor != null)
			{
				// Each mode is offered only when the description supports it; station alias is
				// always offered.
				_rbExplicitDevice.Enabled = _editor.XmlHelper.HasIdentificationReg134;
				_rbDataWord.Enabled = !string.IsNullOrEmpty(_editor.XmlHelper.IdentificationAdo);
                _rbStationAlias.Enabled = true;
				
				bool bOptional = false;
				IParameter parOptional = GetOptionalParameter(false);
				if(parOptional != null)
				{
					bool.TryParse(parOptional.Value, out bOptional);
					// The flag is copied into the checkbox only while _bReloadActive is set, so a
					// call from a handler does not undo the user's click.
					if (_bReloadActive)
						_ckbOptional.Checked = bOptional;
				}

				ETCConstants.ETC_IDENTIFICATION iModeValue = ETCConstants.ETC_IDENTIFICATION.None;
				IParameter parIdentMode = GetDeviceIdentModeParameter(false);
				if(parIdentMode != null)
				{
					byte id;
                    // A parse failure leaves 0, which is cast to the enum unchanged.
                    byte.TryParse(parIdentMode.Value, out id);
					iModeValue = (ETCConstants.ETC_IDENTIFICATION)id;
				}

				ushort wAdoValue = 0;
				IParameter parAdo = GetDeviceIdentADOParameter(false);
				if(parAdo != null)
				{
					// A parse failure leaves 0.
					ushort.TryParse(parAdo.Value, out wAdoValue);
				}

				// An optional slave needs some identification. If Disabled is still selected, a
				// mode is picked in this order: ADO data word if the description names one, then
				// explicit device identification, then station alias. The radio buttons are set
				// with _bReloadActive forced on, so Ident_Changed does not write anything during
				// display.
				if(bOptional)
				{
					// The caller's reload state is saved and restored in finally, so the forced
					// mute ends even if a step throws.
					bool bReload = _bReloadActive;
					try
					{
						_bReloadActive = true;
						_panelStationAlias.Visible = true;
						_rbIdentDisabled.Enabled = false;

						// A mode that is already chosen is kept; only Disabled is replaced.
						if (_rbIdentDisabled.Checked)
						{
							if (!string.IsNullOrEmpty(_editor.XmlHelper.IdentificationAdo))
							{
								_rbDataWord.Checked = true;
								iModeValue = ETCConstants.ETC_IDENTIFICATION.AdoDeviceIdentification;
								string hexAdo = _editor.XmlHelper.IdentificationAdo.ToUpperInvariant();
								// The ADO text may use the "#x" hex prefix, which is matched
								// case-insensitively after ToUpperInvariant. Without the prefix it
								// is parsed as decimal. A parse failure leaves 0.
								if (hexAdo.Contains("#X"))
								{
									hexAdo = hexAdo.Replace("#X", "");
									ushort.TryParse(hexAdo, System.Globalization.NumberStyles.HexNumber, null, out wAdoValue);
								}
								else
								{
									ushort.TryParse(hexAdo, out wAdoValue);
								}
							}
							else if (_editor.XmlHelper.HasIdentificationReg134)
							{
								_rbExplicitDevice.Checked = true;
								iModeValue = ETCConstants.ETC_IDENTIFICATION.ExplicitDeviceIdentification;
								// Same fixed ADO that Ident_Changed assigns for explicit device
								// identification.
								wAdoValue = 308;
							}
							else
							{
								_rbStationAlias.Checked = true;
								iModeValue = ETCConstants.ETC_IDENTIFICATION.StationAlias;
								// Same fixed ADO that Ident_Changed assigns for station alias.
								wAdoValue = 18;
							}
						}
					}
					finally
					{
						_bReloadActive = bReload;
					}
				}
				else
				{
					// A non-optional slave may turn identification off.
					_rbIdentDisabled.Enabled = true;
					if (_ckbExpert.Checked)
						_panelStationAlias.Visible = true;
					else
						_panelStationAlias.Visible = false;
				}

				// While the panel is hidden, all of the value loading below is skipped.
				if(_panelStationAlias.Visible)
				{
					ushort wStaAlias;
					IParameter parStaAlias = GetDeviceIdentValueParameter(false);
					if(parStaAlias != null)
					{
						ushort.TryParse(parStaAlias.Value, out wStaAlias);
						// The alias can be edited only while the parameter is marked for download.
						// When the parameter is missing, the physical address is shown as the
						// alias, in read-only form.
						_numStationAlias.Enabled = parStaAlias.Download;
					}
					else
					{
						_numStationAlias.Enabled = false;
						// The physical address is used as the alias. For example, physical address
						// 1004 shows alias 1004.
						wStaAlias = (ushort)_numETCAdr.Value;
					}

                    try
                    {
                        // Checked against the range so that 0, the TryParse result on failure, is
                        // not assigned below the minimum of 1.
                        if (wStaAlias >= _numStationAlias.Minimum && wStaAlias <= _numStationAlias.Maximum)
                            _numStationAlias.Value = wStaAlias;
                    }
                    catch { }

					// The mode decides which fields are editable: the ADO only in data-word mode,
					// and the alias in every mode except Disabled. This overrides the
					// Download-based alias enabling above.
					switch(iModeValue)
					{
						case ETCConstants.ETC_IDENTIFICATION.None:
							_rbIdentDisabled.Checked = true;
							_numAdo.Enabled = false;
							_numAdo.ReadOnly = true;
							_numStationAlias.Enabled = false;
							break;
						case ETCConstants.ETC_IDENTIFICATION.StationAlias:
							_rbStationAlias.Checked = true;
							_numAdo.Enabled = false;
							_numAdo.ReadOnly = true;
							_numStationAlias.Enabled = true;
							break;
						case ETCConstants.ETC_IDENTIFICATION.ExplicitDeviceIdentification:
							_rbExplicitDevice.Checked = true;
							_numAdo.Enabled = false;
							_numAdo.ReadOnly = true;
							_numStationAlias.Enabled = true;
							break;
						case ETCConstants.ETC_IDENTIFICATION.AdoDeviceIdentification:
							_rbDataWord.Checked = true;
							_numAdo.Enabled = true;
							_numAdo.ReadOnly = false;
							_numStationAlias.Enabled = true;
							break;
						default:
							break;
					}
					try
					{
						// In Disabled mode the ADO field keeps its value, because Ident_Changed
						// has already reset it to 0.
						if (!_rbIdentDisabled.Checked)
						{
							_numAdo.Value = wAdoValue;
						}
					}
					catch { }
				}

				// Writing to the EEPROM and reading the actual address both need a live connection
				// and a visible alias panel.
				if (_panelStationAlias.Visible && _editor != null && _editor.IsOnline)
				{
					_btWriteEEprom.Visible = true;
					_lblActualAddress.Visible = true;
					_tbActualAddress.Visible = true;
				}
				else
				{
					_btWriteEEprom.Visible = false;
					_lblActualAddress.Visible = false;
					_tbActualAddress.Visible = false;
				}
			}
		}

		/// <summary>
		/// Applies expert mode to the timeout, start-check, cyclic-unit and DC controls and loads
		/// the timeout values. The startup check and cyclic-unit groups also need to be enabled in
		/// EtherCATAdaption.
		/// </summary>
		private void ShowExpertSettings()
		{
			_lblInit.Visible = _ckbExpert.Checked;
			_lblPreop.Visible = _ckbExpert.Checked;
			_lblSDO.Visible = _ckbExpert.Checked;
			_lblms1.Visible = _ckbExpert.Checked;
			_lblms2.Visible = _ckbExpert.Checked;
			_lblms3.Visible = _ckbExpert.Checked;
            _gbStartCheck.Visible = _ckbExpert.Checked & EtherCATAdaption.SlaveStartupCheckingVisible;
            _gBTimeouts.Visible = _ckbExpert.Checked;
			_gbCyclicUnitControl.Visible = _ckbExpert.Checked & EtherCATAdaption.SlaveDCCyclicControlVisible;
			// Hiding the expert panel also hides the watchdog, cyclic-unit, start-check and
			// timeout groups it contains.
			_panelExpert.Visible = _ckbExpert.Checked;
			_ckbProductID.Visible = _ckbExpert.Checked;
			_ckbVendorID.Visible = _ckbExpert.Checked;
			_numInitPreop.Visible = _ckbExpert.Checked;
			_numPreopSafe.Visible = _ckbExpert.Checked;
			_numSDOAccess.Visible = _ckbExpert.Checked;

           
			// The ranges have to be set before the values are assigned, because NumericUpDown
			// throws when a value is outside its range.
			_numInitPreop.Minimum = 0;
            _numInitPreop.Maximum = 100000;

			_numPreopSafe.Minimum = 0;
            _numPreopSafe.Maximum = 100000;

			_numSDOAccess.Minimum = 0;
            _numSDOAccess.Maximum = 100000;
            
			// ShowPage has already returned when this connector is missing, and the expert handler
			// calls this method only after obtaining the connector.
			IConnector conHost = _ParentFrame.GetConnector(ConnectorId, false);

			string sValue;
			if (conHost.HostParameterSet.Contains(ETCConstants.ETC_CHECKPRODUCTID))
			{
				sValue = conHost.HostParameterSet.GetParameter(ETCConstants.ETC_CHECKPRODUCTID).Value;
				if (sValue != null && sValue.Length != 0)
				{
					_ckbProductID.Checked = String.Compare(sValue, "TRUE", StringComparison.OrdinalIgnoreCase) == 0;
				}
			}
			if (conHost.HostParameterSet.Contains(ETCConstants.ETC_CHECKVENDORID))
			{
				sValue = conHost.HostParameterSet.GetParameter(ETCConstants.ETC_CHECKVENDORID).Value;
				if (sValue != null && sValue.Length != 0)
				{
					_ckbVendorID.Checked = String.Compare(sValue, "TRUE", StringComparison.OrdinalIgnoreCase) == 0;
				}
			}
			// A present but empty value leaves the field as it was; a missing parameter sets the
			// default of 1000.
			if (conHost.HostParameterSet.Contains(ETCConstants.ETC_SDOTIMEOUT))
			{
				sValue = conHost.HostParameterSet.GetParameter(ETCConstants.ETC_SDOTIMEOUT).Value;
				if (sValue != null && sValue.Length != 0)
				{
					ulong tmp;

					ulong.TryParse(sValue, out tmp);
					// The SDO and PreOp values are not clamped like Init-PreOp. A stored value
					// above 100000 throws here.
					_numSDOAccess.Value = tmp;
				}
			}
			else
				_numSDOAccess.Value = 1000;
		
			// Out-of-range values are clamped. For example, 250000 becomes 100000, and a missing
			// parameter sets 3000.
			if (conHost.HostParameterSet.Contains(ETCConstants.ETC_INITPREOPTIMEOUT))
			{
				sValue = conHost.HostParameterSet.GetParameter(ETCConstants.ETC_INITPREOPTIMEOUT).Value;
				if (sValue != null && sValue.Length != 0)
				{
					ulong tmp;

					ulong.TryParse(sValue, out tmp);
					if (tmp <= _numInitPreop.Maximum && tmp >= _numInitPreop.Minimum)
						_numInitPreop.Value = tmp;
					else if (tmp > _numInitPreop.Maximum)
						_numInitPreop.Value = _numInitPreop.Maximum;
					else
						_numInitPreop.Value = _numInitPreop.Minimum;
				}
			}
			else
				_numInitPreop.Value = 3000;
			
			// A missing parameter sets the default of 10000.
			if (conHost.HostParameterSet.Contains(ETCConstants.ETC_PREOPOPTIMEOUT))
			{
				sValue = conHost.HostParameterSet.GetParameter(ETCConstants.ETC_PREOPOPTIMEOUT).Value;
				if (sValue != null && sValue.Length != 0)
				{
					ulong tmp;

					ulong.TryParse(sValue, out tmp);
					_numPreopSafe.Value = tmp;
				}
			}
			else
				_numPreopSafe.Value = 10000;

			// The preset list is usable only offline, and only when the description has DC data.
			if (_editor.XmlHelper.HasDistributedClock())
			{
				_cbSelectDC.Enabled = !_bIsOnline;
				ShowDcComboBox();
			}
			else
				_cbSelectDC.Enabled = false;

			// The DC controls can be changed only in expert mode and offline.
			_grpSync0.Enabled = _ckbExpert.Checked & !_bIsOnline;
			_grpSync1.Enabled = _ckbExpert.Checked & !_bIsOnline;
			_ckbDCEnable.Enabled = _ckbExpert.Checked & !_bIsOnline;
			// Sync0 is updated before Sync1, because an "x" Sync1 factor multiplies the Sync0 time
			// that this call refreshes.
			UpdateControlsSync0();			
			UpdateControlsSync1();
			// Called again so that the preset match is checked against the values the two updates
			// have just set.
			ShowDcComboBox();
		}

		/// <summary>
		/// Save the data.
		/// </summary>
		/// <param name="bCommit"></param>
		public void Save(bool bCommit)
		{
			// Both the commit request and a recorded change are required. Paint calls this method
			// with true on every reload.
			if((bCommit == true) && (_bChange == true))
			{
				// Cleared before writing, so a failure part way through does not make the next
				// reload write again.
				_bChange = false;
				IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);

                if (conHost != null)
                {
                    IParameter param = null;

                    #region DC Ebable
                    // DC enable and Sync0 enable are written without a Contains check, so these
                    // parameters have to exist. The other DC parameters are created when missing.
                    if (_ckbDCEnable.Checked)
                        conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_ENABLE).Value = "1";
                    else
                        conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_ENABLE).Value = "0";
                    #endregion
                    
                    #region Enable_Sync
                    if (_ckBSync0.Checked)
                        conHost.HostParameterSet.GetParameter(ETCConstants.ETC_ENABLE_SYNC0).Value = "1";
                    else
                        conHost.HostParameterSet.GetParameter(ETCConstants.ETC_ENABLE_SYNC0).Value = "0";
                    // A missing Sync1 enable parameter is created in the "Distributed_Clocks"
                    // section.
                    if (!conHost.HostParameterSet.Contains(ETCConstants.ETC_ENABLE_SYNC1))
                    {
                        param = CreateSyncParameter(conHost, ETCConstants.ETC_ENABLE_SYNC1, ETCConstants.ETC_NAME_DC_SYNC1_ENABLE, "std:BOOL");
                        if (param != null)
                        {
                            if (_ckbSync1.Checked)
                                param.Value = "1";
                            else
                                param.Value = "0";
                        }
                    }
                    else
                    {
						if (_ckbSync1.Checked)
							conHost.HostParameterSet.GetParameter(ETCConstants.ETC_ENABLE_SYNC1).Value = "1";
						else
							conHost.HostParameterSet.GetParameter(ETCConstants.ETC_ENABLE_SYNC1).Value = "0";
                    }
					#endregion

					// The field limits the value to the int range, so this cast does not overflow.
					int iValue = (int)_numShiftTime0.Value;
					if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC0SHIFTTIME))
						param = conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC0SHIFTTIME);
					else
						param = CreateSyncParameter(conHost, ETCConstants.ETC_DC_SYNC0SHIFTTIME, ETCConstants.ETC_NAME_DC_SYNC0SHIFTTIME, "std:DWORD");
					if (param != null)
					{
						// A negative shift is stored as its unsigned two's-complement DWORD. For
						// example, -1000 is stored as 4294966296, which ShowPage reads back as
						// -1000.
						uint value = (uint)iValue;

						param.Value = value.ToString();
					}
					iValue = (int)_numShiftTime1.Value;
					if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC1SHIFTTIME))
						param = conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC1SHIFTTIME);
					else
						param = CreateSyncParameter(conHost, ETCConstants.ETC_DC_SYNC1SHIFTTIME, ETCConstants.ETC_NAME_DC_SYNC1SHIFTTIME, "std:DWORD");
					if (param != null)
					{
						uint value = (uint)iValue;

						param.Value = value.ToString();
					}

					// ShowPage reads this value back with int.TryParse, so -1 round-trips as "no
					// preset".
					if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SETTING))
						param = conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SETTING);
					else
					{
						// Created directly in the parameter set, without a section, unlike the
						// Sync parameters.
						param = conHost.HostParameterSet.AddParameter(ETCConstants.ETC_DC_SETTING, "DCSetting", AccessRight.None, AccessRight.None, ChannelType.None, "std:WORD");
						// The DC setting index is kept only for the editor and is excluded from
						// the download.
						if (param != null && param is IParameter5)
							((IParameter5)param).SetDownload(false);
					}
					if (param != null)
					{
						param.Value = _iSelectedDCSetting.ToString();
					}

					// Quotes are added back because the factor is stored as a STRING literal; for
					// example, x 2 is saved as 'x 2'.
					if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC0CYCLEFACTOR))
						conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC0CYCLEFACTOR).Value = "'" + sSync0CycleFactor + "'";
					else
					{
						param = CreateSyncParameter(conHost, ETCConstants.ETC_DC_SYNC0CYCLEFACTOR, ETCConstants.ETC_NAME_DC_SYNC0_FACTOR, "std:STRING");
						if (param != null)
							param.Value = "'" + sSync0CycleFactor + "'";
					}
                    if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC1CYCLEFACTOR))
                        conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC1CYCLEFACTOR).Value = "'" + sSync1CycleFactor + "'";
					else
					{
						param = CreateSyncParameter(conHost, ETCConstants.ETC_DC_SYNC1CYCLEFACTOR, ETCConstants.ETC_NAME_DC_SYNC1_FACTOR, "std:STRING");
						if (param != null)
							param.Value = "'" + sSync1CycleFactor + "'";
					}

					// Shift factor parameters exist only while a factor is set. Choosing a
					// user-defined time clears the factor, and the parameter is then removed.
					if (!string.IsNullOrEmpty(sSync0ShiftFactor))
					{
						if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC0SHIFTFACTOR))
							conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC0SHIFTFACTOR).Value = "'" + sSync0ShiftFactor + "'";
						else
						{
							// A newly created shift factor parameter is excluded from the
							// download; an existing one keeps its download flag.
							param = CreateSyncParameter(conHost, ETCConstants.ETC_DC_SYNC0SHIFTFACTOR, ETCConstants.ETC_NAME_DC_SHIFT0_FACTOR, "std:STRING");
							if (param != null)
							{
								if (param is IParameter5)
									((IParameter5)param).SetDownload(false);
								param.Value = "'" + sSync0ShiftFactor + "'";
							}
						}
					}
					else if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC0SHIFTFACTOR))
					{
						conHost.HostParameterSet.RemoveParameter(ETCConstants.ETC_DC_SYNC0SHIFTFACTOR);
					}
					if (!string.IsNullOrEmpty(sSync1ShiftFactor))
					{
						if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC1SHIFTFACTOR))
							conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC1SHIFTFACTOR).Value = "'" + sSync1ShiftFactor + "'";
						else
						{
							param = CreateSyncParameter(conHost, ETCConstants.ETC_DC_SYNC1SHIFTFACTOR, ETCConstants.ETC_NAME_DC_SHIFT1_FACTOR, "std:STRING");
							if (param != null)
							{
								if (param is IParameter5)
									((IParameter5)param).SetDownload(false);
								param.Value = "'" + sSync1ShiftFactor + "'";
							}
						}
					}
					else if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC1SHIFTFACTOR))
					{
						conHost.HostParameterSet.RemoveParameter(ETCConstants.ETC_DC_SYNC1SHIFTFACTOR);
					}

					#region revision nbr
                    // An unchecked watchdog or revision option removes its parameter entirely.
                    // ShowPage uses the parameter's presence to restore the checkbox.
                    if (_ckbRegister400.Checked)
                    {
                        // Opening with true creates the parameter when it is missing. The value is
                        // the decimal text, for example "2498".
                        param = GetRegister400Parameter(true);
                        if (param != null)
                            param.Value = _numReg400.Value.ToString();
                    }
                    else
                    {
                        param = GetRegister400Parameter(false);
                        if(param != null)
                            conHost.HostParameterSet.RemoveParameter(param.Id);
                    }

                    if (_ckbRegister410.Checked)
                    {
                        param = GetRegister410Parameter(true);
                        if (param != null)
                            param.Value = _numReg410.Value.ToString();
                    }
                    else
                    {
                        param = GetRegister410Parameter(false);
                        if (param != null)
                            conHost.HostParameterSet.RemoveParameter(param.Id);
                    }

                    if (_ckbRegister420.Checked)
                    {
                        param = GetRegister420Parameter(true);
                        if (param != null)
                            param.Value = _numReg420.Value.ToString();
                    }
                    else
                    {
                        param = GetRegister420Parameter(false);
                        if (param != null)
                            conHost.HostParameterSet.RemoveParameter(param.Id);
                    }

                    if (_ckbRevisionNbr.Checked)
                    {
                        param = GetCheckRevsionParameter(true);
                        if (param != null)
                        {
                            // The stored value is the list index that ShowPage reads back. Ticking
                            // the checkbox selects index 0 first, so a fresh check stores "0".
                            param.Value = _cbRevisionNbr.SelectedIndex.ToString();
                        }
                    }
                    else
                    {
                        param = GetCheckRevsionParameter(false);
                        if (param != null)
                            conHost.HostParameterSet.RemoveParameter(param.Id);
                    }
					#endregion
				}
			}
		}

		/// <summary>
		/// Writes the field text directly. GetParameter is used without a check, so the physical
		/// address parameter has to exist.
		/// </summary>
		private void _tbETCAdr_TextChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;

			IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);
			if (conHost != null)
			{
				conHost.HostParameterSet.GetParameter(ETCConstants.ETC_PHYSADRPARAADR).Value = _numETCAdr.Text;
			}

		}

		/// <summary>
		/// The negative auto-increment address is stored as its unsigned bit pattern. For example,
		/// -3 is stored as "4294967293".
		/// </summary>
		private void _tbAutoIncAdr_TextChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;
			
			uint iValue;
			iValue = (uint)(Int32)_numAutoIncAdr.Value;
			IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);
			if (conHost != null)
			{
				conHost.HostParameterSet.GetParameter(ETCConstants.ETC_AUTOINCPARAADR).Value = iValue.ToString();
			}
		}
		#endregion
		#endregion

		#region IConnectorEditor Members

		public IConnectorEditorFrame ConnectorEditorFrame
		{
			get
			{
				return _ParentFrame;
			}
			// Setting null only unsubscribes from the current frame. Any other value replaces the
			// frame and subscribes to parameter changes.
			set
			{
                // Clearing the frame keeps the old reference in _ParentFrame; only the event
                // subscription ends.
                if (value == null && _ParentFrame != null)
                    _ParentFrame.ParameterChanged -= new PELTELOR.ElreVia.DeviceObject.ParameterChangedEventHandler(_ehParameterChanged);
                else
                {
                    _ParentFrame = value;
                    _ParentFrame.ParameterChanged += new PELTELOR.ElreVia.DeviceObject.ParameterChangedEventHandler(_ehParameterChanged);
                }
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
		#endregion
        #region OnHandleCreated, OnHandleDestroyed
        /// <summary>
        /// Subscriptions to the online manager are tied to the window handle, so a page without a
        /// handle does not react to online events.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
		{
			APEnvironment.OnlineMgr.ApplicationStateChanged += new ApplicationStateChangedEventHandler(OnApplicationStateChanged);
            // Stored as a method group. The matching -= in OnHandleDestroyed removes it, because
            // delegates compare by target and method.
            APEnvironment.OnlineMgr.OperatingStateChanged += OnOperatingChange;

            base.OnHandleCreated (e);
		}

		/// <summary>
		/// Removes the online subscriptions and releases every watch, so the runtime's variable
		/// references are not kept after the page is closed.
		/// </summary>
		protected override void OnHandleDestroyed(EventArgs e)
		{
			// The base is called first, and the unsubscription and watch release follow.
			base.OnHandleDestroyed (e);

            APEnvironment.OnlineMgr.ApplicationStateChanged -= new ApplicationStateChangedEventHandler(OnApplicationStateChanged);
            APEnvironment.OnlineMgr.OperatingStateChanged -= OnOperatingChange;
            
			ReleaseWatches();

		}

		// Releases the online variables of the watches (higher refcount) and empties their slots.
		private void ReleaseWatches()
		{
			if (_ovr != null)
			{
				// Every slot is checked, including slot 0, which stays null.
				for (int i = 0; i < _ovr.Length; i++)
				{
					if (_ovr[i] != null)
					{
						_ovr[i].Changed -= new OnlineVarRefEventHandler(OnOvrChanged);
						_ovr[i].Release();
						_ovr[i] = null;
					}
				}
			}
		}
		#endregion
        #region eventhandler
		/// <summary>
		/// A change to any connector parameter only schedules a reload. The page is rebuilt at the
		/// next paint.
		/// </summary>
		private void _ehParameterChanged(object sender, PELTELOR.ElreVia.DeviceObject.ParameterChangedEventArgs e)
		{
			_bReload = true;
		}

        /// <summary>
        /// Reloading is driven by painting. A change to the master's auto-configuration bit or
        /// cycle time schedules a reload. Pending edits are saved before ShowPage rebuilds the
        /// controls, so they are not lost.
        /// </summary>
        private void EthercatSlaveEditorPage_Paint(object sender, PaintEventArgs e)
        {
            IConnector conMaster = null;

            if (_editor != null)
                conMaster = _editor.GetConnectorMaster();
            if (conMaster != null)
            {
                string sValue;

                // Only a change of bit 0 counts. For example, going from "1" to "3" keeps bit 0
                // set and does not trigger a reload.
                if (conMaster.HostParameterSet.Contains(ETCConstants.ETC_AUTOCONFIG))
                {
                    sValue = conMaster.HostParameterSet.GetParameter(ETCConstants.ETC_AUTOCONFIG).Value;
                    if (sValue.Length > 0)
                    {
                        int nResult;

                        int.TryParse(sValue, out nResult);
                        if (((nResult & 1) != 0) != _bAutoConfig)
							_bReload = true;
                    }
                }
                // Compared as text, so "01000" against a shown "1000" also triggers a reload.
                if (conMaster.HostParameterSet.Contains(ETCConstants.ETC_MASTER_CYCLETIME))
                {
                    sValue = conMaster.HostParameterSet.GetParameter(ETCConstants.ETC_MASTER_CYCLETIME).Value;
                    if (sValue.Length > 0 && sValue != _tbCycleTime.Text)
                        _bReload = true;
                }
            }

			if (_bReload)
			{
				// Save writes nothing unless a change was recorded.
				Save(true);
				ShowPage();
				// Cleared only after ShowPage has run.
				_bReload = false;
			}
        }
        #endregion

        #region Distributed_Clocks
        #region UpdateControlsSync0
        /// <summary>
        /// Show or fill the controls for sync0 cycle and shift time
        /// </summary>
        private void UpdateControlsSync0()
        {
            // Returns while either Sync method is running, since the two share this flag.
            if (_bUpdateRecursive)
                return;
            _bUpdateRecursive = true;

			if(_ckbDCEnable.Checked)
			{
				// An empty factor selects the user-defined mode and keeps the stored time.
				if (sSync0CycleFactor == "")
				{
					_rbSync0UserDefined.Checked = true;

					int iValue;
					// A parse failure leaves 0, which the next test treats like an empty time.
					int.TryParse(sSync0CylceTime, out iValue);
					// With no factor and no usable stored time (empty or 0), the time defaults to
					// the master cycle time.
					if (sSync0CylceTime == "" || iValue == 0)
					{
						sSync0CylceTime = _tbCycleTime.Text;
					}
				}
				else
				{
					_rbSync0UnitCycle.Checked = true;
					// Split into at most two parts at the first space; for example, "x 16" gives
					// "x" and "16".
					char[] delim = {' '};
					string[] items = null;

					// The factor text is "x n" or "/ n". For example, with a master cycle of 1000
					// µs, "x 2" gives 2000 and "/ 4" gives 250. Integer division truncates, so "/
					// 3" gives 333.
					items = sSync0CycleFactor.Split(delim, 2);
					if (items != null )
					{
						int iValue;
						int iFactor = 0;

						int.TryParse(_tbCycleTime.Text, out iValue);
						int.TryParse(items[1], out iFactor);
						// Any first part other than "x" is treated as a divisor.
						if (items[0] == "x")
						{
							sSync0CylceTime = (iValue * iFactor).ToString();
						}
						else
						{
							// A zero divisor leaves the previous time unchanged.
							if (iFactor != 0)
								sSync0CylceTime = (iValue / iFactor).ToString();
						}
					}
				}
                // Nothing is written when the field already shows the computed time.
                if (_numCycleTimeSync0.Text != sSync0CylceTime)
                {
                    _numCycleTimeSync0.Text = sSync0CylceTime;
                    // Outside a reload, the time is written at once, and only if the parameter
                    // exists; it is not created here.
                    if (!_bReloadActive)
                    {
                        IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);
                        if (conHost != null && conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC0CYCLETIME))
                            conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC0CYCLETIME).Value = sSync0CylceTime;
                    }
                    else
                    {
						// While reloading, the connector is opened for modification only if the
						// stored time actually differs. This avoids marking the object as modified
						// when the page is only being displayed.
						IConnector conHost = _ParentFrame.GetConnector(ConnectorId, false);
						if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC0CYCLETIME) &&
							conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC0CYCLETIME).Value != sSync0CylceTime)
						{
							conHost = _ParentFrame.GetConnector(ConnectorId, true);
							conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC0CYCLETIME).Value = sSync0CylceTime;
						}
                    }
                }

				// The time can be typed by hand only in user-defined mode with expert mode on.
				if (_rbSync0UserDefined.Checked && _ckbExpert.Checked)
					_numCycleTimeSync0.Enabled = true;
				else
					_numCycleTimeSync0.Enabled = false;

				// Shows the current factor in the list; an empty factor clears the list text.
				_cbSync0UnitCycle.Text = sSync0CycleFactor;
			}
			else
			{
				// With DC off, both fields are emptied and the time is locked.
				_numCycleTimeSync0.Enabled = false;
				_numCycleTimeSync0.Text = "";

				_cbSync0UnitCycle.Text = "";
			}

			// A shift factor scales the Sync0 cycle time. For example, a cycle of 2000 with "/ 4"
			// gives a shift of 500. The shift field is editable only while no factor is set.
			if (!string.IsNullOrEmpty(sSync0ShiftFactor))
			{			
				char[] delim = {' '};
				string[] items = null;

				items = sSync0ShiftFactor.Split(delim, 2);
				if (items != null )
				{
					int iFactor = 0;
					int.TryParse(items[1], out iFactor);
					if (items[0] == "x")
					{
                        // "x" multiplies the Sync0 cycle time. For example, 1000 with "x 2" gives
                        // a shift of 2000.
                        _numShiftTime0.Value = _numCycleTimeSync0.Value * iFactor;
					}
					else
					{
						if (iFactor != 0)
							_numShiftTime0.Value = _numCycleTimeSync0.Value / iFactor;
					}
				}
			}
			_ckBSync0.Enabled = _ckbDCEnable.Checked;
			// The shift can be edited only with DC and Sync0 on and no shift factor.
			_numShiftTime0.Enabled = _ckbDCEnable.Checked && _ckBSync0.Checked && string.IsNullOrEmpty(sSync0ShiftFactor);
			// The mode buttons need expert mode, DC and Sync0; the list also needs unit-cycle
			// mode.
			_rbSync0UnitCycle.Enabled = _ckbExpert.Checked && _ckbDCEnable.Checked && _ckBSync0.Checked;
			_rbSync0UserDefined.Enabled = _ckbExpert.Checked && _ckbDCEnable.Checked && _ckBSync0.Checked;
			_cbSync0UnitCycle.Enabled = _ckbExpert.Checked && _ckbDCEnable.Checked && _ckBSync0.Checked && _rbSync0UnitCycle.Checked;
			_bUpdateRecursive = false;
		}
		#endregion
        #region UpdateControlsSync1
        /// <summary>
        /// Sync1 counterpart of UpdateControlsSync0. An "x" factor multiplies the Sync0 cycle time
        /// rather than the master cycle time. For example, Sync0 2000 with "x 3" gives 6000. A "/"
        /// factor divides the master cycle time.
        /// </summary>
        private void UpdateControlsSync1()
		{
			if (_bUpdateRecursive)
				return;

			// The flag is shared with UpdateControlsSync0. Either method returns at once while the
			// other is running.
			_bUpdateRecursive = true;
			if(_ckbDCEnable.Checked)
			{
				// Same user-defined rule as Sync0: an empty or zero stored time falls back to the
				// master cycle time.
				if (sSync1CycleFactor == "")
				{
					_rbSync1UserDefined.Checked = true;

					int iValue;
					int.TryParse(sSync1CylceTime, out iValue);
					if (sSync1CylceTime == "" || iValue == 0)
					{
						sSync1CylceTime = _tbCycleTime.Text;
					}
				}
				else
				{
					_rbSync1UnitCycle.Checked = true;
					char[] delim = {' '};
					int iFactor = 0;
					string[] items = null;

					items = sSync1CycleFactor.Split(delim, 2);
					if (items != null )
					{
						int iValue;
						
						int.TryParse(items[1], out iFactor);
						if (items[0] == "x")
						{
							// Reads the stored Sync0 time string, so UpdateControlsSync0 has to
							// run first to refresh it.
							int.TryParse(sSync0CylceTime, out iValue);
							sSync1CylceTime = (iValue * iFactor).ToString();
						}
						else
						{
							// For example, a master cycle of 1000 with "/ 2" gives 500. A zero
							// divisor leaves the time as it was.
							if (iFactor != 0)
							{
								int.TryParse(_tbCycleTime.Text, out iValue);
								sSync1CylceTime = (iValue / iFactor).ToString();
							}
						}
					}
				}
				// Same write-only-on-change rule as Sync0.
				if (_numCycleTimeSync1.Text != sSync1CylceTime)
				{
					_numCycleTimeSync1.Text = sSync1CylceTime;
					if (!_bReloadActive)
					{
						IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);

                        if (conHost != null && conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC1CYCLETIME))
							conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC1CYCLETIME).Value = sSync1CylceTime;
						else
						{					 
							// Unlike Sync0, a missing Sync1 cycle time parameter is created here.
							IParameter param = CreateSyncParameter(conHost, ETCConstants.ETC_DC_SYNC1CYCLETIME, ETCConstants.ETC_NAME_DC_SYNC1CYCLETIME, "std:DWORD");
							if (param != null)
								param.Value = sSync1CylceTime;
						}
					}
					else
					{
						// During reload, the connector is reopened for modification only when the
						// stored time differs; a missing parameter is not created on this path.
						IConnector conHost = _ParentFrame.GetConnector(ConnectorId, false);

						if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC1CYCLETIME) &&
							conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC1CYCLETIME).Value != sSync1CylceTime)
						{
							conHost = _ParentFrame.GetConnector(ConnectorId, true);
							conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC1CYCLETIME).Value = sSync1CylceTime;
						}
					}
				}

				if (_rbSync1UserDefined.Checked && _ckbExpert.Checked)
					_numCycleTimeSync1.Enabled = true;
				else
					_numCycleTimeSync1.Enabled = false;
				_cbSync1UnitCycle.Text = sSync1CycleFactor;
			}
			else
			{
				_numCycleTimeSync1.Enabled = false;
				_numCycleTimeSync1.Text = "";

				_cbSync1UnitCycle.Text = "";
			}

			// Same shift factor derivation as Sync0, based on the Sync1 cycle time field.
			if (!string.IsNullOrEmpty(sSync1ShiftFactor))
			{
				char[] delim = {' '};
				string[] items = null;

				items = sSync1ShiftFactor.Split(delim, 2);
				if (items != null )
				{
					int iFactor = 0;
					int.TryParse(items[1], out iFactor);
					if (items[0] == "x")
					{
                        _numShiftTime1.Value = _numCycleTimeSync1.Value * iFactor;
					}
					else
					{
						if (iFactor != 0)
							_numShiftTime1.Value = _numCycleTimeSync1.Value / iFactor;
					}
				}
			}
			_ckbSync1.Enabled = _ckbDCEnable.Checked;
			// Same enabling rules as Sync0, driven by the Sync1 checkbox.
			_numShiftTime1.Enabled = _ckbDCEnable.Checked && _ckbSync1.Checked && string.IsNullOrEmpty(sSync1ShiftFactor);
			_rbSync1UnitCycle.Enabled = _ckbExpert.Checked && _ckbDCEnable.Checked && _ckbSync1.Checked;
			_rbSync1UserDefined.Enabled = _ckbExpert.Checked && _ckbDCEnable.Checked && _ckbSync1.Checked;
			_cbSync1UnitCycle.Enabled = _ckbExpert.Checked && _ckbDCEnable.Checked && _ckbSync1.Checked && _rbSync1UnitCycle.Checked;
			_bUpdateRecursive = false;
        }
        #endregion
        #region ShowDcComboBox
        /// <summary>
        /// Fills the DC setting list from the device description and selects the first entry that
        /// matches the current enable flags, factors, cycle and shift times. Times in the
        /// description are in ns and the controls use µs, hence the factors of 1000. If nothing
        /// matches, a "user defined" entry is added and selected. The selection is made with
        /// _bReloadActive on, so it does not start another apply.
        /// </summary>
        private void ShowDcComboBox()
        {
			// Any exception ends the refresh quietly and leaves the list as far as it was filled.
			try
			{
				// Rebuilt from scratch on every call, with _dcsettings deciding the entries.
				_cbSelectDC.Items.Clear();

				// bSelected and bSelectedSet record that some preset was selected; bSelectedMatch
				// records that the stored preset index itself matched.
				bool bSelected = false;
				bool bSelectedSet = false;
				bool bSelectedMatch = false;

				string stSync1Factor = string.Empty;
				string stSync0Factor = string.Empty;
				int iShift0;
				int iShift1;

				foreach (DistributedClockItem item in _dcsettings)
				{
					bool bMatch = true;

					// The combo box index equals the index in _dcsettings, as long as the "user
					// defined" entry is added only after the loop.
					int iIndex = _cbSelectDC.Items.Add(item.stDescription);

					// Once the stored preset has matched, the remaining presets are only listed
					// and not compared.
					if (bSelectedSet == false || bSelectedMatch == false)
					{
						bool bReloadActiveTmp;
						if (_ckBSync0.Checked)
						{
							// The factor text is derived as in ShowPage, except that a non-zero
							// iSync0Factor with a zero cycle factor gives "x 1".
							stSync0Factor = string.Empty;
							if (item.bSync0FactorSpecified)
							{
								if (item.iSync0Factor == 0)
								{
									int factor = item.iCycleTimeSync0Factor;
									if (factor >= 0)
										stSync0Factor = "x " + factor.ToString();
									else
										stSync0Factor = "/ " + (-1 * factor).ToString();
								}
								else if (item.iCycleTimeSync0Factor == 0)
								{
									stSync0Factor = "x 1";
								}
								else
								{
									stSync0Factor = "x " + item.iSync0Factor.ToString();
								}
							}
							iShift0 = (int)_numShiftTime0.Value;
							uint uiCycleTimeSync0 = (uint)_numCycleTimeSync0.Value;
							// A preset is rejected when it uses a cycle factor and its text
							// differs from the current factor or user-defined mode is on; when it
							// gives an absolute time that differs from the field, for example
							// 2000000 ns against a field of 1500; or when it gives an absolute
							// shift that differs, for example 400000 ns against a shift of 500.
							if ((stSync0Factor != sSync0CycleFactor || _rbSync0UserDefined.Checked) && item.bSync0FactorSpecified && item.iCycleTimeSync0Factor != 0 ||
								item.iCycleTimeSync0Factor == 0 && item.bSync0FactorSpecified && item.iSync0Factor / 1000 != _numCycleTimeSync0.Value ||
								iShift0 * 1000 != item.iShiftTimeSync0 && item.bShiftTime0FactorSpecified == false)
								bMatch = false;
						}
						if(_ckbSync1.Checked)
						{
							// When iSync1Factor is 0, the text comes from the sign and size of the
							// cycle factor, as for Sync0.
							if(item.iSync1Factor == 0)
							{
								int factor = item.iCycleTimeSync1Factor;
								if (factor >= 0)
									stSync1Factor = "x " + factor.ToString();
								else
									stSync1Factor = "/ " + (-1 * factor).ToString();
							}
							else if(item.iCycleTimeSync1Factor == 9)
							{
								stSync1Factor = "x 1";
							}
							else
							{
								stSync1Factor = "x " + item.iSync1Factor.ToString();
							}
							iShift1 = (int)_numShiftTime1.Value;
							uint uiCycleTimeSync1 = (uint)_numCycleTimeSync1.Value;
							// Without a specified factor, a non-zero iSync1Factor is compared with
							// the field times 1000; for example, 6000 in the field matches
							// 6000000.
							if ((stSync1Factor != sSync1CycleFactor || _rbSync1UserDefined.Checked) && item.bSync1FactorSpecified && item.iCycleTimeSync1Factor != 0 ||
								item.bSync1FactorSpecified == false && uiCycleTimeSync1 * 1000 != item.iSync1Factor && item.iSync1Factor != 0 ||
								iShift1 * 1000 != item.iShiftTimeSync1 && item.bShiftTime1FactorSpecified == false)
								bMatch = false;
						}
						// Forcing the mute makes _cbSelectDC_SelectedIndexChanged return early, so
						// selecting an entry here does not apply the preset again.
						bReloadActiveTmp = _bReloadActive;
						try
						{
							_bReloadActive = true;
							// The three enable flags must also agree with the preset.
							if (item.bDCEnabled == _ckbDCEnable.Checked && item.bSync0Enabled == _ckBSync0.Checked && item.bSync1Enabled == _ckbSync1.Checked &&
                                bMatch)
							{
								// Only the first matching preset is selected, and a leftover
								// user-defined entry is removed.
								if (bSelectedMatch == false)
								{
									string userDefinedDC = Strings.UserDefinedDCSettings;
									if (_cbSelectDC.Items.Contains(userDefinedDC))
									{
										_cbSelectDC.Items.Remove(userDefinedDC);
									}
									_cbSelectDC.SelectedIndex = iIndex;
									bSelected = true;
									bSelectedSet = true;
								}
								// Once the stored index is among the matches, scanning stops.
								// Until then, the first match stays selected.
								if (iIndex == _iSelectedDCSetting)
								{
									bSelectedMatch = true;
								}
							}
						}
						finally
						{
							_bReloadActive = bReloadActiveTmp;
						}
					}
				}
				// The user-defined entry is added when no preset matched while presets exist, or
				// when nothing was selected while the list is enabled.
				if (bSelected == false && _cbSelectDC.Items.Count > 0 || 
					(bSelectedSet == false && _cbSelectDC.Enabled == true))
				{
					string userDefinedDC = Strings.UserDefinedDCSettings;
					if (!_cbSelectDC.Items.Contains(userDefinedDC))
					{
						_cbSelectDC.Items.Add(userDefinedDC);
					}
					_cbSelectDC.SelectedItem = userDefinedDC;
				}
			}
			catch { }
        }
        #endregion
        #region SetProjectChange
        /// <summary>
        /// Marks the page as changed so that Save writes the settings. GetConnector with true also
        /// opens the object for modification.
        /// </summary>
        private void SetProjectChange()
        {
            _bChange = true;
            _ParentFrame.GetConnector(ConnectorId, true);
        }
        #endregion
        /// <summary>
        /// Only records the change; Save writes the DC enable parameter itself.
        /// </summary>
        private void _ckbDCEnable_CheckedChanged(object sender, EventArgs e)
        {
            if (_bReloadActive)
                return;
            
            SetProjectChange();
            
            // Sync0 is refreshed first, because the Sync1 time can depend on it.
            UpdateControlsSync0();
            
            UpdateControlsSync1();

			ShowDcComboBox();
        }

        /// <summary>
        /// Only Sync0 is refreshed; Save writes the Sync0 enable flag.
        /// </summary>
        private void _ckBSync0_CheckedChanged(object sender, EventArgs e)
        {
			if (_bReloadActive)
				return;

            SetProjectChange();

            UpdateControlsSync0();

			ShowDcComboBox();
        }
		
	    /// <summary>
	    /// Switching to unit-cycle mode without a factor starts from the default factor with its
	    /// quotes removed.
	    /// </summary>
	    private void _rbSync0UnitCycle_CheckedChanged(object sender, EventArgs e)
        {
			if (_bReloadActive)
				return;

			if (_rbSync0UnitCycle.Checked)
			{
				if (sSync0CycleFactor == "")
					sSync0CycleFactor = ETCConstants.ETC_DEFAULTSYNC0FACTOR.Replace("'","");
				_cbSync0UnitCycle.Text = sSync0CycleFactor;
				SetProjectChange();
				UpdateControlsSync0();
				ShowDcComboBox();
			}
        }

        /// <summary>
        /// Adds a read/write parameter to the "Distributed_Clocks" section, creating the section if
        /// needed. Returns null when the section cannot be obtained.
        /// </summary>
        private PELTELOR.ElreVia.DeviceObject.IParameter CreateSyncParameter(IConnector con, long lId, string stName, string stType)
        {
            IParameterSection2 section = null;
            IParameterSet2 set = null;
            IStringTable stringTable = null;
            try
            {
                // A set that is not IParameterSet2 leaves set and stringTable null.
                set = (IParameterSet2)con.HostParameterSet;
                stringTable = set.StringTable;
            }
            catch
            {
            }
            section = SectionHelper.GetOrCreateSection(set, null, "Distributed_Clocks");
            if (section != null)
            {
                // An empty string reference serves as the identifier; the description carries the
                // given name.
                IStringRef strStringID = stringTable.CreateStringRef("", "", "");
                IStringRef strDescription = stringTable.CreateStringRef("", "", stName);
                // Readable and writable on both sides; the caller assigns the value.
                return set.AddParameter(lId, strDescription,
									strStringID, AccessRight.ReadWrite,
									AccessRight.ReadWrite, ChannelType.None, stType, section);
            }
            return null;
        }

        private void _cbSync0UnitCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
			if (_bReloadActive)
				return;

			// SelectedIndex is -1 when only the text was set in code, and such changes are
			// ignored. Sync1 is updated too, because its "x" factor depends on the Sync0 time.
			if (_cbSync0UnitCycle.SelectedIndex >= 0)
			{
				sSync0CycleFactor = _cbSync0UnitCycle.Items[_cbSync0UnitCycle.SelectedIndex].ToString();
				SetProjectChange();
				UpdateControlsSync0();
				UpdateControlsSync1();
				ShowDcComboBox();
			}
        }

		private void _rbSync0UserDefined_CheckedChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;

			if (_rbSync0UserDefined.Checked)
			{
				// A user-defined time drops any shift factor too, so the shift becomes a plain
				// entered value.
				sSync0CycleFactor = "";
				sSync0ShiftFactor = string.Empty;
				_cbSync0UnitCycle.Text = sSync0CycleFactor;
				SetProjectChange();
				UpdateControlsSync0();
				ShowDcComboBox();
			}
		}

		/// <summary>
		/// Writes the typed Sync0 time straight to the connector, if the parameter exists. A value
		/// that cannot be converted to uint is ignored by the catch.
		/// </summary>
		private void _tbCycleTimeSync0_TextChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;

			try
			{
				// The field keeps the value within 0..uint.MaxValue, so the cast fits.
				uint uiValue = (uint)_numCycleTimeSync0.Value;

				IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);
				if(conHost != null)
				{
					if(conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC0CYCLETIME))
					{					 
						// The cached time is updated only when the parameter exists.
						sSync0CylceTime = uiValue.ToString();
						conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC0CYCLETIME).Value = sSync0CylceTime;
					}
					// Clears an earlier validation mark on the field.
					errorProvider.SetError(_numCycleTimeSync0, null);
				}
				ShowDcComboBox();
			}
			catch{}
		}
        #endregion
        /// <summary>
        /// Checks one slave's DC Sync settings against its master's cycle time. The objects are
        /// read first, and the slave is opened for modification only when the check fails; only its
        /// first connector is examined.
        /// </summary>
        public static void CheckData(Guid guidSlave, int nProjectHandle)
        {
			bool bOk = true;
            IConnector conMaster = null;
			IMetaObject moFlatSlave = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, guidSlave);
            if (moFlatSlave != null)
            {
                IDeviceObject doFlatSlave = (IDeviceObject)moFlatSlave.Object;
                if (((ICollection)doFlatSlave.Connectors).Count > 0)
                {
                    IConnector conSlave = doFlatSlave.Connectors[0];

                    conMaster = ETCHelper.GetConnectorMaster(guidSlave, nProjectHandle);
                    if (conSlave != null && conMaster != null)
                    {
                        // The calculation needs both the slave's Sync0 time and the master's cycle
                        // time.
                        if (conSlave.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC0CYCLETIME) && conMaster.HostParameterSet.Contains(ETCConstants.ETC_MASTER_CYCLETIME))
                        {
                            int nCycleTimeMasterMs = 0;
                            int.TryParse(conMaster.HostParameterSet.GetParameter(ETCConstants.ETC_MASTER_CYCLETIME).Value, out nCycleTimeMasterMs);
                            bOk = ETCHelper.CalcSyncSettings(conSlave, nCycleTimeMasterMs, true);
                        }
                        else
                        {
                            // A slave of ETCConstants.MODULE_TYPE that lacks these parameters
                            // counts as failing and is updated below.
                            if (conSlave.ModuleType == ETCConstants.MODULE_TYPE)
                            {
                                bOk = false;
                            }
                        }
                    }
                }
            }
            if (!bOk)
            {
				// Passed to SetObject; UpdateSlaveData decides its value.
				bool bForceSave = false;

				try
				{
					moFlatSlave = APEnvironment.ObjectMgr.GetObjectToModify(nProjectHandle, guidSlave);
					if (moFlatSlave != null)
					{
						IDeviceObject doFlatSlave = (IDeviceObject)moFlatSlave.Object;
						int nCycleTimeMaster = 0;
						if (conMaster.HostParameterSet.Contains(ETCConstants.ETC_MASTER_CYCLETIME))
						{
							int.TryParse(conMaster.HostParameterSet.GetParameter(ETCConstants.ETC_MASTER_CYCLETIME).Value, out nCycleTimeMaster);
						}
						bForceSave = ETCHelper.UpdateSlaveData(doFlatSlave.Connectors[0], nCycleTimeMaster);
					}

					// The finally block still runs after this return and hands the modified object
					// back.
					return;
				}
				catch  {  }
				finally
				{
					// Runs after success, after an exception and after the return, so an object
					// opened for modification is always given back with SetObject.
					if (moFlatSlave != null)
					{
						if (moFlatSlave.IsToModify == true)
						{
							APEnvironment.ObjectMgr.SetObject(moFlatSlave, bForceSave, null);
						}
					}
				}
            }
        }

        /// <summary>
        /// Turning expert mode on stores the flag, excluded from the download, and creates the
        /// start-check and timeout parameters in the "General" section from the current control
        /// values, if they are missing. Turning it off removes only the flag; the other parameters
        /// remain.
        /// </summary>
        private void _ckbExpert_CheckedChanged(object sender, EventArgs e)
        {
            if (_bReloadActive)
				return;

            IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);
            if (conHost != null)
            {
                if (_ckbExpert.Checked)
                {
                    IParameter expertSetting = null;
                    
                    if (conHost.HostParameterSet.Contains(ETCConstants.ETC_EXPERTSETTINGS))
                        expertSetting = conHost.HostParameterSet.GetParameter(ETCConstants.ETC_EXPERTSETTINGS);
                    else if (expertSetting == null)
                        expertSetting = conHost.HostParameterSet.AddParameter(ETCConstants.ETC_EXPERTSETTINGS, 
                            "EnableExpertSettings", AccessRight.None, AccessRight.None, ChannelType.None, "std:BOOL");
                    if(expertSetting != null)
                    {
                        // Stored as "True"; ShowPage compares it case-insensitively.
                        expertSetting.Value = _ckbExpert.Checked.ToString();
                        if (expertSetting is IParameter4)
                            ((IParameter4)expertSetting).SetDownload(false);
                    }
                }
                else
                {
                    if (conHost.HostParameterSet.Contains(ETCConstants.ETC_EXPERTSETTINGS))
                        conHost.HostParameterSet.RemoveParameter(ETCConstants.ETC_EXPERTSETTINGS);
                }

                #region Check menu general
                IParameterSection2 section = null;
                IParameterSet2 set = null;
                IStringTable stringTable = null;
                try
                {
                    set = (IParameterSet2)conHost.HostParameterSet;
                    stringTable = set.StringTable;
                }
                catch
                {
                }
                // The start-check and timeout parameters live in the "General" section, which is
                // created when missing.
                section = SectionHelper.GetOrCreateSection(set, null, "General");
                if (section != null)
                {
                    IStringRef strStringID = stringTable.CreateStringRef("", "", "");
                    
                    #region check product id
                    // An existing parameter keeps its value; only a missing one takes the current
                    // control value.
                    if(!conHost.HostParameterSet.Contains(ETCConstants.ETC_CHECKPRODUCTID))
                    {
                        IStringRef strDescription = stringTable.CreateStringRef("", "", ETCConstants.ETC_DESCR_PRODUCTCODECHECK);
                        IParameter prodID = null;

                        prodID = set.AddParameter(ETCConstants.ETC_CHECKPRODUCTID, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                            ChannelType.None, "std:BOOL", section);
                        if (prodID != null)
                            prodID.Value = _ckbProductID.Checked.ToString();

                    }
                    #endregion

                    #region check vendor id
                    if (!conHost.HostParameterSet.Contains(ETCConstants.ETC_CHECKVENDORID))
                    {	
                        IStringRef strDescription = stringTable.CreateStringRef("", "", ETCConstants.ETC_DESCR_VENDORCODECHECK);
                        IParameter vendorID = null;

                        vendorID = set.AddParameter(ETCConstants.ETC_CHECKVENDORID, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                            ChannelType.None, "std:BOOL", section);
                        if (vendorID != null)
                            vendorID.Value = _ckbVendorID.Checked.ToString();
                    }
                    #endregion

					#region sdo access
					if(!conHost.HostParameterSet.Contains(ETCConstants.ETC_SDOTIMEOUT))
                    {	
                        IStringRef strDescription = stringTable.CreateStringRef("", "", "Timeout SDO Access");
                        IParameter sdoTimeOut = null;

                        sdoTimeOut = set.AddParameter(ETCConstants.ETC_SDOTIMEOUT, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                            ChannelType.None, "std:DWORD", section);
                        if (sdoTimeOut != null)
                            sdoTimeOut.Value = _numSDOAccess.Value.ToString();
                    }
                    #endregion

					#region init to preop
					if(!conHost.HostParameterSet.Contains(ETCConstants.ETC_INITPREOPTIMEOUT))
                    {	
                        IStringRef strDescription = stringTable.CreateStringRef("", "", "Timeout Init to Preop");
                        IParameter initTimeOut = null;

                        initTimeOut = set.AddParameter(ETCConstants.ETC_INITPREOPTIMEOUT, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                            ChannelType.None, "std:DWORD", section);
                        if (initTimeOut != null)
                            initTimeOut.Value = _numInitPreop.Value.ToString();
                    }
                    #endregion

					#region pre to safe
					if(!conHost.HostParameterSet.Contains(ETCConstants.ETC_PREOPOPTIMEOUT))
                    {	
                        IStringRef strDescription = stringTable.CreateStringRef("", "", "Timeout Preop to Safeop");
                        IParameter preopTimeOut = null;

                        preopTimeOut = set.AddParameter(ETCConstants.ETC_PREOPOPTIMEOUT, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                            ChannelType.None, "std:DWORD", section);
                        if (preopTimeOut != null)
                            preopTimeOut.Value = _numPreopSafe.Value.ToString();
                    }
                    #endregion
                }
				#endregion

				// Other pages of the frame may depend on expert mode, so they are refreshed.
				if (_editor != null && ConnectorEditorFrame is IParameterSetEditorFrame2)
				{
					((IParameterSetEditorFrame2)ConnectorEditorFrame).UpdatePages(_editor);
				}
                // Expert settings are shown before the alias area, because the visibility of the
                // alias panel depends on the expert checkbox.
                ShowExpertSettings();
                ShowAliasAddress();
            }
        }

        /// <summary>
        /// These handlers only update parameters that already exist. The parameters are created
        /// when expert mode is turned on.
        /// </summary>
        private void _ckbVendorID_CheckedChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;

			IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);
			if (conHost != null && conHost.HostParameterSet.Contains(ETCConstants.ETC_CHECKVENDORID))
			{
				conHost.HostParameterSet.GetParameter(ETCConstants.ETC_CHECKVENDORID).Value = _ckbVendorID.Checked.ToString();
			}
		}

		/// <summary>
		/// Same as the vendor handler, for the product ID check.
		/// </summary>
		private void _ckbProductID_CheckedChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;


			IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);
			if (conHost != null && conHost.HostParameterSet.Contains(ETCConstants.ETC_CHECKPRODUCTID))
			{
				conHost.HostParameterSet.GetParameter(ETCConstants.ETC_CHECKPRODUCTID).Value = _ckbProductID.Checked.ToString();
			}
		}

		#region DCOSamplnig
		/// <summary>
		/// Like the other timeout handlers, this writes the decimal text, for example "1000", and
		/// only to an existing parameter.
		/// </summary>
		private void _numSDOAccess_ValueChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;

			IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);
			if(conHost != null && conHost.HostParameterSet.Contains(ETCConstants.ETC_SDOTIMEOUT))
			{
				conHost.HostParameterSet.GetParameter(ETCConstants.ETC_SDOTIMEOUT).Value = _numSDOAccess.Value.ToString();
			}
		}

		private void _numInitPreop_ValueChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;

			IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);
			if(conHost != null && conHost.HostParameterSet.Contains(ETCConstants.ETC_INITPREOPTIMEOUT))
			{
				conHost.HostParameterSet.GetParameter(ETCConstants.ETC_INITPREOPTIMEOUT).Value = _numInitPreop.Value.ToString();
			}
		}

		private void _numPreopSafe_ValueChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;

			IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);
			if(conHost != null && conHost.HostParameterSet.Contains(ETCConstants.ETC_PREOPOPTIMEOUT))
			{
				conHost.HostParameterSet.GetParameter(ETCConstants.ETC_PREOPOPTIMEOUT).Value = _numPreopSafe.Value.ToString();
			}
		}
		#endregion

        #region Sync1
        /// <summary>
        /// Only Sync1 is refreshed; Save writes its enable flag.
        /// </summary>
        private void _ckbSync1_CheckedChanged(object sender, EventArgs e)
        {
			if (_bReloadActive)
				return;

            SetProjectChange();

            UpdateControlsSync1();

			ShowDcComboBox();
        }

		/// <summary>
		/// Starts from the same default factor constant as Sync0.
		/// </summary>
		private void _rbSync1UnitCycle_CheckedChanged(object sender, EventArgs e)
        {
			if (_bReloadActive)
				return;

			if (_rbSync1UnitCycle.Checked)
			{
				if (sSync1CycleFactor == "")
					sSync1CycleFactor = ETCConstants.ETC_DEFAULTSYNC0FACTOR.Replace("'","");
				_cbSync1UnitCycle.Text = sSync1CycleFactor;
				SetProjectChange();
				UpdateControlsSync1();
				ShowDcComboBox();
			}
		}

		/// <summary>
		/// Mirrors the Sync0 handler: choosing a user-defined time drops both the cycle factor and
		/// the shift factor.
		/// </summary>
		private void _rbSync1UserDefined_CheckedChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;

			if (_rbSync1UserDefined.Checked)
			{
				sSync1CycleFactor = "";
				sSync1ShiftFactor = string.Empty;
				_cbSync1UnitCycle.Text = sSync1CycleFactor;
				SetProjectChange();
				UpdateControlsSync1();
				ShowDcComboBox();
			}
		}

        /// <summary>
        /// Only Sync1 is refreshed, because the Sync0 time does not depend on Sync1.
        /// </summary>
        private void _cbSync1UnitCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_bReloadActive)
				return;

			if (_cbSync1UnitCycle.SelectedIndex >= 0)
			{
				sSync1CycleFactor = _cbSync1UnitCycle.Items[_cbSync1UnitCycle.SelectedIndex].ToString();
				SetProjectChange();
				UpdateControlsSync1();
				ShowDcComboBox();
			}
        }

		/// <summary>
		/// Sync1 must be a whole multiple of the Sync0 time, with a remainder of at most 1 allowed.
		/// For example, Sync0 2000 accepts 6000 but rejects 5000. Zero is also rejected, and the
		/// error stays shown until a valid value is entered.
		/// </summary>
		private void _tbCycleTimeSync1_TextChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;

			try
			{
				uint uiValue = (uint)_numCycleTimeSync1.Value;
				uint iValue;

				// If the Sync0 time does not parse, iValue is 0 and the modulo throws; the catch
				// then skips both the error mark and the write.
				uint.TryParse(sSync0CylceTime, out iValue);
				if (uiValue % iValue > 1 || uiValue == 0)
				{
					errorProvider.SetError(_numCycleTimeSync1, Strings.Error_Value_not_allowed);
					return;
				}
				ShowDcComboBox();
				IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);
				if(conHost != null)
				{
					if(conHost.HostParameterSet.Contains(ETCConstants.ETC_DC_SYNC1CYCLETIME))
					{					 
						sSync1CylceTime = uiValue.ToString();
						conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DC_SYNC1CYCLETIME).Value = sSync1CylceTime;
					}
					else
					{					 
						IParameter param = CreateSyncParameter(conHost, ETCConstants.ETC_DC_SYNC1CYCLETIME, ETCConstants.ETC_NAME_DC_SYNC1CYCLETIME, "std:DWORD");
						if (param != null)
							param.Value = sSync1CylceTime;
					}
					errorProvider.SetError(_numCycleTimeSync1, null);
				}
			}
			catch{}
		}

        #endregion
        
		/// <summary>
		/// Applies the sync manager assignment of a DC setting to the PDOs. Each PDO first becomes
		/// unassigned (-1) if the setting lists any PDOs. It then gets its expected sync manager if
		/// its index lies in a listed range [iPdo, iPdo + iPdoOsFac), or equals iPdo when the
		/// factor is -1. Each PDO is saved immediately.
		/// </summary>
		private void ChangeOversamplingData(DistributedClockItem dcSetting)
		{
			// Presets without sync manager entries leave the PDO mapping untouched.
			if (dcSetting.liSm.Count > 0)
			{
				ArrayList arrPdoItemsHost = new ArrayList();
				LoadSavePDOData SlaveData = new LoadSavePDOData();
				int index = 0;
				ArrayList rxSync = new ArrayList();
				ArrayList txSync = new ArrayList();

				// Opened for modification because the PDO assignment is saved below.
				PELTELOR.ElreVia.DeviceObject.IConnector conHost = ConnectorEditorFrame.GetConnector(ConnectorId, true);
				SlaveData.LoadDataFromConfig(arrPdoItemsHost, conHost);
				ETCStructSyncChannel[] arrSyncMans = SyncManager.GetSyncManagersFromDevice(conHost);
				// Sync managers are identified by their position, so one index list is built for
				// each direction.
				foreach (ETCStructSyncChannel syncMan in arrSyncMans)
				{
					if (syncMan.byType == 1) // RX
						rxSync.Add(index);
					if (syncMan.byType == 0) // TX
						txSync.Add(index);
					index++;
				}
				SlaveData.SetExcpectedSyncMan(arrPdoItemsHost, PDOTYPE.RX, rxSync);
				SlaveData.SetExcpectedSyncMan(arrPdoItemsHost, PDOTYPE.TX, txSync);
				foreach (PDOITEM PDO in arrPdoItemsHost)
				{
					foreach(DistributedClockSm item in dcSetting.liSm)
					{
						// A PDO is unassigned as soon as any listed sync manager names PDOs,
						// whether or not this PDO is among them.
						if (item.liSmPdo.Count > 0)
						{
							PDO.iSm = -1;
						}
					}
					foreach(DistributedClockSm item in dcSetting.liSm)
					{
						foreach(DistributedClockSmPdo smpdo in item.liSmPdo)
						{
							// For example, iPdo 0x1A00 with factor 4 covers 0x1A00 to 0x1A03, and
							// with factor -1 only 0x1A00 matches.
							if (PDO.uiIndex >= smpdo.iPdo && (long)PDO.uiIndex < smpdo.iPdo + smpdo.iPdoOsFac ||
								(smpdo.iPdoOsFac == -1 && (long)PDO.uiIndex == smpdo.iPdo))
							{
								PDO.iSm = PDO.iExpectedSm;
							}
						}
					}
					// Saved for each PDO, including those that were left unassigned.
					SlaveData.SaveSMToConfig(PDO, conHost);
					SlaveData.SaveMappingToConfig(arrPdoItemsHost, PDO, conHost);
				}
			}
		}

		/// <summary>
		/// Applies the DC setting whose description matches the selected text. The PDO mapping,
		/// enable flags, cyclic-unit bits, factors and times are copied from it. Times in the
		/// description are in ns and are shown in µs; for example, 2000000 becomes 2000.
		/// </summary>
		private void _cbSelectDC_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;

			int i = 0;
			// i counts the position in _dcsettings, which becomes the stored preset index.
			foreach (DistributedClockItem item in _dcsettings)
			{
				// The setting is found by its description, so when two descriptions are the same,
				// every matching entry is applied in turn and the last one wins.
				if (item.stDescription == _cbSelectDC.Text)
				{
					ChangeOversamplingData(item);
					_iSelectedDCSetting = i;
					// These assignments run their checkbox handlers, because the page is not muted
					// here.
					_ckbDCEnable.Checked = item.bDCEnabled;
					_ckBSync0.Checked = item.bSync0Enabled;
					_ckbSync1.Checked = item.bSync1Enabled;
                    
                    _ckbCyclicUnit.Checked = (item.byCyclicUnitControl & 0x01) > 0;
                    _ckbLatchUnit0.Checked = (item.byCyclicUnitControl & 0x10) > 0;
                    _ckbLatchUnit1.Checked = (item.byCyclicUnitControl & 0x20) > 0;


                    // Both radio buttons are set to unit cycle first, and a user-defined time
                    // overrides this below when the description gives an absolute time.
                    _rbSync1UnitCycle.Checked = true;
					_rbSync0UnitCycle.Checked = true;
					// With a cycle factor the list text is set; a zero cycle factor with an
					// absolute time switches to user-defined mode instead.
					if(item.bSync0FactorSpecified)
					{
						if(item.iSync0Factor == 0)
						{
							int factor = item.iCycleTimeSync0Factor;
							if (factor >= 0)
								_cbSync0UnitCycle.Text = "x " + factor.ToString();
							else
								_cbSync0UnitCycle.Text = "/ " + (-1 * factor).ToString();
						}
						else if(item.iCycleTimeSync0Factor == 0)
						{
							_rbSync0UserDefined.Checked = true;
							_numCycleTimeSync0.Text = (item.iSync0Factor / 1000).ToString();
						}
						else
						{
							_cbSync0UnitCycle.Text = "x " + item.iSync0Factor.ToString();
						}
					}
					else
					{
						// Without a specified factor, an enabled Sync0 takes the absolute time
						// instead.
						if(_ckBSync0.Checked)
						{
							_rbSync0UserDefined.Checked = true;
							_numCycleTimeSync0.Text = (item.iSync0Factor / 1000).ToString();
						}
					}
					if(item.bSync1FactorSpecified)
					{
						if(item.iSync1Factor == 0)
						{
							int factor = item.iCycleTimeSync1Factor;
							if (factor > 0)
								_cbSync1UnitCycle.Text = "x " + factor.ToString();
							else
								_cbSync1UnitCycle.Text = "/ " + (-1 * factor).ToString();
						}
						else if(item.iCycleTimeSync1Factor == 0)
						{
							_rbSync1UserDefined.Checked = true;
							_numCycleTimeSync1.Text = (item.iSync1Factor / 1000).ToString();
						}
						else
						{
							_cbSync1UnitCycle.Text = "x " + item.iSync1Factor.ToString();
						}
					}
					else
					{
						if(_ckbSync1.Checked)
						{
							_rbSync1UserDefined.Checked = true;
							_numCycleTimeSync1.Text = (item.iSync1Factor / 1000).ToString();
						}
					}			
					// An absolute shift clears the shift factor. A factor instead makes
					// UpdateControlsSync0 derive the shift from the cycle time.
					if(item.bShiftTime0FactorSpecified == false)
					{
						_numShiftTime0.Text = (item.iShiftTimeSync0 / 1000).ToString();
						sSync0ShiftFactor = string.Empty;
					}
					else
					{
						int factor = item.iShiftTimeSync0Factor;
						if (factor > 0)
							sSync0ShiftFactor = "x " + factor.ToString();
						else
							sSync0ShiftFactor = "/ " + (-1 * factor).ToString();
					}
					if(item.bShiftTime1FactorSpecified == false)
					{
						_numShiftTime1.Text = (item.iShiftTimeSync1 / 1000).ToString();
						sSync1ShiftFactor = string.Empty;
					}
					else
					{
						int factor = item.iShiftTimeSync1Factor;
						if (factor > 0)
							sSync1ShiftFactor = "x " + factor.ToString();
						else
							sSync1ShiftFactor = "/ " + (-1 * factor).ToString();
					}
					UpdateControlsSync0();
					UpdateControlsSync1();
					ShowDcComboBox();
					// Called so the new Sync1 time is validated against the new Sync0 time and
					// stored.
					_tbCycleTimeSync1_TextChanged(sender, e);	
				}
				i++;
			}

			// Runs even when no preset matched, as when the user-defined entry is chosen.
			SetProjectChange();
		}

		/// <summary>
		/// Save writes the shift time itself; here only the change is recorded and the presets are
		/// checked again.
		/// </summary>
		private void _tbShiftTime0_TextChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;

			SetProjectChange();

			ShowDcComboBox();
		}

		private void _tbShiftTime1_TextChanged(object sender, EventArgs e)
		{
			if (_bReloadActive)
				return;

			SetProjectChange();

			ShowDcComboBox();
		}

		#region IEditorPage3 Members

		/// <summary>
		/// The type name serves as the identifier.
		/// </summary>
		public string PageIdentifier
		{
			get { return typeof(EthercatSlaveEditorPage).Name; }
		}

        /// <summary>
        /// Shared by all three checkboxes. The byte is rebuilt from all of them: 0x01 cyclic unit,
        /// 0x10 latch 0, 0x20 latch 1. For example, cyclic and latch 1 give 33.
        /// </summary>
        private void _ckbCyclicUnit_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bReloadActive)
            {
                IConnector con = this.ConnectorEditorFrame.GetConnector(this.ConnectorId, true);
                if (con != null)
                {
                    IParameter result = null;
                    
                    // Created in the "Distributed_Clocks" section when missing.
                    if (con.HostParameterSet.Contains(ETCConstants.ETC_DC_CYCLICUNITCONTROL))
                        result = con.HostParameterSet.GetParameter(ETCConstants.ETC_DC_CYCLICUNITCONTROL);
                    else
                        result = CreateSyncParameter(con, ETCConstants.ETC_DC_CYCLICUNITCONTROL, ETCConstants.ETC_NAME_DC_CYCLICUNITCONTROL, "std:BYTE");
                    
                    if (result != null)
                    {
                        byte byValue = 0;                      
                        
                        if(_ckbCyclicUnit.Checked)
							byValue |= 0x01;
                        if(_ckbLatchUnit0.Checked)
							byValue |= 0x10;
                        if(_ckbLatchUnit1.Checked)
							byValue |= 0x20;
                        result.Value = byValue.ToString();
                    }
                }
            }
        }

		/// <summary>
		/// Stores the identification mode as 0 (disabled), 1 (station alias), 2 (explicit device)
		/// or 3 (ADO data word), together with the fixed or description-given ADO and the alias.
		/// Each parameter is downloaded only when its mode uses it. The ADO is taken from the
		/// description only when switching into mode 3, so an ADO already edited in mode 3 is kept.
		/// </summary>
		private void Ident_Changed(object sender, EventArgs e)
		{
			if (!_bReloadActive)
			{
				// Opening with true creates the mode parameter when it is missing.
				IParameter parIdentMode = GetDeviceIdentModeParameter(true);
				if(parIdentMode != null)
				{
					if(_rbIdentDisabled.Checked)
					{
						// Mode 0 is stored but not downloaded, and the ADO is cleared.
						parIdentMode.Value = "0";
						((IParameter4)parIdentMode).SetDownload(false);
						_numAdo.Value = 0;
					}
					else
					{
						((IParameter4)parIdentMode).SetDownload(true);

						if(_rbStationAlias.Checked)
						{
							parIdentMode.Value = "1";
							_numAdo.Value = 18;
						}
						if(_rbExplicitDevice.Checked)
						{
							parIdentMode.Value = "2";
							_numAdo.Value = 308;
						}
						if(_rbDataWord.Checked)
						{
							// Selecting data-word mode again while mode 3 is already stored keeps
							// the edited ADO.
							if(parIdentMode.Value != "3")
							{
								ushort wAdoValue;
								string hexAdo;

								// Text with "#x" is parsed as hex, other text as decimal; a
								// failure leaves 0.
								hexAdo = _editor.XmlHelper.IdentificationAdo.ToUpperInvariant();
								if (hexAdo.Contains("#X"))
								{
									hexAdo = hexAdo.Replace("#X", "");
									ushort.TryParse(hexAdo, System.Globalization.NumberStyles.HexNumber, null, out wAdoValue);
								}
								else
								{
									ushort.TryParse(hexAdo, out wAdoValue);
								}
                                try
                                {
                                    _numAdo.Value = wAdoValue;
                                }
                                catch { }
                            }
							parIdentMode.Value = "3";
						}
					}
				}
				// The ADO is always stored but downloaded only in data-word mode.
				IParameter parIdentADO = GetDeviceIdentADOParameter(true);
				if(parIdentADO != null)
				{
					parIdentADO.Value = _numAdo.Value.ToString();
					if(_rbDataWord.Checked == false)
					{
						((IParameter4)parIdentADO).SetDownload(false);
					}
					else if(_rbDataWord.Checked)
					{
						((IParameter4)parIdentADO).SetDownload(true);
					}
				}
				// The alias is stored in every mode but not downloaded while identification is
				// off.
				IParameter parIdentValue = GetDeviceIdentValueParameter(true);
				if(parIdentValue != null)
				{
					parIdentValue.Value = _numStationAlias.Value.ToString();
					if(_rbIdentDisabled.Checked)
					{
						((IParameter4)parIdentValue).SetDownload(false);
					}
					else
					{
						((IParameter4)parIdentValue).SetDownload(true);
					}
				}

				// Refreshes enabling and visibility for the new mode.
				ShowAliasAddress();
			}
		}

		/// <summary>
		/// The Get…Parameter helpers below share one pattern. With bModify false they only read,
		/// and return null when the parameter is missing. With true they open the connector for
		/// modification and create the parameter in the "General" section.
		/// </summary>
		private IParameter GetDeviceIdentValueParameter(bool bModify)
		{
			if (ConnectorEditorFrame != null)
			{
                // With false the connector is only read, so a lookup during display does not open
                // the object for modification.
                IConnector conHost = ConnectorEditorFrame.GetConnector(ConnectorId, bModify);
                if(conHost != null)
                {
                    if (conHost.HostParameterSet.Contains(ETCConstants.ETC_STATIONALIAS))
                    {
                        return conHost.HostParameterSet.GetParameter(ETCConstants.ETC_STATIONALIAS);
                    }
                    if (bModify)
                    {
                        IParameterSection2 section = null;
                        IParameterSet2 set = null;
                        IStringTable stringTable = null;
                        try
                        {
                            set = (IParameterSet2)conHost.HostParameterSet;
                            stringTable = set.StringTable;
                        }
                        catch
                        {
                        }
                        section = SectionHelper.GetOrCreateSection(set, null, "General");
                        if (section != null)
                        {
                            IStringRef strStringID = stringTable.CreateStringRef("", "", "");
                            IStringRef strDescription = stringTable.CreateStringRef("", "", ETCConstants.ETC_DESCR_STATIONALIAS);

                            // Created as a WORD, matching the 1..65535 range of the alias field.
                            return set.AddParameter(ETCConstants.ETC_STATIONALIAS, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                                ChannelType.None, "std:WORD", section);
                        }
                    }
                }
			}
			return null;
		}

		private IParameter GetDeviceIdentModeParameter(bool bModify)
		{
			if (ConnectorEditorFrame != null)
			{
                IConnector conHost = ConnectorEditorFrame.GetConnector(ConnectorId, bModify);
                if(conHost != null)
                {
                    if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DEVICEIDENTMODE))
                    {
                        return conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DEVICEIDENTMODE);
                    }
                    if (bModify)
                    {
                        IParameterSection2 section = null;
                        IParameterSet2 set = null;
                        IStringTable stringTable = null;
                        try
                        {
                            set = (IParameterSet2)conHost.HostParameterSet;
                            stringTable = set.StringTable;
                        }
                        catch
                        {
                        }
                        section = SectionHelper.GetOrCreateSection(set, null, "General");
                        if (section != null)
                        {
                            IStringRef strStringID = stringTable.CreateStringRef("", "", "");
                            IStringRef strDescription = stringTable.CreateStringRef("", "", ETCConstants.ETC_DESCR_DEVICEIDENTMODE);

                            // The mode values 0..3 are stored as a USINT.
                            return set.AddParameter(ETCConstants.ETC_DEVICEIDENTMODE, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                                ChannelType.None, "std:USINT", section);
                        }
                    }
                }
			}
			return null;
		}

		private IParameter GetDeviceIdentADOParameter(bool bModify)
		{
			if (ConnectorEditorFrame != null)
			{
                IConnector conHost = ConnectorEditorFrame.GetConnector(ConnectorId, bModify);
                if(conHost != null)
                {
                    if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DEVICEIDENTADO))
                    {
                        return conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DEVICEIDENTADO);
                    }
                    if (bModify)
                    {
                        IParameterSection2 section = null;
                        IParameterSet2 set = null;
                        IStringTable stringTable = null;
                        try
                        {
                            set = (IParameterSet2)conHost.HostParameterSet;
                            stringTable = set.StringTable;
                        }
                        catch
                        {
                        }
                        section = SectionHelper.GetOrCreateSection(set, null, "General");
                        if (section != null)
                        {
                            IStringRef strStringID = stringTable.CreateStringRef("", "", "");
                            IStringRef strDescription = stringTable.CreateStringRef("", "", ETCConstants.ETC_DESCR_DEVICEIDENTADO);

                            return set.AddParameter(ETCConstants.ETC_DEVICEIDENTADO, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                                ChannelType.None, "std:UINT", section);
                        }
                    }
                }
			}
			return null;
		}

		private IParameter GetOptionalParameter(bool bModify)
		{
            IConnector conHost = ConnectorEditorFrame.GetConnector(ConnectorId, bModify);
            if(conHost != null)
            {
                if (conHost.HostParameterSet.Contains(ETCConstants.ETC_OPTIONAL))
                {
                    return conHost.HostParameterSet.GetParameter(ETCConstants.ETC_OPTIONAL);
                }
                if (bModify)
                {
                    IParameterSection2 section = null;
                    IParameterSet2 set = null;
                    IStringTable stringTable = null;
                    try
                    {
                        set = (IParameterSet2)conHost.HostParameterSet;
                        stringTable = set.StringTable;
                    }
                    catch
                    {
                    }
                    section = SectionHelper.GetOrCreateSection(set, null, "General");
                    if (section != null)
                    {
                        IStringRef strStringID = stringTable.CreateStringRef("", "", "");
                        IStringRef strDescription = stringTable.CreateStringRef("", "", ETCConstants.ETC_DESCR_OPTIONAL);

                        return set.AddParameter(ETCConstants.ETC_OPTIONAL, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                            ChannelType.None, "std:BOOL", section);
                    }
                }
            }
			return null;
		}

		#region Watchdog_Behaviour
        private IParameter GetRegister400Parameter(bool bModify)
        {
            IConnector conHost = ConnectorEditorFrame.GetConnector(ConnectorId, bModify);
            if (conHost != null)
            {
                if (conHost.HostParameterSet.Contains(ETCConstants.ETC_WATCHDOG_REG0400))
                {
                    return conHost.HostParameterSet.GetParameter(ETCConstants.ETC_WATCHDOG_REG0400);
                }
                if (bModify)
                {
                    IParameterSection2 section = null;
                    IParameterSet2 set = null;
                    IStringTable stringTable = null;
                    try
                    {
                        set = (IParameterSet2)conHost.HostParameterSet;
                        stringTable = set.StringTable;
                    }
                    catch
                    {
                    }
                    section = SectionHelper.GetOrCreateSection(set, null, "General");
                    if (section != null)
                    {
                        IStringRef strStringID = stringTable.CreateStringRef("", "", "");
                        IStringRef strDescription = stringTable.CreateStringRef("", "", ETCConstants.ETC_DESCR_WATCHDOG_REG0400);

                        // The register values are stored as WORDs, matching the 1..65535 range of
                        // the fields.
                        return set.AddParameter(ETCConstants.ETC_WATCHDOG_REG0400, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                            ChannelType.None, "std:WORD", section);
                    }
                }
            }
            return null;
        }

        private IParameter GetRegister410Parameter(bool bModify)
        {
            IConnector conHost = ConnectorEditorFrame.GetConnector(ConnectorId, bModify);
            if (conHost != null)
            {
                if (conHost.HostParameterSet.Contains(ETCConstants.ETC_WATCHDOG_REG0410))
                {
                    return conHost.HostParameterSet.GetParameter(ETCConstants.ETC_WATCHDOG_REG0410);
                }
                if (bModify)
                {
                    IParameterSection2 section = null;
                    IParameterSet2 set = null;
                    IStringTable stringTable = null;
                    try
                    {
                        set = (IParameterSet2)conHost.HostParameterSet;
                        stringTable = set.StringTable;
                    }
                    catch
                    {
                    }
                    section = SectionHelper.GetOrCreateSection(set, null, "General");
                    if (section != null)
                    {
                        IStringRef strStringID = stringTable.CreateStringRef("", "", "");
                        IStringRef strDescription = stringTable.CreateStringRef("", "", ETCConstants.ETC_DESCR_WATCHDOG_REG0410);

                        return set.AddParameter(ETCConstants.ETC_WATCHDOG_REG0410, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                            ChannelType.None, "std:WORD", section);
                    }
                }
            }
            return null;
        }

        private IParameter GetRegister420Parameter(bool bModify)
        {
            IConnector conHost = ConnectorEditorFrame.GetConnector(ConnectorId, bModify);
            if(conHost != null)
            {
                if (conHost.HostParameterSet.Contains(ETCConstants.ETC_WATCHDOG_REG0420))
                {
                    return conHost.HostParameterSet.GetParameter(ETCConstants.ETC_WATCHDOG_REG0420);
                }
                if (bModify)
                {
                    IParameterSection2 section = null;
                    IParameterSet2 set = null;
                    IStringTable stringTable = null;
                    try
                    {
                        set = (IParameterSet2)conHost.HostParameterSet;
                        stringTable = set.StringTable;
                    }
                    catch
                    {
                    }
                    section = SectionHelper.GetOrCreateSection(set, null, "General");
                    if (section != null)
                    {
                        IStringRef strStringID = stringTable.CreateStringRef("", "", "");
                        IStringRef strDescription = stringTable.CreateStringRef("", "", ETCConstants.ETC_DESCR_WATCHDOG_REG0420);

                        return set.AddParameter(ETCConstants.ETC_WATCHDOG_REG0420, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                            ChannelType.None, "std:WORD", section);
                    }
                }
            }
            return null;
        }

        private IParameter GetCheckRevsionParameter(bool bModify)
        {
            IConnector conHost = ConnectorEditorFrame.GetConnector(ConnectorId, bModify);
            if (conHost != null)
            {
                if (conHost.HostParameterSet.Contains(ETCConstants.ETC_CHECKREVISIONNBR))
                {
                    return conHost.HostParameterSet.GetParameter(ETCConstants.ETC_CHECKREVISIONNBR);
                }
                if (bModify)
                {
                    IParameterSection2 section = null;
                    IParameterSet2 set = null;
                    IStringTable stringTable = null;
                    try
                    {
                        set = (IParameterSet2)conHost.HostParameterSet;
                        stringTable = set.StringTable;
                    }
                    catch
                    {
                    }
                    section = SectionHelper.GetOrCreateSection(set, null, "General");
                    if (section != null)
                    {
                        IStringRef strStringID = stringTable.CreateStringRef("", "", "");
                        IStringRef strDescription = stringTable.CreateStringRef("", "", ETCConstants.ETC_DESCR_REVISIONNBRCHECK);

                        // The revision check is stored as the list index in a BYTE.
                        return set.AddParameter(ETCConstants.ETC_CHECKREVISIONNBR, strDescription, strStringID, AccessRight.ReadWrite, AccessRight.ReadWrite,
                            ChannelType.None, "std:BYTE", section);
                    }
                }
            }
            return null;
        }
		#endregion

		private void _ckbOptional_CheckedChanged(object sender, EventArgs e)
		{
			if(!_bReloadActive)
			{
				// The optional flag is downloaded only while it is set. When it is cleared, the
				// identification falls back to Disabled, which fires Ident_Changed and stores mode
				// 0.
				IParameter4 parIdentOptional = GetOptionalParameter(true) as IParameter4;
				if(parIdentOptional != null)
				{
					parIdentOptional.SetDownload(_ckbOptional.Checked);
					parIdentOptional.Value = _ckbOptional.Checked.ToString();
				}
				if((!_ckbOptional.Checked) && (!_rbIdentDisabled.Checked))
				{
					_rbIdentDisabled.Checked = true;
				}

				ShowAliasAddress();
			}
		}
		#endregion

		/// <summary>
		/// Sends the alias to the slave at the configured physical address. On success the page is
		/// disabled until ServiceFinished runs. If sending fails or throws, the service is closed
		/// at once.
		/// </summary>
		private void _btWriteEEprom_Click(object sender, EventArgs e)
		{
			try
			{
				IConnector conMaster = _editor.GetConnectorMaster();
				if (conMaster != null)
				{
					IMetaObject metaMaster = conMaster.GetDeviceObject().MetaObject;
					if (metaMaster != null)
					{
						ETCAliasAddressCommand cmd;

						// The master object identifies the bus, and the slave is addressed by its
						// physical address.
						_service.MasterGuid = metaMaster.ObjectGuid;
						_service.SlaveAddress = (ushort)_numETCAdr.Value;
						cmd = new ETCAliasAddressCommand((ushort)_numStationAlias.Value, false);
						if (_service.SendAliasAddressService(cmd, this.ServiceFinished))
						{
							// Disabling the whole page prevents a second write until the callback
							// enables it again.
							this.Enabled = false;
						}
						else
						{
							_service.CloseService();
						}
					}
				}
			}
			catch
			{
				_service.CloseService();
			}
		}

		/// <summary>
		/// Runs when the asynchronous alias write has finished. The success message is shown only
		/// when the result carries an online service. The page is enabled again in every case.
		/// </summary>
		public void ServiceFinished(IAsyncResult result)
		{
			if (result.AsyncState is ETCOnlineService)
			{
				APEnvironment.MessageService.Information(Strings.MessageWriteEEprom, "MessageWriteEEprom");
			}
			_service.CloseService();
			this.Enabled = true;
		}

		#region IVisibleEditor Members

		public bool HasOnlineMode
		{
			get 
			{
				return false;
			}
		}

		/// <summary>
		/// Online, the identification choice is locked. Offline, the alias area is built again with
		/// _bReloadActive forced on, so the display does not write parameters.
		/// </summary>
		private void UpdateControlVisibility()
		{
			_panelDiagnosis.Visible = _bIsOnline;
			// Online, the EEPROM button also needs station-alias mode.
			_btWriteEEprom.Visible = _bIsOnline && _rbStationAlias.Checked;
			_lblActualAddress.Visible = _bIsOnline;
			_tbActualAddress.Visible = _bIsOnline;
			if (!_bIsOnline)
			{
				bool bReloadActiveOrig = _bReloadActive;
				try
				{
					_bReloadActive = true;
					ShowAliasAddress();
				}
				finally
				{
					_bReloadActive = bReloadActiveOrig;
				}
			}
			else
			{
				// Because _bIsOnline is true on this path, all four mode buttons become disabled.
				_rbDataWord.Enabled = !_bIsOnline;
				_rbExplicitDevice.Enabled = !_bIsOnline;
				_rbIdentDisabled.Enabled = !_bIsOnline;
				_rbStationAlias.Enabled = !_bIsOnline;
			}
		}
		#endregion

		#region Watchdog, State machine
		/// <summary>
		/// An unchecked register goes back to its default: 2498 for 0x400 and 1000 for the others.
		/// The derived times are (reg400 + 2) × reg / 25000. With the defaults, (2498 + 2) × 1000 /
		/// 25000 = 100.00.
		/// </summary>
		private void watchdog_Changed(object sender, EventArgs e)
		{
			// Each value can be edited only while its register option is checked.
			_numReg400.Enabled = _ckbRegister400.Checked;
			_numReg410.Enabled = _ckbRegister410.Checked;
			_numReg420.Enabled = _ckbRegister420.Checked;
			if (!_ckbRegister400.Checked)
                _numReg400.Value = 2498;
            if (!_ckbRegister410.Checked)
                _numReg410.Value = 1000;
			if (!_ckbRegister420.Checked)
                _numReg420.Value = 1000;

            #region calculate
            double Reg410 = ((double)(_numReg400.Value + 2)) * (double)_numReg410.Value;
            Reg410 = Reg410 / 25000.0;
            // The "f" format gives two decimals, for example 100.00.
            _tbReg410.Text = Reg410.ToString("f");

            double Reg420 = ((double)(_numReg400.Value + 2)) * (double)_numReg420.Value;
            Reg420 = Reg420 / 25000.0;
            _tbReg420.Text = Reg420.ToString("f"); 
            #endregion

            // Runs during reload too, to update the derived texts, but records a change only
            // outside a reload.
            if (!_bReloadActive)
                SetProjectChange();
		}
        
        /// <summary>
        /// Ticking the checkbox resets the selection to the first entry. Changing the selection
        /// itself keeps the chosen entry.
        /// </summary>
        private void RevisionNbr_CheckedChanged(object sender, EventArgs e)
        {
            // The list can be used only while the check is on.
            _cbRevisionNbr.Enabled = _ckbRevisionNbr.Checked;
            if (sender == _ckbRevisionNbr)
                _cbRevisionNbr.SelectedIndex = 0;
            if (!_bReloadActive)                
                SetProjectChange();
        }

        private void _ckbSlotConfiguration_CheckedChanged(object sender, EventArgs e)
        {
            // Without CANopen data in the description, the flag is never stored.
            if (_bReloadActive || !_editor.XmlHelper.HasCanOpen())
                return;

            IConnector conHost = _ParentFrame.GetConnector(ConnectorId, true);
            if (conHost != null)
            {
                if (_ckbSlotConfiguration.Checked)
                {
                    IParameter slot = null;

                    if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DOWNLOADSLOTCONFIG))
                        slot = conHost.HostParameterSet.GetParameter(ETCConstants.ETC_DOWNLOADSLOTCONFIG);
                    else
                        slot = conHost.HostParameterSet.AddParameter(ETCConstants.ETC_DOWNLOADSLOTCONFIG,
                            "DownloadSlotConfig", AccessRight.None, AccessRight.None, ChannelType.None, "std:BOOL");
                    if (slot != null)
                    {
                        // Stored as "True" and excluded from the download.
                        slot.Value = _ckbSlotConfiguration.Checked.ToString();
                        if (slot is IParameter4)
                            ((IParameter4)slot).SetDownload(false);
                    }
                }
                else
                {
                    if (conHost.HostParameterSet.Contains(ETCConstants.ETC_DOWNLOADSLOTCONFIG))
                        conHost.HostParameterSet.RemoveParameter(ETCConstants.ETC_DOWNLOADSLOTCONFIG);
                }
                // The modular device data has to be refreshed after the flag changes so the slot
                // download setting takes effect.
                ETCNotification.UpdateModularDeviceData(ConnectorEditorFrame.GetAssociatedDeviceObject(true), false, true, false);
            }
        }
        #endregion

		#region IVisibleEditor2 Members

		/// <summary>
		/// These controls stay usable in online mode, so the alias can still be written to the
		/// EEPROM and expert mode can be changed.
		/// </summary>
		public IList<Control> OnlineModeExcludeList
		{
			// A new list is built on every call.
			get
			{
				// exclude stationalias, write to eeprom and expert settings
				List<Control> exclude = new List<Control>();
				exclude.Add(_panelStationAlias);
				exclude.Add(this._ckbExpert);

				return exclude;
			}
		}
        /// <summary>
        /// Setting the flag refreshes the visibility at once.
        /// </summary>
        public bool IsOnline { set { _bIsOnline = value; UpdateControlVisibility(); } }

        #endregion

        public bool IsHidden { 
	        get { return _isHidden; } 
	        set 
            { 
                _isHidden = value; 
                // A reload requested while the page was hidden is carried out when it becomes
                // visible. Unlike the Paint path, this path does not save first.
                if (!_isHidden && _bReload)
			    {
			        ShowPage();
				    _bReload = false;
			    } 
	        } 
        }
    }
}
