/*
 * Runs the online topology scan for one PROFINET controller and the device actions that follow
 * from it. Scan connects a scan service, pumps UI messages until the scan callbacks finish, then
 * reads one record from every found device in a strict sequence of callbacks. FinishProcessing
 * turns those reads into TopoScanItems for the view. The enable properties are computed from the
 * shared locked flag and the current selection. Nominate, SetIP, Signal and ResetToFactoryDefaults
 * send commands through the single shared _service, and they release the lock or trigger a rescan
 * from their completion callbacks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using System.Threading;
using System.Diagnostics;


using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceScan;
using PELTELOR.ElreVia.ProfinetIO.PNStructures;
using PELTELOR.ElreVia.ProfinetIO.OnlineServices;
using PELTELOR.ElreVia.ProfinetIO.GsdmlDB;
using PELTELOR.ElreVia.ProfinetIO.RecordDataEditor;
using PELTELOR.ElreVia.ProfinetIO.Online;
using PELTELOR.ElreVia.ProfinetIO.Util;
using PELTELOR.ElreVia.ProfinetIO.Scan;
using PELTELOR.ElreVia.ProfinetIO.Config;
using PELTELOR.ElreVia.ProfinetIO.ConfigControls;



namespace PELTELOR.ElreVia.ProfinetIO.Topology
{
    /// <summary>
    /// Implements the dialog controller
    /// </summary>
    internal class TopoDialogController :
                            IMDataDialogController.IIMDataDialog
    {

        /// <summary>
        /// The view that this controller drives: it receives scan results, lock state, button
        /// refreshes, signal start and stop, and rescan requests.
        /// </summary>
        ITopologyView dialog;

        /// <summary>
        /// Service to read the record data
        /// </summary>
        RecordDataService recordDataService;
        /// <summary>
        /// The one service object used for record reads, nominate, identify and reset. MasterGuid
        /// is set once in the constructor, and SlaveAddress is overwritten before each identify and
        /// reset send.
        /// </summary>
        ProfinetServices _service = new ProfinetServices();
        private bool _servicesEnabled = false;
        private bool _serviceEnabledChecked = false;
        public bool IsServicesEnabled
        {
            get
            {
                // The customization check runs only on the first read. Its result, true or false,
                // is cached for the rest of this controller's life.
                if (!_serviceEnabledChecked)
                {
                    _servicesEnabled = ProfinetCustomization.IsRuntimeServicesSupported(projectHandle, masterGuid);
                    _serviceEnabledChecked = true;
                }
                return _servicesEnabled;
            }
        }

        /// <summary>
        /// Connectors collected by ScanResultCallback, which may add to it more than once per scan.
        /// Scan clears it before each new scan.
        /// </summary>
        private List<IScanConnector> _scanConnectors =
                new List<IScanConnector>();
        /// <summary>
        /// Replaced only after a successful scan has finished processing. SetIP treats the
        /// addresses in it as already taken.
        /// </summary>
        private List<PNScanSlave> scannedSlaves =
                new List<PNScanSlave>();

        // PD Realdata
        private List<KeyValuePair<PNScanSlave, RecordDataReadResult>> readResult
            = new List<KeyValuePair<PNScanSlave, RecordDataReadResult>>();


        private int projectHandle;
        private Guid masterGuid;
        private ScanData _scanData;
        internal ScanData ScanData
        {
            get
            {
                return _scanData;
            }
        }


        /// <summary>
        /// Both flags are polled by the message-pump loops in Scan; only the callbacks and
        /// FinishProcessing set them to true.
        /// </summary>
        private bool _scanDone;
        private bool _processDone;
        /// <summary>
        /// The last code reported by ScanResultCallback. Scan checks it against zero once the scan
        /// is done.
        /// </summary>
        private ushort _errorCode = 0;


        /// <summary>
        /// The queue and cursor for sequential record reads. The cursor advances before each
        /// request, so every slave is read at most once per Process call.
        /// </summary>
        private List<PNScanSlave> commandQueue =
                new List<PNScanSlave>();
        private int commandQueueIndex = 0;
        private List<RecordDataReadCommand> commandResponses =
                new List<RecordDataReadCommand>();

        /// <summary>
        /// Mirrors the view's lock state through LockControl. Every Is…Enabled property returns
        /// false while it is set.
        /// </summary>
        private bool locked = false;

        /// <summary>
        /// Always the first entry of selectedStations, or null. The single-target actions (IM data,
        /// reset, signal) use it; SetIP and Nominate use the whole list.
        /// </summary>
        private StationNode selectedStation;
        private List<StationNode> selectedStations = new List<StationNode>();



        /// <summary>
        /// May be null; FinishProcessing checks it before reading the master station name.
        /// </summary>
        internal PNIOConfig pnConfig;

        /// <summary>
        /// The queue and cursor for nominate commands. They are advanced the same way as the
        /// record-read queue, one command per completion callback.
        /// </summary>
        private List<DeviceNominateCommand> nominateCommands =
                new List<DeviceNominateCommand>();
        private int nominateCommandIndex = 0;
        /// <summary>
        /// Built with this controller as its IIMDataDialog, so that controller can reach
        /// LockControls and UnlockControls.
        /// </summary>
        private IMDataDialogController IMDataController;



        /// <summary>
        /// Steps are ordered so that ScanData exists before RecordDataService is created with it.
        /// PNConfig is attached to ScanData before the IM data controller is built. UpdateButtons
        /// runs last, after every field the enable properties read has been set.
        /// </summary>
        internal TopoDialogController(int projectHandle, Guid masterGuid, ITopologyView dialog)
        {
            this.projectHandle = projectHandle;
            this.masterGuid = masterGuid;
            this._scanData = new ScanData(projectHandle, masterGuid);

            this.dialog = dialog;
            this._service.MasterGuid = masterGuid;

            this.recordDataService = new RecordDataService(this._service, this._scanData);

            this.pnConfig = ProfinetIO.APEnvironment.ConfigController.FindPNConfigByDevice(projectHandle, masterGuid);
            this.ScanData.PNConfig = this.pnConfig;
            IMDataController = new IMDataDialogController(this.projectHandle, this.masterGuid, this);

            this.dialog.Controller = this;

            this.dialog.UpdateButtons();
        }

        /// <summary>
        /// Callback function for the online device scanner
        /// </summary>
        /// <param name="scanConnectors"></param>
        /// <param name="errorCode"></param>
        private void ScanResultCallback(IList<IScanConnector> scanConnectors, ushort errorCode)
        {
            // Callbacks arriving after the scan is marked done are ignored. A code of 10 appends
            // the connectors but keeps waiting; any other code ends the wait. For example, codes
            // 10, 10, 0 collect the connectors of all three calls and leave _errorCode at 0.
            if (!this._scanDone)
            {
                this._scanConnectors.AddRange(scanConnectors);
                this._scanDone = errorCode != 10;
                this._errorCode = errorCode;
            }

        }

        /// <summary>
        /// Blocks the caller while it keeps the UI responsive. Throws OnlineManagerException when
        /// the connection fails or the scan ends with a non-zero code. Returns only after every
        /// found device has been read and displayed.
        /// </summary>
        internal void Scan()
        {
            IDeviceManagerInfo info = ((IDeviceManager)(ProfinetIO.APEnvironment.DeviceMgr)).CreateInfo(this.projectHandle, this.masterGuid);
            IDeviceObject device = null;
            // An explicit connector wraps the device, so the device object is taken from the
            // connector instead of casting info.Object.
            if (info.IsExplicitConnector)
            {
                device = ((IExplicitConnector)info.Object).GetDeviceObject();
            }
            else
            {
                device = (IDeviceObject)info.Object;
            }
            // The using block disposes the scan service only after both waits below have finished.
            using (ICustomScanService2 scanService = ProfinetIO.APEnvironment.CustomScanService)
            {
                if (((ICustomScanService)scanService).Connect(device))
                {
                    _scanDone = false;
                    _errorCode = 0;
                    this._scanConnectors.Clear();
                    scanService.ScanAsync((ushort)80, ScanResultCallback);

                    // This handle is never signalled, so WaitOne simply sleeps 10 ms per pass.
                    // Application.DoEvents lets callbacks delivered on the UI thread run and set
                    // _scanDone.
                    EventWaitHandle handle = new EventWaitHandle(false,
                        EventResetMode.AutoReset);
                    while (!_scanDone)
                    {
                        Application.DoEvents();
                        handle.WaitOne(10, false);
                    }
                    // Only a final code of zero counts as success; any other code becomes an
                    // exception with readable text.
                    if (this._errorCode == 0)
                    {
                        List<PNScanInfo> scanInfos = new List<PNScanInfo>();
                        foreach (IScanConnector connector in _scanConnectors)
                        {
                            PNScanInfo info1 = DeviceScanner.GetScanInfo(connector);
                            scanInfos.Add(info1);
                        }

                        // Turns the connector data into slave objects bound to the shared
                        // _service; these become the read queue for Process.
                        List<PNScanSlave> slaves = ScanDevice.CreateScanDevices(scanInfos, this._service, null);
                        _processDone = false;
                        Process(slaves);

                        // A second polling loop of the same kind, this time waiting for
                        // FinishProcessing to set _processDone.
                        handle = new EventWaitHandle(false, EventResetMode.AutoReset);
                        while (!_processDone)
                        {
                            Application.DoEvents();
                            handle.WaitOne(10, false);
                        }

                        this.scannedSlaves = slaves;
                    }
                    else
                    {
                        string errorText;
                        // If the code has no known text, the fallback shows it in lowercase hex;
                        // for example, 0x1F is shown as "1f".
                        if (!ProfinetIO.APEnvironment.OnlineUtilitySystemInstance.TryGetServiceErrorString(_errorCode, out errorText))
                        {
                            errorText = string.Format("Unkown Service-Error: {0:x}", _errorCode);
                        }
                        throw new Core.Online.OnlineManagerException(errorText);
                    }
                }
                else
                {
                    throw new Core.Online.OnlineManagerException("Unable to connect");
                }
            }


            // clear button data
            this.selectedStation = null;
        }

        /// <summary>
        /// Resets the cursor and the earlier results before starting, so the results of an older
        /// scan never mix into the new display.
        /// </summary>
        private void Process(List<PNScanSlave> commands)
        {
            commandQueueIndex = 0;
            this.commandQueue = commands;

            this.commandResponses.Clear();
            this.readResult.Clear();

            // An empty list goes straight to FinishProcessing, which updates the dialog and
            // sets _processDone, so the caller in Scan stops polling.
            if (commands.Count > 0)
            {
                // The controls are locked before the first read and stay locked until
                // FinishProcessing.
                LockControl(true);
                ContinueProcessing();
            }
            else
            {
                FinishProcessing();
            }


        }

        /// <summary>
        /// The only place that changes the locked flag, so the controller's flag and the view's
        /// lock state always change together.
        /// </summary>
        internal void LockControl(bool locked)
        {
            this.locked = locked;
            this.dialog.LockControl(locked);
        }

        public void UnlockControls()
        {
            this.LockControl(false);
        }

        public void LockControls()
        {
            this.LockControl(true);
        }

        /// <summary>
        /// Each call sends at most one read, and the next read is started only from that read's
        /// completion delegate, so reads never overlap. With three slaves where the second fails
        /// with a device-side error, all three results are recorded. A failure sourced from the
        /// online service stops the chain early.
        /// </summary>
        private void ContinueProcessing()
        {
            if (commandQueueIndex < commandQueue.Count)
            {
                PNScanSlave scanSlave = commandQueue[commandQueueIndex++];

                try
                {
                    // The delegate captures this iteration's scanSlave, so every result is paired
                    // with the slave it was read from.
                    this.recordDataService.ReadRecordData(scanSlave, 0xF841,
                        delegate(RecordDataReadResult result)
                        {
                            // Results are stored before the error check, so even the failing slave
                            // appears in the display, as an invalid item.
                            this.readResult.Add(new KeyValuePair<PNScanSlave, RecordDataReadResult>(scanSlave, result));

                            if (result.error && result.errorSource == RecordDataResult.ErrorSource.OnlineService)
                            {
                                // in this case there was a problem in the local DLL call
                                // Therefore we cannot continue
                                string message = string.Format("{0}:\n{1}", result.ErrorSourceDesc, result.errorMessage);
                                ProfinetIO.APEnvironment.MessageService.Error(message, "Topo.ReadDataException");

                                this.FinishProcessing();
                                return;
                            }
                            else
                            {
                                // continue
                                this.ContinueProcessing();
                                return;
                            }
                        }
                        );
                }
                catch (Exception e)
                {
                    ProfinetIO.APEnvironment.MessageService.Error(Strings.ErrorFailedSendingRequest + " \n" + e.Message,
                                            "Topo.ReadDataException");

                    this.FinishProcessing();
                }
            }
            else
            {
                this.FinishProcessing();
            }

        }

        /// <summary>
        /// Converts every stored read result into a TopoScanItem and hands the list to the view.
        /// The finally block unlocks and sets _processDone even if parsing or DisplayData throws;
        /// without it, Scan would loop forever.
        /// </summary>
        private void FinishProcessing()
        {
            try
            {
                List<TopoScanItem> scanResult = new List<TopoScanItem>();

                // convert result to scan item
                foreach (KeyValuePair<PNScanSlave, RecordDataReadResult> kvp in this.readResult)
                {
                    TopoScanItem item = new TopoScanItem();
                    item.slave = kvp.Key;
                    RecordDataReadResult readResult = kvp.Value;

                    // A failed read keeps its error text so the view can show why the device has
                    // no topology data.
                    if (readResult.error)
                    {
                        item.valid = false;
                        item.errorMessage = readResult.errorMessage;
                    }
                    else
                    {
                        // An empty record sets neither valid nor pdData here; the item is still
                        // added.
                        if (readResult.recordData.Bytes.Length != 0)
                        {

                            try
                            {
                                // Any parse exception is turned into an invalid item, so one bad
                                // record does not stop the others from being displayed.
                                item.pdData = PDRealData.Read(readResult.recordData);
                                item.valid = true;

                            }
                            catch (Exception)
                            {
                                item.valid = false;
                                item.errorMessage = "Invalid Data";
                            }
                        }
                    }
                    scanResult.Add(item);
                }

                // Store in dialog
                string name = string.Empty;
                // Without a project configuration, the view gets an empty station name.
                if (this.pnConfig != null)
                {
                    name = this.pnConfig.masterConfig.StationName;
                }
                this.dialog.DisplayData(name, scanResult);
            }
            finally
            {
                // The lock is released through LockControl, so the controller's own locked
                // flag is cleared as well.
                this.LockControl(false);
                _processDone = true;
            }
        }



        internal TopologyConfigStationNode SelectedControllerNode { get; set; }
        /// <summary>
        /// The list reference is stored, not copied, so later changes to the caller's list affect
        /// the enable properties. The first node becomes the single-target selection, and the
        /// buttons are refreshed at once.
        /// </summary>
        internal void ChangeSelectedNode(List<StationNode> stationNodes, TopologyConfigStationNode controllerNode)
        {

            this.selectedStations = stationNodes;
            if (stationNodes.Count >= 1)
            {
                this.selectedStation = stationNodes[0];
            }
            else
            {
                this.selectedStation = null;
            }
            this.SelectedControllerNode = controllerNode;
            this.dialog.UpdateButtons();
        }

        internal bool IsRefreshEnabled
        {
            get
            {
                return (!this.locked);
            }
        }


        internal bool IsGetIMButtonEnabled
        {
            get
            {
                return ((!this.locked) && (this.selectedStation != null));
            }
        }


        /// <summary>
        /// True if at least one selected station fails CheckMatchIPConfig. For example, with two
        /// stations where one matches and one does not, the button is enabled.
        /// </summary>
        internal bool IsSetIPEnabled
        {
            get
            {
                if (!this.IsServicesEnabled)
                {
                    return false;
                }
                if (!this.locked && this.selectedStations != null && this.selectedStations.Count > 0)
                {
                    foreach (StationNode node in this.selectedStations)
                    {
                        if (!(ScanData.CheckMatchIPConfig(node.TopoScanItem.slave.scanInfo)))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// IsServicesEnabled is evaluated first, so the first call to any of these properties
        /// triggers the cached customization check.
        /// </summary>
        internal bool IsResetEnabled
        {
            get
            {
                return this.IsServicesEnabled && (!this.locked && this.selectedStations != null && this.selectedStations.Count > 0);
            }
        }

        internal bool IsSignalEnabled
        {
            get
            {
                return this.IsServicesEnabled && (!this.locked && this.selectedStations != null && this.selectedStations.Count > 0);
            }
        }

        internal bool IsNominateEnabled
        {
            get
            {
                return this.IsServicesEnabled && ((!this.locked) && this.selectedStations != null && this.selectedStations.Count > 0);
            }
        }

        /// <summary>
        /// Import is allowed when stations
        /// or the controller node are selected
        /// </summary>
        internal bool IsImportEnabled
        {
            get
            {
                // A selected controller node alone is enough, even with no stations selected.
                return (!this.locked) && (this.selectedStations.Count > 0 || this.SelectedControllerNode != null);
            }
        }

        #region GetIMData
        /// <summary>
        /// Locks before delegating. On success, unlocking is left to the IM data controller; only
        /// an exception unlocks here.
        /// </summary>
        internal void GetIMData()
        {
            if (this.selectedStation != null)
            {
                this.LockControl(true);

                try
                {
                    PNScanSlave slave = this.selectedStation.TopoScanItem.slave;
                    this.IMDataController.GetIMData(slave);

                }
                catch (Exception e)
                {
                    ProfinetIO.APEnvironment.MessageService.Error(Strings.ErrorFailedSendingRequest + " !\n" + e.Message,
                                                "IMData.ErrorRequestFailed");
                    this.LockControl(false);
                }
            }
        }
        #endregion

        #region SetIP
        /// <summary>
        /// Any running identify signal is stopped first. Only stations that fail CheckMatchIPConfig
        /// are handled. If any of those lacks a visible temporary station name, the whole action is
        /// cancelled before anything is sent.
        /// </summary>
        internal void SetIP()
        {
            if (selectedStations != null && selectedStations.Count > 0)
            {
                LockControl(true);
                ResetSignal();
                try
                {
                    // This local list shadows the field and holds only the stations that need an
                    // address.
                    List<StationNode> selectedStations = new List<StationNode>();

                    foreach (StationNode node in this.selectedStations)
                    {
                        if (!(ScanData.CheckMatchIPConfig(node.TopoScanItem.slave.scanInfo)))
                        {
                            if (!StationNameValidator.CheckVisibleStationName(node.StationNameTemp))
                            {
                                ProfinetIO.APEnvironment.MessageService.Error(Strings.ScanValidStationnameRequired, "Topo.SetIP.ErrorScanValidStationnameRequired");
                                LockControl(false);
                                return;
                            }
                            selectedStations.Add(node);
                        }
                    }
                    this.SetIP(selectedStations);
                }
                catch (Exception e)
                {
                    ProfinetIO.APEnvironment.MessageService.Error(Strings.ErrorFailedSendingRequest + " !\n" + e.Message, "Topo.SetIP.ErrorSendFailed");
                    this.LockControl(false);
                }
            }
        }

        /// <summary>
        /// Determines change list and performs the changes
        /// </summary>
        internal void SetIP(List<StationNode> selectedStations)
        {
            List<byte[]> assignedIPs = new List<byte[]>();

            foreach (PNScanSlave slave in scannedSlaves)
            {
                assignedIPs.Add(slave.scanInfo.IPAddress);
            }
            List<byte[]> checkUniqueList = new List<byte[]>();
            checkUniqueList.Add(ScanData.MasterConfig.IPAddress);
            checkUniqueList.AddRange(assignedIPs);
            foreach (SlaveConfig slaveConfig in ScanData.PNConfig.slaveDevices)
            {
                checkUniqueList.Add(slaveConfig.slaveCom.IPAddress);
            }
            List<DeviceNominateCommand> commands = new List<DeviceNominateCommand>();
            foreach (StationNode node in selectedStations)
            {
                PNScanSlave slave = node.TopoScanItem.slave;

                SlaveConfig config = ScanData.FindMatchingSlaveConfig(slave);
                byte[] ipAddress = null;
                if (config != null && ScanData.CheckMatchIPConfig(config.slaveCom))
                {
                    // intersection of assignedIPs and config
                    byte[] intersectIP = assignedIPs.Find(delegate(byte[] match)
                            {
                                return ProfinetIO.ScanData.IsEqual(match, config.slaveCom.IPAddress);
                            });
                    if (intersectIP == null)
                    {
                        // use configured IP address
                        ipAddress = config.slaveCom.IPAddress;
                    }
                }

                if (ipAddress == null)
                {
                    // If no free address is left, the whole batch is dropped: commands built for
                    // earlier stations are not sent either.
                    if (!IPTool.TryGetUnusedIP(ScanData.MasterConfig.FirstIPAddress, ScanData.MasterConfig.LastIPAddress, checkUniqueList, out ipAddress))
                    {
                        ipAddress = null;
                        ProfinetIO.APEnvironment.MessageService.Error(string.Format(Strings.ScanNoFreeIPAddresse, slave.scanInfo.StationName),
                                                "Topo.SetIP.ErrorNoFreeIPAddress");
                        return;
                    }
                }
                if (ipAddress != null)
                {
                    checkUniqueList.Add(ipAddress);
                    DeviceNominateCommand command = new DeviceNominateCommand();
                    command.StationName = MenuController.AdjustStationName(node.StationNameTemp);
                    command.IPAddress = ipAddress;
                    // The subnet mask always comes from the master's default slave mask, not from
                    // the node's temporary mask.
                    command.SubnetMask = ScanData.MasterConfig.DefaultSlaveSubnetMask;
                    command.MAC = slave.scanInfo.Mac;
                    commands.Add(command);
                }
            }
            this.ProcessNominateCommands(commands);
        }

        /// <summary>
        /// An empty command list goes straight to FinishProcessingNominate, which unlocks and
        /// requests a rescan.
        /// </summary>
        private void ProcessNominateCommands(List<DeviceNominateCommand> commands)
        {
            nominateCommandIndex = 0;
            this.nominateCommands = commands;
            ContinueProcessingNominate();
        }

        /// <summary>
        /// One command per call. NominateFinished calls back in here on success, so commands are
        /// sent strictly one after another.
        /// </summary>
        private void ContinueProcessingNominate()
        {
            if (nominateCommandIndex < nominateCommands.Count)
            {
                try
                {
                    DeviceNominateCommand command = nominateCommands[nominateCommandIndex++];
                    this._service.SendNominateService(command, NominateFinished);
                }
                catch (Exception e)
                {
                    ProfinetIO.APEnvironment.MessageService.Error(Strings.ErrorFailedSendingRequest + " \n" + e.Message,
                                            "Topo.NominateException");
                    this.FinishProcessingNominate();
                }
            }
            else
            {
                this.FinishProcessingNominate();
            }

        }

        /// <summary>
        /// Unlocks first, then asks the view to rescan, so the displayed names and addresses
        /// reflect what was just sent.
        /// </summary>
        private void FinishProcessingNominate()
        {
            this.LockControl(false);
            this.dialog.PerformScan();
        }


        #endregion

        #region Nominate
        /// <summary>
        /// Only nodes with unsaved edits are sent, using their temporary name, IP and mask. A
        /// device in data exchange needs a Yes answer. A declined device, or one whose scanned
        /// station name is not visible, is skipped without stopping the rest.
        /// </summary>
        internal void Nominate()
        {
            if (selectedStations != null)
            {
                LockControl(true);
                ResetSignal();
                try
                {
                    List<DeviceNominateCommand> commands = new List<DeviceNominateCommand>();
                    foreach (StationNode node in selectedStations)
                    {
                        if (node.IsDirty)
                        {
                            PNScanInfo slave = node.TopoScanItem.slave.scanInfo;
                            if (slave != null && slave.dataExchange)
                            {
                                PromptResult result = ProfinetIO.APEnvironment.MessageService.Prompt(
                                                            Strings.ScanNominateSlaveActive,
                                                            PromptChoice.YESNO,
                                                            PromptResult.NO,
                                                            "DeviceScan.PromptSlaveInDataExchange");
                                if (result == PromptResult.NO)
                                {
                                    continue;
                                }
                                if (!StationNameValidator.CheckVisibleStationName(slave.StationName))
                                {
                                    ProfinetIO.APEnvironment.MessageService.Error(Strings.ScanValidStationnameRequired, "Topo.SetIP.ErrorScanValidStationnameRequired");
                                    continue;
                                }
                            }

                            DeviceNominateCommand command = new DeviceNominateCommand();
                            command.StationName = MenuController.AdjustStationName(node.StationNameTemp);
                            command.IPAddress = node.IPAddressTemp;
                            command.SubnetMask = node.SubnetMaskTemp;
                            command.MAC = slave.Mac;
                            commands.Add(command);
                        }
                    }
                    ProcessNominateCommands(commands);
                }
                catch (Exception e2)
                {
                    ProfinetIO.APEnvironment.MessageService.Error(Strings.ErrorFailedSendingRequest + " !\n" + e2.Message, "Topo.SetIP.ErrorSendFailed");
                    LockControl(false);
                }
            }
        }


        /// <summary>
        /// The error comes from the ProfinetOnlineService in AsyncState. A null result or another
        /// state type leaves the error at 0 and counts as success. The service is closed after
        /// every reply, before the next command is sent. A non-zero error shows its text and ends
        /// the chain.
        /// </summary>
        public void NominateFinished(IAsyncResult result)
        {
            DeviceNominateCommand command = null;
            ushort error = 0;
            if (result != null)
            {



                ProfinetOnlineService service = result.AsyncState as ProfinetOnlineService;
                if (service != null)
                {
                    error = service.Error;
                    command = service.service as DeviceNominateCommand;
                    if (error != 0)
                    {
                        this.ShowServiceError(error);
                    }
                }
            }

            if (this._service != null)
            {
                this._service.CloseService();
            }

            if (error == 0)
            { // request successful, process next entry ...
                ContinueProcessingNominate();
            }
            else
            {   // error occured
                FinishProcessingNominate();
            }

        }
        #endregion


        #region Identify

        /// <summary>
        /// Shows any service error, closes the service and always releases the lock that Signal
        /// set.
        /// </summary>
        public void IdentifyFinished(IAsyncResult result)
        {
            DeviceIdentifyCommand command = null;
            ushort error = 0;
            if (result != null)
            {
                ProfinetOnlineService service = result.AsyncState as ProfinetOnlineService;
                if (service != null)
                {
                    error = service.Error;
                    command = service.service as DeviceIdentifyCommand;

                    if (error != 0)
                    {
                        this.ShowServiceError(error);
                    }
                }
            }

            if (this._service != null)
            {
                this._service.CloseService();
            }
            this.LockControl(false);
        }
        #endregion


        #region ResetToFactoryDefaults

        /// <summary>
        /// Acts only on the first selected station, even when several are selected.
        /// </summary>
        internal void ResetToFactoryDefaults()
        {
            if (selectedStation != null)
            {
                LockControl(true);
                ResetSignal();
                try
                {
                    this.ResetToFactoryDefaults(selectedStation.TopoScanItem.slave);
                }
                catch (Exception e)
                {
                    ProfinetIO.APEnvironment.MessageService.Error(Strings.ErrorFailedSendingRequest + " !\n" + e.Message, "Topo.SetIP.ErrorSendFailed");
                    this.LockControl(false);
                }
            }
        }


        /// <summary>
        /// Targets the device by its scanned IP. The service is closed when the send reports that
        /// nothing was sent or when it throws. The exception is passed on to the caller, which
        /// shows it and unlocks.
        /// </summary>
        private void ResetToFactoryDefaults(PNScanSlave slave)
        {
            try
            {
                IProject project = ProfinetIO.APEnvironment.Engine.Projects.PrimaryProject;
                if (project != null)
                {
                    uint slaveAdd = IPTool.ConvertIPBytes(slave.scanInfo.IPAddress);
                    this._service.SlaveAddress = slaveAdd;
                    ResetFactorySettingsCommand command = new ResetFactorySettingsCommand();
                    command.Mac = slave.scanInfo.Mac;

                    if (!this._service.SendResetFactorySettingsService(command, ResetFactorySettingsServiceFinished))
                    {
                        // service not sent
                        this._service.CloseService();
                    }
                }
            }
            catch (Exception e)
            {
                this._service.CloseService();
                throw e;

            }
        }

        /// <summary>
        /// A transport error is checked first. Otherwise, a command error code with zero PNIO
        /// status is shown as a CIFX error, and a non-zero status is shown with its decoded text;
        /// for example, status 0x1234 prints as "0x00001234: " followed by the decoded text. Only a
        /// clean result triggers a rescan. The lock is released in every case.
        /// </summary>
        public void ResetFactorySettingsServiceFinished(IAsyncResult result)
        {
            ResetFactorySettingsCommand command = null;
            ushort error = 0;
            if (result != null)
            {
                ProfinetOnlineService service = result.AsyncState as ProfinetOnlineService;
                if (service != null)
                {
                    error = service.Error;
                    command = service.service as ResetFactorySettingsCommand;
                }
            }

            if (this._service != null)
            {
                this._service.CloseService();
            }

            if (error != 0)
            {
                this.ShowServiceError(error);
            }
            else
            {
                if (command != null)
                {
                    if (command.errorCode != 0 &&
                        command.pnioStatus == 0)
                    {
                        // CIFX Error
                        UserParameterController.DisplayCifxError(command.errorCode);
                    }
                    else if (command.pnioStatus != 0)
                    {
                        //  pnioErrorCode
                        string pnioErrorText = PNIOStatusDecoder.Decode(command.pnioStatus);
                        string errorText = Strings.ErrorExecResetFactory + " \n" + String.Format("0x{0:X8}: ", command.pnioStatus) + pnioErrorText;
                        ProfinetIO.APEnvironment.MessageService.Error(errorText, "ScanDialog.ErrorResetFactory");
                    }
                    else
                    {
                        this.dialog.PerformScan();
                    }
                }
                else
                {
                    ProfinetIO.APEnvironment.MessageService.Error(Strings.ScanGetIMData_InvalidDataError, "ScanDialog.ErrorResetFactoryUnknown");
                }
            }

            this.LockControl(false);
        }
        #endregion


        /// <summary>
        /// Starting sends an active identify command to the first selected station, using its
        /// temporary values; IdentifyFinished releases the lock. Stopping ends any running signal
        /// and unlocks in a finally block.
        /// </summary>
        internal void Signal(bool startSignal)
        {
            LockControl(true);

            if (startSignal)
            {
                if (selectedStation != null)
                {
                    StationNode node = selectedStation;

                    PNScanInfo slave = node.TopoScanItem.slave.scanInfo;
                    DeviceIdentifyCommand command = new DeviceIdentifyCommand();
                    command.StationName = node.StationNameTemp;
                    command.IPAddress = node.IPAddressTemp;
                    command.SubnetMask = node.SubnetMaskTemp;
                    command.MAC = slave.Mac;
                    command.Active = true;

                    // Any earlier signal is switched off before the new one is sent, so at most
                    // one device is signalling at a time.
                    ResetSignal();

                    uint slaveAdd = IPTool.ConvertIPBytes(command.IPAddress);
                    this._service.SlaveAddress = slaveAdd;
                    _service.SendIdentifyService(command, IdentifyFinished);
                    // Remembered so ResetSignal can later switch this device off, using its
                    // scanned name and addresses.
                    signalSlave = slave;
                    isDCPSignalRunning = true;
                    dialog.StartSignal(slave);
                }
            }
            else
            {
                try
                {
                    ResetSignal();
                }
                finally
                {
                    LockControl(false);
                }
            }

        }


        /// <summary>
        /// Sends an inactive identify command without a completion callback. The finally block
        /// clears the signal state and stops the view's indicator even if the send throws.
        /// </summary>
        private void ResetSignal()
        {
            if (isDCPSignalRunning && signalSlave != null)
            {
                try
                {
                    DeviceIdentifyCommand command = new DeviceIdentifyCommand();
                    command.StationName = signalSlave.StationName;
                    command.IPAddress = signalSlave.IPAddress;
                    command.SubnetMask = signalSlave.SubnetMask;
                    command.MAC = signalSlave.Mac;
                    command.Active = false;

                    uint slaveAdd = IPTool.ConvertIPBytes(command.IPAddress);
                    this._service.SlaveAddress = slaveAdd;
                    _service.SendIdentifyService(command);

                }
                finally
                {
                    signalSlave = null;
                    isDCPSignalRunning = false;
                    dialog.StopSignal();
                }
            }

        }

        /// <summary>
        /// Set only in Signal, cleared only in ResetSignal; both must be set for ResetSignal to
        /// send anything.
        /// </summary>
        bool isDCPSignalRunning = false;
        PNScanInfo signalSlave;

        /// <summary>
        /// Displays service error
        /// </summary>
        /// <param name="error"></param>
        private void ShowServiceError(ushort error)
        {
            string errorText;
            if (!ProfinetIO.APEnvironment.OnlineUtilitySystemInstance.TryGetServiceErrorString(error, out errorText))
            {
                errorText = string.Format("Unkown Service-Error: {0:x}", error);
            }
            ProfinetIO.APEnvironment.MessageService.Error(errorText, "ScanDialog.OnlineServiceError");
        }

        /// <summary>
        /// Returns a new list in selection order, so callers can change it without touching the
        /// selection.
        /// </summary>
        internal List<TopoScanItem> GetSelectedItems()
        {
            List<TopoScanItem> items = new List<TopoScanItem>();
            foreach (StationNode node in this.selectedStations)
            {
                items.Add(node.TopoScanItem);
            }
            return items;
        }



    }




}
