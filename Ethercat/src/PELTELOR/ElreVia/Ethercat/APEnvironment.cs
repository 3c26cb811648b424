/*
 * Gives this plug-in static access to platform services: the language model manager is looked up
 * by its interface's full name through the component manager's singleton, and the others come from
 * SystemInstances. Every property fetches on each access and keeps nothing.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// The platform's services as this plug-in reaches them.
    /// </summary>
    internal static class APEnvironment
    {
        public static ILanguageModelManager LanguageModelMgr =>
            (ILanguageModelManager)ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelManager");

        /// <summary>
        /// The cast throws InvalidCastException if the online manager does not implement
        /// IOnlineManager5.
        /// </summary>
        public static Core.Online.IOnlineManager5 OnlineMgr => (Core.Online.IOnlineManager5)SystemInstances.OnlineMgr;

        public static Core.Objects.IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        public static IMessageService MessageService => SystemInstances.MessageService;

        public static IMessageStorage MessageStorage => SystemInstances.MessageStorage;
    }
}
