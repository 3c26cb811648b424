/*
 * Bridges ElreVia device objects to FDT DTMs through a DTM proxy. It covers going online and
 * offline, uploading and downloading parameters (including a level-by-level download of a topology
 * subtree), cancelling transfers, reading and writing channel and parameter XML, and running DTM
 * functions or documentation. Most operations follow one sequence: lock the DTM instance through
 * DtmInstanceController, get a proxy with GetDtmProxy, do the work inside a try block, log
 * failures through FdtHelper instead of throwing, then dispose the proxy and instance. Shared
 * state includes _dtmIdToObjectGuid (DTM id to object guid), _frameProjects, _nFdtProjectHandle,
 * _bDownloadSuccess and _bSuppressDialogs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Xml;
using System.Xml.XPath;

using Jigfdt.Fdt100;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Xml;
using OEMFDTContainer.Runtime.Exceptions;

using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.FdtIntegration
{
	public partial class FdtIntegration : IFdtIntegration6
	{
		#region Online
		/// <summary>
		/// Returns without effect when the DTM has no frame project, the PLC check fails, the DTM
		/// id is not a topology node, the lock is refused or no proxy is available. Errors from
		/// going online are logged rather than thrown. The lock taken here, with flags (true,
		/// false, false, false, false), is not released in this method; GoOffline unlocks with the
		/// same flags.
		/// </summary>
		internal void GoOnline(int nProjectHandle, Guid objectGuid)
		{
			// The same DTM id is used both to find the frame project and to look up the topology
			// node.
			String DtmID = GetDtmIDFromMetaObject(nProjectHandle, objectGuid);

			// get framenetwork target for devices with DTM (not for FdtProject itself)
			IFrameProject frameProject = FdtHelper.GetFrameProject(DtmID);
			if (frameProject == null)
				return;

			if (!CheckPlcAvailability(objectGuid))
				return;

			if (frameProject.Topology.AllNodes[DtmID] != null)
			{
				if (DtmInstanceController.LockDtmInstance(objectGuid, true, false, false, false, false))
				{
					IDTMProxy proxy = GetDtmProxy(nProjectHandle, objectGuid);
					if (proxy != null)
					{
						try
						{
							// CheckNodeID receives the device identification type of the stored
							// device object before the proxy connects.
							IDeviceObject dev = SystemInstances.ObjectMgr.GetObjectToRead(this._nFdtProjectHandle, objectGuid).Object as PELTELOR.ElreVia.DeviceObject.IDeviceObject;
							CheckNodeID(objectGuid, dev.DeviceIdentification.Type);
							proxy.GoOnline();
						}
						catch
						{
							FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorGoingOnline);
						}
						// The proxy and instance are disposed whether or not GoOnline succeeded,
						// but the instance lock stays held.
						DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
					}
				}
			}                
		}

		/// <summary>
		/// When the object has no frame project of its own, the object guid itself is used as a key
		/// into _frameProjects. If that lookup throws, the method returns. If it succeeds, every
		/// running DTM in that project is taken offline and bForce is set to true.
		/// </summary>
		internal void GoOffline(int nProjectHandle, Guid objectGuid, bool bForce)
		{
			bool bOfflineAll = false;
            String DtmID = GetDtmIDFromMetaObject(nProjectHandle, objectGuid);

			// get framenetwork target for devices with DTM (not for FdtProject itself)
			IFrameProject frameProject = FdtHelper.GetFrameProject(DtmID);
			if (frameProject == null)
			{
				try
				{
					frameProject = _frameProjects[objectGuid];
					bOfflineAll = true;
					bForce = true;
				}
				catch { return; }
			}
			if (frameProject == null)
				return;

            // set all runnings DTMs offline that are connected via NetworkTarget to the device with the corresponding objectGUID
			IDTMListItem[] runningdtms = frameProject.DTMs.Running;
			foreach (IDTMListItem dtmlistitem in runningdtms)
			{
				// Each running DTM id is mapped back to its object guid. A missing id makes the
				// indexer throw out of this method, since this line sits outside the try block.
				if (this._dtmIdToObjectGuid[dtmlistitem.DTMID] == objectGuid || bOfflineAll)
				{
					IDTMProxy proxy = GetDtmProxy(nProjectHandle, this._dtmIdToObjectGuid[dtmlistitem.DTMID]);
					if (proxy != null)
					{
						try
						{
							// A DTM that is busy with an operation is only cancelled and is not
							// set offline in this call. A DTM that is already offline is left
							// alone.
							if (proxy.DTMState == DTMStateEnum.ProcessingOperation)
							{
								proxy.CancelOperation();
							}
							else
							{
								if (proxy.DTMState != DTMStateEnum.Offline)
								{
									proxy.GoOffline(bForce);
								}
							}
						}
						catch (DTMOfflineRequestException)
						{
							// A refused offline request is retried with force only when the call
							// was not forced already. With a frame, the user is asked first; with
							// no frame, the retry happens at once. Failures of the retry are
							// ignored.
							if (!bForce)
							{
								if (SystemInstances.Engine.Frame != null)
								{
									PromptResult res = SystemInstances.MessageService.Prompt(Strings.ErrorGoingOffline, PromptChoice.YesNo, PromptResult.Yes, "ErrorGoingOffline");
									if (res == PromptResult.Yes)
									{
										try { proxy.GoOffline(true); } catch {}
									}
								}
								else
								{
									try { proxy.GoOffline(true); } catch {}
								}
							}
						}
						catch {}
						// Unlocks with the same flags that GoOnline locks with, then disposes.
						// This happens for every matched DTM, whatever the outcome above.
						DtmInstanceController.UnlockDtmInstance(this._dtmIdToObjectGuid[dtmlistitem.DTMID], true, false, false, false, false);
						DtmInstanceController.DisposeDtmProxyAndInstance(proxy, this._dtmIdToObjectGuid[dtmlistitem.DTMID]);
					}
				}
			}
		}
		#endregion

		#region Upload/Download
		/// <summary>
		/// Returns true when UploadParameters returns or throws DTMUploadParameterException. It
		/// returns false when the PLC check fails, the lock is refused, no proxy is available, the
		/// DTM lacks online functions, or any other exception occurs.
		/// </summary>
		internal bool ParameterUpload(int nProjectHandle, Guid objectGuid, bool bModal)
		{
			bool success = false;
			
			if (!CheckPlcAvailability(objectGuid))
				return false;

			if (DtmInstanceController.LockDtmInstance(objectGuid, true, false, false, false, true))
			{
				IDTMProxy proxy = GetDtmProxy(nProjectHandle, objectGuid);
				if (proxy != null)
				{
					if (proxy.SupportsOnlineFunctions)
					{
						try
						{
							// Connects first if needed, running the same node check as GoOnline.
							if (!proxy.IsOnline)
							{
								IDeviceObject dev = SystemInstances.ObjectMgr.GetObjectToRead(this._nFdtProjectHandle, objectGuid).Object as PELTELOR.ElreVia.DeviceObject.IDeviceObject;
								CheckNodeID(objectGuid, dev.DeviceIdentification.Type);
								proxy.GoOnline();
							}
							FdtHelper.LogFdtMessage(LogEventTypeEnum.Action, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.OpModeUploading);
							if (bModal)
							{
								// In modal mode the transfer manager is started with false here;
								// ParameterDownload passes true. Both failure handlers call Finish
								// to close it again.
								DtmParameterTransferMgr.Start(objectGuid, false);
							}
							proxy.UploadParameters();
							success = true;
						}
						catch (DTMFunctionNotSupportedException)
						{
							DtmParameterTransferMgr.Finish();
							FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.ErrorFunctionNotSupported);
						}
						catch (DTMUploadParameterException)
						{
							// This exception counts as success, and the transfer manager is not
							// finished here.
							success = true;
						}
						catch
						{
							DtmParameterTransferMgr.Finish();
							FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.ErrorParameterUpload);
						}
						DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
					}
				}
			}
			return success;
		}

		/// <summary>
		/// Downloads and blocks until the proxy is no longer busy, then disconnects without
		/// forcing. A DTM without online functions counts as success. Unlike ParameterDownload,
		/// there is no PLC check, and the lock taken here is released with the same flags before
		/// disposal.
		/// </summary>
		internal bool ParameterDownloadSyncronously(int nProjectHandle, Guid objectGuid)
		{
			bool success = false;

			if (DtmInstanceController.LockDtmInstance(objectGuid, true, false, false, true, true))
			{
				IDTMProxy proxy = GetDtmProxy(nProjectHandle, objectGuid);
				if (proxy != null)
				{
					if (proxy.SupportsOnlineFunctions)
					{
						try
						{
							IDeviceObject dev = SystemInstances.ObjectMgr.GetObjectToRead(this._nFdtProjectHandle, objectGuid).Object as PELTELOR.ElreVia.DeviceObject.IDeviceObject;
							CheckNodeID(objectGuid, dev.DeviceIdentification.Type);
							FdtHelper.LogFdtMessage(LogEventTypeEnum.Action, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.OpModeDownloading);
							// Reset before the download and read once the proxy is idle. Nothing
							// in this method sets it true, so success depends on code that runs
							// while the loop below pumps messages.
							_bDownloadSuccess = false;

							proxy.DownloadParameters();
							// Application.DoEvents processes pending window messages on each poll,
							// so the caller waits here without stopping the message loop.
							while (proxy.IsBusy)
							{
								Application.DoEvents();
							}

							proxy.GoOffline(false);

							success = _bDownloadSuccess;
						}
						catch (DTMFunctionNotSupportedException)
						{
							FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.ErrorFunctionNotSupported);
						}
						catch (Exception ex)
						{
							FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.ErrorParameterDownload + ": " + ex.Message);
						}
					}
					else
					{
						success = true;
					}
					DtmInstanceController.UnlockDtmInstance(objectGuid, true, false, false, true, true);
					DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
				}
			}
			return success;
		}

		/// <summary>
		/// Mirrors ParameterUpload for the download direction. It starts the transfer manager with
		/// true in modal mode, returns true for DTMs without online functions, and also treats
		/// DTMUploadParameterException as success.
		/// </summary>
		internal bool ParameterDownload(int nProjectHandle, Guid objectGuid, bool bModal)
		{
			bool success = false;
			
			if (!CheckPlcAvailability(objectGuid))
				return false;

			if (DtmInstanceController.LockDtmInstance(objectGuid, true, false, false, false, true))
			{
				IDTMProxy proxy = GetDtmProxy(nProjectHandle, objectGuid);
				if (proxy != null)
				{
					if (proxy.SupportsOnlineFunctions)
					{
						try
						{
							if (!proxy.IsOnline)
							{
								IDeviceObject dev = SystemInstances.ObjectMgr.GetObjectToRead(this._nFdtProjectHandle, objectGuid).Object as PELTELOR.ElreVia.DeviceObject.IDeviceObject;
								CheckNodeID(objectGuid, dev.DeviceIdentification.Type);
								proxy.GoOnline();
							}
							FdtHelper.LogFdtMessage(LogEventTypeEnum.Action, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.OpModeDownloading);
							if (bModal)
							{
								DtmParameterTransferMgr.Start(objectGuid, true);
							}
							proxy.DownloadParameters();
							success = true;
						}
						catch (DTMFunctionNotSupportedException)
						{
							DtmParameterTransferMgr.Finish();
							FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.ErrorFunctionNotSupported);
						}
						catch (DTMUploadParameterException)
						{
							success = true;
						}
						catch
						{
							DtmParameterTransferMgr.Finish();
							FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.ErrorParameterDownload);
						}
					}
					else
					{
						success = true;
					}
					DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
				}
			}
			return success;
		}

		/// <summary>
		/// Same as ParameterCancelTransferChecked, with the result discarded.
		/// </summary>
		internal void ParameterCancelTransfer(int nProjectHandle, Guid objectGuid)
		{			
			ParameterCancelTransferChecked(nProjectHandle, objectGuid);
		}

		/// <summary>
		/// Returns false only when CancelOperation returns false or throws. A refused lock or a
		/// missing proxy leaves the initial true. The lock and unlock both use false as the first
		/// flag.
		/// </summary>
		internal bool ParameterCancelTransferChecked(int nProjectHandle, Guid objectGuid)
		{
			bool success = true;
			
			if (DtmInstanceController.LockDtmInstance(objectGuid, false, false, false, false, true))
			{
				IDTMProxy proxy = GetDtmProxy(nProjectHandle, objectGuid);
				if (proxy != null)
				{
					try
					{
						if (!proxy.CancelOperation())
						{
                            success = false;
							FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorCancelingParameterTransfer);
						}
					}
					catch (DTMFunctionNotSupportedException)
					{
                        success = false;
						FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorFunctionNotSupported);
					}
					catch
					{
                        success = false;
						FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorExecutingDtmFunction);
					}
					DtmInstanceController.UnlockDtmInstance(objectGuid, false, false, false, false, true);
					DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
				}
			}
			return success;
		}
		#endregion

		#region ProtocolXML
		/// <summary>
		/// Builds one XmlDocument per channel whose FDT parameters for the protocol are not null.
		/// Any failure, including an FDTDTM that does not implement IDtmChannel, is logged and
		/// returns the documents collected so far. The finally block disposes the proxy on every
		/// path.
		/// </summary>
		internal List<XmlDocument> GetProcessChannelXmls(string stProtocolID, int nProjectHandle, Guid objectGuid)
		{
			List<XmlDocument> protocolXMLList = new List<XmlDocument>();

			// get IDTM and iterate through channels and create a protocolXML for each channel
			// -----------------------------------------------------------
			IDTMProxy proxy = GetDtmProxy(nProjectHandle, objectGuid);
			if (proxy != null)
			{
				try
				{
					IFdtChannelCollection channels = ((Jigfdt.Fdt100.IDtmChannel)proxy.FDTDTM).GetChannels();
					if (channels.Count > 0)
					{
						System.Collections.IEnumerator enu = channels.GetEnumerator();
						if (enu != null)
						{
							while (enu.MoveNext())
							{
								IFdtChannel channel = (IFdtChannel)enu.Current;
								string xmlStr = channel.GetChannelParameters("FDT", stProtocolID);
								if (xmlStr != null)
								{
									XmlDocument protocolXML = new XmlDocument();
									// A null XmlResolver stops LoadXml from fetching external DTDs
									// or entities.
									protocolXML.XmlResolver = null;
									protocolXML.LoadXml(xmlStr);
									protocolXMLList.Add(protocolXML);
								}
							}
						}
					}
				}
				catch
				{
					FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.ErrorGettingProcessChannels); 
				}
				finally
				{
					DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
				}				
			}

			return protocolXMLList;
		}

		/// <summary>
		/// For each process channel, sets protectedByChannelAssignment on the first FDTChannel
		/// element to "1" if the channel's id is in stChannelIDs, otherwise to "0", and writes the
		/// XML back. Channels without that attribute are not written. Returns false only when an
		/// exception occurs, and true when there is no proxy.
		/// </summary>
		internal bool SetProcessChannelAccessModes(string stProtocolID, List<string> stChannelIDs, int nProjectHandle, Guid objectGuid)
		{
            bool success = true;

			// get IDTM and iterate through channels and set channel accessmodes
			// -----------------------------------------------------------
			IDTMProxy proxy = GetDtmProxy(nProjectHandle, objectGuid);
			if (proxy != null)
			{
				if (proxy.HasProcessChannels)
				{
					try
					{
						IProcessChannelProxyList procChannels = proxy.ProcessChannels;
						if (procChannels != null)
						{
							foreach (IProcessChannelProxy channel in procChannels)
							{
								XmlDocument xmldoc = new XmlDocument();
								xmldoc.XmlResolver = null;
								xmldoc.LoadXml(channel.GetFDTXmlParameters(stProtocolID));

								XmlNodeList nodes = xmldoc.GetElementsByTagName("FDTChannel");
								if (nodes != null)
								{
									if(nodes.Count > 0)
									{
										foreach (XmlAttribute attribute in nodes[0].Attributes)
										{
											if (attribute.Name.Equals("protectedByChannelAssignment"))
											{
												// Matched ids are removed from the caller's list.
												// For example, with ids {"A", "C"} and channels A
												// and B, A gets "1", B gets "0", and the list ends
												// as {"C"}, holding the ids that matched no channel.
												// A second channel sharing id A would get "0".
												if(stChannelIDs.Contains(channel.ChannelID))
												{
													attribute.Value = "1";
													stChannelIDs.Remove(channel.ChannelID);
												}
												else
												{
													attribute.Value = "0";
												}
												channel.SetFDTXMLParameters(stProtocolID, xmldoc.OuterXml);
												break;
											}
										}
									}
								}
							}
						}
					}
					catch
					{
						FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), GetDtmDeviceTreeName(objectGuid, true) + Strings.ErrorSettingProcessChannelsToReadOnly);
						success = false;
					}
				}
				DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
			}
			return success;
		}
		#endregion

		#region ExecuteFunction
		/// <summary>
		/// Runs, with GUI, the first standard function whose application id matches. It throws when
		/// the object has no DTM id or the lock is refused. Finding no match, or getting no
		/// function XML, is silent.
		/// </summary>
		private void ExecuteDtmFunction(int nProjectHandle, Guid objectGuid, DTMFunctionBaseElement.ApplicationIDEnum appID)
		{
			if (GetDtmIDFromMetaObject(nProjectHandle, objectGuid) != String.Empty
				&& DtmInstanceController.LockDtmInstance(objectGuid, false, false, false, true, true))
			{
				DTMFunctionXml dtmFuncXml = GetDtmFunctionXml(nProjectHandle, objectGuid);
				if (dtmFuncXml != null)
				{
					foreach (DTMStandardFunction stdFunc in dtmFuncXml.StandardFunctions)
					{
						if (stdFunc.ApplicationID == appID)
						{
							ExecuteDtmFunction(stdFunc, true, nProjectHandle, objectGuid);
							break;
						}
					}
				}
				DtmInstanceController.UnlockDtmInstance(objectGuid, false, false, false, false, true);
			}
			else
			{
				throw new Exception(Strings.ErrorFunctionNotSupported);
			}
		}
		
		/// <summary>
		/// Takes one of three paths. With a GUI and open editor views, it raises
		/// AddingNewDtmFunction for each view and brings the first to the front. With a GUI and no
		/// open view, it opens the default editor and then raises the event. Otherwise it executes
		/// the function directly on the proxy.
		/// </summary>
		internal void ExecuteDtmFunction(DTMFunctionElement dtmFunction, bool bHasGUI, int nProjectHandle, Guid objectGuid)
		{
			AddingDtmFunctionEventHandler h = AddingNewDtmFunction;
			if (bHasGUI && SystemInstances.Engine.Frame != null)
			{
				// dtm uses GUI
				IEditorView[] views = SystemInstances.Engine.Frame.GetEditorViews(nProjectHandle, objectGuid);
				if (views != null && views.Length > 0)
				{
					// When the instance count is restricted and free memory is low, a function can
					// still run here only if the DtmFunctionStorage list for this DTM already
					// contains its id. An empty DTM id skips this check and lets the function run.
					if(FdtOptionHelper.RestrictDtmInstanceCount && !DtmInstanceController.CheckMinimumFreeMemory())
					{
						String dtmID = GetDtmIDFromMetaObject(this._nFdtProjectHandle, objectGuid);
						bool bContainsFuncID = false;
						if (dtmID != String.Empty)
						{
							List<DTMFunctionElement> listDTMFunctionElement = this.DtmFunctionStorage.GetFunctionList(dtmID);
							if (listDTMFunctionElement != null)
							{
								foreach (DTMFunctionElement funcEle in listDTMFunctionElement)
								{
									if (funcEle.FunctionID == dtmFunction.FunctionID)
									{
										bContainsFuncID = true;
										break;
									}
								}
							}

							// Funktion kann nur dann nicht ausgeführt werden wenn sie in den Standardfunktionen 
							// der dtm im DtmFunctionStorage nicht vorhanden ist.
							if (!bContainsFuncID)
							{
								// The message names the command the user can run to check DTM
								// instances.
								String message = String.Format(Strings.ErrorExecutingDtmFunction_NotEnoughMemory, Strings.CommandCheckDtmInstances_Name);
								FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), message);
								if (SystemInstances.Engine.Frame != null)
								{
									SystemInstances.MessageService.Warning(message, "ErrorExecutingDtmFunction_NotEnoughMemory");
								}
								return;
							}
						}
					}

					foreach (IEditorView view in views)
					{
						// Raise event with GUID, FunctionName and Editor
						h(this, new DtmFunctionEventArgs(dtmFunction.FunctionID, dtmFunction.Name, view.Editor));
					}
					// The first view is brought to the front after every view has received the
					// event.
					SystemInstances.Engine.Frame.EditorViewInFront = views[0];
				}
				else
				{
					// Opening a new editor view would need a new DTM instance, so low memory
					// always stops this path.
					if (FdtOptionHelper.RestrictDtmInstanceCount && !DtmInstanceController.CheckMinimumFreeMemory())
					{
						String message = String.Format(Strings.ErrorExecutingDtmFunction_NotEnoughMemory, Strings.CommandCheckDtmInstances_Name);
						FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), message);
						if (SystemInstances.Engine.Frame != null)
						{
							SystemInstances.MessageService.Warning(message, "ErrorExecutingDtmFunction_NotEnoughMemory");
						}
						return;
					}

					IMetaObjectStub mos = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, objectGuid);
					if (mos != null)
					{
						Type metaObjectType = mos.ObjectType;
						Type[] embeddedTypes = mos.EmbeddedObjectTypes;

						// open IEditorView
						Guid editorViewFactory = SystemInstances.Engine.Frame.ViewFactoryManager.GetDefaultEditorViewFactory(metaObjectType, embeddedTypes);
						IEditorView editorView = SystemInstances.Engine.Frame.OpenEditorView(mos, editorViewFactory, null);

						// Raise event with GUID, FunctionName and Editor; read now, as the new editor has subscribed
						h = AddingNewDtmFunction;
						h?.Invoke(this, new DtmFunctionEventArgs(dtmFunction.FunctionID, dtmFunction.Name, editorView.Editor));
					}
					else
					{
						FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorExecutingDtmFunction);
					}
				}
			}
			else
			{
				// Without a GUI, low memory is only logged; no warning is shown.
				if (FdtOptionHelper.RestrictDtmInstanceCount && !DtmInstanceController.CheckMinimumFreeMemory())
				{
					String message = String.Format(Strings.ErrorExecutingDtmFunction_NotEnoughMemory, Strings.CommandCheckDtmInstances_Name);
					FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), message);
					return;
				}

				if (DtmInstanceController.LockDtmInstance(objectGuid, false, false, false, false, true))
				{
					IDTMProxy proxy = GetDtmProxy(nProjectHandle, objectGuid);
					if (proxy != null)
					{
                        // dtm don't uses GUI
                        try
                        {
                            // The proxy expects the function id as a string.
                            proxy.ExecuteFunction(dtmFunction.FunctionID.ToString());
                        }
                        catch
                        {
                            FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorExecutingDtmFunction);
                        }
                        DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
					}
				}
			}
		}

        /// <summary>
        /// Launches the document path as a new process. A start failure is logged with the path,
        /// and a null document or path is logged with "-" in its place.
        /// </summary>
        internal void ExecuteDtmDocumentation(DTMDocument dtmDocument)
        {
            if (dtmDocument != null && dtmDocument.Path != null)
            {
                try
                {
                    Process p = new Process();
                    p.StartInfo.FileName = dtmDocument.Path;
                    p.Start();
                }
                catch
                {
                    String message = String.Format(Strings.ErrorExecutingDocumentation, dtmDocument.Path);
                    FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), message); 
                }
            }
            else
            {
                String message = String.Format(Strings.ErrorExecutingDocumentation, "-");
                FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), message);
            }
		}
		#endregion

		#region Download Children
		// Downloads parameter of all child nodes of a node syncrounosly
		// First startig with the top node and downloading all children them and then going a level deeper and doing the same and so on.
		private bool DownloadAllChildren(int nProjectHandle, ITopologyNode node)
		{
            // Becomes false if any single download fails or an exception occurs. Later nodes are
            // still processed after a failed download.
            bool success = true;
			Guid guid = Guid.Empty;

			// The abortable progress operation is finished in the finally block on every path.
			IProgressCallback progress = SystemInstances.Engine.StartLengthyOperation();
			progress.Abortable = true;

			try
			{
				if (node != null)
				{
					if (node.ChildNodes != null)
					{
						if (node.ChildNodes.Count() > 0)
						{
							// Dialogs are suppressed only when there are children. The flag is
							// reset after the finally block, which is also reached after a caught
							// exception.
							_bSuppressDialogs = true;
							List<ITopologyNode> nodeList = new List<ITopologyNode>(node.ChildNodes.Count());
							foreach (ITopologyNode childNode in node.ChildNodes)
							{
								nodeList.Add(childNode);
							}

							bool repeat = true;
                            // All child nodes have to be downloaded, so 'while' is aborted if loop hasn't got any node.
							while (repeat)
							{
								List<ITopologyNode> listToDownload = new List<ITopologyNode>(nodeList);
								nodeList.Clear();
								repeat = false;
								// Each tree level is one progress task. For example, children A
								// and B, where A has A1, give a task of 2 devices (A, B), then a
								// task of 1 (A1), then stop because no further children were
								// queued.
								progress.NextTask(Strings.DownloadingParameters, listToDownload.Count, Strings.UnitDevices);
								foreach (ITopologyNode node2 in listToDownload)
								{
									if (this._dtmIdToObjectGuid.TryGetValue(node2.NodeID, out guid))
									{
										progress.TaskProgress(GetDtmDeviceTreeName(guid, false));
										if (!ParameterDownloadSyncronously(nProjectHandle, guid))
										{
											success = false;
										}
									}
									else
									{
										// A node with no mapped object still advances the progress
										// bar, but nothing is downloaded for it.
										progress.TaskProgress("");
									}
									// Children are queued even when their parent had no object, so
									// the descent continues below unmapped nodes.
									foreach (ITopologyNode childNode in node2.ChildNodes)
									{
										repeat = true;
										nodeList.Add(childNode);
									}
									// The abort check runs after the current node's children are
									// queued. Clearing repeat ensures that neither the current
									// level nor the next one continues.
									if (progress.Aborting)
									{
										repeat = false;
										break;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), Strings.ErrorParameterDownload + " " + ex.Message);
                success = false;
			}
			finally
			{
				if (progress != null)
				{
					progress.Finish();
				}
			}

			_bSuppressDialogs = false;
            return success;
		}
		#endregion

		#region ImportExport
		/// <summary>
		/// Returns null for an empty guid, a missing proxy, a DTM that does not implement
		/// IDtmParameter, a null parameter string or a parse error. Only the parse and get errors
		/// are logged.
		/// </summary>
		internal XmlDocument GetDtmParameterXml(Guid objectGuid)
		{
			XmlDocument xmldoc = null;
			if (objectGuid != Guid.Empty)
			{
				IDTMProxy proxy = GetDtmProxy(_nFdtProjectHandle, objectGuid);
				if (proxy != null)
				{
					IDtmParameter parameters = proxy.FDTDTM as IDtmParameter;
					if (parameters != null)
					{
						try
						{
							// FdtConstants.FDT_XPATH is used for both reading and writing the
							// parameters.
							String xmlstr = parameters.GetParameters(FdtConstants.FDT_XPATH);
							if (xmlstr != null)
							{
								xmldoc = new XmlDocument();
								xmldoc.XmlResolver = null;
								xmldoc.LoadXml(xmlstr);
							}
						}
						catch (Exception ex)
						{
							LogEvent(LogEventTypeEnum.Error, ToString(), Strings.ErrorLoadingParameter + " " + ex.Message);
						}
					}
					DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
				}
			}
			return xmldoc;
		}

		/// <summary>
		/// Returns true only when SetParameters reports success. Every other outcome, including
		/// exceptions that are swallowed here, logs ErrorSavingParameter and returns false. The
		/// proxy is disposed on both the success path and the failure path.
		/// </summary>
		internal bool SetDtmParameterXml(Guid objectGuid, XmlDocument DtmParameterXml)
		{
			IDTMProxy proxy = GetDtmProxy(_nFdtProjectHandle, objectGuid);
			if (proxy != null)
			{
				IDtmParameter parameters = proxy.FDTDTM as IDtmParameter;
				if (parameters != null)
				{
					try
					{
						if (parameters.SetParameters(FdtConstants.FDT_XPATH, DtmParameterXml.OuterXml))
						{
							DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
							return true;
						}
					}
					catch
					{ }
				}
				DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
			}
			LogEvent(LogEventTypeEnum.Error, ToString(), Strings.ErrorSavingParameter);
			return false;
		}
		#endregion
	}
}
