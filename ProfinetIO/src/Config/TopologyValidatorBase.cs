/*
 * Provides the shared parts of the topology checks: a device list, lookups over the controller and
 * its slaves, and a tree of station and port nodes built by following configured peer links.
 * Subclasses assign PNDevices and then call CreateStationNode. It recurses depth-first into each
 * peer station that is found in PNDevices and not yet placed, and marks devices in the caller's
 * addedSlaves list. The static finders search the controller first and then the slaves in list
 * order, return the first match, and read only a device's first PDEV.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ProfinetIO.Data;

namespace PELTELOR.ElreVia.ProfinetIO.Config
{
    internal class TopologyValidatorBase : Validator<PNIOConfig>
    {
        /// <summary>
        /// This is null until a subclass assigns it. CreateStationNode calls Find on it, so it must
        /// be set first, and its contents decide which peers a tree may grow into.
        /// </summary>
        protected List<PNDevice> PNDevices;

        /// <summary>
        /// The base version adds no results; subclasses override it with their own checks.
        /// </summary>
        internal override void Validate(PNIOConfig pnConfig, List<ValidationResult> validationResults)
        {

        }

        /// <summary>
        /// Returns the first port, in the first PDEV of the controller or a slave, whose peer is
        /// the given station (case-insensitive) and port number, and outputs the device that owns
        /// it. Both are null when nothing matches.
        /// </summary>
        protected static PortData FindReferencingPort(PNIOConfig pnConfig, string stationName, ushort portNr, out PNDevice referencingSlave)
        {
            List<PNDevice> scList = new List<PNDevice>();
            scList.Add(pnConfig);
            scList.AddRange(pnConfig.slaveDevices);

            foreach (PNDevice so in scList)
            {
                List<PDevConfig> pdevList = so.pdevs;
                if (pdevList.Count > 0)
                {
                    PortData portData = pdevList[0].ports.Find(x => string.Equals(x.PeerStationName, stationName, StringComparison.InvariantCultureIgnoreCase) && x.PeerPortNr == portNr);
                    if (portData != null)
                    {
                        referencingSlave = so;
                        return portData;
                    }
                }
            }

            referencingSlave = null;
            return null;
        }


        /// <summary>
        /// Finds port portNr on the device named stationName and skips the device whose guid is
        /// ownStation, so a station never matches itself. If several devices share the name, the
        /// first one that has the port wins.
        /// </summary>
        protected static PortData FindPort(PNIOConfig pnConfig, Guid ownStation, string stationName, ushort portNr)
        {
            List<PNDevice> scList = new List<PNDevice>();
            scList.Add(pnConfig);
            scList.AddRange(pnConfig.slaveDevices);

            foreach (PNDevice so in scList)
            {
                if (so.guid != ownStation && string.Equals(so.StationName, stationName, StringComparison.InvariantCultureIgnoreCase))
                {
                    List<PDevConfig> pdevList = so.pdevs;
                    if (pdevList.Count > 0)
                    {
                        PortData pdevPortData = pdevList[0].ports.Find(x => x.PortNr == portNr);
                        if (pdevPortData != null)
                        {
                            return pdevPortData;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// slaveConfig is added to addedSlaves before its ports are walked, so a peer that points
        /// back is already marked and is skipped. For example, controller C port 1 to S1, with S1
        /// port 1 back to C and port 2 to S2, yields C → S1 → S2 without a loop.
        /// </summary>
        protected StationNode CreateStationNode(PNDevice slaveConfig, List<PNDevice> addedSlaves)
        {
            StationNode station = new StationNode(slaveConfig);
            addedSlaves.Add(slaveConfig);
            foreach (PDevConfig pdevConfig in slaveConfig.pdevs)
            {
                foreach (PortData portData in pdevConfig.ports)
                {
                    PortNode port = new PortNode(slaveConfig, portData);
                    station.ports.Add(port);

                    PeerPortConfig peerPortCfg = portData.peerPort;
                    if (peerPortCfg != null)
                    {
                        PNDevice peerStation = PNDevices.Find(x => string.Equals(x.StationName, peerPortCfg.StationName, StringComparison.InvariantCultureIgnoreCase));
                        if (peerStation != null && !addedSlaves.Contains(peerStation))
                        {
                            // The peer subtree is built before its port is looked up. Only when
                            // that port exists on interface 0 is the subtree hung under this port.
                            StationNode peerStationNode = CreateStationNode(peerStation, addedSlaves);
                            PortData peerPort = FindPort(peerStation, 0, peerPortCfg.portNr);
                            if (peerPort != null)
                            {
                                port.peerStationNode = peerStationNode;
                                addedSlaves.Add(peerStation);
                            }
                        }

                    }
                }
            }

            return station;
        }

        /// <summary>
        /// Unlike the static FindPort, this scans every PDEV of the device and takes the first port
        /// with the number on a PDEV whose interfaceNr matches.
        /// </summary>
        private PortData FindPort(PNDevice peerSlaveConfig, ushort interfaceNr, ushort portNr)
        {

            foreach (PDevConfig pdev in peerSlaveConfig.pdevs)
            {
                if (pdev.interfaceNr == interfaceNr)
                {
                    foreach (PortData port in pdev.ports)
                    {
                        if (port.PortNr == portNr)
                        {
                            return port;
                        }
                    }
                }
            }
            return null;
        }


        /// <summary>
        /// Represents one device in a topology tree, with a PortNode for each port of all its
        /// PDEVs.
        /// </summary>
        protected class StationNode
        {
            internal PNDevice slaveConfig;
            internal List<PortNode> ports = new List<PortNode>();

            internal StationNode(PNDevice slaveConfig)
            {
                this.slaveConfig = slaveConfig;
            }
        }

        /// <summary>
        /// peerStationNode is the subtree reached through this port. It stays null when the peer
        /// was not found, was already placed, or lacked the named port.
        /// </summary>
        protected class PortNode
        {
            internal PNDevice slaveConfig;
            internal PortData portData;
            internal StationNode peerStationNode;

            internal PortNode(PNDevice slaveConfig, PortData portData)
            {
                this.slaveConfig = slaveConfig;
                this.portData = portData;
            }

        }



    }
}
