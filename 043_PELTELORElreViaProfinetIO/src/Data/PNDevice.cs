using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.ProfinetIO.Data
{
    /// <summary>
    /// A PROFINET station of the configuration (the controller or an IO device) as its device object
    /// holds it: the parameters of its PROFINET connector give the station name, the RT class and,
    /// per port (parameter id = port subslot 0x8IPP: interface I, port PP), the configured peer.
    /// </summary>
    internal class PNDevice
    {
        internal const long StationNameID = 10;
        internal const long RTClassID = 30;
        internal const long ReductionRatioID = 31;

        internal Guid guid;
        internal string deviceName;
        internal List<PDevConfig> pdevs = new List<PDevConfig>();
        internal ushort rtClass;
        internal int connectorId;
        protected IParameterSet parameters;

        internal PNDevice(IDeviceObject device, IConnector connector)
        {
            guid = device.MetaObject.ObjectGuid;
            deviceName = device.MetaObject.Name;
            connectorId = connector.ConnectorId;
            parameters = connector.HostParameterSet;
            string stationName = Text(StationNameID);
            StationName = string.IsNullOrEmpty(stationName) ? deviceName : stationName;
            rtClass = Number(RTClassID);
            foreach (IParameter port in parameters.Cast<IParameter>().Where(p => (p.Id & 0xF000) == 0x8000 && p.HasSubElements))
            {
                ushort interfaceNr = (ushort)((port.Id & 0x0F00) >> 8);
                PDevConfig pdev = pdevs.Find(x => x.interfaceNr == interfaceNr);
                if (pdev == null)
                    pdevs.Add(pdev = new PDevConfig { interfaceNr = interfaceNr });
                pdev.ports.Add(new PortData(port));
            }
        }

        internal string StationName { get; private set; }

        /// <summary>RT class 3 is IRT.</summary>
        internal bool IsIRT => rtClass == 3;

        protected string Text(long lId) => parameters.GetParameter(lId)?.Value.Trim('\'');

        protected ushort Number(long lId) => ushort.Parse(parameters.GetParameter(lId)?.Value ?? "0");
    }

    /// <summary>The controller's configuration: its own station and the IO devices below it.</summary>
    internal class PNIOConfig : PNDevice
    {
        internal PNDevice masterConfig;
        internal List<SlaveConfig> slaveDevices = new List<SlaveConfig>();
        /// <summary>The reload of the project's configurations this one was built at.</summary>
        internal uint refreshCount;

        internal PNIOConfig(IDeviceObject device, IConnector connector) : base(device, connector)
        {
            masterConfig = this;
        }

        /// <summary>The controller or the IO device of that station name; null when none has it.</summary>
        internal PNDevice FindDevice(string stationName)
        {
            return new PNDevice[] { this }.Concat(slaveDevices).FirstOrDefault(x => string.Equals(x.StationName, stationName, StringComparison.InvariantCultureIgnoreCase));
        }
    }

    internal class SlaveConfig : PNDevice
    {
        internal SlaveParams slaveParams;
        internal SlaveCom slaveCom;

        internal SlaveConfig(IDeviceObject device, IConnector connector) : base(device, connector)
        {
            slaveParams = new SlaveParams { ReductionRatio = Number(ReductionRatioID) };
            slaveCom = new SlaveCom { StationName = StationName };
        }
    }

    /// <summary>How the controller reaches an IO device.</summary>
    internal class SlaveCom
    {
        internal string StationName;
    }

    internal class SlaveParams
    {
        internal ushort ReductionRatio;
    }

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
