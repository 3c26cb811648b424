/*
 * Keeps the visualization task and the visual manager of an application object in step with its
 * visualizations, working through the object manager. A constructor or FromApplication resolves
 * the application stub, and most operations do nothing or report NothingDone while it is null.
 * AddVisuTaskIfNeeded runs AddVisualizationTask, which uses FindVisuTask to find or create the
 * task configuration. It then either appends a program call to the first task on single-tasking
 * targets or adds a cyclic VISU_TASK with target visualization priority and cycle time. Edits pair
 * GetObjectToModify with SetObject, and most methods swallow exceptions.
 */
using System;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.TaskConfig;
using PELTELOR.ElreVia.ObjectManager;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.TaskConfigUtilities;
using PELTELOR.ElreVia.ApplicationObject;

namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>
	/// Class responsible for creating visu Task
	/// </summary>
	internal class VisuTaskUpdater
	{
		/// <summary>
		/// Component id handed to ComponentManager to create the ITaskConfigUtilities that adds
		/// VISU_TASK in multitasking mode.
		/// </summary>
		private static readonly Guid TASK_CONFIG_UTILITIES = new Guid("{2E14C805-0529-4776-A96F-EC7446113CB4}");
		/// <summary>
		/// Matched case-insensitively when searching tasks, and returned by MainVisuProgram on
		/// target visu light.
		/// </summary>
		private const string MAINVISUTASK_NONAMESPACE = "VISU_PRG";
		/// <summary>
		/// Matched only during lookup in FindVisuTask.
		/// </summary>
		private const string MAINVISUTASK_OLD = "VisuWithClientHandling";  // Old name for VISU_PRG
		/// <summary>
		/// Name given to the added task; RemoveVisuTask deletes a task only when its name equals
		/// this exactly.
		/// </summary>
		internal const string MAINVISUTASK_NAME = "VISU_TASK";


		/// <summary>
		/// Project handle for object manager calls not made through a stub's own ProjectHandle.
		/// </summary>
		private int _iProjHandle;
		/// <summary>
		/// Application stub that all task and manager work happens under, and the visualization
		/// stub, set only by the non-application constructor path.
		/// </summary>
		private IMetaObjectStub _mosApplication, _mosVisu;

		/// <summary>
		/// Treats the guid as a visualization object and looks up its application parent.
		/// </summary>
		public VisuTaskUpdater(int nProjectHandleVisu, Guid gdVisuObject) : this(nProjectHandleVisu, gdVisuObject, false) { }

		/// <summary>
		/// With bIsApplication the guid is taken as the application without checking existence or
		/// type, and _mosVisu stays null. Otherwise the visualization must exist, and
		/// _mosApplication is set only when its direct parent implements IApplicationObject; a
		/// visualization without a parent leaves it null.
		/// </summary>
		public VisuTaskUpdater(int nProjectHandle, Guid gdObj, bool bIsApplication)
		{
			_iProjHandle = nProjectHandle;
			if (bIsApplication) {
				_mosApplication = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, gdObj);
				return;
			}

			if (SystemInstances.ObjectMgr.ExistsObject(_iProjHandle, gdObj)) {
				_mosVisu = SystemInstances.ObjectMgr.GetMetaObjectStub(_iProjHandle, gdObj);
				if (_mosVisu.ParentObjectGuid != Guid.Empty) {
					IMetaObjectStub mosApp = SystemInstances.ObjectMgr.GetMetaObjectStub(_iProjHandle, _mosVisu.ParentObjectGuid);
					if (typeof(IApplicationObject).IsAssignableFrom(mosApp.ObjectType))
						_mosApplication = mosApp;
				}
			}
		}

		/// <summary>
		/// Used only by FromApplication, which fills the fields itself.
		/// </summary>
		private VisuTaskUpdater() {}

		/// <summary>
		/// Unlike the bIsApplication constructor, this checks that the object exists and implements
		/// IApplicationObject; otherwise _mosApplication stays null and the update operations
		/// become no-ops.
		/// </summary>
		public static VisuTaskUpdater FromApplication(int nProjectHandleVisu, Guid gdApplication)
		{
			VisuTaskUpdater vtu = new VisuTaskUpdater();
			vtu._iProjHandle = nProjectHandleVisu;
			if (SystemInstances.ObjectMgr.ExistsObject(nProjectHandleVisu, gdApplication)) {
				IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandleVisu, gdApplication);
				if (typeof(IApplicationObject).IsAssignableFrom(mos.ObjectType))
					vtu._mosApplication = mos;
			}

			return vtu;
		}

		public VisuTaskUpdateInformation AddVisuTaskIfNeeded()
		{
			// No application, or a visualization used in internal mode, means no task is needed.
			if (_mosApplication == null)
				return VisuTaskUpdateInformation.NothingDone;
			if (VisualModeUtilities.IsVisualizationUsedInInternalMode(_mosApplication))
				return VisuTaskUpdateInformation.NothingDone;
			return AddVisualizationTask();
		}

		/// <summary>
		/// Only valid on an instance built from a visualization object, whose name becomes the
		/// start visualization of a newly created manager.
		/// </summary>
		public void AddVisualManagerIfNeeded()
		{
			if (_mosVisu == null)
				throw new InvalidOperationException("Unexpected call to VisuTaskUpdater.AddVisualManagerIfNeeded");

			AddVisualManagerIfNeeded(_mosVisu.Name);
		}

		public void AddVisualManagerIfNeeded(string stStartVisu)
		{
			if (_mosApplication == null)
				return;
			AddVisualManager(stStartVisu);
		}

		/// <summary>
		/// Removes the first visual manager child of the application; any failure is ignored.
		/// </summary>
		public void RemoveVisualManager()
		{
			if (_mosApplication == null)
				return;
			try {
				IMetaObjectStub mosVisuMgr = GetVisualManagerIfAvailable(_mosApplication);
				if (mosVisuMgr != null)
					SystemInstances.ObjectMgr.RemoveObject(_iProjHandle, mosVisuMgr.ObjectGuid);
			}
			catch {
			}
		}

		/// <summary>
		/// Remove VISU_TASK.
		/// In case of multitasking:
		///  - If bEvenIfChanged it will removed, even it has been changed manually before.
		///  - If it was not removed, then maybe the task call in the multi-task is removed instead
		/// </summary>
		/// <param name="bEvenIfChanged">Whether to delete the task, even it has been changed by the user</param>
		/// <returns>What has been done.</returns>
		public VisuTaskUpdateInformation RemoveVisuTask(bool bEvenIfChanged)
		{
			if (_mosApplication == null)
				return VisuTaskUpdateInformation.NothingDone;
			try {
				IMetaObjectStub mosTaskConfig = GetTaskConfigIfAvailable(_mosApplication);
				if (mosTaskConfig != null) {
					IMetaObject moTaskConfig = SystemInstances.ObjectMgr.GetObjectToRead(mosTaskConfig.ProjectHandle, mosTaskConfig.ObjectGuid);
					// On single-tasking targets only the call inside the first task containing it
					// is removed; the task itself stays.
					bool bSingleTasking = IsSingleTasking(moTaskConfig);
					foreach (Guid guid in moTaskConfig.SubObjectGuids) {
						IMetaObjectStub mosTask = SystemInstances.ObjectMgr.GetMetaObjectStub(_iProjHandle, guid);
						if (typeof(ITaskObject).IsAssignableFrom(mosTask.ObjectType)) {
							if (bSingleTasking) {
								IMetaObject moTask = SystemInstances.ObjectMgr.GetObjectToRead(mosTask.ProjectHandle, mosTask.ObjectGuid);
								ITaskObject to = (ITaskObject) moTask.Object;
								// An index loop so the match can be removed with RemoveAt; the
								// method returns right after the first removal, so the changed
								// list is not walked further.
								for (int i = 0; i < to.POUs.Count; i++) {
									IPouObject pou = to.POUs[i];
									if (string.Compare(pou.Name, MAINVISUTASK_NONAMESPACE, StringComparison.OrdinalIgnoreCase) == 0 ||
										string.Compare(pou.Name, MainVisuProgram, StringComparison.OrdinalIgnoreCase) == 0) {
											// The task is reopened for modification, and SetObject
											// in finally stores it back even if the removal
											// throws.
											moTask = SystemInstances.ObjectMgr.GetObjectToModify(moTask);
											try {
												to = (ITaskObject) moTask.Object;
												to.POUs.RemoveAt(i);
											}
											finally {
												SystemInstances.ObjectMgr.SetObject(moTask, true);
											}
											return VisuTaskUpdateInformation.PouCallRemoved;
									}
								}
							} else if (mosTask.Name == MAINVISUTASK_NAME) {
								IMetaObject moTask = SystemInstances.ObjectMgr.GetObjectToRead(mosTask.ProjectHandle, mosTask.ObjectGuid);
								ITaskObject to = (ITaskObject) moTask.Object;
								// A task still matching the defaults per IsOriginalVisuTask is
								// removed; a changed one is kept unless bEvenIfChanged.
								if (bEvenIfChanged || IsOriginalVisuTask(to)) {
									SystemInstances.ObjectMgr.RemoveObject(_iProjHandle, mosTask.ObjectGuid);
									// The task configuration is opened for modification and stored
									// again after its child is removed.
									SafeTouchTaskconfig(moTaskConfig.ObjectGuid);
									return VisuTaskUpdateInformation.TaskRemoved;
								}
							}
						}
					}
				}
			}
			catch {
			}
			return VisuTaskUpdateInformation.NothingDone;
		}

		public string MainVisuProgram
		{
			get
			{
				ILibraryIdentifiers libIId = CodeGeneration.LibraryIdentifiersFactory.CreateLibraryIdentifiers(null);
				System.Diagnostics.Debug.Assert(libIId != null);
				// The application guid is preferred over the visualization guid for the target
				// visu light check; otherwise the library identifier Visu_Prg is used.
				if (_mosVisu != null || _mosApplication != null) {
					Guid guidVisuApp = Guid.Empty;
					if (_mosApplication != null) {
						guidVisuApp = _mosApplication.ObjectGuid;
					}
					else {
						guidVisuApp = _mosVisu.ObjectGuid;
					}

					CodeGeneration.TargetVisuLight tvl = new CodeGeneration.TargetVisuLight(_iProjHandle, guidVisuApp);
					if (tvl.IsTargetVisuLight())
					{
						return MAINVISUTASK_NONAMESPACE;
					}
				}

				return libIId.Visu_Prg;
			}
		}
		
		/// <summary>
		/// Adds a target visualization and a web visualization under the visual manager when the
		/// manager supports each, inserts it by default and has no such child yet. Any exception,
		/// for example when no application was resolved, is swallowed and nothing more is added.
		/// </summary>
		public void AddVisualClientsIfNeeded()
		{
			try {
				IMetaObjectStub mosVisuMgr = GetVisualManagerIfAvailable(_mosApplication);
				if (mosVisuMgr != null) {
					Utilities.GetStartVisualization(mosVisuMgr);		// Ensure VisuMgr has been set
	
					IMetaObject moVisuMgr = SystemInstances.ObjectMgr.GetObjectToRead(mosVisuMgr.ProjectHandle, mosVisuMgr.ObjectGuid);
					IVisualManagerObject visuMgrObj = (IVisualManagerObject) moVisuMgr.Object;
					if (TargetClientCommon.SupportsTargetVisu(visuMgrObj) && TargetClientCommon.InsertByDefault(visuMgrObj)) {
						if (!ContainsChildObject<ITargetVisualizationObject>(mosVisuMgr))
						{
							TargetVisualizationObjectFactory factoryTargetVisu = new TargetVisualizationObjectFactory();
							ITargetVisualizationObject targetVisu = (ITargetVisualizationObject) factoryTargetVisu.Create();
							// The display name comes from the string resources; ObjectCreated is
							// called only after the object is in the tree, with its new guid.
							Guid gdTargetVisu = SystemInstances.ObjectMgr.AddObject(_iProjHandle, mosVisuMgr.ObjectGuid,
								 Guid.NewGuid(), targetVisu, SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "TargetVisualizationObjectName"), -1);
							factoryTargetVisu.ObjectCreated(_iProjHandle, gdTargetVisu);
						}
					}

					if (WebVisualizationCommon.SupportsWebVisu(visuMgrObj) && WebVisualizationCommon.InsertByDefault(visuMgrObj)) {
						if (!ContainsChildObject<IWebVisualizationObject>(mosVisuMgr))
						{
							WebVisualizationObjectFactory factoryWebVisu = new WebVisualizationObjectFactory();
							IWebVisualizationObject webVisu = (IWebVisualizationObject) factoryWebVisu.Create();
							Guid gdWebVisu = SystemInstances.ObjectMgr.AddObject(_iProjHandle, mosVisuMgr.ObjectGuid,
								 Guid.NewGuid(), webVisu, SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "WebVisualizationObjectName"), -1);
							factoryWebVisu.ObjectCreated(_iProjHandle, gdWebVisu);
						}
					}
				}
			}
			catch {
			}
		}

		/// <summary>
		/// True when Utilities.FindFirstChildObjectStub finds a child of type T under the manager.
		/// </summary>
		private bool ContainsChildObject<T>(IMetaObjectStub mosVisuMgr)
		{
			System.Diagnostics.Debug.Assert(mosVisuMgr != null, "mosVisuMgr != null");

			return (Utilities.FindFirstChildObjectStub<T>(mosVisuMgr.ProjectHandle, mosVisuMgr.ObjectGuid) != null);
		}

		/// <summary>
		/// Creates a manager only if the application has none, so an existing manager keeps its
		/// start visualization; a null or empty stStartVisu leaves the factory default. Errors are
		/// swallowed.
		/// </summary>
		private void AddVisualManager(string stStartVisu)
		{
			try {
				IMetaObjectStub mosVisuMgr = GetVisualManagerIfAvailable(_mosApplication);
				if (mosVisuMgr == null) {
					IObjectFactory factoryVisuMgr = new VisualManagerObjectFactory();
					IVisualManagerObject visu1 = (IVisualManagerObject) factoryVisuMgr.Create();
					if (stStartVisu != null && stStartVisu.Length > 0)
						visu1.ViewSettings.StartVisu = stStartVisu;
					Guid gd1 = SystemInstances.ObjectMgr.AddObject(_iProjHandle, _mosApplication.ObjectGuid,
						 Guid.NewGuid(), visu1, SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "VisualManagerObjectName"), -1);
					factoryVisuMgr.ObjectCreated(_iProjHandle, gd1);
				}
			}
			catch {
			}
		}

		/// <summary>
		/// Returns the first task whose program list calls VISU_PRG, the old name or
		/// MainVisuProgram, compared case-insensitively. A missing task configuration is created
		/// first, so a lookup can add an object. mosFirstTask receives the first child of any type;
		/// on an exception null is returned and the out values keep what was set so far.
		/// </summary>
		private IMetaObjectStub FindVisuTask(IMetaObjectStub mosTaskConfig, out IMetaObjectStub mosFirstTask, out bool bSingleTasking)
		{
			bSingleTasking = false;
			mosFirstTask = null;
			try {
				if (mosTaskConfig == null) {
					ITaskConfigObject taskConfigObject = (ITaskConfigObject) ComponentManager.Singleton.CreateInstance(Guids.TaskConfigObject);
					Guid gdTaskConfigAdded = SystemInstances.ObjectMgr.AddObject(_mosApplication.ProjectHandle, _mosApplication.ObjectGuid,
						 Guid.NewGuid(), taskConfigObject, "Task configuration", -1);
					mosTaskConfig = SystemInstances.ObjectMgr.GetMetaObjectStub(_mosApplication.ProjectHandle, gdTaskConfigAdded);
				}
				if (mosTaskConfig != null) {
					IMetaObject moTaskConfig = SystemInstances.ObjectMgr.GetObjectToRead(mosTaskConfig.ProjectHandle, mosTaskConfig.ObjectGuid);
					bSingleTasking = IsSingleTasking(moTaskConfig);
					if (mosTaskConfig.SubObjectGuids.Length > 0) {
						//: Iterate over all tasks and just take first in case of singletasking
						foreach (Guid guid in mosTaskConfig.SubObjectGuids) {
							IMetaObjectStub mosTask = SystemInstances.ObjectMgr.GetMetaObjectStub(_iProjHandle, guid);

							if (mosFirstTask == null)
								mosFirstTask = mosTask;

							if (typeof(ITaskObject).IsAssignableFrom(mosTask.ObjectType)) {
								IMetaObject moTask = SystemInstances.ObjectMgr.GetObjectToRead(mosTask.ProjectHandle, mosTask.ObjectGuid);
								ITaskObject to = (ITaskObject) moTask.Object;
								foreach (IPouObject pou in to.POUs) {
									if (string.Compare(pou.Name, MAINVISUTASK_NONAMESPACE, StringComparison.OrdinalIgnoreCase) == 0 ||
										string.Compare(pou.Name, MAINVISUTASK_OLD, StringComparison.OrdinalIgnoreCase) == 0 ||
										string.Compare(pou.Name, MainVisuProgram, StringComparison.OrdinalIgnoreCase) == 0)
											return mosTask;
								}
							}
						}
					}
				}
				return null;
			} catch (Exception) {
				return null;
			}
		}

		private VisuTaskUpdateInformation AddVisualizationTask()
		{
			try {
				IMetaObjectStub mosTaskConfig = GetTaskConfigIfAvailable(_mosApplication);
				IMetaObjectStub mosFirstTask;
				bool bSingleTasking;
				// A visualization call already present in any task means nothing is added.
				IMetaObjectStub mosVisuTask = FindVisuTask(mosTaskConfig, out mosFirstTask, out bSingleTasking);
				if (mosVisuTask != null)
					return VisuTaskUpdateInformation.ExistedAlready;
				// Single-tasking targets get the call appended to the first task instead of a new
				// task; with no child at all nothing happens.
				if (bSingleTasking)
				{
					if (mosFirstTask != null) {
						AddCallToTaskObject(mosFirstTask);
						return VisuTaskUpdateInformation.PouCallAdded;
					}
					return VisuTaskUpdateInformation.NothingDone;
				}
				// FindVisuTask may just have created the configuration, so it is looked up again
				// before use.
				if (mosTaskConfig == null)
					mosTaskConfig = GetTaskConfigIfAvailable(_mosApplication);
				ITaskConfigUtilities tcu = (ITaskConfigUtilities) ComponentManager.Singleton.CreateInstance(TASK_CONFIG_UTILITIES);
				tcu.Initialize(mosTaskConfig.ProjectHandle, mosTaskConfig.ObjectGuid);
				// Adds VISU_TASK calling MainVisuProgram with the interval parsed from
				// VisuTaskInterval, 100.
				tcu.AddTask(MainVisuProgram, MAINVISUTASK_NAME, "visualization", int.Parse(VisuTaskInterval), false);

				//: Modify Target visu priority/cycletime, if one has any
				int nPriority = -1;
				string stInterval = string.Empty;
				IMetaObjectStub vm = GetVisualManagerIfAvailable(_mosApplication);
				if (vm != null) {
					Guid[] context_obj_guids = vm.SubObjectGuids;
					if (context_obj_guids != null) {
						foreach (Guid childObjectGuid in context_obj_guids)
						{
							IMetaObjectStub context_obj_stub = SystemInstances.ObjectMgr.GetMetaObjectStub(vm.ProjectHandle, childObjectGuid);
							System.Diagnostics.Debug.Assert(context_obj_stub != null);

							if (ReflectionHelper.CheckImplementsInterface(context_obj_stub.ObjectType, typeof(ITargetVisualizationObject).FullName))
							{
								IMetaObject moTargVisu = SystemInstances.ObjectMgr.GetObjectToRead(context_obj_stub.ProjectHandle, context_obj_stub.ObjectGuid);
								System.Diagnostics.Debug.Assert(context_obj_stub != null);
								ITargetVisualizationObject targVisuObject = (ITargetVisualizationObject) moTargVisu.Object;
								ITargetVisualizationViewSettings2 targVisuViewSettings = targVisuObject.ViewSettings as ITargetVisualizationViewSettings2;
								if (targVisuViewSettings != null)
								{
									if (targVisuViewSettings.VisuTaskPriority != -1)
										nPriority = targVisuViewSettings.VisuTaskPriority;
									if (targVisuViewSettings.VisuTaskCycleTime != -1)
										stInterval = targVisuViewSettings.VisuTaskCycleTime.ToString();
								}
							}
						}
					}
				}

				if (nPriority != -1 || stInterval != string.Empty) {
					// The new task is found again by its program call so its fields can be
					// changed.
					mosVisuTask = FindVisuTask(mosTaskConfig, out mosFirstTask, out bSingleTasking);
					if (mosVisuTask != null) {
						IMetaObject moVisuTask = null;
						try {
							moVisuTask = SystemInstances.ObjectMgr.GetObjectToModify(mosVisuTask.ProjectHandle, mosVisuTask.ObjectGuid);
							ITaskObject toVisu = (ITaskObject) moVisuTask.Object;
							// Only a cyclic task takes the overrides; its unit is set to ms
							// whenever either value was given.
							if (toVisu.KindOf == KindOfTask.Cyclic) {
							    if (nPriority != -1)
							        toVisu.Priority = nPriority.ToString();
							    if (stInterval != string.Empty)
							        toVisu.Interval = stInterval;
							    toVisu.IntervalUnit = VisuTaskIntervalUnit;
							}
						}
						finally {
						    if (moVisuTask != null)
								SystemInstances.ObjectMgr.SetObject(moVisuTask, true);
						}
					}
				}

				// Reported even when no override was applied.
				return VisuTaskUpdateInformation.NewTaskAdded;
			} catch {
			}
			return VisuTaskUpdateInformation.NothingDone;
		}

		/// <summary>
		/// Default interval, shared by task creation and IsOriginalVisuTask.
		/// </summary>
		private string VisuTaskInterval
		{
			get
			{
				return "100";
			}
		}
		
		/// <summary>
		/// Unit paired with VisuTaskInterval; also written when overrides are applied.
		/// </summary>
		private string VisuTaskIntervalUnit
		{
			get
			{
				return "ms";
			}
		}
		
		/// <summary>
		/// Case-sensitive test for an unmodified task: interval "100", unit "ms" and exactly one
		/// call named MainVisuProgram give true; a second call or interval "200" gives false.
		/// </summary>
		private bool IsOriginalVisuTask(ITaskObject to)
		{
			return to.IntervalUnit == VisuTaskIntervalUnit && to.Interval == VisuTaskInterval && to.POUs.Count == 1 && to.POUs[0].Name == MainVisuProgram;
		}

		/// <summary>
		/// First direct child of the application implementing ITaskConfigObject, or null.
		/// </summary>
		private IMetaObjectStub GetTaskConfigIfAvailable(IMetaObjectStub mosApp)
		{
			foreach (Guid childObjectGuid in mosApp.SubObjectGuids) {
				IMetaObjectStub mosChild = SystemInstances.ObjectMgr.GetMetaObjectStub(mosApp.ProjectHandle, childObjectGuid);
				if (typeof(ITaskConfigObject).IsAssignableFrom(mosChild.ObjectType))
					 return mosChild;
			}
			return null;
		}

		/// <summary>
		/// First direct child implementing IVisualManagerObject, or null; later managers are
		/// ignored.
		/// </summary>
		private IMetaObjectStub GetVisualManagerIfAvailable(IMetaObjectStub mosApp)
		{
			foreach (Guid childObjectGuid in mosApp.SubObjectGuids) {
				IMetaObjectStub mosChild = SystemInstances.ObjectMgr.GetMetaObjectStub(mosApp.ProjectHandle, childObjectGuid);
				if (typeof(IVisualManagerObject).IsAssignableFrom(mosChild.ObjectType))
					 return mosChild;
			}
			return null;
		}

		/// <summary>
		/// Single tasking means MaxNumOfTasks is exactly 1; missing task info counts as
		/// multitasking.
		/// </summary>
		private bool IsSingleTasking(IMetaObject moTaskConfig)
		{
			ITaskConfigObject2 tc = (ITaskConfigObject2)moTaskConfig.Object;
			ITargetTaskInfo taskInfo = tc.GetITargetTaskInfo();
			if (taskInfo != null) {
				if (taskInfo.MaxNumOfTasks == 1) {
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Appends a call to MainVisuProgram; the task is stored in finally, and its parent task
		/// configuration is touched even when opening the task failed.
		/// </summary>
		private void AddCallToTaskObject(IMetaObjectStub mosTask)
		{
			IMetaObject moTask = null;
			try
			{
				moTask = SystemInstances.ObjectMgr.GetObjectToModify(mosTask.ProjectHandle, mosTask.ObjectGuid);
				ITaskObject to = (ITaskObject)moTask.Object;

				IPouObject pou = to.CreatePOU(MainVisuProgram);
				to.POUs.Add(pou);
			}
			finally
			{
				if (moTask != null)
					SystemInstances.ObjectMgr.SetObject(moTask, true);

				SafeTouchTaskconfig(mosTask.ParentObjectGuid);
			}
		}

		/// <summary>
		/// Opens the object for modification and stores it back unchanged; if opening throws, the
		/// exception still propagates after finally.
		/// </summary>
		private void SafeTouchTaskconfig(Guid gdTaskconfig)
		{
			IMetaObject moTaskconfig = null;
			try
			{
				moTaskconfig = SystemInstances.ObjectMgr.GetObjectToModify(_iProjHandle, gdTaskconfig);
			}
			finally
			{
				if (moTaskconfig != null)
					SystemInstances.ObjectMgr.SetObject(moTaskconfig, true);
			}
		}
	}
}
