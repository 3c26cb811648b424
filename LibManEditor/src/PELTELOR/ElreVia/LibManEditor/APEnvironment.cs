/*
 * Gives the library manager editor one static place to reach platform and library-manager
 * services. Most members look the service up by interface name through the component manager on
 * every access, some read shared system instances, and two create a new object by type guid on
 * every call. ManagedLibraryMgr, PlaceholderResolution and CompiledLibraryCreator are built once
 * when the class is first used and are shared by all callers. CompiledLibraryCreator only
 * recognizes compiled-library files by their extension.
 */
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
		/// <summary>
		/// A direct cast of null gives null, while an instance of the wrong type throws
		/// InvalidCastException.
		/// </summary>
		private static object GetSystemInstance(string stInterface) => ComponentManager.Singleton.GetSystemInstance(stInterface);

		public static IEngine Engine => SystemInstances.Engine;

		public static IObjectManager8 ObjectMgr => (IObjectManager8)SystemInstances.ObjectMgr;

		public static IMessageService MessageService => SystemInstances.MessageService;

		/// <summary>
		/// Built once and kept for the life of the process, so every caller shares the same
		/// manager.
		/// </summary>
		public static IManagedLibraryManager15 ManagedLibraryMgr { get; } = new ManagedLibraryManager();

		/// <summary>
		/// A new lookup runs on each access, so code that uses it in a loop can keep the result in
		/// a local.
		/// </summary>
		public static ILibraryLoader16 LibraryLoader => (ILibraryLoader16)GetSystemInstance("PELTELOR.ElreVia.LibManObject.ILibraryLoader");

		public static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

		public static ILMServiceProvider LMServiceProvider => (ILMServiceProvider)GetSystemInstance("PELTELOR.ElreVia.Core.LanguageModel.ILMServiceProvider");

		public static ISecurityManager SecurityMgr => (ISecurityManager)GetSystemInstance("PELTELOR.ElreVia.Core.Security.ISecurityManager");

		/// <summary>
		/// Because this uses "as", a missing instance and one of another type both come back as
		/// null, so callers must check it, as the feature flags in Common do.
		/// </summary>
		public static IFeatureSettingsManager FeatureSettingsMgrOrNull => GetSystemInstance("PELTELOR.ElreVia.Core.Options.IFeatureSettingsManager") as IFeatureSettingsManager;

		public static ITargetSettingsManager TargetSettingsMgr => TargetSettingsManager.Singleton;

		public static PlaceholderResolution PlaceholderResolution { get; } = new PlaceholderResolution();

		/// <summary>
		/// Each call returns a new writer, so every save initializes its own instance on its own
		/// stream.
		/// </summary>
		public static IArchiveWriter CreateBinaryArchiveWriter() => new XmlArchiveWriter();

		public static IArchiveReader CreateBinaryArchiveReader() => new XmlArchiveReader();

		/// <summary>
		/// The key comes from typeof(...).FullName, so it follows the interface's namespace and
		/// needs no literal string.
		/// </summary>
		public static ICompilerVersionManager CompilerVersionMgr => (ICompilerVersionManager)GetSystemInstance(typeof(ICompilerVersionManager).FullName);

		public static LanguageModelUtilities.ILanguageModelUtilities LanguageModelUtilities => (LanguageModelUtilities.ILanguageModelUtilities)GetSystemInstance("PELTELOR.ElreVia.LanguageModelUtilities.ILanguageModelUtilities");

		/// <summary>The embedded browser's integration, created by its [TypeGuid]; null where it is not installed.</summary>
		public static PELTELOR.ELREVIA.WebBrowserIntegration.IWebBrowserIntegration3 WebBrowserIntegrationOrNull =>
			ComponentManager.Singleton.CreateInstance(new System.Guid("{D2AF7249-BFB7-4A65-BCCD-BD4D79BD80B2}")) as PELTELOR.ELREVIA.WebBrowserIntegration.IWebBrowserIntegration3;

		/// <summary>The platform's base implementation of named functions and events: the stand-in has none.</summary>
		public static DeviceObject.IGenericInterfaceExtensionProvider TryCreateGenericInterfaceExtensionProviderImpl() => null;

		public static ProjectInfoObject.IProjectInfoObject CreateProjectInfoObject() => new ProjectInfoObject.ProjectInfoObject();

		public static VisualElemRepository.Profiles.IVisualizationProfileManager VisualProfileMgr =>
			(VisualElemRepository.Profiles.IVisualizationProfileManager)GetSystemInstance("PELTELOR.ElreVia.VisualElemRepository.Profiles.IVisualizationProfileManager");

		/// <summary>
		/// This creates a new instance on every call instead of looking up a registered one.
		/// </summary>
		public static VisualObject.IVisualInterfaceService CreateVisualInterfaceService() =>
			(VisualObject.IVisualInterfaceService)ComponentManager.Singleton.CreateInstance(new System.Guid("{45B724B3-D433-4D3D-BD0D-71042292ED0B}"));

		public static CompiledLibraryCreator CompiledLibraryCreator { get; } = new CompiledLibraryCreator();

		public static IObjectManagerUtilities ObjectMgrUtilities => (IObjectManagerUtilities)GetSystemInstance("PELTELOR.ElreVia.ObjectManagerUtilities.IObjectManagerUtilities");
	}

	/// <summary>Tells the files of compiled libraries (as the library manager saves them) by their extension.</summary>
	internal class CompiledLibraryCreator
	{
		/// <summary>
		/// The suffix check ignores case, and null gives false. For example,
		/// "Lib.COMPILED-LIBRARY-V3" matches, while "lib.compiled-library.bak" does not.
		/// </summary>
		public bool IsCompiledLibraryPath(string stPath) => stPath != null &&
			(stPath.EndsWith(".compiled-library", System.StringComparison.OrdinalIgnoreCase) || stPath.EndsWith(".compiled-library-v3", System.StringComparison.OrdinalIgnoreCase));
	}
}
