/*
 * Base for managers that register their object events only once all system instances are
 * available.
 */
namespace PELTELOR.ElreVia.DeviceObject
{
    using PELTELOR.ElreVia.Core.Components;

    public abstract class DeviceObjectManager : ISystemInstanceRequiresInitialization
    {
        public void OnAllSystemInstancesAvailable()
        {
            this.RegisterObjectEvents();
        }

        protected abstract void RegisterObjectEvents();
    }
}
