/*
 * Links device objects to the rest of the system. Once all system instances exist, the manager
 * hooks the object manager so that every device object that is added or loaded gets a
 * DeviceProperty. It relays the updating and updated events through RaiseDeviceUpdating and
 * OnDeviceUpdated. It also walks the parent chain to find the outermost device above an object.
 * DeviceManagerInfo and DeviceBuffer cache nothing: they read objects from the object manager
 * again on every access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Device;

namespace PELTELOR.ElreVia.DeviceObject
{
    /// <summary>
    /// The device manager: tells the plug-ins about devices being updated and updated, and finds the devices of a project.
    /// </summary>
    [TypeGuid("{5B0E7A42-3C9D-4F1E-8A26-71D4C0E9B315}")]
    [SystemInterface("PELTELOR.ElreVia.DeviceObject.IDeviceManager")]
    public class DeviceManager : IDeviceManager
    {
        public DeviceManager()
        {
            // The object manager is looked up only once all system instances are created. If it is
            // still null then, device objects get no DeviceProperty.
            ComponentManager.Singleton.AllSystemInstancesCreated += (s, e) =>
            {
                if (SystemInstances.ObjectMgr != null)
                    SystemInstances.ObjectMgr.ObjectAdded += OnObjectAdded;
            };
        }

        /// <summary>A device's object, added or loaded, carries the identification of its description (IDeviceProperty).</summary>
        private static void OnObjectAdded(object sender, Core.Objects.ObjectEventArgs e)
        {
            Core.Objects.IMetaObject meta = SystemInstances.ObjectMgr.GetObjectToRead(e.ProjectHandle, e.ObjectGuid);
            // The check for an existing IDeviceProperty keeps an object that is added again, or
            // loaded with the property, from carrying it twice. Objects that are not DeviceObject
            // are left alone.
            if (meta.Object is DeviceObject device && !meta.Properties.OfType<IDeviceProperty>().Any())
                meta.AddProperty(new DeviceProperty(device));
        }

        public event DeviceEventHandler DeviceUpdated;

        /// <summary>The devices here have no slots to plug into: not raised.</summary>
        public event DeviceEventHandler DevicePlugged { add { } remove { } }

        public event DeviceCancelEventHandler DeviceUpdating;

        /// <summary>Tells that the device is about to be updated; the reason where a handler cancels, else null.</summary>
        internal Exception RaiseDeviceUpdating(int nProjectHandle, Guid objectGuid, IDeviceIdentification devId)
        {
            // Handlers cancel by setting Exception on the shared args. With no handler, or none
            // that sets it, the result is null and the update may go on.
            DeviceCancelEventArgs e = new DeviceCancelEventArgs(nProjectHandle, objectGuid, devId);
            DeviceUpdating?.Invoke(this, e);
            return e.Exception;
        }

        public Core.Objects.IMetaObjectStub GetPlcDevice(int nProjectHandle, Guid objectGuid)
        {
            Core.Objects.IObjectManager om = Core.SystemInstances.ObjectMgr;
            Core.Objects.IMetaObjectStub plc = null;
            // Walks from the object up through its parents until a parent guid is empty. Each
            // device found overwrites plc, so the result is the outermost device, the object
            // itself included. For PLC > Bus > Module, starting at Module, the loop takes Module,
            // then Bus, then PLC, and returns PLC. The result is null when no device lies on the
            // way.
            for (Guid guid = objectGuid; guid != Guid.Empty;)
            {
                Core.Objects.IMetaObjectStub stub = om.GetMetaObjectStub(nProjectHandle, guid);
                if (typeof(IDeviceObject).IsAssignableFrom(stub.ObjectType))
                    plc = stub;
                guid = stub.ParentObjectGuid;
            }
            return plc;
        }

        public IDeviceManagerInfo CreateInfo(int nProjectHandle, Guid objectGuid)
        {
            return new DeviceManagerInfo(nProjectHandle, objectGuid);
        }

        public IDeviceManagerBuffer CreateDeviceBuffer(Predicate<IDeviceManagerInfo> predicate)
        {
            return new DeviceBuffer(predicate);
        }

        internal void OnDeviceUpdated(DeviceEventArgs e)
        {
            // Passes the args on to the DeviceUpdated subscribers; nothing happens when there are
            // none.
            DeviceUpdated?.Invoke(this, e);
        }
    }

    /// <summary>A device object of a project and its connectors.</summary>
    internal class DeviceManagerInfo : IDeviceManagerInfo
    {
        internal DeviceManagerInfo(int nProjectHandle, Guid objectGuid)
        {
            ProjectHandle = nProjectHandle;
            ObjectGuid = objectGuid;
        }

        public int ProjectHandle { get; }

        public Guid ObjectGuid { get; }

        /// <summary>
        /// Read from the object manager on each access and not cached, so it always shows the
        /// current object.
        /// </summary>
        public object Object => SystemInstances.ObjectMgr.GetObjectToRead(ProjectHandle, ObjectGuid).Object;

        /// <summary>
        /// Empty for objects that are not devices, so FindConnectors then returns an empty list
        /// instead of failing.
        /// </summary>
        private IEnumerable<IConnector> Connectors => (Object as IDeviceObject)?.Connectors.Cast<IConnector>() ?? Enumerable.Empty<IConnector>();

        /// <summary>
        /// Each call builds a new list. This overload matches on module type alone; the next one
        /// also matches the connector role.
        /// </summary>
        public IList<IConnector> FindConnectors(int nModuleType) => Connectors.Where(c => c.ModuleType == nModuleType).ToList();

        public IList<IConnector> FindConnectors(int nModuleType, ConnectorRole role) => Connectors.Where(c => c.ModuleType == nModuleType && c.ConnectorRole == role).ToList();
    }

    /// <summary>The devices of the primary project that a predicate takes.</summary>
    internal class DeviceBuffer : IDeviceManagerBuffer
    {
        private readonly Predicate<IDeviceManagerInfo> _predicate;

        internal DeviceBuffer(Predicate<IDeviceManagerInfo> predicate)
        {
            _predicate = predicate;
        }

        public ICollection<Guid> DeviceGuids
        {
            get
            {
                // Computed on each read, and only the primary project is searched. An empty array
                // comes back when there is no primary project.
                IProject project = SystemInstances.Engine.Projects.PrimaryProject;
                if (project == null)
                    return new Guid[0];
                // The && puts the device test first, so the predicate is only ever called with
                // device objects.
                return SystemInstances.ObjectMgr.GetAllObjects(project.Handle)
                    .Select(g => new DeviceManagerInfo(project.Handle, g))
                    .Where(info => info.Object is IDeviceObject && _predicate(info)).Select(info => info.ObjectGuid).ToList();
            }
        }
    }
}
