/*
 * Shows the online state of each task as an extra icon on task items in the project navigator.
 * TaskObjectIconDecorator supplies a rendering callback. For a task's owning application, the
 * callback asks APEnvironment.EventListener whether it is logged in, whether the application runs,
 * and what the task's status word is, then appends a Run, Stop or HaltOnBreakpoint icon.
 * TaskObjectOnlineStateObserver keeps one TaskObjectOnlineStateVariables per application guid.
 * Each of these watches the status variable of every task, refreshes navigator nodes when a value
 * changes, and answers status lookups by task and application guid. APEnvironment lazily builds a
 * DependencyBag on first use and reads platform services from its injected providers.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.NavigatorControl;
using PELTELOR.ElreVia.ObjectManagerUtilities;
using PELTELOR.ElreVia.LanguageModelUtilities;
using PELTELOR.ElreVia.OnlineUI;
using PELTELOR.ElreVia.Core.ComponentModel;
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.Drawing;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.TaskConfig;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ApplicationObject;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.CrossReferenceView;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Options;
using System.Linq;
using PELTELOR.ElreVia;

namespace PELTELOR.ElreVia.TaskConfigEditor
{
	/// <summary>
	/// Fixed guids for the undo and redo edit commands, kept as static readonly fields so every use
	/// shares the same values.
	/// </summary>
	internal static class Guids
	{
		internal static readonly Guid EDIT_UNDO = new Guid("{9ECCAF22-3293-4165-943E-88C2C40B4A58}");
		internal static readonly Guid EDIT_REDO = new Guid("{871B29A1-9E9F-47f9-A5CE-D56C40976743}");
	}
}


namespace PELTELOR.ElreVia.TaskConfigEditor
{
	/// <summary>
	/// Online monitoring for the tasks of one application, fixed by the guid passed to the
	/// constructor. Starting creates one watch per task, change events refresh navigator nodes, and
	/// GetTaskState reads the latest watched value; stopping releases all watches.
	/// </summary>
	internal sealed class TaskObjectOnlineStateVariables
	{
		internal TaskObjectOnlineStateVariables(Guid gdApplication)
		{
			_gdApplication = gdApplication;
		}

		/// <summary>
		/// Calling this again while monitoring is a no-op, so repeated starts never create
		/// duplicate watches or duplicate event subscriptions.
		/// </summary>
		internal void StartMonitoring()
		{
			if (_bMonitoring)
				return;
			
			// The flag is set before the task lookup, so when GetAllTasks returns null the object
			// still counts as monitoring and a later StartMonitoring does nothing until
			// StopMonitoring clears the flag.
			_bMonitoring = true;

			List<IMetaObjectStub> listMOStubsTasks = GetAllTasks(_gdApplication);
			if (listMOStubsTasks != null)
			{
				// The array has one slot per task, in the order of the task list; slots stay null
				// for tasks whose status variable cannot be resolved or watched.
				_onlVarRefsTaskStates = new IOnlineVarRef[listMOStubsTasks.Count];
				for (int i = 0; i < listMOStubsTasks.Count; i++)
				{
					// For a task named MainTask this builds the expression
					// "__MainTask.wTaskStatus".
					string stVarExpression = string.Format("__{0}.wTaskStatus", listMOStubsTasks[i].Name);
					IVarRef varRef = APEnvironment.LanguageModelMgr.GetVarReference(_gdApplication, stVarExpression);
					// A watch is created only when the variable reference, its watch expression
					// and that expression's type are all resolved.
					if (varRef != null && varRef.WatchExpression != null && varRef.WatchExpression.Type != null)
					{
						_onlVarRefsTaskStates[i] = APEnvironment.OnlineMgr.CreateWatch(varRef);
						Debug.Assert(_onlVarRefsTaskStates[i] != null, "TaskObjectOnlineStateVariables.StartMonitoring: Unable to create IOnlineVarRef for " + stVarExpression);
						if (_onlVarRefsTaskStates[i] != null)
						{
							// After subscribing, the handler is called once by hand so the
							// navigator is asked to refresh without waiting for the first change
							// event.
							_onlVarRefsTaskStates[i].Changed += new OnlineVarRefEventHandler(OnOnlineVarRefChanged);
							OnOnlineVarRefChanged(_onlVarRefsTaskStates[i]);
							IOnlineVarRef2 ovr2 = _onlVarRefsTaskStates[i] as IOnlineVarRef2;
							// The task guid is stored in Tag; both GetTaskState and
							// OnOnlineVarRefChanged use it to map a watch back to its task.
							if (ovr2 != null)
								ovr2.Tag = listMOStubsTasks[i].ObjectGuid;
						}
					}
				}
			}
		}

		/// <summary>
		/// Does nothing unless StartMonitoring ran, which keeps a second stop harmless.
		/// </summary>
		internal void StopMonitoring()
		{
			if (!_bMonitoring)
				return;

			if (_onlVarRefsTaskStates != null)
			{
				for (int i = 0; i < _onlVarRefsTaskStates.Length; i++)
				{
					if (_onlVarRefsTaskStates[i] != null)
					{
						_onlVarRefsTaskStates[i].Release();
						// Removing a new delegate works because delegates for the same method on
						// the same instance compare equal, so this undoes the subscription made in
						// StartMonitoring.
						_onlVarRefsTaskStates[i].Changed -= new OnlineVarRefEventHandler(OnOnlineVarRefChanged);
						_onlVarRefsTaskStates[i] = null;
					}
				}
				// Clearing the array makes GetTaskState return 0 until monitoring starts again.
				_onlVarRefsTaskStates = null;
			}
			
			_bMonitoring = false;
		}

		/// <summary>
		/// Asks the first navigator view to refresh the nodes of every task under the given
		/// application. The task list is looked up from the argument, not from the application guid
		/// held by this object.
		/// </summary>
		internal void UpdateNagivator(Guid gdApp)
		{
			INavigatorControl nagivator = FindNagivator();
			if (nagivator != null)
			{
				List<IMetaObjectStub> listMOStubsTasks = GetAllTasks(gdApp);
				if (listMOStubsTasks != null)
				{
					Guid[] aguidTask = new Guid[listMOStubsTasks.Count];
					for (int i = 0; i < listMOStubsTasks.Count; i++)
						aguidTask[i] = listMOStubsTasks[i].ObjectGuid;
					nagivator.UpdateNodes(aguidTask);
				}
			}
		}

        /// <summary>
        /// Does a linear search for the watch whose Tag equals the task guid. Only watches in state
        /// OK with a non-empty raw value can match. Returns 0 when nothing matches, when not
        /// monitoring, or when monitoring found no tasks.
        /// </summary>
        internal int GetTaskState(Guid gdTask)
		{
			int iTaskState = 0;

			int i = 0;
			bool bFound = false;
			if (_onlVarRefsTaskStates != null)
			{
				while (!bFound && i < _onlVarRefsTaskStates.Length)
				{
					IOnlineVarRef2 ovr2 = _onlVarRefsTaskStates[i] as IOnlineVarRef2;
					// A watch that is not yet valid is skipped even if it belongs to the task, so
					// that task reads as 0 until its value arrives.
					if (ovr2 != null && ovr2.State == VarRefState.OK && ovr2.RawValue.Length > 0)
						bFound = (ovr2.Tag is Guid && gdTask == (Guid)ovr2.Tag);
					// The index advances only on a miss, so after the loop i points at the
					// matching slot that the conversion below reads.
					if (!bFound)
						i++;
				}
				if (bFound)
					iTaskState = Convert.ToInt32(_onlVarRefsTaskStates[i].Value);
			}

			return iTaskState;

		}

		/// <summary>
		/// Finds the task objects below the application's task configuration in the primary
		/// project. Returns null unless exactly one task configuration exists under the
		/// application; with none, or with two, the callers treat it as having no tasks.
		/// </summary>
		private List<IMetaObjectStub> GetAllTasks(Guid gdApplication)
		{
			List<IMetaObjectStub> listMOStubsTasks = null;
			List<IMetaObjectStub> listMOStubsTaskConfigs = APEnvironment.ObjectMgrUtilities.GetAllMetaObjectStubs(APEnvironment.Engine.Projects.PrimaryProject.Handle, typeof(ITaskConfigObject), gdApplication);
			if (listMOStubsTaskConfigs != null && 1 == listMOStubsTaskConfigs.Count)
				listMOStubsTasks = APEnvironment.ObjectMgrUtilities.GetAllMetaObjectStubs(APEnvironment.Engine.Projects.PrimaryProject.Handle, typeof(ITaskObject), listMOStubsTaskConfigs[0].ObjectGuid);
			return listMOStubsTasks;
		}

		/// <summary>
		/// Returns the first open view that is a navigator control, or null when the frame is
		/// missing or no such view is open.
		/// </summary>
		private INavigatorControl FindNagivator()
		{
			IView[] aViews = APEnvironment.Engine.Frame?.GetViews();
			if (aViews != null)
			{
				foreach (IView wndif in aViews)
				{
					INavigatorControl control = wndif as INavigatorControl;
					if (control != null)
						return control;
				}
			}
			return null;
		}

		/// <summary>
		/// Event handler for one watch. It refreshes only the navigator node of the task stored in
		/// Tag, and ignores watches whose Tag is not a Guid.
		/// </summary>
		private void OnOnlineVarRefChanged(IOnlineVarRef onlineVarRef)
		{
			IOnlineVarRef2 ovr2 = onlineVarRef as IOnlineVarRef2;
			if (ovr2 != null && ovr2.Tag is Guid)
			{
				Guid[] aguid = new Guid[1] { (Guid)ovr2.Tag };
				FindNagivator()?.UpdateNodes(aguid);
			}
		}

		/// <summary>
		/// Application whose tasks are monitored; set once in the constructor.
		/// </summary>
		private Guid _gdApplication;
		/// <summary>
		/// Watches for the task status variables, aligned with the task list read at start; null
		/// when not monitoring.
		/// </summary>
		private IOnlineVarRef[] _onlVarRefsTaskStates;
		private bool _bMonitoring;
	}
	
	/// <summary>
	/// Keeps monitoring state per application guid, so several applications can be watched
	/// independently. Entries are created on first start and kept after stop, so a restart reuses
	/// the same object.
	/// </summary>
	internal sealed class TaskObjectOnlineStateObserver
	{
        internal void StartMonitoring(Guid guidApplication)
        {
            TaskObjectOnlineStateVariables objState = null;
            // The entry is created lazily here; StopMonitoring, UpdateNagivator and GetTaskState
            // never create entries and silently do nothing for unknown applications.
            if (!_taskObjectOnlineStateVariables.TryGetValue(guidApplication, out objState))
            {
                objState = new TaskObjectOnlineStateVariables(guidApplication);
                _taskObjectOnlineStateVariables[guidApplication] = objState;
            }
            objState.StartMonitoring();
        }

        internal void StopMonitoring(Guid guidApplication)
        {
            if(_taskObjectOnlineStateVariables.ContainsKey(guidApplication))
            {
                _taskObjectOnlineStateVariables[guidApplication].StopMonitoring();
            }
        }

		internal void UpdateNagivator(Guid gdApp)
		{
            if(_taskObjectOnlineStateVariables.ContainsKey(gdApp))
            {
                _taskObjectOnlineStateVariables[gdApp].UpdateNagivator(gdApp);
            }
		}

        /// <summary>
        /// Returns 0 when the application has never been monitored, the same value used for a task
        /// with no valid status.
        /// </summary>
        internal int GetTaskState(Guid gdTask, Guid gdAppl)
        {
            int taskState = 0;
            TaskObjectOnlineStateVariables varState = null;
            if(_taskObjectOnlineStateVariables.TryGetValue(gdAppl, out varState))
            {
                taskState = varState.GetTaskState(gdTask);
            }

            return taskState;
        }

        /// <summary>
        /// Maps application guid to its monitoring state; filled only by StartMonitoring and never
        /// shrunk.
        /// </summary>
        private Dictionary<Guid, TaskObjectOnlineStateVariables> _taskObjectOnlineStateVariables = new Dictionary<Guid, TaskObjectOnlineStateVariables>();
    }

	/// <summary>
	/// Navigator extension that only adds rendering. The filter, icon and project-rendering
	/// callbacks return null, and the rendering callback appends a task state icon.
	/// </summary>
	[TypeGuidAttribute("{1F363BA7-6CF6-40DD-AC5D-3046B6108003}")]
	public class TaskObjectIconDecorator : INavigatorControlExtension3
	{
		/// <summary>Retrieves the optional callback function for a navigator control, which draws
		/// additional graphical objects on the navigator items.</summary>
		/// <param name="control">The navigator control for which to retrieve the callback.</param>
		/// <returns>Always <b>null</b>; this functionality is not supported.</returns>
		public NavigatorProjectRenderingCallback GetProjectRenderingCallback(INavigatorControl control)
		{
			return null;
		}

		/// <summary>Retrieves the optional callback function for retrieving an icon for navigator items.</summary>
		/// <param name="control">The navigator control for which to retrieve the callback.</param>
		/// <returns>Always <b>null</b>; this functionality is not supported.</returns>
		public NavigatorIconCallback GetAdditionalIconCallback(INavigatorControl control)
		{
			return null;
		}

		/// <summary>Retrieves the optional callback function to filter the list of navigator items.</summary>
		/// <param name="control">The navigator control for which to retrieve the callback.</param>
		/// <returns>Always <b>null</b>; this functionality is not supported.</returns>
		public NavigatorControlFilterCallback GetAdditionalFilterCallback(INavigatorControl control)
		{
			return null;
		}

		/// <summary>Adds an online state icon to the navigator items of tasks.</summary>
		/// <param name="control">Navigator control asking for the rendering information.</param>
		/// <param name="metaObject">Meta object.</param>
		/// <param name="data">Additional data of the item.</param>
		/// <param name="stText">The navigator text.</param>
		/// <param name="foreColor">The navigator text foreground color.</param>
		/// <param name="backColor">The navigator text background color.</param>
		/// <param name="fontStyle">The navigator text font style.</param>
		/// <param name="decoratingIcons">The icons drawn on the navigator item. The state icon is appended.</param>
		public void RenderingCallback(INavigatorControl control, IMetaObjectStub metaObject, Object data, ref string stText,
						ref System.Drawing.Color foreColor, ref System.Drawing.Color backColor, ref System.Drawing.FontStyle fontStyle, ref System.Drawing.Icon[] decoratingIcons)
		{
			// Items that are not task objects pass through unchanged.
			if (typeof(ITaskObject).IsAssignableFrom(metaObject.ObjectType))
			{
				// A task with no owning application gives Guid.Empty, which is still passed to the
				// listener queries below.
				Guid gdAppl = GetOwningApplication(metaObject);
				int taskState = 0;

				bool bIsOnlineApp = false;
				bool bIsAppRunning = false;
				
				// When no event listener is available, all three values keep their defaults: not
				// logged in, not running, state 0. No icon is then added.
				EventListener listener = APEnvironment.EventListener;
				if (listener != null)
				{
					bIsOnlineApp = listener.IsLoggedIn(gdAppl);
					// Any application state other than Run, such as stop or an unknown state,
					// selects the Stop icon below.
					bIsAppRunning = ApplicationState.Run == listener.GetOnlineApplicationState(gdAppl);
					taskState = listener.GetTaskState(metaObject.ObjectGuid, gdAppl);
				}

				if (bIsOnlineApp)
				{
					Icon icon = GetIcon(bIsAppRunning ? "Run" : "Stop");

					// The breakpoint icon overrides Run or Stop whenever this bit is set,
					// regardless of the other bits. For example, a state of 0x801 gives 0x801 &
					// 0x800 = 0x800, so HaltOnBreakpoint is shown.
					if ((0x800/*TaskState.KillPointReached*/ & taskState) == 0x800) // KillPointReached contained in Tskstate.h
					{
						icon = GetIcon("HaltOnBreakpoint");
					}

					// If the resource cannot be loaded, the item keeps its existing icons and
					// nothing is appended.
					if (icon != null)
					{
						if (decoratingIcons == null) 
						{
							decoratingIcons = new Icon[1];
						} 
						else 
						{
							// Growing the array by one keeps the icons that other extensions
							// already added; the state icon always goes last.
							System.Array.Resize(ref decoratingIcons, decoratingIcons.Length + 1);
						}

						decoratingIcons[decoratingIcons.Length - 1] = icon;
					}
				}
			}
		}

		/// <summary>Retrieves the optional callback function for overwriting the default representation of navigator items.</summary>
		/// <param name="control">The navigator control for which to retrieve the callback.</param>
		/// <returns>The callback that adds the task state icons.</returns>
		public NavigatorRenderingCallback GetAdditionalRenderingCallback(INavigatorControl control)
		{
			// This is the only callback this extension provides; it is recreated on each request
			// and bound to this instance.
			return new NavigatorRenderingCallback(RenderingCallback);
		}

		/// <summary>
		/// Icons are embedded resources of this assembly named by state, for example "Run" loads
		/// "PELTELOR.ElreVia.TaskConfigEditor.Resources.Run.ico".
		/// </summary>
		private Icon GetIcon(string stIconName)
		{
			return APEnvironment.Engine.ResourceManager.GetIcon(typeof(TaskObjectIconDecorator), string.Format("PELTELOR.ElreVia.TaskConfigEditor.Resources.{0}.ico", stIconName));
		}

		/// <summary>
		/// Walks up from the task's parent to the nearest application object in the same project
		/// and returns its guid, or Guid.Empty if there is none.
		/// </summary>
		private Guid GetOwningApplication(IMetaObjectStub mosTask)
		{
			IMetaObjectStub stubApp = APEnvironment.ObjectMgrUtilities.FindOwningObject(mosTask.ProjectHandle, mosTask.ParentObjectGuid, typeof(IApplicationObject));
			if (stubApp == null)
				return Guid.Empty;

			return stubApp.ObjectGuid;
		}
	}
}

#region ----------------------------------------------------

namespace PELTELOR.ElreVia.TaskConfigEditor
{
	/// <summary>
	/// Static access point to platform services. Each member reads the provider from the shared
	/// DependencyBag on every call, so no service instance is cached here. Properties return the
	/// provider's Value, and Create methods call the provider's Create.
	/// </summary>
	internal static class APEnvironment
	{
		/// <summary>
		/// The first access to any member builds the DependencyBag through s_bag, which triggers
		/// dependency injection.
		/// </summary>
		public static IMessageServiceWithKeys MessageService { get { return s_bag.Value.MessageServiceProvider.Value; } }

		public static IOnlineManager3 OnlineMgr { get { return s_bag.Value.OnlineMgrProvider.Value; } }

		/// <summary>
		/// The provider behind this property is injected as optional.
		/// </summary>
		public static IDeviceManager DeviceMgrOrNull { get { return s_bag.Value.DeviceMgrProvider.Value; } }

		public static PELTELOR.ElreVia.Core.TargetSettings.ITargetSettingsManager TargetSettingsMgr { get { return s_bag.Value.TargetSettingsMgrProvider.Value; } }

		public static PELTELOR.ElreVia.Core.TargetSettings.ITargetSettingsProvider TargetSettingsProvider { get { return s_bag.Value.TargetSettingsProviderProvider.Value; } }

		public static IObjectManager8 ObjectMgr { get { return s_bag.Value.ObjectMgrProvider.Value; } }

		public static IOnlineUIServices5 OnlineUIMgr { get { return s_bag.Value.OnlineUIMgrProvider.Value; } }

		public static ILibraryPlaceholderResolution TryCreatePlaceholderResolution() { return s_bag.Value.PlaceholderResolutionProvider.Create(); }
		public static Guid PlaceholderResolutionTypeGuid { get { return s_bag.Value.PlaceholderResolutionProvider.TypeGuid; } }

		public static PELTELOR.ElreVia.LibManObject.ILibraryLoader9 LibraryLoader { get { return s_bag.Value.LibraryLoaderProvider.Value; } }

		public static IPOUObject CreatePOUObject() { return s_bag.Value.POUObjectProvider.Create(); }

		public static IOptionStorage OptionStorage { get { return s_bag.Value.OptionStorageProvider.Value; } }

		public static IEngine Engine { get { return s_bag.Value.EngineProvider.Value; } }

		public static PELTELOR.ElreVia.ProjectCompare.IDiffGenericViewer CreateGenericDiffView() { return s_bag.Value.GenericDiffViewProvider.Create(); }
		public static PELTELOR.ElreVia.ProjectCompare.IDiffGenericModificationsTable CreateDiffModificationsTable() { return s_bag.Value.DiffModificationsTableProvider.Create(); }
		public static PELTELOR.ElreVia.ProjectCompare.IDiffGenericListModificationAlgorithm CreateDiffGenericListModification() { return s_bag.Value.DiffGenericListModificationProvider.Create(); }

		public static ILanguageModelManager21 LanguageModelMgr { get { return s_bag.Value.LanguageModelMgrProvider.Value; } }

		public static ILanguageModelUtilities2 LanguageModelUtilities { get { return s_bag.Value.LanguageModelUtilitiesProvider.Value; } }

		public static IEnumerable<PELTELOR.ElreVia.ImplementationObject.IImplementationObjectFactory> CreateImplementationObjectFactories() { return s_bag.Value.ImplementationObjectFactoriesProvider.Create(); }

		public static IUndoManager CreateUndoMgr() { return s_bag.Value.UndoMgrProvider.Create(); }

		public static PELTELOR.ElreVia.Core.LanguageModel.ICompilerVersionManager6 CompilerVersionMgr { get { return s_bag.Value.CompilerVersionMgrProvider.Value; } }

		/// <summary>
		/// Unlike the other members, this checks the provider for null and returns null when no
		/// embeddable trace editor provider was injected.
		/// </summary>
		public static PELTELOR.ElreVia.TraceEditor.IEmbeddableTraceEditor TryCreateEmbeddableTraceEditor() { return s_bag.Value.EmbeddableTraceEditorProvider?.Create(); }

		public static IObjectFactory CreateDeviceTraceObjectFactory() { return s_bag.Value.DeviceTraceObjectFactoryProvider.Create(); }

		public static IObjectManagerUtilities ObjectMgrUtilities { get { return s_bag.Value.ObjectMgrUtilitiesProvider.Value; } }

		/// <summary>
		/// Reads the same provider as OnlineUIMgr, but exposes it through the IOnlineUIServices2
		/// interface.
		/// </summary>
		public static IOnlineUIServices2 OnlineUI { get { return s_bag.Value.OnlineUIMgrProvider.Value; } }

		/// <summary>
		/// Supplies the login, application state and task state queries used by
		/// TaskObjectIconDecorator's rendering callback.
		/// </summary>
		public static EventListener EventListener { get { return s_bag.Value.EventListenerProvider.Value; } }

		/// <summary>
		/// The Lazy default thread-safety mode runs the factory at most once, so every caller
		/// shares a single DependencyBag.
		/// </summary>
		private static Lazy<DependencyBag> s_bag = new Lazy<DependencyBag>(() => { return new DependencyBag(); });
	}
}

namespace PELTELOR.ElreVia.TaskConfigEditor
{
	/// <summary>
	/// Holds provider properties that the component model fills in by injection. The private
	/// setters mean only injection assigns them, so the bag is read-only to APEnvironment.
	/// </summary>
	internal class DependencyBag : PELTELOR.ElreVia.Core.ComponentModel.IDependencyInjectable
	{
		public DependencyBag()
		{
			// Injection runs inside the constructor, so the providers are set by the time the Lazy
			// in APEnvironment hands out the bag.
			PELTELOR.ElreVia.Core.ComponentModel.ComponentModel.Singleton.InjectDependencies(this, GetType());
		}

		/// <summary>
		/// Called by the component model after injection; nothing further needs setting up here.
		/// </summary>
		public void InjectionComplete()
		{
		}

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.Core.IMessageServiceWithKeys> MessageServiceProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.Core.Online.IOnlineManager3> OnlineMgrProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true, Optional = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.DeviceObject.IDeviceManager> DeviceMgrProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.Core.TargetSettings.ITargetSettingsManager> TargetSettingsMgrProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.Core.TargetSettings.ITargetSettingsProvider> TargetSettingsProviderProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.Core.Objects.IObjectManager8> ObjectMgrProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.OnlineUI.IOnlineUIServices5> OnlineUIMgrProvider { get; private set; }

		/// <summary>
		/// Optional and not shared; the PlaceholderResolutionTypeGuid and
		/// TryCreatePlaceholderResolution members read it directly.
		/// </summary>
		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Optional = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISingleInstanceProvider<PELTELOR.ElreVia.Core.LanguageModel.ILibraryPlaceholderResolution> PlaceholderResolutionProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.LibManObject.ILibraryLoader9> LibraryLoaderProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance]
		public PELTELOR.ElreVia.Core.ComponentModel.ISingleInstanceProvider<PELTELOR.ElreVia.POUObject.IPOUObject> POUObjectProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.Core.Options.IOptionStorage> OptionStorageProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.Core.IEngine> EngineProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance]
		public PELTELOR.ElreVia.Core.ComponentModel.ISingleInstanceProvider<PELTELOR.ElreVia.ProjectCompare.IDiffGenericViewer> GenericDiffViewProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance]
		public PELTELOR.ElreVia.Core.ComponentModel.ISingleInstanceProvider<PELTELOR.ElreVia.ProjectCompare.IDiffGenericModificationsTable> DiffModificationsTableProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance]
		public PELTELOR.ElreVia.Core.ComponentModel.ISingleInstanceProvider<PELTELOR.ElreVia.ProjectCompare.IDiffGenericListModificationAlgorithm> DiffGenericListModificationProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.Core.LanguageModel.ILanguageModelManager21> LanguageModelMgrProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.LanguageModelUtilities.ILanguageModelUtilities2> LanguageModelUtilitiesProvider { get; private set; }

		/// <summary>
		/// Supplies a sequence of implementation object factories;
		/// CreateImplementationObjectFactories returns whatever its Create yields.
		/// </summary>
		[PELTELOR.ElreVia.Core.ComponentModel.InjectMultipleInstances(Optional = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.IMultipleInstancesProvider<PELTELOR.ElreVia.ImplementationObject.IImplementationObjectFactory> ImplementationObjectFactoriesProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance]
		public PELTELOR.ElreVia.Core.ComponentModel.ISingleInstanceProvider<PELTELOR.ElreVia.Core.Objects.IUndoManager> UndoMgrProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.Core.LanguageModel.ICompilerVersionManager6> CompilerVersionMgrProvider { get; private set; }

		/// <summary>
		/// Marked optional; TryCreateEmbeddableTraceEditor checks this property for null before
		/// calling Create.
		/// </summary>
		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Optional = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISingleInstanceProvider<PELTELOR.ElreVia.TraceEditor.IEmbeddableTraceEditor> EmbeddableTraceEditorProvider { get; private set; }
            
		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance]
		public PELTELOR.ElreVia.Core.ComponentModel.ISingleInstanceProvider<PELTELOR.ElreVia.Core.Objects.IObjectFactory> DeviceTraceObjectFactoryProvider { get; private set; }

		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<PELTELOR.ElreVia.ObjectManagerUtilities.IObjectManagerUtilities> ObjectMgrUtilitiesProvider { get; private set; }

		/// <summary>
		/// Provides the EventListener that the task icon rendering queries for online and task
		/// state.
		/// </summary>
		[PELTELOR.ElreVia.Core.ComponentModel.InjectSingleInstance(Shared = true)]
		public PELTELOR.ElreVia.Core.ComponentModel.ISharedSingleInstanceProvider<EventListener> EventListenerProvider { get; private set; }
    }
}
#endregion
