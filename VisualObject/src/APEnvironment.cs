using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.VisualObject
{
    /// <summary>The platform services that the visualisation's code generation uses.</summary>
    internal static class APEnvironment
    {
        internal static IEngine Engine => SystemInstances.Engine;

        internal static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

        internal static Core.Objects.IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

        internal static PELTELOR.ElreVia.Refactoring.IRefactoringService RefactoringService =>
            (PELTELOR.ElreVia.Refactoring.IRefactoringService)Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(PELTELOR.ElreVia.Refactoring.IRefactoringService).FullName);

        /// <summary>The editor of trace elements that tells a trace field from a source position; none is in the tree (then null).</summary>
        internal static IEditorPositionCalculator EditorPositionCalculator => Create<IEditorPositionCalculator>();

        /// <summary>The configurator of XY chart elements; none is in the tree (then null).</summary>
        internal static IXYChartConfigurator XYChartConfigurator => Create<IXYChartConfigurator>();

        /// <summary>The columns of table elements; none is in the tree (then null).</summary>
        internal static ITableComplexElementDelegate3 SharedTableComplexElementDelegate => Create<ITableComplexElementDelegate3>();

        /// <summary>An instance of the first [TypeGuid] class that implements T, or null.</summary>
        private static T Create<T>() where T : class
        {
            foreach (System.Guid guid in Core.Components.ComponentManager.Singleton.GetTypeGuids(typeof(T)))
                return Core.Components.ComponentManager.Singleton.CreateInstance(guid) as T;
            return null;
        }

        internal static Core.LanguageModel.ILMServiceProvider LMServiceProvider =>
            (Core.LanguageModel.ILMServiceProvider)Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(Core.LanguageModel.ILMServiceProvider).FullName);

        internal static VisualElemRepository.Profiles.IVisualizationProfileManager VisualizationProfileMgr =>
            (VisualElemRepository.Profiles.IVisualizationProfileManager)Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(VisualElemRepository.Profiles.IVisualizationProfileManager).FullName);

        internal static VisualElemRepository.IVisualElementRepository VisualElementRepository =>
            (VisualElemRepository.IVisualElementRepository)Core.Components.ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(VisualElemRepository.IVisualElementRepository).FullName);
    }
}
