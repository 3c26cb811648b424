/*
 * Gathers the platform services that the network-language object uses, each fetched again from the
 * platform's system instances or component manager on every access rather than kept here.
 */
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

        /// <summary>
        /// An explicit cast, so it throws if the platform's object manager does not implement
        /// IObjectManager6.
        /// </summary>
        public static Core.Objects.IObjectManager6 ObjectMgr => (Core.Objects.IObjectManager6)SystemInstances.ObjectMgr;

        /// <summary>
        /// The interface's full type name is the key that the instance factory looks the service up
        /// by.
        /// </summary>
        public static Refactoring.IRefactoringService RefactoringService => (Refactoring.IRefactoringService)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(Refactoring.IRefactoringService).FullName);

        /// <summary>The project localization; the platform has none.</summary>
        public static ProjectLocalization.ILocalizationManager LocalizationManagerOrNull => null;

        /// <summary>The plug-ins that add vendor data to the elements of an exported LD body.</summary>
        public static System.Collections.Generic.IEnumerable<IPLCopenXMLAddDataProviderNWL> AddDataProviders
        {
            get
            {
                ComponentManager cm = ComponentManager.Singleton;
                // Enumeration is lazy: each pass creates one new provider for each registered type
                // guid, so two passes give different instances.
                foreach (System.Guid guid in cm.GetTypeGuids(typeof(IPLCopenXMLAddDataProviderNWL)))
                    yield return cm.CreateInstance<IPLCopenXMLAddDataProviderNWL>(guid);
            }
        }

        /// <summary>
        /// Looked up by full type name, as for RefactoringService, but through the component
        /// manager itself.
        /// </summary>
        public static ICompilerVersionManager CompilerVersionMgr => (ICompilerVersionManager)ComponentManager.Singleton.GetSystemInstance(typeof(ICompilerVersionManager).FullName);
    }
}
