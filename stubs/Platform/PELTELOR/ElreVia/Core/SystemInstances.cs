// Stand-in for the IDE platform: the system instances that the component manager created.
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;

namespace PELTELOR.ElreVia.Core
{
    /// <summary>
    /// Looks instances up by interface name through the component manager singleton, null while it
    /// is absent; target settings come from their manager's singleton.
    /// </summary>
    public static class SystemInstances
    {
        private static object Get(string stInterface) => ComponentManager.Singleton?.GetSystemInstance(stInterface);

        public static IEngine Engine => (IEngine)Get("PELTELOR.ElreVia.Core.IEngine");

        public static IMessageStorage MessageStorage => (IMessageStorage)Get("PELTELOR.ElreVia.Core.Messages.IMessageStorage");

        public static Options.IOptionStorage OptionStorage => (Options.IOptionStorage)Get("PELTELOR.ElreVia.Core.Options.IOptionStorage");
        public static Objects.IObjectManager ObjectMgr => (Objects.IObjectManager)Get("PELTELOR.ElreVia.Core.Objects.IObjectManager");

        public static TargetSettings.ITargetSettingsManager TargetSettingsMgr => TargetSettings.TargetSettingsManager.Singleton;

        public static LanguageModel.ILanguageModelManager LanguageModelMgr => (LanguageModel.ILanguageModelManager)Get("PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelManager");

        public static Online.IOnlineManager OnlineMgr => (Online.IOnlineManager)Get("PELTELOR.ElreVia.Core.Online.IOnlineManager");


        public static IMessageService MessageService => Engine?.MessageService;

        public static Form FrameForm => Engine?.Frame?.Form;
    }
}
