/*
 * Collects in one static class the platform services and helper objects that the data-sources code
 * uses. Properties backed by SystemInstances or the component manager are looked up again on every
 * read. The Create methods build a new helper on each call, most by direct construction and one
 * through the component manager from a fixed type GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DataSourcesObject.Provider;
using PELTELOR.ElreVia.ImagePool;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.ObjectManagerUtilities;
using PELTELOR.ElreVia.TaskConfigUtilities;
using PELTELOR.ElreVia.TraceConfiguration;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.VisualObject;

namespace PELTELOR.ElreVia.DataSourcesObject
{
	/// <summary>
	/// What the data-sources object takes from the platform and the other parts.
	/// </summary>
	internal static class APEnvironment
	{
		/// <summary>
		/// This is the type GUID passed to the component manager in CreateTaskConfigUtilities. The
		/// result is cast to ITaskConfigUtilities, so an instance of another type throws an invalid
		/// cast.
		/// </summary>
		private static readonly Guid TASK_CONFIG_UTILITIES = new Guid("{2E14C805-0529-4776-A96F-EC7446113CB4}");

		/// <summary>
		/// Unlike the other members, this object is created once when the type initializes and is
		/// shared by every caller.
		/// </summary>
		public static TraceConfigurationUtilities TraceConfigurationUtilities { get; } = new TraceConfigurationUtilities();

		public static IEngine Engine => SystemInstances.Engine;

		public static IObjectManager ObjectMgr => SystemInstances.ObjectMgr;

		public static ILanguageModelManager LanguageModelMgr => SystemInstances.LanguageModelMgr;

		public static ICompilerVersionManager CompilerVersionMgr => (ICompilerVersionManager)ComponentManager.Singleton.GetSystemInstance(typeof(ICompilerVersionManager).FullName);

		/// <summary>
		/// The loader is looked up under the ILibraryLoader name but cast to ILibraryLoader16, so
		/// the registered instance has to implement that interface or the read throws.
		/// </summary>
		public static ILibraryLoader16 LibraryLoader => (ILibraryLoader16)ComponentManager.Singleton.GetSystemInstance(typeof(ILibraryLoader).FullName);

		public static IObjectManagerUtilities ObjectMgrUtilities => (IObjectManagerUtilities)ComponentManager.Singleton.GetSystemInstance(typeof(IObjectManagerUtilities).FullName);

		/// <summary>One of each provider kind that the loaded plug-ins hold.</summary>
		public static IEnumerable<IProviderFactory> CreateProviderFactories() =>
			ComponentManager.Singleton.GetTypeGuids(typeof(IProviderFactory)).Select(g => ComponentManager.Singleton.CreateInstance<IProviderFactory>(g)).ToList();

		public static ILanguageModelBuilderHelper CreateLanguageModelBuilderHelper() => new LanguageModelBuilderHelper();

		public static IGVLBuilder CreateGVLBuilder() => new GVLBuilder();

		public static ITaskConfigUtilities CreateTaskConfigUtilities() => (ITaskConfigUtilities)ComponentManager.Singleton.CreateInstance(TASK_CONFIG_UTILITIES);

		public static IImagePoolObject3 CreateImagePoolObject() => new ImagePoolObject();

		public static IFlatVisualElementList CreateFlatVisualElementWrapper() => new FlatVisualElementWrapper();

		public static IVisualObjectSearchAlgorithms2 CreateCachingVisualizationAlgorithmHelper() => new VisualObjectSearchAlgorithms();

		public static IVisualizationInformationService CreateVisualizationInformationService() => new VisualizationInformationService();
	}
}
