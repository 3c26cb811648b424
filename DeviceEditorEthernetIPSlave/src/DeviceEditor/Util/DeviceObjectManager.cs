/*
 * Holds back a subclass's object-manager event registration until the object manager system
 * instance exists. If it is already available, the constructor registers at once. Otherwise the
 * class waits on SystemInstanceCreated and checks again each time a new instance is created. Init
 * runs RegisterObjectEvents at most once. GetDevice is a shared helper that lets event handlers
 * load an event's object as a device.
 */
namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    using System;

    using PELTELOR.ElreVia.Core;
    using PELTELOR.ElreVia.Core.Components;
    using PELTELOR.ElreVia.Core.Objects;
    using PELTELOR.ElreVia.DeviceObject;

    public abstract class DeviceObjectManager
    {
        /// <summary>
        /// Guards Init so RegisterObjectEvents runs only once, even if both the constructor path
        /// and the event path reach it.
        /// </summary>
        private bool _bInitialized;

        public DeviceObjectManager()
        {
            if (this.CheckForObjectManager())
            {
                this.Init();
                return;
            }
            ComponentManager.Singleton.InstanceFactory.SystemInstanceCreated += new EventHandler(this.OnSystemInstanceCreated);
        }

        protected abstract void RegisterObjectEvents(IObjectManager objectManager);

        private void OnSystemInstanceCreated(object sender, EventArgs e)
        {
            if (this.CheckForObjectManager())
            {
                this.Init();
                // The handler unsubscribes only after a check succeeds, so system instances
                // created before the object manager leave it waiting.
                ComponentManager.Singleton.InstanceFactory.SystemInstanceCreated -= new EventHandler(this.OnSystemInstanceCreated);
            }
        }

        private bool CheckForObjectManager()
        {
            return ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IObjectManager).FullName);
        }

        private void Init()
        {
            if (!this._bInitialized)
            {
                this._bInitialized = true;
                this.RegisterObjectEvents(SystemInstances.ObjectMgr);
            }
        }

        public static IDeviceObject GetDevice(ObjectEventArgs e)
        {
            IMetaObjectStub stub = SystemInstances.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            // The stub's type is checked first, so objects that are not devices are never loaded.
            // Null is returned for them and also when the read yields no object.
            if (typeof(IDeviceObject).IsAssignableFrom(stub.ObjectType))
            {
                IMetaObject metaObject = SystemInstances.ObjectMgr.GetObjectToRead(e.ProjectHandle, e.ObjectGuid);
                if (metaObject != null && typeof(IDeviceObject).IsAssignableFrom(metaObject.Object.GetType()))
                {
                    IDeviceObject device = metaObject.Object as IDeviceObject;
                    return device;
                }
            }
            return null;
        }
    }
}
