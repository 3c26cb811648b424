using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ProfinetIO.Data;

namespace PELTELOR.ElreVia.ProfinetIO.Config
{
    /// <summary>
    /// A PROFINET station of the configuration (the controller or an IO device) as its device object
    /// holds it: the parameters of its PROFINET connector give the station name, the RT class and,
    /// per port (parameter id = port subslot 0x8IPP: interface I, port PP), the configured peer.
    /// </summary>
    internal class PNDevice : PNIODevice
    {
        internal const long StationNameID = 10;
        internal const long IPAddressID = 12;
        internal const long SubnetMaskID = 13;
        internal const long RTClassID = 30;
        internal const long ReductionRatioID = 31;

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

        /// <summary>An IP address or mask of a parameter ("192.168.0.1"); zeros where the parameter is missing or holds none.</summary>
        protected byte[] Address(long lId)
        {
            System.Net.IPAddress address;
            return System.Net.IPAddress.TryParse(Text(lId) ?? string.Empty, out address) && address.GetAddressBytes().Length == 4 ? address.GetAddressBytes() : new byte[4];
        }

        protected ushort Number(long lId) => ushort.Parse(parameters.GetParameter(lId)?.Value ?? "0");
    }

    /// <summary>A station, module or submodule of a controller's configuration: its object in the project.</summary>
    internal abstract class PNIODevice
    {
        internal Guid guid;

        internal Guid Guid => guid;
    }

    /// <summary>The controller's configuration: its own station and the IO devices below it.</summary>
    internal class PNIOConfig : PNDevice
    {
        internal PNDevice masterConfig;
        internal List<SlaveConfig> slaveDevices = new List<SlaveConfig>();
        /// <summary>The stations, modules and submodules of the configuration by the guid of their object.</summary>
        internal Dictionary<Guid, PNIODevice> index = new Dictionary<Guid, PNIODevice>();
        /// <summary>The controller's own address and the subnet mask that its devices get (parameters 12 and 13).</summary>
        internal byte[] IPAddress;
        internal byte[] DefaultSlaveSubnetMask;
        /// <summary>The reload of the project's configurations this one was built at.</summary>
        internal uint refreshCount;

        internal PNIOConfig(IDeviceObject device, IConnector connector) : base(device, connector)
        {
            masterConfig = this;
            IPAddress = Address(IPAddressID);
            DefaultSlaveSubnetMask = Address(SubnetMaskID);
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
        /// <summary>The device access point: slot 0, the ident number of the device's description.</summary>
        internal ModuleIdent module;
        internal List<ModuleConfig> moduleDevices = new List<ModuleConfig>();
        /// <summary>The submodules of the device access point itself.</summary>
        internal List<SubmoduleConfig> submoduleDevices = new List<SubmoduleConfig>();

        internal SlaveConfig(IDeviceObject device, IConnector connector) : base(device, connector)
        {
            slaveParams = new SlaveParams { ReductionRatio = Number(ReductionRatioID) };
            slaveCom = new SlaveCom { StationName = StationName, IPAddress = Address(IPAddressID), SubnetMask = Address(SubnetMaskID) };
            module = new ModuleIdent { identNr = Util.DevdescUtil.GetIdentNr(Util.DevdescUtil.Repository.GetDevice(device.DeviceIdentification)) };
        }
    }

    /// <summary>How the controller reaches an IO device.</summary>
    internal class SlaveCom
    {
        internal string StationName;
        internal byte[] IPAddress;
        internal byte[] SubnetMask;
    }

    /// <summary>A module of an IO device: its slot and ident number, its submodules.</summary>
    internal class ModuleConfig : PNIODevice
    {
        internal ModuleIdent module;
        internal List<SubmoduleConfig> submoduleDevices = new List<SubmoduleConfig>();
    }

    internal class ModuleIdent
    {
        internal ushort slotNumber;
        internal uint identNr;
    }

    /// <summary>A submodule: its subslot and ident number.</summary>
    internal class SubmoduleConfig : PNIODevice
    {
        internal SubmoduleIdent submodule;
    }

    internal class SubmoduleIdent
    {
        internal ushort subslotNumber;
        internal uint identNr;
    }

    internal class SlaveParams
    {
        internal ushort ReductionRatio;
    }
}
