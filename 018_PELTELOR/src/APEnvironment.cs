using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.NWLObject
{
    /// <summary>The platform services that the network-language object uses.</summary>
    internal static class APEnvironment
    {
        public static IEngine Engine => SystemInstances.Engine;

        public static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

        public static Core.Objects.IObjectManager6 ObjectMgr => (Core.Objects.IObjectManager6)SystemInstances.ObjectMgr;

        public static Refactoring.IRefactoringService RefactoringService => (Refactoring.IRefactoringService)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(Refactoring.IRefactoringService).FullName);

        /// <summary>The project localization; the platform has none.</summary>
        public static ProjectLocalization.ILocalizationManager LocalizationManagerOrNull => null;

        public static ICompilerVersionManager CompilerVersionMgr => (ICompilerVersionManager)ComponentManager.Singleton.GetSystemInstance(typeof(ICompilerVersionManager).FullName);
    }
}
