using System;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Components;

namespace PELTELOR.ElreVia.DeviceEditor.Util
{
    /// <summary>
    /// Base class for object managers providing the API to access specific device objects via object manager events
    /// </summary>
    public abstract class DeviceObjectManager
    {
        /// <summary>
        /// Ensures the object events are registered only once, even if Init is reached from the
        /// constructor and the callback.
        /// </summary>
        private bool _bInitialized;

        /// <summary>
        /// Constructor of the DeviceObjectManager waiting for requested system instances to respond. Otherwise a call to CheckForSystemInstances() results in a NullPointerException
        /// </summary>
        public DeviceObjectManager()
        {
            // The required services may not exist yet when the object is built; then
            // initialisation waits for the next system instance to appear.
            if (CheckForSystemInstances())
            {
                Init();
            }
            else
            {
                ComponentManager.Singleton.InstanceFactory.SystemInstanceCreated += OnSystemInstanceCreated;
            }
        }

        /// <summary>
        /// Callback to wait for requested system instances
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSystemInstanceCreated(object sender, EventArgs e)
        {
            // Fires for every instance created; unsubscribes only after all required instances are
            // present.
            if (CheckForSystemInstances())
            {
                Init();
                ComponentManager.Singleton.InstanceFactory.SystemInstanceCreated -= OnSystemInstanceCreated;
            }
        }

        /// <summary>
        /// Initializes this instance, if requested service instances are available
        /// </summary>
        private void Init()
        {
            if (!_bInitialized)
            {
                _bInitialized = true;
                RegisterObjectEvents(SystemInstances.ObjectMgr);
            }
        }

        /// <summary>
        /// Checks if all requested system instances are available
        /// </summary>
        /// <returns>true if all system instances are available</returns>
        protected abstract bool CheckForSystemInstances();

        /// <summary>
        /// Registers the object events of the given objectManager to notify any changes in context of the observed device
        /// </summary>
        /// <param name="objectManager">object manager to register the observation to</param>
        protected abstract void RegisterObjectEvents(IObjectManager objectManager);

        /// <summary>
        /// Gets a IDeviceObject from the given object event arguments
        /// </summary>
        /// <param name="e">arguments to verify if it is a object manager event caused by a IDeviceObject</param>
        /// <returns>the device this object event args belongs to, or null, if the event contains no DeviceObject</returns>
        public static IDeviceObject GetDevice(ObjectEventArgs e)
        {
            // The stub is checked first so that only device objects are loaded for reading.
            IMetaObjectStub metaObjectStub = SystemInstances.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            if (typeof(IDeviceObject).IsAssignableFrom(metaObjectStub.ObjectType))
            {
                IMetaObject metaObject = SystemInstances.ObjectMgr.GetObjectToRead(e.ProjectHandle, e.ObjectGuid);
                // Returns null if the object cannot be read or is not a device.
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
