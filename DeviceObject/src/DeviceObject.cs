using System;
using System.Linq;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The device object of a project, made from a device description (DeviceDescription.CreateDevice).
    /// A change of any of its parameters raises ParameterChanged with the connector's id, or -1 for
    /// the device's own parameter set.
    /// </summary>
    [TypeGuid("{FFCE065C-0200-4F34-A411-C25E19031626}")]
    public class DeviceObject : IDeviceObject14, IDeviceObject11, IIoProvider, ICloneable
    {
        /// <summary>The connector id that ParameterChanged reports for the device's own parameters.</summary>
        public const int DeviceParameterSetConnectorId = -1;

        private ConnectorCollection _connectors = new ConnectorCollection();

        internal DeviceObject(IDeviceIdentification identification, IDeviceInfo info)
        {
            DeviceIdentification = identification;
            DeviceInfo = info;
            DeviceParameterSet = new ParameterSet(this, DeviceParameterSetConnectorId);
            ((DriverInfo)DriverInfo).Device = this;
        }

        public IMetaObject MetaObject { get; set; }

        public IMetaObject GetMetaObject() => MetaObject;

        public bool CanRename => true;

        public IDeviceIdentification DeviceIdentification { get; private set; }

        public IDeviceIdentification DeviceIdentificationNoSimulation => DeviceIdentification;

        public IDeviceInfo DeviceInfo { get; private set; }

        public IConnectorCollection Connectors => _connectors;

        /// <summary>The connectors of the device's own buses (role Parent).</summary>
        public IIoProvider[] Children => GetConnectors(ConnectorRole.Parent);

        public ITypeList TypeDefinitions { get; } = new TypeList();

        public IStringTable StringTable { get; } = new StringTable();

        public IParameterSet DeviceParameterSet { get; private set; }

        public IDriverInfo DriverInfo { get; private set; } = new DriverInfo();

        public IDeviceAttributesCollection Attributes { get; private set; } = new DeviceAttributesCollection();

        public bool CreateBitChannels { get; set; }

        public int TypeId => DeviceIdentification.Type;

        /// <summary>The device that the object of this device stands below, if any.</summary>
        public IIoProvider Parent
        {
            get
            {
                if (MetaObject == null || MetaObject.ParentObjectGuid == Guid.Empty)
                    return null;
                return Core.SystemInstances.ObjectMgr.GetObjectToRead(MetaObject.ProjectHandle, MetaObject.ParentObjectGuid)?.Object as IIoProvider;
            }
        }

        /// <summary>The device's type and its instance, the count of the devices of that type before it in the device tree of its top device.</summary>
        public void GetModuleAddress(out uint uiModuleType, out uint uiInstance)
        {
            uiModuleType = (uint)TypeId;
            uiInstance = (uint)DevicesBefore(this).Count(d => d.TypeId == TypeId);
        }

        /// <summary>The devices before this one in the device tree of its top device, depth first; none where it is in no project.</summary>
        internal static System.Collections.Generic.IEnumerable<DeviceObject> DevicesBefore(DeviceObject device)
        {
            if (device.MetaObject == null)
                yield break;
            int nProject = device.MetaObject.ProjectHandle;
            IObjectManager om = Core.SystemInstances.ObjectMgr;
            IMetaObjectStub top = om.GetMetaObjectStub(nProject, device.MetaObject.ObjectGuid);
            while (top.ParentObjectGuid != Guid.Empty)
                top = om.GetMetaObjectStub(nProject, top.ParentObjectGuid);
            System.Collections.Generic.Stack<Guid> pending = new System.Collections.Generic.Stack<Guid>(new[] { top.ObjectGuid });
            while (pending.Count > 0)
            {
                IMetaObjectStub mos = om.GetMetaObjectStub(nProject, pending.Pop());
                if (mos.ObjectGuid == device.MetaObject.ObjectGuid)
                    yield break;
                if (typeof(DeviceObject).IsAssignableFrom(mos.ObjectType) && om.GetObjectToRead(nProject, mos.ObjectGuid).Object is DeviceObject other)
                    yield return other;
                for (int i = mos.SubObjectGuids.Length - 1; i >= 0; i--)
                    pending.Push(mos.SubObjectGuids[i]);
            }
        }

        /// <summary>No device of the project is simulated here: each is reached online.</summary>
        public bool SimulationMode => false;

        public ICommunicationSettings CommunicationSettings { get; private set; } = new CommunicationSettings();

        public bool AllowsDirectCommunication => DeviceIdentification.Type >= DeviceCategoryIds.PLC && DeviceIdentification.Type < DeviceCategoryIds.PROFIBUS_DP_F_SLAVE;

        public event ParameterChangedEventHandler ParameterChanged;

        internal void AddConnector(Connector connector)
        {
            if (_connectors.ContainsConnectorId(connector.ConnectorId))
                throw new FormatException("The connector id " + connector.ConnectorId + " stands twice.");
            _connectors.Add(connector);
        }

        public string[] GetPossibleInterfacesForInsert(int nInsertPosition)
        {
            System.Collections.Generic.List<string> interfaces = new System.Collections.Generic.List<string>();
            foreach (Connector connector in GetConnectors(ConnectorRole.Parent))
            {
                if (!interfaces.Contains(connector.Interface))
                    interfaces.Add(connector.Interface);
            }
            return interfaces.ToArray();
        }

        /// <summary>The connectors of the given role (Parent: the device's own buses; Child: where it plugs in).</summary>
        public Connector[] GetConnectors(ConnectorRole role)
        {
            return ConnectorSearch.FindAll(_connectors, ConnectorSearch.CheckRole(role)).ToArray();
        }

        /// <summary>
        /// Updates the device in place to the description (another version of it, for example), its
        /// connectors matched by id: a parameter that the device has keeps its value when merge says
        /// so (else it takes the description's), one that it lacks is added when add says so, and
        /// the parameters that the description no longer names stay.
        /// </summary>
        public void Update(DeviceDescription description, Func<IParameterSet, IParameter, IParameter, bool> merge, Func<IParameterSet, IParameter, bool> add)
        {
            DeviceObject updated = description.CreateDevice();
            DeviceIdentification = updated.DeviceIdentification;
            DeviceInfo = updated.DeviceInfo;
            Attributes = updated.Attributes;
            ((ParameterSet)DeviceParameterSet).Update((ParameterSet)updated.DeviceParameterSet, merge, add);
            foreach (Connector connector in updated.Connectors)
            {
                Connector own = _connectors.GetById(connector.ConnectorId) as Connector;
                if (own != null)
                    ((ParameterSet)own.HostParameterSet).Update((ParameterSet)connector.HostParameterSet, merge, add);
            }
        }

        /// <summary>A copy of the device (its parameters, connectors and settings) that belongs to no project yet, for a paste.</summary>
        public object Clone()
        {
            DeviceObject copy = (DeviceObject)MemberwiseClone();
            copy.MetaObject = null;
            copy.ParameterChanged = null;
            copy.DeviceParameterSet = ((ParameterSet)DeviceParameterSet).CopyTo(copy);
            copy._connectors = new ConnectorCollection();
            foreach (Connector connector in _connectors)
                copy.AddConnector(connector.CopyTo(copy));
            copy.DriverInfo = ((DriverInfo)DriverInfo).Copy();
            ((DriverInfo)copy.DriverInfo).Device = copy;
            copy.CommunicationSettings = ((CommunicationSettings)CommunicationSettings).Copy();
            return copy;
        }

        internal void OnParameterChanged(int nConnectorId, Parameter parameter)
        {
            ParameterChanged?.Invoke(this, new ParameterChangedEventArgs(nConnectorId, parameter, parameter, new string[0]));
        }
    }
}
