using System.Windows.Forms;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.SecurityManager
{
    /// <summary>What the security manager takes from the platform.</summary>
    internal static class APEnvironment
    {
        public static IMessageService MessageService => SystemInstances.MessageService;

        /// <summary>The main window; null in console mode.</summary>
        public static Form FrameForm => SystemInstances.FrameForm;
    }
}
