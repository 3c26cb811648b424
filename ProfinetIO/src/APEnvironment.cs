using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ProfinetIO.Config;

namespace PELTELOR.ElreVia.ProfinetIO
{
    /// <summary>The services of the platform and of this plug-in that its classes reach.</summary>
    internal static class APEnvironment
    {
        internal static ConfigController ConfigController => (ConfigController)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ConfigController).FullName);

        internal static IEngine Engine => SystemInstances.Engine;

        internal static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        internal static IMessageService MessageService => SystemInstances.Engine.MessageService;

        /// <summary>The converter of GSDML files into device descriptions: none, as this build holds no GSDML schema classes (README, 043).</summary>
        internal static IDeviceDescriptionConverterFactory CreateGsdmlDeviceDescriptionConverterFactory() => null;
    }
}
