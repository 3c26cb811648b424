using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The platform services that the visualisation's code generation uses.</summary>
    internal static class APEnvironment
    {
        internal static IEngine Engine => SystemInstances.Engine;

        internal static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

        internal static VisualElemRepository.Profiles.IVisualizationProfileManager VisualizationProfileMgr =>
            (VisualElemRepository.Profiles.IVisualizationProfileManager)Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(VisualElemRepository.Profiles.IVisualizationProfileManager).FullName);

        internal static VisualElemRepository.IVisualElementRepository VisualElementRepository =>
            (VisualElemRepository.IVisualElementRepository)Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(VisualElemRepository.IVisualElementRepository).FullName);
    }
}
