using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor
{
    /// <summary>
    /// What the device communication editor takes from the platform.
    /// </summary>
    internal static class APEnvironment
    {
        public static IEngine3 Engine => SystemInstances.Engine as IEngine3;

        public static IOnlineManager OnlineMgr => SystemInstances.OnlineMgr;

        public static IMessageService MessageService => SystemInstances.MessageService;

        /// <summary>The IDE's own logging service; null where the platform has none, which hides the
        /// log page's "ElreVia logging" option.</summary>
        public static object LoggingOrNull => Core.Components.ComponentManager.Singleton?.GetSystemInstance("PELTELOR.ElreVia.Core.Logging.ILogging");
    }
}
