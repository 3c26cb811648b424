using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.VisualObject.CodeGeneration
{
    /// <summary>The platform services that the code generation asks for.</summary>
    internal static class Common
    {
        public static ICompilerVersionManager6 CompilerVersionManager
        {
            get { return (ICompilerVersionManager6)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(ICompilerVersionManager).FullName); }
        }
    }
}
