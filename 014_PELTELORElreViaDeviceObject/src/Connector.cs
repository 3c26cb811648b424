using System;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A connector of a device: a bus interface that the device offers (Parent) or plugs into (Child),
    /// with the parameters of its host.
    /// </summary>
    public class Connector : IConnector5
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

        /// <summary>One adapter: the devices plugged into this connector (see ConnectorAdapter).</summary>
        public IAdapterList Adapters => new ConnectorAdapter(this);

        public IParameterSet HostParameterSet { get; }

        /// <summary>The descriptions read here carry no custom items.</summary>
        public ICustomItemList CustomItems => null;

        public bool NeedsBusCycle { get; set; }

        public Guid BusCycleTaskGuid { get; set; }

        /// <summary>The connector's driver: the descriptions read here give it no libraries and no bus scan.</summary>
        public IDriverInfo DriverInfo { get; } = new DriverInfo();
        public string IoUpdateTask { get; set; }

        /// <summary>The device that this connector's device is plugged into: the device object above it in the project.</summary>
        public IDeviceObject GetHost()
        {
            IMetaObject meta = _device.MetaObject;
            if (meta == null || meta.ParentObjectGuid == Guid.Empty)
                return null;
            return SystemInstances.ObjectMgr.GetObjectToRead(meta.ProjectHandle, meta.ParentObjectGuid).Object as IDeviceObject;
        }

        /// <summary>An iterator over the device tree that starts at this connector.</summary>
        public IIoModuleIterator CreateModuleIterator()
        {
            return new IoModuleIterator(this);
        }

        public IDeviceObject GetDeviceObject()
        {
            return _device;
        }
    }
}
