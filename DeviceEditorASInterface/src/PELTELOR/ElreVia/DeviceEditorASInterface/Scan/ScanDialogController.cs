/*
 * Runs the slave scan dialog for a master device. It keeps the project's slaves keyed by address,
 * reads the live bus through a scan service, changes slave addresses on the device and copies
 * scanned configurations into the project. Scan fills scannedSlaves, shows them in ScanControl and
 * passes the same list to the address manager. The UI then sets SelectedNodes, which ReAddress,
 * CheckOverwrite and both copy methods read. Every path that changes the project re-reads the root
 * device and calls ReloadExistingSlaves, so later comparisons use the current project. ScanDialog
 * and ScanControl must be assigned before selecting or scanning, because those members call them
 * directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceScan;

namespace PELTELOR.ElreVia.DeviceEditorASInterface.Scan
{
    internal class ScanDialogController
    {

        private List<SlaveConfig> scannedSlaves = new List<SlaveConfig>();
        /// <summary>
        /// Project slaves by bus address. A later config with the same address replaces an earlier
        /// one. These entries drive the overwrite and profile-mismatch checks.
        /// </summary>
        private Dictionary<byte, SlaveConfig> existingSlaves = new Dictionary<byte, SlaveConfig>();
        private ASiAddressManager addressManager = new ASiAddressManager();
        private IDeviceObject _rootDevice;
        private ScanControl _scanControl;

        public ScanControl ScanControl
        {
            get { return _scanControl; }
            set { _scanControl = value; }
        }
        private DeviceScanForm scanDialog;

        internal Dictionary<byte, SlaveConfig> ExistingSlaves
        {
            get { return existingSlaves; }
        }

        public ASiAddressManager AddressManager
        {
            get { return addressManager; }
        }
        private List<ASiSlaveNode> selectedNodes = new List<ASiSlaveNode>();

        internal List<ASiSlaveNode> SelectedNodes
        {
            get { return selectedNodes; }
            set
            {
                selectedNodes = value;
                // Copying to the project is enabled only for exactly one selected node; a null
                // list or several selections disable it.
                bool importable = selectedNodes != null && selectedNodes.Count == 1;
                ScanDialog.EnableCopy(importable);
            }
        }

        public ScanDialogController(IDeviceObject rootDevice)
        {
            this._rootDevice = rootDevice;
            ReloadExistingSlaves(rootDevice);
        }

        /// <summary>
        /// Clears the map before refilling it, so slaves removed from the project no longer count
        /// as existing.
        /// </summary>
        private void ReloadExistingSlaves(IDeviceObject rootDevice)
        {
            List<SlaveConfig> list = ConfigManager.LoadExistingSlaves(rootDevice);
            existingSlaves.Clear();
            foreach (SlaveConfig config in list)
            {
                existingSlaves[config.Address] = config;
            }
        }

        internal void Scan()
        {
            // Every failure, including a refused connection, shows a message and closes the dialog
            // rather than reaching the caller.
            try
            {
                using (ICustomScanService scanService = ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ICustomScanService).FullName) as ICustomScanService)
                {
                    if (scanService.Connect(_rootDevice))
                    {
                        // Reads the master's scan result and disconnects once it has been parsed;
                        // the using block still disposes the service afterwards.
                        IServiceReader reader = scanService.OpenScanService((UInt16)ASiModuleType.MASTER);
                        List<IScanConnector> connectors = scanService.ParseScanResult(reader);
                        scanService.Disconnect();
                        List<SlaveConfig> slaves = new List<SlaveConfig>();
                        foreach (IScanConnector connector in connectors)
                        {
                            SlaveConfig config = new SlaveConfig();
                            // Parameter 256 carries each slave as an address byte, a profile byte
                            // and a 16-bit ID, read in that order from the same stream.
                            IScanParameter param1 = connector.GetParameter(256);
                            byte addr = param1.Data.ReadByte();
                            byte profile = param1.Data.ReadByte();
                            UInt16 slaveId = param1.Data.ReadUInt16();
                            config.ApplyValues(addr, profile, slaveId);
                            slaves.Add(config);
                        }
                        // The new list replaces the previous scan and is shared by reference with
                        // the display and the address manager.
                        scannedSlaves = slaves;
                        ScanControl.DisplaySlaves(scannedSlaves);
                        AddressManager.Slaves = scannedSlaves;
                    }
                    else
                    {
                        // This is caught by the OnlineManagerException handler below, so a failed
                        // connect shows a connection error and closes the dialog.
                        throw new OnlineManagerException(Strings.ErrorConnectTarget);
                    }
                }
            }
            catch (ApplicationNotLoggedInException e)
            {
                SystemInstances.MessageService.Error(e.Message, "ErrorApplicationNotLoggedIn");
                Close();
            }
            catch (UnknownCommandException e)
            {
                SystemInstances.MessageService.Error(e.Message, "ErrorUnknownCommand");
                Close();
            }
            catch (OnlineManagerException e)
            {
                SystemInstances.MessageService.Error(string.Format(Strings.ErrorDeviceConnection, e.Message), "ErrorDeviceConnection");
                Close();
            }
            catch (Exception e)
            {
                SystemInstances.MessageService.Error(string.Format(Strings.UnexpectedError, e.Message), "Exception");
                Close();
            }
        }

        /// <summary>
        /// Does nothing when no dialog is attached or it is already disposed, so Scan's handlers
        /// can call it before the form is set or after it has closed.
        /// </summary>
        private void Close()
        {
            if (scanDialog != null && !scanDialog.IsDisposed) {
                scanDialog.Close();
            }
        }

        /// <summary>
        /// Sends each selected node's new address to the device, waits one second under a wait
        /// cursor, and always disconnects. Errors are reported and then rethrown to the caller.
        /// </summary>
        internal void ReAddress()
        {
            DeviceScanner deviceScanner = new DeviceScanner();

            try
            {
                deviceScanner.Connect(_rootDevice);
                // Loops over a copy, so reassigning SelectedNodes while a prompt is open does not
                // change the loop.
                List<ASiSlaveNode> changeSlaves = new List<ASiSlaveNode>(SelectedNodes);
                foreach (ASiSlaveNode scanInfo in changeSlaves)
                {
                    byte old_ad = scanInfo.Config.Address;
                    byte new_ad = scanInfo.NewAddress;
                    // Warns only when the target address is already used in the project by a slave
                    // with a different profile. Cancel skips this slave, but the remaining ones
                    // are still processed.
                    if (existingSlaves.ContainsKey(new_ad) && !existingSlaves[new_ad].IsProfileEqual(scanInfo.Config))
                    {
                        string formatted = ASiAddressParser.Format(new_ad);
                        string message = string.Format(Strings.WarningScanConfigMismatch, formatted);
                        PromptResult dlg = SystemInstances.MessageService.Prompt(message, PromptChoice.OKCancel, PromptResult.Cancel, "WarningScanConfigMismatch");
                        if (dlg == PromptResult.Cancel)
                        {
                            continue;
                        }
                    }
                    bool success = deviceScanner.ChangeAddress(old_ad, new_ad);
                    // The local config follows the device only when the change succeeded, so a
                    // failed change leaves the shown address unchanged.
                    if (success) {
                        scanInfo.Config.Address = scanInfo.NewAddress;
                    }
                }
                Cursor current = Cursor.Current;
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // 10,000,000 ticks of 100 ns each is one second.
                    Delay(10000000);
                }
                finally
                {
                    Cursor.Current = current;
                }
            }
            catch (OnlineManagerException e)
            {
                SystemInstances.MessageService.Error(string.Format(Strings.ErrorDeviceConnection, e.Message), "Scan.ErrorConnect");
                throw e;
            }
            catch (Exception e)
            {
                SystemInstances.MessageService.Error(string.Format(Strings.UnexpectedError, e.Message), "Exception");
                throw e;
            }
            finally
            {
                deviceScanner.Disconnect();
            }
        }

        /// <summary>
        /// Waits the given number of DateTime ticks while pumping window messages every
        /// millisecond, so the window keeps repainting; other UI events can run during the wait.
        /// </summary>
        private void Delay(Int32 timeout)
        {
            Int64 now, last;
            now = last = DateTime.Now.Ticks;
            while (last < now + timeout)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
                last = DateTime.Now.Ticks;
            }
        }

        internal List<SlaveConfig> GetImportSlaves()
        {
            List<SlaveConfig> imports = new List<SlaveConfig>();
            foreach (ASiSlaveNode node in SelectedNodes)
            {
                imports.Add(node.Config);
            }
            return imports;
        }

        /// <summary>
        /// Returns true when the project has no slave at that address, or when the ASi
        /// configuration stored there differs from the given one.
        /// </summary>
        internal bool IsDifferent(SlaveConfig config)
        {
            if (existingSlaves.ContainsKey(config.Address))
            {
                bool equals = !config.IsAsiConfigEqual(existingSlaves[config.Address]);
                return equals;
            }
            //new address => new slave
            return true;
        }

        /// <summary>
        /// True if any selected slave would replace a project slave at the same address that has a
        /// different ASi configuration; slaves at new addresses never count.
        /// </summary>
        internal bool CheckOverwrite()
        {
            foreach (SlaveConfig config in GetImportSlaves())
            {
                if (CheckOverwrite(config))
                {
                    return true;
                }
            }
            return false;
        }

        private bool CheckOverwrite(SlaveConfig config)
        {
            if (existingSlaves.ContainsKey(config.Address))
            {
                bool profile_equals = !config.IsAsiConfigEqual(existingSlaves[config.Address]);
                if (profile_equals)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds all selected configurations under the root device inside one compound undo action.
        /// </summary>
        internal void CopyAllToProject()
        {
            IMetaObject rootMeta = _rootDevice.MetaObject;
            bool modified = false;
            IUndoManager um = SystemInstances.ObjectMgr.GetUndoManager(rootMeta.ProjectHandle);
            try
            {
                um.BeginCompoundAction(Strings.ScanASiCommandName);
                List<SlaveConfig> imports = GetImportSlaves();
                modified = ConfigManager.AddDevices(rootMeta.ProjectHandle, rootMeta.ObjectGuid, imports);
            }
            finally
            {
                um.EndCompoundAction();
                // If AddDevices reports no change, or throws before modified is set, the compound
                // action is undone.
                if (!modified)
                {
                    um.Undo();
                }
            }
            IDeviceManager deviceManager = ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceManager).FullName) as IDeviceManager;
            // Fetches the root device afresh from the device manager, so the reload sees the
            // slaves just added.
            _rootDevice = deviceManager.CreateInfo(rootMeta.ProjectHandle, rootMeta.ObjectGuid).Object as IDeviceObject;
            ReloadExistingSlaves(_rootDevice);
        }

        private ICreateDeviceDialog importDialog = null;
        private IMetaObject target;
        public DeviceScanForm ScanDialog
        {
            get { return scanDialog; }
            set { scanDialog = value; }
        }

        /// <summary>
        /// Opens the create-device dialog for a single selected node and hides the scan dialog
        /// until it closes. The importDialog check stops a second dialog from opening.
        /// </summary>
        internal void CopyToProject()
        {
            if (SelectedNodes.Count == 1 && importDialog == null)
            {
                ASiSlaveNode scanInfo = SelectedNodes[0];
                ScanDialog.Hide();
                IProject primaryProject = SystemInstances.Engine.Projects.PrimaryProject;
                Guid rootGuid = _rootDevice.MetaObject.ObjectGuid;
                IDeviceManager2 deviceManager = ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceManager).FullName) as IDeviceManager2;
                target = GetSelectedObject(primaryProject);
                ScanDeviceFilter catFilter = new ScanDeviceFilter();
                // The filter reads the target field at match time, so ChangeDeviceTreeSelection
                // also changes which devices it accepts.
                catFilter.check = delegate(IDeviceDescription device)
                {
                    return CheckImportPossible(target, scanInfo, device);
                };
                importDialog = deviceManager.GetCreateDeviceDialog(target, catFilter);
                EventHandler createdDeviceHandler = delegate(object sender, EventArgs args)
                {
                    // Writes the scanned configuration into the newly created slave, then reloads
                    // the project slaves and redisplays the last scan so the view shows the
                    // change.
                    Guid createdSlaveGuid = importDialog.CreatedDevice;
                    if (scanInfo != null) {
                        ConfigManager.UpdateSlave(primaryProject.Handle, createdSlaveGuid, scanInfo.Config);
                    }
                    _rootDevice = deviceManager.CreateInfo(primaryProject.Handle, rootGuid).Object as IDeviceObject;
                    ReloadExistingSlaves(_rootDevice);
                    ScanControl.DisplaySlaves(scannedSlaves);
                };
                importDialog.DeviceCreated += createdDeviceHandler;
                Form form = importDialog as Form;
                FormClosedEventHandler formClosedHandler = delegate(object sender, FormClosedEventArgs args)
                {
                    // Unhooks the handler and clears importDialog so CopyToProject can open a new
                    // dialog, then shows the scan dialog again.
                    importDialog.DeviceCreated -= createdDeviceHandler;
                    importDialog = null;
                    ScanDialog.Show(SystemInstances.FrameForm);
                };
                form.FormClosed += formClosedHandler;
                form.Show(SystemInstances.FrameForm);
            }
        }

        /// <summary>
        /// Accepts only slave descriptions, and only when the tree target is the root device or the
        /// object of one of its existing slaves. A description then matches if its ID is the root's
        /// default device ID, or if any child connector carries the same profile as the scanned
        /// slave.
        /// </summary>
        private bool CheckImportPossible(IMetaObject target, ASiSlaveNode scanInfo, IDeviceDescription device)
        {
            if (device.DeviceIdentification.Type == ASiModuleType.SLAVE && target != null)
            {
                bool isValidTarget = false;
                if (_rootDevice.MetaObject != null && target.ObjectGuid == _rootDevice.MetaObject.ObjectGuid)
                {
                    isValidTarget = true;
                }
                else
                {
                    foreach (SlaveConfig config in existingSlaves.Values)
                    {
                        if (config.ObjectGuid == target.ObjectGuid)
                        {
                            isValidTarget = true;
                        }
                    }
                }
                if (isValidTarget)
                {
                    if (ConfigManager.GetDefaultDeviceID(_rootDevice) == device.DeviceIdentification.Id)
                    {
                        return true;
                    }
                    foreach (IConnector connector in device.Connectors)
                    {
                        if (connector.ConnectorRole == ConnectorRole.Child)
                        {
                            SlaveConfig config = new SlaveConfig();
                            config.LoadAsiData(connector);
                            if (config.IsProfileEqual(scanInfo.Config))
                            {
                                return true;
                            }
                        }
                    }
                }

            }
            return false;
        }

        internal void ChangeDeviceTreeSelection(IProject project)
        {
            target = GetSelectedObject(project);
            if (importDialog != null)
            {
                importDialog.ChangeTarget(target);
            }
        }

        /// <summary>
        /// Returns the object of the single selected tree node; no project, no selection or several
        /// selected nodes all give null.
        /// </summary>
        private IMetaObject GetSelectedObject(IProject primaryProject)
        {
            if (primaryProject != null)
            {
                ISVNode[] nodes = primaryProject.SelectedSVNodes;
                if (nodes != null && nodes.Length == 1)
                {
                    IMetaObject target = nodes[0].GetObjectToRead();
                    return target;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Adapts a predicate to the catalogue filter interface; check must be set before Match is
    /// called.
    /// </summary>
    internal class ScanDeviceFilter : IDeviceCatalogueFilter
    {
        internal Predicate<IDeviceDescription> check;
        #region IDeviceCatalogueFilter Members

        public bool Match(IDeviceDescription device)
        {
            return check.Invoke(device);
        }

        #endregion
    }
}
