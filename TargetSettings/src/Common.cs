/*
 * Lazily fetches one device repository from the component manager's instance factory, keyed by the
 * interface's full type name, and shares it across this assembly.
 */
namespace PELTELOR.ElreVia.TargetSettings {
	internal abstract class Common
	{
		static PELTELOR.ElreVia.DeviceObject.IDeviceRepository s_DeviceRepository;
		internal static PELTELOR.ElreVia.DeviceObject.IDeviceRepository DeviceRepository
		{
			get
			{
				// The factory is queried only while the cached field is null, so a null result is
				// looked up again on the next read.
				if (s_DeviceRepository == null)
				{
					s_DeviceRepository = (PELTELOR.ElreVia.DeviceObject.IDeviceRepository)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(PELTELOR.ElreVia.DeviceObject.IDeviceRepository).FullName);
				}
				return s_DeviceRepository;
			}
		}
	}
}
