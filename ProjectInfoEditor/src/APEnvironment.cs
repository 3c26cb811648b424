/*
 * Hands the project-information editor the platform's engine, object manager and message service,
 * read from SystemInstances on every access, and creates project-information objects.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectInfoObject;

namespace PELTELOR.ElreVia.ProjectInfoEditor
{
	/// <summary>
	/// What the project-information editor takes from the platform.
	/// </summary>
	internal static class APEnvironment
	{
		public static IEngine Engine => SystemInstances.Engine;

		public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

		public static IMessageService MessageService => SystemInstances.MessageService;

		public static IProjectInfoObject CreateProjectInfoObject()
		{
			// Each call makes a new, separate object; nothing is cached here.
			return new PELTELOR.ElreVia.ProjectInfoObject.ProjectInfoObject();
		}
	}
}
