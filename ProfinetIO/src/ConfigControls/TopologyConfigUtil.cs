using System.Linq;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ProfinetIO.Config;
using PELTELOR.ElreVia.ProfinetIO.Data;
using PELTELOR.ElreVia.ProfinetIO.PNStructures;

namespace PELTELOR.ElreVia.ProfinetIO.ConfigControls
{
    /// <summary>Writes a port's peer into its station's device object (the port's parameter: PeerStation, PeerPort, CableDelay).</summary>
    class TopologyConfigUtil
    {
        internal void UpdatePeerPortConfig(PNIOConfig config, PNDevice device, PortData port, string peerStationName, ushort peerPortNr, uint? cableDelay)
        {
            int nProjectHandle = APEnvironment.Engine.Projects.PrimaryProject.Handle;
            IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToModify(nProjectHandle, device.guid);
            IConnector connector = ((IDeviceObject)mo.Object).Connectors.Cast<IConnector>().First(c => c.ConnectorId == device.connectorId);
            IParameter parameter = connector.HostParameterSet.GetParameter(port.portSubmoduleNr);
            parameter.SubElements["PeerStation"].Value = "'" + peerStationName + "'";
            parameter.SubElements["PeerPort"].Value = peerPortNr.ToString();
            if (cableDelay.HasValue)
                parameter.SubElements["CableDelay"].Value = cableDelay.Value.ToString();
            APEnvironment.ObjectMgr.SetObject(mo, true, null);
        }

        /// <summary>The port is wired to no peer any more.</summary>
        internal void DeletePeerPortConfig(PNIOConfig config, PNDevice device, PortData port)
        {
            UpdatePeerPortConfig(config, device, port, string.Empty, 0, 0);
        }

        /// <summary>The peer that a port sees as it is configured; null when its port id is no "port-NNN".</summary>
        internal PeerPortConfig ConvertPeerData(PeerData peer)
        {
            ushort portNr;
            if (peer.PeerPortID == null || !peer.PeerPortID.StartsWith("port-") || !ushort.TryParse(peer.PeerPortID.Substring(5), out portNr))
                return null;
            return new PeerPortConfig { StationName = peer.PeerChassisID, portNr = portNr, CableDelay = (int)peer.LineDelay };
        }
    }
}
