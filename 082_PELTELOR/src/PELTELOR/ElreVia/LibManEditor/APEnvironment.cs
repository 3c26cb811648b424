using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.Security;
using PELTELOR.ElreVia.Core.TargetSettings;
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

		public static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

		public static ILMServiceProvider LMServiceProvider => (ILMServiceProvider)GetSystemInstance("PELTELOR.ElreVia.Core.LanguageModel.ILMServiceProvider");

		public static ISecurityManager SecurityMgr => (ISecurityManager)GetSystemInstance("PELTELOR.ElreVia.Core.Security.ISecurityManager");

		public static IFeatureSettingsManager FeatureSettingsMgrOrNull => GetSystemInstance("PELTELOR.ElreVia.Core.Options.IFeatureSettingsManager") as IFeatureSettingsManager;

		public static ITargetSettingsManager TargetSettingsMgr => TargetSettingsManager.Singleton;

		public static PlaceholderResolution PlaceholderResolution { get; } = new PlaceholderResolution();

		public static IArchiveWriter CreateBinaryArchiveWriter() => new XmlArchiveWriter();

		public static IArchiveReader CreateBinaryArchiveReader() => new XmlArchiveReader();

		public static IObjectManagerUtilities ObjectMgrUtilities => (IObjectManagerUtilities)GetSystemInstance("PELTELOR.ElreVia.ObjectManagerUtilities.IObjectManagerUtilities");
	}
}
