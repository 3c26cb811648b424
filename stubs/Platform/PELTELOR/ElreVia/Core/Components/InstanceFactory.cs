// Stand-in for the IDE platform: serves the system instances of the component manager by the full
// name of their interface.
using System;

namespace PELTELOR.ElreVia.Core.Components
{
    public class InstanceFactory
    {
        private readonly ComponentManager _manager;

        internal InstanceFactory(ComponentManager manager)
        {
            _manager = manager;
        }

        /// <summary>The system instance served under the full name of an interface, or null.</summary>
        public object GetSystemInstance(string stInterfaceName)
        {
            return _manager.GetSystemInstance(stInterfaceName);
        }

        public object CreateInstance(Guid typeGuid)
        {
            return _manager.CreateInstance(typeGuid);
        }

        public object CreateInstance(Guid typeGuid, VersionConstraint versionConstraint)
        {
            return _manager.CreateInstance(typeGuid);
        }

        public T CreateInstance<T>(Guid typeGuid)
        {
            return _manager.CreateInstance<T>(typeGuid);
        }

        public bool IsSystemInstanceAvailable(string stInterfaceName)
        {
            return _manager.GetSystemInstance(stInterfaceName) != null;
        }

        /// <summary>Raised after each system instance is created.</summary>
        public event EventHandler SystemInstanceCreated;

        internal void OnSystemInstanceCreated(object instance)
        {
            SystemInstanceCreated?.Invoke(instance, EventArgs.Empty);
        }
    }
}
