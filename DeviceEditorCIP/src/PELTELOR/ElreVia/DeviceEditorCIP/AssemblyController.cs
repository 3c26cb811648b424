/*
 * Keeps the EtherNetIP device configuration in step with edits made in the input and output
 * assembly controls of an assembly editor page. The constructor subscribes to the connection
 * list's selection event and to the add, remove, swap and change events of both assembly controls.
 * Each parameter handler picks the direction by sender: the input control maps to the producing
 * assembly, uiTOSize and HostT2OBasis, and the output control to the consuming assembly, uiOTSize
 * and HostO2TBasis. The handler turns the parameter index into a channel offset on that base and
 * hands it to the device. The add, remove and change handlers then save all connections back to
 * the connector, notify the connection list and set the page's Changed flag, which the page's Save
 * checks later. The swap handler only moves the channels and sets Changed.
 */
using System;
using PELTELOR.ElreVia.DeviceEditorCIP.Controls;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// controller class for the <see cref="AssemblyEditorPage"/>
    /// </summary>
    public class AssemblyController
    {
        #region members

        /// <summary>
        /// base offset of the target to originator channels
        /// </summary>
        private const long HostT2OBasis = 268500992;

        /// <summary>
        /// base offset of the originator to target channels
        /// </summary>
        private const long HostO2TBasis = 268566528;

        /// <summary>
        /// Page that owns this controller; every handler reads the connector frame, connector id
        /// and editor from it and sets its Changed flag.
        /// </summary>
        private AssemblyEditorPage _editorPage;

        private ConnectionListControl _connectionListControl;
        private AssemblyControl _inputAssemblyControl;
        private AssemblyControl _outputAssemblyControl;

        #endregion

        #region constructor
        /// <summary>
        /// for the Designer must be initializeable
        /// </summary>
        public AssemblyController()
        { }
        /// <summary>
        /// creates a new instance of this type
        /// </summary>
        /// <param name="editorPage">associated <see cref="AssemblyEditorPage"/></param>
        /// <param name="connectionListControl"><see cref="ConnectionListControl"/></param>
        /// <param name="inputAssemblyControl"><see cref="AssemblyControl"/></param>
        /// <param name="outputAssemblyControl"><see cref="AssemblyControl"/></param>
        public AssemblyController(AssemblyEditorPage editorPage, ConnectionListControl connectionListControl,
            AssemblyControl inputAssemblyControl, AssemblyControl outputAssemblyControl)
            : this()
        {
            _editorPage = editorPage;
            _connectionListControl = connectionListControl;
            _inputAssemblyControl = inputAssemblyControl;
            _outputAssemblyControl = outputAssemblyControl;

            // Both assembly controls share the same four handlers, and each handler tells input
            // from output only by comparing sender with these fields. They must therefore hold the
            // very controls that raise the events.
            _connectionListControl.SelectionChanged += ConnectionList_SelectionChanged;
            _inputAssemblyControl.ParameterAdded += ParameterAdded;
            _inputAssemblyControl.ParameterRemoved += ParameterRemoved;
            _inputAssemblyControl.ParameterSwapped += ParameterSwapped;
            _inputAssemblyControl.ParameterChanged += ParameterChanged;
            _outputAssemblyControl.ParameterAdded += ParameterAdded;
            _outputAssemblyControl.ParameterRemoved += ParameterRemoved;
            _outputAssemblyControl.ParameterSwapped += ParameterSwapped;
            _outputAssemblyControl.ParameterChanged += ParameterChanged;

        }
        #endregion

        #region event handling

        /// <summary>
        /// Refills both assembly controls for the newly selected connection; RefillAssemblyControls
        /// reads the selection from the list itself.
        /// </summary>
        private void ConnectionList_SelectionChanged(object sender, EventArgs e)
        {
            _connectionListControl.GetSelectedConnection();
            _editorPage.RefillAssemblyControls();
        }
        /// <summary>
        /// Copies the assembly's current Size into the connection's size field before the channel
        /// is inserted. Example: adding at index 3 in the input control inserts a channel at offset
        /// HostT2OBasis + 3.
        /// </summary>
        private void ParameterAdded(object sender, CIPParameterChangedEventArgs e)
        {
            EthernetIPConnection connection = _connectionListControl.GetSelectedConnection();

            long offset = 0;

            if (sender.Equals(_inputAssemblyControl))
            {
                connection.uiTOSize = (uint)connection.ProducingAssembly.Size;
                offset = HostT2OBasis + e.Index;
            }
            else if (sender.Equals(_outputAssemblyControl))
            {
                connection.uiOTSize = (uint)connection.ConsumingAssembly.Size;
                offset = HostO2TBasis + e.Index;
            }

            // If no connector is returned for the page's ConnectorId, the handler stops here. The
            // size field on the connection has already been updated, but no channel is written and
            // Changed stays as it was.
            IConnector connector = _editorPage.ConnectorEditorFrame.GetConnector(_editorPage.ConnectorId, true);
            if (connector == null)
            {
                return;
            }

            // Channels are only written for EtherNetIP devices; other device types leave the
            // connector configuration untouched.
            if (_editorPage.Editor.device.DeviceType == CIPEditorType.ETHERNETIP)
            {
                EthernetIPDevice device = ((EthernetIPDevice)_editorPage.Editor.device);
                device.InsertChannel(connector, connection, offset);
                // After the channel insert, every connection of the list is written back to the
                // connector. The list is then notified through SelectedConnectionChanged.
                device.SaveAllConnectionsToConfig(connector, _connectionListControl.Connections);
                _connectionListControl.SelectedConnectionChanged();
                _editorPage.Changed = true;
            }
        }
        /// <summary>
        /// Same size update and offset mapping as ParameterAdded, but RemoveChannel needs only the
        /// offset, not the connection.
        /// </summary>
        private void ParameterRemoved(object sender, CIPParameterChangedEventArgs e)
        {
            EthernetIPConnection connection = _connectionListControl.GetSelectedConnection();

            long offset = 0;

            if (sender.Equals(_inputAssemblyControl))
            {
                connection.uiTOSize = (uint)connection.ProducingAssembly.Size;
                offset = HostT2OBasis + e.Index;
            }
            else if (sender.Equals(_outputAssemblyControl))
            {
                connection.uiOTSize = (uint)connection.ConsumingAssembly.Size;
                offset = HostO2TBasis + e.Index;
            }

            IConnector connector = _editorPage.ConnectorEditorFrame.GetConnector(_editorPage.ConnectorId, true);
            if (connector == null)
            {
                return;
            }

            if (_editorPage.Editor.device.DeviceType == CIPEditorType.ETHERNETIP)
            {
                EthernetIPDevice device = ((EthernetIPDevice)_editorPage.Editor.device);
                device.RemoveChannel(connector, offset);
                device.SaveAllConnectionsToConfig(connector, _connectionListControl.Connections);
                _connectionListControl.SelectedConnectionChanged();
                _editorPage.Changed = true;
            }
        }
        /// <summary>
        /// Maps both indices onto the base of the same direction. Example: swapping 0 and 2 in the
        /// output control swaps the channels at HostO2TBasis + 0 and HostO2TBasis + 2. Sizes are
        /// not updated and connections are not saved here.
        /// </summary>
        private void ParameterSwapped(object sender, CIPParameterSwappedEventArgs e)
        {
            long offset1 = 0;
            long offset2 = 0;

            if (sender.Equals(_inputAssemblyControl))
            {
                offset1 = HostT2OBasis + e.Index1;
                offset2 = HostT2OBasis + e.Index2;
            }
            else if (sender.Equals(_outputAssemblyControl))
            {
                offset1 = HostO2TBasis + e.Index1;
                offset2 = HostO2TBasis + e.Index2;
            }

            IConnector connector = _editorPage.ConnectorEditorFrame.GetConnector(_editorPage.ConnectorId, true);
            if (connector == null)
            {
                return;
            }

            if (_editorPage.Editor.device.DeviceType == CIPEditorType.ETHERNETIP)
            {
                EthernetIPDevice device = ((EthernetIPDevice)_editorPage.Editor.device);
                device.SwapChannels(connector, offset1, offset2);
                _editorPage.Changed = true;
            }
        }
        /// <summary>
        /// Subtracting the base from the offset gives back e.Index, which selects the edited
        /// parameter from the matching assembly. That parameter is handed to EditChannel together
        /// with the offset.
        /// </summary>
        private void ParameterChanged(object sender, CIPParameterChangedEventArgs e)
        {
            long offset = 0;
            EthernetIPConnection connection = _connectionListControl.GetSelectedConnection();

            AssemblyParameter param = null;
            if (sender.Equals(_inputAssemblyControl))
            {
                connection.uiTOSize = (uint)connection.ProducingAssembly.Size;
                offset = HostT2OBasis + e.Index;
                param = connection.ProducingAssembly.AssemblyParameters[(int)(offset - HostT2OBasis)];
            }
            else if (sender.Equals(_outputAssemblyControl))
            {
                connection.uiOTSize = (uint)connection.ConsumingAssembly.Size;
                offset = HostO2TBasis + e.Index;
                param = connection.ConsumingAssembly.AssemblyParameters[(int)(offset - HostO2TBasis)];
            }

            // Both bases are positive, so offset stays 0 only when sender is neither assembly
            // control, and then nothing is written to the device.
            if (offset > 0)
            {
                IConnector connector = _editorPage.ConnectorEditorFrame.GetConnector(_editorPage.ConnectorId, true);
                if (connector == null)
                {
                    return;
                }

                if (_editorPage.Editor.device.DeviceType == CIPEditorType.ETHERNETIP)
                {
                    EthernetIPDevice device = ((EthernetIPDevice)_editorPage.Editor.device);
                    device.EditChannel(connector, param, offset);
                    device.SaveAllConnectionsToConfig(connector, _connectionListControl.Connections);
                    _connectionListControl.SelectedConnectionChanged();
                    _editorPage.Changed = true;
                }
            }
        }
        #endregion
    }
}
