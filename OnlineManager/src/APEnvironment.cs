using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.OnlineManager
{
    /// <summary>
    /// What the online manager takes from the platform: the engine (with its OEM settings) and the
    /// compiler version manager.
    /// </summary>
    internal static class APEnvironment
    {
        public static IEngine3 Engine => (IEngine3)SystemInstances.Engine;

        public static ICompilerVersionManager CompilerVersionMgr => (ICompilerVersionManager)Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ICompilerVersionManager).FullName);
    }
}
