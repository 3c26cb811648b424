/*
 * Keeps the topology editor in step with the project configuration and writes neighbour
 * assignments, made by the user or taken from a scan, back into it. DisplayData pushes the current
 * PNIOConfig into the control and records its refreshCount, and the reload event redraws only when
 * that count has changed. Each writing method follows the same order: set inUpdate, lock the
 * control, open a compound undo action, call TopologyConfigUtil, then in finally close the action,
 * clear inUpdate and unlock. TopologyNodeKey and its comparer identify a tree node by object guid
 * and port number.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using PELTELOR.ElreVia.ProfinetIO.Topology;
using PELTELOR.ElreVia.ProfinetIO.Data;
using PELTELOR.ElreVia.ProfinetIO.PNStructures;
using PELTELOR.ElreVia.ProfinetIO.Config;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.ProfinetIO.ConfigControls
{
    /// <summary>
    /// Identifies one topology tree node by device guid plus port number; station nodes use port
    /// number 0 and port nodes use their own port number.
    /// </summary>
    class TopologyNodeKey
    {
        internal Guid objectGuid;
        internal ushort portNr;

        internal TopologyNodeKey()
        { }
        internal TopologyNodeKey(Guid objectGuid, ushort portNr)
        {
            this.objectGuid = objectGuid;
            this.portNr = portNr;
        }

        /// <summary>
        /// Shared comparer for TopologyNodeKey. The class does not override Equals or GetHashCode,
        /// so without this comparer two keys with the same guid and port are different keys in a
        /// hash table.
        /// </summary>
        internal static EqualityComparer Comparer { get { return _comparer; } }
        static EqualityComparer _comparer = new EqualityComparer();
    }

    class EqualityComparer : IEqualityComparer<TopologyNodeKey>
    {
        public bool Equals(TopologyNodeKey x, TopologyNodeKey y)
        {
            // The same reference, including two nulls, counts as equal before any field is read.
            if (x == y)
            {
                return true;
            }
            return x.portNr == y.portNr
                && x.objectGuid == y.objectGuid;
        }

        /// <summary>
        /// Both fields feed the hash, so keys that are equal under Equals hash alike; for example,
        /// port 2 adds 2 * 0x1651 = 11426 to the guid hash.
        /// </summary>
        public int GetHashCode(TopologyNodeKey key)
        {
            return key.objectGuid.GetHashCode() + key.portNr * 0x1651;
        }
    }


    /// <summary>
    /// Subscribes to the config reload event when constructed, so Dispose must be called to drop
    /// that subscription.
    /// </summary>
    class TopologyConfigController : IDisposable
    {
        private TopologyConfigControl control;
        TopologyConfigUtil configUtil = new TopologyConfigUtil();
        /// <summary>
        /// True while a write is running; PeerStationPortEditor checks it and opens no popup in the
        /// meantime.
        /// </summary>
        internal bool inUpdate;
        /// <summary>
        /// refreshCount of the config last shown; ProjectChanged compares against it to skip
        /// redundant redraws.
        /// </summary>
        uint refreshCount;

        internal TopologyConfigController(TopologyConfigControl control)
        {
            this.control = control;
            APEnvironment.ConfigController.PNConfigReloaded += ProjectChanged;
        }

        /// <summary>
        /// Fetched anew from the connector editor on each access; DisplayData and ProjectChanged
        /// check the result for null.
        /// </summary>
        internal PNIOConfig PNConfig
        {
            get
            {
                return control.ConnectorEditor.GetPNConfig();
            }
        }

        /// <summary>
        /// Shows the config and validates the input. Any exception is reported through the message
        /// service instead of propagating, and a null config leaves the view and refreshCount
        /// unchanged.
        /// </summary>
        internal void DisplayData()
        {
            try
            {
                PNIOConfig config = PNConfig;
                if (config != null)
                {
                    // Recorded before drawing, so a later reload that carries the same count does
                    // not redraw again.
                    refreshCount = config.refreshCount;
                    control.DisplayData(config);
                    control.ValidateInput();
                }
            }
            catch (Exception ex)
            {
                APEnvironment.MessageService.Error("Error Displaying Topo-Data: " + ex.Message, "ErrorDisplayTopoData");
            }
        }

        /// <summary>
        /// Handler for PNConfigReloaded. It redraws only when the reloaded count differs from the
        /// one last shown; for example, 5 shown and 6 reloaded calls DisplayData, while 5 and 5
        /// does nothing.
        /// </summary>
        private void ProjectChanged(object sender, EventArgs e)
        {
            PNIOConfig config = PNConfig;
            if (config != null && config.refreshCount != refreshCount)
            {
                DisplayData();
            }
        }

        public void Dispose()
        {
            // Unsubscribing ends the reload callbacks; while subscribed, the event source keeps
            // this controller reachable.
            APEnvironment.ConfigController.PNConfigReloaded -= ProjectChanged;
        }


        internal int PrimaryProjectHandle { get { return APEnvironment.Engine.Projects.PrimaryProject.Handle; } }


        /// <summary>
        /// Clears the peer of one port in one undo step. Exceptions thrown inside the try are
        /// caught and not rethrown, while finally still closes the undo action, clears inUpdate and
        /// unlocks the control.
        /// </summary>
        internal void DeletePeerStation(TopologyConfigPortNode portNode)
        {
            // inUpdate and Lock are set before the undo action opens and are reset in finally, so
            // a failure inside the try does not leave the editor blocked.
            inUpdate = true;
            this.control.Lock();
            IUndoManager undo = APEnvironment.ObjectMgr.GetUndoManager(PrimaryProjectHandle);
            undo.BeginCompoundAction("PN Topo-Update");
            try
            {
                PNIOConfig config = portNode.TopoController.PNConfig;
                PNDevice device = portNode.SlaveConfig;
                configUtil.DeletePeerPortConfig(config, device, portNode.PortData);
            }
            catch
            { }
            finally
            {
                undo.EndCompoundAction();
                inUpdate = false;
                this.control.Unlock();
            }
        }

        /// <summary>
        /// Works like DeletePeerStation, but all ports share one compound undo action. An exception
        /// stops the loop and leaves earlier ports already cleared; an empty list opens and closes
        /// an empty action.
        /// </summary>
        internal void DeletePeerStations(List<TopologyConfigPortNode> portNodes)
        {
            inUpdate = true;
            this.control.Lock();
            IUndoManager undo = APEnvironment.ObjectMgr.GetUndoManager(PrimaryProjectHandle);
            undo.BeginCompoundAction("PN Topo-Update");
            try
            {
                foreach (var portNode in portNodes)
                {
                    PNIOConfig config = portNode.TopoController.PNConfig;
                    PNDevice device = portNode.SlaveConfig;
                    configUtil.DeletePeerPortConfig(config, device, portNode.PortData);
                }
            }
            catch
            { }
            finally
            {
                undo.EndCompoundAction();
                inUpdate = false;
                this.control.Unlock();
            }
        }

        /// <summary>
        /// Sets the port's neighbour to the given station and port. A cable delay of 600 is passed
        /// only when both this device and the peer found by name are IRT; in every other case,
        /// including a peer name not found in the config, null is passed.
        /// </summary>
        internal void UpdatePeerPort(TopologyConfigPortNode portNode, string peerStationName, ushort peerPortNr)
        {
            inUpdate = true;
            control.Lock();
            IUndoManager undo = APEnvironment.ObjectMgr.GetUndoManager(PrimaryProjectHandle);
            undo.BeginCompoundAction("PN Topo-Update");
            try
            {
                PNIOConfig config = portNode.TopoController.PNConfig;
                PNDevice device = portNode.SlaveConfig;

                uint? cableDelay = null;
                if (device.IsIRT)
                {
                    PNDevice peerDevice = config.FindDevice(peerStationName);
                    if (peerDevice != null && peerDevice.IsIRT)
                    {
                        cableDelay = 600;
                    }
                }

                configUtil.UpdatePeerPortConfig(config, device, portNode.PortData, peerStationName, peerPortNr, cableDelay);
            }
            catch
            { }
            finally
            {
                undo.EndCompoundAction();
                inUpdate = false;
                control.Unlock();
            }
        }

        /// <summary>
        /// Looks up a station in slaveDevices by name, ignoring case with the invariant culture,
        /// and returns the first match or null.
        /// </summary>
        internal SlaveConfig FindStation(string stationName)
        {
            var foundConfig = PNConfig.slaveDevices.Find(x => string.Equals(x.slaveCom.StationName, stationName, StringComparison.InvariantCultureIgnoreCase));
            return foundConfig;
        }

        /// <summary>
        /// Applies a topology scan to the configuration inside one undo step. Unlike the other
        /// writers it has no catch, so an exception reaches the caller after finally has closed the
        /// undo action and unlocked the control.
        /// </summary>
        internal void Import(List<TopoScanItem> items, List<PortData> controllerPorts)
        {
            var controller = APEnvironment.ConfigController.ConfigManager;
            int projectHandle = PrimaryProjectHandle;
            inUpdate = true;
            control.Lock();
            IUndoManager undo = APEnvironment.ObjectMgr.GetUndoManager(PrimaryProjectHandle);
            undo.BeginCompoundAction("PN Topo-Update");
            try
            {
                foreach (TopoScanItem item in items)
                {
                    var datas = item.pdData;

                    if (datas != null)
                    {
                        // The station name comes from the last pdData entry that carries a
                        // pdInterface; later entries overwrite earlier ones.
                        string stationName = string.Empty;
                        foreach (PDRealData data in datas)
                        {
                            if (data.pdInterface != null)
                            {
                                stationName = data.pdInterface.OwnStationName;
                            }
                        }

                        SlaveConfig config = this.FindStation(stationName);
                        if (config != null)
                        {
                            // First pass: a port whose scanned data lists no peer loses any
                            // configured peer, where configured means a non-zero port number or a
                            // non-empty station name. Ports absent from the scan are left as they
                            // are.
                            foreach (PDevConfig pdev in config.pdevs)
                            {
                                foreach (var port in pdev.ports)
                                {
                                    var realPort = this.FindPDPortData(datas, pdev.interfaceNr, port.PortNr);
                                    if (realPort != null)
                                    {
                                        if (realPort.peers == null || realPort.peers.Length == 0)
                                        {
                                            bool bDelete = port.peerPort != null && (port.peerPort.portNr != 0 || !string.IsNullOrEmpty(port.peerPort.StationName));
                                            if (bDelete)
                                            {
                                                configUtil.DeletePeerPortConfig(this.PNConfig, config, port);
                                            }
                                        }
                                    }
                                }
                            }

                            // Second pass: only the first scanned peer is used. The port is
                            // updated only when no peer is configured or when the port number or
                            // station name (ignoring case) differs.
                            foreach (PDevConfig pdev in config.pdevs)
                            {
                                foreach (var port in pdev.ports)
                                {
                                    var realPort = this.FindPDPortData(datas, pdev.interfaceNr, port.PortNr);
                                    if (realPort != null)
                                    {
                                        if (realPort.peers != null && realPort.peers.Length != 0)
                                        {
                                            var peer = realPort.peers[0];
                                            PeerPortConfig peerPortConfig = configUtil.ConvertPeerData(peer);
                                            if (peerPortConfig != null)
                                            {
                                                bool bUpdate = port.peerPort == null || port.peerPort.portNr != peerPortConfig.portNr || !string.Equals(port.peerPort.StationName, peerPortConfig.StationName, StringComparison.InvariantCultureIgnoreCase);
                                                if (bUpdate)
                                                {
                                                    // The scanned cable delay is passed on only when it
                                                    // is positive and either no peer is configured or
                                                    // the configured delay is smaller. For example,
                                                    // configured 400 and scanned 700 gives 700;
                                                    // configured 800 and scanned 700 gives null.
                                                    uint? cableDelay = null;
                                                    if (peerPortConfig.CableDelay > 0)
                                                    {
                                                        if (port.peerPort != null)
                                                        {
                                                            if (port.peerPort.CableDelay < peerPortConfig.CableDelay)
                                                            {
                                                                cableDelay = (uint)peerPortConfig.CableDelay;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            cableDelay = (uint)peerPortConfig.CableDelay;
                                                        }
                                                    }
                                                    configUtil.UpdatePeerPortConfig(this.PNConfig, config, port, peerPortConfig.StationName, peerPortConfig.portNr, cableDelay);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Controller ports are matched by number in controllerPorts. An entry without a
                // real peer clears a configured peer that has a non-empty station name. An entry
                // with a peer writes that peer when none is configured or when its port number or
                // station name differs, passing no cable delay. Configured ports missing from
                // controllerPorts are skipped.
                foreach (PDevConfig pdev in PNConfig.pdevs)
                {
                    foreach (PortData portData in pdev.ports)
                    {
                        var controllerPortData = controllerPorts.Find(p => p.PortNr == portData.PortNr);
                        if (controllerPortData != null)
                        {
                            bool hasRealPeer = controllerPortData.peerPort != null && (controllerPortData.peerPort.portNr != 0 || !string.IsNullOrEmpty(controllerPortData.peerPort.StationName));
                            if (!hasRealPeer)
                            {
                                bool bDelete = (portData.peerPort != null && !string.IsNullOrEmpty(portData.peerPort.StationName));
                                if (bDelete)
                                {
                                    configUtil.DeletePeerPortConfig(this.PNConfig, this.PNConfig, controllerPortData);
                                }
                            }
                            else
                            {
                                bool bUpdate = portData.peerPort == null || (controllerPortData.peerPort.portNr != portData.peerPort.portNr || !string.Equals(controllerPortData.peerPort.StationName, portData.peerPort.StationName, StringComparison.InvariantCultureIgnoreCase));
                                if (bUpdate)
                                {
                                    configUtil.UpdatePeerPortConfig(this.PNConfig, this.PNConfig, controllerPortData, controllerPortData.peerPort.StationName, controllerPortData.peerPort.portNr, null);
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                undo.EndCompoundAction();
                inUpdate = false;
                control.Unlock();
            }
        }

        /// <summary>
        /// Splits each subslot into its top nibble, bits 8 to 11 and its low byte, and returns the
        /// first entry whose top nibble is 0x8000 or 0x9000 and whose other parts match interfaceNr
        /// and portNr. For example, 0x8102 gives 0x8000, 1 and 2, which matches interface 1 port 2.
        /// Entries without portData are skipped, and no match returns null.
        /// </summary>
        private PDPortDataReal FindPDPortData(List<PDRealData> pdDatas, ushort interfaceNr, ushort portNr)
        {
            foreach (var portData in pdDatas)
            {
                var pdPortData = portData.portData;
                if (pdPortData != null)
                {
                    ushort slotNr = (ushort)((pdPortData.subslot & 0xf000));
                    ushort api = (ushort)((pdPortData.subslot & 0x0f00) >> 8);
                    ushort port = (ushort)((pdPortData.subslot & 0x00ff));
                    if (slotNr == 0x8000 || slotNr == 0x9000)
                    {
                        if (api == interfaceNr)
                        {
                            if (port == portNr)
                            {
                                return pdPortData;
                            }
                        }
                    }
                }
            }
            return null;
        }
    }

}
