/*
 * Connects the host application's project, object, command, option and online events to an FDT
 * runtime frame that hosts DTMs. The public constructor only subscribes to
 * AllSystemInstancesCreated. When that fires, Initialize sets up access control for the primary
 * project, loads the device-description factories, patches and starts the runtime frame, and
 * records the installed DTM ProgIDs from the catalog; the handler then subscribes to the host
 * events. The handlers share the FDT project handle, the maps from device and DTM ids to frame
 * projects and object guids, the dialog-suppression flag, and option flags that OnOptionChanged
 * refreshes. Logout and state handlers set running DTMs offline, renaming copies the object name
 * into the DTM tag, and adding a DTM device is cancelled when the instance limit is permanently
 * exhausted.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.FdtCommunicationManager;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.NavigatorControl;
using PELTELOR.ElreVia.Controls;
using OEMFDTContainer;
using OEMFDTContainer.Runtime;
using DTMCatalogData = OEMFDTContainer.Runtime.DTMCatalogData;
using OEMFDTContainer.Runtime.Callbacks;

#pragma warning disable 168
#pragma warning disable 414
#pragma warning disable 1591

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// FdtIntegration Component
    /// </summary>
    [SystemInterface("PELTELOR.ElreVia.FdtIntegration.IFdtIntegration")]
    [TypeGuid("{F62D07D8-F938-4b83-B63A-C268291B40C9}")]
    public partial class FdtIntegration : IFdtIntegration, IFdtIntegration2, IFdtIntegration3, IFdtIntegration4, IFdtIntegration5, IFdtIntegration6, IEnvironment, IEnvironmentGui2, IEnvironmentGui, ILogEventListener, IDBAdapter, IDtmImportExport
    {
        #region local members

        /// <summary>
        /// Created at most once by Initialize; the RuntimeFrame property calls Initialize before
        /// returning it, so readers of the property get the frame lazily.
        /// </summary>
        private RuntimeFrame _runtimeFrame; //FDT Runtime framework object

        // The FDT communication manager handles FDT system parameters updates and online data transfers.
        private IFdtCommunicationManager _commMgr;

        //storage of project records (beware: project record contain the project handle, so project records must be invalidated after switching projects)
        private Dictionary<Guid, IProjectRecord> _projectRecords = new Dictionary<Guid, IProjectRecord>(); // onlineapplication objectguid to FDT project record
        /// <summary>
        /// The logout handlers return early when the top-level device has no entry here, so DTMs of
        /// unregistered devices are never set offline by them.
        /// </summary>
        private Dictionary<Guid, IFrameProject> _frameProjects = new Dictionary<Guid, IFrameProject>(); // top-level device objectguid to FDT framework project
        
        /// <summary>
        /// Keyed by IDTMListItem.DTMID. The logout loops index it directly, so a DTM id with no
        /// entry throws KeyNotFoundException, which the per-DTM catch in those loops swallows.
        /// </summary>
        private Dictionary<string, Guid> _dtmIdToObjectGuid = new Dictionary<string, Guid>();
        private DTMCatalogRecord _dtmCatalogRecord = new DTMCatalogRecord();
        /// <summary>
        /// Set by OnCommandExecuting and reset to Guid.Empty by OnCommandExecuted, so it holds a
        /// command guid only while that command runs.
        /// </summary>
        private Guid _executingCommand = Guid.Empty;
        private AccessControl _accessControl = null;
        /// <summary>
        /// Set true by the silent constructor, by OnApplicationStateChanged for Running, Stopping
        /// and Logout, and around each download in OnBeforeApplicationLogin, whose finally resets
        /// it to false rather than to its previous value.
        /// </summary>
        private bool _bSuppressDialogs = false;
        private MessedUpTopologyResolver _topologyResolver;
        /// <summary>
        /// Obtained in Initialize only once a primary project is open; OnCommandExecuted clears its
        /// stack after Edit.Delete.
        /// </summary>
        private IUndoManager4 _undoManager = null;
        private bool _bCloseDtmFunctionsWithEditor = false;
        private bool _bCreateTempDevdescFiles = false;
        private bool _bUseFdtUserManagement = false;
        /// <summary>
        /// This and the other option flags are overwritten from FdtOptionHelper each time the FDT
        /// option key changes.
        /// </summary>
        private bool _bDownloadDtmsBeforeLogin = false;
        private bool _bSetDtmsOfflineAfterLogout = false;
        private bool _bEnableDtmErrorPopups = false;
        private bool _bDtmImportIsInProgress = false;
        private bool _bDownloadSuccess = false;
        private Guid _pendingDeviceObjectGuid = Guid.Empty;
        private Guid _pendingCommDtmObjectGuid = Guid.Empty;
        private string _pendingDtmID = string.Empty;
        private List<Guid> _dtmGuidsToCopy = new List<Guid>();
        private List<Guid> _dtmGuidsToPaste = new List<Guid>();
        /// <summary>
        /// Filled in Initialize with the ProgID of each DTM returned by the catalog query; entries
        /// are appended, not replaced.
        /// </summary>
        private List<string> _installedDtms = new List<string>();
        /// <summary>
        /// OnBeforeApplicationLogin offers a download only for DTMs of the frame project whose ids
        /// appear in this list.
        /// </summary>
        private List<string> _editedDtms = new List<string>();
        private bool _bInProjectClosing = false;
        /// <summary>
        /// Mirrors the primary project's Dirty flag through DirtyChanged, and is reset to false
        /// whenever a new primary project becomes current.
        /// </summary>
        private bool _bIsDirtyProject = false;
        private List<Guid> _pendingFrameProjectGuids = new List<Guid>();
        private MovableDtmsStorage _movableDtmsStorage = new MovableDtmsStorage();
        private DtmFunctionStorage _dtmFunctionStorage = new DtmFunctionStorage();
        private List<Guid> _removingDtmObjectGuids = new List<Guid>();
        private List<Guid> _pastingDtmObjectGuids = new List<Guid>();

        //event handlers
        private DtmParamChangedEventHandler _dtmParamChangedHandler;
        private DtmEditorClosedEventHandler _dtmEditorClosedHandler;
        private AddingDtmFunctionEventHandler _addingDtmFunctionHandler;
        private DtmStateChangedEventHandler _dtmStateChangedHandler;
        private DtmParameterTransferEventHandler _dtmParameterTransferHandler;
        private DtmFoundDuringCatalogUpdateEventHandler _dtmFoundDuringCatalogUpdateHandler;
        private InstalledDtmsChangedEventHandler _installedDtmsChangedHandler;

        //stored options, user configurable
        private int _nFdtProjectHandle = -1;
        /// <summary>
        /// Defaults to true; only the silent constructor turns it off before any option change
        /// arrives.
        /// </summary>
        private bool _bIsVerboseMode = true;
        private bool _bOpenDefaultDtmFuncWithEditor = true;

        //Dialog users-events
        string _stDtmIsInParameterChanging = string.Empty;
        /// <summary>
        /// Holds the device guid while RenameDtm runs and is reset to Guid.Empty in its finally
        /// block, even when the rename fails.
        /// </summary>
        Guid _guidDtmIsInRenaming = Guid.Empty;

        #endregion

        #region constructors

        /// <summary>
        /// standard constructor, subscribes Singleton.AllSystemInstancesCreated event
        /// </summary>
        public FdtIntegration()
        {
            // Initialize reads SystemInstances.Engine, ObjectMgr and the project list, so it is
            // deferred until the component manager reports that every system instance exists.
            ComponentManager.Singleton.AllSystemInstancesCreated += new EventHandler(Singleton_AllSystemInstancesCreated);
        }

        /// <summary>
        /// The FDT integration system instance.
        /// </summary>
        internal static FdtIntegration Singleton
        {
            // Resolved through FdtHelper on each access instead of a static field.
            get { return FdtHelper.GetFdtIntegration(); }
        }

        /// <summary>
        /// Starts the FDT frame once every system instance exists.
        /// </summary>
        void Singleton_AllSystemInstancesCreated(object sender, EventArgs e)
        {
            // Initialize runs before any subscription, so the runtime frame and access control
            // exist before the first object or project event arrives.
            Initialize();
            IObjectManager objectMgr = SystemInstances.ObjectMgr;
            objectMgr.ObjectAdding += OnObjectAdding;
            objectMgr.ObjectAdded += OnObjectAdded;
            objectMgr.ObjectLoaded += OnObjectLoaded;
            objectMgr.ObjectModified += OnObjectModified;
            objectMgr.ObjectRemoving += OnObjectRemoving;
            objectMgr.ObjectRenamed += OnObjectRenamed;
            // Project-load completion, command tracking and logout handling are hooked only when
            // the manager implements the extended interface; otherwise those handlers never run.
            if (objectMgr is IObjectManager6 objectMgr6)
                objectMgr6.ProjectLoadFinished += OnProjectLoadFinished;
            SystemInstances.Engine.Projects.PrimaryProjectSwitched += OnPrimaryProjectSwitched;
            SystemInstances.OptionStorage.OptionChanged += OnOptionChanged;
            if (SystemInstances.Engine.CommandManager is ICommandManager3 commandMgr)
            {
                commandMgr.CommandExecuting += OnCommandExecuting;
                commandMgr.CommandExecuted += OnCommandExecuted;
            }
            if (SystemInstances.OnlineMgr is IOnlineManager5 onlineMgr)
            {
                onlineMgr.AfterApplicationLogout += OnAfterApplicationLogout;
                onlineMgr.AfterDeviceLogout += OnAfterDeviceLogout;
            }
        }

        /// <summary>
        /// Recording the guid lets OnCommandExecuted tell which command has just finished.
        /// </summary>
        void OnCommandExecuting(object sender, CommandExecutingEventArgs e)
        {
            _executingCommand = e.CommandGuid;
        }

        void OnCommandExecuted(object sender, CommandExecutedEventArgs e)
        {
            //with Edit.Delete we would need to kill the undo stack, also command bindings for undo / redo are reactivated at this point
            if (_executingCommand == FdtConstants.GUID_CMD_EDIT_DELETE && _undoManager != null)
            {
                _undoManager.Clear();
            }

            // Reset so that a later command is not mistaken for Edit.Delete.
            _executingCommand = Guid.Empty;
        }

        /// <summary>
        /// Initializes immediately instead of waiting for AllSystemInstancesCreated and subscribes
        /// to no host events; silent mode also suppresses dialogs and turns off verbose mode.
        /// </summary>
        public FdtIntegration(bool bSilent)
        {
            if (bSilent)
            {
                _bSuppressDialogs = true;
                _bIsVerboseMode = false;
            }
            Initialize();
        }

        void OnPrimaryProjectSwitched(IProject oldProject, IProject newProject)
        {
            // Detaching from the old project keeps _bIsDirtyProject fed only by the current
            // primary project.
            if (oldProject != null)
                oldProject.DirtyChanged -= OnPrimaryProjectDirtyChanged;

            if (newProject != null)
            {
                // Replaces the access control when the new project has a different handle; see
                // InitializeAccessControl.
                InitializeAccessControl(newProject.Handle);
                _bIsDirtyProject = false;
                newProject.DirtyChanged += OnPrimaryProjectDirtyChanged;
            }

            // Re-arms the incompatible-topology warning so that it can be shown again for the new
            // project.
            FdtHelper.WarnUserOfIncompatibleTopology = true;
        }

        void OnPrimaryProjectDirtyChanged(IProject project)
        {
            _bIsDirtyProject = project.Dirty;
        }

        #endregion
            
        #region methods

        void OnOptionChanged(object sender, OptionEventArgs e)
        {
            // Only changes under the FDT option key are handled; all flags are reread together
            // rather than just the changed value.
            if (e.OptionKey.Name != null && e.OptionKey.Name == FdtOptionHelper.FDT_KEY)
            {
                _bCloseDtmFunctionsWithEditor = FdtOptionHelper.CloseDtmFunctionsWithEditor;
                _bCreateTempDevdescFiles = FdtOptionHelper.CreateTempDevdescFiles;
                _bIsVerboseMode = FdtOptionHelper.VerboseMode;
                _bUseFdtUserManagement = FdtOptionHelper.UseFdtUserManagement;
                _bDownloadDtmsBeforeLogin = FdtOptionHelper.DownloadDtmsBeforeLogin;
                _bSetDtmsOfflineAfterLogout = FdtOptionHelper.SetDtmsOfflineAfterLogout;
                _bEnableDtmErrorPopups = FdtOptionHelper.EnableDtmErrorPopups;
                _bOpenDefaultDtmFuncWithEditor = FdtOptionHelper.OpenDefaultDtmFuncWithEditor;
                // Instance limits are copied only while no primary project is open, so a change
                // made with a project open does not reach DtmInstanceController until an option
                // change occurs with no project open.
                if (SystemInstances.Engine != null && SystemInstances.Engine.Projects.PrimaryProject == null)  // only on start page
                { 
                    DtmInstanceController.RestrictDtmInstanceCount = FdtOptionHelper.RestrictDtmInstanceCount;
                    DtmInstanceController.NumberOfDtmInstancesAllowed = FdtOptionHelper.MaxNumberOfDtms;
                    DtmInstanceController.MinimumFreeMemory = FdtOptionHelper.MinMemory;
                }

                // Group data is refreshed only when FDT user management is enabled and access
                // control exists for the current project.
                if (_accessControl != null && _bUseFdtUserManagement)
                    _accessControl.UpdateGroups();
            }
        }

        /// <summary>
        /// Subscribed to AccessControl.UserChanged by InitializeAccessControl; it forwards the new
        /// user to the runtime frame, so the frame must already exist when the event fires.
        /// </summary>
        void ChangeUser(UserInformation newUser)
        {
            _runtimeFrame.UserInfo = newUser;
        }

        void InitializeAccessControl(int projectHandle)
        {
            // Access control is bound to one project handle, so a different handle disposes the
            // old instance before a new one is built.
            if (_accessControl != null && _accessControl.ProjectHandle != projectHandle)
            {
                _accessControl.Dispose();
                _accessControl = null;
            }

            // A negative handle leaves _accessControl null, and no user-change subscription is
            // made.
            if (_accessControl == null && projectHandle >= 0)
            {
                _accessControl = new AccessControl(this);
                _accessControl.Init(projectHandle);
            }

            // The access control kept for the project passes user changes on to the runtime.
            // Removing before adding keeps exactly one ChangeUser subscription when this runs
            // more than once.
            if (_accessControl != null)
            {
                _accessControl.UserChanged -= ChangeUser;
                _accessControl.UserChanged += ChangeUser;
            }
        }

        /// <summary>
        /// Takes the frame configuration XML as text, rewrites the schema path, bulk-data and
        /// DTM-limit parts, and returns the new text. LoadXml is outside the try block, so
        /// malformed input throws to the caller, while a failure during rewriting returns the input
        /// unchanged.
        /// </summary>
        internal static string ConfigureRuntimeFrame(string stExistingConfig)
        {
            string result = string.Empty;
            string stFdtDirectory = FdtHelper.GetFdtDirectory();
            string stBulkDataDirectory = FdtHelper.GetBulkDataDirectory();

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, loading does not fetch external DTDs or entities referenced by the
            // document.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(stExistingConfig);

            try
            {
                XmlNodeList xmlList = xmlDoc.GetElementsByTagName("directorypaths");
                if (xmlList != null && xmlList.Count > 0)
                    xmlList[0].InnerXml = "<add key=\"FDTXMLSchemas\" value=\"" + stFdtDirectory + "\\FDT XML Schemas\" />";

                xmlList = xmlDoc.GetElementsByTagName("settings");
                if (xmlList != null && xmlList.Count > 0)
                {
                    string stRunningDtmLimit = "RunningDTMLimit\" value=\"";
                    // IndexOf returns -1 when the marker is absent, giving length minus one, so
                    // the test below passes only when the marker is found at an index above 0.
                    // Example: marker at index 10 with length 23 gives 33 > 23, so it is parsed; a
                    // marker at index 0 gives 23 and is skipped.
                    int actualPos = xmlList[0].InnerXml.IndexOf(stRunningDtmLimit) + stRunningDtmLimit.Length;
                    if (actualPos > stRunningDtmLimit.Length)
                    { 
                        stRunningDtmLimit = xmlList[0].InnerXml.Substring(actualPos);
                        // Cuts the remainder at the next quote, so a setting of value="50" yields
                        // the text 50.
                        stRunningDtmLimit = stRunningDtmLimit.Substring(0, stRunningDtmLimit.IndexOf("\""));
                        if(int.TryParse(stRunningDtmLimit, out actualPos))
                            DtmInstanceController.MaxNumberOfDtmInstancesConfigurable = actualPos - 1;  //To ensure that number of DTM instances will not exceed the maximum limit of frame application
                    }
                }
                xmlList = xmlDoc.GetElementsByTagName("dtmBulkData");
                if (xmlList != null && xmlList.Count > 0)
                    xmlList[0].InnerXml = "<add key=\"UseFixRootPath\" value=\"1\"/><add key=\"RootPath\" value=\"" + stBulkDataDirectory + "\" />";

                result = xmlDoc.InnerXml;
            }
            catch
            {
                // Any exception while rewriting returns the original text, so the frame still
                // starts with the unpatched configuration.
                return stExistingConfig;
            }

            return result;
        }

        internal void Initialize()
        {
            // Access control is built only when a primary project exists; failures are logged and
            // do not stop the frame from starting.
            if (_accessControl == null)
            {
                try
                {
                    if (SystemInstances.Engine.Projects.PrimaryProject != null)
                    {
                        InitializeAccessControl(SystemInstances.Engine.Projects.PrimaryProject.Handle);
                    }
                }
                catch (Exception com)
                {
                    FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorInitializingUserAccess + " " + com.Message);
                }
            }

            // If the RuntimeFrame constructor throws, the field stays null and the next Initialize
            // call tries again; once the field is assigned, a failure in Start or in the catalog
            // read is only logged and is not retried.
            if (_runtimeFrame == null)
            {
                // Factories are collected before the frame starts, so FdtHelper.DevDescFactories
                // is already set when DTMs begin to be used.
                LoadDevDescFactories();
                string stRuntimeFrameConfig = string.Empty;
                try
                {
                    // Any failure to read the configuration file, such as a missing file, falls
                    // back to the configuration embedded in the assembly resources.
                    stRuntimeFrameConfig = File.ReadAllText(FdtHelper.GetFdtDirectory() + "\\RuntimeFrame.dll.config");
                }
                catch
                {
                    stRuntimeFrameConfig = PELTELOR.ElreVia.FdtIntegration.Properties.Resources.RuntimeFrame_dll;
                }
                
                try
                {
                    stRuntimeFrameConfig = ConfigureRuntimeFrame(stRuntimeFrameConfig);

                    _runtimeFrame = new RuntimeFrame(stRuntimeFrameConfig);

                    // The access control's current user is used when available; otherwise
                    // FdtHelper builds a default user.
                    UserInformation userInfo = null;
                    if (_accessControl != null && _accessControl.CurrentUserInfo != null)
                        userInfo = _accessControl.CurrentUserInfo;
                    else
                        userInfo = FdtHelper.CreateDefaultUserInfo(null);

                    _runtimeFrame.Start(
                       this,
                       userInfo,
                       this);

                    // The catalog is opened read-write and disposed at the end of the using block;
                    // a null catalog skips the ProgID collection.
                    using (IDTMCatalog catalog = _runtimeFrame.GetDTMCatalog(DataAccessModeEnum.ReadWrite, userInfo, this))
                    {
                        if (catalog != null)
                        {
                            if (catalog.DTMInstallationChanged)
                                FdtHelper.LogFdtMessage(LogEventTypeEnum.Information, this.ToString(), Strings.CatalogOutdated);

                            DTMCatalogData.DTMInfo[] installedDtms = catalog.DTMInfoQuery(null, null);
                            if (installedDtms != null && installedDtms.Length > 0)
                            {
                                foreach (DTMCatalogData.DTMInfo installedDtm in installedDtms)
                                {
                                    _installedDtms.Add(installedDtm.ProgID);
                                }
                            }
                        }
                    }

                    // Raised even when the catalog was null or returned no DTMs.
                    RaiseInstalledDtmsChanged();
                }
                catch (Exception com)
                {
                    FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorInitializingFdtIntegration + " " + com.Message);
                }
            }

            // Looked up once by the interface's full name through the component manager's instance
            // factory.
            if (_commMgr == null)
                _commMgr = (IFdtCommunicationManager)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IFdtCommunicationManager).FullName);

            // The null guard makes this run only until an undo manager is found, so
            // AfterEndCompoundAction is subscribed at most once.
            if (_undoManager == null && SystemInstances.Engine.Projects.PrimaryProject != null)
            {
                _undoManager = SystemInstances.ObjectMgr.GetUndoManager(SystemInstances.Engine.Projects.PrimaryProject.Handle) as IUndoManager4;
                if (_undoManager != null)
                    _undoManager.AfterEndCompoundAction2 += AfterEndCompoundAction;
            }
        }

        /// <summary>
        /// Creates one factory per plug-in type that the cache reports for
        /// IFdtCreateDevDescFactory3, and each call replaces FdtHelper.DevDescFactories with a new
        /// map.
        /// </summary>
        void LoadDevDescFactories()
        {
            //Collects all plugins that implement the IFdtCreateDevDesc interface.
            //Important note, this method only finds plugins but does not yet create an instance of the plugin. So no plugin codes is run yet.
            Guid[] guids = ComponentManager.Singleton.PlugInCache.GetTypesFast(typeof(IFdtCreateDevDescFactory3).FullName, null);
            // The key is the bus category, and Add throws on a duplicate key; the catch
            // below then logs and skips that second factory.
            Dictionary<Guid, IFdtCreateDevDescFactory3> factories = new Dictionary<Guid, IFdtCreateDevDescFactory3>();
            foreach (Guid guid in guids)
            {
                try
                {
                    IFdtCreateDevDescFactory3 instance = ComponentManager.Singleton.CreateInstance(guid) as IFdtCreateDevDescFactory3;
                    if (instance != null)
                        factories.Add(instance.GetBusCategory, instance);
                }
                catch (Exception ex)
                {
                    // Factory failures go only to debug output, and the remaining plug-ins are
                    // still processed.
                    Debug.WriteLine(this.GetType().Name + " - Could not create factory: " + ex.Message);
                }
            }
            FdtHelper.DevDescFactories = factories;
        }

        internal RuntimeFrame RuntimeFrame
        {
            get
            {
                Initialize();
                return _runtimeFrame;
            }
        }

        #endregion

        #region Execution Events

        /// <summary>
        /// Uses e.GuidObject directly as a key into _frameProjects. Each running DTM whose state is
        /// neither Offline nor Undefined is set offline, and an exception for one DTM does not stop
        /// the others.
        /// </summary>
        void OnAfterDeviceLogout(object sender, OnlineEventArgs e)
        {
            if (_nFdtProjectHandle < 0)
                return;

            if (!_frameProjects.ContainsKey(e.GuidObject))
                return;

            foreach (IDTMListItem control in _frameProjects[e.GuidObject].DTMs.Running)
            {
                try
                {
                    DTMStateEnum dtmState = GetDtmState(_nFdtProjectHandle, _dtmIdToObjectGuid[control.DTMID]);
                    if (dtmState != DTMStateEnum.Offline && dtmState != DTMStateEnum.Undefined)
                    {
                        GoOffline(_nFdtProjectHandle, _dtmIdToObjectGuid[control.DTMID], true);
                    }
                }
                catch {  /* No matter if build-in functions for DTM online mode fail because DTM is already offline.*/ }
            }
        }


        /// <summary>
        /// Runs only when the option to set DTMs offline after logout is enabled; the logged-out
        /// application is first mapped to its top-level device.
        /// </summary>
        void OnAfterApplicationLogout(object sender, OnlineEventArgs e)
        {
            if (_nFdtProjectHandle < 0)
                return;

            if (!_bSetDtmsOfflineAfterLogout)
                return;

            Guid deviceObjectGuid = FdtHelper.GetTopLevelDeviceObjectGuid(_nFdtProjectHandle, e.GuidObject);
            if (deviceObjectGuid != Guid.Empty)
            {
                IDeviceObject2 topLevelDevice = SystemInstances.ObjectMgr.GetObjectToRead(_nFdtProjectHandle, deviceObjectGuid).Object as IDeviceObject2;
                // Acts only when the logged-out application is the device's IoApplication; logging
                // out of any other application leaves the DTMs online.
                if (topLevelDevice != null && topLevelDevice.DriverInfo is IDriverInfo2 && e.GuidObject == ((IDriverInfo2)topLevelDevice.DriverInfo).IoApplication)
                {
                    if (!_frameProjects.ContainsKey(deviceObjectGuid))
                        return;

                    foreach (IDTMListItem control in _frameProjects[deviceObjectGuid].DTMs.Running)
                    {
                        try
                        {
                            DTMStateEnum dtmState = GetDtmState(_nFdtProjectHandle, _dtmIdToObjectGuid[control.DTMID]);
                            if (dtmState != DTMStateEnum.Offline && dtmState != DTMStateEnum.Undefined)
                            {
                                GoOffline(_nFdtProjectHandle, _dtmIdToObjectGuid[control.DTMID], true);
                            }
                        }
                        catch { /* No matter if build-in functions for DTM online mode fail because DTM is already offline.*/ }
                    }
                }
            }
        }

        /// <summary>
        /// When downloading before login is enabled, this offers to download the parameters of
        /// edited DTMs that belong to the device of the application being logged in.
        /// </summary>
        void OnBeforeApplicationLogin(object sender, OnlineCancelEventArgs e)
        {
            if (_nFdtProjectHandle < 0 || !_bDownloadDtmsBeforeLogin)
                return;

            if (!CheckPlcAvailability(e.ObjectGuid))  // Check Hardware availability if not yet other binaries were compiled.
                return;

            Guid deviceObjectGuid = FdtHelper.GetTopLevelDeviceObjectGuid(_nFdtProjectHandle, e.ObjectGuid);
            if (deviceObjectGuid != Guid.Empty)
            {
                IDeviceObject2 topLevelDevice = SystemInstances.ObjectMgr.GetObjectToRead(_nFdtProjectHandle, deviceObjectGuid).Object as IDeviceObject2;
                if (topLevelDevice != null && topLevelDevice.DriverInfo is IDriverInfo2 && e.ObjectGuid == ((IDriverInfo2)topLevelDevice.DriverInfo).IoApplication)
                {
                    if (!_frameProjects.ContainsKey(deviceObjectGuid))
                        return;

                    // Incremented once for every DTM attempted, whether the download succeeded or
                    // not.
                    int nDownloadedDefectiveParam = 0;
                    List<string> modifiedDtmIDs = new List<string>();
                    foreach (IDTMListItem control in _frameProjects[deviceObjectGuid].DTMs)
                    {
                        if (_editedDtms.Contains(control.DTMID))
                            modifiedDtmIDs.Add(control.DTMID);
                    }
                    IProgressCallback progress;
                    int index;
                    // The prompt appears only when the engine has a frame, there are edited DTMs,
                    // and the user answers Yes; the default answer is No.
                    if (SystemInstances.Engine.Frame != null)
                    {
                        if (modifiedDtmIDs.Count > 0 &&
                            SystemInstances.MessageService.Prompt(Strings.PromptDownloadChangedDtms,
                            PromptChoice.YesNo, PromptResult.No, "PromptDownloadChangedDtms", new object[0]) == PromptResult.Yes)
                        {
                            progress = SystemInstances.Engine.StartLengthyOperation();
                            progress.NextTask(Strings.DownloadingParameters, modifiedDtmIDs.Count, Strings.UnitDevices);
                            progress.Abortable = true;
                            try
                            {
                            // The loop runs backwards so that RemoveAt after a successful download
                            // does not shift entries not yet visited. Afterwards the list holds
                            // only DTMs that failed or were not reached because of an abort.
                            // Example: of three ids, the middle one succeeds, so two remain and 2
                            // is reported below.
                            for (index = modifiedDtmIDs.Count - 1; index >= 0; index--)
                            {
                                // Dialogs are suppressed during each synchronous download; the
                                // finally block turns suppression off again even after an
                                // exception or an abort.
                                _bSuppressDialogs = true;
                                progress.TaskProgress(GetDtmDeviceTreeName(modifiedDtmIDs[index], false));
                                if (ParameterDownloadSyncronously(_nFdtProjectHandle, _dtmIdToObjectGuid[modifiedDtmIDs[index]]))
                                    modifiedDtmIDs.RemoveAt(index);
                                nDownloadedDefectiveParam++;
                                if (progress.Aborting)
                                    break;
                            }
                            progress.TaskProgress(Strings.OpModeFinished, modifiedDtmIDs.Count);
                            }
                            finally
                            {
                                progress.Finish();
                                _bSuppressDialogs = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dialog suppression follows the application state: on for Running, Stopping and Logout,
        /// off for any other state. When the application is logged in, idle and stopped, running
        /// DTMs of its top-level device are set offline.
        /// </summary>
        private void OnApplicationStateChanged(object sender, OnlineEventArgs e)
        {
            if (_nFdtProjectHandle < 0)
                return;

            IOnlineApplication app = SystemInstances.OnlineMgr.GetApplication(e.GuidObject);
            if (app != null)
            {
                if (app.ApplicationState == ApplicationState.Running || app.ApplicationState == ApplicationState.Stopping || app.ApplicationState == ApplicationState.Logout)
                    _bSuppressDialogs = true;
                else
                    _bSuppressDialogs = false;
                if (app.IsLoggedIn == true && app.OperatingState == OperatingState.Idle && app.ApplicationState == ApplicationState.Stopped)
                {
                    Guid deviceObjectGuid = FdtHelper.GetTopLevelDeviceObjectGuid(_nFdtProjectHandle, e.GuidObject);
                    if (deviceObjectGuid != Guid.Empty && _frameProjects.ContainsKey(deviceObjectGuid))
                    {
                        foreach (IDTMListItem control in _frameProjects[deviceObjectGuid].DTMs.Running)
                        {
                            try
                            {
                                DTMStateEnum dtmState = GetDtmState(_nFdtProjectHandle, _dtmIdToObjectGuid[control.DTMID]);
                                if (dtmState != DTMStateEnum.Offline && dtmState != DTMStateEnum.Undefined)
                                {
                                    GoOffline(_nFdtProjectHandle, _dtmIdToObjectGuid[control.DTMID], true);
                                }
                            }
                            catch { /* No matter if build-in functions for DTM online mode fail because DTM is already offline.*/ }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies the device object's name into the DTM tag. If the device has a dtmAllowRename
        /// attribute, the fdt:tag attribute of the DtmDevice element in the parameter XML is
        /// edited; otherwise a temporary proxy's TAG is set and saved.
        /// </summary>
        private void RenameDtm(Guid objectGuidForDtmEnabledDevice)
        {
            bool bLocked = false;
            IDTMProxy tempProxy = null;
            try
            {
                _guidDtmIsInRenaming = objectGuidForDtmEnabledDevice;
                IDeviceObject dtmEnabledDevice = SystemInstances.ObjectMgr.GetObjectToRead(FdtProjectHandle, objectGuidForDtmEnabledDevice).Object as IDeviceObject;
                bool bAllowRename = true;
                // An absent or unparseable dtmAllowRename value allows the rename; only a value
                // that parses as false blocks it.
                if (dtmEnabledDevice != null && dtmEnabledDevice.Attributes["dtmAllowRename"] != null && !bool.TryParse(dtmEnabledDevice.Attributes["dtmAllowRename"], out bAllowRename))
                    bAllowRename = true;
                if (bAllowRename && DtmInstanceController.LockDtmInstance(objectGuidForDtmEnabledDevice, false, false, true, true, false))
                {
                    bLocked = true;
                    if (dtmEnabledDevice != null && dtmEnabledDevice.Attributes["dtmAllowRename"] != null)
                    {
                        XmlDocument xmlParameter = GetDtmParameterXml(objectGuidForDtmEnabledDevice);
                        if (xmlParameter != null)
                        {
                            XmlNodeList nodes = xmlParameter.GetElementsByTagName("DtmDevice");
                            // The tag is written only when the parameter XML has exactly one
                            // DtmDevice element.
                            if (nodes != null && nodes.Count == 1)
                            {
                                foreach (XmlNode node in nodes)
                                {
                                    // A DtmDevice element without an fdt:tag attribute causes a
                                    // NullReferenceException here, which the catch below logs.
                                    node.Attributes["fdt:tag"].Value = dtmEnabledDevice.MetaObject.Name;
                                    SetDtmParameterXml(objectGuidForDtmEnabledDevice, xmlParameter);
                                }

                            }
                        }
                    }
                    else
                    {
                        tempProxy = GetDtmProxy(_nFdtProjectHandle, objectGuidForDtmEnabledDevice);
                        if (tempProxy != null)
                        {
                            tempProxy.TAG = SystemInstances.ObjectMgr.GetMetaObjectStub(_nFdtProjectHandle, objectGuidForDtmEnabledDevice).Name;
                            tempProxy.Save();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, "ObjectRenamed", ex.Message);
            }
            finally
            {
                // The instance is unlocked only if the lock was taken, and a proxy created for the
                // rename is disposed together with its DTM instance.
                if (bLocked)
                {
                    DtmInstanceController.UnlockDtmInstance(objectGuidForDtmEnabledDevice, false, false, true, false, false);
                    if (tempProxy != null)
                        DtmInstanceController.DisposeDtmProxyAndInstance(tempProxy, objectGuidForDtmEnabledDevice);
                }
                _guidDtmIsInRenaming = Guid.Empty;
            }
        }

        /// <summary>
        /// Only renames in the FDT project of objects whose type is assignable to IDeviceObject and
        /// that are DTM-enabled reach RenameDtm; any failure is logged.
        /// </summary>
        private void OnObjectRenamed(object sender, ObjectRenamedEventArgs e)
        {
            try
            {
                if (e.ProjectHandle == _nFdtProjectHandle)
                {
                    IMetaObjectStub rstub = SystemInstances.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
                    if (typeof(IDeviceObject).IsAssignableFrom(rstub.ObjectType))
                    {
                        if (IsObjectDtmEnabled(e.ProjectHandle, e.ObjectGuid))
                        {
                            RenameDtm(e.ObjectGuid);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, "ObjectRenamed", ex.Message);
            }
        }

        #endregion

        #region ObjectAddingEventhandler

        /// <summary>
        /// Applies only when the instance count is restricted and the new device has a dtmName
        /// attribute. A non-empty message from AllInstancesLockedPermanently is logged as a warning
        /// and cancels the add with an FdtException.
        /// </summary>
        private void OnObjectAdding(object sender, ObjectAddingEventArgs e)
        {
            if (e.Object is IDeviceObject && DtmInstanceController.RestrictDtmInstanceCount && ((IDeviceObject)e.Object).Attributes["dtmName"] != null)  
            {
                string stErrMsg = DtmInstanceController.AllInstancesLockedPermanently();
                if (stErrMsg != string.Empty)
                {
                    LogEvent(LogEventTypeEnum.Warning, this.ToString(), stErrMsg);
                    e.Cancel(new FdtException(stErrMsg));
                }
            }
        }



        #endregion
    }
}
