/*
 * Gives simulation code the device repository by asking the shared component manager's instance
 * factory for it on every access.
 */
namespace PELTELOR.ElreVia.Simulation
{
    public static class Common
    {
        public static PELTELOR.ElreVia.DeviceObject.IDeviceRepository DeviceRepository
        {
            // The lookup key is the interface's full type name, and a registered object of another
            // type makes the cast throw.
            get { return (PELTELOR.ElreVia.DeviceObject.IDeviceRepository)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(PELTELOR.ElreVia.DeviceObject.IDeviceRepository).FullName); }
        }
    }
}
