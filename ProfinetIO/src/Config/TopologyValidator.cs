/*
 * Checks that peer links between ports agree in both directions, for the controller and every
 * slave regardless of RT class. Validate fills the inherited PNDevices list and builds trees with
 * CreateStationNode, first from the controller when it has PDEV data and then from each device not
 * yet placed. It hands every root to CheckStationPDPortData, which recurses through linked peer
 * stations. Unlike the IRT check, it reports no unreached devices, cable delays or reduction
 * ratios.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ProfinetIO.Data;

namespace PELTELOR.ElreVia.ProfinetIO.Config
{
    internal class TopologyValidator : TopologyValidatorBase
    {
        internal override void Validate(PNIOConfig pnConfig, List<ValidationResult> validationResults)
        {
            PNDevices = new List<PNDevice>();
            PNDevices.Add(pnConfig);
            PNDevices.AddRange(pnConfig.slaveDevices);

            List<PNDevice> addedSlaves = new List<PNDevice>();
            List<StationNode> stationNodes = new List<StationNode>();
            if (pnConfig.pdevs.Count > 0)
            {
                StationNode station = CreateStationNode(pnConfig, addedSlaves);
                stationNodes.Add(station);
            }

            // Devices not placed by an earlier tree become roots of their own, so their ports are
            // checked too.
            foreach (PNDevice sc in PNDevices)
            {
                if (!addedSlaves.Contains(sc))
                {
                    StationNode station = CreateStationNode(sc, addedSlaves);
                    stationNodes.Add(station);
                }
            }

            foreach (StationNode station in stationNodes)
            {
                CheckStationPDPortData(pnConfig, validationResults, station);
            }
        }
        private void CheckStationPDPortData(PNIOConfig pnConfig, List<ValidationResult> validationResults, StationNode stationNode)
        {
            foreach (PortNode port in stationNode.ports)
            {
                PeerPortConfig peerPortConfig = port.portData.peerPort;
                if (peerPortConfig != null)
                {
                    ushort portNr = port.portData.PortNr;
                    if (!string.IsNullOrEmpty(peerPortConfig.StationName))
                    {
                        PortData peerPort = FindPort(pnConfig, stationNode.slaveConfig.guid, peerPortConfig.StationName, peerPortConfig.portNr);
                        // A mismatch is reported when the far port's peer port number differs, or
                        // when it names a different station. An empty station name on the far side
                        // alone is not an error. For example, A.port-2 pointing to B.port-1 passes
                        // when B.port-1 names no station but has peer port 2.
                        if (peerPort != null &&
                            (peerPort.PeerPortNr != portNr || (!string.IsNullOrEmpty(peerPort.PeerStationName) && !string.Equals(peerPort.PeerStationName, stationNode.slaveConfig.StationName, StringComparison.InvariantCultureIgnoreCase))))
                        {
                            string msg = string.Format("Peer-Config of port-{0:000} inconsistent: '{1}.port-{2:000}' references different peer",
                                                        portNr, peerPortConfig.StationName, peerPortConfig.portNr);
                            ValidationResult result = new ValidationResult(stationNode.slaveConfig.guid, msg, port.portData.portSubmoduleNr, ValidationPos.PeerStation);
                            validationResults.Add(result);
                        }
                    }
                }

                if (port.peerStationNode != null)
                {
                    CheckStationPDPortData(pnConfig, validationResults, port.peerStationNode);
                }

            }
        }
    }
}
