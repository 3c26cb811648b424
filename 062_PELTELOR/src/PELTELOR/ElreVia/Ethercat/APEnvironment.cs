using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// The platform's services as this plug-in reaches them.
    /// </summary>
    internal static class APEnvironment
    {
        public static ILanguageModelManager LanguageModelMgr =>
            (ILanguageModelManager)ComponentManager.Singleton.GetSystemInstance("PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelManager");
    }
}
