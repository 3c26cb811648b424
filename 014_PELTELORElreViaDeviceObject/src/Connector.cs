using System;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A connector of a device: a bus interface that the device offers (Parent) or plugs into (Child),
    /// with the parameters of its host.
    /// </summary>
    public class Connector : IConnector
    {
        private readonly DeviceObject _device;

        internal Connector(DeviceObject device, int nConnectorId, ConnectorRole role, int nModuleType, string stInterface, string stVisibleName, int nHostPath)
        {
            _device = device;
            ConnectorId = nConnectorId;
            ConnectorRole = role;
            ModuleType = nModuleType;
            Interface = stInterface;
            VisibleInterfaceName = string.IsNullOrEmpty(stVisibleName) ? stInterface : stVisibleName;
            HostPath = nHostPath;
            HostParameterSet = new ParameterSet(device, nConnectorId);
        }

        public int ModuleType { get; }

        public string Interface { get; }

        public string VisibleInterfaceName { get; }

        public int ConnectorId { get; }

        public int HostPath { get; }

        public ConnectorRole ConnectorRole { get; }

        public bool IsExplicit => false;

        /// <summary>This device object keeps no adapters of its own.</summary>
        public IAdapterList Adapters => null;

        public IParameterSet HostParameterSet { get; }

        /// <summary>The descriptions read here carry no custom items.</summary>
        public ICustomItemList CustomItems => null;

        public bool NeedsBusCycle { get; set; }

        public Guid BusCycleTaskGuid { get; set; }

        public IDeviceObject GetDeviceObject()
        {
            return _device;
        }
    }
}
