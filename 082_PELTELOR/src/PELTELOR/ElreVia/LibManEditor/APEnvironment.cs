using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.ObjectManagerUtilities;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// What the library manager editor takes from the platform and the library manager.
	/// </summary>
	internal static class APEnvironment
	{
		private static object GetSystemInstance(string stInterface) => ComponentManager.Singleton.GetSystemInstance(stInterface);

		public static IEngine Engine => SystemInstances.Engine;

		public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

		public static IMessageService MessageService => SystemInstances.MessageService;

		public static IManagedLibraryManager15 ManagedLibraryMgr { get; } = new ManagedLibraryManager();

		public static ILibraryLoader16 LibraryLoader => (ILibraryLoader16)GetSystemInstance("PELTELOR.ElreVia.LibManObject.ILibraryLoader");

		public static IObjectManagerUtilities ObjectMgrUtilities => (IObjectManagerUtilities)GetSystemInstance("PELTELOR.ElreVia.ObjectManagerUtilities.IObjectManagerUtilities");
	}
}
