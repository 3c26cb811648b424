// Stand-in for the device on the bus: the modules that a bus master reports on a scan are those its
// connector's parameter "SimulatedBus" lists, one a ';', each as "ID:HEXBYTES" (the raw data of the
// module's parameter ID, for example "256:050F3E7A"); the first data byte is the module's address.
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceScan
{
    internal static class SimulatedBus
    {
        private const string ParameterName = "SimulatedBus";

        /// <summary>The bus parameter of the device's first connector of that module type (any type for -1); null when it has none.</summary>
        internal static IParameter Find(IDeviceObject device, int nModuleType)
        {
            return device?.Connectors.Cast<IConnector>().Where(c => nModuleType < 0 || c.ModuleType == nModuleType)
                .Select(c => c.HostParameterSet.Cast<IParameter>().FirstOrDefault(p => p.Identifier == ParameterName)).FirstOrDefault(p => p != null);
        }

        /// <summary>The modules on the bus: per module its parameter id and raw data.</summary>
        internal static List<KeyValuePair<long, byte[]>> Read(IParameter bus)
        {
            return bus.Value.Trim('\'').Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(m => m.Trim().Split(':'))
                .Select(m => new KeyValuePair<long, byte[]>(long.Parse(m[0]), Enumerable.Range(0, m[1].Length / 2).Select(i => Convert.ToByte(m[1].Substring(2 * i, 2), 16)).ToArray()))
                .ToList();
        }

        internal static void Write(IParameter bus, List<KeyValuePair<long, byte[]>> modules)
        {
            bus.Value = "'" + string.Join(";", modules.Select(m => m.Key + ":" + BitConverter.ToString(m.Value).Replace("-", string.Empty))) + "'";
        }
    }
}
