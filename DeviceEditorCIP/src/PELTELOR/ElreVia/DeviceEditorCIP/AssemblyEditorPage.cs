/*
 * A tab page that lists the connections of the current connector and shows the producing and
 * consuming assemblies of the selected connection in two assembly controls, plus a fill-bytes
 * check box. Reload reads the connections and the fill-bytes host parameter from the connector and
 * refills the controls. It enables the controls only when the connector has a config version
 * parameter and the CIPParamN local type. An AssemblyController created in the constructor writes
 * each parameter edit to the device as it happens. Save writes the fill-bytes parameter, all
 * connections and the connection mapping, but only on commit with the Changed flag set. A
 * ParameterChanged event from the parent frame only marks the page for reload, which runs the next
 * time IsHidden is set to false.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.OnlineHelp;
using PELTELOR.ElreVia.DeviceEditorCIP.Controls;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// Editor for configuring target assemblies
    /// </summary>
    [AssociatedOnlineHelpTopic("core_EthernetIP_Configuration_Editor.chm::/_enic_edt_target_assemblies.htm")]
    [AssociatedOnlineHelpTopic("core_EthernetIP_Configuration_Editor.chm::/ethernetip_target_assemblies.htm")]

    public partial class AssemblyEditorPage : EditorPageBase, IEditorPageAppearance3, IVisibleEditor, ICommands
    {
        #region fields

        /// <summary>
        /// Host parameter holding the fill bytes setting
        /// </summary>
        private const long ParameterCreateFillBytes = 546;

        private AssemblyController _controller;

        /// <summary>
        /// Connections read from the connector in Reload; the same list is handed to the connection
        /// list control and is what Save writes back. It stays unchanged for devices that are not
        /// EtherNetIP.
        /// </summary>
        private ArrayList _connections = new ArrayList();

        /// <summary>
        /// _bReload is set by the parent frame's ParameterChanged event and consumed when the page
        /// is shown again. _bReloadActive is true only while Reload runs and lets SetProjectChange
        /// ignore changes made during loading.
        /// </summary>
        private bool _bReload = false;
        private bool _bReloadActive = false;
        /// <summary>
        /// Set by the controller after each channel edit and by the fill-bytes box; Save writes
        /// nothing unless it is true, and clears it first.
        /// </summary>
        private bool _bChanged = false;

        /// <summary>
        /// Mirrors the fill-bytes check box. It is written to the host parameter as "TRUE" or
        /// "FALSE" and passed to CreateConnectionMapping.
        /// </summary>
        private bool _bCreateFillBytes = false;

        /// <summary>
        /// CIP Target Editor, which is hold this Page
        /// </summary>
        private CIPTargetEditorBase _editor;

        /// <summary>
        /// Parent Frame, contains this page
        /// </summary>
        private IConnectorEditorFrame _ParentFrame = null;

        /// <summary>
        /// actual selected connector ID
        /// </summary>
        private int _ConnectorId = 0;

        private bool _bIsOnline = false;
        private bool _bIsHidden = false;

        #endregion

        #region constructor

        /// <summary>
        /// Creates a new Assemblyeditor page
        /// </summary>
        public AssemblyEditorPage()
        {
            this.InitializeComponent();

            // Must follow InitializeComponent, because the controller subscribes at once to events
            // of these control fields, which are null until the designer code creates them.
            _controller = new AssemblyController(this, _connectionListControl, _inputAssemblyControl, _outputAssemblyControl);


        }

        #region ICommands

        /// <summary>
        /// Asks the focused assembly control directly instead of the base class's search. It
        /// returns false when the connection list, the check box or nothing holds focus.
        /// </summary>
        public override bool CanExecuteStandardCommand(Guid commandGuid)
        {
            if (_inputAssemblyControl.ContainsFocus)
            {
                return _inputAssemblyControl.CanExecuteStandardCommand(commandGuid);
            }
            else if (_outputAssemblyControl.ContainsFocus)
            {
                return _outputAssemblyControl.CanExecuteStandardCommand(commandGuid);
            }
            else
                return false;
        }

        /// <summary>
        /// Does nothing when neither assembly control holds focus.
        /// </summary>
        public override void ExecuteStandardCommand(Guid commandGuid)
        {
            if (_inputAssemblyControl.ContainsFocus)
            {
                _inputAssemblyControl.ExecuteStandardCommand(commandGuid);
            }
            else if (_outputAssemblyControl.ContainsFocus)
            {
                _outputAssemblyControl.ExecuteStandardCommand(commandGuid);
            }
        }

        #endregion

        #endregion

        #region properties

        /// <summary>
        /// Changed-Flag
        /// </summary>
        public bool Changed
        {
            get { return _bChanged; }
            set { _bChanged = value; }
        }

        /// <summary>
        /// True only when an assembly control both holds focus and has at least one selected item.
        /// </summary>
        public bool CanDelete
        {
            get
            {
                if (!((_outputAssemblyControl.SelectedItemCount > 0 && _outputAssemblyControl.ContainsFocus) ||
                    (_inputAssemblyControl.SelectedItemCount > 0 && _inputAssemblyControl.ContainsFocus)))
                {
                    return false;
                }
                return true;
            }
        }

        public bool CanSelectAll
        {
            get
            {
                if (_inputAssemblyControl.ContainsFocus || _outputAssemblyControl.ContainsFocus)
                {
                    return true;
                }
                else return false;
            }
        }

        /// <summary>
        /// IEditorPage-Property: Title of the Page
        /// </summary>
        public override string PageName
        {
            get { return Strings.AssemblyPageName; }
        }

        #region IEditorFrame

        /// <summary>
        /// Editor of the device
        /// </summary>
        public CIPTargetEditorBase Editor
        {
            get { return _editor; }
            set { _editor = value; }
        }

        /// <summary>
        /// Parent Frame
        /// </summary>
        public IConnectorEditorFrame ConnectorEditorFrame
        {
            get
            {
                return _ParentFrame;
            }
            // Assigning null while a frame is stored only removes the ParameterChanged
            // subscription, and _ParentFrame keeps the old frame. Assigning a frame stores it and
            // subscribes _ehParameterChanged, and each such assignment adds a subscription.
            set
            {
                if (value == null && _ParentFrame != null)
                {
                    _ParentFrame.ParameterChanged -= _ehParameterChanged;
                }
                else
                {
                    _ParentFrame = value;
                    _ParentFrame.ParameterChanged += _ehParameterChanged;
                }
            }
        }

        /// <summary>
        /// actual selected connector ID
        /// </summary>
        public int ConnectorId
        {
            get { return _ConnectorId; }
            set { _ConnectorId = value; }
        }

        #endregion

        #region IVisibleEditor

        /// <summary>
        /// IVisibleEditor-Property : Click from outside, to select something
        /// </summary>
        /// <param name="nPosition">Position in Childframe</param>
        /// <param name="nLength">Length to Select</param>
        /// <returns>Success</returns>
        public bool TrySelect(long nPosition, int nLength)
        {
            // Outside selection is not supported; always reports failure.
            return false;
        }

        #endregion

        #endregion

        #region methods

        #region IEditorPage

        /// <summary>
        /// IEditorPage-Method: Load Information from Object
        /// </summary>
        public void Reload()
        {
            // The flag is cleared in finally, so an exception during loading does not leave
            // SetProjectChange blocked.
            _bReloadActive = true;
            try
            {
                // The connector's device object is cast to IDeviceObject14 to reach the type
                // definitions checked below.
                IConnector connector = ConnectorEditorFrame.GetConnector(ConnectorId, false);
                ITypeList typeDefinitions = ((IDeviceObject14)connector.GetDeviceObject()).TypeDefinitions;
                // When either condition fails, the controls are disabled but still filled with the
                // connections read below.
                if (ENIPConfigVersionManager.HasConfigVersionParam(connector) &&
                   typeDefinitions.Types.ContainsKey("localTypes:CIPParamN"))
                {
                    _inputAssemblyControl.Enabled = true;
                    _outputAssemblyControl.Enabled = true;
                    _connectionListControl.Enabled = true;
                }
                else
                {
                    _inputAssemblyControl.Enabled = false;
                    _outputAssemblyControl.Enabled = false;
                    _connectionListControl.Enabled = false;
                }

                if (_editor.device.DeviceType == CIPEditorType.ETHERNETIP)
                {
                    _connections = ((EthernetIPDevice)_editor.device).ReadAllConnectionsFromConfig(connector);
                }

                // The check box is only updated when the host parameter exists. The value is
                // compared to "true" after lowering its case, so the "TRUE" written by Save reads
                // back as checked.
                if (connector.HostParameterSet.Contains(ParameterCreateFillBytes))
                {
                    fillbytes.Checked = ((IDataElement)connector.HostParameterSet.GetParameter(ParameterCreateFillBytes)).Value.ToLowerInvariant().Equals("true");
                }
                // The list must be reloaded before Refill, because RefillAssemblyControls reads
                // the selected connection from it.
                _connectionListControl.Reload(_connections);

                // Default headers; RefillAssemblyControls replaces them with the assembly name
                // when the selected connection has assemblies.
                _outputAssemblyControl.Header = Strings.OutputAssembly + " " + Strings.TreetableNameConsuming;
                _inputAssemblyControl.Header = Strings.InputAssembly + " " + Strings.TreetableNameProducing;
                Refill();

                AdjustColumnWidths();
            }
            finally
            {
                _bReloadActive = false;
            }
        }

        /// <summary>
        /// IEditorPage-Method: Save Information to Object
        /// </summary>
        public void Save(bool bCommit)
        {
            // The flag is cleared before the connector is fetched, so if no connector is found the
            // flag stays cleared and nothing is written.
            if (bCommit && _bChanged)
            {
                _bChanged = false;

                IConnector connector = ConnectorEditorFrame.GetConnector(ConnectorId, true);
                if (connector == null)
                {
                    return;
                }

                // The fill-bytes parameter, the connection config and the connection mapping are
                // all written from the same _bCreateFillBytes value.
                if (_editor.device.DeviceType == CIPEditorType.ETHERNETIP)
                {
                    if (connector.HostParameterSet.Contains(ParameterCreateFillBytes))
                    {
                        ((IDataElement)connector.HostParameterSet.GetParameter(ParameterCreateFillBytes)).Value = _bCreateFillBytes ? "TRUE" : "FALSE";
                    }

                    EthernetIPDevice enipDevice = ((EthernetIPDevice)_editor.device);
                    enipDevice.SaveAllConnectionsToConfig(connector, _connections);
                    enipDevice.CreateConnectionMapping(connector, _connections, _bCreateFillBytes);
                }
            }
        }

        /// <summary>
        /// Refill the List
        /// </summary>
        private void Refill()
        {

            RefillAssemblyControls();
        }
        /// <summary>
        /// Called by Refill and by the controller on selection changes. The input control gets the
        /// producing assembly and the output control the consuming one, with true and false as the
        /// second argument respectively. A header is formatted with the assembly name only when
        /// that assembly is not null. Any exception is swallowed, which can leave the controls
        /// partly filled.
        /// </summary>
        public void RefillAssemblyControls()
        {
            try
            {

                EthernetIPConnection connection = _connectionListControl.GetSelectedConnection();
                if (connection != null)
                {
                    _inputAssemblyControl.Reload(connection.ProducingAssembly, true);
                    if (connection.ProducingAssembly != null)

                        _inputAssemblyControl.Header = string.Format(Strings.AssemblyControlTextFormat, Strings.InputAssembly, connection.ProducingAssembly.stName, Strings.TreetableNameProducing);
                    _inputAssemblyControl.Editor = _editor;
                    _outputAssemblyControl.Reload(connection.ConsumingAssembly, false);
                    if (connection.ConsumingAssembly != null)
                        _outputAssemblyControl.Header = string.Format(Strings.AssemblyControlTextFormat, Strings.OutputAssembly, connection.ConsumingAssembly.stName, Strings.TreetableNameConsuming);
                    _outputAssemblyControl.Editor = _editor;
                }
                else
                {
                    // No connection selected: both controls are emptied and get their default
                    // headers.
                    _inputAssemblyControl.Reload(null, true);
                    _inputAssemblyControl.Header = Strings.InputAssembly + " " + Strings.TreetableNameProducing;
                    _outputAssemblyControl.Reload(null, false);
                    _outputAssemblyControl.Header = Strings.OutputAssembly + " " + Strings.TreetableNameConsuming;
                }
            }
            catch (Exception)
            {
                // NOP - Assemblies might be empty
            }
        }

        /// <summary>
        /// adjust the Column width to the content
        /// </summary>
        private void AdjustColumnWidths()
        {

        }
        #endregion

        #region IEditorPageAppearance

        /// <summary>
        /// List of Controls that shall be disabled in online mode
        /// </summary>
        public IList<Control> OnlineModeExcludeList
        {
            get
            {
                // A new list is built on each call, holding the three editing controls.
                return new System.Collections.Generic.List<Control>()
                { _connectionListControl, _outputAssemblyControl, _inputAssemblyControl};
            }
        }

        /// <summary>
        /// apply changes because editor page is used online
        /// </summary>
        public bool IsOnline
        {
            // Online mode makes the connection list and both assembly controls read-only. The
            // property has no getter, and _bIsOnline is only stored.
            set
            {
                _bIsOnline = value;

                _connectionListControl.Readonly = value;
                _outputAssemblyControl.Readonly = value;
                _inputAssemblyControl.Readonly = value;

            }
        }

        /// <summary>
        /// indicates the implementor provides an alternative editor for online mode
        /// </summary>
        public bool HasOnlineMode { get { return false; } }

        #endregion

        public string PageIdentifier
        {
            get {return "AssemblyEditorPage";}
        }

        /// <summary>
        /// Sets if an Page is hidden. If False it shows the page 
        /// </summary>
        public bool IsHidden
        {
            get { return _bIsHidden; }
            // Showing the page after a frame parameter change runs one Reload and clears the
            // pending flag, so the reload is deferred until the page is visible.
            set
            {
                _bIsHidden = value;
                if (_bIsHidden == false && _bReload == true)
                {
                    _bReload = false;
                    Reload();
                }
            }
        }

        /// <summary>
        /// Marks the page changed only outside Reload, so loading values into controls does not
        /// count as a user edit.
        /// </summary>
        private void SetProjectChange(object sender, EventArgs e)
        {
            if (_bReloadActive == false)
            {
                _bChanged = true;

                ConnectorEditorFrame.GetConnector(ConnectorId, true);
            }
        }
        /// <summary>
        /// Only records that a reload is needed; the reload itself happens when IsHidden is set to
        /// false.
        /// </summary>
        private void _ehParameterChanged(object sender, ParameterChangedEventArgs e)
        {
            _bReload = true;
        }
        #endregion

        private void ConnectionList_SelectionChanged(object sender, EventArgs e)
        {
            RefillAssemblyControls();
        }

        /// <summary>
        /// Acts only on the assembly control that holds focus; otherwise nothing is selected.
        /// </summary>
        public void SelectAll()
        {
            if (_inputAssemblyControl.ContainsFocus)
            {
                _inputAssemblyControl.SelectAll();
            }
            else if (_outputAssemblyControl.ContainsFocus)
            {
                _outputAssemblyControl.SelectAll();
            }
        }

        /// <summary>
        /// Removes the selected items from the focused assembly control only.
        /// </summary>
        public void DeleteSelectedItems()
        {
            if (_inputAssemblyControl.ContainsFocus)
            {
                _inputAssemblyControl.RemoveSelectedItems();
            }
            else if (_outputAssemblyControl.ContainsFocus)
            {
                _outputAssemblyControl.RemoveSelectedItems();
            }
        }

        /// <summary>
        /// Stores the new state, marks the page changed and saves with commit right away. Toggling
        /// the box therefore writes the host parameter, connections and mapping immediately.
        /// </summary>
        private void fillbytes_CheckedChanged(object sender, EventArgs e)
        {
            if (fillbytes.Checked)
            {
                _bCreateFillBytes = true;
            }
            else
            {
                _bCreateFillBytes = false;
            }

            Changed = true;
            Save(true);
        }
    }
}
