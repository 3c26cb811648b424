using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// A connector of a device: a bus interface that the device offers (Parent) or plugs into (Child),
    /// with the parameters of its host.
    /// </summary>
    public class Connector : IConnector10, IIoProvider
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

        public IParameterSet HostParameterSet { get; private set; }

        /// <summary>A copy of this connector, its host parameters and settings, for the device.</summary>
        internal Connector CopyTo(DeviceObject device)
        {
            Connector copy = new Connector(device, ConnectorId, ConnectorRole, ModuleType, Interface, VisibleInterfaceName, HostPath) { NeedsBusCycle = NeedsBusCycle, BusCycleTaskGuid = BusCycleTaskGuid, IoUpdateTask = IoUpdateTask };
            copy.HostParameterSet = ((ParameterSet)HostParameterSet).CopyTo(device);
            return copy;
        }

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

        public IMetaObject GetMetaObject() => _device.MetaObject;

        public int TypeId => ModuleType;

        /// <summary>The device that holds the connector.</summary>
        public IIoProvider Parent => _device;

        /// <summary>The connectors (role Child, of the same interface) of the devices below this one's device in the project.</summary>
        public IIoProvider[] Children
        {
            get
            {
                IMetaObject meta = _device.MetaObject;
                if (meta == null || ConnectorRole != ConnectorRole.Parent)
                    return new IIoProvider[0];
                return meta.SubObjectGuids.Select(g => SystemInstances.ObjectMgr.GetObjectToRead(meta.ProjectHandle, g).Object as DeviceObject).Where(d => d != null)
                    .SelectMany(d => d.GetConnectors(ConnectorRole.Child)).Where(c => c.Interface == Interface).ToArray();
            }
        }

        /// <summary>
        /// The connector's address at the controller: its module type and its instance, the count of the
        /// connectors of that module type before it in the device tree of its top device (depth first).
        /// </summary>
        public void GetModuleAddress(out uint uiModuleType, out uint uiInstance)
        {
            uiModuleType = (uint)ModuleType;
            uiInstance = (uint)DeviceObject.DevicesBefore(_device).Concat(new[] { _device })
                .SelectMany(d => d.Connectors.Cast<Connector>().TakeWhile(c => d != _device || c != this)).Count(c => c.ModuleType == ModuleType);
        }

        // What the description may say of the connector beyond its id, role and interface; the descriptions read here leave it at its default.
        public string[] AllowedPages => new string[0];
        public bool AlwaysMapping { get; set; }
        public string Client => string.Empty;
        public uint MaxInputSize => 0;
        public uint MaxOutputSize => 0;
        public uint MaxInOutputSize => 0;
        public Guid ClientTypeGuid => Guid.Empty;
        public string ClientConnectorInterface => string.Empty;
        public int ClientConnectorId => -1;
        public System.Collections.ArrayList AdditionalInterfaces { get; } = new System.Collections.ArrayList();
        public bool HideInStatusPage => false;
        public IDeviceIdentification[] AllowOnlyDevices => new IDeviceIdentification[0];
        public bool AlwaysMappingDisabled { get; set; }
        public bool UseBlobInitConst { get; set; }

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
