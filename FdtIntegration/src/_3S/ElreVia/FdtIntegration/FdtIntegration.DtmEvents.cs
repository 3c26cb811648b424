using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Resources;
using System.Reflection;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Views;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.FdtIntegration;
using PELTELOR.ElreVia.FdtCommunicationManager;
using PELTELOR.ElreVia.OnlineUI;

using OEMFDTContainer.Runtime;
using DTMCatalogData = OEMFDTContainer.Runtime.DTMCatalogData;
using OEMFDTContainer.Runtime.Xml;
using OEMFDTContainer.Runtime.Callbacks;

namespace PELTELOR.ElreVia.FdtIntegration
{
	public partial class FdtIntegration:
		IFdtIntegration6,
	
		// the class has to implement the FDT callback interface IEnvironment ( --> version 2.1)
		IEnvironment,	// FDT2.1; this class contains the core functions
		IEnvironmentGui2,	// FDT2.1; this class contains the GUI functions
		ILogEventListener,	// FDT2.1; needed to receive info if logger is used
		IDBAdapter,		// FDT2.1; needed for compatibilty between DTM catalog version 1.2 and 2.1
		IDtmImportExport
	{
		#region Event subscriptions / handler
		/// <summary>
		/// Every handler attached here must also be detached in UnsubscribeFromDeviceStatusEvents,
		/// or the list keeps calling into this instance after it is released.
		/// </summary>
		private void SubscribeToDeviceStatusEvents(IDTMList dtmList)
		{
			DTMListEvents events = dtmList.Events;
			events.DTMDownloadFinished	+= this.OnDtmDownloadFinished;
			events.DTMParameterChanged	+= this.OnDtmParameterChanged;
			events.DTMStateChanged		+= this.OnDtmStateChanged;
			events.DTMUploadFinished	+= this.OnDtmUploadFinished;
			events.DTMFunctionFinished	+= this.OnDtmFunctionFinished;
			events.DTMError				+= this.OnDtmError;
			events.DTMNavigation		+= this.OnDtmNavigation;
			events.DTMPrint				+= this.OnDtmPrint;
            events.DTMProgress          += this.OnDtmProgress;
            events.DTMDeviceTypeInfoChanged += this.OnDtmDeviceTypeInfoChanged;
		}
		/// <summary>
		/// Mirrors SubscribeToDeviceStatusEvents handler for handler; add or remove entries in both
		/// places together.
		/// </summary>
		private void UnsubscribeFromDeviceStatusEvents(IDTMList dtmList)
		{
			DTMListEvents events = dtmList.Events;
			events.DTMDownloadFinished	-= this.OnDtmDownloadFinished;
			events.DTMParameterChanged	-= this.OnDtmParameterChanged;
			events.DTMStateChanged		-= this.OnDtmStateChanged;
			events.DTMUploadFinished	-= this.OnDtmUploadFinished;
			events.DTMFunctionFinished	-= this.OnDtmFunctionFinished;
			events.DTMError				-= this.OnDtmError;
			events.DTMNavigation		-= this.OnDtmNavigation;
			events.DTMPrint				-= this.OnDtmPrint;
            events.DTMProgress          -= this.OnDtmProgress;
            events.DTMDeviceTypeInfoChanged -= this.OnDtmDeviceTypeInfoChanged;
		}

        /// <summary>
        /// This function is called by the DTM whenever a progress is needed.
        /// </summary>
        /// <param name="sender">the FDT frame</param>
        /// <param name="dtmId">the FDT id of the DTM, which triggerd the event.</param>
        internal void OnDtmProgress(object sender, string dtmId, int progress, string message, bool show)
        {
            // Progress reports with show == false are dropped; only visible progress reaches the
            // transfer manager.
            if (show)
                DtmParameterTransferMgr.Progress(dtmId, progress, message);
        }
        public void OnDtmDeviceTypeInfoChanged(object sender, string dtmID)
        {
        }

		/// <summary>
		/// This function is called by the DTM whenever a DTM download is finished. This can be used to
		/// update the GUI, and close DTM or DTM instance
		/// </summary>
		/// <param name="sender">the FDT frame.</param>
		/// <param name="dtmId">the FDT id of the DTM, which triggerd the event.</param>
		/// <param name="success">indicates success of refresh</param>
		public void OnDtmDownloadFinished(object sender, string dtmID, bool success)
		{
			// A finished transfer is reported only while the transfer manager is busy. Finish()
			// below runs unconditionally, so the busy check has to come first.
			if (DtmParameterTransferMgr.IsBusy) 
			{
				TriggerParameterTransferFinished(dtmID, success);
			}
            // Called on both success and failure so the manager never stays busy after a download
            // ends.
            DtmParameterTransferMgr.Finish();

			if (success)
			{
				// A successful download means the DTM and the device agree, so the DTM no longer
				// counts as edited.
				_bDownloadSuccess = true;
				FdtHelper.LogFdtMessage( LogEventTypeEnum.Information, this.ToString(), this.GetDtmDeviceTreeName(dtmID, true) + Strings.ParameterTransferFinished);
				if (_editedDtms.Contains(dtmID))
					_editedDtms.Remove(dtmID);
			}
			else
			{
				_bDownloadSuccess = false;
				FdtHelper.LogFdtMessage( LogEventTypeEnum.Error, this.ToString(), this.GetDtmDeviceTreeName(dtmID, true) + Strings.ParameterTransferFailed);
			}

			// The instance is unlocked before it is disposed. The same unlock and dispose pair
			// closes the upload and function handlers.
			DtmInstanceController.UnlockDtmInstance(dtmID, false, false, false, false, true);
			DtmInstanceController.DisposeDtmInstance(dtmID);
		}

		/// <summary>
		/// This function is called by the DTM whenever a DTM upload is finished. This can be used to
		/// update the GUI, and close DTM or DTM instance
		/// </summary>
		/// <param name="sender">the FDT frame.</param>
		/// <param name="dtmId">the FDT id of the DTM, which triggerd the event.</param>
		/// <param name="success">indicates success of refresh</param>
		public void OnDtmUploadFinished(object sender, string dtmID, bool success) 
		{
			// special handling, to update PC if parameter upload triggered in background from BusScan
			if (DtmParameterTransferMgr.IsBusy) 
			{
				// Same order as in OnDtmDownloadFinished: report while still busy, then reset the
				// manager.
				TriggerParameterTransferFinished(dtmID, success);
			}

            DtmParameterTransferMgr.Finish();

			if (success)
			{
				FdtHelper.LogFdtMessage( LogEventTypeEnum.Information, this.ToString(), this.GetDtmDeviceTreeName(dtmID, true) + Strings.ParameterTransferFinished);
			}
			else
			{
				FdtHelper.LogFdtMessage( LogEventTypeEnum.Error, this.ToString(), this.GetDtmDeviceTreeName(dtmID, true) + Strings.ParameterTransferFailed);
			}

			DtmInstanceController.UnlockDtmInstance(dtmID, false, false, false, false, true);
			// An upload does not touch _editedDtms or _bDownloadSuccess; only a download clears
			// the edited state.
			DtmInstanceController.DisposeDtmInstance(dtmID);
		}
        
		/// <summary>
		/// This function is called by the DTM whenever a fatal exception error occures. 
		/// The DTM shuts down itself after executing this callback
		/// </summary>
		/// <param name="sender">the FDT frame.</param>
		/// <param name="dtmId">the FDT id of the DTM, which triggerd the event. This parameter could be valid or not valid</param>
		/// <param name="message">the error message, maybe an exception message.</param>
		public void OnDtmError(object sender, string dtmID, string message)
		{
			// The id may be invalid here, so the log line relies on GetDtmDeviceTreeName coping
			// with unknown ids.
			FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), this.GetDtmDeviceTreeName(dtmID, true) + message);

			// A popup needs all three: dialogs not suppressed, DTM error popups enabled, and a
			// frame to show it in. Otherwise the error is only logged.
			if ((_bSuppressDialogs == false)
				&& (_bEnableDtmErrorPopups == true)
				&& (SystemInstances.Engine.Frame != null))
			{
				SystemInstances.MessageService.Error(message, "GenericErrorMessage");
			}
		}
        
		/// <summary>
		/// This function is called by the DTM whenever a DTM function is finished. This can be used to
		/// update the GUI, and close DTM or DTM instance
		/// </summary>
		/// <param name="sender">the FDT frame.</param>
		/// <param name="dtmId">the FDT id of the DTM, which triggerd the event.</param>
		/// <param name="functionID">the DTM function id.</param>
		/// <param name="success">of the function, false if there was an error</param>
		public void OnDtmFunctionFinished(object sender, string dtmID, string functionID, bool success)
		{
			if (success)
			{
				FdtHelper.LogFdtMessage( LogEventTypeEnum.Information, this.ToString(), this.GetDtmDeviceTreeName(dtmID, true) + Strings.FunctionFinished);
			}
			else
			{
				FdtHelper.LogFdtMessage( LogEventTypeEnum.Error, this.ToString(), this.GetDtmDeviceTreeName(dtmID, true) + Strings.ErrorExecutingDtmFunction);
			}

			DtmInstanceController.UnlockDtmInstance(dtmID, false, false, false, false, true);
			DtmInstanceController.DisposeDtmInstance(dtmID);
		} 

		/// <summary>
		/// This function is called by the DTM whenever a DTM function is called
		/// </summary>
		/// <param name="sender">the FDT frame.</param>
		/// <param name="dtmId">the FDT id of the DTM, which triggerd the event.</param>
		/// The frame should switch to the device in focus
		public void OnDtmNavigation(object sender, string dtmID)
		{
			// An empty or unmapped id skips navigation but still reaches the log entry at the end.
			if ((SystemInstances.Engine.Frame != null) && (dtmID != string.Empty) && _dtmIdToObjectGuid.ContainsKey(dtmID))
			{
				Guid objectGuid = _dtmIdToObjectGuid[dtmID];
				// An already open editor for the object is reused. Only when none exists is the
				// default editor view for the object type opened.
				IEditorView[] views = SystemInstances.Engine.Frame.GetEditorViews(_nFdtProjectHandle, objectGuid);
				if (views != null && views.Length > 0)
				{
					SystemInstances.Engine.Frame.EditorViewInFront = views[0];
				}
				else
				{
					IMetaObjectStub metaObject = SystemInstances.ObjectMgr.GetMetaObjectStub(_nFdtProjectHandle, objectGuid);
					if (metaObject != null)
					{
						Type objectType = metaObject.ObjectType;
						Type[] embeddedObjectTypes = metaObject.EmbeddedObjectTypes;
						if (objectType != null)
						{
							// The default factory depends on both the object type and its embedded
							// types.
							Guid editorViewFactoryGuid = SystemInstances.Engine.Frame.ViewFactoryManager.GetDefaultEditorViewFactory(objectType, embeddedObjectTypes);
							IEditorView view = SystemInstances.Engine.Frame.OpenEditorView(metaObject, editorViewFactoryGuid, null);
							if (view != null)
							{
								SystemInstances.Engine.Frame.EditorViewInFront = view;
							}
						}
					}
				}
			}
			this.LogEvent(LogEventTypeEnum.Information, this.ToString(), this.GetDtmDeviceTreeName(dtmID, true) + Strings.OnNavigationEvent);
		}

		/// <summary>
		/// This function is called by the DTM whenever a GUI modification is done, the frame should mark
		/// the DTM instance as modified.
		/// </summary>
		/// <param name="sender">the FDT frame.</param>
		/// <param name="dtmId">the FDT id of the DTM, which triggerd the event.</param>
		public void OnDtmParameterChanged(object sender, string dtmID)
		{
			// in case disposing, “dtmID” wouldn’t be a List-ID
			if (DtmInstanceController.IsDisposing) {
				// While disposing, dtmID may not be a list id, so the lookup below would be
				// meaningless.
				return;
			}

			// Re-entrancy guard. Writing device parameters below can raise this event again for
			// the same DTM, and renaming raises it too. Both cases must be ignored, or the update
			// would recurse.
			if (_dtmIdToObjectGuid.ContainsKey(dtmID) 
				&& _stDtmIsInParameterChanging != dtmID
				&& _guidDtmIsInRenaming != _dtmIdToObjectGuid[dtmID])
			{	// no changed event triggered by refreshing PC (in DFD or by DNP 
				// Set before any work and reset at the end of the block, so nested events for this
				// DTM fall through the guard above.
				_stDtmIsInParameterChanging = dtmID;
				Guid objectGuid = _dtmIdToObjectGuid[dtmID];
				bool bApplyDevDesc = false;

				// trigger info, that parameter has been changed
				DtmParamChangedEventHandler f = DtmParamChanged;
				if (f != null)
				{
					f(this, new FdtEventArgs(_nFdtProjectHandle, objectGuid));
				}
			
				// Unlock at the end runs whether or not the lock succeeded.
				if (DtmInstanceController.LockDtmInstance(objectGuid, false, false, false, false, true))
				{
					XmlDocument instanceData = GetDtmParameterXml(objectGuid);
					if (instanceData != null)
					{
						try
						{
							// get bus Type first: regardless of FLD or not, DTM may have changed the bus type
							IDeviceObject deviceObject = SystemInstances.ObjectMgr.GetObjectToRead(_nFdtProjectHandle, objectGuid).Object as IDeviceObject;
							if (deviceObject != null)
							{
								Guid categoryGuid = FdtHelper.GetFdtUUIDFromBusType(deviceObject.DeviceIdentification.Type);
								if (!Guid.Empty.Equals(categoryGuid))
								{	// for Local-IO, PROFINET and so on: check if related categories
									// Matches by qualified name, so only elements written with the
									// "fdt" prefix are found.
									XmlNodeList nodes = instanceData.GetElementsByTagName("fdt:" + "BusCategory");
									foreach (XmlNode node in nodes)
									{
										foreach (XmlAttribute attribute in node.Attributes)
										{
											// XmlConvert.ToGuid throws on a malformed value; that
											// ends the check and lands in the catch below.
											if (attribute.Name.Equals("busCategory") && categoryGuid.Equals(XmlConvert.ToGuid(attribute.Value)))
											{
												{
													bApplyDevDesc = true;
												}
												// The first matching busCategory attribute decides;
												// the outer loop stops too.
												break;
											}
										}
										if (bApplyDevDesc)
											break;
									}

									if (bApplyDevDesc) 
									{	// for PROFINET, ModbusTCP, CanOpen,..., synchronize the device description with the connections (dtm elements in XML tree)
										// Factories that do not implement
										// IFdtCreateDevDescFactory3 yield null and are skipped
										// without error.
										IFdtCreateDevDescFactory3 devDescFactory = FdtHelper.DevDescFactories[categoryGuid] as IFdtCreateDevDescFactory3;
										if (devDescFactory != null) 
										{
											List<XmlDocument> processChannels = this.GetProcessChannelXmls(categoryGuid.ToString(), _nFdtProjectHandle, _dtmIdToObjectGuid[dtmID]);
											devDescFactory.CreateDeviceParameters(instanceData, _nFdtProjectHandle, _dtmIdToObjectGuid[dtmID], processChannels);
										}
									}
								}
							}
						}
						catch (Exception ex)
						{
							// Failures while syncing the description are only written to debug
							// output. The unlock, log and edited marking still follow.
							Debug.WriteLine("OnParameterChange: " + ex.Message);
						}
					}
				}

				DtmInstanceController.UnlockDtmInstance(objectGuid, false, false, false, false, true);
				LogEvent(LogEventTypeEnum.Information, this.ToString(), this.GetDtmDeviceTreeName(dtmID, true) + Strings.ParameterChanged);

				// Kept as a set: each DTM id appears at most once.
				if (!_editedDtms.Contains(dtmID))
					_editedDtms.Add(dtmID);

				_stDtmIsInParameterChanging = string.Empty;
			}

		}

		/// <summary>
		/// This function is called by the DTM whenever a printing function is called. 
		/// This should be used to print out data defined by the DTM function. Some functions can be printed,
		/// but it could also be an option, to generate a view in a HTML Browser
		/// </summary>
		/// <param name="sender">the FDT frame.</param>
		/// <param name="dtmId">the FDT id of the DTM, which triggerd the event.</param>
		/// <param name="functionID">the DTM function id of this printing function.</param>
		public void OnDtmPrint(object sender, string dtmID, string functionID)
		{
			this.LogEvent(LogEventTypeEnum.Information, this.ToString(), this.GetDtmDeviceTreeName(dtmID, true) + Strings.GettingDocumentation);

			bool bIsExternalFile = false;
			Guid objectGuid = Guid.Empty;
			// On a missing id TryGetValue leaves Guid.Empty, which skips everything below.
			_dtmIdToObjectGuid.TryGetValue(dtmID, out objectGuid);
			XmlWriter writer = null;
			if (objectGuid != Guid.Empty)
			{
				IDTMProxy proxy = GetDtmProxy(_nFdtProjectHandle, objectGuid);

				if (proxy != null)
				{
					try
					{
						// true enables XSLT debugging for the compiled transform.
						XslCompiledTransform xslt = new XslCompiledTransform(true);
						IDeviceObject deviceObject = null;
						string stDocu = proxy.GetDocumentation(functionID);
						if (stDocu != null) 
						{
							XmlDocument xdoc = new XmlDocument();
							// No resolver, so the DTM document cannot pull in external entities or
							// DTDs.
							xdoc.XmlResolver = null;
							xdoc.LoadXml(stDocu);
							// check for specified stylesheet
							XmlNodeList nodes = xdoc.GetElementsByTagName("DTMStyleForCompleteDocument");
							if ((nodes != null) && (nodes.Count == 1))
							{	
								try
								{	// in FDT 1.2 DTMs the "DTMStyleForCompleteDocument" has only the attribute 'href'
									// For FDT 2.1 this is not enough, because the stylesheet will be cached in the XSLT processor. To avoid this, 
									// the complete stylesheet will be provided in the "DTMStyleForCompleteDocument" element.
									// It was not allowed to use XML namespaces for XSLT in DTM metadata document, so the XSLT document has
									// been stored including the namespace as CDATA, because the FDT2.1 documents are schema validated
									xslt.Load(nodes[0].FirstChild, null, null);
								}
								catch (Exception ex)
								{
									FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, "DTMStyleForCompleteDocument", Strings.ErrorTransformingDtmDocumentation + ": " + ex.Message);
								}
							} 
							if (xslt == null)	// otherwise take default stylesheet
							{
								xslt.Load(FdtHelper.GetFdtDirectory() + "\\FDT XML Schemas\\DTMDocumentationStyle.xsl");
								bIsExternalFile = true;
							}
							// check Element FDT to insert header and footer
							nodes = xdoc.GetElementsByTagName("FDT");
							// check device description object
							if ((nodes != null) && (nodes.Count == 1) && SystemInstances.ObjectMgr.ExistsObject(_nFdtProjectHandle, objectGuid))
							{
								deviceObject = SystemInstances.ObjectMgr.GetObjectToRead(_nFdtProjectHandle, objectGuid).Object as IDeviceObject;
								if (deviceObject != null)
								{
									DateTime time = DateTime.Now;
									stDocu = String.Format(Strings.DocuHeader, deviceObject.MetaObject.Name, time.ToString());
									XmlNode header = xdoc.CreateElement("ElreviaHeader");	// header of stylesheet
									(header as XmlElement).SetAttribute("HeaderTitle", Strings.DocuTitle);
									(header as XmlElement).SetAttribute("HeaderInfo", stDocu);
									(header as XmlElement).SetAttribute("HeaderDtmInfo", Strings.DocuHeaderDtmInfo);
									(header as XmlElement).SetAttribute("HeaderDeviceInfo", Strings.DocuHeaderDeviceInfo);
									(header as XmlElement).SetAttribute("Name_String", Strings.DocuName);
									(header as XmlElement).SetAttribute("Vendor_String", Strings.DocuVendor);
									(header as XmlElement).SetAttribute("Version_String", Strings.DocuVersion);
									(header as XmlElement).SetAttribute("DtmName", deviceObject.Attributes["dtmName"]);
									(header as XmlElement).SetAttribute("DtmVendor", deviceObject.Attributes["dtmVendor"]);
									(header as XmlElement).SetAttribute("DtmVersion", deviceObject.Attributes["dtmVersion"]);
									(header as XmlElement).SetAttribute("DeviceName", deviceObject.DeviceInfo.Name);
									(header as XmlElement).SetAttribute("DeviceVendor", deviceObject.DeviceInfo.Vendor);
									(header as XmlElement).SetAttribute("DeviceVersion", deviceObject.DeviceIdentification.Version);
									// The header is prepended and the footer appended, so the
									// stylesheet finds them before and after the DTM content.
									nodes[0].PrependChild(header);
								}
							}
							// get the filepath from temporary folder
							stDocu = FdtHelper.GetTempDirectory();
							if (deviceObject != null)
							{
								// Example: a device named "Pump" becomes "<temp>\Pump-<object
								// guid>.html". The guid keeps devices with equal names apart.
								stDocu = stDocu + @"\" + deviceObject.MetaObject.Name + @"-" + deviceObject.MetaObject.ObjectGuid.ToString() + ".html";
							}
							else 
							{
								// Without a device object the DTM type name and DTM id build the
								// file name instead.
								stDocu = stDocu + @"\" + proxy.DTMDeviceTypeInfo.Name + @"-" + proxy.DTMID + ".html";
							}
							// Built from an absolute path, so ToString yields a file URI. It is
							// used both as footer link and as what the browser opens.
							Uri filepath = new Uri(stDocu);
								// append footer * to be consistent with ElreVia Style
							if ((nodes != null) && (nodes.Count == 1))
							{								
								XmlNode footer = xdoc.CreateElement("ElreviaFooter");	// footer of stylesheet
								(footer as XmlElement).SetAttribute("FooterInfo", Strings.DocuFooter);
								(footer as XmlElement).SetAttribute("FooterLink", filepath.ToString());
								nodes[0].AppendChild(footer);
							}

							// The writer takes the stylesheet's own output settings, so its
							// declared output method (e.g. html) is honoured.
							System.Xml.XmlWriterSettings FullFormattingWriterSettings = xslt.OutputSettings;
							writer = XmlWriter.Create(stDocu, FullFormattingWriterSettings);
                            bool invalidXslt = false;
                            try
                            {
                                // A stylesheet from the DTM can fail at transform time. The
                                // failure is caught here so the default stylesheet can be tried.
                                xslt.Transform(xdoc, writer);
                            }
                            catch 
                            {
                                invalidXslt = true;
                            }

                            if (invalidXslt) 
                            {
                                // The retry only happens when the failed stylesheet was not
                                // already the default one. Closing and recreating the writer
                                // overwrites the partly written file.
                                if (!bIsExternalFile)
                                {
                                    writer.Close();
                                    xslt.Load(FdtHelper.GetFdtDirectory() + "\\FDT XML Schemas\\DTMDocumentationStyle.xsl");
                                    writer = XmlWriter.Create(stDocu, FullFormattingWriterSettings);
                                    xslt.Transform(xdoc, writer);
                                }
                            }
							// start the External browser to show result
							Process browser = new Process();
							browser.StartInfo.FileName = filepath.ToString();
							// Starting a file URI lets the shell open it with the registered
							// browser.
							browser.Start();
						}
					}
					catch
					{
						// Any failure while fetching, transforming or opening is logged only. The
						// writer is still closed and the proxy disposed.
						this.LogEvent(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorTransformingDtmDocumentation);
					}
					finally 
					{ 
						if (writer != null)
							writer.Close();
					}
					// Runs on success and failure, so no proxy outlives the print request.
					DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
				}
			}
		}

		/// <summary>
		/// This function is called by the DTM whenever the DTM instance has changed its state. 
		/// </summary>
		/// <param name="sender">the FDT frame.</param>
		/// <param name="dtmId">the FDT id of the DTM, which triggerd the event.</param>
		public void OnDtmStateChanged(object sender, string dtmID, DTMStateEnum dtmState, CommunicationError error)
		{
			// DTM events may arrive on another thread. Invoke re-enters this method synchronously
			// on the UI thread, where the else branch runs.
			if (SystemInstances.FrameForm != null && SystemInstances.FrameForm.InvokeRequired)
			{
				OnDtmStateChangedDelegate method = new OnDtmStateChangedDelegate(this.OnDtmStateChanged);
				object[] args = { sender, dtmID, dtmState, error };
				SystemInstances.FrameForm.Invoke(method, args);
			}
			else
			{
				if (_dtmIdToObjectGuid.ContainsKey(dtmID))
				{
					LogEvent(LogEventTypeEnum.Information, this.ToString(), this.GetDtmDeviceTreeName(dtmID, true) + Strings.StateChanged + " " + FdtHelper.GetNameForDtmState(dtmState));

					switch (dtmState)
					{
						// In these states the DTM holds the instance, so it is locked via the
						// first flag. Any other state releases that same lock.
						case DTMStateEnum.DTMOnline:
						case DTMStateEnum.DTMOffline:
						case DTMStateEnum.DTMAccessed:
						case DTMStateEnum.DTMDownload:
						case DTMStateEnum.DTMUpload:
							DtmInstanceController.LockDtmInstance(_dtmIdToObjectGuid[dtmID], true, false, false, false, false);
							break;
						default:
							DtmInstanceController.UnlockDtmInstance(_dtmIdToObjectGuid[dtmID], true, false, false, false, false);
							break;
					}

					// Listeners are told after the lock state is updated, so they see the new lock
					// state.
					TriggerDtmStateChanged( _dtmIdToObjectGuid[dtmID]);
				}
			}
		}
		#endregion Event handling

		#region ElreVia Extensibility
		//the following functions are needed for building the report
		internal string SetDtmInstanceData(int nProjectHandle, Guid objectGuid, string stFdtXml)
		{   // stFdtXml contains the hardware information from ElreVia 
			// Returns an empty string when no proxy exists or the write fails; callers cannot tell
			// the two apart.
			string stReturn = string.Empty;
			IDTMProxy proxy = GetDtmProxy(nProjectHandle, objectGuid);
			if (proxy != null)
			{
				try
				{
					DTMItemListXml dtmDataList = new DTMItemListXml(stFdtXml);
					FDTXmlDocument outDoc = proxy.WriteDTMInstanceData(dtmDataList);
					stReturn = outDoc.FDTXml;
				}
				catch
				{
					FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorSavingParameter);
				}
				// The proxy is disposed after every attempt, including failed ones.
				DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
			}
			return stReturn;
		}

		internal string GetDtmInstanceData(int nProjectHandle, Guid objectGuid)
		{   // gets the hardware information of the DTM as xml stream for ElreVia
			string stReturn = string.Empty;
			IDTMProxy proxy = GetDtmProxy(nProjectHandle, objectGuid);
			if (proxy != null)
			{
				try
				{
					DTMItemInfoListXml instList = proxy.DTMInstanceDataList;
					// Every item the DTM lists is selected, so the whole instance data set is
					// read.
					DTMItemSelectionListXml dtmSelectionList = new DTMItemSelectionListXml(instList.FDTXml);
					FDTXmlDocument outDoc = proxy.ReadDTMInstanceData(dtmSelectionList);
					stReturn = outDoc.FDTXml;
				}
				catch
				{
					FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorLoadingParameter);
				}
				DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
			}
			return stReturn;
		}

        /// <summary>
        /// Stores the data of the DTM into the device instances. Maybe the parameters are only stored inside the DTM.
        /// </summary>
        /// <param name="nProjectHandle">the project handle</param>
        /// <param name="objectGuid">the project device instance</param>
        private string SaveDtmInstanceData(int nProjectHandle, Guid objectGuid)
		{   
			string stReturn = string.Empty;
			IDTMProxy proxy = GetDtmProxy(nProjectHandle, objectGuid);
			if (proxy != null)
			{
				try
				{
					proxy.Save();
				}
				catch
				{
					FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, this.ToString(), Strings.ErrorSavingDtmInstanceData);
				}
				DtmInstanceController.DisposeDtmProxyAndInstance(proxy, objectGuid);
			}
			// Always empty; the outcome of Save is only visible in the log.
			return stReturn;
		}

		/// <summary>
		/// IFdtIntegration interface function: check if the required DTM is installed.
		/// </summary>
		/// <param name="nProjectHandle">the project handle</param>
		/// <param name="deviceObject">the device object of the project</param>
		/// <returns>boolean to indicate if the selected DTM is installed</returns>
		public bool IsRequiredDtmMissing(int nProjectHandle, IDeviceObject deviceObject)
		{
			DTMObjectProperty objectProperty = deviceObject.MetaObject.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
			
			if (objectProperty != null && objectProperty.ProgID != null)
			{
				// Initialize runs before _installedDtms is consulted.
				Initialize();
				if (!_installedDtms.Contains(objectProperty.ProgID))
				{
					FdtHelper.LogFdtMessage(LogEventTypeEnum.Error, ToString(), 
						deviceObject.MetaObject.Name + ": " + Strings.ErrorDtmNotInstalled + " ('" + objectProperty.ProgID + "')");
					return true;
				}	
			}
			// Devices without a DTM property or ProgID never count as missing.
			return false;
		}

		/// <summary>
		/// IFdtIntegration interface function: check if the device has alternatives. during offline update of devices
		/// In FDT there is a hard link between device description and device instance
		/// </summary>
		/// <param name="oldDeviceObject">Device instance</param>
		/// <param name="newDeviceDescription">the new device description</param>
		public void CheckFdtUpdateDeviceConstraints(IDeviceObject oldDeviceObject, IDeviceDescription newDeviceDescription)
		{
			if ((oldDeviceObject != null) && (newDeviceDescription != null))
			{
				// A null old ProgID marks a non-DTM device, which needs no check.
				string stOldDtmID = oldDeviceObject.Attributes["dtmProgID"];
				string stNewDtmID = newDeviceDescription.Attributes["dtmProgID"];
				if (stOldDtmID != null)
				{
					UserInformation info = FdtHelper.CreateDefaultUserInfo(null);
					try
					{
						using (IDTMCatalog catalog = _runtimeFrame.GetDTMCatalog(DataAccessModeEnum.Default, info, this))
						{
							DTMObjectProperty prop = oldDeviceObject.MetaObject.GetProperty(FdtConstants.GUID_DTMOBJECTPROPERTY) as DTMObjectProperty;
							if (prop != null) 
							{
								IFrameProject frameProject = FdtHelper.GetFrameProject(prop.DtmID);
								if (frameProject != null)
								{
									try
									{	// Get DataSetInfo of current Instance
										IDTMListItem instance = frameProject.DTMs[prop.DtmID];
										DataSetFormat dataSetFormat = instance.DTMDeviceTypeInfo.CurrentDataSetFormat;
										// For all Dataset formats
										DTMCatalogData.DataSetFormatInfo[] dataSetFormats = catalog.DataSetFormatQuery(null, null);
										// Returns silently as soon as the new DTM supports the
										// instance's current data set format, either in its
										// supported list or as its current format.
										foreach (DTMCatalogData.DataSetFormatInfo format in dataSetFormats)
										{
											if (format.ID == dataSetFormat.ID)
											{
												foreach (DTMCatalogData.DeviceTypeInfo device in format.DeviceTypesUsingFormat)
												{
													if (device.DTM.ProgID == stNewDtmID)
													{	// same DTM-Name but different version
														foreach (DataSetFormat supportedFormat in device.SupportedDataSetFormats)
														{
															if (supportedFormat.ID == dataSetFormat.ID)
															{	// supported data set Formats of possible Device description
																return;
															}
														}
														// if found no supported, then try with currentFormat
														if (device.CurrentDataSetFormat.ID == dataSetFormat.ID || device.CurrentDataSetFormatInfo.ID == dataSetFormat.ID)
														{
															return;
														}
													}
												}
											}
										}
									}
									catch 
									{
										// In case of Parameter fault, DTM is no more available.
										// When no Data Sets (even local) are available -> show only when DTM devices
										if (stOldDtmID != stNewDtmID && oldDeviceObject.DeviceIdentification.Id != newDeviceDescription.DeviceIdentification.Id)
										{
											FdtHelper.LogFdtMessage(LogEventTypeEnum.Warning, this.ToString(), "[" + oldDeviceObject.MetaObject.Name + "] " + Strings.WarningIncompatibleDtmUsed);
										}
										return;
									}
									// Reached only when no compatible format was found.
									FdtHelper.LogFdtMessage(LogEventTypeEnum.Warning, this.ToString(), "[" + oldDeviceObject.MetaObject.Name + "] " + Strings.WarningIncompatibleDtmUsed);
								}
							}
						}
					}
					catch {;}	// no DTM change
				}
			}
		}
		#endregion
	}
}
