/*
 * Exposes the platform services the cam code uses as static properties. Each read runs its lookup
 * again, and nothing is cached here.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;

namespace Lorvolin.GMProgrammer.GMCAMObject
{
	/// <summary>
	/// The platform's services that the OEM cam object uses.
	/// </summary>
	internal static class APEnvironment
	{
		public static IEngine Engine => SystemInstances.Engine;

		public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

		public static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

		public static IMessageStorage MessageStorage => SystemInstances.MessageStorage;

		/// <summary>
		/// Unlike the others, this is found through the component manager by the interface's full
		/// type name and then cast.
		/// </summary>
		public static ICompilerVersionManager CompilerVersionMgr => (ICompilerVersionManager)ComponentManager.Singleton.GetSystemInstance(typeof(ICompilerVersionManager).FullName);
	}
}
