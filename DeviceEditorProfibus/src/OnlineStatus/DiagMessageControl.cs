/*
 * Lists a PROFIBUS DP slave's station-status diagnosis messages on its status page. Register hooks
 * the online manager's login and logout events and the device's ParameterChanged event, and
 * Unregister unhooks them. Every event rebuilds the list through ShowDiagnosis. ShowDiagnosis puts
 * a watch on the connector's station-status parameter, reads its value once, and adds one message
 * from s_bits for each set bit. When there is no usable value it shows a single offline line
 * instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorProfibus.OnlineStatus
{
    /// <summary>
    /// The diagnosis messages of a DP slave on its status page: while the application is logged in,
    /// the station status that the slave reports (SlaveParams.StationStatus, bytes 1 to 3 of the
    /// standard DP diagnosis) is read and each bit that is set shows as its message.
    /// </summary>
    internal class DiagMessageControl : UserControl, IStatusPageAdditionalControl
    {
        /// <summary>The message of each bit of the station status, byte 1 in bits 0-7, byte 2 in 8-15, byte 3 in 16-23.</summary>
        private static readonly KeyValuePair<int, string>[] s_bits =
        {
            new KeyValuePair<int, string>(0, Strings.Diag_StationNonExistent),
            new KeyValuePair<int, string>(1, Strings.Diag_StationNotReady),
            new KeyValuePair<int, string>(2, Strings.Diag_CfgFault),
            new KeyValuePair<int, string>(3, Strings.Diag_ExtDiag),
            new KeyValuePair<int, string>(4, Strings.Diag_NotSupported),
            new KeyValuePair<int, string>(5, Strings.Diag_InvalidSlaveResponse),
            new KeyValuePair<int, string>(6, Strings.Diag_PrmFault),
            new KeyValuePair<int, string>(7, Strings.Diag_MasterLock),
            new KeyValuePair<int, string>(8, Strings.Diag_PrmReq),
            new KeyValuePair<int, string>(9, Strings.Diag_StatDiag),
            new KeyValuePair<int, string>(11, Strings.Diag_WdOn),
            new KeyValuePair<int, string>(12, Strings.Diag_FreezeMode),
            new KeyValuePair<int, string>(13, Strings.Diag_SyncMode),
            new KeyValuePair<int, string>(15, Strings.Diag_Deactivated),
            new KeyValuePair<int, string>(23, Strings.Diag_ExtDiagOverflow),
        };

        /// <summary>
        /// The list is cleared and refilled on every ShowDiagnosis call. IntegralHeight is false so
        /// the list can fill the control exactly, without rounding its height to whole rows.
        /// </summary>
        private readonly ListBox _messages = new ListBox { Name = "_lbMessages", Dock = DockStyle.Fill, IntegralHeight = false };
        private IDeviceObject _device;
        private IConnector _connector;
        /// <summary>
        /// Null when the online manager does not implement IOnlineManager5. The list then refreshes
        /// only in Register and on parameter changes, not on login or logout.
        /// </summary>
        private IOnlineManager5 _onlineMgr;

        public DiagMessageControl()
        {
            Width = 480;
            Height = 160;
            Controls.Add(_messages);
            // The label is added after the Fill list. WinForms docks the later-added control
            // first, so the label takes the top strip and the list fills the rest.
            Controls.Add(new Label { Text = Strings.Diag_Title, Dock = DockStyle.Top });
        }

        public int ConnectorId { get; set; }

        public IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        public UserControl GetControl() => this;

        /// <summary>
        /// Must run before any event can arrive, because ShowDiagnosis dereferences _connector.
        /// </summary>
        internal void Register(IDeviceObject deviceObject, IConnector connector)
        {
            _device = deviceObject;
            _connector = connector;
            _onlineMgr = SystemInstances.OnlineMgr as IOnlineManager5;
            if (_onlineMgr != null)
            {
                _onlineMgr.AfterApplicationLogin += OnLogin;
                _onlineMgr.BeforeApplicationLogout += OnLogout;
            }
            _device.ParameterChanged += OnParameterChanged;
            // Tries online at once. When the application is not logged in, the watch is missing or
            // not OK, so the offline line shows.
            ShowDiagnosis(true);
        }

        /// <summary>
        /// Both unsubscriptions are null-guarded, so this can run even if Register never ran.
        /// </summary>
        internal void Unregister()
        {
            if (_onlineMgr != null)
            {
                _onlineMgr.AfterApplicationLogin -= OnLogin;
                _onlineMgr.BeforeApplicationLogout -= OnLogout;
            }
            if (_device != null)
            {
                _device.ParameterChanged -= OnParameterChanged;
            }
        }

        private void OnLogin(object sender, OnlineEventArgs e) => ShowDiagnosis(true);

        /// <summary>
        /// Raised before logout, so the list turns offline without creating a watch.
        /// </summary>
        private void OnLogout(object sender, OnlineCancelEventArgs e) => ShowDiagnosis(false);

        private void OnParameterChanged(object sender, ParameterChangedEventArgs e) => ShowDiagnosis(true);

        /// <summary>The messages of the station status that the slave reports; none offline.</summary>
        private void ShowDiagnosis(bool bOnline)
        {
            _messages.Items.Clear();
            // Null when the host set has no station-status parameter or it is not an
            // IDataElement2; either case ends in the offline message.
            IDataElement2 status = _connector.HostParameterSet.GetParameter(SlaveParams.StationStatus.Id) as IDataElement2;
            IOnlineVarRef watch = bOnline && status != null ? status.CreateWatch() : null;
            // Covers three cases: not online, parameter missing, or a watch whose state is not OK.
            if (watch == null || watch.State != VarRefState.OK)
            {
                _messages.Items.Add(Strings.Diag_Offline);
                return;
            }
            uint uiStatus = Convert.ToUInt32(watch.Value);
            // The value has already been copied, so the watch is released before the bits are
            // examined.
            watch.Release();
            foreach (KeyValuePair<int, string> bit in s_bits)
            {
                // Example: a status of 0x0104 has bits 2 and 8 set, which show Diag_CfgFault and
                // Diag_PrmReq. Bits missing from s_bits, such as 10, 14 and 16 to 22, show
                // nothing.
                if ((uiStatus & (1u << bit.Key)) != 0)
                {
                    _messages.Items.Add(bit.Value);
                }
            }
            // A status of 0, or one with only unlisted bits set, still gets one line.
            if (_messages.Items.Count == 0)
            {
                _messages.Items.Add(Strings.Diag_NoMessage);
            }
        }
    }
}
