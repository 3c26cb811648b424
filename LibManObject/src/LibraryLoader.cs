/*
 * Keeps the library projects opened for the primary project and reacts to every change that can
 * alter which of them are needed. Libraries are opened read-only and registered by canonical path
 * in two parallel maps, one of project handles and one of file references. Compiled libraries also
 * supply their language model, decrypted with a license password when one applies, either directly
 * or through the language model manager's background queue. A primary-project switch closes all
 * library projects and then recursively loads every library reachable from the new project's
 * library managers. Device updates, compiler-version changes, environment-update stages, structure
 * changes and file or repository changes trigger placeholder resolution, reloading and the closing
 * of libraries no longer referenced. Library-set change events, the delayed message check and
 * queued precompile contexts are deferred to the application idle loop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.IO;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.LibManEditor;
using PELTELOR.ElreVia.Core.Device;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Core.External;
using PELTELOR.ElreVia.Core.TargetSettings;
using PELTELOR.ElreVia.Utilities;
using System.Text;
using PELTELOR.ElreVia.VersionCompatibilityManager;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.LibManObject
{
    #region LibraryLoader
    /// <summary>
    /// Single implementation behind all the loader interface levels, the display-name parser and
    /// the parse-tree stream provider. Instance state is shared by the event handlers and the
    /// public methods. A library counts as loaded while its canonical path is a key of
    /// _projectHandles, and _fileReferences is kept in step: every load method adds both keys after
    /// the project has been opened, and UnloadLibrary and OnPrimaryProjectSwitched remove them
    /// together.
    /// </summary>
    [TypeGuid("{8A5A3F3D-73BE-4abe-9BD2-A75AD0CB8C53}")]
    [SystemInterface("PELTELOR.ElreVia.LibManObject.ILibraryLoader")]
    public class LibraryLoader : ILibraryLoader16, ILibraryLoader15, ILibraryLoader14, ILibraryLoader13, ILibraryLoader12, ILibraryLoader11,
        ILibraryLoader10, ILibraryLoader9, ILibraryLoader8, ILibraryLoader7, ILibraryLoader6, ILibraryLoader5, ILibraryLoader4,
        ILibraryLoader3, ILibraryLoader2, ILibraryLoader, ISystemInstanceRequiresInitialization, IDisplayNameParser, IParseTreeStreamProvider
    {
        /// <summary>
        /// False until the idle handler sees the primary project fully loaded and asks the language
        /// model manager to process queued precompile contexts. Background enqueueing, a project
        /// switch, a cleared language model and a compiler-version change set it back to false so
        /// that step runs again.
        /// </summary>
        private bool _bLibrariesLoaded;
        /// <summary>
        /// Set when UpdateLibManObjectMessageCategory found a language-model-providing project
        /// still loading; the idle handler then repeats the check until it can run completely.
        /// </summary>
        private bool _bDelayedMessageCategoryCheck;
        /// <summary>
        /// Device whose update started the current batch of nested device updates; it is read and
        /// reset when the last update of the batch finishes.
        /// </summary>
        private Guid _currentMainDevice;
        /// <summary>
        /// Placeholder name and default-resolution pairs from the target settings of all devices
        /// below _currentMainDevice, taken before the batch started and compared with the pairs
        /// after the update.
        /// </summary>
        private IList<Tuple<string, string>> _devicePlaceholdersBeforeDeviceChange;
        /// <summary>
        /// Handlers for the before/after-all-libraries events, changed only through the event
        /// accessors below.
        /// </summary>
        private WeakMulticastDelegate _ehBeforeLoadingAllLibraries;
        private WeakMulticastDelegate _ehAfterLoadingAllLibraries;
        /// <summary>
        /// Non-null only from the start to the end of the AccessingProjects update stage;
        /// placeholder resolutions requested meanwhile are collected here and run when that stage
        /// ends.
        /// </summary>
        private IList<PlaceholderResolutionItem> _delayedPlaceholders;
        /// <summary>
        /// True while ProvideLanguageModelForCompiledLibrary is providing a model; nested requests
        /// are then pushed on _pendingProvideLanguageModelForCompiledLibrary instead of running at
        /// once.
        /// </summary>
        private bool _bInProvideLanguageModelForCompiledLibrary;
        /// <summary>
        /// Canonical library path to the handle of the library project opened for it; a key here
        /// means the library is loaded, and GetProjectHandle returns -1 for any other path.
        /// </summary>
        private readonly LDictionary<string, int> _projectHandles = new LDictionary<string, int>();
        /// <summary>
        /// Canonical library path to the file reference created when loading; its DataChanged event
        /// stays subscribed until the library is unloaded.
        /// </summary>
        private readonly LDictionary<string, IFileReference> _fileReferences = new LDictionary<string, IFileReference>();
        /// <summary>
        /// Last write time seen per canonical path; ReloadLibraryIfNecessary reloads only when the
        /// file's current write time differs. Unlike the other maps, UnloadLibrary keeps these
        /// entries, so a reload does not forget the time it just recorded.
        /// </summary>
        private readonly LDictionary<string, DateTime> _autoUpdateTimestamps = new LDictionary<string, DateTime>();
        /// <summary>
        /// Paths whose load is in progress, so a load that re-enters for the same path returns null
        /// instead of opening the project twice.
        /// </summary>
        private readonly LHashSet<string> _currentlyLoading = new LHashSet<string>();
        /// <summary>
        /// Cache of the direct library items of each loaded library project's library managers,
        /// filled by the public GetDependencies and dropped when the library is unloaded.
        /// </summary>
        private readonly LDictionary<string, IList<ILibManItem>> _dependencies = new LDictionary<string, IList<ILibManItem>>();
        /// <summary>
        /// Devices whose DeviceUpdating was seen without the matching DeviceUpdated yet;
        /// placeholder work runs only when this set becomes empty again.
        /// </summary>
        private Set<Guid> _currentDeviceUpdateSet = new Set<Guid>();
        /// <summary>
        /// Current environment-update stage; ReconnectingDevices serves as the idle value, and
        /// CloseUnusedLibraryProjects and the compiler-change placeholder resolution run only while
        /// it holds.
        /// </summary>
        private UpdateEnvironmentStage _updateStage = UpdateEnvironmentStage.ReconnectingDevices;
        /// <summary>
        /// Compiled-library model requests that arrived while another was in progress; the outer
        /// call pops and runs them in its finally block, so the most recent one is handled first.
        /// </summary>
        private readonly LStack<Tuple<IProject, string>> _pendingProvideLanguageModelForCompiledLibrary = new LStack<Tuple<IProject, string>>();
        /// <summary>
        /// Unavailable mandatory libraries last reported to the message storage; the message
        /// category is rebuilt only when a new check yields a different set.
        /// </summary>
        private HashSet<UnavailableLibrary> _currentlyUnavailableLibraries = new HashSet<UnavailableLibrary>();

        #region Plugin

        /// <summary>
        /// The idle handler drains queued library-set events, repeats a delayed message check and
        /// triggers processing of queued precompile contexts once the primary project has finished
        /// loading.
        /// </summary>
        public LibraryLoader()
        {
            // register an EventHandler for Idle loop
            Application.Idle += new EventHandler(OnApplicationIdle);
        }

        /// <summary>
        /// Subscribes the change handlers of this class to the compiler version, device, project
        /// and language model managers, and to the version compatibility manager when one is
        /// present.
        /// </summary>
        public void OnAllSystemInstancesAvailable()
        {
            APEnvironment.CompilerVersionMgr.CompilerVersionChanged += OnCompilerVersionChanged;
            APEnvironment.DeviceMgr.DeviceUpdating += OnDeviceUpdating;
            APEnvironment.DeviceMgr.DeviceUpdated += OnDeviceUpdated;
            APEnvironment.Engine.Projects.BeforePrimaryProjectSwitched += OnPrimaryProjectSwitched;
            APEnvironment.LanguageModelMgr.AfterClearAll += OnAfterClearAll;
            APEnvironment.LanguageModelMgr.SetLibraryPreCompileContextCompletionPostProcess += OnSetLibraryPreCompileContextCompletionPostProcess;

            // Without a version compatibility manager the stage handlers are never called, so
            // _updateStage keeps its ReconnectingDevices value and no work is ever delayed.
            if (APEnvironment.VersionCompatibilityManager4OrNull != null)
            {
                APEnvironment.VersionCompatibilityManager4OrNull.BeginUpdateEnvironmentStage += VersionCompatibilityMgrOrNull_BeginUpdateEnvironmentStage;
                APEnvironment.VersionCompatibilityManager4OrNull.EndUpdateEnvironmentStage += VersionCompatibilityMgrOrNull_EndUpdateEnvironmentStage;
            }
        }

        /// <summary>
        /// Entering AccessingProjects starts a fresh list of delayed placeholder resolutions. Every
        /// stage, including that one, is recorded in _updateStage so that gated work can check it.
        /// </summary>
        private void VersionCompatibilityMgrOrNull_BeginUpdateEnvironmentStage(object sender, UpdateEnvironmentEventArgs e)
        {
            if (e != null && e.Stage == UpdateEnvironmentStage.AccessingProjects)
                _delayedPlaceholders = new LList<PlaceholderResolutionItem>();

            _updateStage = e.Stage;
        }

        /// <summary>
        /// At the end of AccessingProjects the delayed placeholder resolutions are replayed and
        /// unused libraries are closed; after any stage the state returns to ReconnectingDevices.
        /// </summary>
        private void VersionCompatibilityMgrOrNull_EndUpdateEnvironmentStage(object sender, UpdateEnvironmentEventArgs e)
        {
            if (e != null && e.Stage == UpdateEnvironmentStage.AccessingProjects)
            {
                if (_delayedPlaceholders != null)
                {
                    // One processed-name set per library manager object, so a library name already
                    // walked for one delayed item of that object is not walked again for another
                    // item of the same object.
                    var filterSets = new LDictionary<Guid, HashSet<string>>();

                    foreach (var item in _delayedPlaceholders)
                    {
                        IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(item.Handle, item.ObjectGuid);
                        if (!filterSets.ContainsKey(item.ObjectGuid))
                            filterSets[item.ObjectGuid] = new HashSet<string>();
                        // The static overload is called directly, so the replay is not queued
                        // again even though _delayedPlaceholders is still set during this loop.
                        ResolveUnboundPlaceholdersRecursively(mo, item.Item.Id, filterSets[item.ObjectGuid], item.Filter);
                    }

                    // Clearing the list ends the delaying, so later calls of the internal
                    // ResolveUnboundPlaceholdersRecursively resolve at once.
                    _delayedPlaceholders = null;
                }

                // The stage is reset first, because CloseUnusedLibraryProjects does nothing
                // while an environment update stage is active.
                _updateStage = UpdateEnvironmentStage.ReconnectingDevices;
                // The primary project's handle is passed because CloseUnusedLibraryProjects
                // ignores any other handle.
                CloseUnusedLibraryProjects(APEnvironment.Engine.Projects.PrimaryProject.Handle);
            }

            // Every stage end, not only AccessingProjects, returns to the idle value, so between
            // stages the gated methods behave as they do outside an update.
            _updateStage = UpdateEnvironmentStage.ReconnectingDevices;
        }

        /// <summary>
        /// Returns true when potentialParentGuid is objectGuidToSearchFrom itself or any of its
        /// ancestors, following ParentObjectGuid until Guid.Empty is reached above a top-level
        /// object. Example: for the chain device D &gt; application A &gt; object O, searching from
        /// O for D visits O, A and D and returns true. Searching for an unrelated guid returns
        /// false once D's parent turns out to be Guid.Empty.
        /// </summary>
        private static bool IsParentDevice(int nProjectHandle, Guid potentialParentGuid, Guid objectGuidToSearchFrom)
        {
            Guid invalidGuid = Guid.Empty;
            // Go up the hierarchy until the guid of the potential parent device is reached.
            // Be careful - the main PLC may not necessarily reside directly underneath the
            // device, but may be a child of an object below (i.e. application), so go up
            // all parent devices until the main PLC is found.
            // While the function name reads "IsParentDevice", it might actually be a grandparent instead.
            Guid currentGuid = objectGuidToSearchFrom;
            while (currentGuid != invalidGuid)
            {
                if (currentGuid == potentialParentGuid)
                    return true;
                IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, currentGuid);
                Debug.Assert(mos != null);
                currentGuid = mos.ParentObjectGuid;
            }
            return false;
        }

        /// <summary>
        /// Returns the nearest object at or above objectGuidToSearchFrom that is a device with a
        /// direct child of PLC logic type, or Guid.Empty when no such ancestor exists. Each
        /// ancestor's sub-objects are checked through their stubs, so no object is loaded.
        /// </summary>
        private static Guid GetParentPlcGuid(int nProjectHandle, Guid objectGuidToSearchFrom)
        {
            Guid retGuid = Guid.Empty;
            Guid currentGuid = objectGuidToSearchFrom;
            while (currentGuid != Guid.Empty)
            {
                IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, currentGuid);
                Debug.Assert(mos != null);
                if (typeof(IDeviceObject).IsAssignableFrom(mos.ObjectType)
                    && mos.SubObjectGuids.Any(p => typeof(PlcLogicObject.IPlcLogicObject).IsAssignableFrom(APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, p).ObjectType)))
                {
                    retGuid = currentGuid;
                    break;
                }
                currentGuid = mos.ParentObjectGuid;
            }
            return retGuid;
        }

        /// <summary>
        /// Collects placeholder pairs from the target settings of the main PLC device and every
        /// device below it. A pair appears once per device that declares it, so the list may
        /// contain duplicates.
        /// </summary>
        private IList<Tuple<string, string>> GetAllPlaceholdersBelowDevice(int nProjectHandle, Guid guidMainPlcObject)
        {
            LList<Tuple<string, string>> result = new LList<Tuple<string, string>>();

            IEnumerable<Guid> allDeviceObjectGuids = GetAllObjectGuids<IDeviceObject>(nProjectHandle);

            // IsParentDevice also accepts the device itself, so the main device's own settings are
            // included.
            foreach (var guid in allDeviceObjectGuids.Where(p => LibraryLoader.IsParentDevice(nProjectHandle, guidMainPlcObject, p)))
            {
                IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
                if (mos != null)
                    result.AddRange(GetAllDevicePlaceholders(Common.GetDeviceIdentification(mos)));
            }

            return result;
        }

        /// <summary>
        /// Device updates may nest. The first DeviceUpdating of a batch, seen while the set is
        /// empty, snapshots the placeholders below that device and remembers it as the main device.
        /// Every update, first or nested, is then added to the set.
        /// </summary>
        private void OnDeviceUpdating(object sender, DeviceCancelEventArgs e)
        {
            IProject project = APEnvironment.Engine.Projects.PrimaryProject;
            if (project == null)
                return;

            if (_currentDeviceUpdateSet.Count == 0)
            {
                Debug.Assert(_devicePlaceholdersBeforeDeviceChange == null);

                _devicePlaceholdersBeforeDeviceChange = GetAllPlaceholdersBelowDevice(project.Handle, e.ObjectGuid);
                _currentMainDevice = e.ObjectGuid;
            }

            _currentDeviceUpdateSet.Add(e.ObjectGuid);
        }

        /// <summary>
        /// Only the DeviceUpdated that empties the set runs the placeholder work, using the
        /// snapshot and main device from the start of the batch; both fields are cleared before
        /// that work starts.
        /// </summary>
        private void OnDeviceUpdated(object sender, DeviceEventArgs e)
        {
            IProject project = APEnvironment.Engine.Projects.PrimaryProject;
            if (project == null)
                return;

            // An update that finishes without a recorded start, e.g. one started while no primary
            // project existed, is ignored.
            if (_currentDeviceUpdateSet.Count == 0)
                return;

            {
                _currentDeviceUpdateSet.Remove(e.ObjectGuid);
                if (_currentDeviceUpdateSet.Count > 0)
                    return;
            }

            Guid parentPlcForUpdatingDevice = _currentMainDevice;
            _currentMainDevice = Guid.Empty;
            var placeholdersBeforeDeviceChange = _devicePlaceholdersBeforeDeviceChange;
            _devicePlaceholdersBeforeDeviceChange = null;

            // Order matters: redirections tied to changed device defaults are cleared and new
            // proposals made first, then unbound placeholders below the device's PLC are resolved,
            // and only then are libraries no longer referenced closed.
            RemoveRedirectionsIfRequired(project, placeholdersBeforeDeviceChange, parentPlcForUpdatingDevice);

            FindAndResolveUnboundPlaceholders(project, parentPlcForUpdatingDevice);

            CloseUnusedLibraryProjects(project.Handle);
        }

        /// <summary>
        /// Compares the placeholder pairs before and after the device change by value, since Tuple
        /// equality compares the items. removedPlaceholders holds the pairs found only in the after
        /// list, addedPlaceholders those found only in the before list. Example: before {(P, L1)}
        /// and after {(P, L2)} give removedPlaceholders [(P, L2)] and addedPlaceholders [(P, L1)].
        /// P's redirection is then cleared in every library manager of the device, and where P is a
        /// mandatory placeholder item, ProposeUnboundPlaceholderResolution(P, L1) sets a
        /// redirection only if P no longer resolves without one.
        /// </summary>
        private void RemoveRedirectionsIfRequired(IProject project, IList<Tuple<string, string>> placeholdersBeforeDeviceChange, Guid parentPlcForUpdatingDevice)
        {
            var placeholdersAfterDeviceChange = GetAllPlaceholdersBelowDevice(project.Handle, parentPlcForUpdatingDevice);

            var removedPlaceholders = placeholdersAfterDeviceChange.Except(placeholdersBeforeDeviceChange).ToLList();
            var addedPlaceholders = placeholdersBeforeDeviceChange.Except(placeholdersAfterDeviceChange).ToLList();

            // Only library managers whose nearest PLC device is exactly parentPlcForUpdatingDevice
            // are updated.
            foreach (Guid libmanObjGuid in GetAllLibMansOfDevice(project.Handle, parentPlcForUpdatingDevice))
            {
                IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(project.Handle, libmanObjGuid);
                // Library managers without the redirection interface are skipped.
                if (!(mo.Object is ILibManObject5 lmo))
                    continue;

                foreach (var removedPlaceholder in removedPlaceholders)
                    lmo.PlaceholderRedirection.SetRedirectedPlaceholderResolution(removedPlaceholder.Item1, null);

                var allLmis = lmo.GetAllLibraries(true);
                // Deferred query: it is evaluated again for each added placeholder, and names are
                // matched ignoring case; optional placeholder items never receive a proposal.
                var mandatoryPlaceholderLibManItems =
                    from lmi in allLmis.OfType<IPlaceholderLibManItem>()
                    where !ExtendedLibManItemAttributes.CreateFromItem(lmi).Optional
                    select lmi.PlaceholderName;

                // Proposals go to the application containing the library manager, or to Guid.Empty
                // for a top-level one, which ProposeUnboundPlaceholderResolution maps back to the
                // top-level library manager.
                var applicationGuid = GetApplicationGuid(project.Handle, libmanObjGuid);
                foreach (var addedPlaceholder in addedPlaceholders.Where(ph =>
                    mandatoryPlaceholderLibManItems.Any(mlmi => ph.Item1.Equals(mlmi, StringComparison.InvariantCultureIgnoreCase))))
                    ProposeUnboundPlaceholderResolution(project.Handle, applicationGuid, addedPlaceholder.Item1, addedPlaceholder.Item2);
            }
        }

        /// <summary>
        /// Walks the root library items of every library manager under the device's PLC and
        /// auto-resolves unbound placeholders with no filter, so any placeholder with exactly one
        /// newest candidate is redirected.
        /// </summary>
        private void FindAndResolveUnboundPlaceholders(IProject project, Guid deviceGuid)
        {
            var parentPlcGuid = GetParentPlcGuid(project.Handle, deviceGuid);
            foreach (var libmanObjGuid in GetAllLibMansOfDevice(project.Handle, parentPlcGuid))
            {
                var mo = APEnvironment.ObjectMgr.GetObjectToRead(project.Handle, libmanObjGuid);
                var lmo = mo.Object as ILibManObject5;

                foreach (var root in lmo.GetAllLibraries(bRecurse: false))
                    ResolveUnboundPlaceholdersRecursively(project.Handle, libmanObjGuid, root, null);
            }
        }

        /// <summary>
        /// Lazy: the project's objects are scanned only when the caller enumerates. Each library
        /// manager's PLC is looked up afresh, so managers below an application under the device
        /// match as well as direct children.
        /// </summary>
        private IEnumerable<Guid> GetAllLibMansOfDevice(int nProjectHandle, Guid topLevelDeviceObject)
        {
            IEnumerable<Guid> allLMGuids = GetAllObjectGuids<ILibManObject>(nProjectHandle);
            foreach (Guid guid in allLMGuids)
                if (GetParentPlcGuid(nProjectHandle, guid) == topLevelDeviceObject)
                    yield return guid;
        }

        /// <summary>
        /// Reads the placeholder-libraries subsection of the library-management section in the
        /// device's target settings and returns each setting as (name, default value). Missing
        /// sections, a null device identification and settings with an empty name or a non-string
        /// or empty default yield no entries.
        /// </summary>
        private static IEnumerable<Tuple<string, string>> GetAllDevicePlaceholders(IDeviceIdentification devIdent)
        {
            LList<Tuple<string, string>> result = new LList<Tuple<string, string>>();

            if (devIdent == null)
                return result;

            var libManIni = APEnvironment.TargetSettingsMgr.Settings.GetTargetSettingsById(devIdent)?.Sections?["library-management"];
            var placeHolders = libManIni?.SubSections?["placeholder-libraries"];

            if (!(placeHolders?.Settings is null))
            {
                foreach (ITargetSetting setting in placeHolders.Settings)
                {
                    var name = setting.Name;
                    var val = setting.DefaultValue as string;
                    if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(val))
                        result.Add(new Tuple<string, string>(name, val));
                }
            }

            return result;
        }

        /// <summary>
        /// Lazy filter over all objects of a project by stub type, so no object is loaded just to
        /// test its type.
        /// </summary>
        private static IEnumerable<Guid> GetAllObjectGuids<T>(int nProjectHandle) where T : IObject
        {
            Guid[] guids = APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle);
            foreach (Guid guid in guids)
            {
                IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
                if (typeof(T).IsAssignableFrom(mos.ObjectType))
                    yield return guid;
            }
        }
        #endregion

        #region ILibraryLoader
        /// <summary>
        /// Returns the file reference stored for a loaded library, or null when the canonicalized
        /// path is not loaded; a null path throws.
        /// </summary>
        public IFileReference GetFileReference(string stPath)
        {
            if (stPath == null)
                throw new ArgumentNullException("stPath");

            stPath = Common.CanonicalizePath(stPath);

            IFileReference result;
            _fileReferences.TryGetValue(stPath, out result);
            return result;
        }

        /// <summary>
        /// Returns the handle of the library project opened for stPath, or -1 when the
        /// canonicalized path has not been loaded.
        /// </summary>
        public int GetProjectHandle(string stPath)
        {
            if (stPath == null)
                throw new ArgumentNullException("stPath");

            stPath = Common.CanonicalizePath(stPath);

            int result;
            if (_projectHandles.TryGetValue(stPath, out result))
                return result;

            return -1;
        }

        /// <summary>
        /// Returns the direct library items of all library managers of the loaded library at
        /// stPath. The first call for a path reads and caches them, and every call returns fresh
        /// clones whose root library manager is set to the caller's, so the cached items are never
        /// handed out. A path that is not loaded gives an empty array without caching, so a call
        /// made after loading fills the cache.
        /// </summary>
        public ILibManItem[] GetDependencies(ILibraryResolutionContext ctx, string stPath, int nRootLibManProjectHandle, Guid rootLibManObjectGuid)
        {
            if (stPath == null)
                throw new ArgumentNullException("stPath");

            stPath = Common.CanonicalizePath(stPath);

            IList<ILibManItem> dependencies;
            if (_dependencies.TryGetValue(stPath, out dependencies))
            {
                Debug.Assert(dependencies != null);
                return CloneAndAssignContainingLibManObject(ctx, dependencies, nRootLibManProjectHandle, rootLibManObjectGuid);
            }

            int nProjectHandle;
            if (!_projectHandles.TryGetValue(stPath, out nProjectHandle))
                return new ILibManItem[0];

            IList<Guid> items = GetAllLibManObjects(nProjectHandle);
            Debug.Assert(items != null);
            dependencies = new LList<ILibManItem>();
            // A library manager that fails to read is skipped, so the cached list can be partial.
            foreach (Guid objectGuid in items)
            {
                try
                {
                    IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid);
                    Debug.Assert(mo != null);
                    ILibManObject lmo = mo.Object as ILibManObject;
                    Debug.Assert(lmo != null);
                    dependencies.AddRange(lmo.GetAllLibraries(false));
                }
                catch { }
            }
            _dependencies[stPath] = dependencies;
            return CloneAndAssignContainingLibManObject(ctx, dependencies, nRootLibManProjectHandle, rootLibManObjectGuid);
        }

        /// <summary>
        /// Clones with the resolution context when the item supports it, otherwise through
        /// ICloneable, and stamps the root library manager on clones derived from
        /// AbstractLibManItem. An item that implements neither clone interface throws an
        /// InvalidCastException on the cast.
        /// </summary>
        private static ILibManItem[] CloneAndAssignContainingLibManObject(ILibraryResolutionContext ctx, IList<ILibManItem> items, int nRootLibManProjectHandle, Guid rootLibManObjectGuid)
        {
            Debug.Assert(items != null);
            ILibManItem[] clones = new ILibManItem[items.Count];
            for (int i = 0; i < clones.Length; i++)
            {
                if (items[i] is ILibManItem5 lmi5)
                    clones[i] = (ILibManItem)lmi5.Clone(ctx);
                else
                    clones[i] = (ILibManItem)((ICloneable)items[i]).Clone();

                if (clones[i] is AbstractLibManItem abstractLmi)
                {
                    abstractLmi.RootLibManProjectHandle = nRootLibManProjectHandle;
                    abstractLmi.RootLibManObjectGuid = rootLibManObjectGuid;
                }
            }
            return clones;
        }

        /// <summary>
        /// Throwing wrapper around TryLoadLibrary; a null result means the library is loaded, was
        /// already loaded or is being loaded.
        /// </summary>
        public void LoadLibrary(IManagedLibrary library, string stPath, string stProjectId, bool loadLMImmediately)
        {
            Exception ex = TryLoadLibrary(library, stPath, stProjectId, loadLMImmediately);
            if (ex != null)
                throw ex;
        }

        /// <summary>
        /// Opens the library file as a read-only library project and registers it under its
        /// canonical path, returning any failure as an exception instead of throwing. Paths already
        /// registered or currently loading return null at once. After opening, the project Id
        /// becomes stProjectId or the lowercased display name, the file reference's DataChanged
        /// starts driving reloads, and a license-dongle watch starts for dongle-licensed libraries.
        /// Compiled libraries then get their language model; other libraries get theirs only when
        /// loadLMImmediately is set. The path stays registered even when a later step returns an
        /// exception, so a second call returns null.
        /// </summary>
        public Exception TryLoadLibrary(IManagedLibrary library, string stPath, string stProjectId, bool loadLMImmediately)
        {
            try
            {
                if (library == null)
                    return new ArgumentNullException("library");

                if (stPath == null)
                    return new ArgumentNullException("stPath");
                stPath = Common.CanonicalizePath(stPath);

                // Already loaded: both maps hold the path, so nothing is done.
                if (_projectHandles.ContainsKey(stPath))
                {
                    Debug.Assert(_fileReferences.ContainsKey(stPath));
                    return null;
                }

                Debug.Assert(!_fileReferences.ContainsKey(stPath));
                // A recursive load of the same path, triggered while opening it, ends here.
                if (_currentlyLoading.Contains(stPath))
                    return null;

                // Write down the current time stamp of the library
                _autoUpdateTimestamps[stPath] = File.GetLastWriteTime(stPath);

                try
                {
                    // Removed again in the finally block whether loading succeeds, returns an
                    // exception or throws.
                    _currentlyLoading.Add(stPath);

                    IFileReference fr;
                    // The newer file reference manager reports a failure through an out exception,
                    // which is returned; the older one throws, and the outer catch turns that into
                    // the return value.
                    if (APEnvironment.Engine.FileReferenceManager is IFileReferenceManager2 frm2)
                    {
                        fr = frm2.TryCreateExternalFile(Guid.Empty, stPath, -1, Guid.Empty, false, Guid.Empty, null, out var ex);
                        if (fr is null)
                            return ex;
                    }
                    else
                    {
                        fr = APEnvironment.Engine.FileReferenceManager.CreateExternalFile(Guid.Empty, stPath, -1, Guid.Empty, false, Guid.Empty, null);
                    }
                    Debug.Assert(fr != null);

                    bool loadCompiledLibrary;
                    IProject project = null;
                    // Virtual libraries supply an already open project, whose CompiledLibrary
                    // attribute decides which language model path is taken.
                    if (library is IVirtualManagedLibrary)
                    {
                        // the provided project is guaranteed to have the right attribute
                        project = ((IVirtualManagedLibrary)library).GetProject();
                        loadCompiledLibrary = project.HasAttribute(ProjectAttributes.CompiledLibrary);
                    }
                    else
                    {
                        // File libraries are opened with Library and ReadOnly plus either
                        // CompiledLibrary or ProvidesLanguageModel, chosen by the file extension
                        // through IsCompiledLibrary.
                        loadCompiledLibrary = IsCompiledLibrary(stPath);
                        Guid projectAttribute = loadCompiledLibrary
                            ? ProjectAttributes.CompiledLibrary
                            : ProjectAttributes.ProvidesLanguageModel;
                        LList<Guid> stAttributes = new LList<Guid>();
                        stAttributes.Add(ProjectAttributes.Library);
                        stAttributes.Add(ProjectAttributes.ReadOnly);
                        stAttributes.Add(projectAttribute);
                        try
                        {
                            project = APEnvironment.Engine.Projects.OpenProject(stPath, stAttributes.ToArray());
                        }
                        catch (SilentOperationCancelledException silentOpEx)
                        {
                            // A silent cancellation caused by an X509 usage failure becomes a
                            // not-verified exception for the library's display name.
                            if (silentOpEx.InnerException is Core.Security.X509UsageException)
                                return new ManagedLibraryNotVerifiedException(library.DisplayName);
                        }
                        catch
                        {
                            throw;
                        }
                    }

                    Debug.Assert(project.Handle >= 0);
                    project.Id = stProjectId ?? library.DisplayName.ToLowerInvariant();
                    _projectHandles[stPath] = project.Handle;
                    _fileReferences[stPath] = fr;

                    // Changes to the library file reach HandleRepositoryChange through
                    // OnFileReferenceDataChanged; UnloadLibrary and OnPrimaryProjectSwitched
                    // unsubscribe again.
                    fr.DataChanged += OnFileReferenceDataChanged;

                    // Only libraries whose required license is dongle based start a watch on its
                    // firm, product and alternative firm codes; HandleDongleChanged reacts to
                    // changes of that dongle.
                    if (library is IManagedLibrary5 iManagedLibrary5
                        && iManagedLibrary5.RequiredLicenseInfo is ICodeMeterLibraryLicenseInfo2 codeMeterLibLicInfo)
                        Common.DongleWatcher.StartWatching(codeMeterLibLicInfo.FirmCode, codeMeterLibLicInfo.ProductCode, codeMeterLibLicInfo.AlternativeFirmCodes);

                    if (loadCompiledLibrary)
                    {
                        // A library that supports verification but fails it is rejected before its
                        // language model is read.
                        Exception exception = VerifyLegacySignedCompiledLibrary(library);
                        if (exception != null)
                            return exception;

                        // A missing license is reported through the out parameter rather than
                        // thrown, and is returned from here.
                        ProvideLanguageModelForCompiledLibrary(project, library.DisplayName, loadLMImmediately, out var notLicensedException);
                        if (notLicensedException != null)
                            return notLicensedException;
                    }
                    else if (loadLMImmediately)
                    {
                        ProvideLanguageModelForLanguageModelProviders(project);
                    }

                    return null;
                }
                finally
                {
                    _currentlyLoading.Remove(stPath);
                }
            }
            catch (Exception ex)
            {
                // Any exception from the steps above, including one rethrown from OpenProject, is
                // returned rather than thrown.
                return ex;
            }
        }

        /// <summary>
        /// Returns a not-verified exception only when the library implements IManagedLibrary6,
        /// supports verification and fails IsVerified; in every other case it returns null.
        /// </summary>
        private static Exception VerifyLegacySignedCompiledLibrary(IManagedLibrary library)
        {
            if (library is IManagedLibrary6 ml6 && ml6.SupportsVerification && !ml6.IsVerified())
                return new ManagedLibraryNotVerifiedException(library.DisplayName);

            return null;
        }

        /// <summary>
        /// Returns a stream with the content of the named auxiliary entry, decrypted with the
        /// license password when GetLicensePassword finds one; the caller owns the returned stream
        /// and must close it. In the unencrypted case the stream is rewound to the start, and
        /// licensing failures propagate as ManagedLibraryNotLicensedException.
        /// </summary>
        private static Stream GetLmmStream(int projectHandle, string displayName, string stAuxName)
        {
            byte[] passwd = GetLicensePassword(projectHandle, displayName);
            if (passwd == null)
            {
                // unencrypted
                var chms = new ChunkedMemoryStream();
                APEnvironment.ObjectMgr.GetAuxiliaryFileEntry(projectHandle, stAuxName, chms);
                chms.Seek(0, SeekOrigin.Begin);
                // steal this stream
                return chms;
            }
            else
            {
                // The encrypted entry is read into one stream and decrypted into a second; only
                // the second is returned, and the first is closed here.
                var chmsIn = new ChunkedMemoryStream();
                APEnvironment.ObjectMgr.GetAuxiliaryFileEntry(projectHandle, stAuxName, chmsIn);
                chmsIn.Seek(0, SeekOrigin.Begin);

                Stream result;
                {
                    var chmsOut = new ChunkedMemoryStream();
                    EncryptionUtil.DecryptStream(chmsIn, chmsOut, passwd);
                    chmsIn.Close();
                    result = chmsOut;
                }

                return result;
            }
        }

        /// <summary>
        /// Reads the compiled library's language model entry and hands it to the language model
        /// manager, either queued for background loading or read at once and followed by the
        /// library's language-model providers. Calls that arrive while one is running are stacked
        /// and run from the finally block, each with the outer call's loadLMImmediately. A
        /// licensing failure is returned through notLicensedException and leaves the model
        /// unprovided; stacked calls discard theirs.
        /// </summary>
        private void ProvideLanguageModelForCompiledLibrary(IProject project, string displayName, bool loadLMImmediately, out ManagedLibraryNotLicensedException notLicensedException)
        {
            Debug.Assert(project != null);

            Stream stream = null;
            try
            {
                try
                {
                    string stAuxName = "__languagemodel.auxiliary";
                    // The extension is removed before lookup, so the entries read are named
                    // __languagemodel and __languagemodel2, the second whenever
                    // CompiledLibrarySupportsLateLoadingOfParseTree finds it.
                    if (CompiledLibrarySupportsLateLoadingOfParseTree(project.Handle))
                        stAuxName = "__languagemodel2.auxiliary";

                    stream = GetLmmStream(project.Handle, displayName, System.IO.Path.GetFileNameWithoutExtension(stAuxName));
                    notLicensedException = null;
                }
                catch (ManagedLibraryNotLicensedException ex)
                {
                    notLicensedException = ex;
                    return;
                }

                // A nested call has already opened its stream; the outer finally closes it because
                // stream is still set, and the deferred call opens a new one when it runs.
                if (_bInProvideLanguageModelForCompiledLibrary)
                {
                    _pendingProvideLanguageModelForCompiledLibrary.Push(new Tuple<IProject, string>(project, displayName));
                    return;
                }

                _bInProvideLanguageModelForCompiledLibrary = true;
                try
                {
                    // A shared data storage selects the newer encrypted archive reader type on
                    // both the queued and the direct path.
                    ISharedDataStorage sds = APEnvironment.ObjectMgr.GetSharedDataStorage(project.Handle);
                    // try background loading of language model if possible
                    if (LoadAndSaveOptionsHelper.EnableBackgroundLoading && !loadLMImmediately)
                    {
                        Guid typeGuid = sds != null ? APEnvironment.NewEncryptedBinaryArchiveReaderTypeGuid : APEnvironment.EncryptedBinaryArchiveReaderTypeGuid;
                        SetLibraryPreCompileContextCompletionData cd = new SetLibraryPreCompileContextCompletionData(project);
                        APEnvironment.LanguageModelMgr.EnqueueSetLibraryPreCompileContextFromArchive(
                            stream, typeGuid, project.Id, sds, OnSetLibraryPreCompileContextCompletion, cd);
                        // The background loader now owns the stream and reads it later.
                        stream = null;

                        // Makes the idle handler ask the language model manager to process queued
                        // contexts once the primary project has finished loading.
                        _bLibrariesLoaded = false;
                    }
                    else
                    {
                        // Direct path: the archive is read synchronously, and then every
                        // language-model provider object in the library project puts its model.
                        IArchiveReader reader = sds != null ? APEnvironment.CreateNewEncryptedBinaryArchiveReader() : APEnvironment.CreateEncryptedBinaryArchiveReader();
                        reader.Initialize(stream);
                        if (sds != null)
                        {
                            var reader2 = reader as IArchiveReader2;
                            Debug.Assert(reader2 != null);
                            APEnvironment.LanguageModelMgr.SetLibraryPreCompileContextFromArchive(reader2, project.Id, sds);
                        }
                        else
                            APEnvironment.LanguageModelMgr.SetLibraryPreCompileContextFromArchive(reader, project.Id);

                        ProvideLanguageModelForLanguageModelProviders(project);
                    }
                }
                finally
                {
                    // The flag is cleared before the pending calls run, so each of them runs fully
                    // instead of being stacked again.
                    _bInProvideLanguageModelForCompiledLibrary = false;

                    while (_pendingProvideLanguageModelForCompiledLibrary.Count > 0)
                    {
                        Tuple<IProject, string> pendingPouRequest = _pendingProvideLanguageModelForCompiledLibrary.Pop();
                        ProvideLanguageModelForCompiledLibrary(pendingPouRequest.Item1, pendingPouRequest.Item2, loadLMImmediately, out var ex);
                    }
                }
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
        }

        /// <summary>
        /// Returns the password for decrypting a licensed library's language model, or null when
        /// the library project has neither a dongle nor an OEM licensing entry. Dongle licensing
        /// tries the main firm code first, then each alternative firm code together with the
        /// encrypted password at the same index. OEM licensing delegates to the registered OEM
        /// license provider. Every licensing failure ends in ManagedLibraryNotLicensedException.
        /// </summary>
        private static byte[] GetLicensePassword(int projectHandle, string displayName)
        {
            if (APEnvironment.ObjectMgr.ExistsAuxiliaryFileEntry(projectHandle, "__dongle_licensing__"))
            {
                int firmCode, productCode;
                IList<uint> alternativeFirmCodes = null;
                byte[] bytEncrPw;
                IList<byte[]> alternativeEncrPws = null;
                using (var strm = new ChunkedMemoryStream())
                {
                    APEnvironment.ObjectMgr.GetAuxiliaryFileEntry(
                        projectHandle, "__dongle_licensing__", strm);
                    strm.Position = 0;
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(strm);
                    // Firm and product codes are parsed from XML text; a missing element or
                    // non-numeric text throws here, before any dongle is asked.
                    firmCode = int.Parse(doc.DocumentElement["FirmCode"].InnerText);
                    productCode = int.Parse(doc.DocumentElement["ProductCode"].InnerText);
                    if (doc.DocumentElement["AlternativeFirmCodes"] != null)
                        alternativeFirmCodes = Common.ParseFirmCodes(doc.DocumentElement["AlternativeFirmCodes"].InnerText).ToList();
                    if (doc.DocumentElement["AlternativeEncryptedPasswords"] != null)
                    {
                        alternativeEncrPws = new List<byte[]>();
                        // Alternative passwords are a comma-separated list of Base64 values,
                        // matched by index to the alternative firm codes.
                        foreach (string encryptedPasswordText in doc.DocumentElement["AlternativeEncryptedPasswords"].InnerText.Split(','))
                            alternativeEncrPws.Add(System.Convert.FromBase64String(encryptedPasswordText));
                    }
                    bytEncrPw = System.Convert.FromBase64String(doc.DocumentElement["EncryptedPassword"].InnerText);
                }
                try
                {
                    // The first successful decryption returns immediately.
                    using (var dongle = CodeMeter.CodeMeterDongle.FindByProductCode(
                        (uint)firmCode, (uint)productCode, false, false))
                    {
                        return dongle.Decrypt(bytEncrPw);
                    }
                }
                catch (Exception ex)
                {
                    // Without alternatives, the main dongle's failure is final and is reported
                    // with the main firm code; with alternatives, execution continues below.
                    if (alternativeFirmCodes == null || !alternativeFirmCodes.Any())
                        throw new ManagedLibraryNotLicensedException(
                            displayName,
                            new CodeMeterLibraryLicenseInfo(displayName, (uint)firmCode, (uint)productCode, null, null, null),
                            ex);
                }

                ManagedLibraryNotLicensedException exceptionFromAlternative = null;
                // Each alternative's failure replaces the previous one, so the exception thrown
                // after the loop names the last alternative tried.
                for (int i = 0; i < alternativeFirmCodes.Count; ++i)
                {
                    uint alternativeFc = 0;
                    try
                    {
                        alternativeFc = alternativeFirmCodes[i];
                        byte[] alternativeEncrPw = alternativeEncrPws[i];
                        using (var dongle = CodeMeter.CodeMeterDongle.FindByProductCode(
                            alternativeFc, (uint)productCode, false, false))
                        {
                            return dongle.Decrypt(alternativeEncrPw);
                        }
                    }
                    catch (Exception ex)
                    {
                        exceptionFromAlternative = new ManagedLibraryNotLicensedException(
                            displayName,
                            new CodeMeterLibraryLicenseInfo(displayName, alternativeFc, (uint)productCode, null, null, null),
                            ex);
                    }
                }

                if (exceptionFromAlternative != null)
                    throw exceptionFromAlternative;

                throw new ManagedLibraryNotLicensedException(
                    displayName,
                    new CodeMeterLibraryLicenseInfo(displayName, (uint)firmCode, (uint)productCode, null, null, null),
                    null);
            }
            else if (APEnvironment.ObjectMgr.ExistsAuxiliaryFileEntry(projectHandle, "__oem_licensing__"))
            {
                byte[] encryptedPassword = null;
                var oemSettingsDict = new Dictionary<string, string>();
                using (var strm = new ChunkedMemoryStream())
                {
                    APEnvironment.ObjectMgr.GetAuxiliaryFileEntry(projectHandle, "__oem_licensing__", strm);
                    strm.Position = 0;
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    doc.Load(strm);
                    // EncryptedPassword is decoded from Base64; every other child element is
                    // passed to the provider by name, and for repeated names the last one wins.
                    foreach (var node in doc.DocumentElement.ChildNodes.OfType<System.Xml.XmlElement>())
                    {
                        if (node.Name == "EncryptedPassword")
                            encryptedPassword = Convert.FromBase64String(node.InnerText);
                        else
                            oemSettingsDict[node.Name] = node.InnerText;
                    }
                }

                // Without an OEM provider the library cannot be unlocked, so it is reported as not
                // licensed.
                var provider = APEnvironment.OEMLibraryLicenseProviderOrNull;
                if (provider == null)
                    throw new ManagedLibraryNotLicensedException(displayName,
                        new OEMLibraryLicenseInfo(displayName),
                        new System.ApplicationException(Strings.LibraryLicenseProtectionProviderException2));

                try
                {
                    return provider.DecryptLicensePassword(displayName, encryptedPassword, oemSettingsDict);
                }
                catch (Exception ex)
                {
                    throw new ManagedLibraryNotLicensedException(displayName,
                        new OEMLibraryLicenseInfo(displayName), ex);
                }
            }

            // No licensing entry: the language model is stored unencrypted.
            return null;
        }

        /// <summary>
        /// Largest time, in ticks, that one post-processing call spent before yielding; it is only
        /// written here.
        /// </summary>
        private static long s_nMaxBlockTime = 0;

        /// <summary>
        /// Completion callback of the background archive load. It lists the guids of all
        /// language-model-provider objects of the library project in the caller data, which
        /// OnSetLibraryPreCompileContextCompletionPostProcess then works through. Missing caller
        /// data, a missing project or a negative handle end it without listing anything.
        /// </summary>
        private static void OnSetLibraryPreCompileContextCompletion(object sender, SetLibraryPreCompileContextCompletionEventArgs args)
        {
            // If this is invoked, the background loading has finished, meaning we can enqueue any specified post-process.
            // To do this, we need certain data for which we originally invoked EnqueueSetLibraryPreCompileContextFromArchive, so check this.
            var cd = args?.CallerData as SetLibraryPreCompileContextCompletionData;
            if (cd?.Project == null || cd.Project.Handle < 0)
                return;

            // to preprocess anything for the IDE we want access to all objects, so we need to wait until the project
            // object manager is done loading them
            var objectGuidsToPostProcess = new LList<Guid>();

            foreach (Guid objectGuid in APEnvironment.ObjectMgr.GetAllObjects(cd.Project.Handle))
            {
                IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(cd.Project.Handle, objectGuid);
                Debug.Assert(mos != null);

                if (typeof(ILanguageModelProvider).IsAssignableFrom(mos.ObjectType))
                    objectGuidsToPostProcess.Add(mos.ObjectGuid);
            }

            cd.SetPendingObjectGuids(objectGuidsToPostProcess);
        }

        /// <summary>
        /// Post-processing for a background-loaded compiled library, done in slices. Each call puts
        /// the language models of pending provider objects until more than 1,000,000 ticks (100 ms
        /// at 100 ns per tick) have passed, then returns without PostProcessDone and leaves the
        /// rest in the caller data. When the pending list is empty and args.Last is set, the
        /// language model of all library managers is updated once. Handled is signalled in every
        /// case.
        /// </summary>
        private void OnSetLibraryPreCompileContextCompletionPostProcess(object sender, SetLibraryPreCompileContextCompletionPostProcessEventArgs args)
        {
            if (args == null)
                return;

            try
            {
                if (args.ExitImmediately())
                    return;

                var cd = args.CallerData as SetLibraryPreCompileContextCompletionData;
                if (cd?.Project == null || cd.Project.Handle < 0)
                {
                    // nothing to do
                    args.PostProcessDone();
                    return;
                }

                long nTimeStampOfPostProcessStart = DateTime.UtcNow.Ticks;

                do
                {
                    long nTimeStampCurrent = DateTime.UtcNow.Ticks;
                    // Checked before each object, so at least one object is processed per call.
                    // Example: with a start at tick 0, an object that finishes at tick 1,200,000
                    // makes the next check stop.
                    if (nTimeStampCurrent - nTimeStampOfPostProcessStart > 1000000) 
                    {
                        // stop processing
                        s_nMaxBlockTime = Math.Max(s_nMaxBlockTime, nTimeStampCurrent - nTimeStampOfPostProcessStart);
                        return;
                    }

                    // Objects removed since the list was built are skipped, and a failure to read
                    // or put one object does not stop the others.
                    if (cd.HasNextPendingObjectGuid)
                    {
                        Guid objectGuid = cd.GetNextPendingObjectGuid();
                        if (APEnvironment.ObjectMgr.ExistsObject(cd.Project.Handle, objectGuid))
                        {
                            try
                            {
                                IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(cd.Project.Handle, objectGuid);
                                Debug.Assert(mo != null);

                                if (mo.Object is ILanguageModelProvider lmp)
                                    APEnvironment.LanguageModelMgr.PutLanguageModel(lmp, false);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }

                    // Runs only for the last completion in the queue, and only once its objects
                    // are all done.
                    if (args.Last && !cd.HasNextPendingObjectGuid)
                    {
                        UpdateLanguageModelOfAllLibraryManagers();
                    }

                } while (cd.HasNextPendingObjectGuid);
                // Reached only when nothing is pending, so PostProcessDone marks this caller data
                // as finished.
                args.PostProcessDone();
            }
            finally
            {
                args.Handled();
            }
        }

        /// <summary>
        /// Puts the model of every language-model-provider object of the project, in the object
        /// manager's order. The flag passed is true only for the project's final object, so when
        /// that object is not a provider no call receives true.
        /// </summary>
        private static void ProvideLanguageModelForLanguageModelProviders(IProject project)
        {
            Guid[] guids = APEnvironment.ObjectMgr.GetAllObjects(project.Handle);
            Debug.Assert(guids != null);
            foreach (Guid guid in guids)
            {
                bool bLast = (guid == guids[guids.Length - 1]);
                IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(project.Handle, guid);
                Debug.Assert(mos != null);

                if (typeof(ILanguageModelProvider).IsAssignableFrom(mos.ObjectType))
                {
                    IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(project.Handle, guid);
                    Debug.Assert(mo != null);
                    if (mo.Object is ILanguageModelProvider lmp)
                        APEnvironment.LanguageModelMgr.PutLanguageModel(lmp, bLast);
                }
            }
        }

        /// <summary>
        /// Minimal load of an uncompiled library. It is opened read-only with Library and
        /// ProvidesLanguageModel and its Id is set to the canonical path. No timestamp, DataChanged
        /// subscription, license watch or language model is set up. The in-progress set is keyed by
        /// the path as given rather than by the canonical one.
        /// </summary>
        public Exception TryLoadLibrary(string stPath)
        {
            try
            {
                if (stPath == null)
                    return new ArgumentNullException("stPath");
                string canonPath = Common.CanonicalizePath(stPath);

                if (_projectHandles.ContainsKey(canonPath))
                {
                    Debug.Assert(_fileReferences.ContainsKey(canonPath));
                    return null;
                }

                Debug.Assert(!_fileReferences.ContainsKey(canonPath));
                if (_currentlyLoading.Contains(stPath))
                    return null;

                try
                {
                    _currentlyLoading.Add(stPath);

                    IFileReference fr;
                    if (APEnvironment.Engine.FileReferenceManager is IFileReferenceManager2 frm2)
                    {
                        fr = frm2.TryCreateExternalFile(Guid.Empty, stPath, -1, Guid.Empty, false, Guid.Empty, null, out var ex);
                        if (fr is null)
                            return ex;
                    }
                    else
                    {
                        fr = APEnvironment.Engine.FileReferenceManager.CreateExternalFile(Guid.Empty, stPath, -1, Guid.Empty, false, Guid.Empty, null);
                    }
                    Debug.Assert(fr != null);

                    IProject project = APEnvironment.Engine.Projects.OpenProject(stPath, new Guid[]
                        {
                            ProjectAttributes.Library,
                            ProjectAttributes.ProvidesLanguageModel,
                            ProjectAttributes.ReadOnly,
                        });
                    Debug.Assert(project != null);
                    Debug.Assert(project.Handle >= 0);
                    project.Id = canonPath;
                    _projectHandles[canonPath] = project.Handle;
                    _fileReferences[canonPath] = fr;
                    return null;
                }
                finally
                {
                    _currentlyLoading.Remove(stPath);
                }
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Raised by OnPrimaryProjectSwitched with the new project's handle before its libraries
        /// are loaded.
        /// </summary>
        public event LoadLibrariesEventHandler BeforeLoadingAllLibraries
        {
            add { _ehBeforeLoadingAllLibraries = WeakMulticastDelegate.CombineUnique(_ehBeforeLoadingAllLibraries, value); }
            remove { _ehBeforeLoadingAllLibraries = WeakMulticastDelegate.Remove(_ehBeforeLoadingAllLibraries, value); }
        }
        /// <summary>
        /// Raised after the new project's libraries are loaded and any unavailable ones are
        /// reported, before the structure-change subscription is made.
        /// </summary>
        public event LoadLibrariesEventHandler AfterLoadingAllLibraries
        {
            add { _ehAfterLoadingAllLibraries = WeakMulticastDelegate.CombineUnique(_ehAfterLoadingAllLibraries, value); }
            remove { _ehAfterLoadingAllLibraries = WeakMulticastDelegate.Remove(_ehAfterLoadingAllLibraries, value); }
        }

        private void RaiseBeforeLoadingAllLibraries(int nProjectHandle)
        {
            _ehBeforeLoadingAllLibraries?.Invoke(this, new LoadLibrariesEventArgs(nProjectHandle));
        }

        private void RaiseAfterLoadingAllLibraries(int nProjectHandle)
        {
            _ehAfterLoadingAllLibraries?.Invoke(this, new LoadLibrariesEventArgs(nProjectHandle));
        }

        /// <summary>
        /// Compares the file extension, ignoring case, with each entry of the compiled extensions
        /// list prefixed with a dot; a path without an extension never matches.
        /// </summary>
        public static bool IsCompiledLibrary(string stPath)
        {
            string stPathExt = Path.GetExtension(stPath);
            return ManagedLibraryManager.COMPILED_LIB_EXTENSIONS.Any(ext =>
                string.Equals(string.Format(".{0}", ext), stPathExt, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Converts a foreign library file with the given converter into a project saved under a
        /// fresh temporary file name, then registers it like the minimal load; unlike that
        /// overload, the imported project is not opened read-only.
        /// </summary>
        public Exception TryLoadLibrary(string stPath, Guid converterFactoryGuid)
        {
            try
            {
                if (stPath == null)
                    return new ArgumentNullException("stPath");
                string canonPath = Common.CanonicalizePath(stPath);

                if (_projectHandles.ContainsKey(canonPath))
                {
                    Debug.Assert(_fileReferences.ContainsKey(canonPath));
                    return null;
                }

                Debug.Assert(!_fileReferences.ContainsKey(canonPath));
                if (_currentlyLoading.Contains(stPath))
                    return null;

                try
                {
                    _currentlyLoading.Add(stPath);

                    IFileReference fr;
                    if (APEnvironment.Engine.FileReferenceManager is IFileReferenceManager2 frm2)
                    {
                        fr = frm2.TryCreateExternalFile(Guid.Empty, stPath, -1, Guid.Empty, false, Guid.Empty, null, out var ex);
                        if (fr is null)
                            return ex;
                    }
                    else
                    {
                        fr = APEnvironment.Engine.FileReferenceManager.CreateExternalFile(Guid.Empty, stPath, -1, Guid.Empty, false, Guid.Empty, null);
                    }
                    Debug.Assert(fr != null);

                    IProject project = APEnvironment.Engine.Projects.ImportProject(stPath, Path.GetTempFileName(),
                        converterFactoryGuid, new Guid[]
                        {
                            ProjectAttributes.Library,
                            ProjectAttributes.ProvidesLanguageModel,
                        });
                    Debug.Assert(project != null);
                    Debug.Assert(project.Handle >= 0);
                    project.Id = canonPath;
                    _projectHandles[canonPath] = project.Handle;
                    _fileReferences[canonPath] = fr;
                    return null;
                }
                finally
                {
                    _currentlyLoading.Remove(stPath);
                }
            }
            catch (Exception e)
            {
                return e;
            }
        }

        /// <summary>
        /// Loads every library reachable from the project's library managers inside one compound
        /// undo action and returns the mandatory libraries that failed. The processed-handle
        /// dictionary is shared by the whole recursion, so each library project is walked once.
        /// With progress shown, GetCachedDependencies first computes the number of libraries for
        /// the progress total.
        /// </summary>
        private IList<UnavailableLibrary> LoadAllLibraries(ILibraryResolutionContext ctx, int nProjectHandle, bool bShowProgress)
        {
            // Since IProject objects are re-created every time, we have to use this
            // workaround.
            LDictionary<int, int> alreadyProcessedProjectHandles = new LDictionary<int, int>();
            LList<UnavailableLibrary> result = new LList<UnavailableLibrary>();

            IProgressCallback progressCallback = null;
            try
            {
                // The compound action is ended in the finally block even when an exception
                // escapes.
                APEnvironment.ObjectMgr.GetUndoManager(nProjectHandle).BeginCompoundAction("");

                if (bShowProgress)
                {
                    progressCallback = APEnvironment.Engine.StartLengthyOperation();
                    Debug.Assert(progressCallback != null);
                    progressCallback.Abortable = false;

                    // The first task has an unknown length (-1) while dependencies are searched;
                    // the second is sized by their count.
                    progressCallback.NextTask(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "SearchingDependencies"), -1, string.Empty);
                    IEnumerable<string> dependencies = GetCachedDependencies(ctx, nProjectHandle);
                    Debug.Assert(dependencies != null);
                    progressCallback.NextTask(
                        APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "LoadingLibraries"), dependencies.Count(), string.Empty);

                    // -1 and Guid.Empty mark the call as the root, so each library manager of the
                    // starting project becomes the root of the items found below it.
                    LoadAllLibraries(ctx, nProjectHandle, alreadyProcessedProjectHandles, result, -1, Guid.Empty, progressCallback);
                }
                else
                {
                    LoadAllLibraries(ctx, nProjectHandle, alreadyProcessedProjectHandles, result, -1, Guid.Empty, null);
                }
            }
            finally
            {
                APEnvironment.ObjectMgr.GetUndoManager(nProjectHandle).EndCompoundAction();
                if (progressCallback != null)
                    progressCallback.Finish();
            }

            return result;
        }

        /// <summary>
        /// Computes the names of all managed libraries reachable from the project's library
        /// managers without opening any library project. Direct items are resolved to repository
        /// libraries, then a stack walks each library's declared dependencies, resolving
        /// placeholder entries against the root library manager that first led there. Names are
        /// deduplicated in lowercase, so a library reached twice is expanded once; the caller uses
        /// only their count.
        /// </summary>
        private static IEnumerable<string> GetCachedDependencies(ILibraryResolutionContext ctx, int nProjectHandle)
        {
            LDictionary<string, IManagedLibrary> dependencies = new LDictionary<string, IManagedLibrary>();
            LStack<ManagedLibraryDependency> managedLibQueue = new LStack<ManagedLibraryDependency>();

            IList<Guid> items = GetAllLibManObjects(nProjectHandle);
            Debug.Assert(items != null);

            foreach (Guid objectGuid in items)
            {
                IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid);
                Debug.Assert(mo != null);
                ILibManObject lmo = mo.Object as ILibManObject;
                Debug.Assert(lmo != null);

                ILibManItem[] items2 = lmo.GetAllLibraries(false);
                Debug.Assert(items2 != null);
                foreach (ILibManItem item in items2)
                {
                    if (item is IManagedLibManItem)
                    {
                        // With this setting, a managed item's name is resolved through the mapping
                        // resolver as if it were a placeholder, and the result is searched in the
                        // repositories.
                        if (Common.TreatManagedLibManItemsAsPlaceholders)
                        {
                            string stResolutionInfo;
                            bool wasRedirected;
                            string stName = Common.ResolvePlaceholderLibrary(ctx, nProjectHandle, objectGuid,
                                item.Name, item.Name, false, MappingResolution.TypeGuid, out stResolutionInfo,
                                out wasRedirected, out stResolutionInfo);

                            if (!string.IsNullOrEmpty(stName))
                            {
                                var repository2 = APEnvironment.ManagedLibraryMgr as IManagedLibraryManager8;
                                Debug.Assert(repository2 != null);

                                IManagedLibraryRepository repository;
                                var library = repository2.FindLibrary(ctx, stName, out repository);
                                // The repository search runs before the duplicate check, so a name
                                // already collected is still looked up.
                                if (!dependencies.ContainsKey(stName.ToLowerInvariant()) && library != null)
                                {
                                    dependencies[stName.ToLowerInvariant()] = library;
                                    managedLibQueue.Push(new ManagedLibraryDependency(library, nProjectHandle, objectGuid));
                                }
                            }
                        }
                        else
                        {
                            if (!dependencies.ContainsKey(item.Name.ToLowerInvariant()))
                            {
                                IManagedLibrary library;
                                if (item is IManagedLibManItem2 iManagedLibManItem2)
                                    library = iManagedLibManItem2.GetManagedLibrary(ctx);
                                else
                                    library = ((IManagedLibManItem)item).ManagedLibrary;
                                if (library != null)
                                {
                                    dependencies[item.Name.ToLowerInvariant()] = library;
                                    managedLibQueue.Push(new ManagedLibraryDependency(library, nProjectHandle, objectGuid));
                                }
                            }
                        }
                    }
                    else
                    {
                        if (item is IPlaceholderLibManItem ppi)
                        {
                            // Placeholder item names carry one leading character, which is removed
                            // before resolving; items without an explicit resolver use the default
                            // placeholder resolver.
                            Guid resolverGuid = ppi is IPlaceholderLibManItem2 iPlaceholderLibManItem2 ? iPlaceholderLibManItem2.ResolverGuid : PlaceholderResolution.TypeGuid;

                            bool wasRedirected; string stResolutionInfo;
                            string stName = Common.ResolvePlaceholderLibrary(ctx, nProjectHandle, objectGuid, ppi.Name.Substring(1), ppi.DefaultResolution, true, resolverGuid,
                                out stResolutionInfo, out wasRedirected, out stResolutionInfo);
                            if (!string.IsNullOrEmpty(stName))
                            {
                                var repository2 = APEnvironment.ManagedLibraryMgr as IManagedLibraryManager8;
                                Debug.Assert(repository2 != null);

                                IManagedLibraryRepository repository;
                                var library = repository2.FindLibrary(ctx, stName, out repository);
                                if (!dependencies.ContainsKey(stName.ToLowerInvariant()) && library != null)
                                {
                                    dependencies[stName.ToLowerInvariant()] = library;
                                    managedLibQueue.Push(new ManagedLibraryDependency(library, nProjectHandle, objectGuid));
                                }
                            }
                        }
                    }
                }
            }

            // A library whose dependency list fails to read is skipped, and the walk continues
            // with the rest of the stack.
            while (managedLibQueue.Count > 0)
            {
                try
                {
                    ManagedLibraryDependency libDependency = managedLibQueue.Pop();
                    Debug.Assert(libDependency != null);
                    Debug.Assert(libDependency.ManagedLibrary != null);
                    string[] libraryDependencies = libDependency.ManagedLibrary.Dependencies;
                    Debug.Assert(libraryDependencies != null);
                    foreach (string name in libraryDependencies)
                    {
                        string name2 = name;
                        // Dependency entries starting with '#' are placeholders, optionally
                        // followed by '#' and a resolver guid. Example: "#Ph#<guid>" gives nSep 3,
                        // the name "#Ph" and that resolver; "#Ph" alone gives nSep 0 and the
                        // default resolver; an unparsable guid skips the entry.
                        if (name2.StartsWith("#"))
                        {
                            Guid guidResolver = PlaceholderResolution.TypeGuid;
                            int nSep = name2.LastIndexOf('#');
                            if (nSep > 0)
                            {
                                string stGuid = name2.Substring(nSep + 1);
                                name2 = name2.Substring(0, nSep);
                                try
                                {
                                    guidResolver = new Guid(stGuid);
                                }
                                catch
                                {
                                    continue;
                                }
                            }
                            bool wasRedirected; string stResolutionInfo;
                            // Placeholders are resolved in the context of the root library manager
                            // recorded with the dependency, not of the library that declares them.
                            name2 = Common.ResolvePlaceholderLibrary(ctx, libDependency.RootLibManProjectHandle, libDependency.RootLibManObjectGuid, name2.Substring(1), null, true, guidResolver,
                                out stResolutionInfo, out wasRedirected, out stResolutionInfo);
                        }
                        if (!string.IsNullOrEmpty(name2) && !dependencies.ContainsKey(name2.ToLowerInvariant()))
                        {
                            IManagedLibraryRepository repository;
                            var repository2 = APEnvironment.ManagedLibraryMgr as IManagedLibraryManager8;
                            Debug.Assert(repository2 != null);
                            var library = repository2.FindLibrary(ctx, name2, out repository);
                            if (library != null)
                            {
                                dependencies[name2.ToLowerInvariant()] = library;
                                managedLibQueue.Push(new ManagedLibraryDependency(library, libDependency.RootLibManProjectHandle, libDependency.RootLibManObjectGuid));
                            }
                        }
                    }
                }
                catch { }
            }

            // Returns the lowercase names; the caller counts them.
            return dependencies.Keys;
        }

        /// <summary>
        /// Stack entry that pairs a repository library with the root library manager through which
        /// it was reached.
        /// </summary>
        private class ManagedLibraryDependency
        {
            public readonly IManagedLibrary ManagedLibrary;
            public readonly int RootLibManProjectHandle;
            public readonly Guid RootLibManObjectGuid;

            public ManagedLibraryDependency(IManagedLibrary managedLibrary, int nRootLibManProjectHandle, Guid rootLibManObjectGuid)
            {
                this.ManagedLibrary = managedLibrary;
                this.RootLibManProjectHandle = nRootLibManProjectHandle;
                this.RootLibManObjectGuid = rootLibManObjectGuid;
            }
        }

        /// <summary>
        /// Returns the canonical file paths of all libraries reachable from the project's library
        /// managers, recursively. Each item is loaded first, and its file reference is read only
        /// after loading; items that fail to load or throw are left out. CloseUnusedLibraryProjects
        /// keeps exactly these paths open.
        /// </summary>
        private static IEnumerable<string> GetDependencies(ILibraryResolutionContext ctx, int nProjectHandle)
        {
            LDictionary<string, string> dependencies = new LDictionary<string, string>();
            IList<Guid> items = GetAllLibManObjects(nProjectHandle);
            Debug.Assert(items != null);
            foreach (Guid objectGuid in items)
            {
                IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid);
                Debug.Assert(mo != null);
                ILibManObject lmo = mo.Object as ILibManObject;
                Debug.Assert(lmo != null);

                List<ILibManItem> allItems = new List<ILibManItem>();
                allItems.AddRange(lmo.GetAllLibraries(true));
                if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 8, 0) && lmo is ILibManObject8 lmo8)
                {
                    allItems.AddRange(lmo8.GetAllInheritedPoolLibraries(true));
                }

                foreach (var item in allItems)
                {
                    try
                    {
                        bool bLoaded;
                        // Newest load interface first; only a load without an exception counts,
                        // and the oldest interface signals failure only by throwing.
                        if (item is ILibManItem4 lmi4)
                        {
                            bLoaded = lmi4.TryLoad(ctx) == null;
                        }
                        else if (item is ILibManItem2 lmi2)
                        {
                            bLoaded = lmi2.TryLoad() == null;
                        }
                        else
                        {
                            item.Load();
                            bLoaded = true;
                        }

                        if (!bLoaded)
                            continue;

                        // get file reference after the content is loaded
                        if (item.FileReference != null)
                            dependencies[Common.CanonicalizePath(item.FileReference.GetAbsolutePath(false))] = null;
                    }
                    catch { }
                }
            }
            return dependencies.Keys;
        }

        /// <summary>
        /// Returns the library manager objects of a project; in a library project only those
        /// without a parent object count.
        /// </summary>
        private static IList<Guid> GetAllLibManObjects(int nProjectHandle)
        {
            LList<Guid> items = new LList<Guid>();
            Guid[] allObjects = APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle);
            Debug.Assert(allObjects != null);
            IProject project = APEnvironment.Engine.Projects.GetProjectByHandle(nProjectHandle);
            bool bIsLibraryProject = project != null && project.HasAttribute(ProjectAttributes.Library);
            foreach (Guid objectGuid in allObjects)
            {
                IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
                Debug.Assert(mos != null);
                if (typeof(ILibManObject).IsAssignableFrom(mos.ObjectType))
                {
                    // If the project is a library, it might contain a library with
                    // placeholders of its own. If we are not careful, in that case the
                    // library project will be included in the language model, which might
                    // result in unresolved placeholders.
                    if (bIsLibraryProject && mos.ParentObjectGuid != Guid.Empty)
                        continue;
                    items.Add(objectGuid);
                }
            }
            return items;
        }

        /// <summary>
        /// Depth-first walk that loads every item of each library manager, records failures of
        /// mandatory items and recurses into the library project each item opened, found in
        /// _projectHandles by canonical path. processedProjectHandles stops cycles and repeated
        /// visits. Items reached through a library inherit the root library manager from the
        /// starting project's library manager where the walk began.
        /// </summary>
        private void LoadAllLibraries(ILibraryResolutionContext ctx, int nProjectHandle,
            IDictionary<int, int> processedProjectHandles, IList<UnavailableLibrary> unavailableLibraries, int nRootLibManProjectHandle,
            Guid rootLibManObjectGuid, IProgressCallback progressCallback)
        {
            Debug.Assert(processedProjectHandles != null);
            if (processedProjectHandles.ContainsKey(nProjectHandle))
                return;

            processedProjectHandles.Add(nProjectHandle, nProjectHandle);

            IProject project = APEnvironment.Engine.Projects.GetProjectByHandle(nProjectHandle);
            Debug.Assert(project != null);

            if (progressCallback != null)
                progressCallback.TaskProgress(project.Id);

            IList<Guid> items = GetAllLibManObjects(nProjectHandle);
            Debug.Assert(items != null);

            foreach (var objectGuid in items)
            {
                int itemRootLibManProjectHandle;
                Guid itemRootLibManObjectGuid;
                if (nRootLibManProjectHandle < 0 || rootLibManObjectGuid == Guid.Empty)
                {
                    itemRootLibManProjectHandle = nProjectHandle;
                    itemRootLibManObjectGuid = objectGuid;
                }
                else
                {
                    itemRootLibManProjectHandle = nRootLibManProjectHandle;
                    itemRootLibManObjectGuid = rootLibManObjectGuid;
                }

                IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid);
                Debug.Assert(mo != null);
                ILibManObject lmo = mo.Object as ILibManObject;
                Debug.Assert(lmo != null);

                List<ILibManItem> allItems = new List<ILibManItem>();
                allItems.AddRange(lmo.GetAllLibraries(false));
                if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 8, 0) && lmo is ILibManObject8 lmo8)
                {
                    // All inherited and personal pool libs shall be uncompiled, but the ones to be compiled might be of interest, too
                    bool canBeCompiled = APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 12, 0);
                    allItems.AddRange(lmo8.GetAllInheritedPoolLibraries(canBeCompiled));
                }

                foreach (ILibManItem item in allItems)
                {
                    // Optional items never produce an UnavailableLibrary, whether their load
                    // returns an exception or throws.
                    bool bOptionalLibrary = ExtendedLibManItemAttributes.CreateFromItem(item).Optional;
                    try
                    {
                        // Root information is stamped before loading, so the load already sees it.
                        if (item is AbstractLibManItem abstractItem)
                        {
                            abstractItem.RootLibManProjectHandle = itemRootLibManProjectHandle;
                            abstractItem.RootLibManObjectGuid = itemRootLibManObjectGuid;
                        }

                        Exception loadEx = null;
                        // Newest load interface first; the oldest one can only signal failure by
                        // throwing, which the catch below handles.
                        if (item is ILibManItem4 lmi4)
                            loadEx = lmi4.TryLoad(ctx);
                        else if (item is ILibManItem2 lmi2)
                            loadEx = lmi2.TryLoad();
                        else
                            item.Load();

                        // A failed optional item falls through and is still followed if it has a
                        // file reference.
                        if (loadEx != null && !bOptionalLibrary)
                        {
                            UnavailableLibrary lib = new UnavailableLibrary(item.Name,
                                    loadEx.Message, nProjectHandle, objectGuid, item.Id);
                            unavailableLibraries.Add(lib);
                            continue;
                        }

                        // get file reference after the content is loaded
                        IFileReference fr = (item.FileReference != null) ? item.FileReference : null;
                        string stCanonicalPath = fr?.GetAbsolutePath(false);
                        stCanonicalPath = Common.CanonicalizePath(stCanonicalPath);
                        if (stCanonicalPath == null)
                        {
                            // This is not an error. E.g. a library item can have no
                            // file reference. Ignore it.
                            continue;
                        }

                        // The recursion uses the handle under which the item's library project was
                        // registered when it loaded.
                        int itemProjectHandle = _projectHandles[stCanonicalPath];
                        LoadAllLibraries(ctx, itemProjectHandle, processedProjectHandles, unavailableLibraries,
                            itemRootLibManProjectHandle, itemRootLibManObjectGuid, progressCallback);
                    }
                    catch (Exception ex)
                    {
                        if (!bOptionalLibrary)
                        {
                            // Can't load library. This shouldn't be an error because
                            // it may be included conditionally.
                            // Treat it as an error condition, though, because placeholders
                            // in the library won't show up in the placeholder configuration
                            // dialog, and things will break relatively spectacularly.
                            UnavailableLibrary lib = new UnavailableLibrary(item.Name, ex.Message, nProjectHandle, objectGuid, item.Id);
                            unavailableLibraries.Add(lib);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds one could-not-open message for the library to the library manager message category.
        /// </summary>
        private static void ReportUnavailableLibrary(UnavailableLibrary lib)
        {
            Debug.Assert(lib != null);
            CouldNotOpenLibraryMessage msg = new CouldNotOpenLibraryMessage(
                lib.Library, lib.Reason, lib.ProjectHandle, lib.ObjectGuid, lib.ItemId);
            APEnvironment.MessageStorage.AddMessage(LibManObjectMessageCategory.Singleton, msg);
        }

        /// <summary>
        /// Re-checks all mandatory libraries of the primary project's library managers and rebuilds
        /// the message category only when the set of unavailable ones changed. If any
        /// language-model-providing project is still loading, the check is postponed to the idle
        /// handler.
        /// </summary>
        private void UpdateLibManObjectMessageCategory()
        {
            foreach (IProject project in APEnvironment.Engine.Projects.Projects)
            {
                int nHandle;
                if (project.Attributes.Contains(ProjectAttributes.ProvidesLanguageModel)
                    && !APEnvironment.ObjectMgr.IsLoadProjectFinished(project.Handle, out nHandle))
                {
                    _bDelayedMessageCategoryCheck = true;
                    return;
                }
            }
            _bDelayedMessageCategoryCheck = false;
            IProject primaryProject = APEnvironment.Engine.Projects.PrimaryProject;
            if (primaryProject == null)
                return;

            HashSet<UnavailableLibrary> newUnavailableLibraries = new HashSet<UnavailableLibrary>();

            var primaryLibManObjects = APEnvironment.ObjectMgr.GetAllObjects(primaryProject.Handle)
                .Select(objectGuid => APEnvironment.ObjectMgr.GetMetaObjectStub(primaryProject.Handle, objectGuid))
                .Where(mos => typeof(ILibManObject).IsAssignableFrom(mos.ObjectType))
                .Select(mos => APEnvironment.ObjectMgr.GetObjectToRead(mos.ProjectHandle, mos.ObjectGuid))
                .Select(mo => mo.Object).OfType<ILibManObject>();

            ILibraryResolutionContext ctx = CreateResolutionContext();

            foreach (var libManObject in primaryLibManObjects)
            {
                // Only items implementing ILibManItem5 are checked, and recursively, so libraries
                // pulled in by other libraries count too.
                foreach (ILibManItem5 item in libManObject.GetAllLibraries(true).OfType<ILibManItem5>())
                {
                    if (ExtendedLibManItemAttributes.CreateFromItem(item).Optional)
                        continue;

                    // still check-and-revalidate libraries since we might never get the chance to load those libraries and
                    // we are now checking if all libraries are available
                    Exception loadEx = item.TryLoad(ctx);
                    if (loadEx != null)
                    {
                        var unavailableLibrary = new UnavailableLibrary(item.Name, loadEx.Message,
                            libManObject.MetaObject.ProjectHandle, libManObject.MetaObject.ObjectGuid, item.Id);
                        newUnavailableLibraries.Add(unavailableLibrary);
                    }
                }
            }

            // The set comparison uses UnavailableLibrary's own equality; an unchanged result
            // leaves the existing messages alone.
            if (_currentlyUnavailableLibraries.SetEquals(newUnavailableLibraries)) return;

            _currentlyUnavailableLibraries = newUnavailableLibraries;

            // Messages are cleared and re-added in full rather than changed one by one.
            APEnvironment.MessageStorage.ClearMessages(LibManObjectMessageCategory.Singleton);

            foreach (UnavailableLibrary lib in _currentlyUnavailableLibraries)
            {
                ReportUnavailableLibrary(lib);
            }
        }

        /// <summary>
        /// Re-runs unbound placeholder auto-resolution, with no filter, for the root items of every
        /// library manager of the primary project; it is skipped during an environment update.
        /// </summary>
        private void ResolveUnboundPlaceholdersAfterCompilerVersionChange()
        {
            if (_updateStage != UpdateEnvironmentStage.ReconnectingDevices)
                return;

            IProject primaryProject = APEnvironment.Engine.Projects.PrimaryProject;
            if (primaryProject == null)
                return;

            int handle = primaryProject.Handle;
            Type type = typeof(ILibManObject);
            var allObjects = APEnvironment.CreateObjectMgrUtilities().GetAllObjects(handle, type);

            foreach (var obj in allObjects)
            {
                Guid objectGuid = obj.MetaObject.ObjectGuid;
                var lmo = (ILibManObject)obj;
                foreach (ILibManItem item in lmo.GetAllLibraries(false))
                {
                    ResolveUnboundPlaceholdersRecursively(handle, objectGuid, item, null);
                }
            }
        }

        /// <summary>
        /// Closes library projects that are loaded but no longer among the dependencies of the
        /// primary project. Does nothing during an environment update stage or for any handle other
        /// than the primary project's. Example: loaded {A, B} and dependencies {B, C} give A false,
        /// B true and C true, so only A is unloaded.
        /// </summary>
        private void CloseUnusedLibraryProjects(int nProjectHandle)
        {
            if (_updateStage != UpdateEnvironmentStage.ReconnectingDevices)
                return;

            var primaryProject = APEnvironment.Engine.Projects.PrimaryProject;
            if (primaryProject == null || primaryProject.Handle != nProjectHandle)
                return;

            // The continuous update creates new project handles, so close the libraries
            // that aren't dependencies any more and load missing dependencies.
            IEnumerable<string> asDependencyFullPaths = GetDependencies(CreateResolutionContext(), nProjectHandle);
            Debug.Assert(asDependencyFullPaths != null);

            var libProjectsKnownBefore = new LDictionary<string, bool>();
            foreach (string stPath in _projectHandles.Keys)
                libProjectsKnownBefore[stPath] = false;
            foreach (string stPath in asDependencyFullPaths)
                libProjectsKnownBefore[stPath] = true;

            foreach (string stLibraryToClose in libProjectsKnownBefore.Keys)
                if (!libProjectsKnownBefore[stLibraryToClose])
                    UnloadLibrary(stLibraryToClose);
        }

        /// <summary>
        /// Unloads a library project but keeps the project files.
        /// </summary>
        internal void UnloadLibrary(string stPath)
        {
            stPath = Common.CanonicalizePath(stPath);
            Debug.Assert(stPath != null);

            // Check if library has been loaded
            if (!_projectHandles.ContainsKey(stPath) || !_fileReferences.ContainsKey(stPath))
                return;

            int nProjectHandle = _projectHandles[stPath];
            IFileReference fr = _fileReferences[stPath];

            IProject project = APEnvironment.Engine.Projects.GetProjectByHandle(nProjectHandle);
            if (project != null)
            {
                // The model is removed before closing, so RemoveLanguageModelOfProjectIfUnused
                // still counts this project among the open ones.
                RemoveLanguageModelOfProjectIfUnused(project.Id);
                project.Close();
            }

            if (fr != null)
            {
                // Unsubscribing keeps the released reference from calling
                // OnFileReferenceDataChanged.
                fr.DataChanged -= OnFileReferenceDataChanged;
                fr.Release(Guid.Empty);
            }

            // The timestamp in _autoUpdateTimestamps is kept, so ReloadLibraryIfNecessary can
            // compare against it after a reload.
            _projectHandles.Remove(stPath);
            _fileReferences.Remove(stPath);
            _currentlyLoading.Remove(stPath);
            _dependencies.Remove(stPath);
        }

        /// <summary>
        /// Closes every library project and file reference of the old project and clears all
        /// per-path state and dongle watches. It then loads all libraries of the new project,
        /// reports failures, and finally subscribes to the new project's structure changes.
        /// </summary>
        private void OnPrimaryProjectSwitched(IProject oldProject, IProject newProject)
        {
            Common.ResetUnicodeIdentifiers();

            if (oldProject != null)
            {
                // The library projects opened for the old project are closed with its references:
                // left open, they would keep their names, and the next load of a library would clash.
                foreach (int nHandle in _projectHandles.Values.ToList())
                    APEnvironment.Engine.Projects.GetProjectByHandle(nHandle)?.Close();
                foreach (IFileReference fr in _fileReferences.Values)
                {
                    fr.DataChanged -= OnFileReferenceDataChanged;
                    fr.Release(Guid.Empty);
                }

                _projectHandles.Clear();
                _fileReferences.Clear();
                _autoUpdateTimestamps.Clear();
                _currentlyLoading.Clear();
                _dependencies.Clear();

                // Dongle watches started by TryLoadLibrary for licensed libraries end with the old
                // project.
                Common.DongleWatcher.StopWatchingAll();
            }

            // Re-arms the idle handler; with no new project it has no effect, because the idle
            // check needs a primary project.
            _bLibrariesLoaded = false;

            if (newProject == null)
                return;

            RaiseBeforeLoadingAllLibraries(newProject.Handle);

            var ctx = CreateResolutionContext();
            // Progress is shown while loading, and the unavailable mandatory libraries come back
            // as a list.
            var unavailableLibs = LoadAllLibraries(ctx, newProject.Handle, true);

            // With background loading enabled, this update happens in post-processing once the
            // queued language models are done.
            if (!LoadAndSaveOptionsHelper.EnableBackgroundLoading)
            {
                UpdateLanguageModelOfAllLibraryManagers();
            }

            if (unavailableLibs != null && unavailableLibs.Count > 0)
            {
                foreach (UnavailableLibrary lib in unavailableLibs)
                {
                    ReportUnavailableLibrary(lib);
                }

                string stMessageTemplate;
                // An OEM customization string replaces the default warning text; an empty template
                // suppresses the warning while the messages are still reported.
                if (APEnvironment.Engine.OEMCustomization.HasValue("LibManObject", "OneOrMoreLibrariesFailedToLoadMessage"))
                    stMessageTemplate = APEnvironment.Engine.OEMCustomization.GetStringValue("LibManObject", "OneOrMoreLibrariesFailedToLoadMessage");
                else
                    stMessageTemplate = APEnvironment.Engine.ResourceManager.GetString(typeof(Strings),
                        "OneOrMoreLibrariesFailedToLoad");

                if (!string.IsNullOrEmpty(stMessageTemplate))
                {
                    APEnvironment.MessageService.Warning(
                        stMessageTemplate,
                        "OneOrMoreLibrariesFailedToLoad");
                }
            }

            RaiseAfterLoadingAllLibraries(newProject.Handle);

            APEnvironment.ObjectMgr.GetProjectStructure(newProject.Handle).Changed += OnProjectStructureChanged;
        }

        /// <summary>
        /// Acts on the first change in the batch that concerns a library manager object and ignores
        /// the rest. Unused libraries are closed, and if that object was removed, its parent's
        /// library set is reported as removed.
        /// </summary>
        private void OnProjectStructureChanged(object sender, PSChangedEventArgs e)
        {
            foreach (var change in e.Changes)
            {
                if (change.AffectedNode == null || !typeof(ILibManObject).IsAssignableFrom(change.AffectedNode.ObjectType))
                    continue;

                CloseUnusedLibraryProjects(change.AffectedNode.ProjectHandle);

                if (change.Action != PSChangeAction.RemovingObject)
                    break;

                // The removed library manager's parent is the key under which
                // UpdateLibrariesPerApplication stored its library set.
                Guid appObjectGuid = change.AffectedNode.ParentNode?.ObjectGuid ?? Guid.Empty;
                RemoveLibrariesPerApplication(change.AffectedNode.ProjectHandle, appObjectGuid);
                break;
            }
        }

        private void OnApplicationIdle(object sender, EventArgs e)
        {
            // Events queued since the last idle pass are merged per project and parent object, so
            // each pair raises at most one LibrarySetChanged with the net changes.
            if (_pendingLibrarySetChangeEvents.Count != 0)
            {
                var setChangeEventMerger = new LibSetChangeEventMerger();
                while (_pendingLibrarySetChangeEvents.Count != 0)
                {
                    LibrarySetChangedEventArgs evArgs = _pendingLibrarySetChangeEvents.Dequeue();
                    if (APEnvironment.Engine.Projects.GetProjectByHandle(evArgs.ProjectHandle) == null)
                        continue;   // project has been closed, e.g. if upgrade is cancelled
                    setChangeEventMerger.Add(evArgs);
                }

                foreach (var evArgs in setChangeEventMerger.GetMergedArgs())
                    OnLibrarySetChanged(evArgs);
            }

            if (_bDelayedMessageCategoryCheck)
            {
                UpdateLibManObjectMessageCategory();
            }

            // The remaining step runs once, until something resets _bLibrariesLoaded.
            if (_bLibrariesLoaded)
                return;

            IProject primaryProject = APEnvironment.Engine.Projects.PrimaryProject;
            if (primaryProject == null)
                return;

            // Queued precompile contexts are processed only after the primary project's object
            // load has finished.
            if (APEnvironment.ObjectMgr.ExistsProject(primaryProject.Handle) &&
                APEnvironment.ObjectMgr.IsLoadProjectFinished(primaryProject.Handle, out int nHandle))
            {
                _bLibrariesLoaded = true;
                APEnvironment.LanguageModelMgr.ProcessQueuedLibraryPreCompileContexts(false);
            }
        }

        /// <summary>
        /// After the language model manager clears everything, every open compiled library project
        /// provides its model again, with progress counted over all open projects, and the idle
        /// handler is re-armed.
        /// </summary>
        private void OnAfterClearAll(object sender, EventArgs e)
        {
            _bLibrariesLoaded = false;

            // Whenever the language model is cleared, the items must be provided
            // again from allcached compiled libraries (even if they are currently
            // used in the current project). This is mostly important for the build
            // order.
            // Take care that this gets called before LoadAllLibraries...
            // Also, do not manually collect dependencies and only provide the LMMs
            // of those libraries because that would break the build order.
            IProgressCallback callback = null;
            try
            {
                callback = APEnvironment.Engine.StartLengthyOperation();
                callback.Abortable = false;
                callback.NextTask(APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ProvidingLanguageModelForCompiledLibrariesTask"),
                    APEnvironment.Engine.Projects.Projects.Length,
                    APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "ProvidingLanguageModelForCompiledLibrariesUnit"));

                foreach (IProject project in APEnvironment.Engine.Projects.Projects)
                {
                    callback.TaskProgress(project.Id);

                    // Licensing failures are ignored here; the project Id is passed where the
                    // display name is expected.
                    if (project.HasAttribute(ProjectAttributes.CompiledLibrary))
                        ProvideLanguageModelForCompiledLibrary(project, project.Id, false, out var notLicensedEx);
                }
            }
            finally
            {
                if (callback != null)
                    callback.Finish();
            }
        }

        /// <summary>
        /// Unbound placeholders are re-resolved before unused libraries are closed, so the closing
        /// sees the redirections the resolution sets; the idle handler is re-armed in any case.
        /// </summary>
        private void OnCompilerVersionChanged(object sender, CompilerVersionChangedEventArgs args)
        {
            IProject primaryProject = APEnvironment.Engine.Projects.PrimaryProject;
            if (primaryProject != null)
            {
                ResolveUnboundPlaceholdersAfterCompilerVersionChange();
                CloseUnusedLibraryProjects(primaryProject.Handle);
            }
            _bLibrariesLoaded = false;
        }
        #endregion

        #region ILibFileLoader
        /// <summary>
        /// Adds the library as a system library without linking all of its content.
        /// </summary>
        public void LoadSystemLibrary(string stDisplayName, int nProjectHandle, Guid applicationObjectGuid)
        {
            LoadLibrary(stDisplayName, nProjectHandle, applicationObjectGuid, true);
        }

        public void LoadSystemLibrary(string stDisplayName, int nProjectHandle, Guid applicationObjectGuid, bool bLinkAll)
        {
            LoadLibrary(stDisplayName, nProjectHandle, applicationObjectGuid, true, bLinkAll);
        }

        public void LoadLibrary(string stDisplayName, int nProjectHandle, Guid applicationObjectGuid, bool bSystemLibrary)
        {
            LoadLibrary(stDisplayName, nProjectHandle, applicationObjectGuid, bSystemLibrary, false);
        }

        /// <summary>
        /// Adds a repository library by display name to the top-level library manager (for an empty
        /// application guid) or to the application's direct library manager, creating the manager
        /// if it is absent. If an item with that name already exists, only its LinkAllContent flag
        /// is brought in line, and its system-library flag is left unchanged. A name not installed
        /// in any repository throws ManagedLibraryNotInstalledException before the object is opened
        /// for modification.
        /// </summary>
        public void LoadLibrary(string stDisplayName, int nProjectHandle, Guid applicationObjectGuid, bool bSystemLibrary, bool bLinkAllContent)
        {
            Guid libManObjectGuid = (applicationObjectGuid == Guid.Empty)
                ? GetTopLevelLibMan(nProjectHandle) : GetApplicationLibMan(nProjectHandle, applicationObjectGuid);
            if (libManObjectGuid == Guid.Empty)
            {
                // A new library manager is added under applicationObjectGuid with the localized
                // default name.
                ILibManObject lmo = new LibManObject();
                libManObjectGuid = APEnvironment.ObjectMgr.AddObject(nProjectHandle, applicationObjectGuid, Guid.NewGuid(), lmo,
                    APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "LibManObjectName"), -1);
            }

            ILibManItem libManItem = FindLibraryInLibMan(nProjectHandle, libManObjectGuid, stDisplayName, false);
            IMetaObject mo = null;

            if (libManItem == null)
            {
                IManagedLibraryRepository repository;
                IManagedLibrary library = APEnvironment.ManagedLibraryMgr.FindLibrary(stDisplayName, out repository);
                if (library == null)
                    throw new ManagedLibraryNotInstalledException(stDisplayName);

                try
                {
                    mo = APEnvironment.ObjectMgr.GetObjectToModify(nProjectHandle, libManObjectGuid);
                    Debug.Assert(mo != null);
                    ILibManObject lmo = mo.Object as ILibManObject;
                    Debug.Assert(lmo != null);

                    // Newer library managers create the item from the name, older ones from the
                    // library object found.
                    if (lmo is ILibManObject2 clmo2)
                        libManItem = clmo2.CreateManagedLibManItem(stDisplayName, -1);
                    else
                        libManItem = lmo.CreateManagedLibManItem(library);
                    if (libManItem is AbstractLibManItem item)
                    {
                        item.SystemLibrary = bSystemLibrary;
                        item.LinkAllContent = bLinkAllContent;
                    }
                    lmo.Add(libManItem);
                }
                finally
                {
                    // SetObject is called in finally, so the object opened for modification is
                    // handed back even when creating or adding the item throws.
                    if (mo != null)
                    {
                        APEnvironment.ObjectMgr.SetObject(mo, true, null);

                        if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 13, 0))
                        {
                            libManItem = FindLibraryInLibMan(nProjectHandle, libManObjectGuid, stDisplayName, false);
                            if (libManItem != null)
                                this.ResolveUnboundPlaceholdersRecursively(nProjectHandle, libManObjectGuid, libManItem, null);
                        }
                    }
                }
            }
            else if (libManItem is AbstractLibManItem item2)
            {
                // LinkAllContent option can be changed individually
                if (bLinkAllContent != item2.LinkAllContent)
                {
                    try
                    {
                        mo = APEnvironment.ObjectMgr.GetObjectToModify(nProjectHandle, libManObjectGuid);
                        Debug.Assert(mo != null);
                        ILibManObject lmo = mo.Object as ILibManObject;
                        Debug.Assert(lmo != null);

                        // The item is looked up again by id in the object opened for modification.
                        AbstractLibManItem item = lmo.Find(libManItem.Id) as AbstractLibManItem;
                        item.LinkAllContent = bLinkAllContent;
                    }
                    finally
                    {
                        if (mo != null)
                        {
                            APEnvironment.ObjectMgr.SetObject(mo, true, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the named item from the chosen library manager and does nothing if the manager
        /// or item is missing. For placeholder items in ILibManObject8 managers, the placeholder's
        /// redirection is also cleared once no placeholder item of that name remains anywhere in
        /// the manager's tree.
        /// </summary>
        public void UnloadSystemLibrary(string stDisplayName, int nProjectHandle, Guid applicationObjectGuid)
        {
            Guid libManObjectGuid = (applicationObjectGuid == Guid.Empty)
                ? GetTopLevelLibMan(nProjectHandle) : GetApplicationLibMan(nProjectHandle, applicationObjectGuid);
            if (libManObjectGuid == Guid.Empty)
                return;

            ILibManItem libManItem = FindLibraryInLibMan(nProjectHandle, libManObjectGuid, stDisplayName, false);
            if (libManItem == null)
                return;

            IMetaObject mo = null;
            try
            {
                mo = APEnvironment.ObjectMgr.GetObjectToModify(nProjectHandle, libManObjectGuid);
                Debug.Assert(mo != null);
                ILibManObject lmo = mo.Object as ILibManObject;
                Debug.Assert(lmo != null);

                lmo.Remove(libManItem);

                if (lmo is ILibManObject8 && libManItem is IPlaceholderLibManItem ph)
                {
                    var redirections = (lmo as ILibManObject5).PlaceholderRedirection;
                    string placeHolderName = ph.PlaceholderName;

                    if (redirections != null && redirections.GetRedirectedPlaceholderResolution(placeHolderName) != null)
                    {
                        bool usedInLibMan=lmo.GetAllLibraries(true).OfType<IPlaceholderLibManItem>().Any(plmi => plmi.PlaceholderName == placeHolderName);
                        if (!usedInLibMan)
                        {
                            redirections.SetRedirectedPlaceholderResolution(placeHolderName, null);
                        }
                    }
                }

            }
            finally
            {
                if (mo != null)
                {
                    APEnvironment.ObjectMgr.SetObject(mo, true, null);
                }
            }
        }

        /// <summary>
        /// Only direct children of the application are searched, and the first library manager
        /// found wins.
        /// </summary>
        private static Guid GetApplicationLibMan(int nProjectHandle, Guid applicationObjectGuid)
        {
            IMetaObjectStub mosApp = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, applicationObjectGuid);
            Debug.Assert(mosApp != null);
            Guid[] subObjectGuids = mosApp.SubObjectGuids;
            Debug.Assert(subObjectGuids != null);
            foreach (Guid objectGuid in subObjectGuids)
            {
                IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
                Debug.Assert(mos != null);
                if (typeof(ILibManObject).IsAssignableFrom(mos.ObjectType))
                    return objectGuid;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Returns the first parentless library manager in object-manager order, or Guid.Empty.
        /// </summary>
        private static Guid GetTopLevelLibMan(int nProjectHandle)
        {
            Guid[] objectGuids = APEnvironment.ObjectMgr.GetAllObjects(nProjectHandle);
            Debug.Assert(objectGuids != null);
            foreach (Guid objectGuid in objectGuids)
            {
                IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
                Debug.Assert(mos != null);
                if (mos.ParentObjectGuid == Guid.Empty && typeof(ILibManObject).IsAssignableFrom(mos.ObjectType))
                    return objectGuid;
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Returns the nearest application at or above objectGuid, or Guid.Empty when the object is
        /// not below any application.
        /// </summary>
        private static Guid GetApplicationGuid(int projectHandle, Guid objectGuid)
        {
            Guid result = Guid.Empty;
            Guid currentGuid = objectGuid;
            while (currentGuid != Guid.Empty)
            {
                IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(projectHandle, currentGuid);
                Debug.Assert(mos != null);
                if (typeof(ApplicationObject.IApplicationObject).IsAssignableFrom(mos.ObjectType))
                {
                    result = currentGuid;
                    break;
                }
                currentGuid = mos.ParentObjectGuid;
            }
            return result;
        }

        /// <summary>
        /// Returns the first item whose name equals stDisplayName ignoring case; bRecursive is
        /// passed on to GetAllLibraries.
        /// </summary>
        private static ILibManItem FindLibraryInLibMan(int nProjectHandle, Guid libManObjectGuid, string stDisplayName,
            bool bRecursive)
        {
            IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, libManObjectGuid);
            Debug.Assert(mo != null);
            ILibManObject lmo = mo.Object as ILibManObject;
            Debug.Assert(lmo != null);

            ILibManItem[] items = lmo.GetAllLibraries(bRecursive);
            Debug.Assert(items != null);
            foreach (ILibManItem item in items)
            {
                if (string.Compare(item.Name, stDisplayName, StringComparison.OrdinalIgnoreCase) == 0)
                    return item;
            }

            return null;
        }

        /// <summary>
        /// Install and uninstall are handled alike: both re-examine the library at the given path.
        /// </summary>
        internal void HandleInstalled(ReliableRepositoryEventArgs e)
        {
            HandleRepositoryChange(e.Path, e.DisplayName);
        }

        internal void HandleUninstalled(ReliableRepositoryEventArgs e)
        {
            HandleRepositoryChange(e.Path, e.DisplayName);
        }

        /// <summary>
        /// After a dongle change, items whose libraries need the changed firm or product code are
        /// revalidated, and their compiled library projects drop and re-provide their language
        /// model. Licensing errors during that re-provision are ignored.
        /// </summary>
        internal void HandleDongleChanged(DongleWatcherEventArgs e)
        {
            IProgressCallback progressCallback = null;
            try
            {
                // Collected before the progress starts, so the total of items plus projects is
                // known.
                CollectLicensedLibraries(CreateResolutionContext(), e.FirmCode, e.AlternativeFirmCodes, e.ProductCode, out var libManItems, out var projects);

                progressCallback = APEnvironment.Engine.StartLengthyOperation();
                progressCallback.Abortable = false;

                progressCallback.NextTask(Strings.LoadingLibraries, libManItems.Count + projects.Count, string.Empty);

                foreach (ILibManItem item in libManItems)
                {
                    progressCallback.TaskProgress(item.ToString());

                    // The library is usually already loaded at this point, just revalidate.
                    // Explicitly enforcing validation fixes the license failure issue which persists after the license dongle was loaded.
                    if (item is AbstractLibManItem abstractLMI)
                        abstractLMI.RaiseContentChanged();
                }

                foreach (IProject project in projects)
                {
                    // Projects found by display name but not compiled need no language-model
                    // reload.
                    if (!IsCompiledLibrary(project.Path))
                        continue;

                    progressCallback.TaskProgress(project.Id);

                    // The project is usually already loaded at this point. This causes the dongle watcher to load it for a second time,
                    // which would cause massive usage of memory. Close the first instance or the license provider will fail for the dongle
                    // due to exceeding the number of allowed units.
                    APEnvironment.LanguageModelMgr.RemoveLanguageModelOfProject(project.Id);
                    ProvideLanguageModelForCompiledLibrary(project, project.Id, false, out var ex);
                }
            }
            finally
            {
                if (progressCallback != null)
                    progressCallback.Finish();
            }
        }

        /// <summary>
        /// Only a library that was actually reloaded triggers the follow-up: all language models,
        /// compiled libraries included, are updated, unused libraries are closed, and items
        /// referring to the path are told their content changed.
        /// </summary>
        private void HandleRepositoryChange(string path, string displayName)
        {
            if (ReloadLibraryIfNecessary(path, displayName))
            {
                UpdateLanguageModelOfAllLibraryManagers(true);

                var primaryProject = APEnvironment.Engine.Projects.PrimaryProject;
                if (primaryProject != null)
                    CloseUnusedLibraryProjects(primaryProject.Handle);

                RaiseContentChangedEventsIfNecessary(path);
            }
        }

        /*
         * Example:
         *  repos.RootFolder  = C:\LibRepo
         *  path              = C:\LibRepoLib2
         *  => false
         * 
         * Example:
         *  repos.RootFolder  = C:/LibRepo
         *  path              = C:\LibRepo\Lib2
         *  => true
         * 
         * Example:
         *  repos.RootFolder  = C:/LibRepo
         *  path              = C:\LibRepo2\Lib2
         *  => false
         */

        private static readonly char[] SLASHES = new[] { '/', '\\' };

        private static bool IsInRepository(string path, IManagedLibraryRepository repos)
        {
            string[] pathParts1 = repos.RootFolder.Split(SLASHES, StringSplitOptions.RemoveEmptyEntries);
            string[] pathParts2 = path.Split(SLASHES, StringSplitOptions.RemoveEmptyEntries);
            // The path needs strictly more parts than the root, so the root folder itself is not
            // counted as inside the repository; then every root part must match the path part at
            // the same index, ignoring case.
            if (pathParts1.Length >= pathParts2.Length)
                return false;
            for (int i = 0; i < pathParts1.Length; ++i)
            {
                if (!string.Equals(pathParts1[i], pathParts2[i], StringComparison.OrdinalIgnoreCase))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when the library at path lies in a repository, has a parsable display
        /// name, matches an open library project by title and vendor, has a write time that differs
        /// from the recorded one, and is then reloaded successfully. Failures during reloading are
        /// shown as a warning and return false.
        /// </summary>
        private bool ReloadLibraryIfNecessary(string path, string displayName)
        {
            // New File may be the same file or a different file if version or vendor has changed
            path = Common.CanonicalizePath(path);
            Debug.Assert(path != null);

            bool bFromRepository = APEnvironment.ManagedLibraryMgr.GetAllRepositories()
                                   .Any(repos => IsInRepository(path, repos));

            // If this library isn't in the repository list, it was just referenced
            // directly from the disk (e.g. the libman plugin makes such references).
            if (!bFromRepository)
                return false;

            // Calculate the displayname without <version>.
            bool bParsedSucessfully = Common.ParseDisplayName(displayName, out string stTitle, out var version, out string stCompany);
            if (!bParsedSucessfully)
                return false;

            // Check if the library can actually be loaded into the current project.
            // If not, ignore.
            // Automatic updates that would lead to errors should not occur at all.
            // E.g. uninstalling a library might cause libman items that refered to
            // that libary to complain because they are missing.
            // But if the library in question is currently unused and may even have
            // been opened by mistake, auto-closing it and reopening it later would
            // lead to a complaint for libmans that may actually refer to it.
            bool bLibManCanAccessLibrary = false;
            // Matching ignores the version, so a newer version of an open library counts as
            // accessible.
            foreach (int handle in _projectHandles.Values)
            {
                var projTmp = APEnvironment.Engine.Projects.GetProjectByHandle(handle);
                if (projTmp != null)
                {
                    bool b2 = Common.ParseDisplayName(projTmp.Id,
                        out string stTitleTmp, out var versionTmp, out string stCompanyTmp);
                    if (bParsedSucessfully && b2)
                    {
                        if (String.Equals(stTitle, stTitleTmp, StringComparison.OrdinalIgnoreCase)
                         && String.Equals(stCompany, stCompanyTmp, StringComparison.OrdinalIgnoreCase))
                        {
                            bLibManCanAccessLibrary = true;
                            break;
                        }
                    }
                }
            }
            if (!bLibManCanAccessLibrary)
                return false;

            // The time is recorded before reloading, so a failed reload is not retried for the
            // same file state.
            DateTime fileWriteTime = AuthFile.GetLastWriteTime(path);
            if (_autoUpdateTimestamps.TryGetValue(path, out var oldFileWriteTime) && oldFileWriteTime == fileWriteTime)
                return false;
            _autoUpdateTimestamps[path] = fileWriteTime;

            // New File or new Version - reload
            try
            {
                IManagedLibraryRepository repository;
                // A library not found by display name in the repositories is created from the
                // file; a found one has InvalidateSignatureInfo called on it.
                var library = APEnvironment.ManagedLibraryMgr.FindLibrary(displayName, out repository);
                if (library == null)
                {
                    // load from plc project
                    library = new ManagedLibrary(path);
                }
                else if (library is ManagedLibrary realLibrary)
                {
                    realLibrary.InvalidateSignatureInfo();
                }

                // The old project is unloaded first; if the file no longer exists, nothing is
                // loaded and true is still returned.
                UnloadLibrary(path);

                if (AuthFile.Exists(path))
                {
                    DateTime startdate = DateTime.UtcNow;
                    bool bTry = true;
                    while (true)
                    {
                        // Retries for 5 seconds: 5000 × 10000 ticks is 50,000,000 ticks at 100 ns
                        // each. Once that time has passed, the next failure is rethrown and ends
                        // in the warning below.
                        if (DateTime.UtcNow.Ticks - startdate.Ticks >= 5000L * 10000L)
                            bTry = false;

                        try
                        {
                            LoadLibrary(library, path, null, loadLMImmediately:false);
                            UpdateLanguageModelOfAllLibraryManagers(true);
                            LibraryReloadedMessage msg = new LibraryReloadedMessage(library.DisplayName);
                            APEnvironment.MessageStorage.AddMessage(LibManObjectMessageCategory.Singleton, msg);
                            break;
                        }
                        catch
                        {
                            if (!bTry)
                                throw;
                        }
                        // Between attempts, pending window messages are processed, so the UI keeps
                        // responding while the loop waits.
                        Application.DoEvents();
                    }
                }
            }
            catch (Exception ex)
            {
                APEnvironment.MessageService.Warning(ex.Message, "ReloadLibraryError", ex);
                return false;
            }
            return true;
        }

        private void UpdateLanguageModelOfAllLibraryManagers()
        {
            UpdateLanguageModelOfAllLibraryManagers(false);
        }

        /// <summary>
        /// With true, every open project is processed; otherwise only projects that provide a
        /// language model. The non-short-circuit | evaluates HasAttribute in both cases without
        /// changing the result.
        /// </summary>
        private void UpdateLanguageModelOfAllLibraryManagers(bool bIncludingCompiledLibries)
        {
            foreach (IProject project in APEnvironment.Engine.Projects.Projects)
            {
                if (project.HasAttribute(ProjectAttributes.ProvidesLanguageModel) | bIncludingCompiledLibries)
                {
                    UpdateLanguageModelOfAllLibraryManagers(project.Handle, bIncludingCompiledLibries);
                }
            }
        }

        private static void UpdateLanguageModelOfAllLibraryManagers(int nProjectHandle, bool bIncludingCompiledLibries)
        {
            IList<Guid> items = GetAllLibManObjects(nProjectHandle);
            Debug.Assert(items != null);
            foreach (Guid objectGuid in items)
            {
                if (bIncludingCompiledLibries && APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 4, 1, 0))
                {
                    IMetaObjectStub mos = APEnvironment.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
                    Debug.Assert(mos != null);

                    if (typeof(ILanguageModelProvider).IsAssignableFrom(mos.ObjectType))
                    {
                        IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid);
                        Debug.Assert(mo != null);
                        if (mo.Object is ILanguageModelProvider lmp)
                            APEnvironment.LanguageModelMgr.PutLanguageModel(lmp, true);
                    }
                }
                else
                {
                    APEnvironment.Engine.UpdateLanguageModel(nProjectHandle, objectGuid);
                }
            }
        }

        /// <summary>
        /// Raises ContentChanged on every library item in the trees of all open projects whose path
        /// equals the given path, ignoring case.
        /// </summary>
        private static void RaiseContentChangedEventsIfNecessary(string path)
        {
            foreach (IProject project in APEnvironment.Engine.Projects.Projects)
            {
                IList<Guid> items = GetAllLibManObjects(project.Handle);
                Debug.Assert(items != null);
                foreach (Guid objectGuid in items)
                {
                    IMetaObject mo = APEnvironment.ObjectMgr.GetObjectToRead(project.Handle, objectGuid);
                    Debug.Assert(mo != null);
                    var lmo = mo.Object as ILibManObject;
                    if (lmo != null)
                    {
                        var libs = lmo.GetAllLibraries(true);
                        Debug.Assert(libs != null);
                        foreach (var lib in libs)
                        {
                            if (lib is AbstractLibManItem aLib &&
                                String.Equals(aLib.GetPath(null), path
                                , StringComparison.OrdinalIgnoreCase))
                            {
                                aLib.RaiseContentChanged();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Finds all library items in all open projects whose library requires a dongle license
        /// with the given product code and either the main or an alternative firm code. It also
        /// returns the open projects whose Id equals such a library's display name, ignoring case.
        /// Managed items are resolved through the context when possible, and placeholder items use
        /// their effective resolution.
        /// </summary>
        private static void CollectLicensedLibraries(ILibraryResolutionContext ctx, uint firmCode, IEnumerable<uint> alternativeFirmCodes, uint productCode, out ICollection<ILibManItem> libManItems, out ICollection<IProject> projects)
        {
            var itemList = new LList<ILibManItem>();
            var projectDict = new LDictionary<int, IProject>();
            var libTitleDict = new LDictionary<string, IProject>(StringComparer.InvariantCultureIgnoreCase);

            foreach (var proj in APEnvironment.Engine.Projects.Projects)
                libTitleDict[proj.Id] = proj;

            foreach (IProject project in APEnvironment.Engine.Projects.Projects)
            {
                var items = GetAllLibManObjects(project.Handle);
                Debug.Assert(items != null);

                foreach (Guid objectGuid in items)
                {
                    var mo = APEnvironment.ObjectMgr.GetObjectToRead(project.Handle, objectGuid);
                    Debug.Assert(mo != null);
                    var lmo = mo.Object as ILibManObject;
                    if (lmo != null)
                    {
                        var libs = lmo.GetAllLibraries(true);
                        Debug.Assert(libs != null);
                        foreach (var lib in libs)
                        {
                            IManagedLibrary mgLib = null;
                            if (lib is IManagedLibManItem2 mli2)
                                mgLib = mli2.GetManagedLibrary(ctx);
                            else if (lib is IManagedLibManItem mli)
                                mgLib = mli.ManagedLibrary;
                            else if (lib is IPlaceholderLibManItem plmi)
                                mgLib = plmi.EffectiveResolution;

                            var lcli = (mgLib as IManagedLibrary5)?.RequiredLicenseInfo as ICodeMeterLibraryLicenseInfo;
                            // Items without a dongle license, or whose library could not be
                            // resolved, are skipped.
                            if (lcli != null && (firmCode == lcli.FirmCode || alternativeFirmCodes.Contains(lcli.FirmCode)) && productCode == lcli.ProductCode)
                            {
                                itemList.Add(lib);
                                // A project appears once per handle, however many items point to
                                // it.
                                libTitleDict.TryGetValue(mgLib.DisplayName, out var proj);
                                if (proj != null)
                                    projectDict[proj.Handle] = proj;
                            }
                        }
                    }
                }
            }

            libManItems = itemList;
            projects = projectDict.Values;
        }

        /// <summary>
        /// Wraps Common.ParseDisplayName for the interface and returns the version as text. A null
        /// name returns false with all outputs null, and a parsing exception returns false.
        /// </summary>
        public bool ParseDisplayName(string stDisplayName, out string stTitle, out string stVersion, out string stCompany)
        {
            // Pattern: <title>, <version> (<vendor>)
            stTitle = null;
            stVersion = null;
            stCompany = null;

            if (stDisplayName == null)
                return false;

            try
            {
                bool b = Common.ParseDisplayName(stDisplayName, out stTitle, out var version, out stCompany);
                stVersion = version?.ToString();
                return b;
            }
            catch
            {
                return false;
            }
        }

        public string[] GetReferencedLibraries(int nProjectHandle,
            Guid applicationObjectGuid, string stTitle, string stCompany)
        {
            return GetReferencedLibraries(nProjectHandle, applicationObjectGuid, stTitle, stCompany, false, false);
        }

        /// <summary>
        /// Lists the library items of the chosen library manager, filtered by title and vendor
        /// where those are non-null, compared exactly and with case. Without bDoResolution, managed
        /// items report their item name and placeholder items are left out. With it, managed items
        /// report their resolved display name and placeholders their effective resolution, when
        /// present.
        /// </summary>
        public string[] GetReferencedLibraries(int nProjectHandle,
            Guid applicationObjectGuid, string stTitle, string stCompany, bool bRecursive, bool bDoResolution)
        {
            LList<string> libList = new LList<string>();

            ILibraryResolutionContext ctx = CreateResolutionContext();

            Guid libManObjectGuid = (applicationObjectGuid == Guid.Empty)
                ? GetTopLevelLibMan(nProjectHandle)
                : GetApplicationLibMan(nProjectHandle, applicationObjectGuid);
            if (libManObjectGuid != Guid.Empty)
            {
                ILibManItem[] libs = (APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, libManObjectGuid).Object as ILibManObject)?.GetAllLibraries(bRecursive);
                if (libs != null)
                {
                    foreach (ILibManItem lib in libs)
                    {
                        string libstr = null;
                        if (lib is IManagedLibManItem mli)
                        {
                            libstr = mli.Name;
                            IManagedLibrary ml;

                            if (mli is IManagedLibManItem2 mli2)
                                ml = mli2.GetManagedLibrary(ctx);
                            else
                                ml = mli.ManagedLibrary;

                            if (bDoResolution && ml != null)
                                libstr = ml.DisplayName;
                        }
                        else if (bDoResolution && lib is IPlaceholderLibManItem plmi)
                        {
                            libstr = plmi.EffectiveResolution?.DisplayName;
                        }

                        if (libstr != null)
                        {
                            Common.ParseDisplayName(libstr, out string title, out _, out string company);
                            if (stTitle == null || title == stTitle)
                            {
                                if (stCompany == null || company == stCompany)
                                    libList.Add(libstr);
                            }
                        }
                    }
                }
            }

            return libList.ToArray();
        }

        /// <summary>
        /// Replaces a library in the chosen library manager, creating the manager if needed. The
        /// new library keeps the system-library flag of the one it replaces; when no existing item
        /// is found, the new one is added as a system library. Returns false only when the user
        /// declines the prompt.
        /// </summary>
        public bool ReplaceLibrary(int nProjectHandle, Guid applicationObjectGuid,
            string stDisplayNameExisting, string stDisplayNameNew, bool bPromptUser)
        {
            Guid libManObjectGuid = (applicationObjectGuid == Guid.Empty)
                ? GetTopLevelLibMan(nProjectHandle) : GetApplicationLibMan(nProjectHandle, applicationObjectGuid);
            if (libManObjectGuid == Guid.Empty)
            {
                ILibManObject lmo = new LibManObject();
                libManObjectGuid = APEnvironment.ObjectMgr.AddObject(nProjectHandle, applicationObjectGuid, Guid.NewGuid(), lmo,
                    APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "LibManObjectName"), -1);
            }

            ILibManItem libManItem = FindLibraryInLibMan(nProjectHandle, libManObjectGuid, stDisplayNameExisting, false);
            bool bSystemLibrary = true;
            if (libManItem != null)
            {
                if (bPromptUser)
                {
                    string stMessage = APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "PromptReplaceLibrary");
                    string stAppName = (applicationObjectGuid == Guid.Empty)
                        ? "n.a." : APEnvironment.ObjectMgr.GetFullName(nProjectHandle, applicationObjectGuid);
                    string stMessageFormat = String.Format(stMessage, stDisplayNameExisting, stDisplayNameNew, stAppName);
                    if (APEnvironment.MessageService.Prompt(stMessageFormat, PromptChoice.YesNo, PromptResult.Yes
                        , "PromptReplaceLibrary", stDisplayNameExisting, stDisplayNameNew, stAppName) == PromptResult.No)
                        return false;
                }

                // UnloadSystemLibrary removes the item by name whether or not it is a system
                // library.
                bSystemLibrary = libManItem.SystemLibrary;
                UnloadSystemLibrary(stDisplayNameExisting, nProjectHandle, applicationObjectGuid);
            }
            LoadLibrary(stDisplayNameNew, nProjectHandle, applicationObjectGuid, bSystemLibrary);
            return true;
        }

        public string LoadPlaceholderLibrary(string stPlaceholderName, string stDefaultResolution,
            int nProjectHandle, Guid applicationObjectGuid, Guid resolverGuid, bool bSystemLibrary)
        {
            return LoadPlaceholderLibrary(stPlaceholderName, stDefaultResolution, nProjectHandle, applicationObjectGuid
                , resolverGuid, bSystemLibrary, false);
        }

        /// <summary>
        /// Returns the display name of the placeholder's effective resolution, first adding the
        /// placeholder item if the library manager has none with that name and resolver. An
        /// existing placeholder is never modified, so an unresolved one gives null. Creation needs
        /// ILibManObject3, and a non-empty resolver guid or the system-library flag need item
        /// interfaces that can store them. Otherwise NotSupportedException is thrown after the
        /// library manager has been opened for modification, and it is handed back in finally.
        /// </summary>
        public string LoadPlaceholderLibrary(string stPlaceholderName, string stDefaultResolution,
            int nProjectHandle, Guid applicationObjectGuid, Guid resolverGuid, bool bSystemLibrary, bool bLinkAll)
        {
            Guid libManObjectGuid = (applicationObjectGuid == Guid.Empty)
                ? GetTopLevelLibMan(nProjectHandle) : GetApplicationLibMan(nProjectHandle, applicationObjectGuid);
            if (libManObjectGuid == Guid.Empty)
            {
                ILibManObject lmo = new LibManObject();
                libManObjectGuid = APEnvironment.ObjectMgr.AddObject(nProjectHandle, applicationObjectGuid, Guid.NewGuid(), lmo,
                    APEnvironment.Engine.ResourceManager.GetString(typeof(Strings), "LibManObjectName"), -1);
            }

            IPlaceholderLibManItem ph = Common.FindPlaceholderLibraryInLibMan(nProjectHandle, libManObjectGuid, stPlaceholderName, resolverGuid);

            if (ph != null)
            {
                // Loading refreshes the effective resolution; load errors of non-abstract items
                // are ignored.
                if (ph is AbstractLibManItem)
                    ((AbstractLibManItem)ph).TryLoad();
                else
                    try { ph.Load(); } catch { }
            }

            if (ph?.EffectiveResolution != null)
                return ph.EffectiveResolution.DisplayName;

            IMetaObject mo = null;
            if (ph == null)
            {
                try
                {
                    mo = APEnvironment.ObjectMgr.GetObjectToModify(nProjectHandle, libManObjectGuid);
                    Debug.Assert(mo != null);
                    ILibManObject3 lmo = mo.Object as ILibManObject3;
                    if (lmo == null)
                        throw new NotSupportedException("This method requires ILibManObject3.");

                    ph = lmo.CreatePlaceholderLibManItem(stPlaceholderName, stDefaultResolution, -1) as IPlaceholderLibManItem;

                    if (ph != null)
                    {
                        if (ph is IPlaceholderLibManItem2 iplph2)
                            iplph2.ResolverGuid = resolverGuid;
                        else if (resolverGuid != Guid.Empty)
                            throw new NotSupportedException("Specifying a resolver GUID requires at least IPlaceholderLibManItem2.");

                        if (ph is IExtendedLibManItemAttributes2 eph)
                            eph.SystemLibrary = bSystemLibrary;
                        else if (bSystemLibrary)
                            throw new NotSupportedException("Adding a placeholder as system library requires at least IPlaceholderLibManItem2.");

                        ph.DefaultResolution = stDefaultResolution;
                        lmo.Add(ph);

                        if (ph is AbstractLibManItem)
                        {
                            ((AbstractLibManItem)ph).TryLoad();
                            ((AbstractLibManItem)ph).LinkAllContent = bLinkAll;
                        }
                        else
                        {
                            try { ph.Load(); } catch { }
                        }
                        return ph.EffectiveResolution?.DisplayName;
                    }
                }
                finally
                {
                    if (mo != null)
                    {
                        APEnvironment.ObjectMgr.SetObject(mo, true, null);

                        if (APEnvironment.CompilerVersionMgr.CompilerVersionGreaterEq(3, 5, 12, 0))
                        {
                            ph = Common.FindPlaceholderLibraryInLibMan(nProjectHandle, libManObjectGuid, stPlaceholderName, resolverGuid);
                            if (ph != null)
                                this.ResolveUnboundPlaceholdersRecursively(nProjectHandle, libManObjectGuid, ph, null);
                        }
                    }
                }
            }
            // Reached when an existing placeholder has no resolution or when creation returned no
            // placeholder item.
            return null;
        }


        public string LoadSystemPlaceholderLibrary(string stPlaceholderName, string stDefaultResolution,
            int nProjectHandle, Guid applicationObjectGuid, Guid resolverGuid)
        {
            return LoadPlaceholderLibrary(stPlaceholderName, stDefaultResolution, nProjectHandle,
                                          applicationObjectGuid, resolverGuid, true, false);
        }

        /// <summary>
        /// Removes the placeholder item only; unlike UnloadSystemLibrary, its redirection is left
        /// in place.
        /// </summary>
        public void UnloadSystemPlaceholderLibrary(string stPlaceholderName,
            int nProjectHandle, Guid applicationObjectGuid, Guid resolverGuid)
        {
            Guid libManObjectGuid = (applicationObjectGuid == Guid.Empty)
                ? GetTopLevelLibMan(nProjectHandle) : GetApplicationLibMan(nProjectHandle, applicationObjectGuid);
            if (libManObjectGuid == Guid.Empty)
                return;

            ILibManItem libManItem = Common.FindPlaceholderLibraryInLibMan(nProjectHandle, libManObjectGuid, stPlaceholderName, resolverGuid);
            if (libManItem == null)
                return;

            IMetaObject mo = null;
            try
            {
                mo = APEnvironment.ObjectMgr.GetObjectToModify(nProjectHandle, libManObjectGuid);
                Debug.Assert(mo != null);
                ILibManObject lmo = mo.Object as ILibManObject;
                Debug.Assert(lmo != null);

                lmo.Remove(libManItem);
            }
            finally
            {
                if (mo != null)
                {
                    APEnvironment.ObjectMgr.SetObject(mo, true, null);
                }
            }
        }

        /// <summary>
        /// Evaluates the library tree of the chosen library manager, reloads any open editors of
        /// that manager and closes library projects no longer used.
        /// </summary>
        public void ResolveAllLibraries(int nProjectHandle, Guid applicationObjectGuid)
        {
            Guid libManObjectGuid = (applicationObjectGuid == Guid.Empty)
                ? GetTopLevelLibMan(nProjectHandle) : GetApplicationLibMan(nProjectHandle, applicationObjectGuid);
            if (libManObjectGuid != Guid.Empty)
            {
                IMetaObject lmoMo = APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, libManObjectGuid);
                ILibManObject lmo = lmoMo.Object as ILibManObject;
                // The result is discarded; only the call itself is needed.
                lmo.GetAllLibraries(true);

                if (APEnvironment.Engine.Frame != null) 
                {
                    foreach (var ev in APEnvironment.Engine.Frame.GetEditorViews(nProjectHandle, libManObjectGuid))
                    {
                        ev.Editor.Reload();
                    }

                }
                CloseUnusedLibraryProjects(nProjectHandle);
            }
        }


        /// <summary>
        /// Path of the primary project created by LoadTemporaryLibrary when none existed, and the
        /// number of temporary libraries loaded while it is primary; the project is closed when the
        /// count drops to zero.
        /// </summary>
        private string _stTemporaryPrimaryProjectPath = null;
        private int _nTemporaryPrimaryProjectRefCount = 0;

        /// <summary>
        /// Loads a copy of the library from a fresh temp directory under an Id marked
        /// &lt;TEMPORARY&gt;:, first creating a temporary read-only primary project if no primary
        /// project exists. A verification failure is ignored, and other load failures throw.
        /// Returns the Id to pass to UnloadTemporaryLibrary.
        /// </summary>
        public string LoadTemporaryLibrary(IManagedLibrary library, string stPath, out IFileReference fr)
        {
            // Create temporary primary project unless a primary project exists.
            // In the latter case, prevent an inner temporary library from closing the primary project.

            if (APEnvironment.Engine.Projects.PrimaryProject == null)
            {
                _stTemporaryPrimaryProjectPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), Path.ChangeExtension(Guid.NewGuid().ToString(), ".project"));
                APEnvironment.Engine.Projects.CreateProject(Path.GetDirectoryName(_stTemporaryPrimaryProjectPath), Path.GetFileName(_stTemporaryPrimaryProjectPath), new Guid[] { ProjectAttributes.Primary, ProjectAttributes.ProvidesLanguageModel, ProjectAttributes.ReadOnly });
            }

            Debug.Assert(APEnvironment.Engine.Projects.PrimaryProject != null);
            // Counts only while the temporary project is primary; a primary project that existed
            // before is not counted.
            if (APEnvironment.Engine.Projects.PrimaryProject.Path == _stTemporaryPrimaryProjectPath)
                _nTemporaryPrimaryProjectRefCount++;

            // Create a temporary directory and copy the library into it to prevent later interference
            // with other projects.
            string stDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            string stPathSource = Path.Combine(stDir, Path.GetFileName(stPath));
            // If the source file does not exist, no copy is made and the load is attempted on the
            // non-existent copy path.
            if (AuthFile.Exists(stPath))
            {
                Directory.CreateDirectory(stDir);
                AuthFile.Copy(stPath, stPathSource, true);
            }

            // Example: the copy path X\G\L.ext gives the Id "<TEMPORARY>:X\G\L.ext";
            // UnloadTemporaryLibrary strips the 12-character prefix to recover the path.
            string stLibraryId = "<TEMPORARY>:" + stPathSource;
            try
            {
                LoadLibrary(library, stPathSource, stLibraryId, true);
            }
            catch (ManagedLibraryNotVerifiedException) { }
            fr = GetFileReference(stPathSource);
            return stLibraryId;
        }

        /// <summary>
        /// Undoes LoadTemporaryLibrary: it unloads the copy, deletes its temp directory, and closes
        /// and deletes the temporary primary project once no temporary library refers to it.
        /// </summary>
        public void UnloadTemporaryLibrary(string stTemporaryLibraryId)
        {
            if (stTemporaryLibraryId == null)
                throw new ArgumentNullException("stTemporaryLibraryId");
            if (!stTemporaryLibraryId.StartsWith("<TEMPORARY>:"))
                throw new ArgumentException("The specified library ID was not created by a call to LoadTemporaryLibrary().");
            string stPath = stTemporaryLibraryId.Substring("<TEMPORARY>:".Length);

            UnloadLibrary(stPath);
            try
            {
                // The directory holding the copy is deleted with its content; an already missing
                // directory is ignored.
                Directory.Delete(Path.GetDirectoryName(stPath), true);
            }
            catch (DirectoryNotFoundException) { }

            if (APEnvironment.Engine.Projects.PrimaryProject != null && APEnvironment.Engine.Projects.PrimaryProject.Path == _stTemporaryPrimaryProjectPath)
            {
                _nTemporaryPrimaryProjectRefCount--;

                // Close the temporary project if no more references to it exist.
                if (_nTemporaryPrimaryProjectRefCount <= 0)
                {
                    APEnvironment.Engine.Projects.PrimaryProject.Close();
                    Directory.Delete(Path.GetDirectoryName(_stTemporaryPrimaryProjectPath), true);
                    _stTemporaryPrimaryProjectPath = null;
                    _nTemporaryPrimaryProjectRefCount = 0;
                }
            }
        }

        public string LoadSystemPlaceholderLibrary(string stPlaceholderName, string stDefaultResolution, int nProjectHandle, Guid applicationObjectGuid, Guid resolverGuid, bool bLinkAll)
        {
            return LoadPlaceholderLibrary(stPlaceholderName, stDefaultResolution, nProjectHandle,
                                          applicationObjectGuid, resolverGuid, true, bLinkAll);
        }
        #endregion

        #region ILibFileLoader3
        /// <summary>
        /// Records the effective libraries of the library manager's direct items under its parent
        /// object, diffs them with the previous record and queues a LibrarySetChanged event for the
        /// idle handler. Only library managers of the primary project are tracked.
        /// </summary>
        internal void UpdateLibrariesPerApplication(ILibraryResolutionContext ctx, ILibManObject lmo)
        {
            if (lmo?.MetaObject == null) return;
            if (APEnvironment.Engine.Projects.PrimaryProject == null) return;

            int _projectHandle = lmo.MetaObject.ProjectHandle;
            if (_projectHandle != APEnvironment.Engine.Projects.PrimaryProject.Handle)
                return;     // Operation only executed for primary project, ignoring compiled libraries

            // The library manager's parent object guid is the key of the stored set.
            Guid _appObjectGuid = lmo.MetaObject.ParentObjectGuid;

            var currentLibraries = new HashSet<string>();
            foreach (var item in lmo.GetAllLibraries(bRecurse: false))
            {
                string effectiveLibraryResolution;
                // Resolved display names, not item names, are compared, so a change of a
                // placeholder's resolution shows up as one removed and one added library.
                if (item is IManagedLibManItem2 mmi2 && mmi2.GetManagedLibrary(ctx) != null)
                    effectiveLibraryResolution = mmi2.GetManagedLibrary(ctx).DisplayName;
                else if (item is IManagedLibManItem mmi && mmi.ManagedLibrary != null)
                    effectiveLibraryResolution = mmi.ManagedLibrary.DisplayName;
                else if (item is IPlaceholderLibManItem placeholder && placeholder.EffectiveResolution!=null)
                    effectiveLibraryResolution = placeholder.EffectiveResolution.DisplayName;
                else
                    effectiveLibraryResolution = null;

                if (effectiveLibraryResolution!=null)
                    currentLibraries.Add(effectiveLibraryResolution);
            }

            _librariesPerApplication.TryGetValue(_appObjectGuid, out var previousLibraries);
            if (previousLibraries == null)
                previousLibraries = new HashSet<string>();

            _librariesPerApplication[_appObjectGuid] = currentLibraries;

            // Example: previous {A, B} and current {B, C} give added [C], removed [A] and all [B,
            // C]; an event is queued even when both lists are empty.
            var addedLibraries = currentLibraries.Where(lib => !previousLibraries.Contains(lib)).ToArray();
            var removedLibraries = previousLibraries.Where(lib => !currentLibraries.Contains(lib)).ToArray();
            var allLibraries = _librariesPerApplication[_appObjectGuid].ToArray();

            var evArgs = new LibrarySetChangedEventArgs(_projectHandle, _appObjectGuid, addedLibraries, removedLibraries, allLibraries);
            _pendingLibrarySetChangeEvents.Enqueue(evArgs);
        }

        /// <summary>
        /// Combines the events queued between idle passes into one per project and parent object,
        /// keeping the net additions and removals.
        /// </summary>
        private class LibSetChangeEventMerger
        {
            private readonly LDictionary<Tuple<int, Guid>, LibrarySetChangedEventArgs> m_dict;

            public LibSetChangeEventMerger()
            {
                m_dict = new LDictionary<Tuple<int, Guid>, LibrarySetChangedEventArgs>();
            }
            public void Add(LibrarySetChangedEventArgs evArgs)
            {
                Tuple<int, Guid> key = new Tuple<int, Guid>(evArgs.ProjectHandle, evArgs.AppObjectGuid);
                if (m_dict.TryGetValue(key, out var evArgsOld))
                {
                    m_dict[key] = Merge(evArgsOld, evArgs);
                    return;
                }
                m_dict.Add(key, evArgs);
            }
            public IEnumerable<LibrarySetChangedEventArgs> GetMergedArgs()
            {
                return m_dict.Values;
            }
            /// <summary>
            /// Additions and removals cancel out across events. Example: old added {A} and removed
            /// {B}, new added {B} and removed {C}. B leaves the removed set instead of being added,
            /// and C, not being in the added set, joins the removed set. The result is added {A},
            /// removed {C}, with the current list taken from the newer event.
            /// </summary>
            private static LibrarySetChangedEventArgs Merge(LibrarySetChangedEventArgs evArgsOld, LibrarySetChangedEventArgs evArgsNew)
            {
                Debug.Assert(
                    evArgsOld.ProjectHandle == evArgsNew.ProjectHandle &&
                    (evArgsOld.AppObjectGuid == evArgsNew.AppObjectGuid));
                var addedLmis = new LHashSet<string>(evArgsOld.AddedLibraries);
                var removedLmis = new LHashSet<string>(evArgsOld.RemovedLibraries);

                foreach (string name in evArgsNew.AddedLibraries)
                {
                    Debug.Assert(!addedLmis.Contains(name));
                    if (!removedLmis.Remove(name))
                        addedLmis.Add(name);

                }

                foreach (string name in evArgsNew.RemovedLibraries)
                {
                    Debug.Assert(!removedLmis.Contains(name));
                    if (!addedLmis.Remove(name))
                        removedLmis.Add(name);
                }
                return new LibrarySetChangedEventArgs(evArgsOld.ProjectHandle, evArgsOld.AppObjectGuid, addedLmis.ToArr(), removedLmis.ToArr(), evArgsNew.CurrentlyUsedLibraries);
            }
        }

        /// <summary>
        /// Drops the stored library set of a removed library manager's parent and queues an event
        /// listing all its libraries as removed; nothing is queued if none were recorded.
        /// </summary>
        private void RemoveLibrariesPerApplication(int projectHandle, Guid appObjectGuid)
        {
            _librariesPerApplication.TryGetValue(appObjectGuid, out var ofs);
            _librariesPerApplication.Remove(appObjectGuid);
            if (ofs == null)
                return;

            string[] librariesBeforeRemoval = ofs as string[] ?? ofs.ToArray();
            if (!librariesBeforeRemoval.Any())
                return;

            var evArgs = new LibrarySetChangedEventArgs(projectHandle, appObjectGuid, new string[] { }, librariesBeforeRemoval.ToArray(), new string[] { });
            _pendingLibrarySetChangeEvents.Enqueue(evArgs);
        }

        public event EventHandler<LibrarySetChangedEventArgs> LibrarySetChanged;

        /// <summary>
        /// The message category is re-checked before subscribers are notified.
        /// </summary>
        protected virtual void OnLibrarySetChanged(LibrarySetChangedEventArgs e)
        {
            UpdateLibManObjectMessageCategory();
            LibrarySetChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Last effective library names per parent object of a primary-project library manager,
        /// used to compute LibrarySetChanged diffs.
        /// </summary>
        private readonly LDictionary<Guid, IEnumerable<string>> _librariesPerApplication = new LDictionary<Guid, IEnumerable<string>>();
        /// <summary>
        /// Events waiting for the next idle pass, where they are merged and raised.
        /// </summary>
        private readonly LQueue<LibrarySetChangedEventArgs> _pendingLibrarySetChangeEvents = new LQueue<LibrarySetChangedEventArgs>();
        #endregion

        #region IParseTreeStreamProvider
        /// <summary>
        /// Maps the changed file back to its loaded project and treats the change like a repository
        /// change, passing the project Id as the display name.
        /// </summary>
        private void OnFileReferenceDataChanged(object sender, FileReferenceEventArgs e)
        {
            // get project by file reference
            string stPath = e.FileReference.GetAbsolutePath(false);
            int nProjectHandle = GetProjectHandle(stPath);
            IProject project = nProjectHandle != -1 ? APEnvironment.Engine.Projects.GetProjectByHandle(nProjectHandle) : null;
            if (project == null)
                return;
            HandleRepositoryChange(stPath, project.Id);
        }

        /// <summary>
        /// Returns the compiled library's language model stream, decrypted if licensed, or null
        /// when the project is unknown or reading fails for any reason, a missing license included.
        /// </summary>
        public Stream GetLanguageModelStreamOfCompiledLibrary(int projectHandle)
        {
            IProject project = APEnvironment.Engine.Projects.GetProjectByHandle(projectHandle);
            if (project == null)
                return null;
            try
            {
                string stAuxName = "__languagemodel.auxiliary";
                if (CompiledLibrarySupportsLateLoadingOfParseTree(project.Handle))
                    stAuxName = "__languagemodel2.auxiliary";

                return GetLmmStream(projectHandle, project.Id, Path.GetFileNameWithoutExtension(stAuxName));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the stream of the per-object entry named after the object guid with .ilm, or
        /// null on any failure; the caller owns the stream.
        /// </summary>
        public Stream GetParseTreeStreamOfCompiledLibraryPOU(int projectHandle, Guid objectGuid)
        {
            IProject project = APEnvironment.Engine.Projects.GetProjectByHandle(projectHandle);
            if (project == null)
                return null;
            try
            {
                return GetLmmStream(projectHandle, project.Id, string.Format("{0}.ilm", objectGuid));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Looks for the entry __languagemodel2, i.e. the auxiliary name without its .auxiliary
        /// suffix, which is the same key the load code reads.
        /// </summary>
        public bool CompiledLibrarySupportsLateLoadingOfParseTree(int projectHandle)
        {
            return APEnvironment.ObjectMgr.ExistsAuxiliaryFileEntry(projectHandle, "__languagemodel2.auxiliary".Replace(".auxiliary", ""));
        }
        #endregion

        #region IPlaceholderResolver
        public ILibraryResolutionContext CreateResolutionContext()
        {
            return new LibraryResolutionContext();
        }

        public string ResolvePlaceholderLibrary(int projectHandle, Guid appObjectGuid, string placeholderName, string defaultResolution, bool considerRedirection, Guid resolverGuid, out string resolutionInfo, out bool hasBeenRedirected)
        {
            return ResolvePlaceholderLibrary(projectHandle, appObjectGuid, placeholderName, defaultResolution, considerRedirection, resolverGuid, out resolutionInfo, out hasBeenRedirected, out _);
        }

        /// <summary>
        /// Resolves a placeholder with the resolver chosen by guid, using the richest interface it
        /// implements; old-style resolvers receive the target settings of the application's parent
        /// device. Unless the resolver is the mapping resolver itself, a non-empty result is then
        /// passed through the mapping resolver as both name and default.
        /// resultWithPreservedAsterisk comes from ILibraryPlaceholderResolution4 when available and
        /// otherwise equals the returned value. Any exception yields null.
        /// </summary>
        public string ResolvePlaceholderLibrary(int projectHandle, Guid appObjectGuid, string placeholderName, string defaultResolution, bool considerRedirection, Guid resolverGuid, out string resolutionInfo, out bool hasBeenRedirected, out string resultWithPreservedAsterisk)
        {
            resolutionInfo = Strings.ResolutionInfoUnknown;
            hasBeenRedirected = false;
            resultWithPreservedAsterisk = null;
            try
            {
                string resultOnlyRelevantForMappingResolver;

                object res = Common.GetResolver(resolverGuid);

                string resultWithoutProcessingAsterisk;
                if (res is ILibraryPlaceholderResolution resOld)
                {
                    IDeviceIdentification devIdent = Common.GetDeviceIdentification(Common.GetParentDeviceObject(projectHandle, appObjectGuid));
                    ITargetSettings tss = (devIdent != null) ? APEnvironment.TargetSettingsMgr.Settings.GetTargetSettingsById(devIdent) : null;
                    if (resOld is ILibraryPlaceholderResolution4 resinfo)
                        resultWithoutProcessingAsterisk = resinfo.ResolvePlaceholder(tss, appObjectGuid, placeholderName, defaultResolution, considerRedirection, out resultOnlyRelevantForMappingResolver, out resolutionInfo, out hasBeenRedirected, out resultWithPreservedAsterisk);
                    else if (resOld is ILibraryPlaceholderResolution3 res3)
                        resultWithoutProcessingAsterisk = res3.ResolvePlaceholder(tss, appObjectGuid, placeholderName, defaultResolution, considerRedirection, out resultOnlyRelevantForMappingResolver, out resolutionInfo, out hasBeenRedirected);
                    else
                        resultWithoutProcessingAsterisk = resOld.ResolvePlaceholder(tss, placeholderName, defaultResolution, out resultOnlyRelevantForMappingResolver);
                }
                else if (res is ILibraryPlaceholderResolutionEx resnew)
                {
                    if (resnew is ILibraryPlaceholderResolutionEx2 resnew2)
                        resultWithoutProcessingAsterisk = resnew2.ResolvePlaceholder(appObjectGuid, placeholderName,
                            defaultResolution, out resultOnlyRelevantForMappingResolver, out resolutionInfo);
                    else
                        resultWithoutProcessingAsterisk = resnew.ResolvePlaceholder(appObjectGuid, placeholderName,
                            defaultResolution, out resultOnlyRelevantForMappingResolver);
                }
                else
                    resultWithoutProcessingAsterisk = null;

                // The mapping resolver's resolution info replaces the first resolver's only when
                // it is not null.
                if (resolverGuid != MappingResolution.TypeGuid && !string.IsNullOrEmpty(resultWithoutProcessingAsterisk))
                {
                    ILibraryPlaceholderResolutionEx mappingResolver = Common.GetResolver(MappingResolution.TypeGuid) as ILibraryPlaceholderResolutionEx;
                    Debug.Assert(mappingResolver != null);
                    if (mappingResolver is ILibraryPlaceholderResolutionEx2 mappingResolver2)
                    {
                        resultWithoutProcessingAsterisk = mappingResolver2.ResolvePlaceholder(appObjectGuid, resultWithoutProcessingAsterisk,
                            resultWithoutProcessingAsterisk, out resultOnlyRelevantForMappingResolver, out var tmpResolutionInfo);
                        if (tmpResolutionInfo != null)
                            resolutionInfo = tmpResolutionInfo;
                    }
                    else
                        resultWithoutProcessingAsterisk = mappingResolver.ResolvePlaceholder(appObjectGuid, resultWithoutProcessingAsterisk,
                            resultWithoutProcessingAsterisk, out resultOnlyRelevantForMappingResolver);
                }
                resultWithPreservedAsterisk = resultWithPreservedAsterisk ?? resultWithoutProcessingAsterisk;
                return resultWithoutProcessingAsterisk;
            }
            catch
            {
                resultWithPreservedAsterisk = null;
                return null;
            }
        }


        /// <summary>
        /// True only when the resolver implements ILibraryPlaceholderResolution4 and reports the
        /// name as a device placeholder for the target settings of the application's parent device;
        /// any exception gives false.
        /// </summary>
        public bool IsDevicePlaceholder(int projectHandle, Guid appObjectGuid, string placeholderName, Guid resolverGuid)
        {
            try
            {
                var resolver = Common.GetResolver(resolverGuid) as ILibraryPlaceholderResolution4;
                if (resolver != null)
                {
                    IDeviceIdentification devIdent = Common.GetDeviceIdentification(Common.GetParentDeviceObject(projectHandle, appObjectGuid));
                    ITargetSettings tss = (devIdent != null) ? APEnvironment.TargetSettingsMgr.Settings.GetTargetSettingsById(devIdent) : null;
                    return resolver.IsDevicePlaceholder(tss, appObjectGuid, placeholderName);
                }
                else
                    return false;
            }
            catch
            {
                return false;
            }
        }

        public Guid DefaultPlaceholderResolverTypeGuid
        {
            get { return PlaceholderResolution.TypeGuid; }
        }

        /// <summary>
        /// Sets a redirection for the placeholder only when it does not resolve without one. A
        /// proposal containing '*' is first turned into a concrete installed display name, and if
        /// none is found the method returns false. Either way, the placeholder's item, searched
        /// recursively under its '#' item name, then has its unbound placeholders resolved. Returns
        /// whether the redirection was set.
        /// </summary>
        public bool ProposeUnboundPlaceholderResolution(int projectHandle, Guid appObjectGuid, string placeholderName, string proposedResolution)
        {
            Guid libManObjectGuid = (appObjectGuid == Guid.Empty) ? GetTopLevelLibMan(projectHandle) : GetApplicationLibMan(projectHandle, appObjectGuid);
            if (libManObjectGuid == Guid.Empty)
                return false;

            bool proposalWasAdopted;
            if (string.IsNullOrEmpty(ResolvePlaceholderLibrary(projectHandle, appObjectGuid, placeholderName, proposedResolution, false, DefaultPlaceholderResolverTypeGuid, out _, out _)))
            {
                if (proposedResolution.Contains("*"))
                {
                    var repository2 = APEnvironment.ManagedLibraryMgr as IManagedLibraryManager8;
                    Debug.Assert(repository2 != null);

                    var library2 = repository2.FindLibrary(null, proposedResolution, out _);
                    if (library2 != null)
                        proposedResolution = library2.DisplayName;
                    else
                        return false;
                }

                IMetaObject mo = null;
                try
                {
                    mo = APEnvironment.ObjectMgr.GetObjectToModify(projectHandle, libManObjectGuid);
                    ILibManObject5 lmo = mo.Object as ILibManObject5;
                    if (lmo == null)
                        return false;

                    lmo.PlaceholderRedirection.SetRedirectedPlaceholderResolution(placeholderName, proposedResolution);
                }
                finally
                {
                    if (mo != null)
                    {
                        APEnvironment.ObjectMgr.SetObject(mo, true, null);
                    }
                }
                proposalWasAdopted = true;
            }
            else
            {
                proposalWasAdopted = false;
            }

            // Even if no redirection was there to set, resolve inheritance tree.
            // E.g., there might be unspecified unbound library references below this library.
            ILibManItem libManItem = FindLibraryInLibMan(projectHandle, libManObjectGuid, "#" + placeholderName, true);
            // Does nothing when the '#'-prefixed item is not found, because the internal overload
            // returns on null.
            this.ResolveUnboundPlaceholdersRecursively(projectHandle, libManObjectGuid, libManItem, null);

            return proposalWasAdopted;
        }

        /// <summary>
        /// Entry point for auto-resolving unbound placeholders below one library item. While the
        /// AccessingProjects stage is active, the request is stored in _delayedPlaceholders unless
        /// an equal one is already listed, and it is replayed when the stage ends. Otherwise it
        /// runs now with a fresh processed-name set.
        /// </summary>
        internal void ResolveUnboundPlaceholdersRecursively(int projectHandle, Guid objectGuid, ILibManItem lmi, HashSet<string> filter)
        {
            // first of all, skip if library manager item is not available
            if (lmi == null)
                return;

            if (_updateStage != UpdateEnvironmentStage.Completed && _delayedPlaceholders != null)
            {
                // if a compiler version update process is running and it is not the last stage, store them
                // place placeholder to list, if it is not there already
                PlaceholderResolutionItem item = new PlaceholderResolutionItem(projectHandle, objectGuid, lmi, filter);
                if (!_delayedPlaceholders.Contains(item))
                    _delayedPlaceholders.Add(item);

                // process it later
                return;
            }

            // if we get here, no updater is running currently, so proceed as normal
            ResolveUnboundPlaceholdersRecursively(APEnvironment.ObjectMgr.GetObjectToRead(projectHandle, objectGuid),
                lmi.Id, new HashSet<string>(), filter);
        }

        /// <summary>
        /// Loads the item found by id, then sets a redirection for each unresolved, non-optional
        /// placeholder among its dependencies that has exactly one newest candidate, and recurses
        /// into every dependency. Library names already visited are skipped, which also stops
        /// cycles. A null filter considers all candidates; with a filter, only listed placeholders
        /// are considered, and only candidates flagged AutoResolveUnbound.
        /// </summary>
        private static void ResolveUnboundPlaceholdersRecursively(IMetaObject moToRead, long itemId, HashSet<string> processedLibraryNames, HashSet<string> filterForAutoResolveUnbound)
        {
            ILibManItem lmi = (moToRead.Object as ILibManObject)?.Find(itemId);
            if (lmi == null)
                return;

            if (!processedLibraryNames.Contains(lmi.Name))
            {
                processedLibraryNames.Add(lmi.Name);
                try
                {
                    lmi.Load();

                }
                catch { }

                var dependencies = lmi.GetDependencies();
                if (dependencies != null)
                {
                    IMetaObject mo = null;
                    try
                    {
                        // Resolve all unbound placeholders that were flagged with "AutoResolveUnbound".
                        foreach (var bunch in dependencies.Where(d => d is IPlaceholderLibManItem4 && string.IsNullOrEmpty(((IPlaceholderLibManItem4)d).EffectiveResolutionIgnoreRedirection)
                            && !ExtendedLibManItemAttributes.CreateFromItem(d).Optional))
                        {
                            string placeholder = ((IPlaceholderLibManItem)bunch).PlaceholderName;
                            string[] newestCandidates = null;
                            if (filterForAutoResolveUnbound == null)
                                newestCandidates = FindNewestCandidatesForPlaceholder(placeholder);
                            else if (filterForAutoResolveUnbound.Contains(placeholder))
                                newestCandidates = FindNewestCandidatesForPlaceholder(placeholder)?.Where(displayName => IsSuitableForAutoResolveUnbound(displayName)).ToArray();

                            // Zero or several candidates leave the placeholder unbound; e.g. two
                            // vendors each offering a library for the placeholder give two
                            // candidates and no redirection.
                            if (newestCandidates != null && newestCandidates.Length == 1)
                            {
                                // The library manager is opened for modification once, on the
                                // first redirection, and stored in finally.
                                if (mo == null)
                                    mo = APEnvironment.ObjectMgr.GetObjectToModify(moToRead.ProjectHandle, moToRead.ObjectGuid);

                                var lmo = mo.Object as ILibManObject5;
                                lmo?.PlaceholderRedirection.SetRedirectedPlaceholderResolution(
                                    placeholder, newestCandidates[0]);
                            }
                        }
                    }
                    finally
                    {
                        if (mo != null && mo.IsToModify)
                        {
                            APEnvironment.ObjectMgr.SetObject(mo, true, null);
                            // After storing, the read copy is fetched again, so the recursion
                            // below reads the updated object.
                            moToRead = APEnvironment.ObjectMgr.GetObjectToRead(moToRead.ProjectHandle, moToRead.ObjectGuid);
                        }
                    }

                    foreach (ILibManItem item in dependencies)
                        ResolveUnboundPlaceholdersRecursively(moToRead, item.Id, processedLibraryNames, filterForAutoResolveUnbound);
                }
            }
        }

        /// <summary>
        /// True only when the installed library's project information has AutoResolveUnbound set to
        /// boolean true; lookup failures give false.
        /// </summary>
        private static bool IsSuitableForAutoResolveUnbound(string displayName)
        {
            try
            {
                var lm = APEnvironment.ManagedLibraryMgr.FindLibrary(displayName, out var repos);
                if (lm?.ProjectInfo?.GetValue("AutoResolveUnbound") is bool b && b)
                    return true;
            }
            catch
            {
                // Do not allow this method to fail
            }
            return false;
        }

        internal static string[] FindNewestCandidatesForPlaceholder(string placeholder)
        {
            Dictionary<string, Version> candidateBases = new Dictionary<string, Version>();
            foreach (var ml in ((IManagedLibraryManager)APEnvironment.ManagedLibraryMgr).GetAllLibraries(true))
            {
                try
                {
                    var targetRawValue = ml.ProjectInfo?.GetValue("Placeholder");
                    if (targetRawValue is string targetValue && targetValue == placeholder
                        && Common.ParseDisplayName(ml.DisplayName, out var title, out var version, out var company)
                        && version is ExactVersion)
                    {
                        string mlBaseString = $"{title}, * ({company})";
                        candidateBases.TryGetValue(mlBaseString, out var newestVersionInDictForCurrBase);
                        if (newestVersionInDictForCurrBase == null || newestVersionInDictForCurrBase < ((ExactVersion)version).ToVersion())
                            candidateBases[mlBaseString] = ((ExactVersion)version).ToVersion();
                    }
                }
                catch
                {
                    // Do not allow this method to fail
                }
            }
            var proposals = new List<string>();
            foreach (var candBase in candidateBases)
            {
                var displayName = candBase.Key;
                var targetVersion = candBase.Value;
                string newProposal = displayName.Replace("*", targetVersion.ToString());
                proposals.Add(newProposal);
            }
            proposals.Sort();
            return proposals.ToArray();
        }

        /// <summary>
        /// Called before the project closes, so a count of one means this project is the last one
        /// with this Id and its language model can be removed.
        /// </summary>
        private static void RemoveLanguageModelOfProjectIfUnused(string projectId)
        {
            if (APEnvironment.Engine.Projects.Projects.Count(p => p.Id==projectId) <= 1)
            {
                // We are removing the last instance of this project file -> delete the LMM
                APEnvironment.LanguageModelMgr.RemoveLanguageModelOfProject(projectId);
            }
        }

        /// <summary>
        /// Explicit interface form taking a list; the list is copied into a HashSet before
        /// delegating.
        /// </summary>
        void ILibraryLoader15.ResolveUnboundPlaceholdersRecursively(int projectHandle, Guid objectGuid, ILibManItem lmi, IList<string> filter)
        {
            ResolveUnboundPlaceholdersRecursively(projectHandle, objectGuid, lmi, filter == null ? null : new HashSet<string>(filter));
        }
        #endregion
    }
    #endregion
}
