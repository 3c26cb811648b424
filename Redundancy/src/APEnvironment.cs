/*
 * Hands the redundancy code the platform's engine, object manager, language model manager and
 * compiler version manager, each looked up again on every access.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;

namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// What the redundancy object takes from the platform.
	/// </summary>
	internal static class APEnvironment
	{
		public static IEngine Engine => SystemInstances.Engine;

		public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

		/// <summary>
		/// The cast throws InvalidCastException if the system instance is not null and lacks
		/// ILanguageModelManager21.
		/// </summary>
		public static ILanguageModelManager21 LanguageModelMgr => (ILanguageModelManager21)SystemInstances.LanguageModelMgr;

		public static ICompilerVersionManager CompilerVersionMgr => (ICompilerVersionManager)ComponentManager.Singleton.GetSystemInstance(typeof(ICompilerVersionManager).FullName);
	}
}
