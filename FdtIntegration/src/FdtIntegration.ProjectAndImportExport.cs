/*
 * Handles the FDT side of the host project lifecycle, moves a single DTM object in and out of zip
 * archives, and keeps one FDT frame project per top-level device. GetCreateFrameProject opens or
 * creates frame projects and caches them in _frameProjects, keyed by the top-level device guid.
 * OnProjectLoadFinished builds the frame projects queued in _pendingFrameProjectGuids.
 * OnProjectClosing disposes the running DTMs of each cached frame project, and OnProjectClosed
 * then clears the per-project state and sets _nFdtProjectHandle to -1. DtmExport and DtmImport
 * share one intermediate temp directory, which holds the meta and object files between the object
 * manager and the zip archive.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Compression;
using System;
using System.IO;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime.Exceptions;
using OEMFDTContainer.Runtime.DTMCatalogData;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.FdtIntegration
{
    /// <summary>
    /// FDT module for Core system. This module implements FDT 1.2 interface to ElreVia
    /// </summary>
    public partial class FdtIntegration : IFdtIntegration6
    {
        #region Callbacks

        #region OnProjectSaving

        /// <summary>
        /// Saves every cached frame project and then all editors, but only for the project whose
        /// handle matches the FDT project. OnProjectClosing sets _bInProjectClosing right before it
        /// saves the primary project, so that save returns here without touching frame projects
        /// that are being disposed.
        /// </summary>
        private void OnProjectSaving(object sender, ProjectSavingEventArgs e)
        {
            if (_bInProjectClosing)
            {
                //workaround: Fdt frames are asking at closing if you want to save changes
                return;
            }
            if (e.ProjectHandle == _nFdtProjectHandle)
            {
                foreach (IFrameProject frameProject in _frameProjects.Values)
                {
                    frameProject.SaveProject(true);
                }
                // Fix for 0005038: Dirty state can not be reset if the value of element changed in "DTM Editor"
                SystemInstances.Engine.EditorManager.SaveAllEditors(true);
            }
        }

        #endregion OnProjectSaving

        #region OnProjectLoadFinished

        /// <summary>
        /// The handle check needs a handle of zero or more, so nothing happens once OnProjectClosed
        /// has set it to -1. Frame projects queued before the load finished are created first, then
        /// the undo manager hook is attached, then DTM main editor pages that are already open are
        /// subscribed.
        /// </summary>
        private void OnProjectLoadFinished(object sender, ProjectLoadFinishedEventArgs e)
        {
            if (_nFdtProjectHandle >= 0 && e.ProjectHandle == _nFdtProjectHandle)
            {
                foreach (Guid objectGuid in _pendingFrameProjectGuids)
                {
                    // GetCreateFrameProject returns the cached frame project when the top-level
                    // device already has one, so several queued guids under the same device yield
                    // only one frame project.
                    GetCreateFrameProject(_nFdtProjectHandle, objectGuid);
                }
                // The queue is emptied only after the loop, so each guid is handled once per load
                // and is not processed again on a later load.
                _pendingFrameProjectGuids.Clear();
                DtmInstanceController.ActivateWarning();

                // The as-cast yields null when the undo manager does not implement IUndoManager4,
                // and then no compound-action handler is attached.
                _undoManager = SystemInstances.ObjectMgr.GetUndoManager(e.ProjectHandle) as IUndoManager4;

                if (_undoManager != null)
                {
                    // OnProjectClosed removes this handler with an equal delegate (same target and
                    // method), which is what lets the removal match.
                    _undoManager.AfterEndCompoundAction2 += new EventHandler(AfterEndCompoundAction);
                }

                IEditor[] editors = SystemInstances.Engine.EditorManager.GetEditors();

                foreach (IEditor editor in editors)
                {
                    if (editor is IEditorFrameBase)
                    {
                        IEditorFrameBase editorFrame = editor as IEditorFrameBase;
                        IEditorPage editorPage = editorFrame.GetActiveEditorPage();
                        // IsAssignableFrom also accepts subclasses of DtmMainEditorPage. Only the
                        // active page of each editor frame is checked, so a DtmMainEditorPage that
                        // is not active is not subscribed here.
                        if (editorPage != null && typeof(DtmMainEditorPage).IsAssignableFrom(editorPage.GetType()))
                        {
                            ((DtmMainEditorPage)editorPage).SubscribeToDtmListEvents();
                        }
                    }
                }
            }
        }

        #endregion OnProjectLoadFinished

        #region OnProjectClosing

        /// <summary>
        /// Disposes the DTMs of each frame project that belongs to the closing FDT project. If this
        /// disposal makes a clean project dirty, the primary project is saved while
        /// _bInProjectClosing is set.
        /// </summary>
        private void OnProjectClosing(object sender, ProjectClosingEventArgs e)
        {
            if (e.ProjectHandle == _nFdtProjectHandle)
            {
                //workaround to prevent writing the IEC_CRC32 to device files, because that file would be hashed 
                //afterwards before the DTMs are closed
                bool bIsDirty = _bIsDirtyProject;
                // The instance-count limit is turned off so that DTMs can be disposed during
                // close, and the previous value is restored after the loop.
                bool bRestrictDtmInstancesCount = DtmInstanceController.RestrictDtmInstanceCount;
                DtmInstanceController.RestrictDtmInstanceCount = false;

                foreach (IFrameProject frameProject in _frameProjects.Values)
                {
                    try
                    {
                        // The ProjectID was created from the top-level device guid in
                        // GetCreateFrameProject, so this string comparison selects frame projects
                        // whose id still resolves to itself as top-level device. A ProjectID that
                        // is not a guid makes the Guid constructor throw, and the bare catch below
                        // absorbs that.
                        if (frameProject.ProjectID.Equals(FdtHelper.GetTopLevelDeviceObjectGuid(_nFdtProjectHandle, new Guid(frameProject.ProjectID)).ToString()))
                        {
                            //Dispose all DTMs
                            UnsubscribeFromDeviceStatusEvents(frameProject.DTMs);
                            // Event subscriptions made in GetCreateFrameProject are removed before
                            // the DTMs are disposed.
                            UnsubscribeFromTopologyEvents(frameProject.Topology);

                            IDTMCollection listDtmsClose = frameProject.DTMs;
                            foreach (IDTMListItem dtmItem in listDtmsClose.Running)
                            {
                                listDtmsClose.DisposeDTM(dtmItem.DTMID, true, true);
                            }

                            frameProject.DisposeRequest(true);
                        }
                    }
                    catch (DTMException)
                    {
                        // Known DTM and database errors are logged. Any other exception is
                        // swallowed, so the remaining frame projects are still processed.
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorClosingFdtProject);
                    }
                    catch (DBAdapterRecordAccessException)
                    {
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorClosingFdtProject);
                    }
                    catch
                    {
                    }

                    // The check runs after each frame project. It compares the dirty flag saved
                    // before the loop with the live one, so a project that was already dirty when
                    // closing began is not saved here.
                    if (!bIsDirty && _bIsDirtyProject)
                    {
                        _bInProjectClosing = true;
                        SystemInstances.Engine.Projects.PrimaryProject.Save();
                    }
                }
                // Restores the limit saved before the loop and clears the closing flag, so later
                // saves reach the frame projects again.
                DtmInstanceController.RestrictDtmInstanceCount = bRestrictDtmInstancesCount;
                _bInProjectClosing = false;
            }
        }

        #endregion OnProjectClosing

        #region OnProjectClosed

        /// <summary>
        /// Resets all per-project caches and storages and reloads the DTM instance limits from the
        /// options, so a project opened later starts from the configured values instead of values
        /// changed at runtime.
        /// </summary>
        private void OnProjectClosed(object sender, ProjectClosedEventArgs e)
        {
            if (e.ProjectHandle == _nFdtProjectHandle)
            {
                _pendingDeviceObjectGuid = Guid.Empty;
                _pendingCommDtmObjectGuid = Guid.Empty;
                _dtmIdToObjectGuid.Clear();
                _dtmGuidsToPaste.Clear();
                _editedDtms.Clear();
                _dtmFunctionStorage.ClearStorage();
                _movableDtmsStorage.ClearStorage();

                _frameProjects.Clear();
                _projectRecords.Clear();
                // -1 marks that no FDT project is open. The handle check in OnProjectLoadFinished
                // relies on this.
                _nFdtProjectHandle = -1;

                DtmInstanceController.RestrictDtmInstanceCount = FdtOptionHelper.RestrictDtmInstanceCount;
                DtmInstanceController.NumberOfDtmInstancesAllowed = FdtOptionHelper.MaxNumberOfDtms;
                DtmInstanceController.MinimumFreeMemory = FdtOptionHelper.MinMemory;
                DtmInstanceController.ResetWarning();
                if (_topologyResolver != null)
                {
                    _topologyResolver = null;
                }

                if (_undoManager != null)
                {
                    // Detaches the handler attached in OnProjectLoadFinished, so the released undo
                    // manager no longer calls into this instance.
                    _undoManager.AfterEndCompoundAction2 -= new EventHandler(AfterEndCompoundAction);
                    _undoManager = null;
                }
            }
        }

        #endregion OnProjectClosed

        #endregion Callbacks

        #region DtmImport/Export

        /// <see cref="IDtmImportExport"/>
        public bool DtmExport(int nProjectHandle, Guid objectGuid, bool bSilent, string stAbsoluteDirectoryPath, string stFileName, out string stError)
        {
            // Returns true only after the zip archive has been written. On any failure stError
            // holds the message, and on a cancelled dialog stError stays empty, which lets a
            // caller tell a cancel from an error.
            bool bSuccess = false;
            stError = string.Empty;
            IProgressCallback progress = null;
            IMetaObject metaObject = null;

            try
            {
                string stObjectName = string.Empty;
                string stDtmId = GetDtmIDFromMetaObject(nProjectHandle, objectGuid, out stObjectName);

                if (SystemInstances.Engine.Frame != null)
                {
                    IEditorView[] editorViews = SystemInstances.Engine.Frame.GetEditorViews(FdtProjectHandle, objectGuid);

                    // Export is refused while any editor view of the object is open. In that case
                    // the method returns before progress or the meta object are touched.
                    if (editorViews != null && editorViews.Length > 0)
                    {
                        stError = Strings.ErrorExportingDtmUIOpen;

                        if (!bSilent)
                        {
                            SystemInstances.MessageService.Warning(stError, "ErrorExportingDtmUIOpen");
                        }
                        LogEvent(LogEventTypeEnum.Warning, ToString(), stError);
                        return false;
                    }
                }
                else
                {
                    // Without a frame there is no UI, so dialogs and message boxes are suppressed
                    // for the rest of the export.
                    bSilent = true;
                }

                if (!bSilent)
                {
                    SaveFileDialog dlg = new SaveFileDialog();
                    dlg.Filter = Strings.DtmImportExportFile + " (*.zip)|*.zip";
                    dlg.Title = Strings.ExportDTM;
                    dlg.CheckFileExists = false;
                    dlg.FileName = stObjectName + ".zip";
                    if (dlg.ShowDialog(SystemInstances.FrameForm) != DialogResult.OK)
                    {
                        return false;
                    }
                    // The chosen file replaces the directory and file name passed in by the
                    // caller.
                    stAbsoluteDirectoryPath = Path.GetDirectoryName(dlg.FileName);
                    stFileName = Path.GetFileName(dlg.FileName);
                }
                else
                {
                    if (!Directory.Exists(stAbsoluteDirectoryPath))
                    {
                        try
                        {
                            Directory.CreateDirectory(stAbsoluteDirectoryPath);
                        }
                        catch
                        {
                            // If the target directory cannot be created, the archive is written to
                            // the temp directory instead. The logged message names both paths, and
                            // the replaced path is used by ZipDirectory below.
                            string stTempDirectory = FdtHelper.GetTempDirectory();
                            string stErrorMsg = string.Format(Strings.ErrorCreatingExportDirectory, stAbsoluteDirectoryPath, stTempDirectory);
                            LogEvent(LogEventTypeEnum.Error, ToString(), stErrorMsg);
                            stAbsoluteDirectoryPath = stTempDirectory;
                        }
                    }
                }

                // DtmImport uses the same directory, and both methods write and delete the same
                // two file names in it.
                string stIntermediateDirectory = Path.Combine(FdtHelper.GetTempDirectory(), FdtConstants.FILE_DEFAULT_DIR);
                
                if (!Directory.Exists(stIntermediateDirectory))
                {
                    Directory.CreateDirectory(stIntermediateDirectory);
                }

                progress = SystemInstances.Engine.StartLengthyOperation();
                progress.NextTask(Strings.ExportDTM, -1, string.Empty);

                progress.Abortable = false;

                progress.TaskProgress(Strings.StateBusy + "...");

                IFrameProject framePrj = FdtHelper.GetFrameProject(stDtmId);
                // The DTM's own data is exported as XML and stored on the object as a
                // DTMImportExportProperty before ExportObject writes the object. DtmImport copies
                // this property type back onto the new object.
                DTMImportExportData exportData = framePrj.DTMs.ExportDTM(stDtmId);
                string stData = exportData.ExportToXML();

                DTMImportExportProperty exportProperty = new DTMImportExportProperty(stData);

                metaObject = SystemInstances.ObjectMgr.GetObjectToModify(nProjectHandle, objectGuid);
                metaObject.AddProperty(exportProperty);
                // Commits the property. If an exception occurs between GetObjectToModify and this
                // call, the finally block releases the object without committing it.
                SystemInstances.ObjectMgr.SetObject(metaObject, true, null);

                // FileMode.Create truncates any files left behind by an earlier failed run,
                // because cleanup only happens on the success path.
                FileStream binaryStreamMeta = new FileStream(Path.Combine(stIntermediateDirectory, FdtConstants.FILE_META),
                    FileMode.Create, FileAccess.Write);
                FileStream binaryStreamObject = new FileStream(Path.Combine(stIntermediateDirectory, FdtConstants.FILE_OBJECT),
                    FileMode.Create, FileAccess.Write);

                ((IObjectManager2)SystemInstances.ObjectMgr).ExportObject(nProjectHandle, objectGuid, binaryStreamMeta, binaryStreamObject, FdtConstants.GUID_BINARYARCHIVEWRITER);

                // Both streams are closed before zipping, so their contents are complete and the
                // files are no longer held open while ZipDirectory reads them.
                binaryStreamMeta.Flush();
                binaryStreamMeta.Close();

                binaryStreamObject.Flush();
                binaryStreamObject.Close();

                // The whole intermediate directory is zipped, so any other file present there also
                // ends up in the archive.
                ZipUtil.ZipDirectory(stIntermediateDirectory, Path.Combine(stAbsoluteDirectoryPath, stFileName), true);

                File.Delete(Path.Combine(stIntermediateDirectory, FdtConstants.FILE_META));
                File.Delete(Path.Combine(stIntermediateDirectory, FdtConstants.FILE_OBJECT));

                progress.Finish();

                bSuccess = true;
            }
            catch (Exception ex)
            {
                // The lengthy operation is ended on failure too. Progress is null only if the
                // failure came before StartLengthyOperation.
                if (progress != null)
                {
                    progress.Finish();
                }
                stError = Strings.ErrorExportingDtm + " " + ex.Message;
                if (!bSilent)
                {
                    SystemInstances.MessageService.Error(stError, "ErrorExportingDtm");
                }
                LogEvent(LogEventTypeEnum.Error, ToString(), stError);
            }
            finally
            {
                // Releases the object only when it is still open for modification, which is the
                // case when the commit above was not reached.
                if (metaObject != null && metaObject.IsToModify)
                {
                    SystemInstances.ObjectMgr.SetObject(metaObject, false, null);
                }
            }

            return bSuccess;
        }

        /// <see cref="IDtmImportExport"/>
        public bool DtmImport(int nProjectHandle, Guid parentObjectGuid, bool bSilent, string stAbsoluteFilePath,
                out Guid newObjectGuid, out string stError)
        {
            bool bSuccess = false;
            newObjectGuid = Guid.Empty;
            stError = string.Empty;

            // With a frame and without silent mode, the user picks the archive. Without a frame,
            // the import is forced to be silent.
            if (SystemInstances.Engine.Frame != null)
            {
                if (!bSilent)
                {
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Filter = Strings.DtmImportExportFile + " (*.zip)|*.zip";
                    dialog.Title = Strings.ImportDTM;
                    dialog.Multiselect = false;
                    dialog.CheckPathExists = true;

                    if (dialog.ShowDialog(SystemInstances.FrameForm) != DialogResult.OK)
                    {
                        // A cancelled dialog returns false with stError left empty, as in
                        // DtmExport.
                        return false;
                    }

                    stAbsoluteFilePath = dialog.FileName;
                }
            }
            else
            {
                bSilent = true;
            }

            // A missing archive is reported before any temp directory or stream is touched.
            if (!File.Exists(stAbsoluteFilePath))
            {
                stError = Strings.ErrorImportingDtm + " " + string.Format(Strings.ErrorFileNotExisting, stAbsoluteFilePath);
                if (!bSilent)
                {
                    SystemInstances.MessageService.Error(stError, "ErrorImportingDtm");
                }
                LogEvent(LogEventTypeEnum.Error, ToString(), stError);
                return false;
            }

            FileStream stmMeta = null;
            FileStream stmObject = null;
            IProgressCallback progress = null;
            IMetaObject newMetaObject = null;

            try
            {
                string stImportDir = Path.Combine(FdtHelper.GetTempDirectory(), FdtConstants.FILE_DEFAULT_DIR);
                
                if (!Directory.Exists(stImportDir))
                {
                    Directory.CreateDirectory(stImportDir);
                }
                // The archive is expected to hold the meta and object files at its top level. If
                // either is missing, FileMode.Open throws and the catch below reports an import
                // error.
                ZipUtil.Unzip(stAbsoluteFilePath, stImportDir);

                stmMeta = new FileStream(Path.Combine(stImportDir, FdtConstants.FILE_META),
                    FileMode.Open, FileAccess.Read);
                stmObject = new FileStream(Path.Combine(stImportDir, FdtConstants.FILE_OBJECT),
                    FileMode.Open, FileAccess.Read);

                Guid objectGuid = Guid.Empty;
                IObject objectToImport = null;
                string stObjectName = string.Empty;
                IObjectProperty[] exportProperties = null;

                progress = SystemInstances.Engine.StartLengthyOperation();
                progress.NextTask(Strings.ImportDTM, -1, string.Empty);

                progress.Abortable = false;

                progress.TaskProgress(Strings.StateBusy + "...");

                ((IObjectManager2)SystemInstances.ObjectMgr).ImportObject(stmMeta, stmObject, FdtConstants.GUID_BINARYARCHIVEREADER,
                    out objectGuid, out newObjectGuid, out objectToImport, out stObjectName, out exportProperties);

                File.Delete(Path.Combine(stImportDir, FdtConstants.FILE_META));
                File.Delete(Path.Combine(stImportDir, FdtConstants.FILE_OBJECT));

                //we need to work with a new guid because a dtm instance with the same guid can already exist
                newObjectGuid = Guid.NewGuid();

                // Makes the name unique within the project, so importing the same archive twice
                // does not produce two objects with the same name.
                stObjectName = FdtHelper.CreateUniqueName(nProjectHandle, stObjectName);

                // The flag is true only while AddObject runs, and the finally block clears it if
                // AddObject throws.
                _bDtmImportIsInProgress = true;

                // The object is added under parentObjectGuid with the freshly generated guid, not
                // the guid stored in the archive.
                SystemInstances.ObjectMgr.AddObject(nProjectHandle, parentObjectGuid, newObjectGuid, objectToImport, stObjectName, -1);

                _bDtmImportIsInProgress = false;

                newMetaObject = SystemInstances.ObjectMgr.GetObjectToModify(nProjectHandle, newObjectGuid);

                // Only the three DTM-related property types from the archive are copied onto the
                // new object, and every other exported property is dropped.
                foreach (IObjectProperty property in exportProperties)
                {
                    if ((property is DTMObjectProperty) || (property is DTMImportExportProperty) || (property is DTMDataProperty))
                    {
                        newMetaObject.AddProperty(property);
                    }
                }

                DtmInstanceController.LockDtmInstance(newObjectGuid, false, false, true, true, true);
                // The commit happens while the new DTM instance is locked, and the instance is
                // unlocked right after it.
                SystemInstances.ObjectMgr.SetObject(newMetaObject, true, null);
                DtmInstanceController.UnlockDtmInstance(newObjectGuid, false, false, true, false, true);

                DtmInstanceController.DisposeDtmInstance(newObjectGuid); //to cleanup proxy, all dirty datas are saved within DTM (DtmEventListener.OnSaveStateChanged)

                progress.Finish();

                bSuccess = true;
            }
            catch (Exception ex)
            {
                if (progress != null)
                {
                    progress.Finish();
                }
                stError = Strings.ErrorImportingDtm + " " + ex.Message;
                if (!bSilent)
                {
                    SystemInstances.MessageService.Error(stError, "ErrorImportingDtm");
                }
                LogEvent(LogEventTypeEnum.Error, ToString(), stError);
            }
            finally
            {
                // Releases an uncommitted meta object, clears the import flag and closes whichever
                // streams were opened. A stream is null when opening it failed.
                if (newMetaObject != null && newMetaObject.IsToModify)
                {
                    SystemInstances.ObjectMgr.SetObject(newMetaObject, false, null);
                }
                _bDtmImportIsInProgress = false;
                if (stmMeta != null)
                {
                    stmMeta.Close();
                }
                if (stmObject != null)
                {
                    stmObject.Close();
                }
            }
            return bSuccess;
        }

        #endregion DtmImport/Export

        #region internal Methodes

        /// <summary>
        /// Opens the DTM catalog for reading and queries all device types with empty filters. It
        /// returns null when no catalog is available or when an exception occurs, and the exception
        /// is logged.
        /// </summary>
        internal DeviceTypeInfo[] QueryDeviceTypeInfo()
        {
            try
            {
                IDTMCatalog dtmcatalog = _runtimeFrame.GetDTMCatalog(DataAccessModeEnum.Read, this);
                if (dtmcatalog != null)
                {
                    DeviceTypeInfo[] deviceInfo = dtmcatalog.DeviceTypeQuery(string.Empty, string.Empty);
                    dtmcatalog.Dispose();

                    return deviceInfo;
                }
            }
            catch (Exception ex)
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorGettingDtmCatalog + " " + ex.ToString());
            }
            return null;
        }

        /// <summary>
        /// Creates the FDT project for the top level device of an existing object or gets the existing one
        /// </summary>
        /// <param name="nProjectHandle">handle of current project</param>
        /// <param name="objectGuid">guid of the object whose top level device owns the project</param>
        /// <returns>created or existing framework for specified device object</returns>
        /// <summary>The top-level device whose existing frame project is being opened; empty otherwise.</summary>
        internal Guid PendingFrameProjectConversionGuid { get; private set; } = Guid.Empty;

        /// <summary>
        /// Same as the three-argument overload with bForceNewProject false, so existing FDT project
        /// data is opened when present.
        /// </summary>
        internal IFrameProject GetCreateFrameProject(int nProjectHandle, Guid objectGuid)
        {
            return GetCreateFrameProject(nProjectHandle, objectGuid, false);
        }

        /// <summary>
        /// Returns the frame project of the object's top-level device, from the cache if present,
        /// otherwise by opening saved FDT data or by creating a new project. It returns null for an
        /// empty objectGuid, for an object without a top-level device, or when both opening and
        /// creating fail. FdtProjectHandle is set even in those cases.
        /// </summary>
        internal IFrameProject GetCreateFrameProject(int nProjectHandle, Guid objectGuid, bool bForceNewProject)
        {
            Initialize();

            IFrameProject frameProject = null;
            //get project (toplevel device)
            Guid deviceObjectGuid = Guid.Empty;
            FdtProjectHandle = nProjectHandle;
            if (objectGuid != Guid.Empty)
            {
                deviceObjectGuid = FdtHelper.GetTopLevelDeviceObjectGuid(nProjectHandle, objectGuid);
                if (deviceObjectGuid != Guid.Empty)
                {
                    _frameProjects.TryGetValue(deviceObjectGuid, out frameProject);
                    if (frameProject == null)
                    {
                        //determine existance of FDT project
                        bool bExistsFdtProjectData = false;
                        // If the top-level object is not an IDeviceObject, it counts as having no
                        // FDT data and a new project is created for it.
                        IDeviceObject deviceObject = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, deviceObjectGuid).Object as IDeviceObject;
                        if (deviceObject != null)
                        {
                            // Either the engineering-data parameter or the project-data property
                            // is enough to treat the device as having a saved FDT project.
                            if (deviceObject.DeviceParameterSet.Contains(FdtConstants.PARAM_ID_PROJECTENGINEERINGDATA)
                                || ((IObject)deviceObject).MetaObject.GetProperty(FdtConstants.GUID_PROJECT_DATA_PROPERTY) != null)
                            {
                                bExistsFdtProjectData = true;
                            }
                        }

                        try
                        {
                            // bForceNewProject skips opening, so a fresh project is created even
                            // when saved FDT data exists.
                            if (bExistsFdtProjectData && !bForceNewProject)
                            {
                                try
                                {
                                    //open existing project; the frame's topology records that it saves while opening find
                                    //their frame project by this device's old topology property
                                    PendingFrameProjectConversionGuid = deviceObjectGuid;
                                    frameProject = _runtimeFrame.OpenProject(deviceObjectGuid.ToString(), this, DataAccessModeEnum.ReadWrite, out UserInformation[] _, this);
                                }
                                catch
                                {
                                    try
                                    {
                                        // If the previous opening of all contained devices have failed because of missing licenses or
                                        // missing dtm versions, the project will be marked as open in the DB, so that the next call of open
                                        // project fails, because the project is open 
                                        frameProject = _runtimeFrame.CreateProject(deviceObjectGuid.ToString(), this, this);
                                    }
                                    catch
                                    {
                                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorCreatingFdtProject);
                                    }
                                }
                            }
                            else
                            {
                                //create new project
                                frameProject = _runtimeFrame.CreateProject(deviceObjectGuid.ToString(), this, this);
                            }
                        }
                        catch
                        {
                        }
                        // All failures inside are caught, so this line is always reached, and the
                        // guid is set only for the duration of OpenProject.
                        PendingFrameProjectConversionGuid = Guid.Empty;


                        if (frameProject != null)
                        {
                            // Keying by the top-level device guid means every object below the
                            // same device shares one frame project.
                            _frameProjects[deviceObjectGuid] = frameProject;

                            // These subscriptions are removed again in OnProjectClosing.
                            SubscribeToDeviceStatusEvents(frameProject.DTMs);
                            SubscribeToTopologyEvents(frameProject.Topology);
                        }
                    }
                }
            }

            return frameProject;
        }

        #endregion internal Methodes

        #region Resolve DeviceObject

        /// <summary>
        /// Lookup order is: the explicit map, then a pending comm DTM whose guid string equals the
        /// id, then any pending device guid, and last the id parsed as a guid. For example, while
        /// _pendingDeviceObjectGuid is set, an id missing from the map returns that pending guid
        /// whatever the id is. A non-guid id with nothing pending makes the Guid constructor throw.
        /// </summary>
        internal Guid GetDeviceObjectGuid(string stDtmId)
        {
            if (_dtmIdToObjectGuid.ContainsKey(stDtmId))
            {
                return _dtmIdToObjectGuid[stDtmId];
            }
            if (stDtmId.Equals(_pendingCommDtmObjectGuid.ToString()))
            {
                return _pendingCommDtmObjectGuid;
            }
            if (_pendingDeviceObjectGuid != Guid.Empty)
            {
                return _pendingDeviceObjectGuid;
            }

            return new Guid(stDtmId);
        }

        /// <summary>
        /// Returns the ValidateOnPaste attribute of the device object parsed as a bool. It returns
        /// true when the object is not a device, when the attribute is absent, or when parsing
        /// fails, because bool.Parse throws on anything but true or false and the catch absorbs it.
        /// </summary>
        private bool ValidateOnPasteToTopology(int nProjectHandle, Guid objectGuid)
        {
            try
            {
                IDeviceObject deviceObject = SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, objectGuid).Object as IDeviceObject;
                if (deviceObject != null)
                {
                    if (deviceObject.Attributes["ValidateOnPaste"] != null)
                    {
                        return bool.Parse(deviceObject.Attributes["ValidateOnPaste"]);
                    }
                }
            }
            catch
            {
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the DTMObjectProperty with the same DTM id, engineering data and ProgID but
        /// with the given comm DTM guid and project id. It also drops the import/export property
        /// that DtmExport and DtmImport attach. If the object has no DTMObjectProperty, the null
        /// dereference is caught and logged.
        /// </summary>
        private void UpdateDtmObjectProperty(int nProjectHandle, Guid objectGuid, Guid commDtmGuid, string stProjectID)
        {
            try
            {
                IMetaObject objectToModify = SystemInstances.ObjectMgr.GetObjectToModify(nProjectHandle, objectGuid);
                DTMObjectProperty oldProperty = objectToModify.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
                DTMObjectProperty newProperty = new DTMObjectProperty(
                    oldProperty.DtmID, oldProperty.EngineeringData, oldProperty.ProgID, commDtmGuid, stProjectID);
                objectToModify.AddProperty(newProperty);
                objectToModify.RemoveProperty(FdtConstants.GUID_IMPORTEXPORTPROPERTY);
                SystemInstances.ObjectMgr.SetObject(objectToModify, true, null);
            }
            catch
            {
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), "Failed to update Comm DTM guid");
            }
        }

        #endregion Resolve DeviceObject

        #region Temp storage

        /// <summary>
        /// Records a DTM-enabled object before it is removed. Types other than Device and Master
        /// are added to _removingDtmObjectGuids once each, and offline DTMs go into the movable
        /// storage. Returns true if either collection changed, and false when the instance lock is
        /// refused.
        /// </summary>
        private bool AddDtmToTempStorage(int nProjectHandle, Guid objectGuid)
        {
            bool bSuccess = false;
            if (IsObjectDtmEnabled(nProjectHandle, objectGuid))
            {
                bool bIsDtmOnline = false;
                try
                {
                    //DTM-tree may be not completely built - (or not built at all) -> No DTM-Instances allowed then !!!
                    if (DtmInstanceController.LockDtmInstance(objectGuid, false, false, true, false, false))
                    {
                        IDTMProxy proxy = GetDtmProxy(nProjectHandle, objectGuid);

                        if (proxy != null)
                        {
                            if (proxy.DTMDeviceTypeInfo.DTMType != DTMType.Device && proxy.DTMDeviceTypeInfo.DTMType != DTMType.Master)
                            {
                                if (!_removingDtmObjectGuids.Contains(objectGuid))
                                {
                                    _removingDtmObjectGuids.Add(objectGuid);
                                    bSuccess = true;
                                }
                            }
                            // Being online or being in any of these five states counts as online.
                            // Such a DTM is not put into movable storage, and the method throws
                            // below.
                            if (proxy.IsOnline || proxy.DTMState == DTMStateEnum.Active || proxy.DTMState == DTMStateEnum.Busy
                                || proxy.DTMState == DTMStateEnum.Cancel || proxy.DTMState == DTMStateEnum.Maintenance
                                || proxy.DTMState == DTMStateEnum.Monitor)
                            {
                                bIsDtmOnline = true;
                            }
                            else
                            {
                                _movableDtmsStorage.AddOrUpdateDtmInStorage(objectGuid);
                                bSuccess = true;
                            }
                        }

                        // Unlock and disposal run before the online exception is thrown, so that
                        // exception does not leave the instance locked or its proxy alive.
                        DtmInstanceController.UnlockDtmInstance(objectGuid, false, false, true, false, false);
                        DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
                    }
                    else
                    {
                        FdtHelper.LogFdtMessage(LogEventTypeEnum.Warning, ToString(), Strings.ErrorCuttingDtmTooManyDtmsOpen);
                    }
                }
                catch
                {
                }
                // The throw sits outside the try block, so unlike the exceptions above, the bare
                // catch does not swallow it.
                if (bIsDtmOnline)
                {
                    throw new FdtException(GetDtmDeviceTreeName(objectGuid, true) + Strings.ErrorRemovingDtmWhileOnline);
                }
            }
            return bSuccess;
        }

        #endregion Temp storage

    }
}
