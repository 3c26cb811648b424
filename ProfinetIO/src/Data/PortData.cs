using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.ProfinetIO.Data
{
    /// <summary>The ports of one interface of a station.</summary>
    internal class PDevConfig
    {
        internal ushort interfaceNr;
        internal List<PortData> ports = new List<PortData>();
    }

    /// <summary>A port (its subslot) and the peer configured for it (none where no peer station is set).</summary>
    internal class PortData
    {
        internal ushort portSubmoduleNr;
        internal PeerPortConfig peerPort;

        internal PortData(IParameter port)
        {
            portSubmoduleNr = (ushort)port.Id;
            string stationName = port.SubElements["PeerStation"].Value.Trim('\'');
            if (stationName.Length > 0)
                peerPort = new PeerPortConfig { StationName = stationName, portNr = ushort.Parse(port.SubElements["PeerPort"].Value), CableDelay = int.Parse(port.SubElements["CableDelay"].Value) };
        }

        internal ushort PortNr => (ushort)(portSubmoduleNr & 0xFF);

        internal string PeerStationName => peerPort?.StationName;

        internal ushort PeerPortNr => peerPort?.portNr ?? 0;
    }

    internal class PeerPortConfig
    {
        internal string StationName;
        internal ushort portNr;
        internal int CableDelay;
    }
}
