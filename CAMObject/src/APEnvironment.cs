/*
 * Collects, as static properties, the platform services that the cam object uses. Most pass
 * straight through to SystemInstances. The refactoring service and the motion settings are looked
 * up by their interface's full name on every access. The permissions are created fresh from the
 * component registry.
 */
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Refactoring;
using PELTELOR.ElreVia.SoftMotion;

namespace PELTELOR.ElreVia.CAMObject
{
	/// <summary>
	/// What the cam object takes from the platform.
	/// </summary>
	internal static class APEnvironment
	{
		public static IEngine Engine => SystemInstances.Engine;

		public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

		public static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

		public static IRefactoringService RefactoringService => (IRefactoringService)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IRefactoringService).FullName);

		public static ISoftMotionPLCSettings SoftMotionPLCSettings => (ISoftMotionPLCSettings)ComponentManager.Singleton.GetSystemInstance(typeof(ISoftMotionPLCSettings).FullName);

		/// <summary>Every cam object permission of the loaded plug-ins.</summary>
		public static IEnumerable<ICAMObjectPermission> CreateCAMObjectPermissions()
		{
			ComponentManager cm = ComponentManager.Singleton;
			// Creates one instance for each type GUID registered for the interface. ToList builds
			// them all here, once, instead of again on each enumeration of the result.
			return cm.GetTypeGuids(typeof(ICAMObjectPermission)).Select(g => cm.CreateInstance<ICAMObjectPermission>(g)).ToList();
		}
	}
}
