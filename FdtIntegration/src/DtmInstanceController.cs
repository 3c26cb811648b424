using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime;
using OEMFDTContainer.Runtime;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Views;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// Flow of instance limitation:
    /// DtmInstanceController.LockDtmInstance() should only be called when a proxy has been created.
    /// DtmInstance.LockDtmInstance() or the MetaObjectLifeTimeController will create new instances, the rest will only increase the number of proxies as the corresponding DTM instance has already been locked.
    /// The LockDtmInstance method will not create an instance if not enough memory is available.
    /// 
    /// DtmInstanceController.UnlockDtmInstance() and DtmInstanceController.DisposeDtmInstance() are called by the MetaObjectLifeTimeController
    /// when the corresponding DTM instance is no longer needed. It only disposes the DTM instance when not enough memory is available, a DTM instance is open
    /// in an editor or a device tree function is executing on the DTM instance.
    /// 
    /// DtmInstanceController.DisposeDtmProxyAndInstance() should be called whenever a DTM proxy is disposed.
    /// </summary>
    internal static class DtmInstanceController
    {
        /// <summary>
        /// Instances currently counted against the limit; an entry stays until all five of its lock
        /// flags are cleared or it is removed directly.
        /// </summary>
        static List<DtmInstance> _dtmInstanceList = new List<DtmInstance>();
        static bool _bIsDisposing = false;
        static int _nDtmInstancesAllowed = 0;
        /// <summary>
        /// Megabytes. Replaced by the stored option on first Initialize, whose default is 256.
        /// </summary>
        static int _nMinMemory = 300;
        static int _nMaxDtmInstancesConfigurable = 10;
        /// <summary>
        /// Only counted while the instance count is restricted; raised by CheckRunningDtmLimit and
        /// lowered by DisposeDtmProxyAndInstance.
        /// </summary>
        static int _nNumberOfProxies = 0;
        static FdtIntegration _fdt = null;
        static bool _bRestrictDtmInstanceCount = false;
        /// <summary>
        /// Guid.Empty means no warning has been shown yet, and while it is empty LockDtmInstance
        /// shows no warning. Any other value suppresses the warning only for that one object guid.
        /// </summary>
        static Guid _guidWarningHasBeenIssued = Guid.Empty;

        //How much memory is allocated when the determination of free memory is done
        static readonly int MEMORY_CHUNK_SIZE = 64;


        #region Functions to Dispose DTM instances

        /// <summary>
        /// Walks the list backwards because ClearDtmInstance removes the current entry, so the
        /// indexes still to be visited stay valid. Each entry's failures are swallowed, so one bad
        /// instance does not stop the rest.
        /// </summary>
        internal static void DisposeAllDtmInstances()
        {
            Initialize();
            for (int nI = _dtmInstanceList.Count - 1; nI >= 0; nI--)//There are multiple DtmInstances that may be disposed
            {
                try
                {
                    FdtHelper.LogFdtMessage(LogEventTypeEnum.Information, "DtmInstanceController", _fdt.GetDtmDeviceTreeName(_dtmInstanceList[nI].ObjectGuid, true) + Strings.DisposingDtmInProgress);
                    string stID = _fdt.GetDtmIDFromMetaObject(FdtHelper.GetFdtProjectHandle(), _dtmInstanceList[nI].ObjectGuid);
                    IFrameProject project = FdtHelper.GetFrameProject(stID);
                    if (project != null)
                        project.DTMs.DisposeDTM(stID, true, true);

                    // Without a frame no editor can be closed; the loop stops and the remaining
                    // entries stay in the list.
                    if (SystemInstances.Engine.Frame == null)
                        break;
                    IEditorView[] views = SystemInstances.Engine.Frame.GetEditorViews(_fdt.FdtProjectHandle, _dtmInstanceList[nI].ObjectGuid);
                    if (views != null && views.Length > 0)//Close any open editors
                    {
                        foreach (IEditorView view in views)
                            SystemInstances.Engine.Frame.CloseView(view);
                    }
                    // Removed regardless of its lock flags, because the instance has just been
                    // disposed.
                    DtmInstanceController.ClearDtmInstance(_dtmInstanceList[nI].ObjectGuid);
                }
                catch {/*just catch everything since we need to be tolerant here and just ignore problems*/ }
            }
        }

        /// <summary>
        /// Drops the bookkeeping only; no DTM is disposed here.
        /// </summary>
        internal static void ClearAllDtmInstances()
        {
            _dtmInstanceList.Clear();
        }

        internal static bool DisposeDtmInstance(string stDtmID)
        {
            Initialize();
            return DisposeDtmInstance(stDtmID, _fdt.GetDeviceObjectGuid(stDtmID));
        }

        internal static bool DisposeDtmInstance(Guid objectGuid)
        {
            Initialize();
            try
            {
                string stID = _fdt.GetDtmIDFromMetaObject(FdtHelper.GetFdtProjectHandle(), objectGuid);
                return DisposeDtmInstance(stID, objectGuid);
            }
            catch { }//do nothing 
            // Callers treat true as "nothing blocks the new instance", so a failed lookup does not
            // stop creation.
            return true;//return true also when an exception is thrown, needed if compact ElreVia is used because it has no memory fail point
        }

        /// <summary>
        /// Clears every lock flag first, so the entry leaves the list even when the project or
        /// running DTM cannot be found.
        /// </summary>
        internal static bool ForceDisposalOfDtmInstance(Guid objectGuid, bool bPrepareToRelease)
        {
            Initialize();
            try
            {
                string stID = _fdt.GetDtmIDFromMetaObject(FdtHelper.GetFdtProjectHandle(), objectGuid);
                IFrameProject project = FdtHelper.GetFrameProject(stID);
                IEditorView[] views = null;
                // Runs before the project null check, so the list is updated even when the project
                // is missing.
                UnlockDtmInstance(objectGuid, true, true, true, true, true);
                if (project == null)
                    return true;
                foreach (IDTMListItem item in project.DTMs.Running)
                {
                    if (item.DTMID == stID)
                    {
                        try
                        {
                            project.DTMs.DisposeDTM(stID, true, bPrepareToRelease);
                            if (SystemInstances.Engine.Frame == null)
                                return true;
                            views = SystemInstances.Engine.Frame.GetEditorViews(_fdt.FdtProjectHandle, objectGuid);
                            if (views != null && views.Length > 0)//Close any open editors
                            {
                                foreach (IEditorView view in views)
                                    SystemInstances.Engine.Frame.CloseView(view);
                            }
                            return true;
                        }
                        catch
                        {
                            // A failed dispose reports false, but the list entry has already been
                            // removed above.
                            return false;
                        }
                    }
                }
                if (SystemInstances.Engine.Frame != null)
                {
                    views = SystemInstances.Engine.Frame.GetEditorViews(_fdt.FdtProjectHandle, objectGuid);
                    if (views != null && views.Length > 0)//Close any open editors
                    {
                        foreach (IEditorView view in views)
                            SystemInstances.Engine.Frame.CloseView(view);
                    }
                    return true;
                }
            }
            catch { }//do nothing 
            return true;//return true also when an exception is thrown, needed if compact ElreVia is used because it has no memory fail point 
        }

        /// <summary>
        /// Does nothing while the count is not restricted, and leaves any instance that still has
        /// an entry in the list alone. Returns false only when both dispose attempts fail.
        /// </summary>
        internal static bool DisposeDtmInstance(string stDtmID, Guid objectGuid)
        {
            Initialize();
            if (!_bRestrictDtmInstanceCount)
                return true;
            if (!DtmInstanceController.IsDtmLocked(objectGuid))//only dispose of an instance if it is not permanently locked, for example with the command "CheckDtmInstances".
            {
                try
                {
                    IFrameProject project = FdtHelper.GetFrameProject(stDtmID);
                    IEditorView[] views = null;
                    if (project == null)
                        return true;
                    foreach (IDTMListItem item in project.DTMs.Running)
                    {
                        if (item.DTMID == stDtmID)
                        {
                            try
                            {
                                // Editors are closed before the dispose call so no view still
                                // refers to the instance.
                                if (SystemInstances.Engine.Frame != null)
                                {
                                    views = SystemInstances.Engine.Frame.GetEditorViews(_fdt.FdtProjectHandle, objectGuid);
                                    if (views != null && views.Length > 0)//Close any open editors
                                    {
                                        foreach (IEditorView view in views)
                                            SystemInstances.Engine.Frame.CloseView(view);
                                    }
                                }
                                // The first attempt uses prepare-to-release. If it throws, the
                                // fallback below tries once more without it.
                                project.DTMs.DisposeDTM(stDtmID, false, true);
                                return true;
                            }
                            catch
                            {
                                try
                                {
                                    project.DTMs.DisposeDTM(stDtmID, true, false);
                                    return true;
                                }
                                catch
                                {
                                    // Re-adds the entry as locked by command so it is not chosen
                                    // for disposal again; only the CheckDtmInstances command can
                                    // unlock it.
                                    LockDtmInstance(objectGuid, false, false, false, true, true);//There were multiple errors when prepare to release
                                    //was true, so disposing needed to wait until the instance was not needed anymore. The result was an orphaned process that had to be ended
                                    //manually.
                                    return false;
                                }
                            }
                        }
                    }
                    if (SystemInstances.Engine.Frame != null)
                    {
                        views = SystemInstances.Engine.Frame.GetEditorViews(_fdt.FdtProjectHandle, objectGuid);
                        if (views != null && views.Length > 0)//Close any open editors
                        {
                            foreach (IEditorView view in views)
                                SystemInstances.Engine.Frame.CloseView(view);
                        }
                        return true;
                    }
                }
                catch { }//do nothing 
            }
            return true;
        }

        /// <summary>
        /// The proxy is always disposed, but the proxy count and the instance dispose are handled
        /// only while the count is restricted.
        /// </summary>
        internal static void DisposeDtmProxyAndInstance(IDTMProxy proxy, Guid objectGuid)
        {
            Initialize();
            if (proxy != null)
            {
                string stID = proxy.DTMID;
                // The ID is read before Dispose because the proxy cannot be used afterwards.
                proxy.Dispose();
                if (_bRestrictDtmInstanceCount)
                {
                    _nNumberOfProxies--;
                    if (!DtmInstanceController.IsDtmLocked(objectGuid))//only dispose if the instance is not locked
                    {
                        IFrameProject project = FdtHelper.GetFrameProject(stID);
                        if (project == null)
                            return;
                        try
                        {
                            project.DTMs.DisposeDTM(stID, false, true);
                        }
                        catch
                        {
                            // Locked implicitly, so the instance stays in the list and is skipped
                            // by later cleanup.
                            LockDtmInstance(objectGuid, false, false, false, false, true);
                            SystemInstances.MessageService.Warning(_fdt.GetDtmDeviceTreeName(objectGuid, true) + string.Format(Strings.ErrorDisposingDtm, Strings.CommandCheckDtmInstances_Name), "ErrorDisposingDtm");//there were multiple problems with disposing,
                            //therefore the instance is now locked to prevent further problems. Run the CheckDtmInstances command to see which instances are locked.
                        }
                    }
                }
            }
        }
        #endregion

        #region Class initialization
        /// <summary>
        /// Runs only while _fdt is null. Options are read once, so later option changes must go
        /// through the property setters below.
        /// </summary>
        private static void Initialize()
        {
            if (_fdt == null)
            {
                _fdt = FdtHelper.GetFdtIntegration();
                if (_fdt != null)
                {
                    _nDtmInstancesAllowed = FdtOptionHelper.MaxNumberOfDtms;
                    _bRestrictDtmInstanceCount = FdtOptionHelper.RestrictDtmInstanceCount;
                    _nMinMemory = FdtOptionHelper.MinMemory;
                }
            }
        }
        #endregion

        #region Locking functions

        internal static List<DtmInstance> LockedInstances
        {
            get { Initialize(); return _dtmInstanceList; }
        }

        /// <summary>
        /// Returns an empty string when a new instance can still be placed, or a formatted error
        /// message when memory is short or every entry is pinned. Entries locked only by command
        /// are treated as free.
        /// </summary>
        internal static string AllInstancesLockedPermanently()
        {
            Initialize();
            if (_bRestrictDtmInstanceCount)
            {
                if (!CheckMinimumFreeMemory())
                    return string.Format(Strings.ErrorNotEnoughMemory, Strings.CommandCheckDtmInstances_Name);
                if (_dtmInstanceList.Count < _nDtmInstancesAllowed)
                    return string.Empty;
                foreach (DtmInstance instance in _dtmInstanceList)
                {
                    if (!instance.IsEditorOpenedByUser && !instance.IsLockedImplicitly && !instance.IsOnlineByUser && !instance.IsOpenedByTreeInteraction)
                        return string.Empty;
                }
                return string.Format(Strings.ErrorTooManyOpenDtms, Strings.CommandCheckDtmInstances_Name);
            }
            return string.Empty;

        }

        /// <summary>
        /// Increments the proxy count on every true result. Returns false only when the list is
        /// full or the running DTMs are at the limit and this ID is not among them.
        /// </summary>
        internal static bool CheckRunningDtmLimit(IFrameProject project, string stDtmID, Guid objectGuid)
        {//This method needs to be executed BEFORE any DTM instance is created!
            Initialize();
            if (_bRestrictDtmInstanceCount)
            {
                if (DtmInstanceController.IsDtmLocked(objectGuid))
                {
                    _nNumberOfProxies++;
                    return true;
                }
                // Equality is the only check here: if a setter lowers the limit below the list
                // count, this test is skipped.
                if (_dtmInstanceList.Count == _nDtmInstancesAllowed)
                    return false;
                if (project.DTMs.Running.Length < _nDtmInstancesAllowed)//if the limit has not been reached for proxies, return true
                {
                    _nNumberOfProxies++;
                    return true;
                }

                foreach (IDTMListItem item in project.DTMs.Running)
                {
                    if (item.DTMID == stDtmID)//no matter what, count of proxies is increased and returned
                    {
                        _nNumberOfProxies++;
                        return true;
                    }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reserves memory chunk by chunk and releases it all again. The result is true only if
        /// every chunk could be reserved.
        /// </summary>
        internal static bool CheckMinimumFreeMemory()
        {
            if (_nMinMemory == 0)
                return true;

            // Integer division drops the remainder. For example, the default 256 gives 4 chunks of
            // 64 MB, but 300 also gives 4 chunks (256 MB), and any value below 64 reserves nothing
            // and reports enough memory.
            int nMemoryChunks = _nMinMemory / MEMORY_CHUNK_SIZE;
            List<MemoryFailPoint> memSuccessList = new List<MemoryFailPoint>();
            bool bEnoughMemory = true;
            for (int nI = 0; nI < nMemoryChunks; nI++)
            {
                try
                {
                    MemoryFailPoint fp = new MemoryFailPoint(MEMORY_CHUNK_SIZE);
                    memSuccessList.Add(fp);
                }
                catch (InsufficientMemoryException ex)
                {
                    Debug.WriteLine(ex.Message);
                    bEnoughMemory = false;
                    break;
                }
            }

            //free up memory
            foreach (MemoryFailPoint fp in memSuccessList)
            {
                if (fp != null)
                    fp.Dispose();
            }
            return bEnoughMemory;
        }

        internal static bool LockDtmInstanceForCommand(Guid objectGuid)
        {
            return LockDtmInstance(objectGuid, false, false, false, true, false);
        }

        /// <summary>
        /// Sets only the flags passed as true; flags are never cleared here. When no entry exists,
        /// a new one is added if memory and the limit allow. Otherwise it tries to evict one entry
        /// whose remaining flags are only the command lock.
        /// </summary>
        internal static bool LockDtmInstance(Guid objectGuid, bool bIsSetOnlineByUser, bool bIsEditorOpenedByUser, bool bIsOpenedByTreeInteraction, bool bIsLockedByCommand, bool bIsLockedImplicitly)
        {//This method needs to be executed AFTER any DTM instance is created!
            Initialize();
            if (_bRestrictDtmInstanceCount)
            {
                foreach (DtmInstance dtmInstance in _dtmInstanceList)
                {
                    if (dtmInstance.ObjectGuid == objectGuid)
                    {
                        if (bIsSetOnlineByUser)
                            dtmInstance.IsOnlineByUser = true;
                        if (bIsEditorOpenedByUser)
                            dtmInstance.IsEditorOpenedByUser = true;
                        if (bIsOpenedByTreeInteraction)
                            dtmInstance.IsOpenedByTreeInteraction = true;
                        if (bIsLockedImplicitly)
                            dtmInstance.IsLockedImplicitly = true;
                        if (bIsLockedByCommand)
                            dtmInstance.IsLockedByCommand = true;

                        return true;
                    }
                }
                //If we reached this point, the DTM instance is new, and has not been locked previously.--we need to check whether we are still able to create a new one
                //and to increase the count in the list.  

                bool bEnoughMemory = CheckMinimumFreeMemory();

                if (bEnoughMemory)
                {
                    if (_dtmInstanceList.Count < _nDtmInstancesAllowed)
                    {
                        _dtmInstanceList.Add(new DtmInstance(objectGuid, bIsSetOnlineByUser, bIsEditorOpenedByUser, bIsOpenedByTreeInteraction, bIsLockedByCommand, bIsLockedImplicitly));
                        return true;
                    }

                    foreach (DtmInstance dtmInstance in _dtmInstanceList.ToArray()) //see if any one instance can be unlocked if we have reached the instance count
                    {//for devices with multiple HwIdentify instances, every one will be checked until there is nothing left but this single instance, in which case
                     //it will not be unlocked. This is expected behavior, and we don't allow another HwIdentify instance. 
                     //same for editors remove the next editor instance.
                        if (!dtmInstance.IsEditorOpenedByUser && !dtmInstance.IsLockedImplicitly && !dtmInstance.IsOnlineByUser && !dtmInstance.IsOpenedByTreeInteraction)
                        {
                            // Clearing all flags removes this entry from the list. The enumeration
                            // then ends by returning, or continues only if the dispose call below
                            // returned false.
                            DtmInstanceController.UnlockDtmInstance(dtmInstance.ObjectGuid, true, true, true, true, true);
                            string stID = string.Empty;
                            try
                            {
                                stID = _fdt.GetDtmIDFromMetaObject(FdtHelper.GetFdtProjectHandle(), dtmInstance.ObjectGuid);
                                if (DtmInstanceController.DisposeDtmInstance(stID, dtmInstance.ObjectGuid))
                                {
                                    _dtmInstanceList.Add(new DtmInstance(objectGuid, bIsSetOnlineByUser, bIsEditorOpenedByUser, bIsOpenedByTreeInteraction, bIsLockedByCommand, bIsLockedImplicitly));
                                    return true;
                                }
                            }
                            catch
                            {
                                _dtmInstanceList.Add(new DtmInstance(objectGuid, bIsSetOnlineByUser, bIsEditorOpenedByUser, bIsOpenedByTreeInteraction, bIsLockedByCommand, bIsLockedImplicitly));
                                return true;
                            }
                        }
                    }
                }
                // Warns at most once per object guid, and never while disposing or while the
                // warning guid is empty.
                if (!_bIsDisposing && _guidWarningHasBeenIssued != Guid.Empty && _guidWarningHasBeenIssued != objectGuid)
                {
                    string stWarning = string.Empty;
                    if (bEnoughMemory)
                    {
                        // An empty list with enough memory means the limit is zero or less, so no
                        // instance can ever be created.
                        if (_dtmInstanceList.Count > 0)
                            stWarning = string.Format(Strings.WarningPromptTooManyOpenDtms, _nDtmInstancesAllowed, Strings.CommandCheckDtmInstances_Name);
                        else
                        {
                            PELTELOR.ElreVia.Core.SystemInstances.MessageService.Warning(Strings.ErrorNotEnoughMemory, "ErrorNotEnoughMemory");
                            _guidWarningHasBeenIssued = objectGuid;
                            return false;
                        }
                    }
                    else
                        stWarning = string.Format(Strings.WarningPromptNotEnoughMemory, _nMinMemory, Strings.CommandCheckDtmInstances_Name);
                    if (SystemInstances.MessageService.Prompt(stWarning, PromptChoice.YesNo, PromptResult.Yes, "WarningPromptNotEnoughMemory") == PromptResult.Yes)
                    {
                        CheckDtmInstancesCommand cdi = new CheckDtmInstancesCommand();
                        cdi.ExecuteBatch(new string[0]);
                    }
                    _guidWarningHasBeenIssued = objectGuid;
                }
                return false;
            }
            //If we are not restricting the number of DTM instances, return true, lock instances are managed via he CheckDtmInstances command.
            return true;
        }

        /// <summary>
        /// Any entry counts as locked, whichever of its flags are set.
        /// </summary>
        private static bool IsDtmLocked(Guid objectGuid)
        {
            foreach (DtmInstance dtmInstance in _dtmInstanceList)
            {
                if (dtmInstance.ObjectGuid == objectGuid)
                    return true;
            }
            return false;
        }
        #endregion

        #region Unlocking functions

        internal static void SuppressWarningForDtm(Guid objectGuid)
        {
            _guidWarningHasBeenIssued = objectGuid;
        }

        internal static void ResetWarning()
        {
            _guidWarningHasBeenIssued = Guid.Empty;
        }

        /// <summary>
        /// Any value other than Guid.Empty and a real object guid turns the warning on for every
        /// object.
        /// </summary>
        internal static void ActivateWarning()
        {
            _guidWarningHasBeenIssued = new Guid("{E689F0F9-1C02-403d-8378-7C0437269A7F}");
        }

        internal static void UnlockDtmInstance(string stDtmID, bool bIsSetOfflineByUser, bool bIsEditorClosedByUser, bool bIsClosedAfterTreeTransaction, bool bIsUnlockedByCommand, bool bIsUnlockedImplicitly)
        {
            Initialize();
            DtmInstanceController.UnlockDtmInstance(_fdt.GetDeviceObjectGuid(stDtmID), bIsSetOfflineByUser, bIsEditorClosedByUser, bIsClosedAfterTreeTransaction, bIsUnlockedByCommand, bIsUnlockedImplicitly);
        }

        /// <summary>
        /// Only the flags passed as true are cleared. The entry is removed once all five are false,
        /// and the loop breaks right after the removal, which keeps enumeration of the modified
        /// list from throwing.
        /// </summary>
        internal static void UnlockDtmInstance(Guid objectGuid, bool bIsSetOfflineByUser, bool bIsEditorClosedByUser, bool bIsClosedAfterTreeTransaction, bool bIsUnlockedByCommand, bool bIsUnlockedImplicitly)
        {
            Initialize();
            foreach (DtmInstance dtmInstance in _dtmInstanceList)
            {
                if (dtmInstance.ObjectGuid == objectGuid)
                {
                    if (bIsSetOfflineByUser)
                        dtmInstance.IsOnlineByUser = false;
                    if (bIsEditorClosedByUser)
                        dtmInstance.IsEditorOpenedByUser = false;
                    if (bIsClosedAfterTreeTransaction)
                        dtmInstance.IsOpenedByTreeInteraction = false;
                    if (bIsUnlockedByCommand)
                        dtmInstance.IsLockedByCommand = false;
                    if (bIsUnlockedImplicitly)
                        dtmInstance.IsLockedImplicitly = false;
                    if (!dtmInstance.IsEditorOpenedByUser && !dtmInstance.IsOnlineByUser && !dtmInstance.IsOpenedByTreeInteraction && !dtmInstance.IsLockedByCommand && !dtmInstance.IsLockedImplicitly)
                    {
                        _dtmInstanceList.Remove(dtmInstance);
                        break;
                    }
                }
            }
        }

        internal static void ClearDtmInstance(Guid objectGuid)
        {
            foreach (DtmInstance dtmInstance in _dtmInstanceList)
            {
                if (dtmInstance.ObjectGuid == objectGuid)
                {
                    _dtmInstanceList.Remove(dtmInstance);
                    break;
                }
            }
        }
        #endregion

        #region Properties 

        /// <summary>
        /// Flag for WarningMessage, used when a new view is opened.
        /// </summary>
        internal static bool RestrictDtmInstanceCount
        {
            get { return _bRestrictDtmInstanceCount;}
            // Changing the mode discards all tracked instances and allows the warning again.
            set 
            { 
                _bRestrictDtmInstanceCount = value;
                _guidWarningHasBeenIssued = Guid.Empty;//Reset the warning flag
                DtmInstanceController.ClearAllDtmInstances();
            }
        }

        internal static bool IsDisposing
        {
            get { return _bIsDisposing; }
            set { _bIsDisposing = value; }
        }

        internal static int NumberOfDtmInstancesAllowed
        {
            get
            {
                Initialize();
                return _nDtmInstancesAllowed;
            }
            set
            {
                // Tracked instances are cleared because the old count may break the new limit.
                _nDtmInstancesAllowed = value;
                _guidWarningHasBeenIssued = Guid.Empty;//Reset the warning flag
                DtmInstanceController.ClearAllDtmInstances();
            }
        }

        internal static int MaxNumberOfDtmInstancesConfigurable
        {
            get
            {
                Initialize();
                return _nMaxDtmInstancesConfigurable;
            }
            set
            {
                _nMaxDtmInstancesConfigurable = value;
            }
        }

        internal static int MinimumFreeMemory
        {
            get
            {
                Initialize();
                return _nMinMemory;
            }
            // Neither the warning flag nor the list is reset here; the next memory check simply
            // uses the new value.
            set
            {
                _nMinMemory = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// A DTM instance is a way to track and manage device DTMs in memory.
    /// 
    /// This class keeps track of several properties of the DTM loaded in memory.
    /// </summary>
    internal class DtmInstance
    {
        Guid _guid = Guid.Empty;
        bool _bOnlineByUser = false;
        bool _bEditorOpenedByUser = false;
        bool _bLockedByTreeInteraction = false;
        bool _bLockedByCommand = false;
        bool _bLockedImplicitly = false;

        /// <param name="objectGuid">device object guid</param>        
        /// <param name="bSetOnlineByUser">indicates the dtm has been set online (for example by 'Go Online Plus Monitoring') or if this instance is instantiated by a refresh on the device tree</param>
        /// <param name="bEditorOpenedByUser">indicates that an editor has been opened by the user of a function</param>
        internal DtmInstance(Guid objectGuid, bool bSetOnlineByUser, bool bEditorOpenedByUser, bool bLockedByTreeInteraction, bool bLockedByCommand, bool bLockedImplicitly)
        {
            _guid = objectGuid;
            _bEditorOpenedByUser = bEditorOpenedByUser;
            _bOnlineByUser = bSetOnlineByUser;
            _bLockedByTreeInteraction = bLockedByTreeInteraction;
            _bLockedByCommand = bLockedByCommand;
            _bLockedImplicitly = bLockedImplicitly;
        }

        internal Guid ObjectGuid
        {
            get { return _guid; }
            set { _guid = value; }
        }

        internal bool IsLockedImplicitly
        {
            get { return _bLockedImplicitly; }
            set { _bLockedImplicitly = value; }
        }

        internal bool IsLockedByCommand
        {
            get { return _bLockedByCommand; }
            set { _bLockedByCommand = value; }
        }

        internal bool IsOnlineByUser
        {
            get { return _bOnlineByUser; }
            set { _bOnlineByUser = value; }
        }

        internal bool IsEditorOpenedByUser
        {
            get { return _bEditorOpenedByUser; }
            set { _bEditorOpenedByUser = value; }
        }

        internal bool IsOpenedByTreeInteraction
        {
            get { return _bLockedByTreeInteraction; }
            set { _bLockedByTreeInteraction = value; }
        }
    }
}
