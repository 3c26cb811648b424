/*
 * Creates or edits one EtherNet/IP connection in a dialog and hands the result back through
 * GetForm. The caller constructs the form, calls SetForm with the connection to edit (or null for
 * a new one), the target editor and the connections already configured, and then shows it. SetForm
 * loads selectedconnection and Refill fills the tree of connections offered from the device
 * description, after which OnLoad picks the first node or radio button. UpdateControls rebuilds
 * every combo and spinner from selectedconnection while _bUpdate is set, and the change handlers
 * write the user's edits back into that same object. The validators report problems only through
 * errorProvider1, and the OK handler keeps the dialog open while any error remains.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.ControlsContrib.Controls;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.DeviceEditorCIP.Ctrl;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using PELTELOR.ElreVia.DeviceEditorCIP.Extensions;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// Implementation of the EtherNet/IP Connection Editor.
    /// </summary>
    [AssociatedOnlineHelpTopic("core_EthernetIP_Configuration_Editor.chm::/_enic_dlg_target_new_connection.htm")]
    public class EthernetIPConnectionForm : Form, IEditorPageAppearance3
    {
        #region Fields

        //the connections from the device description
        private List<EthernetIPConnection> _ConnectionsInEDS = new List<EthernetIPConnection>();

        //the connection being edited
        private EthernetIPConnection selectedconnection = new EthernetIPConnection();

        /// <summary>
        /// Tree model behind _parametersTree. Refill replaces it on every call and adds one node
        /// per connection the user may pick, and GetSelectedNode reads the chosen node back through
        /// the tree.
        /// </summary>
        private EthernetIPConnectionSelectModel _model;

        // Tags used in EtherNet/IP connections
        private HashSet<string> _htTagsUsed = new HashSet<string>();

        //bool indicating if the Dialog has been opened for a new connection or for editing an existing connection
        private bool _bEditMode;

        //bool indicating if controls are updated by code or by user
        private bool _bUpdate;

        //the CIP target editor
        private CIPTargetEditorBase _editor;

        //Connection that is already in the Configuration
        private EthernetIPConnection _itemInConfig = null;

        //List of all Connections currently in configuration of project  
        private List<EthernetIPConnection> _connectionsInConfig = new List<EthernetIPConnection>();

        /// <summary>
        /// When true, SetForm disables every parameter and path group box after filling them, so
        /// the dialog then only displays the connection.
        /// </summary>
        private bool _isOnline;
        #endregion

        #region .ctors
        /// <summary>
        /// constructor
        /// </summary>
        public EthernetIPConnectionForm()
        {
            // InitializeComponent creates all controls and wires every event handler used below,
            // so SetForm and OnLoad depend on it having run.
            if (DesignMode)
                return;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion //.ctors

        #region Methods

        /// <summary>
        /// This method should be called by clients immediately after calling default constructor.
        /// It sets up the form for the given connection.
        /// </summary>
        /// <param name="item">The selected connection which is to be edited. Null if a new connection was created.</param>
        /// <param name="editor">The CIP Target editor.</param>
        /// <param name="connectionsInConfig">Connections that are present in the target configuration.</param>
        public void SetForm(EthernetIPConnection item, CIPTargetEditorBase editor, List<EthernetIPConnection> connectionsInConfig)
        {
            // Must be called before the form is shown. OnLoad depends on _bEditMode and on the
            // tree model built by Refill at 122.
            _editor = editor;
            // The list is kept by reference, not copied. Refill reads it to hide numeric-path
            // connections that are already in the configuration.
            _connectionsInConfig = connectionsInConfig;
            // A non-null _itemInConfig also makes the tree selection handler carry the RPI,
            // trigger, connection and transmission types and target inhibit over to a newly
            // selected connection.
            _itemInConfig = item;
            //take the connections from the EDSFile
            if (!_editor.device.IsGenericDevice)
            {
                // Generic devices have no device description, so _ConnectionsInEDS stays empty and
                // Refill offers no predefined connections.
                _ConnectionsInEDS = _editor.device.EDSFile.ConnectionManager.Connections;
            }

            // Collect Tags already used in existing Connections
            _htTagsUsed.Clear();
            // The set holds each tag's ToString text, the same form ValidateConnectionPath uses
            // for its lookup. Tags shared by several configured connections collapse into one
            // entry.
            foreach (EthernetIPConnection connection in connectionsInConfig)
            {
                // Only symbolic (ANSI tag) paths are collected. The edited connection's own tag is
                // left out, so saving it unchanged is not reported as a duplicate at 1830.
                if ((connection.ConnectionPath.IsSymbolANSI) &&
                    ( (item == null) || (!connection.ConnectionPath.Equals(item.ConnectionPath)) ))
                    _htTagsUsed.Add(connection.ConnectionPath.ToString());
            }

            if (item != null)
            {
                // _bEditMode chooses between edit and new behaviour in OnLoad, UpdateControls,
                // Refill and the radio-button handlers. It is set only here.
                _bEditMode = true;
                _bUpdate = true;
                // _bUpdate is set first so the value-changed handlers do not write partly filled
                // controls back into selectedconnection while it is loaded.
                selectedconnection.Clone(item);
                this.Text = Strings.EditConnection;

                // Edit mode enables the parameter controls at once. A new connection keeps them
                // disabled until a tree node is picked (898).
                EnableDisableControls(true);
                // UpdateControls sets _bUpdate itself and clears it when it returns, so the flag
                // is already false after this call.
                UpdateControls();
                _bUpdate = false;
            }
            else
            {
                _bEditMode = false;
                this.Text = Strings.NewConnection;
                EnableDisableControls(false);
            }

            // Refill runs only after selectedconnection is loaded, because when a description
            // connection is edited it adds selectedconnection itself as the single tree node.
            Refill();

            //disable form elements in case of online changes
            if (_isOnline)
            {
                // In online mode all parameter and path groups are locked after they have been
                // filled.
                EnableDisableGroupBoxes(false);
            }
        }

        /// <summary>
        /// OnLoad
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event for any subscribers before the selection logic
            // below runs.
            base.OnLoad(e);

            // If Dialog is started as "new connection", select the first connection entry in the "connections" tree
            if (!_bEditMode)
            {
                // Selecting node 0 raises SelectionChanged, which copies that connection into
                // selectedconnection and fills the controls. A failure there is swallowed, leaving
                // the dialog with the previous values.
                if (_parametersTree.VisibleRowCount > 0)
                {
                    try
                    {
                        _parametersTree.Nodes[0].Selected = true;
                        // If the default radio was not yet checked, its handler runs now. For a
                        // new connection it deselects the tree, selects the first node again and
                        // refreshes the controls.
                        _rbDefaultConnection.Checked = true;
                    }
                    catch { }
                }
                else if (_parametersTree.VisibleRowCount == 0)
                {
                    // With no predefined connection to offer, a new connection can only be
                    // generic.
                    _rbGenericConnection.Checked = true;
                }
                // The connection-type radios appear only for a new connection. Edit mode hides
                // them below, so an edited connection cannot switch between the generic and
                // description kinds.
                _pnConnectionType.Visible = true;
            }
            else
            {
                // In the "edit" mode
                if ((_itemInConfig != null) && _itemInConfig.IsGenericConnection)
                {
                    _pnGenericConnection.Visible = true;
                    // The path radio mirrors the stored path kind. Checking it raises that radio's
                    // handler, which refreshes the controls once more before the final refresh at
                    // the end of this method.
                    if (selectedconnection.ConnectionPath.IsSymbolANSI)
                        _rbConnectionTag.Checked = true;
                    else
                        _rbManualTypePath.Checked = true;
                }
                else
                {
                    // Selecting the single tree node (see 811) goes through SelectionChanged.
                    // Because _itemInConfig is set, the edited network settings are kept. The tree
                    // is then hidden.
                    _parametersTree.Nodes[0].Selected = true;
                    _parametersTree.Visible = false;
                    _pnGenericConnection.Visible = false;
                }

                // A null item or path shows an empty box, not "null".
                _tbGenericConnectionPath.Text = _itemInConfig?.ConnectionPath?.ToString() ?? string.Empty;
                // The tree panel stays hidden in edit mode for both connection kinds, so the
                // edited connection cannot be exchanged for another one.
                _pnDefaultConnection.Visible = false;

                // Restores the direction taken from the device description before the controls are
                // refreshed.
                selectedconnection.Direction = selectedconnection.EDSConnectionDirection;
                _pnConnectionType.Visible = false;
            }

            // associate the error provider with the OK button
            errorProvider1.SetAssociatedControl(_btOK);
            // Runs last so the controls reflect the radio buttons set above. Their CheckedChanged
            // handlers may already have replaced selectedconnection.
            UpdateControls();
        }

        /// <summary>
        /// Switches the per-connection parameter controls on or off as a group. SetForm and the
        /// tree selection handler are its callers. UpdateControls later sets Enabled again on most
        /// of these, so the state chosen here holds only until the next refresh.
        /// </summary>
        private void EnableDisableControls(bool bEnable)
        {
            // The transport type, priorities, heartbeat multiplier and first config size are not
            // switched here.
            _comboConfig2Size.Enabled = bEnable;
            _comboTOSize.Enabled = bEnable;
            _comboModeScanner.Enabled = bEnable;
            _comboModeTarget.Enabled = bEnable;
            _comboOTSize.Enabled = bEnable;
            _comboTriggerType.Enabled = bEnable;
            _comboTypeScanner.Enabled = bEnable;
            _comboTypeTarget.Enabled = bEnable;
            _numRPI.Enabled = bEnable;
            _comboTimeOutMultiplier.Enabled = bEnable;
            _numTransmissionInhibitTarget.Enabled = bEnable;
            _numTransmissionInhibitScanner.Enabled = bEnable;
            _comboRealTimeFormatScanner.Enabled = bEnable;
            _comboRealTimeFormatTarget.Enabled = bEnable;
        }

        /// <summary>
        /// Enables or disables all connection parameter group boxes
        /// </summary>
        private void EnableDisableGroupBoxes(bool bEnable)
        {
            _grpGenericParams.Enabled = bEnable;
            _grpOTParams.Enabled = bEnable;
            _grpTOParams.Enabled = bEnable;
            _grpConnection.Enabled = bEnable;
            _grpPathSettings.Enabled = bEnable;
        }

        /// <summary>
        /// Relies on UpdateControls having cleared the items. The SelectedIndex values below must
        /// match this Add order. Any other format type leaves the combo without a selection.
        /// </summary>
        private void SetRealTimeFormatGeneric(ExtendedComboBox realTimeFormat, RealTimeFormatType realTimeType)
        {
            realTimeFormat.Items.Add(Strings.RealTimeFormat32BitRunIdle);
            realTimeFormat.Items.Add(Strings.RealTimeFormatPureData);
            realTimeFormat.Items.Add(Strings.RealTimeFormatHeartbeat);
            realTimeFormat.Items.Add(Strings.RealTimeFormatZeroLength);

            switch (realTimeType)
            {
                case RealTimeFormatType.RUN_IDLE_32BIT :
                    realTimeFormat.SelectedIndex = 0;
                    break;
                case RealTimeFormatType.PURE_DATA :
                    realTimeFormat.SelectedIndex = 1;
                    break;
                case RealTimeFormatType.HEARTBEAT :
                    realTimeFormat.SelectedIndex = 2;
                    break;
                case RealTimeFormatType.IDLE_WITH_ZERO_LENGTH_PACKET :
                    realTimeFormat.SelectedIndex = 3;
                    break;
            }            
            // Style and ReadOnly are set on every call because the same combo may have been locked
            // by the description variant during an earlier refresh.
            realTimeFormat.DropDownStyle = ComboBoxStyle.DropDownList;
            realTimeFormat.ReadOnly = false;
        }

        /// <summary>
        /// Lists only the format given by the device description and locks the combo on it. The
        /// format must be one of the four cases below, so that exactly one item exists when
        /// SelectedIndex is set to 0.
        /// </summary>
        private void SetRealTimeFormatEDS(ExtendedComboBox realTimeFormat, RealTimeFormatType realTimeType)
        {
            switch (realTimeType)
            {
                case RealTimeFormatType.RUN_IDLE_32BIT :
                    realTimeFormat.Items.Add(Strings.RealTimeFormat32BitRunIdle);
                    break;
                case RealTimeFormatType.PURE_DATA :
                    realTimeFormat.Items.Add(Strings.RealTimeFormatPureData);
                    break;
                case RealTimeFormatType.HEARTBEAT :
                    realTimeFormat.Items.Add(Strings.RealTimeFormatHeartbeat);
                    break;
                case RealTimeFormatType.IDLE_WITH_ZERO_LENGTH_PACKET :
                    realTimeFormat.Items.Add(Strings.RealTimeFormatZeroLength);
                    break;
            }
            // Simple style together with ReadOnly turns the combo into a display of that single
            // entry.
            realTimeFormat.DropDownStyle = ComboBoxStyle.Simple;
            realTimeFormat.SelectedIndex = 0;
            realTimeFormat.ReadOnly = true;
        }

        /// <summary>
        /// Setting Text on a DropDownList combo selects the item with that text. If nothing
        /// matches, the first item is taken. One item makes the combo read-only; none disables it.
        /// </summary>
        private void CheckCount(ExtendedComboBox realTimeFormat, ConnectionType connectionType, TransmissionType transmissiontype)
        {
            if (realTimeFormat.Items.Count > 0)
            {
                switch (connectionType)
                {
                    // The mode combos pass the real connection type, and the transmission type is
                    // then ignored. The type combos pass UNDEFINED so that the transmission type
                    // chooses the text.
                    case ConnectionType.UNDEFINED:
                        switch (transmissiontype)
                        {
                            case TransmissionType.FIXED:
                                realTimeFormat.Text = Strings.TransmissionTypeFixed;
                                break;
                            case TransmissionType.VARIABLE:
                                realTimeFormat.Text = Strings.TransmissionTypeVariable;
                                break;
                        }
                        break;
                    case ConnectionType.NULL:
                        realTimeFormat.Text = Strings.TransmissionModeNull;
                        break;
                    case ConnectionType.MULTICAST:
                        realTimeFormat.Text = Strings.TransmissionModeMulticast;
                        break;
                    case ConnectionType.POINT2POINT:
                        realTimeFormat.Text = Strings.TransmissionModePoint2Point;
                        break;

                }
                // A stored value the device does not list leaves SelectedIndex at -1, so the first
                // entry is taken. The combo's change handler then writes that entry back. For
                // example, a stored MULTICAST on a device that lists only Point2Point becomes
                // POINT2POINT.
                if (realTimeFormat.SelectedIndex < 0)
                {
                    realTimeFormat.SelectedIndex = 0;
                }
            }
            realTimeFormat.Enabled = true;
            if (realTimeFormat.Items.Count > 1)
            {
                realTimeFormat.ReadOnly = false;
            }
            else if (realTimeFormat.Items.Count == 1)
            {
                realTimeFormat.ReadOnly = true;
            }
            else
            {
                realTimeFormat.Enabled = false;
            }
        }
        
        /// <summary>
        /// Rebuilds every parameter control from selectedconnection: each list is cleared, refilled
        /// from what the connection supports and then set to the stored value. It runs after any
        /// change that can alter those lists, such as a new tree node, a radio switch, a path edit
        /// or leaving the path box, and ends by running ValidateInput.
        /// </summary>
        private void UpdateControls()
        {
            // Every value-changed handler that checks _bUpdate ignores the control changes made
            // below. Handlers without that check, such as trigger, mode, type and priority,
            // still fire and write the same values back.
            _bUpdate = true;
            //clear all controls
            _comboTransportType.Items.Clear();            
            _comboTriggerType.Items.Clear();
            _comboTOSize.Items.Clear();            
            _comboOTSize.Items.Clear();
            _comboConfig1Size.Items.Clear();
            _comboConfig2Size.Items.Clear();            
            _comboTimeOutMultiplier.Items.Clear();
            _comboTypeTarget.Items.Clear();            
            _comboModeTarget.Items.Clear();
            _comboRealTimeFormatTarget.Items.Clear();
            _comboPriorityTarget.Items.Clear();
            _comboModeScanner.Items.Clear();            
            _comboTypeScanner.Items.Clear();
            _comboRealTimeFormatScanner.Items.Clear();
            _comboPriorityScanner.Items.Clear();
            // Resets the ranges before the connection's own limits are applied at 451 and 483.
            _numRPI.Minimum = 1;
            _numRPI.Increment = 1;
            // All three spinners start from the same wide upper bound. The RPI bound is narrowed
            // from MaxRPI below, and both inhibit bounds from the resulting RPI value.
            _numRPI.Maximum = 4294967;
            _numTransmissionInhibitTarget.Minimum = 0;
            _numTransmissionInhibitTarget.Increment = 1;
            _numTransmissionInhibitTarget.Maximum = 4294967;
            _numTransmissionInhibitScanner.Minimum = 0;
            _numTransmissionInhibitScanner.Increment = 1;
            _numTransmissionInhibitScanner.Maximum = 4294967;
            if (_bEditMode )
            {
                if (selectedconnection.IsGenericConnection)
                {
                    // Assigning Checked raises the radio's CheckedChanged handler only when its
                    // state actually changes, so a radio that already matches causes no extra
                    // work.
                    _rbGenericConnection.Checked = true;
                }
                else
                {
                    _rbDefaultConnection.Checked = true;
                }
            }
            else
            {
                // GetNodeCount(false) counts root nodes only. An empty tree disables the default
                // choice and forces a generic connection.
                if (_parametersTree.GetNodeCount(false) > 0)
                    _rbDefaultConnection.Enabled = true;
                else
                {
                    _rbDefaultConnection.Enabled = false;
                    _rbGenericConnection.Checked = true;
                }
            }

            // set connection path 
            if (selectedconnection.IsGenericConnection)
            {
                if (_rbAutoGeneratePath.Checked)
                {
                    // Auto mode enables the class, instance and attribute fields and makes the
                    // path box a read-only view of the path built from them.
                    _pnAutomicPath.Enabled = true;
                    _tbGenericConnectionPath.ReadOnly = true;
                    _lblGenericConnectionPath.Text = Strings.ConnectionPath;
                }
                else if (_rbManualTypePath.Checked)
                {
                    // Manual mode disables the element fields and lets the path be typed directly.
                    // The key filter on the box admits only hex digits, whitespace and control
                    // keys.
                    _pnAutomicPath.Enabled = false;
                    _tbGenericConnectionPath.ReadOnly = false;
                    _lblGenericConnectionPath.Text = Strings.ConnectionPath;
                }
                else if (_rbConnectionTag.Checked)
                {
                    // Tag mode also lets the box be typed, but the label names it a tag, the key
                    // filter lower-cases every character and the text is parsed as a symbol.
                    _pnAutomicPath.Enabled = false;
                    _tbGenericConnectionPath.ReadOnly = false;
                    _lblGenericConnectionPath.Text = Strings.ConnectionTag;
                }
                // Just to remove leading "0x"
                _tbGenericConnectionPath.Text = selectedconnection.ConnectionPath.ToString(!_rbConnectionTag.Checked);
            }
            else
            {
                // Not a generic connection (use default connection)
                if (selectedconnection.ConnectionPath.IsSymbolANSI)
                {
                    // A symbolic tag from the device description stays editable. A numeric path
                    // from the description is shown read-only.
                    _tbGenericConnectionPath.ReadOnly = false;
                    _lblGenericConnectionPath.Text = Strings.ConnectionTag;
                }
                else
                {
                    _tbGenericConnectionPath.ReadOnly = true;
                    _lblGenericConnectionPath.Text = Strings.ConnectionPath;
                }
                _tbGenericConnectionPath.Text = selectedconnection.ConnectionPath.ToString();
            }

            // Set RPI        
            if (selectedconnection.ProductionTriggerType == TransmissionTriggerType.CHANGEOFSTATE)
            {
                _numRPI.Minimum = 0;
            }
            try
            {
                _numRPI.Enabled = true;
                // Entries appear in the order cyclic, change of state, application, with
                // unsupported ones left out. The trigger handler maps them back by text, so the
                // order only affects what the user sees.
                if (selectedconnection.SupportsTriggerCyclic)
                {
                    _comboTriggerType.Items.Add(Strings.TransmissionTriggerTypeCyclic);
                }
                if (selectedconnection.SupportsTriggerCoS)
                {
                    _comboTriggerType.Items.Add(Strings.TransmissionTriggerTypeCos);
                }
                if (selectedconnection.SupportsTriggerApplication)
                {
                    _comboTriggerType.Items.Add(Strings.TransmissionTriggerTypeApplication);
                }
                if (_comboTriggerType.Items.Count > 0)
                {
                    _comboTriggerType.Enabled = true;
                    if (_comboTriggerType.Items.Count > 1)
                        _comboTriggerType.ReadOnly = false;
                    else
                        _comboTriggerType.ReadOnly = true;

                    switch (selectedconnection.ProductionTriggerType)
                    {
                        case TransmissionTriggerType.CYCLIC :
                            _comboTriggerType.Text =Strings.TransmissionTriggerTypeCyclic; 
                            break;
                        case TransmissionTriggerType.CHANGEOFSTATE :
                            _comboTriggerType.Text = Strings.TransmissionTriggerTypeCos; 
                            break;
                        case TransmissionTriggerType.APPLICATION :
                            _comboTriggerType.Text = Strings.TransmissionTriggerTypeApplication; 
                            break;
                    }
                    // A stored trigger the device does not offer falls back to the first entry.
                    // The trigger handler, which _bUpdate does not block, then stores that trigger
                    // in the connection.
                    if (_comboTriggerType.SelectedIndex < 0)
                        _comboTriggerType.SelectedIndex = 0;
                }
                else
                {
                    _comboTriggerType.Enabled = false;
                    _numTransmissionInhibitTarget.Enabled = false;
                    _numTransmissionInhibitScanner.Enabled = false;
                }
                // Setting a NumericUpDown Minimum above its Value raises the Value. Setting a
                // Minimum above its Maximum raises the Maximum too. Assigning a Value outside the
                // range at 458–475 throws, and 480 catches it.
                _numRPI.Minimum = (decimal)selectedconnection.MinRPI;
                _numRPI.Maximum = (decimal)selectedconnection.MaxRPI;
                // A stored multiplier outside the spinner's range, for example 0 against its
                // designer minimum of 1, throws here. The RPI value below is then skipped, and the
                // catch falls back to the lowest RPI.
                _numHeartbeatMultiplier.Value = selectedconnection.uiHeartbeatMultiplier;
                // A new connection derives its starting RPI from the device's directional RPIs
                // when they are valid. An edited connection keeps its stored uiRPI.
                if (!_bEditMode)
                {
                    if (selectedconnection.bOTRPIValid && selectedconnection.bTORPIValid)
                    {
                        // The average is taken before the cast to decimal. If the RPI fields are
                        // integers, an odd sum is truncated: 10 and 15 give 12.
                        _numRPI.Value = (decimal)((selectedconnection.uiTORPI + selectedconnection.uiOTRPI) / 2);
                    }
                    else if (selectedconnection.bOTRPIValid)
                    {
                        _numRPI.Value = (decimal)selectedconnection.uiOTRPI;
                    }
                    else if (selectedconnection.bTORPIValid)
                    {
                        _numRPI.Value = (decimal)selectedconnection.uiTORPI;
                    }
                    else
                    {
                        _numRPI.Value = (decimal)selectedconnection.uiRPI;
                    }
                }
                else
                {
                    _numRPI.Value = (decimal)selectedconnection.uiRPI;
                }
            }
            catch
            {
                // Any throw in the block above, usually an RPI outside MinRPI..MaxRPI, falls back
                // to the lowest allowed RPI. The trigger combo may then be only partly filled.
                _numRPI.Value = _numRPI.Minimum;
            }
            // Written back explicitly because _bUpdate suppresses _numRPI_ValueChanged while
            // controls are filled. The stored RPI must match the value after clamping.
            selectedconnection.uiRPI = (uint)_numRPI.Value;
            // Inhibit times may not exceed the RPI. With an RPI of 10, both inhibit spinners allow
            // 0..10. Lowering Maximum also clamps a larger Value down.
            _numTransmissionInhibitTarget.Maximum = Math.Min(_numRPI.Value, 4294967);
            _numTransmissionInhibitScanner.Maximum = Math.Min(_numRPI.Value, 4294967);
            
            //Set TO Size
            _comboTOSize.DropDownStyle = ComboBoxStyle.Simple;
            _comboTOSize.Enabled = true;
            if (selectedconnection.bTOSizeValid)
            {
                _comboTOSize.ReadOnly = false;
                if (selectedconnection.TOParameter != null)
                {
                    if (selectedconnection.TOParameter.EnumtypeList.Count > 0)
                    {
                         // Any enum list turns the size into a fixed choice. The drop-down is
                         // widened to fit its longest "Name (value)" entry.
                         _comboTOSize.DropDownStyle = ComboBoxStyle.DropDownList;
                        // The drop-down width only grows. It starts from the current width and
                        // takes the widest measured entry, so entries of 80 and 140 pixels against
                        // a 120-pixel width give 140.
                        int maxWidth = _comboTOSize.DropDownWidth;
                        int temp = 0;
                        foreach( EnumType enumValue in selectedconnection.TOParameter.EnumtypeList)
                        {
                            int i = _comboTOSize.Items.Add(enumValue.stEnumString + " (" + enumValue.lEnumValue.ToString() + ")");
                            // MeasureText uses the combo's own font, so the width matches how the
                            // entry is drawn.
                            temp = TextRenderer.MeasureText(_comboTOSize.Items[i].ToString(), _comboTOSize.Font).Width;
                            if (temp > maxWidth)
                            {
                                maxWidth = temp;
                            }
                            // The current size selects its entry. If two entries share a value,
                            // the later one wins. If none matches, nothing is selected and
                            // validation shows no icon for the empty text.
                            if (enumValue.lEnumValue == selectedconnection.uiTOSize)
                            {
                                _comboTOSize.SelectedIndex = i;
                            }
                        }
                        _comboTOSize.DropDownWidth = maxWidth;
                    }
                    else if (!_bEditMode)
                    {
                        // A new connection starts from the description's default text. An edited
                        // one keeps its stored size at 520.
                        _comboTOSize.Text = selectedconnection.TOParameter.stDefault;
                    }
                    else
                    {
                        _comboTOSize.Text = selectedconnection.uiTOSize.ToString();
                    }
                }
                else
                {
                    // Without a parameter description the stored size appears as a plain editable
                    // number, which ValidateTOSize checks against MinimumTOSize and MaximumTOSize.
                    _comboTOSize.Text = selectedconnection.uiTOSize.ToString();
                }
            }
            else
            {
                // A direction without a valid size is shown as a locked 0.
                _comboTOSize.Text = "0";
                _comboTOSize.ReadOnly = true;
            }
          
            //Set OT Size
            _comboOTSize.DropDownStyle = ComboBoxStyle.Simple;
            _comboOTSize.Enabled = true;
            // Same scheme as the TO size, using OTParameter, uiOTSize and the OT limits.
            // ValidateOTSize relies on the same item order here.
            if (selectedconnection.bOTSizeValid)
            {
                _comboOTSize.ReadOnly = false;
                if (selectedconnection.OTParameter != null)
                {
                    if (selectedconnection.OTParameter.EnumtypeList.Count > 0)
                    {
                        _comboOTSize.DropDownStyle = ComboBoxStyle.DropDownList;
                        int maxWidth = _comboOTSize.DropDownWidth;
                        int temp = 0;
                        foreach (EnumType enumValue in selectedconnection.OTParameter.EnumtypeList)
                        {
                            int i = _comboOTSize.Items.Add(enumValue.stEnumString + " (" + enumValue.lEnumValue.ToString() + ")");
                            temp = TextRenderer.MeasureText(_comboOTSize.Items[i].ToString(), _comboOTSize.Font).Width;
                            if (temp > maxWidth)
                            {
                                maxWidth = temp;
                            }
                            if (enumValue.lEnumValue == selectedconnection.uiOTSize)
                            {
                                _comboOTSize.SelectedIndex = i;
                            }
                        }
                        _comboOTSize.DropDownWidth = maxWidth;
                    }
                    else if (!_bEditMode)
                    {
                        _comboOTSize.Text = selectedconnection.OTParameter.stDefault;
                    }
                    else
                    {
                        _comboOTSize.Text = selectedconnection.uiOTSize.ToString();
                    }
                }
                else
                {
                    _comboOTSize.Text = selectedconnection.uiOTSize.ToString();
                }
            }
            else
            {
                _comboOTSize.Text = "0";
                _comboOTSize.ReadOnly = true;
            }
            
            //Set Config1 Size
            _comboConfig1Size.DropDownStyle = ComboBoxStyle.Simple;
            // Both config combos are reset to Simple and enabled before either branch below runs,
            // which overrides the designer's DropDownList style for these two combos.
            _comboConfig1Size.Enabled = true;

            //Set Config2 Size
            _comboConfig2Size.DropDownStyle = ComboBoxStyle.Simple;
            _comboConfig2Size.Enabled = true;
            
            // A generic connection lets both config sizes be typed freely. For a
            // device-description connection they are fixed at 599/623.
            if (_rbGenericConnection.Checked)
            {
                // Only the target config combo has a digits-only key filter. The proxy combo
                // accepts any text, and ValidateProxyConfigSize catches non-numbers instead.
                _comboConfig1Size.ReadOnly = false;
                _comboConfig1Size.Text = selectedconnection.uiProxyConfigSize.ToString();
                _comboConfig2Size.ReadOnly = false;
                _comboConfig2Size.Text = selectedconnection.uiTargetConfigSize.ToString();
            }
            else
            {
                _comboConfig1Size.ReadOnly = true;

                // The config parameter takes precedence. Its size parameter is used only when it
                // is null.
                var sizeParameter = selectedconnection.proxyConfigParameter ?? selectedconnection.proxyConfigParameterSize;               
                if ( sizeParameter != null && sizeParameter.EnumtypeList.Count > 0)
                {
                    // Only the entry whose value equals the current size is listed. If none
                    // matches, the plain number is shown at 614.
                    foreach (EnumType enumValue in sizeParameter.EnumtypeList)
                    {
                        if (enumValue.lEnumValue == selectedconnection.uiProxyConfigSize)
                        {
                            _comboConfig1Size.Items.Add(enumValue.stEnumString + " (" + enumValue.lEnumValue.ToString() + ")");
                            // SelectedIndex 0 is the first matching entry. If two entries share
                            // the size, both are added and the first one stays selected.
                            _comboConfig1Size.SelectedIndex = 0;
                        }
                    }
                    // SelectedIndex is still -1 only when no entry matched, since each match
                    // selects index 0.
                    if (_comboConfig1Size.SelectedIndex.Equals(-1))
                    {
                        _comboConfig1Size.Items.Add(selectedconnection.uiProxyConfigSize.ToString());
                        _comboConfig1Size.SelectedIndex = 0;
                    }
                }
                else
                {
                    _comboConfig1Size.Items.Add(selectedconnection.uiProxyConfigSize.ToString());
                    _comboConfig1Size.SelectedIndex = 0;
                }
                _comboConfig2Size.ReadOnly = true;
                sizeParameter = null;
                // The same variable and rules are reused for the target config size, taken from
                // the target parameter or, when that is null, its size parameter.
                sizeParameter = selectedconnection.targetConfigParameter ?? selectedconnection.targetConfigParameterSize;
                if (sizeParameter != null && sizeParameter.EnumtypeList.Count > 0)
                {
                    foreach (EnumType enumValue in sizeParameter.EnumtypeList)
                    {
                        if (enumValue.lEnumValue == selectedconnection.uiTargetConfigSize)
                        {
                            _comboConfig2Size.Items.Add(enumValue.stEnumString + " (" + enumValue.lEnumValue.ToString() + ")");
                            _comboConfig2Size.SelectedIndex = 0;
                        }                        
                    }
                    if (_comboConfig2Size.SelectedIndex.Equals(-1))
                    {
                        _comboConfig2Size.Items.Add(selectedconnection.uiTargetConfigSize.ToString());
                        _comboConfig2Size.SelectedIndex = 0;
                    }
                }
                else
                {
                    _comboConfig2Size.Items.Add(selectedconnection.uiTargetConfigSize.ToString());
                    _comboConfig2Size.SelectedIndex = 0;
                }
            }

            //set Target Transmission Mode
            if (selectedconnection.TOMulticastSupported)
                _comboModeTarget.Items.Add(Strings.TransmissionModeMulticast);
            if (selectedconnection.TOPoint2PointSupported)
                _comboModeTarget.Items.Add(Strings.TransmissionModePoint2Point);
            if (selectedconnection.TONullSupported)
                _comboModeTarget.Items.Add(Strings.TransmissionModeNull);                       

            // The FIXED argument is ignored here. CheckCount uses the transmission type only when
            // the connection type is UNDEFINED.
            CheckCount(_comboModeTarget, selectedconnection.TOConnectionType, TransmissionType.FIXED);

            //Set target transmission type
            if (selectedconnection.TOFixedSizeSupported)
                _comboTypeTarget.Items.Add(Strings.TransmissionTypeFixed);
            if (selectedconnection.TOVariableSizeSupported)
                _comboTypeTarget.Items.Add(Strings.TransmissionTypeVariable);

            CheckCount(_comboTypeTarget,ConnectionType.UNDEFINED,selectedconnection.TOTransmissionType);

            //Set target priority
            _comboPriorityTarget.Items.Add(Strings.PriorityScheduled);
            _comboPriorityTarget.Items.Add(Strings.PriorityLow);
            _comboPriorityTarget.Items.Add(Strings.PriorityHigh);
            _comboPriorityTarget.Items.Add(Strings.PriorityUrgent);
            // The indices must follow the Add order at 668–671. A priority outside these four
            // leaves no selection.
            if (selectedconnection.TOPriority == ConnectionPriority.SCHEDULED)
                _comboPriorityTarget.SelectedIndex = 0;
            else if (selectedconnection.TOPriority == ConnectionPriority.LOW_PRIORITY)
                _comboPriorityTarget.SelectedIndex = 1;
            else if(selectedconnection.TOPriority == ConnectionPriority.HIGH_PRIORITY)
                _comboPriorityTarget.SelectedIndex = 2;
            else if(selectedconnection.TOPriority == ConnectionPriority.URGENT)
                _comboPriorityTarget.SelectedIndex = 3;

            //Set scanner transmission mode
            if (selectedconnection.OTMulticastSupported )
                _comboModeScanner.Items.Add(Strings.TransmissionModeMulticast);
            if (selectedconnection.OTPoint2PointSupported )
                _comboModeScanner.Items.Add(Strings.TransmissionModePoint2Point);
            if (selectedconnection.OTNullSupported )
                _comboModeScanner.Items.Add(Strings.TransmissionModeNull);

            CheckCount(_comboModeScanner,selectedconnection.OTConnectionType,TransmissionType.FIXED);

            //Set scanner transmission type
            if (selectedconnection.OTFixedSizeSupported)
                _comboTypeScanner.Items.Add(Strings.TransmissionTypeFixed);
            if (selectedconnection.OTVariableSizeSupported)
                _comboTypeScanner.Items.Add(Strings.TransmissionTypeVariable);
    
            CheckCount(_comboTypeScanner,ConnectionType.UNDEFINED,selectedconnection.OTTransmissionType);

            //Set scanner priority
            _comboPriorityScanner.Items.Add(Strings.PriorityScheduled);
            _comboPriorityScanner.Items.Add(Strings.PriorityLow);
            _comboPriorityScanner.Items.Add(Strings.PriorityHigh);
            _comboPriorityScanner.Items.Add(Strings.PriorityUrgent);
            // Same index order as the Add calls at 700–703.
            if (selectedconnection.OTPriority == ConnectionPriority.SCHEDULED)
                _comboPriorityScanner.SelectedIndex = 0;
            else if (selectedconnection.OTPriority == ConnectionPriority.LOW_PRIORITY)
                _comboPriorityScanner.SelectedIndex = 1;
            else if(selectedconnection.OTPriority == ConnectionPriority.HIGH_PRIORITY)
                _comboPriorityScanner.SelectedIndex = 2;
            else if(selectedconnection.OTPriority == ConnectionPriority.URGENT)
                _comboPriorityScanner.SelectedIndex = 3;

            //Set TransmissionInhibit
            try
            {
                // The inhibit spinners are disabled when no trigger type is supported (448). Their
                // value is then forced to 0, both in the control and in the connection. A stored
                // value above the RPI maximum throws; the catch swallows it and the control keeps
                // its old value.
                if (_numTransmissionInhibitTarget.Enabled)
                {
                    // A stored target inhibit above the spinner's maximum throws before the
                    // scanner value is set, so the scanner spinner then also keeps its old value.
                    _numTransmissionInhibitTarget.Value = (decimal)selectedconnection.uiTransmissionInhibitTarget;
                }
                else
                {
                    _numTransmissionInhibitTarget.Value = 0;
                    selectedconnection.uiTransmissionInhibitTarget = 0;
                }
                if (_numTransmissionInhibitScanner.Enabled)
                {
                    _numTransmissionInhibitScanner.Value = (decimal)selectedconnection.uiTransmissionInhibitScanner;
                }
                else
                {
                    _numTransmissionInhibitScanner.Value = 0;
                    selectedconnection.uiTransmissionInhibitScanner = 0;
                }
            }
            catch { }
            
            //set transport type
            _comboTransportType.Enabled = true;
            if (_rbGenericConnection.Checked)
            {
                // Lists every ApplicationType. The display strings must equal the
                // Strings.TransportType* texts that _comboTransportType_SelectedIndexChanged
                // compares against, or the choice is not stored.
                foreach (ApplicationType aplicationType in Enum.GetValues(typeof(ApplicationType)))
                {
                    _comboTransportType.Items.Add(aplicationType.GetDisplayString());
                    if (selectedconnection.ApplicationType == aplicationType)
                    {
                        // Selecting the entry raises the transport handler. It sets the
                        // redundant-owner flags and, for a generic connection, writes
                        // ApplicationType back from the text.
                        _comboTransportType.SelectedItem = aplicationType.GetDisplayString();
                    }
                }
                _comboTransportType.DropDownStyle = ComboBoxStyle.DropDownList;
                _comboTransportType.ReadOnly = false;
            }
            else // if default connection is selected 
            {
                // A device-description connection shows only its own transport type, read-only.
                _comboTransportType.Items.Add(selectedconnection.ApplicationType.GetDisplayString());
                _comboTransportType.SelectedIndex = 0;
                _comboTransportType.DropDownStyle = ComboBoxStyle.Simple;
                _comboTransportType.ReadOnly = true;
            }            
            //Set Real Time Format
            _comboRealTimeFormatTarget.Enabled = true;
            _comboRealTimeFormatScanner.Enabled = true;

            if (_rbGenericConnection.Checked)
            {
                // (Scan)->(Target) 
                RealTimeFormatType realTimeType = selectedconnection.OTRealTimeFormat;
                // A generic connection may pick any of the four formats. A device-description
                // connection shows only its own format, read-only.
                SetRealTimeFormatGeneric(_comboRealTimeFormatScanner, realTimeType);
            }
            else
            {
                RealTimeFormatType realTimeType = selectedconnection.OTRealTimeFormatEDS;
                SetRealTimeFormatEDS(_comboRealTimeFormatScanner, realTimeType);
            }

            if (_rbGenericConnection.Checked)
            {
                // (Target)->(Scan) 
                RealTimeFormatType realTimeType = selectedconnection.TORealTimeFormat;
                SetRealTimeFormatGeneric(_comboRealTimeFormatTarget, realTimeType);
            }
            else
            {
                RealTimeFormatType realTimeType = selectedconnection.TORealTimeFormatEDS;
                SetRealTimeFormatEDS(_comboRealTimeFormatTarget, realTimeType);
            }
            // Fills eight entries, doubling from 4 to 512. Their positions must stay in step with
            // byTimeoutMultiplier, which is used as an index at 790 and 1400.
            for (int i = 4; i <= 512; i *= 2)
            {
                _comboTimeOutMultiplier.Items.Add(i);
            }
            // Stores an index, not the multiplier itself. The list at 786 holds 4·2^n, so index 0
            // shows 4, index 3 shows 32 and index 7 shows 512.
            _comboTimeOutMultiplier.SelectedIndex = selectedconnection.byTimeoutMultiplier;
            _comboTimeOutMultiplier.Enabled = true;

            // Refreshes every error icon against the newly filled values before the suppression
            // flag is cleared.
            ValidateInput();
            _bUpdate = false;
        }

        /// <summary>
        /// Returns the updated connection
        /// </summary>
        public EthernetIPConnection GetForm()
        {
            // Returns the form's own working object, which is never the item passed to SetForm.
            // After a switch to a generic connection it is the newly built generic instance.
            return selectedconnection;
        }

        /// <summary>
        /// Fills the selection tree. When a description connection is edited, the tree holds only
        /// that connection. Otherwise it gets each description connection that is not a safety or
        /// generic entry, with numeric paths also required to be non-zero and not already
        /// configured.
        /// </summary>
        private void Refill()
        {
            // A new model is built on every call, so connections added by an earlier Refill do not
            // accumulate.
            _model = new EthernetIPConnectionSelectModel(_parametersTree, false, false);

            _parametersTree.Model = _model;

            // When editing a device-description connection, the tree holds only that connection,
            // so the user cannot switch to another one.
            if (_bEditMode && (!selectedconnection.IsGenericConnection))
            {
                _model.AddConnection(selectedconnection);
                AdjustColumnWidths();
                return;
            }

            foreach (EthernetIPConnection connection in _ConnectionsInEDS)
            {
                // isDup marks every entry to leave out, not only real duplicates. Generic entries
                // and zero paths are flagged the same way.
                bool isDup = false;
                // skip safety connections
                if ((connection.TORealTimeFormatEDS == RealTimeFormatType.SAFETY) ||
                    (connection.OTRealTimeFormatEDS == RealTimeFormatType.SAFETY) )
                {
                    continue;
                }
                else
                {
                    // Generic entries from the device description are skipped. Generic connections
                    // are created through _rbGenericConnection instead.
                    if (connection.IsGenericConnection)
                    {
                        isDup = true;
                    }
                    else if (!_editor.device.IsGenericDevice && !connection.ConnectionPath.IsSymbolANSI)
                    {
                        // A numeric path of zero is never offered.
                        if (connection.ConnectionPath.IsZero)
                        {
                            isDup = true;
                        }
                        else
                        {
                            // A numeric-path connection already in the configuration is hidden.
                            // Symbolic-path connections are always listed; duplicate tags are
                            // rejected later at 1830.
                            foreach (EthernetIPConnection item in _connectionsInConfig)
                            {
                                if (item.Equals(connection))
                                {
                                    isDup = true;
                                    break;
                                }
                            }
                        }

                    }
                }

                if (!isDup )
                {
                    _model.AddConnection(connection);
                }
            }
            AdjustColumnWidths();
            return;
        }

        private void AdjustColumnWidths()
        {
            // Runs after all nodes are added so each column is sized to the final content.
            for (int i = 0; i < _parametersTree.Columns.Count; i++)
            {
                _parametersTree.AdjustColumnWidth(i, true);
            }
        }

        /// <summary>
        /// eventhandler for treeselection changed event
        /// </summary>
        private void _parametersTree_SelectionChanged(object sender, EventArgs e)
        {
            // store the current values in a backup variable so the settings could be kept
            // because the replacement of the selected connections overwrites all settings
            EthernetIPConnectionSelectNode node = GetSelectedNode();
            if (node != null)
            {
                // Clone overwrites every field of selectedconnection. The old values are copied
                // first so the network settings below can be carried over.
                EthernetIPConnection tempConnection = new EthernetIPConnection();
                tempConnection.Clone(selectedconnection);

                selectedconnection.Clone(node.ItemData);

                // If Connection is changed keep Network related parameters
                if (_itemInConfig != null)
                {
                    // Only these seven values carry over. Sizes, formats, priorities, the timeout
                    // multiplier and the scanner inhibit keep whatever Clone took from the chosen
                    // node.
                    selectedconnection.uiRPI = tempConnection.uiRPI;
                    selectedconnection.TOConnectionType = tempConnection.TOConnectionType;
                    selectedconnection.ProductionTriggerType = tempConnection.ProductionTriggerType;
                    selectedconnection.TOTransmissionType = tempConnection.TOTransmissionType;
                    selectedconnection.OTTransmissionType = tempConnection.OTTransmissionType;
                    selectedconnection.OTConnectionType = tempConnection.OTConnectionType;
                    selectedconnection.uiTransmissionInhibitTarget = tempConnection.uiTransmissionInhibitTarget;
                }

                EnableDisableControls(true);
                UpdateControls();
            }
        }

        private EthernetIPConnectionSelectNode GetSelectedNode()
        {
            // MultiSelect is off, so at most one node is selected.
            if (_parametersTree.SelectedNodes.Count == 0)
                return null;

            else
            {
                TreeTableViewNode treeNode = _parametersTree.SelectedNodes[0];
                // GetModelNode maps the view node back to its model node. A node of another type
                // gives null through the as cast, and the selection handler then does nothing.
                return _parametersTree.GetModelNode(treeNode) as EthernetIPConnectionSelectNode;
            }
        }

        /// <summary>
        /// eventhandler for changing RPI
        /// </summary>
        private void _numRPI_ValueChanged(object sender, EventArgs e)
        {
            if (!_bUpdate && selectedconnection != null)
            {
                selectedconnection.uiRPI = (uint)_numRPI.Value;
                // Keeps the inhibit limits tied to the RPI. Lowering the RPI from 20 to 5 clamps
                // an inhibit of 8 to 5. That change fires the inhibit handlers, which store 5.
                _numTransmissionInhibitScanner.Maximum = Math.Min(_numRPI.Value, 4294967);
                _numTransmissionInhibitTarget.Maximum = Math.Min(_numRPI.Value, 4294967);
            }
        }
        /// <summary>
        /// eventhandler for changing HeartbeatMultiplier
        /// </summary>
        private void _numHeartbeatMultiplier_ValueChanged(object sender, EventArgs e)
        {
            if (!_bUpdate && selectedconnection != null)
            {
                // The multiplier is stored only for user changes, because UpdateControls loads the
                // spinner with _bUpdate set.
                selectedconnection.uiHeartbeatMultiplier = (uint)_numHeartbeatMultiplier.Value;
            }
        }

        /// <summary>
        /// eventhadler for changing TOSize
        /// </summary>
        private void _comboTOSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint uiTOSize;
            // TextChanged and SelectedIndexChanged both lead here, so typing and picking an entry
            // both update uiTOSize. Text that fails validation keeps the last valid size.
            if (!_bUpdate && ValidateTOSize(out uiTOSize))
            {
                selectedconnection.uiTOSize = uiTOSize;
            }
        }

        /// <summary>
        /// Parses and validates the value in the TOSize text box.
        /// Sets error message on the error provider in case of any error.
        /// </summary>
        private bool ValidateTOSize(out uint uiTOSize)
        {
            // Enum entries read "Name (8)", which uint.TryParse rejects, so enum-backed sizes
            // always take this branch. Only a plain number reaches the range check. An empty text
            // returns false without showing an error icon.
            if (!uint.TryParse(_comboTOSize.Text, out uiTOSize))
            {
                if (selectedconnection.TOParameter != null &&
                    selectedconnection.TOParameter.EnumtypeList.Count > 0 &&
                    _comboTOSize.SelectedIndex != -1)
                {
                    // The dropdown entries at 501 are added in the same order as EnumtypeList, so
                    // the selected index is also the index into EnumtypeList. Reordering or
                    // filtering the items at 499 would return the wrong size here.
                    uiTOSize = (uint)selectedconnection.TOParameter.EnumtypeList[_comboTOSize.SelectedIndex].lEnumValue;
                    errorProvider1.SetError(_comboTOSize, null);
                    return true;
                }
                if (_comboTOSize.Text.Length != 0)
                    errorProvider1.SetError(_comboTOSize, Strings.ValueOutsideLimits);
            }
            else if (selectedconnection != null )
            {
                // For example, with MinimumTOSize 2 and MaximumTOSize 500, the text 1 shows the
                // greater-than message and 600 the less-than message. The text 8 clears the error
                // and is accepted.
                if (uiTOSize < selectedconnection.MinimumTOSize)
                    errorProvider1.SetError(_comboTOSize, String.Format(Strings.EnterValueGreaterThan, selectedconnection.MinimumTOSize));
                else if (uiTOSize > selectedconnection.MaximumTOSize)
                    errorProvider1.SetError(_comboTOSize, String.Format(Strings.EnterValueLessThan, selectedconnection.MaximumTOSize));
                else
                {
                    errorProvider1.SetError(_comboTOSize, null);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs every validator only for its side effect on errorProvider1. The parsed values are
        /// discarded, and _btOK_Click decides through HasError.
        /// </summary>
        private void ValidateInput()
        {
            //OT TO Sizes
            uint uiTOSize;
            ValidateTOSize(out uiTOSize);
            uint uiOTSize;
            ValidateOTSize(out uiOTSize);

            //Implicit Config
            uint uiProxyConfigSize;
            ValidateProxyConfigSize(out uiProxyConfigSize);
            uint uiTargetConfigSize;
            ValidateTargetConfigSize(out uiTargetConfigSize);

            //ConnectionPath
            CIPObject configObj, consumingObj, producingObj;
            ValidateConnectionPathElements(out configObj, out consumingObj, out producingObj);
            EPath path;
            ValidateConnectionPath(out path);
        }

        /// <summary>
        /// Parses and validates the value in the OTSize text box.
        /// Sets error message on the error provider in case of any error.
        /// </summary>
        /// <param name="uiOTSize">Variable to receive the OT size.</param>
        /// <returns>True if valid, False otherwise.</returns>
        private bool ValidateOTSize(out uint uiOTSize)
        {
            // Mirror of ValidateTOSize for the OT side, using OTParameter and the OT limits. An
            // enum entry is resolved through the selected index, and an empty text gets no icon.
            if (!uint.TryParse(_comboOTSize.Text, out uiOTSize))
            {
                if (selectedconnection.OTParameter != null &&
                    selectedconnection.OTParameter.EnumtypeList.Count > 0 &&
                    _comboOTSize.SelectedIndex != -1)
                {
                    // This relies on the dropdown entries at 549 being added in EnumtypeList
                    // order, so the selected index also picks the matching EnumtypeList entry.
                    uiOTSize = (uint)selectedconnection.OTParameter.EnumtypeList[_comboOTSize.SelectedIndex].lEnumValue;
                    errorProvider1.SetError(_comboOTSize, null);
                    return true;
                }
                if(_comboOTSize.Text.Length!=0)
                    errorProvider1.SetError(_comboOTSize, Strings.ValueOutsideLimits);
            }
            else if (selectedconnection != null)
            {
                if (uiOTSize < selectedconnection.MinimumOTSize)
                    errorProvider1.SetError(_comboOTSize, String.Format(Strings.EnterValueGreaterThan, selectedconnection.MinimumOTSize));
                else if (uiOTSize > selectedconnection.MaximumOTSize)
                    errorProvider1.SetError(_comboOTSize, String.Format(Strings.EnterValueLessThan, selectedconnection.MaximumOTSize));
                else
                {
                    errorProvider1.SetError(_comboOTSize, null);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        ///  eventhandler for changing _tbOTSize
        /// </summary>
        private void _comboOTSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint uiOTSize;
            // Same write-back rule as the TO size: only user changes that pass validation reach
            // uiOTSize.
            if (!_bUpdate && ValidateOTSize(out uiOTSize))
            {
                selectedconnection.uiOTSize = uiOTSize;
            }
        }

        /// <summary>
        /// Parses and validates the value in the ProxyConfigSize text box.
        /// Sets error message on the error provider in case of any error.
        /// </summary>
        /// <param name="proxyConfigSize">Variable to receive the ProxyConfigSize</param>
        /// <returns>True if valid, False otherwise.</returns>
        private bool ValidateProxyConfigSize(out uint proxyConfigSize)
        {

            // Any unsigned number is accepted as a proxy config size. Unlike the TO and OT sizes,
            // there is no minimum or maximum check.
            if (!uint.TryParse(_comboConfig1Size.Text, out proxyConfigSize))
            {
                var sizeParameter = selectedconnection.proxyConfigParameter ?? selectedconnection.proxyConfigParameterSize;
                if ( sizeParameter != null &&
                    sizeParameter.EnumtypeList.Count > 0 &&
                    _comboConfig1Size.SelectedIndex != -1)
                {
                    // An enum entry does not parse, so the stored size is returned unchanged. In
                    // description mode the combo holds only the entry for that size, so no choice
                    // is lost.
                    proxyConfigSize = selectedconnection.uiProxyConfigSize;
                    errorProvider1.SetError(_comboConfig1Size, null);
                    return true;
                }
                if (_comboConfig1Size.Text.Length!=0)
                    errorProvider1.SetError(_comboConfig1Size, Strings.ValueOutsideLimits);
            }
            else
            {
                errorProvider1.SetError(_comboConfig1Size, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// eventhandler for changing _tbProxyConfigSize
        /// </summary>
        private void _comboConfig1Size_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint proxyConfigSize;
            // Not guarded by _bUpdate. While UpdateControls fills the combo, a parsable text is
            // written straight back into uiProxyConfigSize.
            if (ValidateProxyConfigSize(out proxyConfigSize))
            {
                selectedconnection.uiProxyConfigSize = proxyConfigSize;
            }
        }

        /// <summary>
        /// Parses and validates the value in the targetConfigSize text box.
        /// Sets error message on the error provider in case of any error.
        /// </summary>
        /// <param name="targetConfigSize">Variable to receive the targetConfigSize</param>
        /// <returns>True if valid, False otherwise.</returns>
        private bool ValidateTargetConfigSize(out uint targetConfigSize)
        {
            // As with the proxy size, any unsigned number passes, with no range check.
            if (!uint.TryParse(_comboConfig2Size.Text, out targetConfigSize))
            {
                var sizeParameter = selectedconnection.targetConfigParameter ?? selectedconnection.targetConfigParameterSize;
                if (sizeParameter != null &&
                    sizeParameter.EnumtypeList.Count > 0 &&
                    _comboConfig2Size.SelectedIndex != -1)
                {
                    // Mirror of the proxy branch: an enum entry returns the stored target size
                    // unchanged and clears the error.
                    targetConfigSize = selectedconnection.uiTargetConfigSize;
                    errorProvider1.SetError(_comboConfig2Size, null);
                    return true;
                }

                if (_comboConfig2Size.Text.Length != 0)
                    errorProvider1.SetError(_comboConfig2Size, Strings.ValueOutsideLimits);
            }
            else
            {
                errorProvider1.SetError(_comboConfig2Size, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// eventhandler for changing _tbTargetConfigSize
        /// </summary>
        private void _comboConfig2Size_SelectedIndexChanged(object sender, EventArgs e)
        {
            uint targetConfigSize;
            // Like the proxy handler, this is not guarded by _bUpdate, so text set during a
            // refresh also reaches uiTargetConfigSize.
            if (ValidateTargetConfigSize(out targetConfigSize))
            {
                selectedconnection.uiTargetConfigSize = targetConfigSize;
            }

        }

        /// <summary>
        /// eventhandler for pressing OK
        /// </summary>
        private void _btOK_Click(object sender, EventArgs e)
        {
            // Validation runs again so the errors reflect every field, not only those the user has
            // left.
            ValidateInput();

            // With an empty connection name the click does nothing: no message, and the dialog
            // stays open.
            if (selectedconnection.stConnectionName != string.Empty)
            {
                if (errorProvider1.HasError())
                {  // There is some error, show message and do nothing

                    // The message only says that some input is invalid. The individual reasons
                    // stay on the error icons next to the fields.
                    APEnvironment.MessageService.Error(
                          Strings.InvalidInputValuesErrorText,
                          Strings.InvalidInputValuesErrorTitle);

                    return;
                }

                // Assemblies are created on demand so that both sizes can always be stored. The TO
                // size becomes the producing size and the OT size the consuming size.
                if(selectedconnection.ProducingAssembly == null)
                    selectedconnection.ProducingAssembly = new CIPAssembly();
                if (selectedconnection.ConsumingAssembly == null)
                    selectedconnection.ConsumingAssembly = new CIPAssembly();
                // The assembly sizes are overwritten from uiTOSize and uiOTSize on every confirm,
                // whatever sizes the assemblies held before.
                selectedconnection.ProducingAssembly.Size = (int)selectedconnection.uiTOSize;
                selectedconnection.ConsumingAssembly.Size = (int)selectedconnection.uiOTSize;
                Close();
                // A cancel keeps the cancel button's DialogResult, while selectedconnection still
                // holds any edits made, so callers check the result before using GetForm.
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// eventhandler for changing _comboTriggerType
        /// </summary>
        private void _comboTriggerTypeTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Not guarded by _bUpdate, so this also runs while UpdateControls sets the trigger
            // text at 433–443. In that case 451 later replaces the minimum set here with MinRPI.
            decimal uiMinRPI = 0;
            if (_comboTriggerType.Text == Strings.TransmissionTriggerTypeApplication)
            {
                _numTransmissionInhibitTarget.Enabled = true;
                _numTransmissionInhibitScanner.Enabled = true;
                // The application trigger needs an RPI of at least 1, as does cyclic below. Only
                // change of state allows 0.
                uiMinRPI = 1;
                selectedconnection.ProductionTriggerType = TransmissionTriggerType.APPLICATION;
            }
            else if (_comboTriggerType.Text == Strings.TransmissionTriggerTypeCos)
            {
                _numTransmissionInhibitTarget.Enabled = true;
                _numTransmissionInhibitScanner.Enabled = true;
                uiMinRPI = 0;
                selectedconnection.ProductionTriggerType = TransmissionTriggerType.CHANGEOFSTATE;
            }
            else if (_comboTriggerType.Text == Strings.TransmissionTriggerTypeCyclic)
            {
                // Cyclic disables and zeroes both inhibit spinners. Outside a refresh the inhibit
                // handlers store the 0. During UpdateControls its later inhibit step stores it
                // instead.
                _numTransmissionInhibitTarget.Enabled = false;
                _numTransmissionInhibitTarget.Value = 0;
                _numTransmissionInhibitScanner.Enabled = false;
                _numTransmissionInhibitScanner.Value = 0;
                uiMinRPI = 1;
                selectedconnection.ProductionTriggerType = TransmissionTriggerType.CYCLIC;
            }
            // When the device gives RPI limits, the larger of the OT and TO minimums raises the
            // floor. For example, COS (floor 0) with uiMinOTRPI 2 and uiMinTORPI 5 gives a minimum
            // of 5.
            if (selectedconnection.bOTRPIValid || selectedconnection.bTORPIValid)
            {
                decimal min = Math.Max(selectedconnection.uiMinOTRPI, selectedconnection.uiMinTORPI);
                uiMinRPI = Math.Max(uiMinRPI, min);
            }
            // Raising Minimum above the current value lifts the value, which raises
            // _numRPI_ValueChanged. Outside a refresh that stores the new RPI and tightens the
            // inhibit limits.
            _numRPI.Minimum = uiMinRPI;
        }

        /// <summary>
        /// eventhandler for changing _comboModeScanner
        /// </summary>
        private void _comboModeScanner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the shown text back to the OT connection type. Any other text leaves it
            // unchanged.
            if (_comboModeScanner.Text == Strings.TransmissionModeNull)
            {
                selectedconnection.OTConnectionType = ConnectionType.NULL;
            }
            else if (_comboModeScanner.Text == Strings.TransmissionModeMulticast)
            {
                selectedconnection.OTConnectionType = ConnectionType.MULTICAST;
            }
            else if (_comboModeScanner.Text == Strings.TransmissionModePoint2Point)
            {
                selectedconnection.OTConnectionType = ConnectionType.POINT2POINT;
            }
        }

        /// <summary>
        /// eventhandler for changing _comboTypeScanner
        /// </summary>
        private void _comboTypeScanner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the shown text back to the OT transmission type. Any other text leaves it
            // unchanged.
            if (_comboTypeScanner.Text == Strings.TransmissionTypeFixed)
            {
                selectedconnection.OTTransmissionType = TransmissionType.FIXED;
            }
            else if (_comboTypeScanner.Text == Strings.TransmissionTypeVariable)
            {
                selectedconnection.OTTransmissionType = TransmissionType.VARIABLE;
            }
        }

        /// <summary>
        /// eventhandler for changing _comboModeTarget
        /// </summary>
        private void _comboModeTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the shown text back to the TO connection type. Any other text leaves it
            // unchanged.
            if (_comboModeTarget.Text == Strings.TransmissionModeNull)
            {
                selectedconnection.TOConnectionType = ConnectionType.NULL;
            }
            else if (_comboModeTarget.Text == Strings.TransmissionModeMulticast)
            {
                selectedconnection.TOConnectionType = ConnectionType.MULTICAST;
            }
            else if (_comboModeTarget.Text == Strings.TransmissionModePoint2Point)
            {
                selectedconnection.TOConnectionType = ConnectionType.POINT2POINT;
            }
        }

        /// <summary>
        /// eventhandler for changing _comboTypeTarget
        /// </summary>
        private void _comboTypeTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the shown text back to the TO transmission type. Any other text leaves it
            // unchanged.
            if (_comboTypeTarget.Text == Strings.TransmissionTypeFixed)
            {
                selectedconnection.TOTransmissionType = TransmissionType.FIXED;
            }
            else if (_comboTypeTarget.Text == Strings.TransmissionTypeVariable)
            {
                selectedconnection.TOTransmissionType = TransmissionType.VARIABLE;
            }
        }

        /// <summary>
        ///  eventhandler for changing _tbTransmissionInhibitTarget
        /// </summary>
        private void _numTransmissionInhibitTarget_ValueChanged(object sender, EventArgs e)
        {
            if (!_bUpdate)
            {
                selectedconnection.uiTransmissionInhibitTarget = (uint)_numTransmissionInhibitTarget.Value;
            }
        }

        private void _ckbRunIdleTarget_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void _ckbRunIdleScanner_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void _grpAddressing_Enter(object sender, EventArgs e)
        {
        }


        private void _comboTransportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            _numHeartbeatMultiplier.Enabled = false;
            // Every transport type other than exclusive owner, input only and listen only is
            // treated as redundant owner. These flags are set for device-description connections
            // as well.
            if ((_comboTransportType.Text == Strings.TransportTypeExclusiveOwner) ||
                (_comboTransportType.Text == Strings.TransportTypeInputOnly) ||
                (_comboTransportType.Text == Strings.TransportTypeListenOnly))
            {
                selectedconnection.OTRedundantOwner = false;
                selectedconnection.TORedundantOwner = false;
            }
            else
            {
                selectedconnection.OTRedundantOwner = true;
                selectedconnection.TORedundantOwner = true;
            }

            // ApplicationType is written back only for generic connections. A device-description
            // connection keeps the type from its description.
            if (_rbGenericConnection.Checked)
            {
                if (_comboTransportType.Text == Strings.TransportTypeRedundantOwner)
                {
                    selectedconnection.ApplicationType = ApplicationType.REDUNDANTOWNER;
                }
                else if (_comboTransportType.Text == Strings.TransportTypeExclusiveOwner)
                {
                    selectedconnection.ApplicationType = ApplicationType.EXCLUSIVEOWNER;
                }
                else if (_comboTransportType.Text == Strings.TransportTypeInputOnly)
                {
                    selectedconnection.ApplicationType = ApplicationType.INPUTONLY;
                }
                else if (_comboTransportType.Text == Strings.TransportTypeListenOnly)
                {
                    selectedconnection.ApplicationType = ApplicationType.LISTENONLY;
                }
            }
        }

        private void _comboRealTimeFormatScanner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The heartbeat multiplier is editable only while the scanner format is Heartbeat.
            // Every other format disables it.
            _numHeartbeatMultiplier.Enabled = false;
            // The type combo is unlocked first, so choosing any format other than zero length
            // undoes the lock applied below.
            _comboTypeScanner.Enabled = true;
            if (_comboRealTimeFormatScanner.Text == Strings.RealTimeFormat32BitRunIdle)
            {
                selectedconnection.OTRealTimeFormat = RealTimeFormatType.RUN_IDLE_32BIT;
            }
            else if (_comboRealTimeFormatScanner.Text == Strings.RealTimeFormatPureData)
            {
                selectedconnection.OTRealTimeFormat = RealTimeFormatType.PURE_DATA;
            }
            else if (_comboRealTimeFormatScanner.Text == Strings.RealTimeFormatHeartbeat)
            {
                selectedconnection.OTRealTimeFormat = RealTimeFormatType.HEARTBEAT;
                _numHeartbeatMultiplier.Enabled = true;
            }
            else if (_comboRealTimeFormatScanner.Text == Strings.RealTimeFormatZeroLength)
            {
                selectedconnection.OTRealTimeFormat = RealTimeFormatType.IDLE_WITH_ZERO_LENGTH_PACKET;
                
                // A zero-length idle packet forces a variable transmission type. The entry is
                // added if the device does not list it, and the type combo is locked until another
                // format is chosen.
                _comboTypeScanner.SelectedIndex = _comboTypeScanner.FindStringExact(Strings.TransmissionTypeVariable);
                if (_comboTypeScanner.SelectedIndex < 0)
                {
                    // For example, a device that lists only Fixed gets Variable appended as a
                    // second entry, which is then selected.
                    _comboTypeScanner.Items.Add(Strings.TransmissionTypeVariable);
                    _comboTypeScanner.SelectedIndex = _comboTypeScanner.FindStringExact(Strings.TransmissionTypeVariable);
                }
                _comboTypeScanner.Enabled = false;
                selectedconnection.OTTransmissionType = TransmissionType.VARIABLE;
            }
        }

        private void _comboRealTimeFormatTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same unlock-then-lock scheme as the scanner side. Unlike that handler, this one
            // never touches the heartbeat multiplier.
            _comboTypeTarget.Enabled = true;
            if (_comboRealTimeFormatTarget.Text == Strings.RealTimeFormat32BitRunIdle)
            {
                selectedconnection.TORealTimeFormat = RealTimeFormatType.RUN_IDLE_32BIT;
            }
            else if (_comboRealTimeFormatTarget.Text == Strings.RealTimeFormatPureData)
            {
                selectedconnection.TORealTimeFormat = RealTimeFormatType.PURE_DATA;
            }
            else if (_comboRealTimeFormatTarget.Text == Strings.RealTimeFormatHeartbeat)
            {
                selectedconnection.TORealTimeFormat = RealTimeFormatType.HEARTBEAT;
            }
            else if (_comboRealTimeFormatTarget.Text == Strings.RealTimeFormatZeroLength)
            {
                selectedconnection.TORealTimeFormat = RealTimeFormatType.IDLE_WITH_ZERO_LENGTH_PACKET;

                // Same rule as for the scanner direction: zero-length idle forces Variable and
                // locks the target type combo.
                _comboTypeTarget.SelectedIndex = _comboTypeTarget.FindStringExact(Strings.TransmissionTypeVariable);
                if (_comboTypeTarget.SelectedIndex < 0)
                {
                    _comboTypeTarget.Items.Add(Strings.TransmissionTypeVariable);
                    _comboTypeTarget.SelectedIndex = _comboTypeTarget.FindStringExact(Strings.TransmissionTypeVariable);                    
                }
                _comboTypeTarget.Enabled = false;
                selectedconnection.TOTransmissionType = TransmissionType.VARIABLE;                
            }
        }

        private void _comboTimeOutMultiplier_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Writes the index back, not the shown multiplier. Picking 64 stores 4, because 4·2^4
            // = 64.
            selectedconnection.byTimeoutMultiplier = (byte)_comboTimeOutMultiplier.SelectedIndex;
        }

        private void _numTransmissionInhibitScanner_ValueChanged(object sender, EventArgs e)
        {
            if (!_bUpdate)
            {
                selectedconnection.uiTransmissionInhibitScanner = (uint)_numTransmissionInhibitScanner.Value;
            }
        }
        //-----------------------------------------------Path settings----------------------------------------//

        /// <summary>
        /// switches to a generic connection
        /// </summary>
        private void _rbGenericConnection_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbGenericConnection.Checked)
            {
                _pnMainPanel.SuspendLayout();
                // Only a new connection replaces selectedconnection with the generic template. In
                // edit mode the existing object is kept and only the panels change.
                if (!_bEditMode)
                {
                    // set the generic connection instance.
                    EthernetIPConnection genericConnection = new EthernetIPConnection();
                    // The generic template from the device options is copied, then the current
                    // settings are applied on top. selectedconnection then refers to a new object,
                    // which is what GetForm returns.
                    genericConnection.Clone(_editor.DeviceOptions._genericconnection);
                    genericConnection.CopySettingsFrom(selectedconnection);
                    selectedconnection = genericConnection;

                    if (selectedconnection.ConnectionPath.IsSymbolANSI)
                        _rbConnectionTag.Checked = true;

                    _pnDefaultConnection.Visible = false;
                    _pnGenericConnection.Visible = true;
                    // The config-instance button is enabled only when the device description
                    // offers connections.
                    if (_ConnectionsInEDS.Count > 0)
                    {
                        _btnEditConfigInstance.Enabled = true;
                    }
                    else
                    {
                        _btnEditConfigInstance.Enabled = false;
                    }
                    if (selectedconnection.ConnectionPath.IsSymbolANSI)
                        _rbConnectionTag.Checked = true;
                    else 
                        _rbManualTypePath.Checked = true;
                    // An empty path box defaults to auto-generation, unless the path is a symbol.
                    if (string.IsNullOrEmpty(_tbGenericConnectionPath.Text))
                    {
                        if (selectedconnection.ConnectionPath.IsSymbolANSI)
                            _rbConnectionTag.Checked = true;
                        else
                            _rbAutoGeneratePath.Checked = true;
                    }
                }
                else
                {
                    // In edit mode both panels are hidden here. OnLoad shows the generic panel
                    // again when editing a generic connection.
                    _pnDefaultConnection.Visible = false;
                    _pnGenericConnection.Visible= false;
                }
                _pnMainPanel.ResumeLayout();
            }
            // Also runs when the button is unchecked, because switching to the default radio
            // raises this handler too.
            UpdateControls();
        }

        /// <summary>
        /// switches to a connection from the device description
        /// </summary>
        private void _rbDefaultConnection_CheckedChanged(object sender, EventArgs e)
        {
            if (_rbDefaultConnection.Checked)
            {
                _pnMainPanel.SuspendLayout();
                // A device-description connection can always be confirmed. Its input errors are
                // checked in _btOK_Click.
                _btOK.Enabled = true;
                if (!_bEditMode)
                {
                    // Switching back to a description connection hides the path panel and resets
                    // the generic path options. The element boxes are unchecked and auto path is
                    // chosen, and each handler runs only if its box or radio changes state.
                    _pnGenericConnection.Visible = false;
                    _pnDefaultConnection.Visible=true;
                    //Deselect generic options
                    _chkConfigAssembly.Checked=false;
                    _chkConsumingPoint.Checked=false;
                    _chkProducingPoint.Checked=false;
                    _rbAutoGeneratePath.Checked = true;
                    // Clearing the selection first means node 0 goes from unselected to selected
                    // below.
                    _parametersTree.DeselectAll();
                    //select first connection in the tree
                    if (_parametersTree.GetNodeCount(false) > 0)
                    {
                        // Selecting the first node raises SelectionChanged, which copies that
                        // connection into selectedconnection.
                        _parametersTree.Nodes[0].Selected = true;
                    }
                    // The refresh runs even with an empty tree, so the controls still reflect
                    // selectedconnection.
                    UpdateControls();
                }
                else
                {
                    _pnDefaultConnection.Visible = false;
                    _pnGenericConnection.Visible = false;
                }
                _pnMainPanel.ResumeLayout();
            }
        }

        private void _rbAutoGeneratePath_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bUpdate)
            {
                // Rebuilds the path from the element fields before the refresh shows it.
                if (_rbAutoGeneratePath.Checked)
                    ConnectionPathElementChanged(null, null);
                // Every path-mode switch also refreshes, so the label and read-only state of the
                // path box follow the mode.
                UpdateControls();
            }
        }

        private void _rbManualTypePath_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bUpdate)
            {
                UpdateControls();
            }
        }

        private void _rbConnectionTag_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bUpdate)
            {
                if (_rbConnectionTag.Checked)
                {
                    // Switching to tag mode converts a numeric path into an empty symbolic one.
                    if (!selectedconnection.ConnectionPath.IsSymbolANSI)
                        selectedconnection.ConnectionPath.SetEPath("SYMBOL_ANSI", false);
                }
                else if (selectedconnection.ConnectionPath.IsSymbolANSI &&
                            string.IsNullOrEmpty(selectedconnection.ConnectionPath.ToString()))
                {
                    // Leaving tag mode with an empty tag replaces the symbolic path with an empty
                    // padded one, so manual or auto mode starts from a numeric path.
                    selectedconnection.ConnectionPath = new EPath(EPath.EPathType.PADDED);
                }
                UpdateControls();
            }
        }

        private void _chkConfigAssembly_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bUpdate)
            {
                // The element fields follow the checkbox, and the path is rebuilt at once, now
                // without any element whose box was just cleared.
                _pnConfigPath.Enabled = _chkConfigAssembly.Checked;
                ConnectionPathElementChanged(null, null);
            }
        }

        private void _chkConsumingPoint_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bUpdate)
            {
                _pnConsumptionPath.Enabled = _chkConsumingPoint.Checked;
                ConnectionPathElementChanged(null, null);
            }
        }

        private void _chkProducingPoint_CheckedChanged(object sender, EventArgs e)
        {
            if (!_bUpdate)
            {
                _pnProductionPath.Enabled = _chkProducingPoint.Checked;
                ConnectionPathElementChanged(null, null);
            }
        }
        
        private void SizeElementLeaved(object sender, EventArgs e)
        {
            // Leaving a size field re-runs every validator, not only the one for that field.
            ValidateInput();
        }

        private void ConnectionPathElementLeaved(object sender, EventArgs e)
        {
            ValidateInput();
        }

        /// <summary>
        /// checks the input of the path text fields
        /// </summary>
        private bool ValidateConnectionPathElements(out CIPObject configObj,
                out CIPObject consumingObj,
                out CIPObject producingObj)
        {
            bool failed = false;
            configObj = null;
            consumingObj = null;
            producingObj = null;
            // Elements are parsed only for a generic connection in auto mode. In any other mode
            // all nine field errors are cleared and the method returns false.
            if (_rbGenericConnection.Checked && _rbAutoGeneratePath.Checked)
            {
                // For example, with only the config box checked and class 4, instance 64 and
                // attribute 3, configObj gets class 4, instance 100 and attribute 3. The other two
                // elements stay null and the result is true.
                if (_chkConfigAssembly.Checked)
                {
                    configObj = new CIPObject(CIPObject.CIPObjectType.GENERIC_OBJECT);
                    // Fields are parsed as hexadecimal without a "0x" prefix: "1F" gives 31. Class
                    // and attribute must fit 16 bits and the instance 32 bits, so a class of
                    // "10000" fails.
                    if (UInt16.TryParse(_tbConfigClass.Text, NumberStyles.HexNumber, null, out configObj.usClass))
                    {
                        errorProvider1.SetError(_tbConfigClass, "");
                    }
                    else
                    {
                        // An empty field still counts as a failure but gets no icon, so a
                        // half-filled element is dropped silently.
                        if (_tbConfigClass.Text != "")
                            errorProvider1.SetError(_tbConfigClass, Strings.InvalidValue);
                        failed = true;
                    }

                    if (UInt32.TryParse(_tbConfigID.Text, NumberStyles.HexNumber, null, out configObj.uiInstance))
                    {
                        errorProvider1.SetError(_tbConfigID, "");
                    }
                    else
                    {
                        if (_tbConfigID.Text != "")
                            errorProvider1.SetError(_tbConfigID, Strings.InvalidValue);
                        failed = true;
                    }

                    if (UInt16.TryParse(_tbConfigAttribute.Text, NumberStyles.HexNumber, null, out configObj.usAttribute))
                    {
                        errorProvider1.SetError(_tbConfigAttribute, "");
                    }
                    else
                    {
                        if (_tbConfigAttribute.Text != "")
                            errorProvider1.SetError(_tbConfigAttribute, Strings.InvalidValue);
                        failed = true;
                    }
                    // An invalid field drops only this element. The other two are still built, and
                    // failed is reset so it cannot affect them.
                    if (failed)
                    {
                        configObj = null;
                        failed = false;
                    }
                }
                else
                {
                    errorProvider1.SetError(_tbConfigClass, "");
                    errorProvider1.SetError(_tbConfigID, "");
                    errorProvider1.SetError(_tbConfigAttribute, "");
                }


                if (_chkConsumingPoint.Checked)
                {
                    // Consuming and producing elements are CONNECTION_POINT objects, while the
                    // config element is a GENERIC_OBJECT. The three fields of each are parsed by
                    // the same rules.
                    consumingObj = new CIPObject(CIPObject.CIPObjectType.CONNECTION_POINT);
                    if (UInt16.TryParse(_tbConsumptionClass.Text, NumberStyles.HexNumber, null, out consumingObj.usClass))
                    {
                        errorProvider1.SetError(_tbConsumptionClass, "");
                    }
                    else
                    {
                        if (_tbConsumptionClass.Text != "")
                            errorProvider1.SetError(_tbConsumptionClass, Strings.InvalidValue);
                        failed = true;
                    }

                    if (UInt32.TryParse(_tbConsumptionID.Text, NumberStyles.HexNumber, null, out consumingObj.uiInstance))
                    {
                        errorProvider1.SetError(_tbConsumptionID, "");
                    }
                    else
                    {
                        if (_tbConsumptionID.Text != "")
                            errorProvider1.SetError(_tbConsumptionID, Strings.InvalidValue);
                        failed = true;
                    }

                    if (UInt16.TryParse(_tbConsumptionAttribute.Text, NumberStyles.HexNumber, null, out consumingObj.usAttribute))
                    {
                        errorProvider1.SetError(_tbConsumptionAttribute, "");
                    }
                    else
                    {
                        if (_tbConsumptionAttribute.Text != "")
                            errorProvider1.SetError(_tbConsumptionAttribute, Strings.InvalidValue);
                        failed = true;
                    }
                    if (failed)
                    {
                        consumingObj = null;
                        failed = false;
                    }
                }
                else
                {
                    errorProvider1.SetError(_tbConsumptionClass, "");
                    errorProvider1.SetError(_tbConsumptionID, "");
                    errorProvider1.SetError(_tbConsumptionAttribute, "");
                }

                if (_chkProducingPoint.Checked)
                {
                    producingObj = new CIPObject(CIPObject.CIPObjectType.CONNECTION_POINT);
                    if (UInt16.TryParse(_tbProductionClass.Text, NumberStyles.HexNumber, null, out producingObj.usClass))
                    {
                        errorProvider1.SetError(_tbProductionClass, "");
                    }
                    else
                    {
                        if (_tbProductionClass.Text != "")
                            errorProvider1.SetError(_tbProductionClass, Strings.InvalidValue);
                        failed = true;
                    }

                    if (UInt32.TryParse(_tbProductionID.Text, NumberStyles.HexNumber, null, out producingObj.uiInstance))
                    {
                        errorProvider1.SetError(_tbProductionID, "");
                    }
                    else
                    {
                        if (_tbProductionID.Text != "")
                            errorProvider1.SetError(_tbProductionID, Strings.InvalidValue);
                        failed = true;
                    }

                    if (UInt16.TryParse(_tbProductionAttribute.Text, NumberStyles.HexNumber, null, out producingObj.usAttribute))
                    {
                        errorProvider1.SetError(_tbProductionAttribute, "");
                    }
                    else
                    {
                        if (_tbProductionAttribute.Text != "")
                            errorProvider1.SetError(_tbProductionAttribute, Strings.InvalidValue);
                        failed = true;
                    }
                    if (failed)
                    {
                        producingObj = null;
                        failed = false;
                    }
                }
                else
                {
                    errorProvider1.SetError(_tbProductionClass, "");
                    errorProvider1.SetError(_tbProductionID, "");
                    errorProvider1.SetError(_tbProductionAttribute, "");
                }
            }
            else
            {
                errorProvider1.SetError(_tbConfigClass, "");
                errorProvider1.SetError(_tbConfigID, "");
                errorProvider1.SetError(_tbConfigAttribute, "");
                errorProvider1.SetError(_tbConsumptionClass, "");
                errorProvider1.SetError(_tbConsumptionID, "");
                errorProvider1.SetError(_tbConsumptionAttribute, "");
                errorProvider1.SetError(_tbProductionClass, "");
                errorProvider1.SetError(_tbProductionID, "");
                errorProvider1.SetError(_tbProductionAttribute, "");
            }
            // True when at least one element could be built.
            return ((configObj != null) || (producingObj != null) || (consumingObj != null));
        }

        /// <summary>
        /// Runs for every text edit in the nine element fields and for the element checkboxes. It
        /// parses the elements, stores the path built from them in selectedconnection and refreshes
        /// the controls.
        /// </summary>
        private void ConnectionPathElementChanged(object sender, EventArgs e)
        {
            CIPObject configObj = null;
            CIPObject consumingObj = null;
            CIPObject producingObj = null;

            // Unchecked or invalid elements are passed to SetEPath as null.
            ValidateConnectionPathElements(out configObj, out consumingObj, out producingObj);
            selectedconnection.ConnectionPath.SetEPath(configObj, consumingObj, producingObj);
            // The refresh puts the rebuilt path into the path box, so the box follows the element
            // fields as the user types.
            UpdateControls();
        }

        private void _HexPath_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Special case for Symbol configuration
            if ( (_rbGenericConnection.Checked && _rbConnectionTag.Checked) ||
                 (!_rbGenericConnection.Checked && selectedconnection.ConnectionPath.IsSymbolANSI) )
            {
                // Connection tags are entered in lower case
                e.KeyChar = Char.ToLowerInvariant(e.KeyChar);
                return;
            }

            // Whitespace and control keys such as Backspace pass unchanged.
            if (Char.IsWhiteSpace(e.KeyChar) ||
                  Char.IsControl(e.KeyChar))
            {
                return;
            }

            // Hex digits are stored in upper case. Any other character is dropped.
            char ch = Char.ToUpperInvariant(e.KeyChar);
            if ((!Char.IsDigit(ch)) &&
                  (ch != 'A') &&
                  (ch != 'B') &&
                  (ch != 'C') &&
                  (ch != 'D') &&
                  (ch != 'E') &&
                  (ch != 'F'))
            {
                e.Handled = true;
                return;
            }

            // For example, a becomes A and is kept, while g is dropped.
            e.KeyChar = ch;
        }

        private void _Hex_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys such as Backspace pass. Hex digits are stored in upper case and all
            // other keys are dropped.
            char ch = Char.ToUpperInvariant(e.KeyChar);
            if ((!Char.IsDigit(ch)) &&
                  (ch != 'A') &&
                  (ch != 'B') &&
                  (ch != 'C') &&
                  (ch != 'D') &&
                  (ch != 'E') &&
                  (ch != 'F') &&
                  (!Char.IsControl(ch)))
            {
                e.Handled = true;
                return;
            }

            e.KeyChar = ch;
        }

        private void _Decimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys reach the numeric fields.
            if ((!Char.IsDigit(e.KeyChar)) &&
                  (!Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Parses the path box into a copy of the stored path and sets or clears the path errors.
        /// The copy comes back through path whether or not parsing succeeded, and the TextChanged
        /// handler stores it either way.
        /// </summary>
        private bool ValidateConnectionPath(out EPath path)
        {
            path = new EPath(EPath.EPathType.PADDED);
            path.Clone(selectedconnection.ConnectionPath);
            // isSymbolic makes SetEPath read the text as a tag instead of a numeric path, and it
            // turns on the duplicate-tag check below.
            bool isSymbolic = false;
            // A path is symbolic in two cases: a generic connection in tag mode, or a
            // device-description connection whose path is already a symbol.
            if ((_rbGenericConnection.Checked && _rbConnectionTag.Checked) ||
                (!_rbGenericConnection.Checked && selectedconnection.ConnectionPath.IsSymbolANSI) )
                isSymbolic = true;

            // The parse runs on a copy, so selectedconnection.ConnectionPath is only replaced by
            // the assignment at 1875.
            if (path.SetEPath(_tbGenericConnectionPath.Text, false, isSymbolic))
            {
                // With the path box hidden there is nothing to correct, so the duplicate and
                // format checks only apply while it is visible.
                if (_tbGenericConnectionPath.Visible)
                {
                    // Tags are compared against _htTagsUsed, which holds the tags of the other
                    // connections in the configuration. Numeric paths are never checked for
                    // duplicates here.
                    if (isSymbolic && _htTagsUsed.Contains(path.ToString()))
                    {
                        errorProvider1.SetError(_tbGenericConnectionPath, Strings.DuplicateConnectionTag);
                        return false;
                    }
                }
                // Success clears both places a path error can sit: the box and the auto radio.
                errorProvider1.SetError(_tbGenericConnectionPath, "");
                errorProvider1.SetError(_rbAutoGeneratePath, "");
                return true;
            }
            if (_tbGenericConnectionPath.Visible)
            {
                if (string.IsNullOrWhiteSpace(_tbGenericConnectionPath.Text))
                {
                    string message = isSymbolic ? Strings.InvalidConnectionTag : Strings.NoConnectionPathSpecified;
                    // In auto-generate mode the path box is read-only. The "missing path" icon
                    // goes on the auto radio button instead, where the user can act on it.
                    if (_rbGenericConnection.Checked && _rbAutoGeneratePath.Checked)
                    {
                        errorProvider1.SetError(_rbAutoGeneratePath, message);
                        errorProvider1.SetError(_tbGenericConnectionPath, "");
                    }
                    else
                    {
                        errorProvider1.SetError(_tbGenericConnectionPath, message);
                        errorProvider1.SetError(_rbAutoGeneratePath, "");
                    }
                    
                }
                else
                {
                    // Text that is present but does not parse gets a format error on the box
                    // itself, whatever path mode is active.
                    errorProvider1.SetError(_tbGenericConnectionPath, Strings.InvalidFormat);
                }
            }
            else
            {
                errorProvider1.SetError(_tbGenericConnectionPath, "");
                errorProvider1.SetError(_rbAutoGeneratePath, "");
                return true;
            }
            return false;
        }

        private void _tbConnectionPath_TextChanged(object sender, EventArgs e)
        {
            EPath path;
            // The return value is ignored here. Any problem shows only through errorProvider1.
            ValidateConnectionPath(out path);
            // Every keystroke, including text set by UpdateControls at 384/399, replaces the
            // connection path with the freshly parsed copy.
            selectedconnection.ConnectionPath = path;
        }

        private void _tbConnectionPath_Leave(object sender, EventArgs e)
        {
            // Leaving the box refreshes the path display and label from the stored connection.
            if (!_bUpdate)
                UpdateControls();
        }

        private void ResetErrorOnEnableChanged(object sender, EventArgs e)
        {
            // Re-validates when a size combo is enabled or disabled, so its error icon follows the
            // new state.
            ValidateInput();
        }
        #endregion

        #region IEditorPageAppearance Members

        #region IEditorPageAppearance3 Members
        /// <summary>
        /// No control stays editable in online mode.
        /// </summary>
        public IList<Control> OnlineModeExcludeList
        {
            get 
            {
                return null;
            }
        }

        #endregion

        #region IEditorPageAppearance2 Members

        public bool IsOnline 
        {
            set 
            { 
                // Read only in SetForm, so it has no effect once SetForm has run.
                _isOnline = value; 
            }
        }
        #endregion

        #region Members of IEditorPageAppearance

        public bool HasOnlineMode
        {
            get
            {
                // Reports that the form supports online mode. The only online effect here is the
                // group-box lock in SetForm.
                return true;
            }
        }

        public string PageIdentifier
        {
            get
            {
                return "EtherNetIPConnectionForm";
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Maps the shown text back to the priority. Text that matches no entry leaves the stored
        /// value unchanged.
        /// </summary>
        private void _comboPriorityTarget_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_comboPriorityTarget.Text == Strings.PriorityScheduled)
            {
                selectedconnection.TOPriority = ConnectionPriority.SCHEDULED;
            }
            else if (_comboPriorityTarget.Text == Strings.PriorityLow)
            {
                selectedconnection.TOPriority = ConnectionPriority.LOW_PRIORITY;
            }
            else if (_comboPriorityTarget.Text == Strings.PriorityHigh)
            {
                selectedconnection.TOPriority = ConnectionPriority.HIGH_PRIORITY;
            }
            else if (_comboPriorityTarget.Text == Strings.PriorityUrgent)
            {
                selectedconnection.TOPriority = ConnectionPriority.URGENT;
            }
        }
        private void _comboPriorityScanner_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Scanner-side counterpart of the target priority handler. It maps the text to
            // OTPriority and leaves the value unchanged for unmatched text.
            if (_comboPriorityScanner.Text == Strings.PriorityScheduled)
            {
                selectedconnection.OTPriority = ConnectionPriority.SCHEDULED;
            }
            else if (_comboPriorityScanner.Text == Strings.PriorityLow)
            {
                selectedconnection.OTPriority = ConnectionPriority.LOW_PRIORITY;
            }
            else if (_comboPriorityScanner.Text == Strings.PriorityHigh)
            {
                selectedconnection.OTPriority = ConnectionPriority.HIGH_PRIORITY;
            }
            else if (_comboPriorityScanner.Text == Strings.PriorityUrgent)
            {
                selectedconnection.OTPriority = ConnectionPriority.URGENT;
            }
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private Button _btOK;
        private Button _btCancel;
        private Label _lblRPI;
        private NumericUpDown _numRPI;
        private GroupBox _grpGenericParams;
        private ExtendedComboBox _comboConfig2Size;
        private Label _lblConfig2Size;
        private ExtendedComboBox _comboOTSize;
        private Label _lblOutputSize;
        private ExtendedComboBox _comboTOSize;
        private Label _lblInputSize;
        private GroupBox _grpTOParams;
        private ExtendedComboBox _comboTypeTarget;
        private Label _lblTypeTarget;
        private ExtendedComboBox _comboModeTarget;
        private Label _lblModeTarget;
        private GroupBox _grpOTParams;
        private ExtendedComboBox _comboTriggerType;
        private Label _lblTriggerTypeTarget;
        private ExtendedComboBox _comboModeScanner;
        private ExtendedComboBox _comboTypeScanner;
        private Label _lblModeScanner;
        private Label _lblTypeScanner;
        private TreeTableView _parametersTree;
        private NumericUpDown _numTransmissionInhibitTarget;
        private Label _lblTransmissionInhibitTarget;
        private ExtendedComboBox _comboRealTimeFormatScanner;
        private Label _lblRealTimeFormatScanner;
        private ExtendedComboBox _comboRealTimeFormatTarget;
        private Label _lblRealTimeFormatTarget;
        private Label _lblTransportType;
        private ExtendedComboBox _comboTransportType;
        private NumericUpDown _numTransmissionInhibitScanner;
        private Label _lblTransmissionInhibitScanner;
        private ExtendedComboBox _comboTimeOutMultiplier;
        private Label _lblTimeOutMultiplier;
        private RadioButton _rbDefaultConnection;
        private RadioButton _rbGenericConnection;
        private Panel _pnMainPanel;
        private Panel _pnGenericConnection;
        private Panel _pnConnectionType;
        private Panel _pnDefaultConnection;
        private GroupBox _grpConnection;
        private Panel _pnSettingsPanel;
        private Label _lblGenericConnectionPath;
        private TextBox _tbGenericConnectionPath;
        private GroupBox _grpPathSettings;
        private RadioButton _rbManualTypePath;
        private RadioButton _rbAutoGeneratePath;
        private Button _btnEditConfigInstance;
        private Panel _pnConfigPath;
        private Label _lblConfigAttribute;
        private TextBox _tbConfigAttribute;
        private TextBox _tbConfigClass;
        private Label _lblConfigClass;
        private Label _lblConfigInstance;
        private TextBox _tbConfigID;
        private Panel _pnConsumptionPath;
        private Label _lblConsumptionAttribute;
        private TextBox _tbConsumptionAttribute;
        private TextBox _tbConsumptionClass;
        private Label _lblConsumptionClass;
        private TextBox _tbConsumptionID;
        private Label _lblConsumptionInstance;
        private Panel _pnProductionPath;
        private Label _lblProductionAttribute;
        private TextBox _tbProductionAttribute;
        private TextBox _tbProductionClass;
        private Label _lblProductionClass;
        private Label _lblProductionInstance;
        private TextBox _tbProductionID;
        private CheckBox _chkProducingPoint;
        private Button _btnProductionInstance;
        private Button _btnEditConsumptionInstance;
        private CheckBox _chkConsumingPoint;
        private CheckBox _chkConfigAssembly;
        private Panel _pnAutomicPath;
        /// <summary>
        /// Holds every validation message. The OK handler refuses to close while any control
        /// carries one.
        /// </summary>
        private ExtendedErrorProvider errorProvider1;
        private ExtendedComboBox _comboConfig1Size;
        private Label _lblConfig1Size;
        private ToolTip toolTip1;
        private RadioButton _rbConnectionTag;
        private ExtendedComboBox _comboPriorityTarget;
        private Label _lblPriorityTarget;
        private ExtendedComboBox _comboPriorityScanner;
        private Label _lblPriorityScanner;
        private NumericUpDown _numHeartbeatMultiplier;
        private Label _lblHeartbeatMultiplier;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here. The base Form disposes the child
            // controls through its control collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EthernetIPConnectionForm));
            this._btOK = new Button();
            this._btCancel = new Button();
            this._lblRPI = new Label();
            this._numRPI = new NumericUpDown();
            this._grpGenericParams = new GroupBox();
            this._lblGenericConnectionPath = new Label();
            this._tbGenericConnectionPath = new TextBox();
            this._comboTimeOutMultiplier = new ExtendedComboBox();
            this._lblTimeOutMultiplier = new Label();
            this._comboTransportType = new ExtendedComboBox();
            this._lblTransportType = new Label();
            this._comboTriggerType = new ExtendedComboBox();
            this._lblTriggerTypeTarget = new Label();
            this._lblConfig2Size = new Label();
            this._lblOutputSize = new Label();
            this._lblInputSize = new Label();
            this._grpOTParams = new GroupBox();
            this._numHeartbeatMultiplier = new NumericUpDown();
            this._lblHeartbeatMultiplier = new Label();
            this._comboPriorityScanner = new ExtendedComboBox();
            this._lblPriorityScanner = new Label();
            this._comboConfig1Size = new ExtendedComboBox();
            this._lblConfig1Size = new Label();
            this._numTransmissionInhibitScanner = new NumericUpDown();
            this._comboRealTimeFormatScanner = new ExtendedComboBox();
            this._lblTransmissionInhibitScanner = new Label();
            this._comboOTSize = new ExtendedComboBox();
            this._comboConfig2Size = new ExtendedComboBox();
            this._comboModeScanner = new ExtendedComboBox();
            this._lblRealTimeFormatTarget = new Label();
            this._comboTypeScanner = new ExtendedComboBox();
            this._lblModeScanner = new Label();
            this._lblTypeScanner = new Label();
            this._numTransmissionInhibitTarget = new NumericUpDown();
            this._lblTransmissionInhibitTarget = new Label();
            this._grpTOParams = new GroupBox();
            this._comboPriorityTarget = new ExtendedComboBox();
            this._lblPriorityTarget = new Label();
            this._lblRealTimeFormatScanner = new Label();
            this._comboRealTimeFormatTarget = new ExtendedComboBox();
            this._comboTOSize = new ExtendedComboBox();
            this._comboModeTarget = new ExtendedComboBox();
            this._comboTypeTarget = new ExtendedComboBox();
            this._lblModeTarget = new Label();
            this._lblTypeTarget = new Label();
            this._parametersTree = new TreeTableView();
            this._rbGenericConnection = new RadioButton();
            this._rbDefaultConnection = new RadioButton();
            this._pnMainPanel = new Panel();
            this._pnSettingsPanel = new Panel();
            this._pnDefaultConnection = new Panel();
            this._grpConnection = new GroupBox();
            this._pnGenericConnection = new Panel();
            this._grpPathSettings = new GroupBox();
            this._rbConnectionTag = new RadioButton();
            this._pnAutomicPath = new Panel();
            this._chkConfigAssembly = new CheckBox();
            this._chkConsumingPoint = new CheckBox();
            this._pnConfigPath = new Panel();
            this._tbConfigClass = new TextBox();
            this._lblConfigClass = new Label();
            this._tbConfigAttribute = new TextBox();
            this._btnEditConfigInstance = new Button();
            this._tbConfigID = new TextBox();
            this._lblConfigAttribute = new Label();
            this._lblConfigInstance = new Label();
            this._chkProducingPoint = new CheckBox();
            this._pnConsumptionPath = new Panel();
            this._tbConsumptionClass = new TextBox();
            this._lblConsumptionClass = new Label();
            this._tbConsumptionAttribute = new TextBox();
            this._btnEditConsumptionInstance = new Button();
            this._tbConsumptionID = new TextBox();
            this._lblConsumptionInstance = new Label();
            this._lblConsumptionAttribute = new Label();
            this._pnProductionPath = new Panel();
            this._tbProductionClass = new TextBox();
            this._lblProductionClass = new Label();
            this._tbProductionAttribute = new TextBox();
            this._btnProductionInstance = new Button();
            this._tbProductionID = new TextBox();
            this._lblProductionAttribute = new Label();
            this._lblProductionInstance = new Label();
            this._rbManualTypePath = new RadioButton();
            this._rbAutoGeneratePath = new RadioButton();
            this._pnConnectionType = new Panel();
            this.toolTip1 = new ToolTip(this.components);
            this.errorProvider1 = new ExtendedErrorProvider();
            ((System.ComponentModel.ISupportInitialize)(this._numRPI)).BeginInit();
            this._grpGenericParams.SuspendLayout();
            this._grpOTParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numHeartbeatMultiplier)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numTransmissionInhibitScanner)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._numTransmissionInhibitTarget)).BeginInit();
            this._grpTOParams.SuspendLayout();
            this._pnMainPanel.SuspendLayout();
            this._pnSettingsPanel.SuspendLayout();
            this._pnDefaultConnection.SuspendLayout();
            this._grpConnection.SuspendLayout();
            this._pnGenericConnection.SuspendLayout();
            this._grpPathSettings.SuspendLayout();
            this._pnAutomicPath.SuspendLayout();
            this._pnConfigPath.SuspendLayout();
            this._pnConsumptionPath.SuspendLayout();
            this._pnProductionPath.SuspendLayout();
            this._pnConnectionType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // _btOK
            // 
            resources.ApplyResources(this._btOK, "_btOK");
            this._btOK.Name = "_btOK";
            this._btOK.UseVisualStyleBackColor = true;
            this._btOK.Click += new EventHandler(this._btOK_Click);
            // 
            // _btCancel
            // 
            resources.ApplyResources(this._btCancel, "_btCancel");
            this._btCancel.DialogResult = DialogResult.Cancel;
            this._btCancel.Name = "_btCancel";
            this._btCancel.UseVisualStyleBackColor = true;
            // 
            // _lblRPI
            // 
            resources.ApplyResources(this._lblRPI, "_lblRPI");
            this._lblRPI.Name = "_lblRPI";
            this.toolTip1.SetToolTip(this._lblRPI, resources.GetString("_lblRPI.ToolTip"));
            // 
            // _numRPI
            // 
            resources.ApplyResources(this._numRPI, "_numRPI");
            this._numRPI.Name = "_numRPI";
            this._numRPI.ValueChanged += new EventHandler(this._numRPI_ValueChanged);
            this._numRPI.KeyPress += new KeyPressEventHandler(this._Decimal_KeyPress);
            // 
            // _grpGenericParams
            // 
            resources.ApplyResources(this._grpGenericParams, "_grpGenericParams");
            this._grpGenericParams.Controls.Add(this._lblGenericConnectionPath);
            this._grpGenericParams.Controls.Add(this._tbGenericConnectionPath);
            this._grpGenericParams.Controls.Add(this._comboTimeOutMultiplier);
            this._grpGenericParams.Controls.Add(this._lblTimeOutMultiplier);
            this._grpGenericParams.Controls.Add(this._comboTransportType);
            this._grpGenericParams.Controls.Add(this._lblTransportType);
            this._grpGenericParams.Controls.Add(this._comboTriggerType);
            this._grpGenericParams.Controls.Add(this._numRPI);
            this._grpGenericParams.Controls.Add(this._lblRPI);
            this._grpGenericParams.Controls.Add(this._lblTriggerTypeTarget);
            this._grpGenericParams.Name = "_grpGenericParams";
            this._grpGenericParams.TabStop = false;
            this._grpGenericParams.Enter += new EventHandler(this._grpAddressing_Enter);
            // 
            // _lblGenericConnectionPath
            // 
            resources.ApplyResources(this._lblGenericConnectionPath, "_lblGenericConnectionPath");
            this._lblGenericConnectionPath.Name = "_lblGenericConnectionPath";
            // 
            // _tbGenericConnectionPath
            // 
            resources.ApplyResources(this._tbGenericConnectionPath, "_tbGenericConnectionPath");
            this._tbGenericConnectionPath.Name = "_tbGenericConnectionPath";
            this._tbGenericConnectionPath.ReadOnly = true;
            this._tbGenericConnectionPath.TextChanged += new EventHandler(this._tbConnectionPath_TextChanged);
            this._tbGenericConnectionPath.KeyPress += new KeyPressEventHandler(this._HexPath_KeyPress);
            this._tbGenericConnectionPath.Leave += new EventHandler(this._tbConnectionPath_Leave);
            // 
            // _comboTimeOutMultiplier
            // 
            this._comboTimeOutMultiplier.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboTimeOutMultiplier, "_comboTimeOutMultiplier");
            this._comboTimeOutMultiplier.FormattingEnabled = true;
            this._comboTimeOutMultiplier.Name = "_comboTimeOutMultiplier";
            this._comboTimeOutMultiplier.SelectedIndexChanged += new EventHandler(this._comboTimeOutMultiplier_SelectedIndexChanged);
            // 
            // _lblTimeOutMultiplier
            // 
            resources.ApplyResources(this._lblTimeOutMultiplier, "_lblTimeOutMultiplier");
            this._lblTimeOutMultiplier.Name = "_lblTimeOutMultiplier";
            // 
            // _comboTransportType
            // 
            this._comboTransportType.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboTransportType, "_comboTransportType");
            this._comboTransportType.FormattingEnabled = true;
            this._comboTransportType.Name = "_comboTransportType";
            this._comboTransportType.SelectedIndexChanged += new EventHandler(this._comboTransportType_SelectedIndexChanged);
            // 
            // _lblTransportType
            // 
            resources.ApplyResources(this._lblTransportType, "_lblTransportType");
            this._lblTransportType.Name = "_lblTransportType";
            // 
            // _comboTriggerType
            // 
            this._comboTriggerType.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboTriggerType, "_comboTriggerType");
            this._comboTriggerType.FormattingEnabled = true;
            this._comboTriggerType.Name = "_comboTriggerType";
            this._comboTriggerType.SelectedIndexChanged += new EventHandler(this._comboTriggerTypeTarget_SelectedIndexChanged);
            // 
            // _lblTriggerTypeTarget
            // 
            resources.ApplyResources(this._lblTriggerTypeTarget, "_lblTriggerTypeTarget");
            this._lblTriggerTypeTarget.Name = "_lblTriggerTypeTarget";
            // 
            // _lblConfig2Size
            // 
            resources.ApplyResources(this._lblConfig2Size, "_lblConfig2Size");
            this._lblConfig2Size.Name = "_lblConfig2Size";
            // 
            // _lblOutputSize
            // 
            resources.ApplyResources(this._lblOutputSize, "_lblOutputSize");
            this._lblOutputSize.Name = "_lblOutputSize";
            this.toolTip1.SetToolTip(this._lblOutputSize, resources.GetString("_lblOutputSize.ToolTip"));
            // 
            // _lblInputSize
            // 
            resources.ApplyResources(this._lblInputSize, "_lblInputSize");
            this._lblInputSize.Name = "_lblInputSize";
            this.toolTip1.SetToolTip(this._lblInputSize, resources.GetString("_lblInputSize.ToolTip"));
            // 
            // _grpOTParams
            // 
            this._grpOTParams.Controls.Add(this._numHeartbeatMultiplier);
            this._grpOTParams.Controls.Add(this._lblHeartbeatMultiplier);
            this._grpOTParams.Controls.Add(this._comboPriorityScanner);
            this._grpOTParams.Controls.Add(this._lblPriorityScanner);
            this._grpOTParams.Controls.Add(this._comboConfig1Size);
            this._grpOTParams.Controls.Add(this._lblConfig1Size);
            this._grpOTParams.Controls.Add(this._numTransmissionInhibitScanner);
            this._grpOTParams.Controls.Add(this._comboRealTimeFormatScanner);
            this._grpOTParams.Controls.Add(this._lblTransmissionInhibitScanner);
            this._grpOTParams.Controls.Add(this._comboOTSize);
            this._grpOTParams.Controls.Add(this._lblInputSize);
            this._grpOTParams.Controls.Add(this._comboConfig2Size);
            this._grpOTParams.Controls.Add(this._comboModeScanner);
            this._grpOTParams.Controls.Add(this._lblRealTimeFormatTarget);
            this._grpOTParams.Controls.Add(this._comboTypeScanner);
            this._grpOTParams.Controls.Add(this._lblConfig2Size);
            this._grpOTParams.Controls.Add(this._lblModeScanner);
            this._grpOTParams.Controls.Add(this._lblTypeScanner);
            resources.ApplyResources(this._grpOTParams, "_grpOTParams");
            this._grpOTParams.Name = "_grpOTParams";
            this._grpOTParams.TabStop = false;
            // 
            // _numHeartbeatMultiplier
            // 
            resources.ApplyResources(this._numHeartbeatMultiplier, "_numHeartbeatMultiplier");
            this._numHeartbeatMultiplier.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this._numHeartbeatMultiplier.Name = "_numHeartbeatMultiplier";
            this._numHeartbeatMultiplier.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this._numHeartbeatMultiplier.ValueChanged += new EventHandler(this._numHeartbeatMultiplier_ValueChanged);
            this._numHeartbeatMultiplier.KeyPress += new KeyPressEventHandler(this._Decimal_KeyPress);
            // 
            // _lblHeartbeatMultiplier
            // 
            resources.ApplyResources(this._lblHeartbeatMultiplier, "_lblHeartbeatMultiplier");
            this._lblHeartbeatMultiplier.Name = "_lblHeartbeatMultiplier";
            // 
            // _comboPriorityScanner
            // 
            this._comboPriorityScanner.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboPriorityScanner, "_comboPriorityScanner");
            this._comboPriorityScanner.FormattingEnabled = true;
            this._comboPriorityScanner.Name = "_comboPriorityScanner";
            this._comboPriorityScanner.SelectedIndexChanged += new EventHandler(this._comboPriorityScanner_SelectedIndexChanged);
            // 
            // _lblPriorityScanner
            // 
            resources.ApplyResources(this._lblPriorityScanner, "_lblPriorityScanner");
            this._lblPriorityScanner.Name = "_lblPriorityScanner";
            // 
            // _comboConfig1Size
            // 
            this._comboConfig1Size.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboConfig1Size, "_comboConfig1Size");
            this._comboConfig1Size.FormattingEnabled = true;
            this._comboConfig1Size.Name = "_comboConfig1Size";
            this._comboConfig1Size.SelectedIndexChanged += new EventHandler(this._comboConfig1Size_SelectedIndexChanged);
            this._comboConfig1Size.TextChanged += new EventHandler(this._comboConfig1Size_SelectedIndexChanged);
            // 
            // _lblConfig1Size
            // 
            resources.ApplyResources(this._lblConfig1Size, "_lblConfig1Size");
            this._lblConfig1Size.Name = "_lblConfig1Size";
            // 
            // _numTransmissionInhibitScanner
            // 
            resources.ApplyResources(this._numTransmissionInhibitScanner, "_numTransmissionInhibitScanner");
            this._numTransmissionInhibitScanner.Name = "_numTransmissionInhibitScanner";
            this._numTransmissionInhibitScanner.ValueChanged += new EventHandler(this._numTransmissionInhibitScanner_ValueChanged);
            this._numTransmissionInhibitScanner.KeyPress += new KeyPressEventHandler(this._Decimal_KeyPress);
            // 
            // _comboRealTimeFormatScanner
            // 
            this._comboRealTimeFormatScanner.DropDownStyle = ComboBoxStyle.DropDownList;
            this._comboRealTimeFormatScanner.FormattingEnabled = true;
            resources.ApplyResources(this._comboRealTimeFormatScanner, "_comboRealTimeFormatScanner");
            this._comboRealTimeFormatScanner.Name = "_comboRealTimeFormatScanner";
            this._comboRealTimeFormatScanner.SelectedIndexChanged += new EventHandler(this._comboRealTimeFormatScanner_SelectedIndexChanged);
            // 
            // _lblTransmissionInhibitScanner
            // 
            resources.ApplyResources(this._lblTransmissionInhibitScanner, "_lblTransmissionInhibitScanner");
            this._lblTransmissionInhibitScanner.Name = "_lblTransmissionInhibitScanner";
            // 
            // _comboOTSize
            // 
            this._comboOTSize.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboOTSize, "_comboOTSize");
            this._comboOTSize.FormattingEnabled = true;
            this._comboOTSize.Name = "_comboOTSize";
            this._comboOTSize.SelectedIndexChanged += new EventHandler(this._comboOTSize_SelectedIndexChanged);
            this._comboOTSize.EnabledChanged += new EventHandler(this.ResetErrorOnEnableChanged);
            this._comboOTSize.TextChanged += new EventHandler(this._comboOTSize_SelectedIndexChanged);
            this._comboOTSize.KeyPress += new KeyPressEventHandler(this._Decimal_KeyPress);
            this._comboOTSize.Leave += new EventHandler(this.SizeElementLeaved);
            // 
            // _comboConfig2Size
            // 
            this._comboConfig2Size.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboConfig2Size, "_comboConfig2Size");
            this._comboConfig2Size.FormattingEnabled = true;
            this._comboConfig2Size.Name = "_comboConfig2Size";
            this._comboConfig2Size.SelectedIndexChanged += new EventHandler(this._comboConfig2Size_SelectedIndexChanged);
            this._comboConfig2Size.EnabledChanged += new EventHandler(this.ResetErrorOnEnableChanged);
            this._comboConfig2Size.TextChanged += new EventHandler(this._comboConfig2Size_SelectedIndexChanged);
            this._comboConfig2Size.KeyPress += new KeyPressEventHandler(this._Decimal_KeyPress);
            this._comboConfig2Size.Leave += new EventHandler(this.SizeElementLeaved);
            // 
            // _comboModeScanner
            // 
            this._comboModeScanner.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboModeScanner, "_comboModeScanner");
            this._comboModeScanner.FormattingEnabled = true;
            this._comboModeScanner.Name = "_comboModeScanner";
            this._comboModeScanner.SelectedIndexChanged += new EventHandler(this._comboModeScanner_SelectedIndexChanged);
            // 
            // _lblRealTimeFormatTarget
            // 
            resources.ApplyResources(this._lblRealTimeFormatTarget, "_lblRealTimeFormatTarget");
            this._lblRealTimeFormatTarget.Name = "_lblRealTimeFormatTarget";
            // 
            // _comboTypeScanner
            // 
            this._comboTypeScanner.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboTypeScanner, "_comboTypeScanner");
            this._comboTypeScanner.FormattingEnabled = true;
            this._comboTypeScanner.Name = "_comboTypeScanner";
            this._comboTypeScanner.SelectedIndexChanged += new EventHandler(this._comboTypeScanner_SelectedIndexChanged);
            // 
            // _lblModeScanner
            // 
            resources.ApplyResources(this._lblModeScanner, "_lblModeScanner");
            this._lblModeScanner.Name = "_lblModeScanner";
            // 
            // _lblTypeScanner
            // 
            resources.ApplyResources(this._lblTypeScanner, "_lblTypeScanner");
            this._lblTypeScanner.Name = "_lblTypeScanner";
            // 
            // _numTransmissionInhibitTarget
            // 
            resources.ApplyResources(this._numTransmissionInhibitTarget, "_numTransmissionInhibitTarget");
            this._numTransmissionInhibitTarget.Name = "_numTransmissionInhibitTarget";
            this._numTransmissionInhibitTarget.ValueChanged += new EventHandler(this._numTransmissionInhibitTarget_ValueChanged);
            this._numTransmissionInhibitTarget.KeyPress += new KeyPressEventHandler(this._Decimal_KeyPress);
            // 
            // _lblTransmissionInhibitTarget
            // 
            resources.ApplyResources(this._lblTransmissionInhibitTarget, "_lblTransmissionInhibitTarget");
            this._lblTransmissionInhibitTarget.Name = "_lblTransmissionInhibitTarget";
            // 
            // _grpTOParams
            // 
            this._grpTOParams.Controls.Add(this._comboPriorityTarget);
            this._grpTOParams.Controls.Add(this._lblPriorityTarget);
            this._grpTOParams.Controls.Add(this._lblRealTimeFormatScanner);
            this._grpTOParams.Controls.Add(this._comboRealTimeFormatTarget);
            this._grpTOParams.Controls.Add(this._numTransmissionInhibitTarget);
            this._grpTOParams.Controls.Add(this._lblTransmissionInhibitTarget);
            this._grpTOParams.Controls.Add(this._comboTOSize);
            this._grpTOParams.Controls.Add(this._comboModeTarget);
            this._grpTOParams.Controls.Add(this._comboTypeTarget);
            this._grpTOParams.Controls.Add(this._lblOutputSize);
            this._grpTOParams.Controls.Add(this._lblModeTarget);
            this._grpTOParams.Controls.Add(this._lblTypeTarget);
            resources.ApplyResources(this._grpTOParams, "_grpTOParams");
            this._grpTOParams.Name = "_grpTOParams";
            this._grpTOParams.TabStop = false;
            // 
            // _comboPriorityTarget
            // 
            this._comboPriorityTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboPriorityTarget, "_comboPriorityTarget");
            this._comboPriorityTarget.FormattingEnabled = true;
            this._comboPriorityTarget.Name = "_comboPriorityTarget";
            this._comboPriorityTarget.SelectedIndexChanged += new EventHandler(this._comboPriorityTarget_SelectedIndexChanged);
            // 
            // _lblPriorityTarget
            // 
            resources.ApplyResources(this._lblPriorityTarget, "_lblPriorityTarget");
            this._lblPriorityTarget.Name = "_lblPriorityTarget";
            // 
            // _lblRealTimeFormatScanner
            // 
            resources.ApplyResources(this._lblRealTimeFormatScanner, "_lblRealTimeFormatScanner");
            this._lblRealTimeFormatScanner.Name = "_lblRealTimeFormatScanner";
            // 
            // _comboRealTimeFormatTarget
            // 
            this._comboRealTimeFormatTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            this._comboRealTimeFormatTarget.FormattingEnabled = true;
            resources.ApplyResources(this._comboRealTimeFormatTarget, "_comboRealTimeFormatTarget");
            this._comboRealTimeFormatTarget.Name = "_comboRealTimeFormatTarget";
            this._comboRealTimeFormatTarget.SelectedIndexChanged += new EventHandler(this._comboRealTimeFormatTarget_SelectedIndexChanged);
            // 
            // _comboTOSize
            // 
            this._comboTOSize.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboTOSize, "_comboTOSize");
            this._comboTOSize.FormattingEnabled = true;
            this._comboTOSize.Name = "_comboTOSize";
            this._comboTOSize.SelectedIndexChanged += new EventHandler(this._comboTOSize_SelectedIndexChanged);
            this._comboTOSize.EnabledChanged += new EventHandler(this.ResetErrorOnEnableChanged);
            this._comboTOSize.TextChanged += new EventHandler(this._comboTOSize_SelectedIndexChanged);
            this._comboTOSize.KeyPress += new KeyPressEventHandler(this._Decimal_KeyPress);
            this._comboTOSize.Leave += new EventHandler(this.SizeElementLeaved);
            // 
            // _comboModeTarget
            // 
            this._comboModeTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboModeTarget, "_comboModeTarget");
            this._comboModeTarget.FormattingEnabled = true;
            this._comboModeTarget.Name = "_comboModeTarget";
            this._comboModeTarget.SelectedIndexChanged += new EventHandler(this._comboModeTarget_SelectedIndexChanged);
            // 
            // _comboTypeTarget
            // 
            this._comboTypeTarget.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this._comboTypeTarget, "_comboTypeTarget");
            this._comboTypeTarget.FormattingEnabled = true;
            this._comboTypeTarget.Name = "_comboTypeTarget";
            this._comboTypeTarget.SelectedIndexChanged += new EventHandler(this._comboTypeTarget_SelectedIndexChanged);
            // 
            // _lblModeTarget
            // 
            resources.ApplyResources(this._lblModeTarget, "_lblModeTarget");
            this._lblModeTarget.Name = "_lblModeTarget";
            // 
            // _lblTypeTarget
            // 
            resources.ApplyResources(this._lblTypeTarget, "_lblTypeTarget");
            this._lblTypeTarget.Name = "_lblTypeTarget";
            // 
            // _parametersTree
            // 
            this._parametersTree.AllowColumnReorder = false;
            resources.ApplyResources(this._parametersTree, "_parametersTree");
            this._parametersTree.AutoRestoreSelection = false;
            this._parametersTree.BackColor = SystemColors.Window;
            this._parametersTree.BorderStyle = BorderStyle.Fixed3D;
            this._parametersTree.DoNotShrinkColumnsAutomatically = false;
            this._parametersTree.ForceFocusOnClick = false;
            this._parametersTree.GridLines = true;
            this._parametersTree.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this._parametersTree.ImmediateEdit = false;
            this._parametersTree.Indent = 20;
            this._parametersTree.KeepColumnWidthsAdjusted = false;
            this._parametersTree.Model = null;
            this._parametersTree.MultiSelect = false;
            this._parametersTree.Name = "_parametersTree";
            this._parametersTree.NoSearchStrings = false;
            this._parametersTree.OnlyWhenFocused = false;
            this._parametersTree.OpenEditOnDblClk = false;
            this._parametersTree.ReadOnly = false;
            this._parametersTree.Scrollable = true;
            this._parametersTree.ShowLines = true;
            this._parametersTree.ShowPlusMinus = true;
            this._parametersTree.ShowRootLines = true;
            this._parametersTree.ToggleOnDblClk = false;
            this._parametersTree.SelectionChanged += new EventHandler(this._parametersTree_SelectionChanged);
            // 
            // _rbGenericConnection
            // 
            resources.ApplyResources(this._rbGenericConnection, "_rbGenericConnection");
            this._rbGenericConnection.Name = "_rbGenericConnection";
            this._rbGenericConnection.UseVisualStyleBackColor = true;
            this._rbGenericConnection.CheckedChanged += new EventHandler(this._rbGenericConnection_CheckedChanged);
            // 
            // _rbDefaultConnection
            // 
            resources.ApplyResources(this._rbDefaultConnection, "_rbDefaultConnection");
            this._rbDefaultConnection.Name = "_rbDefaultConnection";
            this._rbDefaultConnection.UseVisualStyleBackColor = true;
            this._rbDefaultConnection.CheckedChanged += new EventHandler(this._rbDefaultConnection_CheckedChanged);
            // 
            // _pnMainPanel
            // 
            resources.ApplyResources(this._pnMainPanel, "_pnMainPanel");
            this._pnMainPanel.Controls.Add(this._pnSettingsPanel);
            this._pnMainPanel.Controls.Add(this._pnDefaultConnection);
            this._pnMainPanel.Controls.Add(this._pnGenericConnection);
            this._pnMainPanel.Controls.Add(this._pnConnectionType);
            this._pnMainPanel.Name = "_pnMainPanel";
            // 
            // _pnSettingsPanel
            // 
            resources.ApplyResources(this._pnSettingsPanel, "_pnSettingsPanel");
            this._pnSettingsPanel.Controls.Add(this._grpTOParams);
            this._pnSettingsPanel.Controls.Add(this._grpGenericParams);
            this._pnSettingsPanel.Controls.Add(this._grpOTParams);
            this._pnSettingsPanel.Name = "_pnSettingsPanel";
            this._pnSettingsPanel.TabStop = true;
            // 
            // _pnDefaultConnection
            // 
            resources.ApplyResources(this._pnDefaultConnection, "_pnDefaultConnection");
            this._pnDefaultConnection.Controls.Add(this._grpConnection);
            this._pnDefaultConnection.Name = "_pnDefaultConnection";
            this._pnDefaultConnection.TabStop = true;
            // 
            // _grpConnection
            // 
            resources.ApplyResources(this._grpConnection, "_grpConnection");
            this._grpConnection.Controls.Add(this._parametersTree);
            this._grpConnection.Name = "_grpConnection";
            this._grpConnection.TabStop = false;
            // 
            // _pnGenericConnection
            // 
            resources.ApplyResources(this._pnGenericConnection, "_pnGenericConnection");
            this._pnGenericConnection.Controls.Add(this._grpPathSettings);
            this._pnGenericConnection.Name = "_pnGenericConnection";
            this._pnGenericConnection.TabStop = true;
            // 
            // _grpPathSettings
            // 
            this._grpPathSettings.Controls.Add(this._rbConnectionTag);
            this._grpPathSettings.Controls.Add(this._pnAutomicPath);
            this._grpPathSettings.Controls.Add(this._rbManualTypePath);
            this._grpPathSettings.Controls.Add(this._rbAutoGeneratePath);
            resources.ApplyResources(this._grpPathSettings, "_grpPathSettings");
            this._grpPathSettings.Name = "_grpPathSettings";
            this._grpPathSettings.TabStop = false;
            // 
            // _rbConnectionTag
            // 
            resources.ApplyResources(this._rbConnectionTag, "_rbConnectionTag");
            this._rbConnectionTag.Name = "_rbConnectionTag";
            this._rbConnectionTag.TabStop = true;
            this._rbConnectionTag.UseVisualStyleBackColor = true;
            this._rbConnectionTag.CheckedChanged += new EventHandler(this._rbConnectionTag_CheckedChanged);
            // 
            // _pnAutomicPath
            // 
            this._pnAutomicPath.Controls.Add(this._chkConfigAssembly);
            this._pnAutomicPath.Controls.Add(this._chkConsumingPoint);
            this._pnAutomicPath.Controls.Add(this._pnConfigPath);
            this._pnAutomicPath.Controls.Add(this._chkProducingPoint);
            this._pnAutomicPath.Controls.Add(this._pnConsumptionPath);
            this._pnAutomicPath.Controls.Add(this._pnProductionPath);
            resources.ApplyResources(this._pnAutomicPath, "_pnAutomicPath");
            this._pnAutomicPath.Name = "_pnAutomicPath";
            this._pnAutomicPath.TabStop = true;
            // 
            // _chkConfigAssembly
            // 
            resources.ApplyResources(this._chkConfigAssembly, "_chkConfigAssembly");
            this._chkConfigAssembly.Name = "_chkConfigAssembly";
            this._chkConfigAssembly.UseVisualStyleBackColor = true;
            this._chkConfigAssembly.CheckedChanged += new EventHandler(this._chkConfigAssembly_CheckedChanged);
            // 
            // _chkConsumingPoint
            // 
            resources.ApplyResources(this._chkConsumingPoint, "_chkConsumingPoint");
            this._chkConsumingPoint.Name = "_chkConsumingPoint";
            this._chkConsumingPoint.UseVisualStyleBackColor = true;
            this._chkConsumingPoint.CheckedChanged += new EventHandler(this._chkConsumingPoint_CheckedChanged);
            // 
            // _pnConfigPath
            // 
            this._pnConfigPath.Controls.Add(this._tbConfigClass);
            this._pnConfigPath.Controls.Add(this._lblConfigClass);
            this._pnConfigPath.Controls.Add(this._tbConfigAttribute);
            this._pnConfigPath.Controls.Add(this._btnEditConfigInstance);
            this._pnConfigPath.Controls.Add(this._tbConfigID);
            this._pnConfigPath.Controls.Add(this._lblConfigAttribute);
            this._pnConfigPath.Controls.Add(this._lblConfigInstance);
            resources.ApplyResources(this._pnConfigPath, "_pnConfigPath");
            this._pnConfigPath.Name = "_pnConfigPath";
            this._pnConfigPath.TabStop = true;
            // 
            // _tbConfigClass
            // 
            resources.ApplyResources(this._tbConfigClass, "_tbConfigClass");
            this._tbConfigClass.Name = "_tbConfigClass";
            this._tbConfigClass.EnabledChanged += new EventHandler(this.ConnectionPathElementLeaved);
            this._tbConfigClass.TextChanged += new EventHandler(this.ConnectionPathElementChanged);
            this._tbConfigClass.KeyPress += new KeyPressEventHandler(this._Hex_KeyPress);
            this._tbConfigClass.Leave += new EventHandler(this.ConnectionPathElementLeaved);
            // 
            // _lblConfigClass
            // 
            resources.ApplyResources(this._lblConfigClass, "_lblConfigClass");
            this._lblConfigClass.Name = "_lblConfigClass";
            // 
            // _tbConfigAttribute
            // 
            resources.ApplyResources(this._tbConfigAttribute, "_tbConfigAttribute");
            this._tbConfigAttribute.Name = "_tbConfigAttribute";
            this._tbConfigAttribute.EnabledChanged += new EventHandler(this.ConnectionPathElementLeaved);
            this._tbConfigAttribute.TextChanged += new EventHandler(this.ConnectionPathElementChanged);
            this._tbConfigAttribute.KeyPress += new KeyPressEventHandler(this._Hex_KeyPress);
            this._tbConfigAttribute.Leave += new EventHandler(this.ConnectionPathElementLeaved);
            // 
            // _btnEditConfigInstance
            // 
            resources.ApplyResources(this._btnEditConfigInstance, "_btnEditConfigInstance");
            this._btnEditConfigInstance.Name = "_btnEditConfigInstance";
            this._btnEditConfigInstance.TabStop = false;
            this._btnEditConfigInstance.UseVisualStyleBackColor = true;
            // 
            // _tbConfigID
            // 
            resources.ApplyResources(this._tbConfigID, "_tbConfigID");
            this._tbConfigID.Name = "_tbConfigID";
            this._tbConfigID.EnabledChanged += new EventHandler(this.ConnectionPathElementLeaved);
            this._tbConfigID.TextChanged += new EventHandler(this.ConnectionPathElementChanged);
            this._tbConfigID.KeyPress += new KeyPressEventHandler(this._Hex_KeyPress);
            this._tbConfigID.Leave += new EventHandler(this.ConnectionPathElementLeaved);
            // 
            // _lblConfigAttribute
            // 
            resources.ApplyResources(this._lblConfigAttribute, "_lblConfigAttribute");
            this._lblConfigAttribute.Name = "_lblConfigAttribute";
            // 
            // _lblConfigInstance
            // 
            resources.ApplyResources(this._lblConfigInstance, "_lblConfigInstance");
            this._lblConfigInstance.Name = "_lblConfigInstance";
            // 
            // _chkProducingPoint
            // 
            resources.ApplyResources(this._chkProducingPoint, "_chkProducingPoint");
            this._chkProducingPoint.Name = "_chkProducingPoint";
            this._chkProducingPoint.UseVisualStyleBackColor = true;
            this._chkProducingPoint.CheckedChanged += new EventHandler(this._chkProducingPoint_CheckedChanged);
            // 
            // _pnConsumptionPath
            // 
            this._pnConsumptionPath.Controls.Add(this._tbConsumptionClass);
            this._pnConsumptionPath.Controls.Add(this._lblConsumptionClass);
            this._pnConsumptionPath.Controls.Add(this._tbConsumptionAttribute);
            this._pnConsumptionPath.Controls.Add(this._btnEditConsumptionInstance);
            this._pnConsumptionPath.Controls.Add(this._tbConsumptionID);
            this._pnConsumptionPath.Controls.Add(this._lblConsumptionInstance);
            this._pnConsumptionPath.Controls.Add(this._lblConsumptionAttribute);
            resources.ApplyResources(this._pnConsumptionPath, "_pnConsumptionPath");
            this._pnConsumptionPath.Name = "_pnConsumptionPath";
            this._pnConsumptionPath.TabStop = true;
            // 
            // _tbConsumptionClass
            // 
            resources.ApplyResources(this._tbConsumptionClass, "_tbConsumptionClass");
            this._tbConsumptionClass.Name = "_tbConsumptionClass";
            this._tbConsumptionClass.EnabledChanged += new EventHandler(this.ConnectionPathElementLeaved);
            this._tbConsumptionClass.TextChanged += new EventHandler(this.ConnectionPathElementChanged);
            this._tbConsumptionClass.KeyPress += new KeyPressEventHandler(this._Hex_KeyPress);
            this._tbConsumptionClass.Leave += new EventHandler(this.ConnectionPathElementLeaved);
            // 
            // _lblConsumptionClass
            // 
            resources.ApplyResources(this._lblConsumptionClass, "_lblConsumptionClass");
            this._lblConsumptionClass.Name = "_lblConsumptionClass";
            // 
            // _tbConsumptionAttribute
            // 
            resources.ApplyResources(this._tbConsumptionAttribute, "_tbConsumptionAttribute");
            this._tbConsumptionAttribute.Name = "_tbConsumptionAttribute";
            this._tbConsumptionAttribute.EnabledChanged += new EventHandler(this.ConnectionPathElementLeaved);
            this._tbConsumptionAttribute.TextChanged += new EventHandler(this.ConnectionPathElementChanged);
            this._tbConsumptionAttribute.KeyPress += new KeyPressEventHandler(this._Hex_KeyPress);
            this._tbConsumptionAttribute.Leave += new EventHandler(this.ConnectionPathElementLeaved);
            // 
            // _btnEditConsumptionInstance
            // 
            resources.ApplyResources(this._btnEditConsumptionInstance, "_btnEditConsumptionInstance");
            this._btnEditConsumptionInstance.Name = "_btnEditConsumptionInstance";
            this._btnEditConsumptionInstance.TabStop = false;
            this._btnEditConsumptionInstance.UseVisualStyleBackColor = true;
            // 
            // _tbConsumptionID
            // 
            resources.ApplyResources(this._tbConsumptionID, "_tbConsumptionID");
            this._tbConsumptionID.Name = "_tbConsumptionID";
            this._tbConsumptionID.EnabledChanged += new EventHandler(this.ConnectionPathElementLeaved);
            this._tbConsumptionID.TextChanged += new EventHandler(this.ConnectionPathElementChanged);
            this._tbConsumptionID.KeyPress += new KeyPressEventHandler(this._Hex_KeyPress);
            this._tbConsumptionID.Leave += new EventHandler(this.ConnectionPathElementLeaved);
            // 
            // _lblConsumptionInstance
            // 
            resources.ApplyResources(this._lblConsumptionInstance, "_lblConsumptionInstance");
            this._lblConsumptionInstance.Name = "_lblConsumptionInstance";
            // 
            // _lblConsumptionAttribute
            // 
            resources.ApplyResources(this._lblConsumptionAttribute, "_lblConsumptionAttribute");
            this._lblConsumptionAttribute.Name = "_lblConsumptionAttribute";
            // 
            // _pnProductionPath
            // 
            this._pnProductionPath.Controls.Add(this._tbProductionClass);
            this._pnProductionPath.Controls.Add(this._lblProductionClass);
            this._pnProductionPath.Controls.Add(this._tbProductionAttribute);
            this._pnProductionPath.Controls.Add(this._btnProductionInstance);
            this._pnProductionPath.Controls.Add(this._tbProductionID);
            this._pnProductionPath.Controls.Add(this._lblProductionAttribute);
            this._pnProductionPath.Controls.Add(this._lblProductionInstance);
            resources.ApplyResources(this._pnProductionPath, "_pnProductionPath");
            this._pnProductionPath.Name = "_pnProductionPath";
            this._pnProductionPath.TabStop = true;
            // 
            // _tbProductionClass
            // 
            resources.ApplyResources(this._tbProductionClass, "_tbProductionClass");
            this._tbProductionClass.Name = "_tbProductionClass";
            this._tbProductionClass.EnabledChanged += new EventHandler(this.ConnectionPathElementLeaved);
            this._tbProductionClass.TextChanged += new EventHandler(this.ConnectionPathElementChanged);
            this._tbProductionClass.KeyPress += new KeyPressEventHandler(this._Hex_KeyPress);
            this._tbProductionClass.Leave += new EventHandler(this.ConnectionPathElementLeaved);
            // 
            // _lblProductionClass
            // 
            resources.ApplyResources(this._lblProductionClass, "_lblProductionClass");
            this._lblProductionClass.Name = "_lblProductionClass";
            // 
            // _tbProductionAttribute
            // 
            resources.ApplyResources(this._tbProductionAttribute, "_tbProductionAttribute");
            this._tbProductionAttribute.Name = "_tbProductionAttribute";
            this._tbProductionAttribute.EnabledChanged += new EventHandler(this.ConnectionPathElementLeaved);
            this._tbProductionAttribute.TextChanged += new EventHandler(this.ConnectionPathElementChanged);
            this._tbProductionAttribute.KeyPress += new KeyPressEventHandler(this._Hex_KeyPress);
            this._tbProductionAttribute.Leave += new EventHandler(this.ConnectionPathElementLeaved);
            // 
            // _btnProductionInstance
            // 
            resources.ApplyResources(this._btnProductionInstance, "_btnProductionInstance");
            this._btnProductionInstance.Name = "_btnProductionInstance";
            this._btnProductionInstance.TabStop = false;
            this._btnProductionInstance.UseVisualStyleBackColor = true;
            // 
            // _tbProductionID
            // 
            resources.ApplyResources(this._tbProductionID, "_tbProductionID");
            this._tbProductionID.Name = "_tbProductionID";
            this._tbProductionID.EnabledChanged += new EventHandler(this.ConnectionPathElementLeaved);
            this._tbProductionID.TextChanged += new EventHandler(this.ConnectionPathElementChanged);
            this._tbProductionID.KeyPress += new KeyPressEventHandler(this._Hex_KeyPress);
            this._tbProductionID.Leave += new EventHandler(this.ConnectionPathElementLeaved);
            // 
            // _lblProductionAttribute
            // 
            resources.ApplyResources(this._lblProductionAttribute, "_lblProductionAttribute");
            this._lblProductionAttribute.Name = "_lblProductionAttribute";
            // 
            // _lblProductionInstance
            // 
            resources.ApplyResources(this._lblProductionInstance, "_lblProductionInstance");
            this._lblProductionInstance.Name = "_lblProductionInstance";
            // 
            // _rbManualTypePath
            // 
            resources.ApplyResources(this._rbManualTypePath, "_rbManualTypePath");
            this._rbManualTypePath.Name = "_rbManualTypePath";
            this._rbManualTypePath.TabStop = true;
            this._rbManualTypePath.UseVisualStyleBackColor = true;
            this._rbManualTypePath.CheckedChanged += new EventHandler(this._rbManualTypePath_CheckedChanged);
            // 
            // _rbAutoGeneratePath
            // 
            resources.ApplyResources(this._rbAutoGeneratePath, "_rbAutoGeneratePath");
            this._rbAutoGeneratePath.Checked = true;
            this._rbAutoGeneratePath.Name = "_rbAutoGeneratePath";
            this._rbAutoGeneratePath.TabStop = true;
            this._rbAutoGeneratePath.UseVisualStyleBackColor = true;
            this._rbAutoGeneratePath.CheckedChanged += new EventHandler(this._rbAutoGeneratePath_CheckedChanged);
            // 
            // _pnConnectionType
            // 
            resources.ApplyResources(this._pnConnectionType, "_pnConnectionType");
            this._pnConnectionType.Controls.Add(this._rbDefaultConnection);
            this._pnConnectionType.Controls.Add(this._rbGenericConnection);
            this._pnConnectionType.Name = "_pnConnectionType";
            this._pnConnectionType.TabStop = true;
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // EthernetIPConnectionForm
            // 
            this.AcceptButton = this._btOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this._btCancel;
            this.ControlBox = false;
            this.Controls.Add(this._pnMainPanel);
            this.Controls.Add(this._btCancel);
            this.Controls.Add(this._btOK);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EthernetIPConnectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this._numRPI)).EndInit();
            this._grpGenericParams.ResumeLayout(false);
            this._grpGenericParams.PerformLayout();
            this._grpOTParams.ResumeLayout(false);
            this._grpOTParams.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._numHeartbeatMultiplier)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numTransmissionInhibitScanner)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._numTransmissionInhibitTarget)).EndInit();
            this._grpTOParams.ResumeLayout(false);
            this._grpTOParams.PerformLayout();
            this._pnMainPanel.ResumeLayout(false);
            this._pnSettingsPanel.ResumeLayout(false);
            this._pnDefaultConnection.ResumeLayout(false);
            this._grpConnection.ResumeLayout(false);
            this._pnGenericConnection.ResumeLayout(false);
            this._grpPathSettings.ResumeLayout(false);
            this._grpPathSettings.PerformLayout();
            this._pnAutomicPath.ResumeLayout(false);
            this._pnAutomicPath.PerformLayout();
            this._pnConfigPath.ResumeLayout(false);
            this._pnConfigPath.PerformLayout();
            this._pnConsumptionPath.ResumeLayout(false);
            this._pnConsumptionPath.PerformLayout();
            this._pnProductionPath.ResumeLayout(false);
            this._pnProductionPath.PerformLayout();
            this._pnConnectionType.ResumeLayout(false);
            this._pnConnectionType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
