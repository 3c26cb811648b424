/*
 * Keeps the visualization side of the project model in step with host events. It hooks object
 * manager, language model, engine, online, option, style, compiler version, profile, device and
 * message events, and answers them by updating visualization managers, visu tasks, image pools,
 * language models and caches. Events are wired only once every required system instance exists.
 * Two kinds of state are shared across handlers. One is a static dictionary of constraint-checker
 * caches, one per visualization manager, loaded when a project becomes primary, saved when a
 * project is saved and cleared on switch, clear-all or profile change. The other is an interface
 * table that holds each visualization's last known interface text. Nested project-structure
 * handlers send structure inserts and moves back to the watcher's add-or-move checks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Text;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.VisualStyles;
using PELTELOR.ElreVia.VisualObject.CodeGeneration;
using PELTELOR.ElreVia.VisualEditor;
using PELTELOR.ElreVia.ImagePool;
using PELTELOR.ElreVia.VisualElemRepository.Profiles;
using PELTELOR.ElreVia.VisualElem;
using PELTELOR.ElreVia.TextList;
using PELTELOR.ElreVia.TraceObject;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ApplicationObject;

namespace PELTELOR.ElreVia.VisualObject
{
	/// <summary>
	/// The only public members are the constructor, the static cache accessors and the
	/// VisualizationInterfaceChanged event. All other work happens in event handlers that
	/// AttachEvents subscribes.
	/// </summary>
	[TypeGuid("{DEEB9572-386C-4A41-8FE4-849B8B753AFE}")]
	[SystemInterface("PELTELOR.ElreVia.VisualObject.VisualObjectEventWatcher")]
	internal class VisualObjectEventWatcher
	{
		#region Construction
		/// <summary>
		/// If the object manager, engine, language model manager, online manager, styles
		/// repository, option storage, compiler version manager and device manager are all
		/// registered, the watcher subscribes at once. Otherwise it waits on SystemInstanceCreated,
		/// whose handler repeats the same check each time another instance is created.
		/// </summary>
		public VisualObjectEventWatcher()
		{
			if (NeededSystemInstancesAvailable())
			{
				AttachEvents();
			}
			else
			{
				ComponentManager.Singleton.InstanceFactory.SystemInstanceCreated += OnInstanceFactory_SystemInstanceCreated;
			}
		}
		#endregion // Construction

		#region Methods
		/// <summary>
		/// Empties the contents of every cache but keeps the dictionary entries, so
		/// GetVisualConstraintCheckerCache goes on returning the same objects. The project-switch
		/// path is different: it removes the entries themselves.
		/// </summary>
		public static void ClearVisualConstraintCheckerCache()
		{
			foreach (VisualConstraintCheckerCache errorList in _visualManagerObjectErrorLists.Values)
			{
				errorList.Clear();
			}
		}
		/// <summary>
		/// Gets the VisualConstraintCheckerCache object for the VisualManagerObject with the given
		/// guid.
		/// </summary>
		/// <param name="vmoObjectGuid">The guid of the VisualManagerObject.</param>
		/// <returns></returns>
		public static VisualConstraintCheckerCache GetVisualConstraintCheckerCache(Guid vmoObjectGuid)
		{
			// Creates an empty cache the first time a guid is requested. This path does not assign
			// ProjectHandle or ApplicationGuid, unlike caches built by
			// LoadVisualConstraintCheckerCaches.
			if (!_visualManagerObjectErrorLists.ContainsKey(vmoObjectGuid))
			{
				_visualManagerObjectErrorLists.Add(vmoObjectGuid, new VisualConstraintCheckerCache());
			}
			return _visualManagerObjectErrorLists[vmoObjectGuid];
		}
		/// <summary>
		/// Replaces the whole cache dictionary with one entry per given visualization manager stub.
		/// For each manager it looks for an auxiliary file entry named ConstraintCheckerCache
		/// followed by the manager's object guid in default Guid text form, which is the same key
		/// SaveVisualConstraintCheckerCaches writes. If the entry exists, the stored cache is
		/// deserialized; otherwise a new cache is created.
		/// </summary>
		private static void LoadVisualConstraintCheckerCaches(IEnumerable<IMetaObjectStub> lstVisuManagers)
		{
			Debug.Assert(lstVisuManagers != null, "lstVisuMgrs != null");
			// Clearing first ensures that managers of an earlier project do not stay in the
			// dictionary next to those of the new one.
			_visualManagerObjectErrorLists.Clear();
			VisualConstraintCheckerCache visuChecker = null;
			foreach (IMetaObjectStub mosVisuMgr in lstVisuManagers)
			{
				visuChecker = null;
				if (SystemInstances.ObjectMgr.ExistsAuxiliaryFileEntry(mosVisuMgr.ProjectHandle,
					"ConstraintCheckerCache" + mosVisuMgr.ObjectGuid))
				{
					ChunkedMemoryStream ms = new ChunkedMemoryStream();
					SystemInstances.ObjectMgr.GetAuxiliaryFileEntry(mosVisuMgr.ProjectHandle,
						"ConstraintCheckerCache" + mosVisuMgr.ObjectGuid, ms);
					// GetAuxiliaryFileEntry leaves the stream positioned at its end, so it is
					// rewound before the reader reads it.
					ms.Position = 0;
					IArchiveReader reader = (IArchiveReader)ComponentManager.Singleton.CreateInstance(Guids.NewBinaryArchiveReader);
					reader.Initialize(ms);
					visuChecker = reader.Load() as VisualConstraintCheckerCache;
				}
				else
				{
					visuChecker = new VisualConstraintCheckerCache();
				}
				// Each cache is bound to the manager's project and to the manager's parent object
				// guid, stored as ApplicationGuid.
				visuChecker.ProjectHandle = mosVisuMgr.ProjectHandle;
				visuChecker.ApplicationGuid = mosVisuMgr.ParentObjectGuid;
				// Add is used rather than the indexer, and the dictionary was just cleared, so a
				// duplicate guid in the input throws ArgumentException.
				_visualManagerObjectErrorLists.Add(mosVisuMgr.ObjectGuid, visuChecker);
			}
		}
		/// <summary>
		/// Serializes each cache into its own auxiliary file entry of the primary project, using a
		/// binary archive writer with Unicode encoding and the same key as
		/// LoadVisualConstraintCheckerCaches. Nothing is written when the dictionary is empty or no
		/// primary project exists. Every entry goes to the primary project's handle, whatever
		/// ProjectHandle the cache holds.
		/// </summary>
		public static void SaveVisualConstraintCheckerCaches()
		{
			if (_visualManagerObjectErrorLists.Count > 0
				&& SystemInstances.Engine.Projects.PrimaryProject != null)
			{
				int projectHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
				VisualConstraintCheckerCache errorList = null;
				foreach (Guid visuGuid in _visualManagerObjectErrorLists.Keys)
				{
					errorList = _visualManagerObjectErrorLists[visuGuid];
					ChunkedMemoryStream ms = new ChunkedMemoryStream();
					IArchiveWriter writer = (IArchiveWriter)ComponentManager.Singleton.CreateInstance(Guids.NewBinaryArchiveWriter);
					Debug.Assert(writer != null);
					writer.Initialize(ms, Encoding.Unicode);
					writer.Save(errorList);
					// The stream is rewound after writing so PutAuxiliaryFileEntry reads it from
					// the start. It is closed only after the entry has been stored.
					ms.Position = 0;
					SystemInstances.ObjectMgr.PutAuxiliaryFileEntry(projectHandle,
						"ConstraintCheckerCache" + visuGuid, ms);
					ms.Close();
				}
			}
		}
		/// <summary>
		/// Passes the modified stub to every cache without first checking which manager the object
		/// belongs to. Picking out what is affected is left to Invalidate.
		/// </summary>
		private static void InvalidateConstraintCheckerCaches(IMetaObjectStub mosModified)
		{
			Debug.Assert(mosModified != null, "mosModified != null");
			foreach (VisualConstraintCheckerCache errorList in _visualManagerObjectErrorLists.Values)
			{
				errorList.Invalidate(mosModified);
			}
		}
		/// <summary>
		/// As with invalidation, the removed object is handed to every cache, not only to the cache
		/// of a particular manager.
		/// </summary>
		private static void RemoveObjectFromConstraintCheckerCaches(IMetaObject moRemoved)
		{
			Debug.Assert(moRemoved != null, "moRemoved != null");
			foreach (VisualConstraintCheckerCache errorList in _visualManagerObjectErrorLists.Values)
			{
				errorList.Remove(moRemoved);
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Subscribes every handler of this watcher with +=, so it must run only once; a second
		/// call would deliver each event twice. Optional interfaces are tested first, and their
		/// events are skipped when the running instance does not implement them.
		/// </summary>
		private void AttachEvents()
		{
			SystemInstances.ObjectMgr.ObjectLoaded += new ObjectEventHandler(OnObjectMgr_ObjectLoaded);
			SystemInstances.ObjectMgr.ObjectAdding += new ObjectAddingEventHandler(OnObjectMgr_ObjectAdding);
			SystemInstances.ObjectMgr.ObjectModified += new ObjectModifiedEventHandler(OnObjectMgr_ObjectModified);
			SystemInstances.ObjectMgr.ObjectRemoved += new ObjectRemovedEventHandler(OnObjectMgr_ObjectRemoved);
			SystemInstances.ObjectMgr.ObjectModificationRequested += new ObjectCancelEventHandler(OnObjectMgr_ObjectModificationRequested);
			// With IObjectManager8, adds and moves are driven by project-structure change events
			// through PrimaryProjectProjectStructureHandler, so only OnObjectAdded is hooked here.
			// Without it, the Obsolete_ add and move handlers do all the work.
			IObjectManager8 om8 = SystemInstances.ObjectMgr as IObjectManager8;
			if (om8 == null)
			{
				SystemInstances.ObjectMgr.ObjectAdded += new ObjectEventHandler(Obsolete_OnObjectMgr_ObjectAdded);
				SystemInstances.ObjectMgr.ObjectMoved += new ObjectMovedEventHandler(Obsolete_OnObjectMgr_ObjectMoved);
			}
			else
			{
				SystemInstances.ObjectMgr.ObjectAdded += new ObjectEventHandler(OnObjectAdded);
			}
			// BeforeCompile checks the compiler/profile consistency and puts the visualization
			// manager's language model. BeforeClearAll empties the caches. ProjectSaving persists
			// the caches.
			SystemInstances.LanguageModelMgr.BeforeCompile += new CompileEventHandler(OnLanguageModelMgr_BeforeCompile);
			SystemInstances.LanguageModelMgr.BeforeClearAll += new EventHandler(OnLanguageModelMgr_BeforeClearAll);
            SystemInstances.ObjectMgr.ProjectSaving += new ProjectSavingEventHandler(OnProjectSaving);
			SystemInstances.Engine.Projects.PrimaryProjectSwitched += new PrimaryProjectSwitchedEventHandler(OnEngine_PrimaryProjectSwitched);
			SystemInstances.Engine.Projects.BeforePrimaryProjectSwitched += new PrimaryProjectSwitchedEventHandler(OnEngine_BeforePrimaryProjectSwitched);
			if (SystemInstances.Engine.Projects is IProjects2)
				((IProjects2)SystemInstances.Engine.Projects).ProjectImported += new ProjectImportedEventHandler(OnProjectImported);
            if (SystemInstances.OnlineMgr is IOnlineManager2)
                ((IOnlineManager2)SystemInstances.OnlineMgr).DuringApplicationDownload += new DuringApplicationDownloadEventHandler(OnOnlineMgr_DuringApplicationDownload);
            // BeforeProjectConversion is hooked only when IObjectManager8 is present, because
            // OnBeforeProjectConversion casts the object manager to that interface.
            if (SystemInstances.ObjectMgr.ProjectConverterFactoryManager is IProjectConverterFactoryManager2)
            {
                if (om8 != null)
                    ((IProjectConverterFactoryManager2)SystemInstances.ObjectMgr.ProjectConverterFactoryManager).BeforeProjectConversion += new ProjectBeforeImportEventHandler(OnBeforeProjectConversion);
                ((IProjectConverterFactoryManager2)SystemInstances.ObjectMgr.ProjectConverterFactoryManager).AfterProjectConversion += new ProjectAfterImportEventHandler(OnAfterProjectConversion);
            }
			// A change of any visual style installation, installed style or uninstalled style is
			// routed to the same handler.
			SystemInstances.OptionStorage.OptionChanged += new OptionEventHandler(OnOptionChanged);
			Common.VisualStylesRepository.InstallationChanged += StylesInstallationChanged;
			Common.VisualStylesRepository.StyleInstalled += StylesInstallationChanged;
			Common.VisualStylesRepository.StyleUninstalled += StylesInstallationChanged;
			// CompilerVersionManager may be null; in that case compiler version changes are not
			// observed.
			ICompilerVersionManager2 cvm = CodeGeneration.CompilerVersions.CompilerVersionManager;
			if (cvm != null)
			{
				cvm.CompilerVersionChanged += new CompilerVersionChangedEventHandler(OnCompilerVersionChanged);
				cvm.CompilerVersionChanging += new CompilerVersionChangingEventHandler(OnCompilerVersionChanging);
			}
			Common.VisualProfileManager.BeforeActiveProfileChanging += new PELTELOR.ElreVia.VisualElemRepository.VisualizationProfileChangingEventHandler(VisualProfileManager_BeforeActiveProfileChanging);
            // The message-output hooks exist only on ILanguageModelManager21; they drive the
            // duplicate-warning filter.
            if (SystemInstances.LanguageModelMgr is ILanguageModelManager21)
            {
                ILanguageModelManager21 lmm21 = (ILanguageModelManager21)SystemInstances.LanguageModelMgr;
                lmm21.BeforeMessageOutput += new BeforeMessageOutputEventHandler(OnBeforeMessageOutput);
                lmm21.FilterMessageOutput += new FilterMessageOutputEventHandler(OnFilterMessageOutput);
                lmm21.AfterMessageOutput += new AfterMessageOutputEventHandler(OnAfterMessageOutput);
            }
            // The device manager is looked up by the full name of its interface. Its DeviceUpdated
            // event drives the TargetVisuLight re-evaluation in OnDeviceUpdated.
            IDeviceManager devMgr = (IDeviceManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IDeviceManager).FullName);
            if (devMgr != null)
                devMgr.DeviceUpdated += OnDeviceUpdated;
		}

        private void RemoveTargetVisuLightLimitations(IVisualElemList velToModify)
        {
        }

        /// <summary>
        /// Reacts only to device-object updates that carry the previous device identification
        /// through DeviceEventArgs2. It builds visualization settings from the old identification
        /// and compares their TargetVisuLight flag with the device's current state. When the flag
        /// flips, for example from false to true, the visu tasks of every contained manager are
        /// rebuilt, the affected editors are closed and their language models regenerated. If the
        /// device is now light and visualizations exist, the user is offered the removal of
        /// unsupported parts.
        /// </summary>
        private static void OnDeviceUpdated(object sender, DeviceEventArgs e)
        {
            IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            if (mos == null || !typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType))
                return;
            TargetVisuLight targetVisuLight = new TargetVisuLight(e.ProjectHandle, e.ObjectGuid);
            DeviceEventArgs2 args2 = e as DeviceEventArgs2;
            if (args2 == null || targetVisuLight == null || args2.DeviceIdentificationOld == null)
                return;
            VisualizationTargetsettings VisuSettingsOld = new VisualizationTargetsettings(args2.DeviceIdentificationOld);
            if (VisuSettingsOld.TargetVisuLight != targetVisuLight.IsTargetVisuLight())
            {
                ILanguageModelManager5 lmm5 = SystemInstances.LanguageModelMgr as ILanguageModelManager5;
                IEngine2 engine2 = SystemInstances.Engine as IEngine2;
                // Update VMO, vis editor, concat editor
                List<IMetaObjectStub> containingVms = new List<IMetaObjectStub>();
                List<IMetaObjectStub> containingPous = new List<IMetaObjectStub>();
                List<IMetaObjectStub> containingVis = new List<IMetaObjectStub>();
                // Fills the three lists, passed by ref and starting empty, with the visualization
                // managers, POUs and visualizations found for the device.
                Utilities.GetAllDeviceApplicationsVisuManagersAndVisualizations(mos, ref containingVms, ref containingPous, ref containingVis);
                foreach (IMetaObjectStub ms in containingVms)
                {
                    // Removing the visu task and then adding it again makes each manager's task be
                    // built anew for the changed device mode.
                    VisuTaskUpdater vtu = new VisuTaskUpdater(e.ProjectHandle, ms.ObjectGuid, true);
                    vtu.RemoveVisuTask(true);
                    vtu.AddVisuTaskIfNeeded();
                }
                // All editors are saved before any view is closed, so pending edits are in the
                // objects whose language models are regenerated below.
                SystemInstances.Engine.EditorManager.SaveAllEditors(true);
                // The views are fetched once into an array, so closing views inside the loop does
                // not change what is iterated.
                IEditorView[] editorViews = SystemInstances.Engine.Frame.GetEditorViews();
                foreach (IEditorView editorView in editorViews)
                {
                    foreach (IMetaObjectStub ms in containingVis)
                    {
                        if (editorView.Editor.ProjectHandle == ms.ProjectHandle && editorView.Editor.ObjectGuid == ms.ObjectGuid)
                            SystemInstances.Engine.Frame.CloseView(editorView);
                    }
                    foreach (IMetaObjectStub ms in containingPous)
                    {
                        if (editorView.Editor.ProjectHandle == ms.ProjectHandle && editorView.Editor.ObjectGuid == ms.ObjectGuid)
                            SystemInstances.Engine.Frame.CloseView(editorView);
                    }
                }
                // Regenerating language models needs both ILanguageModelManager5 and IEngine2; if
                // either is missing, the existing models stay.
                if (lmm5 != null && engine2 != null)
                {
                    // Each object's language model is removed first and then regenerated through
                    // the engine, first for visualizations, then for POUs.
                    foreach (IMetaObjectStub ms in containingVis)
                    {
                        lmm5.RemoveLanguageModelOfObject(ms.ProjectHandle, ms.ObjectGuid);
                        engine2.UpdateLanguageModel(ms.ProjectHandle, ms.ObjectGuid);
                    }
                    foreach (IMetaObjectStub ms in containingPous)
                    {
                        lmm5.RemoveLanguageModelOfObject(ms.ProjectHandle, ms.ObjectGuid);
                        engine2.UpdateLanguageModel(ms.ProjectHandle, ms.ObjectGuid);
                    }
                }
                if (targetVisuLight.IsTargetVisuLight() && containingVis.Count > 0)
                {
                    string stMessage = Strings.NotSupportedForTargetVisuLight_Error2;
                    // The identifier string passed last is the same one used by the
                    // TargetVisuLight prompt in OnObjectMgr_ObjectAdding.
                    PromptResult result = SystemInstances.MessageService.Prompt(stMessage, PromptChoice.YesNo, PromptResult.Yes, "VisualObject_TargetVisuLight_Update");
                    if (result == PromptResult.Yes)
                    {
                        foreach (IMetaObjectStub ms in containingVis)
                        {
                            IMetaObject objToModify = null;
                            try
                            {
                                // Each visualization is checked out, stripped and written back
                                // with SetObject in finally, also when stripping throws. A failure
                                // on one visualization does not stop the loop.
                                objToModify = SystemInstances.ObjectMgr.GetObjectToModify(ms.ProjectHandle, ms.ObjectGuid);
                                if (objToModify != null)
                                {
                                    IVisualObject vo = (IVisualObject)objToModify.Object;
                                    targetVisuLight.RemoveTargetVisuLightLimitations(vo.VisualElemList);
                                }
                            }
                            catch
                            {
                            }
                            finally
                            {
                                if (objToModify != null)
                                    SystemInstances.ObjectMgr.SetObject(objToModify);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts a new duplicate set for each message output run, so duplicates are recognized
        /// only within one run.
        /// </summary>
        private void OnBeforeMessageOutput(object sender, MessageOutputEventArgs e)
        {
            _duplicateMessages.Clear();
        }
        /// <summary>
        /// Suppresses repeated warnings for visualization objects. The key joins object guid,
        /// project handle, position and severity, so a second warning for the same visualization at
        /// the same position is marked Ignore while the first one passes. The message text is not
        /// part of the key: two different warnings at one position count as duplicates. Other
        /// severities and non-visualization objects are not filtered by this handler. An exception
        /// during the lookup leaves the message unfiltered.
        /// </summary>
        private void OnFilterMessageOutput(object sender, FilterMessageOutputEventArgs e)
        {
            try
            {
                IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(e.Message.ProjectHandle, e.Message.ObjectGuid);
                if (typeof(IVisualObject).IsAssignableFrom(mos.ObjectType) &&
                    e.Message.Severity == PELTELOR.ElreVia.Core.Messages.Severity.Warning)
                {
                    string key = String.Format("{0}_{1}_{2}_{3}", e.Message.ObjectGuid, e.Message.ProjectHandle,
                        e.Message.Position, e.Message.Severity);
                    if (_duplicateMessages.ContainsKey(key))
                    {
                        e.Ignore = true;
                        return;
                    }
                    else
                    {
                        _duplicateMessages.Add(key, true);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void OnAfterMessageOutput(object sender, MessageOutputEventArgs e)
        {
		}
		/// <summary>
		/// Runs only with IObjectManager14. The storage-profile check runs against the primary
		/// project before the new compiler version takes effect, and StorageProfileUpdater can
		/// cancel the change through args.
		/// </summary>
		private void OnCompilerVersionChanging(object sender, CompilerVersionChangingEventArgs args)
		{
			IObjectManager14 objMgr14 = SystemInstances.ObjectMgr as IObjectManager14;
			if (objMgr14 == null)
			{
				return;
			}
			Debug.Assert(SystemInstances.Engine.Projects.PrimaryProject != null, "SystemInstances.Engine.Projects.PrimaryProject != null");
			StorageProfileUpdater spu = new StorageProfileUpdater(SystemInstances.Engine.Projects.PrimaryProject.Handle, objMgr14);
			spu.TryUpgradeIfNecessary(args);
		}
		private void OnCompilerVersionChanged(object sender, CompilerVersionChangedEventArgs args)
		{
			try
			{
				// Style image pools are rebuilt only when the change crosses
				// CompilerVersions.V35_1 in either direction. A change between two versions on the
				// same side of it does nothing.
				if ((args.PreviousCompilerVersion < CompilerVersions.V35_1 && args.NewCompilerVersion >= CompilerVersions.V35_1) ||
					(args.PreviousCompilerVersion >= CompilerVersions.V35_1 && args.NewCompilerVersion < CompilerVersions.V35_1))
				{
					Debug.Assert(SystemInstances.Engine.Projects.PrimaryProject != null, "SystemInstances.Engine.Projects.PrimaryProject != null");
					AssureStyleImagePoolsUpToDate(SystemInstances.Engine.Projects.PrimaryProject.Handle);
				}
			}
			catch (Exception e)
			{
				// Errors are reported to the message service instead of being thrown back to the
				// compiler version manager.
				SystemInstances.MessageService.Error("Internal error during updating visualization style image pools after changes of the compilerversion: " + e.Message, "VisualObject_InternalCompilerVersionUpdate_Error");
			}
		}
		/// <summary>
		/// For every existing visualization manager of the project, brings its style image pool up
		/// to date and puts its language model again. Afterwards the project-wide pool image pool
		/// is refreshed once.
		/// </summary>
		private void AssureStyleImagePoolsUpToDate(int projectHandle)
		{
			foreach (Guid gdObject in SystemInstances.ObjectMgr.GetAllObjects(projectHandle))
			{
				// ExistsObject drops guids listed by GetAllObjects that have no object, before
				// their stub is fetched.
				if (SystemInstances.ObjectMgr.ExistsObject(projectHandle, gdObject))
				{
					IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, gdObject);
					if (typeof(IVisualManagerObject).IsAssignableFrom(mos.ObjectType))
					{
						IVisualManagerObject vmo = (IVisualManagerObject)SystemInstances.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid).Object;
						StylesHelper style = new StylesHelper(vmo);
						style.AssureImagePoolUpToDate();
						SystemInstances.LanguageModelMgr.PutLanguageModel(vmo, false);
					}
				}
			}
			StylesHelper.AssurePoolImagePoolUpToDate(projectHandle);
		}
		/// <summary>
		/// Only the option with this key name triggers a refresh of the primary project's pool
		/// image pool. The change is ignored while no project is primary.
		/// </summary>
		private void OnOptionChanged(object sender, OptionEventArgs e)
		{
			if (e.OptionKey.Name == "{5A544FB7-B807-448a-AF2B-E87654D367AB}")
			{
				IProject primaryProject = SystemInstances.Engine.Projects.PrimaryProject;
				if (primaryProject != null)
				{
					StylesHelper.AssurePoolImagePoolUpToDate(primaryProject.Handle);
				}
			}
		}
		/// <summary>
		/// Vetoes edits of the image pool named __VisualizationStyle while
		/// StylesHelper.PreventImagePoolModifications returns true. Because &amp;&amp; evaluates
		/// left to right, that helper runs only for image pools with that name.
		/// </summary>
		private void OnObjectMgr_ObjectModificationRequested(object sender, ObjectCancelEventArgs e)
		{
			IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
			if (typeof(IImagePoolObject).IsAssignableFrom(mos.ObjectType)
				&& mos.Name == "__VisualizationStyle"
                && StylesHelper.PreventImagePoolModifications())
			{
				e.Cancel(new Exception("No modification of styles imagepool"));
			}
		}
		/// <summary>
		/// Installation changes, style installs and uninstalls all lead to refreshing every style
		/// image pool of the primary project. Errors go to the message service.
		/// </summary>
		private void StylesInstallationChanged(object sender, EventArgs e)
		{
			try
			{
				if (SystemInstances.Engine.Projects.PrimaryProject != null)
				{
					AssureStyleImagePoolsUpToDate(SystemInstances.Engine.Projects.PrimaryProject.Handle);
				}
			}
			catch (Exception we)
			{
				SystemInstances.MessageService.Error("Internal error during updating visualization managers after changes on the styles installation: " + we.Message, "VisualObject_StylesInstallationChanged_Error");
			}
		}
		/// <summary>
		/// Collects every visualization of the imported project into one VisuProjectImportUpdater
		/// and calls ExecuteUpdates once at the end, rather than updating each visualization
		/// separately.
		/// </summary>
		private void OnProjectImported(IProject project)
		{
			if (project != null)
			{
				VisuProjectImportUpdater updater = new VisuProjectImportUpdater(project.Handle);
				foreach (Guid oid in SystemInstances.ObjectMgr.GetAllObjects(project.Handle))
				{
					IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, oid);
					if (typeof(IVisualObject).IsAssignableFrom(mos.ObjectType))
					{
						updater.AddVisualization(mos.ObjectGuid);
					}
				}
				updater.ExecuteUpdates();
			}
		}

        /// <summary>
        /// The handler is not stored anywhere. Its constructor subscribes it to the project
        /// structure's Changed event and to AfterProjectConversion, and those subscriptions keep it
        /// referenced until OnAfterConversion detaches it.
        /// </summary>
        private void OnBeforeProjectConversion(object sender, ProjectBeforeImportEventArgs e)
        {
            // Structure event handling
            new ImportProjectStructureHandler(this, (IObjectManager8)SystemInstances.ObjectMgr, e.ProjectHandle);
        }

		/// <summary>
		/// Generates the member of the frame parameter value PROPERTY_VISU_CONSTANT.
		/// </summary>
		private void GenerateFrameParameterValueMembers(IVisualElem frameElem,
			IVisualizationNode[] visuNodes)
		{
			Debug.Assert(frameElem != null, "frameElem != null");
			Debug.Assert(visuNodes != null, "visuNodes != null");

			// Only frame elements that implement IVisualElemMemberProvider are handled. For every
			// visualization node, each basic-type child with a non-null value is passed with its
			// CRCIdNumber and value to GetVisualElemMember. The return value is discarded; the
			// call is made for its effect on the element.
			IVisualElemMemberProvider prov = frameElem as IVisualElemMemberProvider;
			if (prov != null)
			{
				foreach (IVisualizationNode node in visuNodes)
				{
					for (int child = 0; child < node.ChildCount; ++child)
					{
						IBasicTypeNode valueNode = node.GetChild(child) as IBasicTypeNode;
						if (valueNode != null && valueNode.Value != null)
						{
							prov.GetVisualElemMember(valueNode.CRCIdNumber, null, true, valueNode.Value);
						}
					}
				}
			}
		}
		/// <summary>
		/// Merges the frame parameter value PROPERTY_VISU_CONSTANTs from src into dest.
		/// </summary>
		private void MergeFrameParameterValues(IVisualizationNode dest, IVisualizationNode src)
		{
			Debug.Assert(dest != null, "dest != null");
			Debug.Assert(src != null, "src != null");
			// Children are paired purely by index, so the counts must be equal. For example, three
			// children on each side copy src values 0 to 2 into dest 0 to 2, while four against
			// three copies nothing.
			if (dest.ChildCount != src.ChildCount)
			{
				return;
			}

			for (int i = 0; i < dest.ChildCount; ++i)
			{
				IBasicTypeNode destNode = dest.GetChild(i) as IBasicTypeNode;
				IBasicTypeNode srcNode = src.GetChild(i) as IBasicTypeNode;
				if (destNode != null && srcNode != null)
				{
					// The source value is copied even when it is null, overwriting whatever dest
					// held.
					destNode.Value = srcNode.Value;
				}
			}
		}

        /// <summary>
        /// Runs only after a successful conversion. Each application that has a visualization
        /// manager not in internal mode gets a visu task if one is missing. In each visualization,
        /// frame elements get their parameter members generated, and their visualization nodes are
        /// replaced by duplicates with recent children, with the old values merged in. The
        /// visualization is written back in finally even if this fails.
        /// </summary>
        private void OnAfterProjectConversion(object sender, ProjectAfterImportEventArgs e)
        {
            if (e.Exception == null)
            {
                // Search for old application visu managers and add new visu tasks objects
                foreach (System.Guid followingGuid in SystemInstances.ObjectMgr.GetAllObjects(
                    e.ProjectHandle))
                {
                    IMetaObjectStub followingMos =
                         SystemInstances.ObjectMgr.GetMetaObjectStub(
                        e.ProjectHandle, followingGuid);
                    if (typeof(IApplicationObject).IsAssignableFrom(followingMos.ObjectType))
                    {
                        VisualManagerObject visuMgr;
                        if (Utilities.IsApplicationWithVisuManager(e.ProjectHandle, followingGuid, out visuMgr))
                        {
                            if (!VisualModeUtilities.IsVisualizationUsedInInternalMode(followingMos))
                            {
                                VisuTaskUpdater vtu = VisuTaskUpdater.FromApplication(e.ProjectHandle, followingGuid);
                                vtu.AddVisuTaskIfNeeded();
                            }
                        }
                    }
                    if (typeof(IVisualObject).IsAssignableFrom(followingMos.ObjectType))
                    {
                        // Special treatment of VmElemFbFrame elements
                        IMetaObject mo = null;
                        try
                        {
                            mo = SystemInstances.ObjectMgr.GetObjectToModify(followingMos.ProjectHandle, followingMos.ObjectGuid);
                            // The application guid of the visualization is later passed, with the
                            // project handle, to GetDuplicateWithRecentChildren.
                            Guid gAppGuid = Utilities.GetApplicationGuid(followingMos);
                            IVisualObject vo = (IVisualObject)mo.Object;
                            // The flattened list is walked by index; each entry gives its element
                            // through Element, and only frames are processed.
                            FlatVisualElementList flatList = new FlatVisualElementList(vo.VisualElemList);
                            for (int i = 0; i < flatList.Count; ++i)
                            {
                                IVisualElem elem = flatList[i].Element;
                                if (elem.IsFrame)
                                {
                                    // Generate member of the frames parameter values in order to update the
                                    // the parameter values for parameters that were not yet created in the 
                                    // original plugin version.
                                    ITypeNode[] treesWithFrameReferences = Utilities.FindTypeNodesByAttribute(elem.DescriptionTree, "FrameReferences");
                                    Debug.Assert(treesWithFrameReferences != null);
                                    // The visualization nodes are collected from every type node
                                    // of the frame's description tree that carries the
                                    // FrameReferences attribute.
                                    IVisualizationNode[] visuNodes = UpdateFrameUtils.FindAllVisualizationNodes(treesWithFrameReferences);
                                    GenerateFrameParameterValueMembers(elem, visuNodes);

                                    // Now use the stuff that automatically updates multiply occuring language model objects that should better be a single instance.
                                    for (int nodeIndex = 0; nodeIndex < visuNodes.Length; ++nodeIndex)
                                    {
                                        IVisualizationNode4 visuNode = visuNodes[nodeIndex] as IVisualizationNode4;
                                        if (visuNode != null)
                                        {
                                            IVisualizationNode4 newNode = visuNode.GetDuplicateWithRecentChildren(followingMos.ProjectHandle, gAppGuid);

                                            // Additional, because GetDuplicateWithRecentChildren(...) is not able to retrieve the appropriate language model object guids.
                                            // For all children of type BasicTypeNode with defined values, merge this value with the affiliated new child.
                                            MergeFrameParameterValues(newNode, visuNode);

                                            visuNode.UpdateChildren(newNode, elem);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        finally
                        {
                            if (mo != null)
                                SystemInstances.ObjectMgr.SetObject(mo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Persists all constraint-checker caches whenever the object manager saves a project. They
        /// are always written to the primary project, whichever project raised the event.
        /// </summary>
        private void OnProjectSaving(object sender, ProjectSavingEventArgs e)
        {
            SaveVisualConstraintCheckerCaches();
        }
        /// <summary>
        /// Stops when OnlineDownloadEventArgs2 reports a download exception. Otherwise, if the
        /// downloaded object is an application of the primary project that has a visualization
        /// manager, that manager's OnDuringDownload receives the event.
        /// </summary>
        private void OnOnlineMgr_DuringApplicationDownload(object sender, OnlineEventArgs e)
        {
            if (e is OnlineDownloadEventArgs2 &&
                ((OnlineDownloadEventArgs2)e).DownloadException != null)
                // There was an error while downloading, so stop here
                return;
            Debug.Assert(SystemInstances.Engine.Projects.PrimaryProject != null);
            VisualManagerObject visuMgr = null;
            if (Utilities.IsApplicationWithVisuManager(
                SystemInstances.Engine.Projects.PrimaryProject.Handle, e.GuidObject, out visuMgr))
            {
                Debug.Assert(visuMgr != null);
                visuMgr.OnDuringDownload(e);
            }
        }
		#endregion // Methods

		#region Event Handling
		/// <summary>
		/// Ensures that the used visu toolkit from any configuration and the used TargetVisu match the compiler version.
		/// Stops the compiler with an error otherwise.
		/// </summary>
		/// <param name="e"></param>
		/// <returns></returns>
		private bool CheckConsistentCompilerVersionAndVisuProfile(CompileEventArgs e)
		{
			// Other argument types pass unchecked, and so does an active profile without a System
			// VisuElems library.
			BeforeCompileEventArgs args = e as BeforeCompileEventArgs;
			if (args == null) return true;

			Version usedVisuProfileVersion = DeriveActiveVisuProfileVersion();
			if (usedVisuProfileVersion == null)
				return true;

			Version compilerVersion = CodeGeneration.CompilerVersions.CompilerVersionManager.CompilerVersionToUse();
			Version minVersion = new Version(3, 5, 1, 0);
			if ((compilerVersion >= minVersion && usedVisuProfileVersion < minVersion) ||
				(compilerVersion < minVersion && usedVisuProfileVersion >= minVersion))
			{
				Debug.Assert(SystemInstances.Engine.Projects.PrimaryProject != null, "SystemInstances.Engine.Projects.PrimaryProject != null");
				Debug.Assert(Common.VisualProfileManager.ActiveProfile != null, "Common.VisualProfileManager.ActiveProfile != null");

				ICompilerVersionManager3 cvm3 = CodeGeneration.CompilerVersions.CompilerVersionManager;
				// The message shows the OEM form of the compiler version when an
				// ICompilerVersionManager3 maps it; the comparison above already used the internal
				// version.
				Version oemVersion = cvm3 != null ? cvm3.MapFromInternalToOEM(compilerVersion) : null;
				if (oemVersion != null)
					compilerVersion = oemVersion;
				string stMessage = String.Format(Strings.InconsistencyVisuProfileCompilerVersion, Common.VisualProfileManager.ActiveProfile.Name, compilerVersion);
				args.AddMessage(new VisualMessage(Guids.WorkspaceObject, SystemInstances.Engine.Projects.PrimaryProject.Handle, stMessage));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Returns the version of the first library of the active profile whose company is System
		/// and whose title is VisuElems, compared ignoring case. Returns null when no profile is
		/// active or no such library exists.
		/// </summary>
		private Version DeriveActiveVisuProfileVersion()
		{
			IVisualizationProfile aktivesProfil = Common.VisualProfileManager.ActiveProfile;
			if (aktivesProfil == null) return null;
			foreach (IVisualizationLibrary library in aktivesProfil.Libraries)
			{
				if (library.Company.Equals("System", StringComparison.OrdinalIgnoreCase) &&
					library.Title.Equals("VisuElems", StringComparison.OrdinalIgnoreCase))
				{
					return library.Version;
				}
			}
			return null;
		}

		/// <summary>
		/// Acts only when an application with a visualization manager in the primary project is
		/// compiled. Outside internal mode, a failed consistency check ends the handler before any
		/// language model is put. Otherwise the manager's language model is put while the static
		/// VisualManagerObject.s_bInBeforeCompile is true; finally resets the flag so it does not
		/// stay set after an exception.
		/// </summary>
		private void OnLanguageModelMgr_BeforeCompile(object sender, CompileEventArgs e)
		{
			Debug.Assert(SystemInstances.Engine.Projects.PrimaryProject != null);
			if (e.ApplicationGuid == Guid.Empty)
				return;
			int projectRootHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
			VisualManagerObject visuManager;
			if (Utilities.IsApplicationWithVisuManager(projectRootHandle, e.ApplicationGuid, out visuManager))
			{
				Debug.Assert(visuManager != null);
				bool bInInternalMode = VisualModeUtilities.IsVisualizationUsedInInternalMode(visuManager.MetaObject);
				if (!bInInternalMode)
				{
					if (!CheckConsistentCompilerVersionAndVisuProfile(e))
					{
						return;
					}
				}
                IProgressCallback progress = null;
				try
				{
					progress = SystemInstances.Engine.StartLengthyOperation();
					VisualManagerObject.s_bInBeforeCompile = true;
					// The mode determined above is stored on the manager before PutLanguageModel
					// runs.
					visuManager.IsVisualizationUsedInInternalMode = bInInternalMode;
					progress.NextTask(Strings.CollectingVisualizations, 1);
					SystemInstances.LanguageModelMgr.PutLanguageModel(visuManager, false);
				}
				finally
				{
					VisualManagerObject.s_bInBeforeCompile = false;
					progress.Finish();

					// Pure hack to clear taskbar from labeled "Collecting Visualizations"
					progress = SystemInstances.Engine.StartLengthyOperation();
					progress.NextTask("", 1);
					progress.Finish();
				}
			}
		}
		/// <summary>
		/// Clearing all language models also empties every constraint-checker cache, keeping the
		/// dictionary entries.
		/// </summary>
		private void OnLanguageModelMgr_BeforeClearAll(object sender, EventArgs e)
		{
			ClearVisualConstraintCheckerCache();
		}
		/// <summary>
		/// Any change of the active visualization profile empties all caches before the change
		/// takes place.
		/// </summary>
		private void VisualProfileManager_BeforeActiveProfileChanging(object sender, PELTELOR.ElreVia.VisualElemRepository.VisualizationProfileChangingEventArgs e)
		{
			ClearVisualConstraintCheckerCache();
		}
		/// <summary>
		/// The order of steps matters. The structure handler is attached first. Old application
		/// layouts are then upgraded, so that managers added by that step are among those
		/// collected. Caches are loaded for exactly the collected managers, and image pools are
		/// created afterwards. Exceptions are only written to debug output.
		/// </summary>
		private void OnEngine_PrimaryProjectSwitched(IProject oldProject, IProject newProject)
		{
			try
			{
				IObjectManager8 om8 = SystemInstances.ObjectMgr as IObjectManager8;
				if (newProject != null)
				{
					if (om8 != null)
					new PrimaryProjectProjectStructureHandler(this, om8, newProject.Handle);

					CheckForVisualObjectManagerDuringPrimaryProjectSwitched();

					IEnumerable<IMetaObjectStub> visuMgrs = FindAllVisualizationManagers(newProject.Handle);

					LoadVisualConstraintCheckerCaches(visuMgrs);

					foreach (IMetaObjectStub visuMgrMos in visuMgrs)
					{
						IVisualManagerObject visuMgr = (IVisualManagerObject)SystemInstances.ObjectMgr.GetObjectToRead(visuMgrMos.ProjectHandle, visuMgrMos.ObjectGuid).Object;
						StylesHelper style = new StylesHelper(visuMgr);
						style.CreateImagePoolIfNecessary();
					}
					StylesHelper.CreatePoolImagePoolIfNecessary(newProject.Handle);
				}
			}
			catch (Exception ex)
			{
				Debug.WriteLine(ex.ToString());
			}
		}
		private void OnEngine_BeforePrimaryProjectSwitched(IProject oldProject, IProject newProject)
		{
			// Drops interface entries of every project except the incoming one. Without an
			// incoming project -1 is passed, so only entries with handle -1 would remain. The
			// cache dictionary is emptied completely and refilled by
			// OnEngine_PrimaryProjectSwitched.
			_interfacesTable.Clear(newProject != null ? newProject.Handle : -1);
			_visualManagerObjectErrorLists.Clear();
		}
		private void OnObjectMgr_ObjectRemoved(object sender, ObjectRemovedEventArgs e)
		{
			// While a project is primary, removals in other projects are ignored; with no primary
			// project, every removal is handled. Interface tracking and client handling run before
			// the removed object is dropped from all caches.
			if (SystemInstances.Engine.Projects.PrimaryProject != null
				&& SystemInstances.Engine.Projects.PrimaryProject.Handle != e.MetaObject.ProjectHandle)
			{
				return;
			}
			CheckRemovedVisualization(e);
            CheckRemovedVisualizationClient(e);

			RemoveObjectFromConstraintCheckerCaches(e.MetaObject);
		}
        /// <summary>
        /// True only when the root object is a proper ancestor of metaObject in the same project.
        /// The method walks parent guids upwards until a stub is null or has an empty parent.
        /// Example: with root A and C below B below A, C's parent B is not A, but B's parent A is,
        /// so the result is true; for A itself the result is false.
        /// </summary>
        private bool IsParentObjectOf(int iProjectHandleRoot, Guid gdRootObject, IMetaObject metaObject)
        {
            if (iProjectHandleRoot != metaObject.ProjectHandle)
                return false;

            if (metaObject.ParentObjectGuid == Guid.Empty)
                return false;

            if (metaObject.ObjectGuid == gdRootObject)
                return false;

            IMetaObjectStub mosParent = SystemInstances.ObjectMgr.GetMetaObjectStub(metaObject.ProjectHandle, metaObject.ParentObjectGuid);
            while (mosParent != null)
            {
                if (mosParent.ObjectGuid == gdRootObject)
                    return true;

                if (mosParent.ParentObjectGuid == Guid.Empty)
                    mosParent = null;
                else
                    mosParent = SystemInstances.ObjectMgr.GetMetaObjectStub(iProjectHandleRoot, mosParent.ParentObjectGuid);
            }

            return false;
        }
        private void CheckRemovedVisualizationClient(ObjectRemovedEventArgs e)
        {
            // For a removed visualization client, the flag given to VisualizationClientRemoved is
            // true only when the removal started at an ancestor of the client and that ancestor is
            // not a VisualManagerObject. A client removed directly, a root that is not an
            // ancestor, or arguments without root information all give false.
            IVisualizationClientObject client = e.MetaObject.Object as IVisualizationClientObject;
            if (client != null)
            {
                ObjectRemovedEventArgs2 args2 = e as ObjectRemovedEventArgs2;
                if (args2 != null)
                {
                    if (IsParentObjectOf(args2.RootProjectHandle, args2.RootObjectGuid, args2.MetaObject))
                    {
                        IMetaObjectStub mosRoot = SystemInstances.ObjectMgr.GetMetaObjectStub(args2.RootProjectHandle, args2.RootObjectGuid);
                        VisualModeHelperUtilities.VisualizationClientRemoved(client, !typeof(VisualManagerObject).IsAssignableFrom(mosRoot.ObjectType));
                    }
                    else
                    {
                        VisualModeHelperUtilities.VisualizationClientRemoved(client, false);
                    }
                }
                else
                {
                    VisualModeHelperUtilities.VisualizationClientRemoved(client, false);
                }
            }
        }
		private void CheckRemovedVisualization(ObjectRemovedEventArgs e)
		{
			// Removing the interface table entry means a later IsInterfaceChanged query for this
			// key returns true.
			if (e.MetaObject.Object is IVisualObject)
			{
				_interfacesTable.RemoveVisualization(e.MetaObject.ProjectHandle, e.MetaObject.ObjectGuid);
			}
		}
		private void OnObjectMgr_ObjectModified(object sender, ObjectModifiedEventArgs e)
		{
			// Limited to the primary project in the same way as OnObjectMgr_ObjectRemoved. The
			// checks then run in a fixed order: interface change, trace offsets, managers and
			// caches, visualization clients, styles.
			if (SystemInstances.Engine.Projects.PrimaryProject != null
				&& SystemInstances.Engine.Projects.PrimaryProject.Handle != e.ProjectHandle)
			{
				return;
			}
			CheckForVisuInterfaceChanges(e.ProjectHandle, e.ObjectGuid, e.Editor);
			UpdateTracesIfNeeded(e.ProjectHandle, e.ObjectGuid);
			UpdateVisualManagersIfNeeded(e.ProjectHandle, e.ObjectGuid);
            CheckModifiedVisualizationClient(e);
            CheckVisuManagerChanges(e);
		}
        /// <summary>
        /// Runs on every modification of a visualization manager, whether or not its style changed.
        /// Errors are reported to the message service instead of propagating into the object
        /// manager's event.
        /// </summary>
        private void CheckVisuManagerChanges(ObjectModifiedEventArgs e)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject != null)
            {
                try
                {
                    IMetaObjectStub mosMod = SystemInstances.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
                    if (typeof(IVisualManagerObject).IsAssignableFrom(mosMod.ObjectType))
                    {
                        IVisualManagerObject vm = (IVisualManagerObject)
                            SystemInstances.ObjectMgr.GetObjectToRead(e.ProjectHandle, e.ObjectGuid).Object;
                        StylesHelper styleNow = new StylesHelper(vm);
                        // This should be enough: In case the style has actually changed, the next call will cause the CreateImagePool to "hit"
                        // Note: It is important to set the ImagePool in here in the ObjectModified event. Otherwise the saved
                        // project will still have a link to the deleted (and perhaps to a now reused Guid) and old ImagePool
                        // and the next project load will not find a languagemodel object to link its own list of ImagePool objects
                        // to and kill it at save time of the project with the corresponding exception.
                        styleNow.AssureImagePoolUpToDate();
                        // check if the language model object of he current project's imagepool objects has been deleted meanwhile
                        // and if so, setup and fill a new one accordingly
                        StylesHelper.AssurePoolImagePoolUpToDate(vm.MetaObject.ProjectHandle);
                    }
                }
                catch (Exception ex)
                {
                    SystemInstances.MessageService.Error("Internal error while updating for visualization styles: " + ex.Message, "VisualObject_InternalStyleChangeUpdate_Error");
                }
            }
        }
        /// <summary>
        /// While a primary project exists, tells VisualModeHelperUtilities about each modification
        /// of a visualization client.
        /// </summary>
        private void CheckModifiedVisualizationClient(ObjectModifiedEventArgs e)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject != null)
            {
                IMetaObjectStub mosMod = SystemInstances.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);

                if (typeof(IVisualizationClientObject).IsAssignableFrom(mosMod.ObjectType))
                {
                    VisualModeHelperUtilities.VisualizationClientModified(mosMod);
                }
            }
        }

		/// <summary>
		/// There are two cases by object type. A device object that is in update makes every
		/// VisualManagerObject anywhere beneath it refresh its target properties, each checked out
		/// and written back in finally; then the visual, compound visual and image pool editors are
		/// saved and reloaded. Otherwise, a modified visualization or image pool invalidates all
		/// caches, and a modified VisualManagerObject that already has a cache passes itself to
		/// that cache.
		/// </summary>
		private void UpdateVisualManagersIfNeeded(Int32 nProjectHandle, Guid gdObject)
		{
			IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, gdObject);
			if (typeof(IDeviceObject7).IsAssignableFrom(mos.ObjectType))
			{
				IDeviceObject7 device = (IDeviceObject7)SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, gdObject).Object;
				// Only do this if device config was done, not on connect etc.
				if (device.IsInUpdate)
				{
					// Find all contained visu managers...
					List<IMetaObjectStub> lstManagers = new List<IMetaObjectStub>();
					FindVisualManagersRecursive(nProjectHandle, device.MetaObject.SubObjectGuids, lstManagers);

					// ... and update their fields according to the storage profile
					foreach (IMetaObjectStub mosManager in lstManagers)
					{
						IMetaObject mo = null;
						try
						{
							mo = SystemInstances.ObjectMgr.GetObjectToModify(mosManager.ProjectHandle, mosManager.ObjectGuid);
							VisualManagerObject visuManager = (VisualManagerObject)mo.Object;
							visuManager.RefreshTargetProperties();
						}
						catch
						{
						}
						finally
						{
							if (mo != null)
								SystemInstances.ObjectMgr.SetObject(mo);
						}
					}
					ReloadTargetConstraintEditorsIfNeeded(device);
				}
			}
			else
			{
				if (typeof(IVisualObject).IsAssignableFrom(mos.ObjectType) ||
					typeof(IImagePoolObject).IsAssignableFrom(mos.ObjectType))
				{
					InvalidateConstraintCheckerCaches(mos);
				}
				else if (typeof(VisualManagerObject).IsAssignableFrom(mos.ObjectType))
				{
					VisualConstraintCheckerCache visuChecker = null;
					// TryGetValue avoids creating a cache for a manager that has none yet; such a
					// manager is left alone.
					if (_visualManagerObjectErrorLists.TryGetValue(mos.ObjectGuid, out visuChecker))
					{
						VisualManagerObject visuManager = (VisualManagerObject)SystemInstances.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid).Object;
						visuChecker.VisuManagerModified(visuManager);
					}
				}
			}
		}

		private void ReloadTargetConstraintEditorsIfNeeded(IDeviceObject7 device)
		{
			// Each open editor of the three kinds is saved before Reload, so the reload starts
			// from the saved state.
			IEditor[] editors = SystemInstances.Engine.EditorManager.GetEditors();
			foreach (IEditor editor in editors)
			{
				if (editor is IVisualEditor || editor is ICompoundVisualEditor ||
					editor is IImagePoolEditor)
				{
					editor.Save(true);
					editor.Reload();
				}
			}
		}
		
		/// <summary>
		/// Collects the stubs of all objects whose type implements IVisualManagerObject2 into a
		/// list, so the caller can enumerate the result twice without asking the object manager
		/// again.
		/// </summary>
		private static IEnumerable<IMetaObjectStub> FindAllVisualizationManagers(int nProjectHandle)
		{
			List<IMetaObjectStub> lstRet = new List<IMetaObjectStub>();
			foreach (Guid gdObject in SystemInstances.ObjectMgr.GetAllObjects(nProjectHandle))
			{
				IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, gdObject);
				if (typeof(IVisualManagerObject2).IsAssignableFrom(mos.ObjectType))
				{
					lstRet.Add(mos);
				}
			}
			return lstRet;
		}
		/// <summary>
		/// Depth-first walk over sub-objects. It descends into every child, including managers and
		/// their children, and appends each VisualManagerObject it meets to lstManagers.
		/// </summary>
		private void FindVisualManagersRecursive(Int32 nProjectHandle, Guid[] guids, List<IMetaObjectStub> lstManagers)
		{
			Debug.Assert(lstManagers != null, "lstManagers != null");
			foreach (Guid gdSubObject in guids)
			{
				IMetaObjectStub mosSub = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, gdSubObject);
				if (typeof(VisualManagerObject).IsAssignableFrom(mosSub.ObjectType))
				{
					lstManagers.Add(mosSub);
				}
				FindVisualManagersRecursive(nProjectHandle, mosSub.SubObjectGuids, lstManagers);
			}
		}
		private void CheckForVisuInterfaceChanges(Int32 nProjectHandle, Guid gdObject, object editor)
		{
			// Hack: Currently we only check if it's interface has changed via its interface editor.
			if (editor != null)
			{
				IMetaObjectStub mos = GetVisualizationMetaObjectStubIf(nProjectHandle, gdObject);
				if (mos != null)
				{
					if (_interfacesTable.IsInterfaceChanged(mos)
						&& SystemInstances.Engine.Projects.PrimaryProject != null)
					{
						OnVisualiziationInterfaceChanged(mos);
						_interfacesTable.UpdateVisualization(mos);
					}
				}
			}
		}

		/// <summary>
		/// Fires when a trace object is modified. Every VisualObject of the project is scanned for
		/// elements named Trace of type VisuFbElemTrace whose Trace member points to the modified
		/// object, and the language model of each match is put again with a random timestamp
		/// offset.
		/// </summary>
		private void UpdateTracesIfNeeded(Int32 nProjectHandle, Guid gdModifiedObject)
		{
			// If TraceConfig has been modified, calculate a new calcVisuTimestampOffset.
			// Because we have to calculate a new code for every visualization in the project !!!
			IMetaObjectStub mosModified = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, gdModifiedObject);
			if (typeof(ITraceObject).IsAssignableFrom(mosModified.ObjectType))
			{
				// Just use a new random offset
				Guid[] gdProjectObjects = SystemInstances.ObjectMgr.GetAllObjects(nProjectHandle);
				foreach (Guid gdObject in gdProjectObjects)
				{
					IMetaObjectStub mosVisu = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, gdObject);
					if (typeof(VisualObject).IsAssignableFrom(mosVisu.ObjectType))
					{
						IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, mosVisu.ObjectGuid);
						VisualObject visu = (VisualObject)mo.Object;
						IVisualElemList elemList = visu.VisualElemList;

						for (int i = 0; i < elemList.Count; i++)
						{
							// Check if there are visualelements TimeStamp in visu
							if (elemList[i].ElementName.Equals("Trace") && elemList[i].TypeName.Equals("VisuFbElemTrace"))
							{
								IVisualElemMember member = elemList[i].GetVisualElemMember("Trace");
								if (member != null && ((INameGuidObject)member.Value).Guid == mosModified.ObjectGuid)
								{
									try
									{
										Random random = new Random();
										// Random.Next returns 0 through int.MaxValue - 1, so
										// adding one gives an offset from 1 to int.MaxValue, never
										// 0. The offset applies only to this PutLanguageModel call
										// and is reset to 0 in finally.
										visu._iTimestampOffset = random.Next() + 1;
										SystemInstances.LanguageModelMgr.PutLanguageModel(visu, true);
									}
									finally
									{
										visu._iTimestampOffset = 0;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Runs before an object enters the primary project, or any project when none is primary. A
		/// visualization is checked against the profile, gets new guids where needed and may be
		/// stripped for TargetVisuLight. A visualization manager resets its target properties for
		/// its new parent.
		/// </summary>
		private void OnObjectMgr_ObjectAdding(object sender, ObjectAddingEventArgs e)
		{
			if (SystemInstances.Engine.Projects.PrimaryProject != null
				&& SystemInstances.Engine.Projects.PrimaryProject.Handle != e.ProjectHandle)
			{
				return;
			}
			VisualManagerObject visuManager = e.Object as VisualManagerObject;
			IVisualObject visu = e.Object as IVisualObject;
			if (visu != null)
			{
				try
				{
					IVisualObject2 visu2 = (IVisualObject2)visu;
					IVisualizationProfile profile = null;
					// While a project is primary, the active profile applies. Otherwise the newest
					// profile is used, if the profile manager offers FindNewestProfile.
					if (SystemInstances.Engine.Projects.PrimaryProject != null)
					{
						profile = Common.VisualProfileManager.ActiveProfile;
					}
					else if (Common.VisualProfileManager is IVisualizationProfileManager4)
					{
						profile = ((IVisualizationProfileManager4)Common.VisualProfileManager).FindNewestProfile();
					}
					if (profile != null)
					{
						long profileCompatibilityId = profile.CalculateCompatibilityId();
						// A negative stored compatibility id counts as 0. Matching ids only stamp
						// the profile's id on the visualization. Differing ids are resolved by
						// ExecuteUpdates only when the stored id is 0 and
						// IVisualizationProfileManager2 is available. Otherwise, for example
						// stored id 5 against profile id 7, the add is cancelled with an
						// incompatible-profile error. An exception from ExecuteUpdates also
						// cancels the add.
						long visuCompatibilityId = visu2.ProfileCompatibilityId < 0 ? 0 : visu2.ProfileCompatibilityId;
						if (profileCompatibilityId != visuCompatibilityId)
						{
							IVisualizationProfileManager2 profMgr2 = Common.VisualProfileManager as IVisualizationProfileManager2;
							if (profMgr2 != null && visuCompatibilityId == 0)
							{
								try
								{
									profMgr2.ExecuteUpdates(visu, null, profile);
								}
								catch (Exception ex)
								{
									e.Cancel(ex);
									return;
								}
							}
							else
							{
								e.Cancel(new Exception(Strings.CannotInsertVisualizationDueToIncompatibleProfile));
								return;
							}
						}
						else
						{
							visu2.ProfileCompatibilityId = profileCompatibilityId;
						}
					}
				}
				catch
				{
				}
				// UpdateGuidsIfNecessary runs before the TargetVisuLight check; both work with the
				// parent guid the object is being added under.
				if (visu.VisualElemList != null)
				{
					UpdateGuidsIfNecessary(e.ProjectHandle, e.ParentObjectGuid, visu);
				}
				if (visu.VisualElemList != null)
				{
					TargetVisuLight targetVisuLight = new TargetVisuLight(e.ProjectHandle, e.ParentObjectGuid);
					if (targetVisuLight != null && targetVisuLight.IsTargetVisuLight())
					{
						// One flag gathers any unsupported element or member in the flattened
						// tree, so the user is asked at most once per added visualization.
						bool bUnsupportedFound = false;
						FlatVisualElementList flatList = new FlatVisualElementList(visu.VisualElemList);
						foreach (FlatVisualElementEntry entry in flatList)
						{
							string stElementName = TargetVisuLightHelper.GetElementNameHelp(entry.Element);
							if (!targetVisuLight.IsSupportedElement(stElementName))
							{
								bUnsupportedFound = true;
							}
							else if (entry.Element is IVisualElem5)
							{
								IVisualElemMemberList members = ((IVisualElem5)entry.Element).MemberList;
								for (int i = 0; i < members.Count; i++)
								{
									IVisualElemMember member = members[i];
									if (!targetVisuLight.IsSupportedElementMember(entry.Element, member.Id, false))
									{
										bUnsupportedFound = true;
									}
								}
							}
						}
						if (bUnsupportedFound)
						{
							string stMessage = Strings.NotSupportedForTargetVisuLight_Error;
							PromptResult result = SystemInstances.MessageService.Prompt(stMessage, PromptChoice.YesNo, PromptResult.Yes, "VisualObject_TargetVisuLight_Update");
							if (result == PromptResult.Yes)
							{
								targetVisuLight.RemoveTargetVisuLightLimitations(visu.VisualElemList);
							}
						}
					}
				}
			}
			else if (visuManager != null)
			{
				// Managers are given the project handle and the parent guid they are being added
				// under.
				visuManager.ResetTargetPropertiesIfNecessary(e.ProjectHandle, e.ParentObjectGuid);
			}
		}
		/// <summary>
		/// Adds respectively removes the necessary VisualManager for any newly added or moved visualization.
		/// </summary>
		private void CheckVisualizationAddedOrMoved(Int32 nProjectHandle, Guid gdObject, VisuAddedOrMovedTasks tasks)
		{
			// Does nothing for objects that are not visualizations. ProjectModifications adds a
			// visualization manager if needed and, when a project is primary, the necessary
			// libraries. VisuInternalUpdates records the interface and assigns owning guids. A
			// progress display is shown only while the project has fewer than two visualizations,
			// and it is finished in finally.
			IMetaObjectStub mos = GetVisualizationMetaObjectStubIf(nProjectHandle, gdObject);
			if (mos != null)
			{
				IProgressCallback pc = null;
				try
				{
					if ((tasks & VisuAddedOrMovedTasks.ProjectModifications) == VisuAddedOrMovedTasks.ProjectModifications)
					{
						if (!ProjectContainsSeveralVisus(nProjectHandle))
						{
							pc = SystemInstances.Engine.StartLengthyOperation();
							pc.NextTask(Strings.AddingNecessaryProjectObjects, 0, String.Empty);
						}
						VisuTaskUpdater vtu = new VisuTaskUpdater(nProjectHandle, gdObject);
						vtu.AddVisualManagerIfNeeded();
					}
					if ((tasks & VisuAddedOrMovedTasks.VisuInternalUpdates) == VisuAddedOrMovedTasks.VisuInternalUpdates)
					{
						_interfacesTable.AddVisualization(mos);
						AssignOwningObjectGuidsAndMaybeUpdateTextIds(mos);
					}
					if ((tasks & VisuAddedOrMovedTasks.ProjectModifications) == VisuAddedOrMovedTasks.ProjectModifications &&
                         SystemInstances.Engine.Projects.PrimaryProject != null)
					{
						AddNecessaryLibraries(mos);
					}
				}
				finally
				{
					if (pc != null)
						pc.Finish();
				}
			}
		}
		/// <summary>
		/// Stops counting at two: returns true as soon as a second IVisualObject is seen, and false
		/// for zero or one.
		/// </summary>
		private bool ProjectContainsSeveralVisus(int nProjectHandle)
		{
			int nVisus = 0;
			foreach (Guid gdObject in SystemInstances.ObjectMgr.GetAllObjects(nProjectHandle))
			{
				IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, gdObject);
				if (typeof(IVisualObject).IsAssignableFrom(mos.ObjectType))
				{
					++nVisus;
				}
				if (nVisus >= 2)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// For a visualization manager, adds the necessary libraries when a project is primary and
		/// then adds visual clients through VisuTaskUpdater if needed.
		/// </summary>
		private void CheckVisualizationManagerAddedOrMoved(Int32 nProjectHandle, Guid gdObject)
		{
			IMetaObjectStub metaObject = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, gdObject);
			Debug.Assert(metaObject != null);
			if (typeof(IVisualManagerObject).IsAssignableFrom(metaObject.ObjectType))
			{
                if (SystemInstances.Engine.Projects.PrimaryProject != null)
                {
                    AddNecessaryLibraries(metaObject);
                }

				VisuTaskUpdater vtu = new VisuTaskUpdater(nProjectHandle, gdObject);
				vtu.AddVisualClientsIfNeeded();
			}
		}
        /// <summary>
        /// While a project is primary, tells VisualModeHelperUtilities about each added or moved
        /// visualization client.
        /// </summary>
        private void CheckVisualizationClientAddedOrMoved(int nProjectHandle, Guid gdObject)
        {
            if (SystemInstances.Engine.Projects.PrimaryProject != null)
            {
                IMetaObjectStub metaObject = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, gdObject);
                if (typeof(IVisualizationClientObject).IsAssignableFrom(metaObject.ObjectType))
                {
                    VisualModeHelperUtilities.VisualizationClientAdded(metaObject);
                }
            }
        }
		/// <summary>
		/// mos: cannot be null!
		/// </summary>
		/// <param name="mos"></param>
		private void AddNecessaryLibraries(IMetaObjectStub mos)
		{
			Debug.Assert(mos != null);
			Debug.Assert(SystemInstances.Engine.Projects.PrimaryProject != null && mos.ProjectHandle == SystemInstances.Engine.Projects.PrimaryProject.Handle,
				"SystemInstances.Engine.Projects.PrimaryProject != null && mos.ProjectHandle == SystemInstances.Engine.Projects.PrimaryProject.Handle");
			IVisualizationProfileManager visuProfMgr = null;
			try
			{
				visuProfMgr = Common.VisualProfileManager;
			}
			catch
			{
				// The visu profile manager is not always available, e.g. if the language tool kit is not installed.
				// In that case the necessary libraries are simply not added.
			}
			// Libraries are requested for the stub's parent object. An error while adding them is
			// shown through the message service instead of propagating.
			if (visuProfMgr != null)
			{
				try
				{
					visuProfMgr.AddNecessaryLibraries(mos.ParentObjectGuid);
				}
				catch (Exception e)
				{
					SystemInstances.MessageService.Error(e.Message, "VisualObject_AddNecessaryLibraries_Error");
				}
			}
		}

		/// <summary>
		/// Uses two checkouts. The first writes the visualization's guid as OwningObjectGuid into
		/// each element of its list and stores it; this sets again what UpdateGuidsIfNecessary
		/// reset at insert time. When a project is primary, a global text list searcher is then
		/// initialized for this visualization and queried once. The second checkout updates global
		/// text ids for visualizations of the primary project only and is written back in finally.
		/// </summary>
		private void AssignOwningObjectGuidsAndMaybeUpdateTextIds(IMetaObjectStub mosVisu)
		{
			Debug.Assert(mosVisu != null);
			IMetaObject mo = null;
			try
			{
				mo = SystemInstances.ObjectMgr.GetObjectToModify(mosVisu.ProjectHandle, mosVisu.ObjectGuid);
				IVisualObject visu = (IVisualObject)mo.Object;
				foreach (IVisualElem visuElem in visu.VisualElemList)
				{
					visuElem.OwningObjectGuid = mo.ObjectGuid;
				}
				SystemInstances.ObjectMgr.SetObject(mo);
				
				{
					{
						{
							IGlobalTextListSearcher gtlSearcher;
							bool bFound;
							string stCompactName;
							if (SystemInstances.Engine.Projects.PrimaryProject != null)
							{
								gtlSearcher = (IGlobalTextListSearcher)
									ComponentManager.Singleton.CreateInstance(GUID_GLOBALTEXTLISTSEARCHER);

								gtlSearcher.Initialize(mosVisu.ProjectHandle, mosVisu.ObjectGuid, false);
								gtlSearcher.SearchForTextList("Test", out bFound, out stCompactName);
							}

							mo = SystemInstances.ObjectMgr.GetObjectToModify(mosVisu.ProjectHandle, mosVisu.ObjectGuid);
							visu = (IVisualObject)mo.Object;

							// Update the global text ids only for visualizations of the primary project
							if (SystemInstances.Engine.Projects.PrimaryProject != null
								&& mosVisu.ProjectHandle == SystemInstances.Engine.Projects.PrimaryProject.Handle)
							{
								visu.VisualElemList.Update(VisualUpdateFlags.GlobalTextIds);
							}
						}
					}
				}
			}
			finally
			{
				if (mo != null)
					SystemInstances.ObjectMgr.SetObject(mo);
			}
		}
		private void OnObjectMgr_ObjectLoaded(object sender, ObjectEventArgs e)
		{
			// Each loaded visualization gets a baseline interface entry for later change detection
			// and is checked for the old cached-language-model flag.
			IMetaObjectStub mosVisu = GetVisualizationMetaObjectStubIf(e.ProjectHandle, e.ObjectGuid);
			if (mosVisu != null)
			{
				_interfacesTable.AddVisualization(mosVisu);
				CheckForOldCachedLanguageModelObject(e.ProjectHandle, e.ObjectGuid);
			}
		}

		private void CheckForOldCachedLanguageModelObject(int nProjectHandle, Guid objectGuid)
		{
			// For visualizations of the primary project: Search for old _bHadCachedLanguageModel flags
			if (SystemInstances.Engine.Projects.PrimaryProject != null && 
				nProjectHandle == SystemInstances.Engine.Projects.PrimaryProject.Handle)
			{
                IMetaObject moV = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid);
                VisualObject visu = (VisualObject)moV.Object;
                // When the flag is set, the version updates run and the flag is cleared on a
                // checked-out copy, so later loads of this visualization do not trigger them
                // again.
                if (visu._bHadCachedLanguageModel)
                {
                    Utilities.DoVersion3130Updates();
					IMetaObject mo = null;
					try
					{
						mo = SystemInstances.ObjectMgr.GetObjectToModify(moV);
						visu = (VisualObject)mo.Object;
						visu._bHadCachedLanguageModel = false;
					}
					catch
					{
					}
					finally 
					{
						if (mo != null)
						{
							SystemInstances.ObjectMgr.SetObject(mo);
						}
					}
				}
			}
		}

		private bool NeededSystemInstancesAvailable()
		{
			// All eight system instances must be registered; the first missing one makes the
			// result false.
			return ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IObjectManager).FullName) &&
				ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IEngine).FullName) &&
				ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(ILanguageModelManager).FullName) &&
				ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IOnlineManager).FullName) &&
				ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IVisualizationStylesRepository).FullName) &&
				ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IOptionStorage).FullName) &&
				ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(ICompilerVersionManager).FullName) &&
                ComponentManager.Singleton.InstanceFactory.IsSystemInstanceAvailable(typeof(IDeviceManager).FullName);
		}

		/// <summary>
		/// Called on every system instance creation until all required instances exist. It then
		/// subscribes and removes itself, so AttachEvents runs only once on this path.
		/// </summary>
		private void OnInstanceFactory_SystemInstanceCreated(object sender, EventArgs e)
		{
			if (NeededSystemInstancesAvailable())
			{
				AttachEvents();
				ComponentManager.Singleton.InstanceFactory.SystemInstanceCreated -= OnInstanceFactory_SystemInstanceCreated;
			}
		}
		/// <summary>
		/// Returns the stub only for objects implementing IVisualObject, and null otherwise;
		/// callers use null to skip everything that is not a visualization.
		/// </summary>
		private IMetaObjectStub GetVisualizationMetaObjectStubIf(Int32 nProjectHandle, Guid gdObject)
		{
			IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, gdObject);
			Debug.Assert(mos != null);
			if (typeof(IVisualObject).IsAssignableFrom(mos.ObjectType))
			{
				return mos;
			}
			return null;
		}
		/// <summary>
		/// Runs the command registered as UpdateFrameParametersInAllVisualizations_Command, if the
		/// plug-in cache knows it, with the arguments "1", the project handle and the object guid
		/// in braced B format. ICommandManager2 is preferred; otherwise the command is created and
		/// run through IStandardCommand, with warning 618 suppressed around it.
		/// </summary>
		private void UpdateVisualizationsDueToInterfaceChange(IMetaObjectStub mosVisChanged)
		{
			TypeInformation commandPlugin = ComponentManager.Singleton.PlugInCache.GetTypeInformation(
					Guids.UpdateFrameParametersInAllVisualizations_Command, null);
			if (commandPlugin != null)
			{
				if (SystemInstances.Engine.CommandManager is ICommandManager2)
				{
					ICommandManager2 cm2 = (ICommandManager2)SystemInstances.Engine.CommandManager;
					cm2.ExecuteCommand(Guids.UpdateFrameParametersInAllVisualizations_Command,
						"1", mosVisChanged.ProjectHandle.ToString(), mosVisChanged.ObjectGuid.ToString("B"));
				}
				else
				{
#pragma warning disable 618
					IStandardCommand command = (IStandardCommand)ComponentManager.Singleton.CreateInstance(Guids.UpdateFrameParametersInAllVisualizations_Command);
					command.ExecuteBatch("1", mosVisChanged.ProjectHandle.ToString(), mosVisChanged.ObjectGuid.ToString("B"));
#pragma warning restore 618
				}
			}
		}

		/// <summary>
		/// For each application of the primary project, looks at the direct children. If a
		/// visualization manager exists, its OpenTargetvisu flag may be turned into a target
		/// visualization object. If no manager exists, old global variable lists of start
		/// visualizations are removed and a manager is added. Errors per application are swallowed
		/// so the other applications are still processed.
		/// </summary>
		private void CheckForVisualObjectManagerDuringPrimaryProjectSwitched()
		{
			Debug.Assert(SystemInstances.Engine.Projects.PrimaryProject != null);
			Int32 nProjectHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
			// Search for old application visu managers and add new visu target objects
			foreach (Guid applGuid in SystemInstances.ObjectMgr.GetAllObjects(nProjectHandle))
			{
				IMetaObjectStub mosAppl = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, applGuid);
				if (typeof(IApplicationObject).IsAssignableFrom(mosAppl.ObjectType))
				{
					try
					{
						bool bVisuManagerFound = false;
						IMetaObjectStub mosApp = mosAppl;

						foreach (Guid objGuid in mosApp.SubObjectGuids)
						{
							IMetaObjectStub mosManager = SystemInstances.ObjectMgr.GetMetaObjectStub(mosApp.ProjectHandle, objGuid);
							if (typeof(IVisualManagerObject).IsAssignableFrom(mosManager.ObjectType))
							{
								bVisuManagerFound = true;
								IMetaObject moManager = SystemInstances.ObjectMgr.GetObjectToRead(mosManager.ProjectHandle, mosManager.ObjectGuid);
								IVisualManagerObject visuManager = (IVisualManagerObject)moManager.Object;
								IVisualManagerViewSettings visuViewSettings = visuManager.ViewSettings;
								// The first manager found ends the search either way. When
								// OpenTargetvisu is off or target visualizations already exist,
								// nothing is changed.
								if (!visuViewSettings.OpenTargetvisu ||
									TargetClientCommon.GetTargetVisualizationCount(visuManager) != 0)
								{
									break;
								}

								try
								{
									// Clears OpenTargetvisu and adds, below the manager, a target
									// visualization object that takes over its BestFit,
									// ClientSizeMode, ClientSize and StartVisu settings, named
									// from the string resources.
									moManager = SystemInstances.ObjectMgr.GetObjectToModify(mosManager.ProjectHandle, mosManager.ObjectGuid);
									visuManager = (IVisualManagerObject)moManager.Object;
									visuViewSettings = visuManager.ViewSettings;
									visuViewSettings.OpenTargetvisu = false;

									TargetVisualizationObjectFactory factory = new TargetVisualizationObjectFactory();
									TargetVisualizationObject newTargetVisu = (TargetVisualizationObject)factory.Create();
									newTargetVisu.ViewSettings.BestFit = visuViewSettings.BestFit;
									newTargetVisu.ViewSettings.ClientSizeMode = visuViewSettings.ClientSizeMode;
									newTargetVisu.ViewSettings.ClientSize = visuViewSettings.ClientSize;
									newTargetVisu.ViewSettings.StartVisu = visuViewSettings.StartVisu;

									Guid gdNewTargetVisu = Guid.NewGuid();
									string stName = SystemInstances.Engine.ResourceManager.GetString(typeof(Strings), "TargetVisualizationObjectName");
									SystemInstances.ObjectMgr.AddObject(mosManager.ProjectHandle,
										mosManager.ObjectGuid, gdNewTargetVisu, newTargetVisu,
										stName, -1);
									factory.ObjectCreated(mosManager.ProjectHandle, gdNewTargetVisu);
								}
								catch (Exception ex)
								{
									Debug.Write(ex.Message);
								}
								finally
								{
									// The manager is written back only if the checkout succeeded.
									// If GetObjectToModify threw, moManager still holds the read
									// object and IsToModify is false.
									if (moManager != null && moManager.IsToModify)
										SystemInstances.ObjectMgr.SetObject(moManager);
								}

								break;
							}
						}
						// No visu manager found -> add new visu manager (old project)
						if (!bVisuManagerFound)
						{
							// Search for old visualizations and gvl entries
							bool bVisuFound = false;
							string stApplName = String.Empty;
							foreach (Guid objGuid in mosApp.SubObjectGuids)
							{
								IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(mosApp.ProjectHandle, objGuid);

								if (typeof(IVisualObject).IsAssignableFrom(mos.ObjectType))
								{
									bVisuFound = true;
									IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, objGuid);
									VisualObject visu = (VisualObject)mo.Object;

									if ((visu.Properties != null && visu.Properties.IsStartVisu) ||
										visu.GeneralGvlsCreated)
									{
										try
										{
											// stApplName takes the name of the last matching
											// visualization and is later passed to
											// AddVisualManagerIfNeeded.
											stApplName = mo.Name;
											mo = SystemInstances.ObjectMgr.GetObjectToModify(mo);
											visu = mo.Object as VisualObject;
											if (visu.GeneralGvlsCreated)
											{
												// Delete old gvl entries in project
												List<GenericFbDescription> lstGvlsToReInsert = new List<GenericFbDescription>();
												if (visu.LanguageModelEntries.VisuSettingsPou != null)
												{
													lstGvlsToReInsert.Add(visu.LanguageModelEntries.VisuSettingsPou);
													visu.LanguageModelEntries.ResetSettingsPou();
												}
												if (visu.LanguageModelEntries.MemoryManInitPou != null)
												{
													lstGvlsToReInsert.Add(visu.LanguageModelEntries.MemoryManInitPou);
													visu.LanguageModelEntries.ResetMemManInitPou();
												}
												foreach (GenericFbDescription gvlDesc in lstGvlsToReInsert)
												{
													LanguageModelUtils.RemoveLanguageModelOfFbDesc(gvlDesc, mo.ProjectHandle);
												}

												if (visu.LanguageModelEntries.TheVisuGlobalVarList != Guid.Empty)
												{
													LanguageModelUtils.RemoveLanguageModelOfObject(mo.ProjectHandle, visu.LanguageModelEntries.TheVisuGlobalVarList);
													visu.LanguageModelEntries.ResetTheVisuGlobalVarList();
												}
												if (visu.LanguageModelEntries.GlobalVarList != Guid.Empty)
												{
													LanguageModelUtils.RemoveLanguageModelOfObject(mo.ProjectHandle, visu.LanguageModelEntries.GlobalVarList);
													visu.LanguageModelEntries.ResetGlobalVarList();
												}
											}
										}
										catch (Exception exe)
										{
											Debug.Write(exe.Message);
										}
										finally
										{
											if (mo.IsToModify)
												SystemInstances.ObjectMgr.SetObject(mo);
										}
									}
								}
							}
							// A manager is added when any visualization exists below the
							// application, even if none was a start visualization; stApplName then
							// stays empty.
							if (bVisuFound)
							{
								VisuTaskUpdater vtu = new VisuTaskUpdater(mosApp.ProjectHandle, mosApp.ObjectGuid, true);
								vtu.AddVisualManagerIfNeeded(stApplName);
							}
						}
					}
					catch
					{
					}
				}
			}
		}

		private void RaiseVisualizationInterfaceChanged(IMetaObjectStub mosChangedVis)
		{
			// Passes this watcher as sender and the visualization's project handle, guid and index
			// in ObjectEventArgs to every stored subscriber.
			if (_ehVisualizationInterfaceChanged != null)
			{
				_ehVisualizationInterfaceChanged.Invoke(new object[] { this, new ObjectEventArgs(mosChangedVis.ProjectHandle, mosChangedVis.ObjectGuid, mosChangedVis.Index) });
			}
		}

		/// <summary>
		/// These factories wrap the manager's project handle, and where needed its parent guid,
		/// together with the manager in internal-visualization event argument objects.
		/// </summary>
		private CompileApplicationWithInternalVisualizationEventArgs CreateCompileArgsWithInternalVisu(CompileEventArgs args, IVisualManagerObject vmo)
		{
			return new CompileApplicationWithInternalVisualizationEventArgs(vmo.MetaObject.ProjectHandle, args, vmo);
		}
		private AfterCompileApplicationWithInternalVisualizationEventArgs CreateAfterCompileArgsWithInternalVisu(AfterCompileEventArgs args, IVisualManagerObject vmo)
		{
			return new AfterCompileApplicationWithInternalVisualizationEventArgs(vmo.MetaObject.ProjectHandle, args, vmo);
		}
		private InternalVisualizationEventArgs CreateInternalVisualizationEventArgs(IVisualManagerObject vmo)
		{
			return new InternalVisualizationEventArgs(vmo.MetaObject.ProjectHandle, vmo.MetaObject.ParentObjectGuid, vmo);
		}
		private DuringDownloadWithInternalVisualizationEventArgs CreateDuringDownloadArgsWithInternalVisu(IVisualManagerObject vmo)
		{
			return new DuringDownloadWithInternalVisualizationEventArgs(vmo.MetaObject.ProjectHandle, vmo.MetaObject.ParentObjectGuid, vmo);
		}
		/// <summary>
		/// Called while a visualization is being added. If a VisualObject already in the project
		/// has the same VisuInputsPou FbGuid, as after copying, the new visualization's language
		/// model entries and the element-specific guids of each IVisualElem4 element are renewed.
		/// Every element's OwningObjectGuid is reset to empty in any case and is set again by
		/// AssignOwningObjectGuidsAndMaybeUpdateTextIds.
		/// </summary>
		private void UpdateGuidsIfNecessary(int projectHandle, Guid parentObjectGuid, IVisualObject vo)
		{
			VisualObject visu = vo as VisualObject;

			bool bNeedsFull = false;
			if (visu != null)
			{
				// Copied objects need new guids, controlled by an seperate bool
				// because this should only be necessary for the first paste
				foreach (VisualObject obj in GetAllObjects<VisualObject>(projectHandle))
				{
					if (obj.LanguageModelEntries.VisuInputsPou.FbGuid == visu.LanguageModelEntries.VisuInputsPou.FbGuid)
					{
						bNeedsFull = true;
						break;
					}
				}
				if (bNeedsFull)
				{
					visu.LanguageModelEntries.Update();
				}
			}
			foreach (IVisualElem elem in vo.VisualElemList)
			{
				// Reset the owning object guid after paste
				elem.OwningObjectGuid = Guid.Empty;

				IVisualElem4 elem32 = elem as IVisualElem4;
				if (elem32 != null)
				{
					if (bNeedsFull)
					{
						elem32.UpdateElementSpecificLanguageModelGuids();
					}
				}
			}
		}

		/// <summary>
		/// Gets an IEumerable having objects of the specified type from objects out of
		/// the primary (root) project.
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="projectHandle"></param>
		/// <returns></returns>
		private IEnumerable<T> GetAllObjects<T>(int projectHandle)
		{
			// Iterator method: each matching object is read only when the enumerator reaches it,
			// and abandoning the loop stops the reads.
			foreach (Guid objectGuid in SystemInstances.ObjectMgr.GetAllObjects(projectHandle))
			{
				IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(projectHandle, objectGuid);
				if (typeof(T).IsAssignableFrom(mos.ObjectType))
				{
					IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(projectHandle, objectGuid);
					yield return (T)mo.Object;
				}
			}
		}
		/// <summary>
		/// With IObjectManager8, adds trigger only internal updates here; project modifications for
		/// the same object arrive through PrimaryProjectProjectStructureHandler.
		/// </summary>
		private void OnObjectAdded(object sender, ObjectEventArgs e)
		{
			CheckVisualizationAddedOrMoved(e.ProjectHandle, e.ObjectGuid, VisuAddedOrMovedTasks.VisuInternalUpdates);
		}
		/// <summary>
		/// Without IObjectManager8: skips other projects and undo, then runs both task groups for
		/// visualizations and the manager and client checks.
		/// </summary>
		private void Obsolete_OnObjectMgr_ObjectAdded(object sender, ObjectEventArgs e)
		{
			if (SystemInstances.Engine.Projects.PrimaryProject != null
				&& SystemInstances.Engine.Projects.PrimaryProject.Handle != e.ProjectHandle)
			{
				return;
			}
			if (!SystemInstances.ObjectMgr.GetUndoManager(e.ProjectHandle).InUndo)
			{
				CheckVisualizationAddedOrMoved(e.ProjectHandle, e.ObjectGuid, VisuAddedOrMovedTasks.ProjectModifications | VisuAddedOrMovedTasks.VisuInternalUpdates);
				CheckVisualizationManagerAddedOrMoved(e.ProjectHandle, e.ObjectGuid);
				CheckVisualizationClientAddedOrMoved(e.ProjectHandle, e.ObjectGuid);
			}
		}
		/// <summary>
		/// On this path moves are handled exactly like adds.
		/// </summary>
		private void Obsolete_OnObjectMgr_ObjectMoved(object sender, ObjectMovedEventArgs e)
		{
			if (SystemInstances.Engine.Projects.PrimaryProject != null
				&& SystemInstances.Engine.Projects.PrimaryProject.Handle != e.ProjectHandle)
			{
				return;
			}
			if (!SystemInstances.ObjectMgr.GetUndoManager(e.ProjectHandle).InUndo)
			{
				CheckVisualizationAddedOrMoved(e.ProjectHandle, e.ObjectGuid, VisuAddedOrMovedTasks.ProjectModifications | VisuAddedOrMovedTasks.VisuInternalUpdates);
				CheckVisualizationManagerAddedOrMoved(e.ProjectHandle, e.ObjectGuid);
				CheckVisualizationClientAddedOrMoved(e.ProjectHandle, e.ObjectGuid);
			}
		}
		#endregion

		#region Event Handling
        #region ProjectStructureHandlers
        /// <summary>
        /// Subscribes to the Changed event of one project's structure at construction and forwards
        /// each change to HandleProjectStructurechange. Subclasses call Detach when they stop
        /// following that project.
        /// </summary>
        private abstract class ProjectStructureHandlerBase
        {
            protected VisualObjectEventWatcher _watcher;
            protected IProjectStructure _ps;

            public ProjectStructureHandlerBase(VisualObjectEventWatcher watcher, IObjectManager8 objMgr, int projectHandle)
            {
                Debug.Assert(watcher != null, "watcher != null");
                Debug.Assert(objMgr != null, "objMgr != null");
                _watcher = watcher;
                _ps = objMgr.GetProjectStructure(projectHandle);
                Debug.Assert(_ps != null, "_ps != null");
                _ps.Changed += OnProjectStructureChanged;
            }

            private void OnProjectStructureChanged(object sender, PSChangedEventArgs e)
            {
				HandleProjectStructurechange(sender, e);
			}

            protected void Detach()
            {
                _ps.Changed -= OnProjectStructureChanged;
            }

            protected abstract void HandleProjectStructurechange(object sender, PSChangedEventArgs e);

            /// <summary>
            /// Flattens folders: a folder is replaced by its contents recursively, and any other
            /// node is returned without its children. Example: folder F holding visualization V and
            /// folder G holding manager M yields V, then M.
            /// </summary>
            protected IEnumerable<IPSNode> GetRootNodesIgnoringFolders(IPSNode root)
            {
                List<IPSNode> lst = new List<IPSNode>();
                GetRootNodesIgnoringFolders(root, lst);
                return lst;
            }
            private void GetRootNodesIgnoringFolders(IPSNode root, List<IPSNode> lst)
            {
                Debug.Assert(root != null, "root != null");
                Debug.Assert(lst != null, "lst != null");
                if (root.IsFolder)
                {
                    foreach (IPSNode folderContent in root.GetNodes())
                    {
                        GetRootNodesIgnoringFolders(folderContent, lst);
                    }
                }
                else
                {
                    lst.Add(root);
                }
            }
        }
		/// <summary>
		/// Lives for one conversion. On insert or move it adds managers for visualizations and
		/// visual clients for managers, and it drops both subscriptions once AfterProjectConversion
		/// reports its own project.
		/// </summary>
		private class ImportProjectStructureHandler : ProjectStructureHandlerBase
		{
			public ImportProjectStructureHandler(VisualObjectEventWatcher watcher, IObjectManager8 objMgr, int projectHandle)
				: base(watcher, objMgr, projectHandle)
			{
				((IProjectConverterFactoryManager2)((IObjectManager)objMgr).ProjectConverterFactoryManager).AfterProjectConversion += OnAfterConversion;
			}

			void OnAfterConversion(object sender, ProjectAfterImportEventArgs e)
			{
				// Only the end of this handler's own project conversion removes the subscriptions;
				// other conversions leave it attached.
				if (_ps.ProjectHandle == e.ProjectHandle)
				{
					Detach();
					((IProjectConverterFactoryManager2)SystemInstances.ObjectMgr.ProjectConverterFactoryManager).AfterProjectConversion -= OnAfterConversion;
				}
			}

			protected override void HandleProjectStructurechange(object sender, PSChangedEventArgs e)
			{
				foreach (IPSChange change in e.Changes)
				{
					if (change.Action == PSChangeAction.Insert
						|| change.Action == PSChangeAction.Move)
					{
						foreach (IPSNode node in GetRootNodesIgnoringFolders(change.AffectedNode))
						{
							if (typeof(IVisualObject).IsAssignableFrom(node.ObjectType))
							{
								VisuTaskUpdater vtu = new VisuTaskUpdater(node.ProjectHandle, node.ObjectGuid);
								vtu.AddVisualManagerIfNeeded();
							}
							else if (typeof(IVisualManagerObject).IsAssignableFrom(node.ObjectType))
							{
								VisuTaskUpdater vtu = new VisuTaskUpdater(node.ProjectHandle, node.ObjectGuid);
								vtu.AddVisualClientsIfNeeded();
							}
						}
					}
				}
			}
		}

        /// <summary>
        /// Follows structure changes while its project is primary and detaches when
        /// PrimaryProjectSwitched reports that project as the old one.
        /// </summary>
        private class PrimaryProjectProjectStructureHandler : ProjectStructureHandlerBase
        {
            public PrimaryProjectProjectStructureHandler(VisualObjectEventWatcher watcher, IObjectManager8 objMgr, int projectHandle)
                : base(watcher, objMgr, projectHandle)
            {
                SystemInstances.Engine.Projects.PrimaryProjectSwitched += OnPrimaryProjectSwitched;
            }

            private void OnPrimaryProjectSwitched(IProject oldProject, IProject newProject)
            {
                if (oldProject != null && oldProject.Handle == _ps.ProjectHandle)
                {
                    Detach();
                    SystemInstances.Engine.Projects.PrimaryProjectSwitched -= OnPrimaryProjectSwitched;
                }
            }

            protected override void HandleProjectStructurechange(object sender, PSChangedEventArgs e)
            {
                PSChangedEventArgs2 args2 = e as PSChangedEventArgs2;
                // Changes that arrive while the undo manager is in undo are ignored, as in the
                // Obsolete_ add and move handlers.
                if (args2 != null && SystemInstances.ObjectMgr.GetUndoManager(args2.ProjectHandle).InUndo)
                    return;
                foreach (IPSChange change in e.Changes)
                {
                    if (change.Action == PSChangeAction.Insert || change.Action == PSChangeAction.Move)
                    {
                        foreach (IPSNode node in GetRootNodesIgnoringFolders(change.AffectedNode))
                        {
                            // Types are tested in the order manager, client, visualization, so an
                            // object matching several interfaces is handled by the first match
                            // only.
                            if (typeof(IVisualManagerObject).IsAssignableFrom(node.ObjectType))
                                _watcher.CheckVisualizationManagerAddedOrMoved(node.ProjectHandle, node.ObjectGuid);
                            else if (typeof(IVisualizationClientObject).IsAssignableFrom(node.ObjectType))
                                _watcher.CheckVisualizationClientAddedOrMoved(node.ProjectHandle, node.ObjectGuid);
                            else if (typeof(IVisualObject).IsAssignableFrom(node.ObjectType))
                                _watcher.CheckVisualizationAddedOrMoved(node.ProjectHandle, node.ObjectGuid, VisuAddedOrMovedTasks.ProjectModifications);
                        }
                    }
                }
            }
        }
        #endregion
        /// <summary>
        /// Maps project handle and object guid to a detector that holds the visualization's
        /// interface text from its last add or update.
        /// </summary>
        private class VisualObjectInterfacesTable
		{
			Dictionary<TableKey, IInterfaceChangesDetector> _table = new Dictionary<TableKey, IInterfaceChangesDetector>();

			/// <summary>
			/// Adds or changes the entry of the specified visualization. 
			/// </summary>
			/// <param name="mosVis"></param>
			public void AddVisualization(IMetaObjectStub mosVis)
			{
				IVisualObject visuObj = GetVisualObjectByMetaObjectStub(mosVis);
				// The indexer overwrites an existing entry, so adding the same visualization again
				// just replaces its baseline.
				_table[new TableKey(mosVis.ProjectHandle, mosVis.ObjectGuid)] = GetChangesDetector(visuObj.Interface);
			}

			/// <summary>
			/// A visualization without an entry counts as changed; otherwise its current interface
			/// text is compared with the stored text.
			/// </summary>
			public bool IsInterfaceChanged(IMetaObjectStub mosVis)
			{
				IInterfaceChangesDetector detector;
				bool bFound = _table.TryGetValue(new TableKey(mosVis.ProjectHandle, mosVis.ObjectGuid), out detector);
				if (!bFound)
				{
					return true;
				}
				IVisualObject visuObj = GetVisualObjectByMetaObjectStub(mosVis);
				return !detector.InterfaceEquals(visuObj.Interface);
			}
			/// <summary>
			/// Clears the table, but keeps the objects contained in the project with
			/// the specified handle.
			/// </summary>
			/// <param name="nNewProjectHandle"></param>
			public void Clear(Int32 nNewProjectHandle)
			{
				// Keys are collected first and removed afterwards, because removing from a
				// Dictionary while enumerating it throws.
				List<TableKey> lstToRemove = new List<TableKey>();
				foreach (KeyValuePair<TableKey, IInterfaceChangesDetector> kvp in _table)
				{
					if (kvp.Key.ProjectHandle != nNewProjectHandle)
					{
						lstToRemove.Add(kvp.Key);
					}
				}
				foreach (TableKey key in lstToRemove)
				{
					_table.Remove(key);
				}
			}
			/// <summary>
			/// Equivalent to AddVisualization, included for better readability.
			/// </summary>
			/// <param name="mosVis"></param>
			public void UpdateVisualization(IMetaObjectStub mosVis)
			{
				AddVisualization(mosVis);
			}
			public void RemoveVisualization(int nProjectHandle, Guid gdVisu)
			{
				_table.Remove(new TableKey(nProjectHandle, gdVisu));
			}

			private IVisualObject GetVisualObjectByMetaObjectStub(IMetaObjectStub mos)
			{
				IMetaObject mo = SystemInstances.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid);
				Debug.Assert(mo != null);
				Debug.Assert(mo.Object is IVisualObject);
				return (IVisualObject)mo.Object;
			}

			private IInterfaceChangesDetector GetChangesDetector(PELTELOR.ElreVia.TextDocument.ITextDocument itf)
			{
				Debug.Assert(itf != null);
				IInterfaceChangesDetector detector = new PlainTextInterfaceChangesDetector();
				detector.Initialize(itf);
				return detector;
			}
			/// <summary>
			/// Equality needs both handle and guid to match, and the hash XORs their hashes, so the
			/// same guid in two projects gives two entries.
			/// </summary>
			class TableKey
			{
				Int32 _nProjectHandle;
				Guid _gdObject;
				public TableKey(Int32 nProjectHandle, Guid gdObject)
				{
					_nProjectHandle = nProjectHandle;
					_gdObject = gdObject;
				}

				public Int32 ProjectHandle
				{
					get
					{
						return _nProjectHandle;
					}
				}

				#region Overrides
				public override bool Equals(object obj)
				{
					if (obj is TableKey)
					{
						TableKey key = (TableKey)obj;
						return _nProjectHandle == key._nProjectHandle && _gdObject == key._gdObject;
					}
					return false;
				}
				public override int GetHashCode()
				{
					return _nProjectHandle.GetHashCode() ^ _gdObject.GetHashCode();
				}
				#endregion
			}
			private interface IInterfaceChangesDetector
			{
				void Initialize(PELTELOR.ElreVia.TextDocument.ITextDocument itf);
				bool InterfaceEquals(PELTELOR.ElreVia.TextDocument.ITextDocument itfNow);
			}
			/// <summary>
			/// Compares ordinally ignoring case, so an edit that only changes letter case, such as
			/// INT to int, does not count as an interface change.
			/// </summary>
			private class PlainTextInterfaceChangesDetector : IInterfaceChangesDetector
			{
				string _stItfOld = null;
				public void Initialize(PELTELOR.ElreVia.TextDocument.ITextDocument itf)
				{
					Debug.Assert(itf != null);
					_stItfOld = itf.Text; // Last "good" interface of the visualization, that was known during the last check.
				}
				public bool InterfaceEquals(PELTELOR.ElreVia.TextDocument.ITextDocument itfNow)
				{
					Debug.Assert(itfNow != null);
					return
						String.Compare(_stItfOld, itfNow.Text, StringComparison.OrdinalIgnoreCase) == 0;
				}
			}
		}
		/// <summary>
		/// Before a compiler version change, checks whether the project's exact storage profile is
		/// older than an upgrade version requires and, if so, asks for an upgrade and touches the
		/// affected objects.
		/// </summary>
		private class StorageProfileUpdater
		{
			private readonly IObjectManager14 _objMgr;
			private readonly int _projectHandle;
			private class UpgradeVersion
			{
				internal readonly Version CompilerVersion;
				internal readonly Version RequiredPluginVersion;
				internal readonly Type[] AffectedTypes;

				internal UpgradeVersion(Version compilerVersion, Version requiredPluginVersion, params Type[] affectedTypes)
				{
					this.CompilerVersion = compilerVersion;
					this.RequiredPluginVersion = requiredPluginVersion;
					this.AffectedTypes = affectedTypes;
				}
			}

			#region version-dependent upgrade
			//when the format of stored object(s) in the project is changed, an upgrade version should be defined,
			// the previous upgrade version(s) should not be modified
			private readonly UpgradeVersion[] _upgradeCheckVersions = new[]
			 {	new UpgradeVersion(new Version(3, 5, 2, 0), new Version(3, 5, 2, 0), typeof(VisualManagerObject))
				};
			#endregion

			internal StorageProfileUpdater(int projectHandle, IObjectManager14 objMgr)
			{
				Debug.Assert(objMgr != null, "objMgr != null");
				_objMgr = objMgr;
				_projectHandle = projectHandle;
			}
			/// <summary>
			/// Tests for each upgrade version whether the compiler version changes from below to the same as or
			/// later than the upgrade version while the project's storage profile is older than required.
			/// If so, prompts once whether the storage profile should be upgraded (if not, the compiler version
			/// change is cancelled) and touches the affected objects.
			/// </summary>
			/// <param name="args">The compiler version change arguments.</param>
			internal void TryUpgradeIfNecessary(CompilerVersionChangingEventArgs args)
			{
				string stProjectPath;
				Profile profile;
				if (_objMgr.GetProfile(_projectHandle, out profile, out stProjectPath))
				{
					VersionConstraint vc = profile.GetVersionConstraint(new Guid("{AFCD5446-4914-4fe7-BB78-9BFFEB70FD17}"));
					if (vc is NewestVersionConstraint)
					{
						return;
					}
					ExactVersionConstraint evc = vc as ExactVersionConstraint;
					if (evc != null)
					{
						// prompt only once; if the upgrade is declined, cancel the change
						bool bPromped = false;
						List<IMetaObjectStub> affectObjs;
						foreach (UpgradeVersion ver in _upgradeCheckVersions)
						{
							if (args.NewCompilerVersion >= ver.CompilerVersion && args.PreviousCompilerVersion < ver.CompilerVersion &&
								evc.Version < ver.RequiredPluginVersion)
							{
								affectObjs = GetUpgradeAffectedObjects(ver);
								if (affectObjs.Count > 0)
								{
									if (!bPromped)
									{
										bPromped = true;
										// The guid of the first affected object goes to the
										// prompt; declining cancels through args and stops the
										// loop over upgrade versions.
										if (!_objMgr.UpgradeStorageProfileWithUserInteraction(_projectHandle, affectObjs[0].ObjectGuid))
										{
											args.Cancel(new Exception(Strings.CancelledUpdateCompilerVersionDueToStorageProfile));
											break;
										}
									}
									TouchObjects(affectObjs);
								}
							}
						}
					}
				}
			}

			//touch affectd objects, aboid saving same version profile
			private void TouchObjects(List<IMetaObjectStub> affectedObjs)
			{
				Debug.Assert(affectedObjs != null, "affectedObjs != null");
				IMetaObject mvo;

				// Each object is checked out and written back without changes; objects that cannot
				// be checked out are skipped.
				foreach (IMetaObjectStub mos in affectedObjs)
				{
					mvo = null;
					try
					{
						mvo = SystemInstances.ObjectMgr.GetObjectToModify(mos.ProjectHandle, mos.ObjectGuid);
					}
					catch
					{
					}
					finally
					{
						if (mvo != null)
						{
							SystemInstances.ObjectMgr.SetObject(mvo);
						}
					}
				}
			}
			private List<IMetaObjectStub> GetUpgradeAffectedObjects(UpgradeVersion version)
			{
				Debug.Assert(version != null, "version != null");
				List<IMetaObjectStub> affectObjs = new List<IMetaObjectStub>();
				// Concatenates the objects found for every affected type, so an object that
				// matches two types appears twice.
				foreach (Type type in version.AffectedTypes)
				{
					affectObjs.AddRange(Utilities.FindObjectsByType(_projectHandle, type));
				}
				return affectObjs;
			}
		}
		#endregion // Event Handling

		#region Event
		public event ObjectEventHandler VisualizationInterfaceChanged
		{
			// Handlers are kept in a WeakMulticastDelegate through CombineUnique and Remove, and
			// RaiseVisualizationInterfaceChanged invokes them.
			add
			{
				_ehVisualizationInterfaceChanged = WeakMulticastDelegate.CombineUnique(_ehVisualizationInterfaceChanged, value);
			}
			remove
			{
				_ehVisualizationInterfaceChanged = WeakMulticastDelegate.Remove(_ehVisualizationInterfaceChanged, value);
			}
		}
		protected virtual void OnVisualiziationInterfaceChanged(IMetaObjectStub mosVisualization)
		{
			// Subscribers are notified before the update command runs. Only errors of the command
			// are caught and reported; the event raise is outside the try block.
			RaiseVisualizationInterfaceChanged(mosVisualization);
			try
			{
				UpdateVisualizationsDueToInterfaceChange(mosVisualization);
			}
			catch (Exception e)
			{
				SystemInstances.MessageService.Error(e.Message, "VisualObject_VisualizationInterfaceChanged_Error");
			}
		}
		#endregion

		#region Fields
        /// <summary>
        /// Component guid used to create the global text list searcher in
        /// AssignOwningObjectGuidsAndMaybeUpdateTextIds.
        /// </summary>
        private static readonly System.Guid GUID_GLOBALTEXTLISTSEARCHER = new System.Guid("{3FD0BDD1-F4C3-4E69-B5F6-1C9DE5476845}");
        /// <summary>
        /// Static, so every instance shares one cache per visualization manager object guid.
        /// </summary>
        private static Dictionary<Guid, VisualConstraintCheckerCache> _visualManagerObjectErrorLists = new Dictionary<Guid, VisualConstraintCheckerCache>();
		/// <summary>
		/// Per instance; filled on load and add, refreshed after detected changes, and pruned on
		/// removal and before project switches.
		/// </summary>
		private VisualObjectInterfacesTable _interfacesTable = new VisualObjectInterfacesTable();
		private WeakMulticastDelegate _ehVisualizationInterfaceChanged;
        /// <summary>
        /// Keys of warnings already passed in the current message run; static like the cache
        /// dictionary and emptied by OnBeforeMessageOutput.
        /// </summary>
        private static LDictionary<string, bool> _duplicateMessages = new LDictionary<string, bool>();
        /// <summary>
        /// Flags: ProjectModifications changes the project through managers and libraries, and
        /// VisuInternalUpdates changes the visualization itself. The Obsolete_ handlers combine
        /// both.
        /// </summary>
        [Flags]
        enum VisuAddedOrMovedTasks
        {
            None = 0,
            ProjectModifications = 1,
            VisuInternalUpdates = 2
        }
		#endregion // Fields
	}
}
