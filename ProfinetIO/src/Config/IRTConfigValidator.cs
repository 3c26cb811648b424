/*
 * Checks the port topology of an IRT configuration, and adds results only when at least one slave
 * is marked IRT. Validate builds trees of StationNode objects over the controller and the IRT
 * slaves. A tree is rooted at the controller when it has PDEV data, and otherwise at the first
 * device whose first PDEV has a port wired to the master's port 1. Any device left outside those
 * trees is flagged. CheckStationPDPortData then walks each tree depth-first and writes reduction
 * ratio, cable delay and peer-consistency errors for every port into the shared result list.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ProfinetIO.Data;

namespace PELTELOR.ElreVia.ProfinetIO.Config
{
    internal class IRTConfigValidator : TopologyValidatorBase
    {
        internal override void Validate(PNIOConfig pnConfig, List<ValidationResult> validationResults)
        {
            bool bIRTOperation = false;
            List<PNDevice> irtSlaves = new List<PNDevice>();
            foreach (SlaveConfig so in pnConfig.slaveDevices)
            {
                if (so.IsIRT)
                {
                    bIRTOperation = true;
                    irtSlaves.Add(so);
                }
            }

            // With no IRT slave the method returns without adding any result.
            if (bIRTOperation)
            {
                // PNDevices limits the peer lookup in CreateStationNode, so trees only grow
                // through the controller and IRT slaves. A link to a non-IRT slave is not
                // followed. The list must be assigned before the first CreateStationNode call.
                PNDevices = new List<PNDevice>();
                PNDevices.Add(pnConfig);
                PNDevices.AddRange(irtSlaves);

                // addedSlaves records every device already placed in a tree, so a device gets a
                // node only once and links pointing back do not loop.
                List<PNDevice> addedSlaves = new List<PNDevice>();
                List<StationNode> stationNodes = new List<StationNode>();
                if (pnConfig.pdevs.Count > 0)
                {
                    StationNode station = CreateStationNode(pnConfig, addedSlaves);
                    stationNodes.Add(station);
                }
                else
                {
                    // Without controller PDEV data, the root is the first device in PNDevices
                    // order whose first PDEV has a port naming the master station as peer
                    // (case-insensitive) with peer port 1. The controller entry is passed over
                    // here because its PDEV list is empty in this branch.
                    PNDevice irtStationSlave = null;

                    foreach (PNDevice so in PNDevices)
                    {
                        List<PDevConfig> pdevList = so.pdevs;
                        if (pdevList.Count > 0)
                        {
                            PortData portData = pdevList[0].ports.Find(x => string.Equals(x.PeerStationName, pnConfig.masterConfig.StationName, StringComparison.InvariantCultureIgnoreCase) && x.PeerPortNr == 1);
                            if (portData != null)
                            {
                                irtStationSlave = so;
                                break;
                            }
                        }

                    }

                    if (irtStationSlave != null)
                    {
                        StationNode station = CreateStationNode(irtStationSlave, addedSlaves);
                        stationNodes.Add(station);
                    }
                    else
                    {
                        // No root was found, so the error goes to the controller's guid. Every
                        // device then falls through to the unreached-device loop below and gets
                        // its own error.
                        string msg = "IRT-Topology: No IRT-device linked to master !";
                        ValidationResult result = new ValidationResult(pnConfig.guid, msg, ValidationPos.None);
                        validationResults.Add(result);

                    }
                }

                // Any device not reached yet becomes the root of its own tree, so its ports are
                // still checked, and it gets a not-linked error. For example, with IRT slaves A
                // and B where only A is reachable through peer links, B gets one error and its own
                // tree.
                foreach (PNDevice sc in PNDevices)
                {
                    if (!addedSlaves.Contains(sc))
                    {
                        StationNode station = CreateStationNode(sc, addedSlaves);
                        stationNodes.Add(station);

                        string msg = "IRT-Topology: device not linked to IRT domain";
                        ValidationResult result = new ValidationResult(station.slaveConfig.guid, msg, ValidationPos.None);
                        validationResults.Add(result);
                    }
                }

                // Each root is checked once; the recursion inside CheckStationPDPortData covers
                // its subtree.
                foreach (StationNode station in stationNodes)
                {
                    CheckStationPDPortData(pnConfig, validationResults, station);
                }
            }
        }
        private static void CheckStationPDPortData(PNIOConfig pnConfig, List<ValidationResult> validationResults, StationNode stationNode)
        {
            // Cable delay checks stay on for any PNDevice that is not a SlaveConfig; for a
            // SlaveConfig they follow its IsIRT flag.
            bool bCheckCableDelay = true;
            if (stationNode.slaveConfig is SlaveConfig)
            {
                SlaveConfig sc = stationNode.slaveConfig as SlaveConfig;
                bCheckCableDelay = sc.IsIRT;

                // For IRT slaves a reduction ratio above 16 is an error, while 16 itself passes.
                if (bCheckCableDelay && sc.slaveParams.ReductionRatio > 16)
                {
                    ValidationResult result = new ValidationResult(stationNode.slaveConfig.guid, "IRT-Config: Reduction Ratio > 16 not allowed", ValidationPos.ReductionRatio);
                    validationResults.Add(result);
                }
            }

            foreach (PortNode port in stationNode.ports)
            {
                PeerPortConfig peerPortConfig = port.portData.peerPort;
                if (peerPortConfig != null)
                {
                    ushort portNr = port.portData.PortNr;
                    // A named peer is checked from this side. An empty peer name goes to the else
                    // branch, which looks for ports elsewhere that claim this port.
                    if (!string.IsNullOrEmpty(peerPortConfig.StationName))
                    {
                        List<PNDevice> scList = new List<PNDevice>();
                        scList.Add(pnConfig);
                        scList.AddRange(pnConfig.slaveDevices);
                        // The peer is searched among the controller and all slaves, not only
                        // PNDevices, so a non-IRT peer is found here and leaves bPeerIRTConfigured
                        // false.
                        PNDevice peerStation = scList.Find(x => string.Equals(x.StationName, peerPortConfig.StationName, StringComparison.InvariantCultureIgnoreCase));

                        bool bPeerIRTConfigured = peerStation != null && peerStation.IsIRT;
                        bool bCableDelayError = false;

                        // A zero cable delay only counts when both ends take part in IRT. The flag
                        // set below keeps the later mismatch check from reporting the same port a
                        // second time.
                        if (peerPortConfig.CableDelay == 0 & bCheckCableDelay && bPeerIRTConfigured)
                        {
                            string msg = string.Format("IRT-Config: no Cable Delay defined for port-{0:000}",
                                                        portNr);
                            ValidationResult result = new ValidationResult(stationNode.slaveConfig.guid, msg, port.portData.portSubmoduleNr, ValidationPos.CableDelay);
                            validationResults.Add(result);
                            bCableDelayError = true;
                        }

                        // FindPort skips this station's own guid and reads only the first PDEV of
                        // the peer device.
                        PortData peerPort = FindPort(pnConfig, stationNode.slaveConfig.guid, peerPortConfig.StationName, peerPortConfig.portNr);
                        // A missing peer port is not reported when the peer name equals the
                        // master's station name.
                        if (peerPort == null && !string.Equals(peerPortConfig.StationName, pnConfig.masterConfig.StationName, StringComparison.InvariantCultureIgnoreCase))
                        {
                            string msg = string.Format("IRT-Config: Peer-Config of port-{0:000} inconsistent: peer '{1}.port-{2:000}' does not exist",
                                                        portNr, peerPortConfig.StationName, peerPortConfig.portNr);
                            ValidationResult result = new ValidationResult(stationNode.slaveConfig.guid, msg, port.portData.portSubmoduleNr, ValidationPos.PeerStation);
                            validationResults.Add(result);
                        }
                        else if (peerPort != null)
                        {
                            // The link must agree in both directions. If port 2 of A names
                            // B.port-1, then B's port 1 must name A with peer port 2. Otherwise
                            // the message says whether B's port names no peer or a different one.
                            if (peerPort.PeerPortNr != portNr || !string.Equals(peerPort.PeerStationName, stationNode.slaveConfig.StationName, StringComparison.InvariantCultureIgnoreCase))
                            {
                                string msg = string.Empty;
                                if (string.IsNullOrEmpty(peerPort.PeerStationName))
                                {
                                    msg = string.Format("IRT-Config: Peer-Config of port-{0:000} inconsistent: '{1}.port-{2:000}' references no peer",
                                                                                portNr, peerPortConfig.StationName, peerPortConfig.portNr);
                                }
                                else
                                {
                                    msg = string.Format("IRT-Config: Peer-Config of port-{0:000} inconsistent: '{1}.port-{2:000}' references different peer",
                                                                                portNr, peerPortConfig.StationName, peerPortConfig.portNr);
                                }

                                ValidationResult result = new ValidationResult(stationNode.slaveConfig.guid, msg, port.portData.portSubmoduleNr, ValidationPos.PeerStation);
                                validationResults.Add(result);
                            }
                            else if (!bCableDelayError && peerPort.peerPort != null && peerPort.peerPort.CableDelay != peerPortConfig.CableDelay)
                            {
                                // This is reached only for a link that agrees both ways and had no
                                // earlier cable delay error. Both ends must carry the same cable
                                // delay, so for example 20 against 25 is reported.
                                string msg = string.Format("IRT-Config: different Cable Delay defined for port-{0:000}",
                                                            portNr);
                                ValidationResult result = new ValidationResult(stationNode.slaveConfig.guid, msg, port.portData.portSubmoduleNr, ValidationPos.CableDelay);
                                validationResults.Add(result);
                            }
                        }
                    }
                    else
                    {
                        PNDevice slave = null;
                        // The peer name is empty, so this looks for any port on the controller or
                        // a slave that names this station and port number. If that device is IRT
                        // and this station is checked, the one-sided link is reported.
                        PortData referencingPort = FindReferencingPort(pnConfig, stationNode.slaveConfig.StationName, portNr, out slave);
                        if (referencingPort != null && slave != null)
                        {
                            if (bCheckCableDelay && slave.IsIRT)
                            {
                                string msg = string.Format("IRT-Config: Peer-Config of port-{0:000} inconsistent: peer of '{1}.port-{2:000}'",
                                                                                portNr, slave.StationName, referencingPort.PortNr);
                                ValidationResult result = new ValidationResult(stationNode.slaveConfig.guid, msg, port.portData.portSubmoduleNr, ValidationPos.PeerStation);
                                validationResults.Add(result);
                            }
                        }
                    }
                }

                // Recursion follows only the peer subtrees that CreateStationNode linked; the tree
                // has no cycles, so each station node is visited once.
                if (port.peerStationNode != null)
                {
                    CheckStationPDPortData(pnConfig, validationResults, port.peerStationNode);
                }

            }
        }

    }
}
