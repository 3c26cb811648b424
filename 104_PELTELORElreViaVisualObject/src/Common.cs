using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The platform services that the visualisation objects and their code generation ask for.</summary>
    internal static class Common
    {
        public static ICompilerVersionManager6 CompilerVersionManager
        {
            get { return (ICompilerVersionManager6)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ICompilerVersionManager).FullName); }
        }

        public static IDeviceRepository DeviceRepository
        {
            get { return (IDeviceRepository)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceRepository).FullName); }
        }
    }
}
