/*
 * Checks EtherNetIP device configurations in the primary project and keeps every problem found as
 * an error record, optionally posting the records to the ENIP message category. For each master
 * guid, a visible device of type 100 gets its type-101 children checked for RPI, heartbeat
 * payload, subnet and duplicate IP. A device of type 120 is instead checked for connection tags
 * used more than once. Errors pile up in one list for the life of the instance, and a counter of
 * already-posted entries lets each post add only the new ones. Device objects are taken from an
 * open device editor when one exists, so unsaved edits are what get checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP.Extensions;
using PELTELOR.ElreVia.DeviceEditorCIP.LocalAdapter;

namespace PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP
{
    public class CheckENIPSettings
    {
        /// <summary>
        /// Every error from every check run on this instance ends up here. It is never cleared
        /// between runs, only by Dispose.
        /// </summary>
        private List<ENIPErrors> _liGenericErrors = new List<ENIPErrors>();

        /// <summary>
        /// Count of list entries already posted to message storage. For example, with 3 posted and
        /// the list grown to 5, the next ShowErrors posts entries 4 and 5 and sets this to 5.
        /// </summary>
        private int _nShownErrors;

        /// <summary>
        /// Builds a new list on each get, wrapping each stored error in an ENIPMessage in insertion
        /// order. Changing the returned list leaves the stored errors untouched.
        /// </summary>
        public List<ENIPMessage> Errors
        {
            get
            {
                List<ENIPMessage> messages = new List<ENIPMessage>();
                messages.AddRange(_liGenericErrors.Select(error => new ENIPMessage(error)));
                return messages;
            }
        }

        /// <summary>
        /// The list is set to null here, so neither a check nor Errors may be used on this instance
        /// afterwards.
        /// </summary>
        public void Dispose()
        {
            _liGenericErrors.Clear();
            _liGenericErrors = null;
        }

        public void CheckAndShowErrors(ICollection<Guid> masterGuids)
        {
            // Empties the whole ENIP category first; afterwards only the entries this instance has
            // not yet posted are added back.
            APEnvironment.MessageStorage.ClearMessages(ENIPMessageCategory.Instance);
            CheckMasters(masterGuids, true);
        }

        public void CheckErrors(ICollection<Guid> masterGuids)
        {
            CheckMasters(masterGuids, false);
        }

        /// <summary>
        /// Both public entry points end here. Masters whose object cannot be read, or that are not
        /// a device of type 100 or 120, are passed over without any error.
        /// </summary>
        private void CheckMasters(ICollection<Guid> masterGuids, bool bShowErrors)
        {
            int nProjectHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
            // A negative handle means there is no usable primary project, so nothing is checked.
            if (nProjectHandle < 0)
            {
                return;
            }
            foreach (Guid guid in masterGuids)
            {
                IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
                // Skips objects that are not devices, are hidden-object types, or are hidden by
                // any registered hidden-object adorner.
                if (!typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType) ||
                    typeof(IHiddenObject).IsAssignableFrom(mos.ObjectType) ||
                    APEnvironment.HiddenObjectAdorners.Any(hoa => hoa.ShouldBeHidden(mos)))
                {
                    continue;
                }
                IMetaObject metaObject = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, guid);
                if (metaObject == null)
                {
                    continue;
                }
                IDeviceObject device = CIPHelper.GetDeviceObject(metaObject);
                // Errors are posted after each master is checked, not once at the end, so messages
                // appear master by master.
                if (device != null && device.DeviceIdentification.Type == 100)
                {
                    CheckAllSlaves(device);
                    if (bShowErrors)
                    {
                        ShowErrors();
                    }
                }
                else if (device != null && device.DeviceIdentification.Type == 120)
                {
                    CheckAdapter(device);
                    if (bShowErrors)
                    {
                        ShowErrors();
                    }
                }
            }
        }

        private void ShowErrors()
        {
            // Errors rebuilds the full message list, and Skip then drops the ones posted earlier.
            Errors.Skip(_nShownErrors).ToList().ForEach(error => APEnvironment.MessageStorage.AddMessage(ENIPMessageCategory.Instance, error));
            _nShownErrors = _liGenericErrors.Count;
        }

        /// <summary>
        /// Returns the device object held by the first open editor whose ObjectGuid matches. If
        /// that editor is not a device editor frame, or none matches, the stored object is read
        /// through CIPHelper instead.
        /// </summary>
        private static IDeviceObject GetCurrentDeviceObject(IEditor[] editors, IMetaObject metaObject, Guid objectGuid)
        {
            IDeviceEditorFrame editorFrame = null;
            foreach (IEditor editor in editors)
            {
                if (editor.ObjectGuid == objectGuid)
                {
                    editorFrame = editor as IDeviceEditorFrame;
                    break;
                }
            }
            if (editorFrame != null)
            {
                return editorFrame.GetDeviceObject(false);
            }
            return CIPHelper.GetDeviceObject(metaObject);
        }

        /// <summary>
        /// Builds its own IP map for this one scanner, so duplicate IPs are only detected among
        /// adapters under the same scanner.
        /// </summary>
        private void CheckAllSlaves(IDeviceObject scannerdevice)
        {
            int nProjectHandle = scannerdevice.MetaObject.ProjectHandle;
            if (nProjectHandle < 0)
            {
                return;
            }
            IEditor[] editors = APEnvironment.Engine.EditorManager.GetEditors();
            EtherNetIPHelper.GetScannerConnector(scannerdevice);
            // Maps each upper-cased IP to the guids of the adapters using it. A guid is added once
            // per used connector, so one adapter with two used connectors on the same IP counts
            // twice.
            Dictionary<string, List<Guid>> dictIPs = new Dictionary<string, List<Guid>>();

            foreach (Guid subGuid in scannerdevice.MetaObject.SubObjectGuids)
            {
                IMetaObject subObject = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, subGuid);
                // Sub-objects that are not devices (for example non-device children) are ignored.
                if (!typeof(IDeviceObject).IsAssignableFrom(subObject.Object.GetType()))
                {
                    continue;
                }
                IDeviceObject adapter = GetCurrentDeviceObject(editors, subObject, subGuid);
                // Only children of type 101 are checked; the device comes from an open editor when
                // possible.
                if (adapter == null || adapter.DeviceIdentification.Type != 101)
                {
                    continue;
                }
                foreach (IConnector10 connector in adapter.Connectors)
                {
                    // Connectors not marked as used are skipped entirely: no subnet, RPI or IP
                    // check.
                    if (!EtherNetIPHelper.CheckChildConnectorUsed(connector))
                    {
                        continue;
                    }
                    EthernetIPDevice ethernetIPDevice = new EthernetIPDevice(connector);
                    CheckSubnet(connector, subGuid);
                    foreach (EthernetIPConnection connection in ethernetIPDevice.ReadAllConnectionsFromConfig(connector))
                    {
                        uint uiRPI = connection.uiRPI;
                        // An RPI rejected for this scanner gives INVALID_RPI. Its arguments are
                        // the connection name, the RPI and the bus task cycle time in ms.
                        if (!Helper.CheckRPI(uiRPI, (IDeviceObject2)scannerdevice))
                        {
                            uint uiCycleTime = CIPHelper.GetBusTaskCycleTimeInMs((IDeviceObject2)scannerdevice);
                            _liGenericErrors.Add(new ENIPErrors(ENIPErrors.ENIPErrorType.INVALID_RPI, subGuid,
                                new string[] { connection.stConnectionName, uiRPI.ToString(), uiCycleTime.ToString() }));
                        }
                        // A heartbeat format is only an error when that direction still carries
                        // data. Heartbeat with size 0 in both affected directions passes.
                        if ((connection.OTRealTimeFormat == RealTimeFormatType.HEARTBEAT && connection.uiOTSize > 0u) ||
                            (connection.TORealTimeFormat == RealTimeFormatType.HEARTBEAT && connection.uiTOSize > 0u))
                        {
                            _liGenericErrors.Add(new ENIPErrors(ENIPErrors.ENIPErrorType.HEARTBEAT, subGuid, new string[] { connection.stConnectionName }));
                        }
                    }
                    // Upper-casing makes the duplicate comparison ignore letter case.
                    string strIP = ethernetIPDevice.GetIP().ToUpperInvariant();
                    if (!dictIPs.ContainsKey(strIP))
                    {
                        dictIPs[strIP] = new List<Guid>();
                    }
                    dictIPs[strIP].Add(subGuid);
                }
            }

            foreach (KeyValuePair<string, List<Guid>> entry in dictIPs)
            {
                // Every guid in a group of two or more gets its own DUPLICATE_IP error. For
                // example, three adapters on one IP give three errors.
                if (entry.Value.Count > 1)
                {
                    foreach (Guid guid in entry.Value)
                    {
                        _liGenericErrors.Add(new ENIPErrors(ENIPErrors.ENIPErrorType.DUPLICATE_IP, guid, new string[] { entry.Key }));
                    }
                }
            }
        }

        private static string NormalizeAddress(string value)
        {
            return value.Replace(" ", "").Replace("[", "").Replace(",", ".").Replace("]", "");
        }

        /// <summary>
        /// A "16#" prefix is read as hex, so "16#C0" gives 192; anything else is read as decimal.
        /// Values outside 0–255 or non-numeric text throw, and CheckSubnet catches that.
        /// </summary>
        private static byte ParseAddressByte(string part)
        {
            if (part.StartsWith("16#"))
            {
                return Convert.ToByte(part.Replace("16#", "0x"), 16);
            }
            return Convert.ToByte(part);
        }

        /// <summary>
        /// Compares the adapter's IP with the network address and mask configured on the scanner
        /// side. A DIFFERENT_SUBNET error is added when they differ.
        /// </summary>
        private void CheckSubnet(IConnector10 connector, Guid adapterguid)
        {
            IConnector10 parentConnector = EtherNetIPHelper.GetParentConnector(connector) as IConnector10;
            EthernetIPDevice ethernetIPDevice = new EthernetIPDevice(connector);
            string strNetworkIP = "";
            string strSubnetMask = "";
            // This is the connector two levels above the adapter connector.
            IConnector10 ethernetConnector = EtherNetIPHelper.GetParentConnector(parentConnector) as IConnector10;

            // For an ELREVIA scanner, the address and mask come from parameters 0 and 1 one level
            // further up. Otherwise they come from parameters 256 and 257 of the direct parent. In
            // both cases the mask is only read when the address exists.
            if (EtherNetIPHelper.IsELREVIAScanner(parentConnector))
            {
                ethernetConnector = EtherNetIPHelper.GetParentConnector(ethernetConnector) as IConnector10;
                if (ethernetConnector.HostParameterSet.Contains(0L))
                {
                    strNetworkIP = NormalizeAddress(ethernetConnector.HostParameterSet.GetParameter(0L).Value);
                    if (ethernetConnector.HostParameterSet.Contains(1L))
                    {
                        strSubnetMask = NormalizeAddress(ethernetConnector.HostParameterSet.GetParameter(1L).Value);
                    }
                }
            }
            else if (parentConnector.HostParameterSet.Contains(256L))
            {
                strNetworkIP = NormalizeAddress(parentConnector.HostParameterSet.GetParameter(256L).Value);
                if (parentConnector.HostParameterSet.Contains(257L))
                {
                    strSubnetMask = NormalizeAddress(parentConnector.HostParameterSet.GetParameter(257L).Value);
                }
            }

            // A missing address or mask leaves an empty string, which cannot be parsed. The same
            // goes for fewer than four parts: the exception is caught below and no error is
            // recorded.
            string[] networkParts = strNetworkIP.Split('.');
            string[] maskParts = strSubnetMask.Split('.');
            string[] deviceParts = ethernetIPDevice.GetIP().Split('.');
            byte[] networkBytes = new byte[4];
            byte[] deviceBytes = new byte[4];
            byte[] maskBytes = new byte[4];
            try
            {
                for (int i = 0; i <= 3; i++)
                {
                    networkBytes[i] = ParseAddressByte(networkParts[i]);
                    deviceBytes[i] = ParseAddressByte(deviceParts[i]);
                    maskBytes[i] = ParseAddressByte(maskParts[i]);
                }
                IPAddress deviceAddress = new IPAddress(deviceBytes);
                IPAddress networkAddress = new IPAddress(networkBytes);
                IPAddress subnetMask = new IPAddress(maskBytes);
                // On a mismatch, the error carries the device IP text and the network address as
                // arguments.
                if (!deviceAddress.IsInSameSubnet(networkAddress, subnetMask))
                {
                    _liGenericErrors.Add(new ENIPErrors(ENIPErrors.ENIPErrorType.DIFFERENT_SUBNET, adapterguid,
                        new string[] { ethernetIPDevice.GetIP(), networkAddress.ToString() }));
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects connection tags from this local adapter's own connections, compared in lower
        /// case. One DUPLICATE_CONNECTIONTAG error is reported for each tag that occurs more than
        /// once.
        /// </summary>
        private void CheckAdapter(IDeviceObject adapterdevice)
        {
            int nProjectHandle = adapterdevice.MetaObject.ProjectHandle;
            if (nProjectHandle < 0)
            {
                return;
            }
            IEditor[] editors = APEnvironment.Engine.EditorManager.GetEditors();
            EtherNetIPHelper.GetLocalAdapterConnector(adapterdevice);
            Dictionary<string, List<Guid>> dictTags = new Dictionary<string, List<Guid>>();
            Guid adapterGuid = adapterdevice.MetaObject.ObjectGuid;

            // The adapter is read again by its guid so that an open editor's version of it can be
            // used.
            IMetaObject metaObject = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, adapterGuid);
            if (typeof(IDeviceObject).IsAssignableFrom(metaObject.Object.GetType()))
            {
                IDeviceObject device = GetCurrentDeviceObject(editors, metaObject, adapterGuid);
                if (device != null && device.DeviceIdentification.Type == 120)
                {
                    foreach (IConnector10 connector in device.Connectors)
                    {
                        // Connectors without host parameters have no model data to load and are
                        // skipped.
                        if (connector.HostParameterSet.Count > 0)
                        {
                            LocalAdapterModel model = new LocalAdapterModel();
                            model.LoadData(connector);
                            foreach (EthernetIPConnection connection in model.CommunicationModule.Connections)
                            {
                                string strTag = connection.stConnectionTag.ToLowerInvariant();
                                if (!string.IsNullOrEmpty(strTag))
                                {
                                    if (!dictTags.ContainsKey(strTag))
                                    {
                                        dictTags[strTag] = new List<Guid>();
                                    }
                                    // Every entry stores the same adapter guid, so the list length
                                    // is simply how often the tag occurs. For example, "Out" and
                                    // "OUT" give key "out" with count 2.
                                    dictTags[strTag].Add(adapterGuid);
                                }
                            }
                        }
                    }
                }
            }

            foreach (KeyValuePair<string, List<Guid>> entry in dictTags)
            {
                if (entry.Value.Count > 1)
                {
                    // One error per duplicated tag, attached to the first guid stored for it,
                    // which here is always the adapter itself.
                    _liGenericErrors.Add(new ENIPErrors(ENIPErrors.ENIPErrorType.DUPLICATE_CONNECTIONTAG, entry.Value[0], new string[] { entry.Key }));
                }
            }
        }
    }
}
