/*
 * Keeps the FDT frame projects, their DTM lists and their topology in step with device objects as
 * the object manager adds, modifies, loads and removes them. OnNodesPasting and OnNodesRemoving
 * run before the matching object events and record which objects are copied, pasted or deleted.
 * OnObjectAdded and OnObjectModified then create or import DTMs into the right frame project, and
 * OnObjectRemoving takes them out again. The handlers share state: the FDT project handle, the
 * DTM-ID-to-object map, the pending object GUID, the import flag and the topology resolver. The
 * resolver collects DTMs whose topology could not be built, and AfterEndCompoundAction cleans them
 * up at the end of the compound action.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;
using OEMFDTContainer.Runtime.Exceptions;

using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.ProjectArchive;

namespace PELTELOR.ElreVia.FdtIntegration
{
	public partial class FdtIntegration
	{
		#region Event Handler

		/// <summary>
		/// Creates a DTM for a newly added device object. It finds or creates the frame project,
		/// locks a DTM instance, and then either imports stored export data or adds a fresh DTM. It
		/// links the object to the DTM, adds the DTM to the topology, and runs the node ID and
		/// process channel checks. If a topology resolver is active afterwards, the new DTM is
		/// handed to it for cleaning instead.
		/// </summary>
		void OnObjectAdded(object sender, ObjectEventArgs e)
		{
			// OnObjectModified sets this flag around GetCreateFrameProject and ImportDTM, so
			// objects added by those calls are skipped here.
			if (_bDtmImportIsInProgress)
			{
				return;
			}
			
	
			//Add a device
			IMetaObjectStub objStub = SystemInstances.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
            // Only device objects carry DTMs; a missing stub or any other object type ends the
            // handler.
            if (objStub == null || !typeof(IDeviceObject).IsAssignableFrom(objStub.ObjectType))
            {
                return;
            }

		    // This is set before the copy/paste check so that OnObjectModified skips the
		    // import-export branch for this GUID while it is pending. When the object was copied
		    // or pasted, the method returns with the GUID still set, and a later reset in
		    // OnObjectModified or AfterEndCompoundAction clears it.
		    _pendingDeviceObjectGuid = e.ObjectGuid;

            if (AddedObjectHasBeenCopiedOrPasted(e.ObjectGuid))
            {
                return;
            }

			bool bInfoDevice = false;
			// A null result means no DTM type can be derived for the device, so the pending GUID
			// is cleared and nothing is created. bInfoDevice later decides whether process
			// channels are checked.
			DTMDeviceTypeInfo info = CreateDtmDeviceTypeInfo(e.ProjectHandle, e.ObjectGuid, out bInfoDevice);
			if (info == null)
			{
				_pendingDeviceObjectGuid = Guid.Empty;
				return;
			}

		    // OnObjectModified and OnObjectRemoving only react to events from the project handle
		    // stored here.
		    _nFdtProjectHandle = e.ProjectHandle;

			IFrameProject frameProj = null;
			string modulName = String.Empty;

			//Gets created frame project
			Guid objGuid = e.ObjectGuid;
			// A device DTM gets a frame project keyed by its own object. Any other DTM type
			// belongs under the device object of its communication channel, whose GUID replaces
			// objGuid and whose module name is returned in modulName. If no channel object is
			// found, frameProj stays null and nothing is added.
			if (info.DTMType == DTMType.Device)
			{
				frameProj = GetCreateFrameProject(e.ProjectHandle, e.ObjectGuid);
            }
            else
            {
                objGuid = GetCommChannelDeviceObjectGuid(e.ProjectHandle, e.ObjectGuid, info.Name, out modulName);
                if (objGuid != Guid.Empty)
                {
                    //Gets the frame project from an already created comm DTM
                    frameProj = FdtHelper.GetFrameProject(GetDtmIDFromMetaObject(e.ProjectHandle, objGuid)) ?? GetCreateFrameProject(e.ProjectHandle, objGuid);
                }
                
            }

            if (frameProj != null)
            {
                try
                {
                    IDTMListItem dtmItem = null;

                    // A DTM is added or imported only when the instance lock succeeds.
                    // OnObjectRemoving reports the same kind of lock failure as too many open
                    // DTMs. On failure dtmItem stays null and only the finally block runs.
                    if (DtmInstanceController.LockDtmInstance(e.ObjectGuid, false, false, true, true, false))
                    {
                        //Import FDT 1.2 project
                        if (_movableDtmsStorage.ContainsExportData(e.ObjectGuid) && !_dtmIdToObjectGuid.ContainsValue(e.ObjectGuid))
                        {
                            // The export data is taken out of the storage for this object. A null
                            // result leaves dtmItem null, so nothing reaches the topology.
                            DTMImportExportData exportData = _movableDtmsStorage.TakeExportedDataFromStorage(e.ObjectGuid, false);
                            if (exportData != null)
                            {
                                dtmItem = frameProj.DTMs.ImportDTM(exportData);
                            }
                        }
                        else
                        {
                            dtmItem = frameProj.DTMs.AddDTM(info);
                            // Only a freshly created DTM records its ID here; the import path
                            // leaves _pendingDtmID unchanged.
                            _pendingDtmID = dtmItem.DTMID;
                        }
                    }
					if (dtmItem != null)
					{
					    // The property links the device object to its channel object and its frame
					    // project. OnObjectRemoving and OnObjectModified later read it back
					    // through the DTM object property.
					    UpdateDtmObjectProperty(e.ProjectHandle, e.ObjectGuid, objGuid, frameProj.ProjectID);
                        AddDtmToTopology(true, false, dtmItem, frameProj, e.ProjectHandle, e.ObjectGuid, objGuid, objStub.Name,  modulName);
                    
                        // A resolver that exists after AddDtmToTopology and is not already
                        // cleaning up marks the topology as inconsistent. The new DTM is then
                        // rolled back, and cleaning is configured instead of running the checks.
                        if (_topologyResolver != null && !_topologyResolver.IsCleaningUp)
                        {
                            string messedUpDtms = string.Empty;
                            // Joins the resolver's messed-up DTM names, one per line, into the
                            // text of the prompt.
                            for (int i = 0; i < _topologyResolver.MessedUpDtms.Count - 1; ++i)
                            {
                                messedUpDtms += _topologyResolver.MessedUpDtms[i].DtmDeviceTypeInfo.Name + "\n";
                            }
                            messedUpDtms = string.Format(Strings.PromptMessedUpTopology, messedUpDtms);

                            // The instance is unlocked and disposed before the prompt, so no
                            // instance of the rejected DTM stays open while the user answers.
                            DtmInstanceController.UnlockDtmInstance(e.ObjectGuid, true, true, true, true, true);
                            DtmInstanceController.DisposeDtmInstance(dtmItem.DTMID, e.ObjectGuid);

                            // When the OEM product name equals the compared constant, cleaning is
                            // configured with true and no prompt is shown. For other products the
                            // user chooses, and No is the default. The cleanup itself runs later
                            // in AfterEndCompoundAction.
                            if (FdtHelper.GetOemProductName() != FdtConstants.OEM_NAME_SOMACHINE)
                            {
                                if (
                                    SystemInstances.MessageService.Prompt(messedUpDtms,
                                                                          PromptChoice.YesNo,
                                                                          PromptResult.No,
                                                                          "PromptMessedUpTopology") ==
                                    PromptResult.Yes)
                                {
                                    _topologyResolver.ConfigureCleaningAction(true, e.ProjectHandle, frameProj, objGuid, objStub.Name, objStub.ObjectGuid);
                                }
                                else
                                {
                                    _topologyResolver.ConfigureCleaningAction(false, e.ProjectHandle, frameProj, objGuid, objStub.Name, objStub.ObjectGuid);
                                }
                            }
                            else
                            {
                                _topologyResolver.ConfigureCleaningAction(true, e.ProjectHandle, frameProj, objGuid, objStub.Name, objStub.ObjectGuid);
                            }
                        }
                        else
                        {
                            // Normal case: the node ID is checked, and process channels are
                            // checked for devices that are not info devices. Any exception from
                            // these checks is swallowed so the add still completes.
                            try
                            {
                                IDeviceObject obj = SystemInstances.ObjectMgr.GetObjectToRead(_nFdtProjectHandle, e.ObjectGuid).Object as IDeviceObject;
                                CheckNodeID(e.ObjectGuid, obj.DeviceIdentification.Type);

                                if (!bInfoDevice)
                                {
                                    CheckProcessChannels(e.ObjectGuid, obj.DeviceIdentification.Type);
                                }
                            }
                            catch
                            {
                            }
                        }
					}
				}
				catch (DTMNotInstalledException)
				{
					// A missing DTM installation is turned into an FdtException with the localized
					// message.
					throw new FdtException(Strings.ErrorDtmNotInstalled);
				}
				catch (Exception ex)
				{
					// The instance state for this object is cleared before the exception is thrown
					// again, so a failed add leaves no instance entry behind.
					DtmInstanceController.ClearDtmInstance(e.ObjectGuid);
					throw ex;
				}
				finally
				{
                    // Runs for every outcome once a frame project exists. It clears the pending
                    // GUID, releases the lock taken above and disposes the instance.
                    _pendingDeviceObjectGuid = Guid.Empty;

                    DtmInstanceController.UnlockDtmInstance(e.ObjectGuid, false, false, true, false, false);
                    DtmInstanceController.DisposeDtmInstance(e.ObjectGuid);
				}
			}
            // Also reached when no frame project was found, so the pending GUID never outlives
            // this handler on that path.
            _pendingDeviceObjectGuid = Guid.Empty;     
		}

		/// <summary>
		/// Completes moves, copies and pastes once the object manager reports the new device object
		/// as modified. It handles three cases, checked in order. An import-export property carries
		/// serialized DTM data to import. A GUID in _dtmGuidsToCopy means the source DTM is
		/// exported and then imported. A GUID in _dtmGuidsToPaste means stored export data is
		/// imported. bSuccessful marks that the DTM was already imported and linked when a later
		/// step failed, so the failure must go through the resolver instead of only being logged.
		/// </summary>
		void OnObjectModified(object sender, ObjectModifiedEventArgs e)
		{
            bool bSuccessful = false;
			// Events are ignored for other projects, during an import, and while the resolver is
			// cleaning up.
			if (e.ProjectHandle == _nFdtProjectHandle && !_bDtmImportIsInProgress && (_topologyResolver == null || !_topologyResolver.IsCleaningUp))
			{
				IMetaObjectStub metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);

				// check if the modify event is fired after the device object was added to the project
				// or copied and pasted.
				//Paste case: the copied devices are firing the Copied event so they are already in the list. 
				//             They are going to be identified with the import export property. 

                if (metaObjStub != null && typeof(IDeviceObject).IsAssignableFrom(metaObjStub.ObjectType) && metaObjStub.Properties.Length > 0)
                {
					//Detects Move/Copy case
                    var importExportProperty = metaObjStub.GetProperty(FdtConstants.GUID_IMPORTEXPORTPROPERTY) as DTMImportExportProperty;
                    // The object is skipped when its DTM is already in the ID map or when
                    // OnObjectAdded is currently handling it.
                    if (importExportProperty != null && !_dtmIdToObjectGuid.ContainsValue(e.ObjectGuid) && _pendingDeviceObjectGuid != e.ObjectGuid)
                    {
                        try
                        {
                            //Import FDT 1.2 project         
				            DTMImportExportData exportData = new DTMImportExportData();
                            // The property holds the export data as XML, which is parsed into a
                            // fresh DTMImportExportData.
                            exportData.ImportFromXML(importExportProperty.DtmImportExportData);
                            
                            IFrameProject frameProj = null;
                            string modulName = string.Empty;

                            Guid objGuid = e.ObjectGuid;
                            if (exportData.DTMDeviceTypeInfo.DTMType == DTMType.Device)
                            {
                                // The flag is set only around frame project creation, so
                                // OnObjectAdded ignores any objects that this call adds.
                                _bDtmImportIsInProgress = true;
                                frameProj = GetCreateFrameProject(e.ProjectHandle, e.ObjectGuid);
                                _bDtmImportIsInProgress = false;
                            }
                            else
                            {
                                objGuid = GetCommChannelDeviceObjectGuid(e.ProjectHandle, e.ObjectGuid, exportData.DTMDeviceTypeInfo.Name, out modulName);
                                // The channel object's existing frame project is reused; only when
                                // there is none is one created in the FDT project.
                                frameProj = FdtHelper.GetFrameProject(GetDtmIDFromMetaObject(e.ProjectHandle, objGuid)) ?? GetCreateFrameProject(_nFdtProjectHandle, objGuid, false);                                
                            }

                            _pendingDeviceObjectGuid = e.ObjectGuid;
                            // The flag stays set across ImportDTM and AddDtmToTopology and is
                            // cleared on success. After a failure, the catch block resets it.
                            _bDtmImportIsInProgress = true;
                            var dtmItem = frameProj.DTMs.ImportDTM(exportData, true);
                            
                            UpdateDtmObjectProperty(e.ProjectHandle, e.ObjectGuid, objGuid, frameProj.ProjectID);
                            // This is set after the object property is updated. A failure in
                            // AddDtmToTopology therefore triggers resolver cleanup, while a
                            // failure before this point only logs.
                            bSuccessful = true;

                            AddDtmToTopology(true, true, dtmItem, frameProj, e.ProjectHandle, e.ObjectGuid, objGuid, metaObjStub.Name,  modulName);

                            _bDtmImportIsInProgress = false;
                        }
                        catch(Exception)
                        {
                              _bDtmImportIsInProgress = false;
                              FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorImportingDtm);
                              // Unlike the copy and paste cases, cleanup runs here at once and the
                              // resolver is dropped, instead of waiting for
                              // AfterEndCompoundAction.
                              if (bSuccessful)
                              {
                              	_pendingDeviceObjectGuid = Guid.Empty;
                                if (_topologyResolver == null)
                                {
                                    _topologyResolver = new MessedUpTopologyResolver();
                                }

                                // The messed-up entry carries only the object name and GUID.
                                // Cleaning is configured with false, no frame project and an empty
                                // channel GUID.
                                MessedUpDtm messedUp = new MessedUpDtm(metaObjStub.Name, e.ObjectGuid, string.Empty,
                                                                       string.Empty, null);
                                _topologyResolver.AddDtm(messedUp);
                                _topologyResolver.ConfigureCleaningAction(false, e.ProjectHandle, null, Guid.Empty, metaObjStub.Name, e.ObjectGuid);

                                _topologyResolver.CleanUp();

								_topologyResolver = null;									
                              }
							}
						finally
						{
                                _pendingDeviceObjectGuid = Guid.Empty;      
	                    }

						// Whether the import succeeded or not, an object with the import-export
						// property is never checked for the copy or paste cases.
						return;
					}

                    // A DTM object property means the object already refers to a DTM ID, which the
                    // copy case uses as the source.
                    DTMObjectProperty objProp = metaObjStub.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;

                    if (objProp != null)
                    {
                        // Case Copy
                        if (_dtmGuidsToCopy.Contains(e.ObjectGuid))
                        {
                            // The GUID is removed first, so a later modify event for the same
                            // object does not copy the DTM again.
                            _dtmGuidsToCopy.Remove(e.ObjectGuid);

                            Guid oldDtmObjectGuid = Guid.Empty;
                            _dtmIdToObjectGuid.TryGetValue(objProp.DtmID, out oldDtmObjectGuid);

                            // This is the frame project of the source DTM; if it no longer exists,
                            // nothing is copied.
                            IFrameProject frameProjOld = FdtHelper.GetFrameProject(objProp.DtmID);
                            if (frameProjOld == null)
                            {
                                return;
                            }
                            try
                            {

                                // The source DTM is exported and then imported into the target
                                // frame project, so the copy gets its own DTM ID.
                                DTMImportExportData exportData = frameProjOld.DTMs.ExportDTM(objProp.DtmID);
                                if (exportData != null)
                                {
                                    IFrameProject frameProj = null;
                                    string modulName = string.Empty;

                                    Guid objGuid = e.ObjectGuid;
                                    if (exportData.DTMDeviceTypeInfo.DTMType == DTMType.Device)
                                    {
                                        frameProj = GetCreateFrameProject(e.ProjectHandle, e.ObjectGuid);
                                    }
                                    else
                                    {
                                        objGuid = GetCommChannelDeviceObjectGuid(e.ProjectHandle, e.ObjectGuid, exportData.DTMDeviceTypeInfo.Name, out modulName);
                                        frameProj = FdtHelper.GetFrameProject(GetDtmIDFromMetaObject(e.ProjectHandle, objGuid)) ??
                                          GetCreateFrameProject(_nFdtProjectHandle, objGuid, false);
                                    }


                                    if (frameProj != null)
                                    {
                                        IDTMListItem dtmItem = null;
                                        _pendingDeviceObjectGuid = e.ObjectGuid;
                                        // When the target frame project differs from the source's,
                                        // the data is first imported as a trial. Only if the trial
                                        // returns an item is the data imported again to become
                                        // dtmItem, and the trial item is then removed. A null
                                        // trial leaves dtmItem null.
                                        if (frameProj.ProjectID != frameProjOld.ProjectID)
                                        {
                                            // import and cancel action = check messedupdtm
                                            IDTMListItem messedUpdtm = frameProj.DTMs.ImportDTM(exportData);
                                            if (messedUpdtm != null)
                                            {
                                                dtmItem = frameProj.DTMs.ImportDTM(exportData);
                                                frameProj.DTMs.RemoveDTM(messedUpdtm.DTMID, true);
                                            }
                                        }
                                        else
                                        {
                                            // import the dtm to the new FrameProject
                                            dtmItem = frameProj.DTMs.ImportDTM(exportData);
                                        }

                                        if (dtmItem != null)
                                        {
	                                        UpdateDtmObjectProperty(e.ProjectHandle, e.ObjectGuid, objGuid, frameProj.ProjectID);
	                                                                                    
	                       						// The validation result is passed to
	                       						// AddDtmToTopology as its first argument.
	                       						bool bValid = ValidateOnPasteToTopology(e.ProjectHandle, e.ObjectGuid);

											// When the parent object is a communication or gateway
											// DTM pasted in the same action, bSuccessful stays
											// false, so a failure only logs. Otherwise a failure
											// after this point is registered with the resolver.
											if (_pastingDtmObjectGuids.Contains(metaObjStub.ParentObjectGuid))
											{
	                                            AddDtmToTopology(bValid, true, dtmItem, frameProj, e.ProjectHandle, e.ObjectGuid, objGuid, metaObjStub.Name, modulName);
	                                        }
											else
											{
                                                bSuccessful = true;
												AddDtmToTopology(bValid, true, dtmItem, frameProj, e.ProjectHandle, e.ObjectGuid, objGuid, metaObjStub.Name, modulName);
	                                        }
                                   			}
                                    }

                                }
                            }
                            catch (Exception)
                            {
                                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), "[" + metaObjStub.Name + "] " + Strings.ErrorCopyingDtm);

                                // The failed DTM is only registered here; CleanUp runs later in
                                // AfterEndCompoundAction.
                                if (bSuccessful)
                                {
                                    if (_topologyResolver == null)
                                    {
                                        _topologyResolver = new MessedUpTopologyResolver();
                                    }

                                    MessedUpDtm messedUp = new MessedUpDtm(metaObjStub.Name, e.ObjectGuid, string.Empty,
                                                                           string.Empty, null);
                                    _topologyResolver.AddDtm(messedUp);
                                    _topologyResolver.ConfigureCleaningAction(false, e.ProjectHandle, null, Guid.Empty, metaObjStub.Name, e.ObjectGuid);
                                }
							}
							finally
							{
                                _pendingDeviceObjectGuid = Guid.Empty;
							}
                        }
                            // Case Paste
                        else if (_dtmGuidsToPaste.Contains(e.ObjectGuid))
                        {
                            // The GUID is removed first so the paste is handled once. The stored
                            // export data was saved under this same GUID when the object was cut.
                            _dtmGuidsToPaste.Remove(e.ObjectGuid);
                            DTMImportExportData exportData = _movableDtmsStorage.TakeExportedDataFromStorage(e.ObjectGuid, false);

                            if (exportData != null)
                            {
                                IFrameProject frameProj = null;
                                string modulName = string.Empty;

                                Guid objGuid = e.ObjectGuid;
                                if (exportData.DTMDeviceTypeInfo.DTMType == DTMType.Device)
                                {
                                    frameProj = GetCreateFrameProject(e.ProjectHandle, e.ObjectGuid);
                                }
                                else
                                {
                                    objGuid = GetCommChannelDeviceObjectGuid(e.ProjectHandle, e.ObjectGuid, exportData.DTMDeviceTypeInfo.Name, out modulName);
                                    frameProj = FdtHelper.GetFrameProject(GetDtmIDFromMetaObject(e.ProjectHandle, objGuid)) ??
                                                GetCreateFrameProject(_nFdtProjectHandle, objGuid, false);
                                }

                                if (frameProj != null)
                                {
									// This marks the object for OnObjectAdded while ImportDTM and
									// AddDtmToTopology may add objects.
									_pendingDeviceObjectGuid = e.ObjectGuid;

		                            try
									{
										IDTMListItem dtmItem = frameProj.DTMs.ImportDTM(exportData);
										if (dtmItem != null)
										{
                                            UpdateDtmObjectProperty(e.ProjectHandle, e.ObjectGuid, objGuid, frameProj.ProjectID);

                                            bool bValid = ValidateOnPasteToTopology(e.ProjectHandle, e.ObjectGuid);
                                            
                                            if (_pastingDtmObjectGuids.Contains(metaObjStub.ParentObjectGuid))
                                            {
                                            
	                                            AddDtmToTopology(bValid, true, dtmItem, frameProj, e.ProjectHandle, e.ObjectGuid, objGuid, metaObjStub.Name, string.Empty);
	                                        }
											else
											{
                                                bSuccessful = true;
												AddDtmToTopology(bValid, true, dtmItem, frameProj, e.ProjectHandle, e.ObjectGuid, objGuid, metaObjStub.Name, string.Empty);
	                                        }
                                        }
									}
									catch (Exception)
									{
										// Logged with the object name in brackets, as in the copy
										// case.
										FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), "[" + metaObjStub.Name + "] " + Strings.ErrorMovingDtm);

										if (bSuccessful)
										{
										    if (_topologyResolver == null)
										    {
										        _topologyResolver = new MessedUpTopologyResolver();
										    }

										    MessedUpDtm messedUp = new MessedUpDtm(metaObjStub.Name, e.ObjectGuid, string.Empty,
										                                           string.Empty, null);
										    _topologyResolver.AddDtm(messedUp);
										    _topologyResolver.ConfigureCleaningAction(false, e.ProjectHandle, null, Guid.Empty, metaObjStub.Name, e.ObjectGuid);
										}
									}

									// The catch above swallows exceptions, so the reset runs after
									// both success and a caught failure.
									_pendingDeviceObjectGuid = Guid.Empty;
                                }
                            }
                        }
                    }
                }
			}

		}


		/// <summary>
		/// Cancels or carries out the removal of a device object that owns a mapped DTM. Removal is
		/// refused while the gateway or the DTM is online, when no instance lock is available, or
		/// for a device DTM that still has other topology nodes. Otherwise the GUIs are closed, and
		/// the DTM is removed from the topology, the DTM list, both topology records and the ID
		/// map. The finally block cancels with an error whenever bRemoveFromDictionary stayed
		/// false.
		/// </summary>
		void OnObjectRemoving(object sender, ObjectCancelEventArgs e)
		{
			if (e.ProjectHandle == _nFdtProjectHandle)
			{
				IMetaObjectStub metaObjStub = SystemInstances.ObjectMgr.GetMetaObjectStub(e.ProjectHandle, e.ObjectGuid);
				if (typeof(IDeviceObject).IsAssignableFrom(metaObjStub.ObjectType))
				{
					IMetaObject metaObj = SystemInstances.ObjectMgr.GetObjectToRead(e.ProjectHandle, e.ObjectGuid);
					// is the removed object of type device and does it contain the info-property of FDT
					if (metaObj.Object is IDeviceObject)
					{
					    string dtmID = GetDtmIDFromMetaObject(e.ProjectHandle, e.ObjectGuid);

                        // Only objects whose DTM ID is in the map are handled; an empty ID means
                        // the object has no DTM.
                        if (dtmID != string.Empty && _dtmIdToObjectGuid.ContainsKey(dtmID))
                        {
                            string commChannelDtmID = null;
                            bool bRemoveFromDictionary = false;

                            // While a resolver exists, only the map entry is dropped and the frame
                            // project is left as it is.
                            if (_topologyResolver != null)
                            {
                               _dtmIdToObjectGuid.Remove(dtmID);
                               bRemoveFromDictionary = true;
                                return;
                            }
                            
                            // Device cannot be removed while online.

                            try
                            {
                                // The online check uses the top-level device of the object. Any
                                // exception from it also cancels the removal, with that exception.
                                Guid gatewayObjectGuid = FdtHelper.GetTopLevelDeviceObjectGuid(e.ProjectHandle, e.ObjectGuid);
                                if (SystemInstances.OnlineMgr.GetOnlineDevice(gatewayObjectGuid).IsConnected)
                                {
                                    e.Cancel(new FdtException(Strings.ErrorRemovingDtmWhileOnline));
                                    return;
                                }   
                            }
                            catch (Exception ex)
                            {
                                e.Cancel(ex);
                                return;
                            }
                        
                            // SV Node cannot be removed while the number of DTMs is at its limit.
                            if (!DtmInstanceController.LockDtmInstance(e.ObjectGuid, false, false, true, false, false))
                            {
                                // The message is filled with the allowed instance count and the
                                // name of the command for checking instances.
                                string strMsg = String.Format(Strings.ErrorTooManyOpenDtms, DtmInstanceController.NumberOfDtmInstancesAllowed, Strings.CommandCheckDtmInstances_Name);
                                e.Cancel(new FdtException(strMsg));
                                return;
                            }

					        // A communication DTM's parent is found through its channel object;
					        // the name-based lookup is the fallback.
					        Guid parentGuid = FdtHelper.GetCommChannelGuidFromMetaObject(e.ProjectHandle, e.ObjectGuid);

                            if (parentGuid == Guid.Empty)
                            {
                                // This case happens after a comm Dtm has been cut from the top topology.
                                parentGuid = GetCommChannelDeviceObjectGuid(e.ProjectHandle, e.ObjectGuid, metaObj.Name);
                            }

                            try
                            {
                                IFrameProject frameProj = FdtHelper.GetFrameProject(dtmID);
                                if (frameProj != null)
                                {
                                    IDTMListItem dtmItem = frameProj.DTMs[dtmID];

                                    if (dtmItem != null)
                                    {
                                        // get the parent ID if the DTM is communication DTM
                                        if (dtmItem.DTMDeviceTypeInfo.DTMType != DTMType.Device)
                                        {
                                            // the upperGuid of the node represents the parent DTM!
                                            commChannelDtmID = GetDtmIDFromMetaObject(e.ProjectHandle, parentGuid);

                                            // When the channel object has no DTM of its own, its
                                            // GUID string serves as the parent ID for
                                            // Topology.RemoveDTM.
                                            if (commChannelDtmID == string.Empty)
                                            {
                                                commChannelDtmID = parentGuid.ToString();
                                            }
                                        }
                                        else
                                        {
                                            // A device DTM with no sub-objects cannot be removed
                                            // while the topology holds more than one node. The
                                            // lock is released before returning.
                                            if (metaObj.SubObjectGuids.Length == 0 && frameProj.Topology.AllNodes.Count() > 1)
                                            {
                                                e.Cancel(new FdtException(Strings.WarningCommDtmCannotBeRemoved));
                                                DtmInstanceController.UnlockDtmInstance(e.ObjectGuid, false, false, true, false, false);
                                                return;
                                            }
                                        }

                                        // close the GUI (HMI)
                                        if (dtmItem.DTMState != DTMStateEnum.Deactivated)
                                        {
                                            // A proxy exists only when the DTM is not deactivated.
                                            // An online DTM cancels the removal, with its lock
                                            // released and its proxy disposed. Otherwise open GUIs
                                            // are closed before the proxy is disposed.
                                            IDTMProxy dtmProxy = GetDtmProxy(e.ProjectHandle, e.ObjectGuid);
                                            if (dtmProxy != null)
                                            {
                                                //The dtm is online, before you remove the device offline.
                                                if (dtmProxy.IsOnline)
                                                {
                                                    e.Cancel(new FdtException(Strings.ErrorRemovingDtmWhileOnline));
                                                    DtmInstanceController.UnlockDtmInstance(e.ObjectGuid, false, false, true, false, false);
                                                    DtmInstanceController.DisposeDtmProxyAndInstance(dtmProxy, e.ObjectGuid);
                                                    return;
                                                }

                                                if (dtmProxy.IsGUIOpened)
                                                {
                                                    dtmProxy.CloseAllGUIs();
                                                }

                                                DtmInstanceController.DisposeDtmProxyAndInstance(dtmProxy, e.ObjectGuid);
                                            }
                                        }

                                        bool bRemoveFromTopology = true;
                                        // If the parent is being removed in the same action, the
                                        // parent's removal takes this DTM out of the topology.
                                        // Otherwise this object's own entry is consumed from
                                        // _removingDtmObjectGuids.
                                        if (_removingDtmObjectGuids.Contains(metaObj.ParentObjectGuid))
                                        {
                                            //The parent being removed takes the dtm out of the topology.
                                            bRemoveFromTopology = false;
                                        }
                                        else if (_removingDtmObjectGuids.Contains(e.ObjectGuid))
                                        {
                                            _removingDtmObjectGuids.Remove(e.ObjectGuid);
                                        }


                                        if (bRemoveFromTopology)
                                        {
                                            frameProj.Topology.RemoveDTM(dtmID, commChannelDtmID, bRemoveFromTopology);
                                        }

                                        // The DTM is removed from the DTM list and from both
                                        // topology records even when its topology removal was left
                                        // to the parent.
                                        frameProj.DTMs.RemoveDTM(dtmID, true);

                                        FdtHelper.RemoveAuxiliaryTopologyRecord(dtmID, e.ProjectHandle, frameProj.ProjectID);
                                        FdtHelper.RemoveProjectTopologyRecord(dtmID, e.ObjectGuid.ToString(), frameProj.ProjectID, e.ProjectHandle);

                                        if (_dtmIdToObjectGuid.ContainsKey(dtmID))
                                        {
                                            _dtmIdToObjectGuid.Remove(dtmID);
                                        }

                                        // A frame project is dropped from _frameProjects only when
                                        // its topology is empty and its name still equals its ID.
                                        if (frameProj.Topology.AllNodes.Count() == 0 && frameProj.ProjectName == frameProj.ProjectID)
                                        {
                                            _frameProjects.Remove(new Guid(frameProj.ProjectID));
                                        }
                                        bRemoveFromDictionary = true;
                                    }
                                }
                                else
                                {
                                    // A DTM ID with no frame project counts as removed, so the
                                    // removal goes ahead without an error.
                                    bRemoveFromDictionary = true;
                                }
                            }
                            catch (Exception)
                            {
                            }
							finally
							{
								// Reached after the early returns for a device DTM with other
								// nodes and for an online DTM, as well as after swallowed
								// exceptions. In all these cases the flag is false, so the message
								// is logged and the removal is cancelled. On success the instance
								// state is cleared and disposed.
								if (!bRemoveFromDictionary)
								{
									bool bInfoDevice = false;
									DTMDeviceTypeInfo info = CreateDtmDeviceTypeInfo(e.ProjectHandle, e.ObjectGuid, out bInfoDevice);

									string strMsg = string.Empty;
									if (info != null)
									{
										strMsg = string.Format(Strings.ErrorRemovingDTMfromProject, info.Name, metaObj.Name);
									}
									else
									{
										// When no DTM type info can be built, the message uses a
										// fixed placeholder for the DTM name.
										strMsg = string.Format(Strings.ErrorRemovingDTMfromProject, "<unknown>", metaObj.Name);
									}

									FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), strMsg);
									e.Cancel(new FdtException(strMsg));
								}
								else
								{
									DtmInstanceController.ClearDtmInstance(e.ObjectGuid);
									DtmInstanceController.DisposeDtmInstance(e.ObjectGuid);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds the in-memory state when a device object with a DTM property is loaded into the
		/// primary project. It records the project handle and maps the DTM ID to the object,
		/// replacing any earlier entry. It queues frame project GUIDs without duplicates. When the
		/// project ID equals the parent DTM GUID string, the parent GUID is queued. When the object
		/// is its own parent DTM, or the project ID is its top-level device, the object GUID is
		/// queued.
		/// </summary>
		void OnObjectLoaded(object sender, ObjectEventArgs e)
		{
			IMetaObjectStub objStub = SystemInstances.ObjectMgr.GetMetaObjectStub(e.ProjectHandle,e.ObjectGuid);
            if (SystemInstances.Engine.Projects.PrimaryProject != null && e.ProjectHandle == SystemInstances.Engine.Projects.PrimaryProject.Handle && objStub != null && typeof(IDeviceObject).IsAssignableFrom(objStub.ObjectType))
            {
                DTMObjectProperty objProp = objStub.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
                if (objProp != null)
                {
                    Initialize();

                    _nFdtProjectHandle = e.ProjectHandle;
                    _dtmIdToObjectGuid[objProp.DtmID] = e.ObjectGuid;
					
					if (objProp.ProjectID == objProp.ParentDtmGuid.ToString())
					{
						//gateway case
						if (!_pendingFrameProjectGuids.Contains(objProp.ParentDtmGuid))
						{
							_pendingFrameProjectGuids.Add(objProp.ParentDtmGuid);
						}
					}
					else if (e.ObjectGuid == objProp.ParentDtmGuid || objProp.ProjectID == FdtHelper.GetTopLevelDeviceObjectGuid(_nFdtProjectHandle, e.ObjectGuid).ToString())
					{
						//mandatory dtm on master
						if (!_pendingFrameProjectGuids.Contains(e.ObjectGuid))
						{
							_pendingFrameProjectGuids.Add(e.ObjectGuid);
						}
					}
                }
            }
		}

        /// <summary>
        /// Runs the deferred cleanup at the end of a compound action and drops the resolver. The
        /// undo history is cleared when the resolver still lists messed-up DTMs after CleanUp.
        /// </summary>
        void AfterEndCompoundAction(object sender, EventArgs e)
        {
            if (_topologyResolver != null && !_topologyResolver.IsCleaningUp)
            {
                _pendingDeviceObjectGuid = Guid.Empty;
                _topologyResolver.CleanUp();

                if (_undoManager != null && _topologyResolver.MessedUpDtms.Count > 0)
                {
                    _undoManager.Clear();
                }

                _topologyResolver = null;
            }
        }

        /// <summary>
        /// Sorts pasted objects before their modify events arrive. Objects whose old GUID had a DTM
        /// go into _dtmGuidsToCopy. Objects with stored export data under their own GUID, as after
        /// a cut, go into _dtmGuidsToPaste. A device with a dtmName attribute that matches neither
        /// case aborts the paste. Communication and gateway objects are also noted so their
        /// children can be told apart in OnObjectModified.
        /// </summary>
        void OnNodesPasting(object sender, SVNodesPastingEventArgs e)
        {
            // Until an FDT project handle has been recorded, pasting is not tracked.
            if (_nFdtProjectHandle < 0)
            {
                return;
            }

            _dtmGuidsToCopy.Clear();
            _dtmGuidsToPaste.Clear();

            _pastingDtmObjectGuids.Clear();

			// The loop runs from the end so that RemoveAt(i) does not shift objects that have not
			// been visited yet.
			var objectsToPaste = e.ObjectsToPaste;

            // loop the items to paste in reverse order
            for (int i = objectsToPaste.Count - 1; i >= 0; i--)
            {
                var pastedObj = e.ObjectsToPaste[i] as IPastedObject;
                if (pastedObj == null)
                {
                    continue;
                }

                // check if the pasted object has a DTM in the frame project
                if (IsObjectDtmEnabled(e.ProjectHandle, pastedObj.OldObjectGuid))
                {
                    if (!_pastingDtmObjectGuids.Contains(pastedObj.ObjectGuid))
                    {
                        // The cast assumes that a DTM-enabled object is a device object. Only the
                        // values "communication" and "gateway" mark a parent for OnObjectModified.
                        if (((IDeviceObject)pastedObj.Object).Attributes["dtmType"] != null)
                        {
                            if (((IDeviceObject)pastedObj.Object).Attributes["dtmType"] == "communication" || ((IDeviceObject)pastedObj.Object).Attributes["dtmType"] == "gateway")
                            {
                                _pastingDtmObjectGuids.Add(pastedObj.ObjectGuid);
                            }
                        }
                    }

					// A copy must get a new GUID; otherwise the copy would be mistaken for its
					// source.
					Debug.Assert(pastedObj.ObjectGuid != pastedObj.OldObjectGuid, "COPY Action: Old object and new object have the same GUID.");
					_dtmGuidsToCopy.Add(pastedObj.ObjectGuid);
                }
                else if (_movableDtmsStorage.ContainsExportData(pastedObj.ObjectGuid))
                {
					//detect UD case
					if (!_pastingDtmObjectGuids.Contains(pastedObj.ObjectGuid))
					{
						if (((IDeviceObject)pastedObj.Object).Attributes["dtmType"] != null)
						{
							if (((IDeviceObject)pastedObj.Object).Attributes["dtmType"] == "communication" || ((IDeviceObject)pastedObj.Object).Attributes["dtmType"] == "gateway")
							{
							    _pastingDtmObjectGuids.Add(pastedObj.ObjectGuid);
							}
						}
					}

                    _dtmGuidsToPaste.Add(pastedObj.ObjectGuid);
                }
                else if (pastedObj.Object is IDeviceObject && ((IDeviceObject)pastedObj.Object).Attributes["dtmName"] != null)
                {
                    // The object is dropped from the paste list, and the exception then ends the
                    // loop, so objects at lower indexes are not classified.
                    LogEvent(LogEventTypeEnum.Warning, this.ToString(), "[" + pastedObj.Name + "] " + Strings.WarningExportImportOfDtms);
					e.ObjectsToPaste.RemoveAt(i);
					throw new Exception("[" + pastedObj.Name + "] " + Strings.WarningExportImportOfDtms);
                }
            }
        }

        /// <summary>
        /// Decides the delete handling before the nodes are removed. When the delete command runs
        /// with undo disabled for DTMs, it only checks whether any node owns a DTM and resets
        /// _executingCommand if none does. In every other case it resets the command and saves
        /// export data for each node and all of its descendants. This is the stored data that
        /// OnObjectAdded and the paste case import later.
        /// </summary>
        void OnNodesRemoving(object sender, SVNodesRemovingEventArgs e)
        {
            _removingDtmObjectGuids.Clear();

            // Nothing is saved on this path; the command stays set only when at least one node
            // owns a DTM.
            if (_executingCommand == FdtConstants.GUID_CMD_EDIT_DELETE && FdtOptionHelper.DisableUndoWhenDeletingDtms)
            {
                // check if a dtm is or DTMs are deleted. If not reset _executingCommand
                // to avoid unused DTM instances
                bool bContainsDtms = false;
                foreach (ISVNode node in e.SVNodesToDelete)
                {
                    if (IsObjectDtmEnabled(node.ProjectHandle, node.ObjectGuid))
                    {
                        bContainsDtms = true;
                        break;
                    }
                }

                if (!bContainsDtms)
                {
                    _executingCommand = Guid.Empty;
                }
                return;
            }

            // Determine the command that is executed. The command has to be
            // determined as the command manager fires an event after deleteing and
            // storing the undo object.
            _executingCommand = Guid.Empty;

            if (_nFdtProjectHandle < 0)
            {
                return;
            }

            // check if we are in the middle of processing another command
            // could happen if one is pasting for the second time from the clipbord to the project
            if (_topologyResolver != null)
            {
                // An active resolver means another action is still being processed, so no export
                // data is saved.
                return;
            }

            foreach (ISVNode node in e.SVNodesToDelete)
            {
                AddDtmToTempStorage(node.ProjectHandle, node.ObjectGuid);

                if (node.ChildCount > 0)
                {
                    // Descendants are walked level by level. For A with child B and grandchild C,
                    // the first pass saves B and queues C, the second saves C and finds no
                    // children, and the loop stops.
                    List<ISVNode> children = new List<ISVNode>(node.Children);
                    bool bProceed = true;
                    while (bProceed)
                    {
                        bProceed = false;
                        List<ISVNode> combChildren = new List<ISVNode>(children);
                        children.Clear();
                        foreach (ISVNode child in combChildren)
                        {
                            // dtm
                            AddDtmToTempStorage(_nFdtProjectHandle, child.ObjectGuid);

                            foreach (ISVNode childOfChild in child.Children)
                            {
                                bProceed = true;
                                children.Add(childOfChild);
                            }
                        }
                    }
                }
            }
        }

		#endregion
	}
}
