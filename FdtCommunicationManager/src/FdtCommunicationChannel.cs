/*
 * Acts as the communication channel that a device driver uses to reach a fieldbus. It selects a
 * service factory by protocol GUID, creates one communication service per connect and records it
 * in _comServices together with the caller's callback and invoke ID. Later requests are looked up
 * in that storage and forwarded to the matching service. Responses that come back from the service
 * are routed to the stored callback. ConnectRequest has to run first: it captures the verbose flag
 * that gates all logging and registers the service that DisconnectRequest and TransactionRequest
 * look for. Factories are loaded lazily by GetFDTFactories, which also refreshes the channel's
 * device object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.FdtCommunicationManager;
using Jigfdt.Fdt100;

namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    public class FdtCommunicationChannel : IFdtCommunicationEvents
                                        , IFdtCommunication
                                        , IFdtChannel
                                        , IFdtChannelSubTopology
                                        , IFdtChannelSubTopology2
    {
        private IFdtCommunicationEvents _callback;
        /// <summary>
        /// Maps a bus category GUID to its service factory. It stays null until GetFDTFactories
        /// first runs and is never rebuilt after that.
        /// </summary>
        private Hashtable _htFactories;
        /// <summary>
        /// Device object whose GUID is the channel ID. GetFDTDeviceObject reloads it when the
        /// primary project changes.
        /// </summary>
        private IDeviceObject _deviceObject;
        /// <summary>
        /// Online device of the topmost ancestor in the object tree. ConnectRequest resolves it
        /// once and then reuses it for every later connect.
        /// </summary>
        private IOnlineDevice _onlineDevice;
        private IFdtComService _fdtComService;
        /// <summary>
        /// Snapshot of the verbose option taken on each ConnectRequest. It is false before the
        /// first connect, so calls made before then log nothing.
        /// </summary>
        private bool _bIsVerboseMode;
        private string _stChannelID = string.Empty;
        private List<Guid> _ChildList = new List<Guid>();
        /// <summary>
        /// Holds every service created by ConnectRequest with its callback and invoke IDs. All
        /// request forwarding and response routing is looked up here.
        /// </summary>
        private ComServiceStorage _comServices = new ComServiceStorage();

        /// <summary>
        /// Channel parameter documents kept in memory, keyed by "parameterPath|protocolId".
        /// </summary>
        private Dictionary<String, String> _channelParameters = new Dictionary<string,string>();

        /// <summary>
        /// Stores the channel ID only. The device object and factories are loaded on first use, and
        /// the ID must parse as a GUID by then.
        /// </summary>
        public FdtCommunicationChannel(string stChannelID)
        {
            _stChannelID = stChannelID;
        }

        internal string ChannelID
        {
            get { return _stChannelID; }
            set { _stChannelID = value; }
        }

        internal IDeviceObject CommunicationChannelDevice
        {
            get { return _deviceObject; }
        }

        #region IFdtCommunication Members

        /// <summary>
        /// DtmFdtCommServiceInterop.Abort.
        /// </summary>
        /// <param name="fieldbusFrame"></param>
        public void Abort(string fieldbusFrame)
        {
            // The frame is logged before the abort is forwarded. A message is therefore recorded
            // even when no service is set.
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                            Strings.Aborting, 
                                                                            fieldbusFrame);
            LogFdtCommunicationMessage(message);

            // The abort is forwarded only when a service has been assigned to _fdtComService;
            // otherwise the call has no effect beyond logging.
            if (_fdtComService != null)
            {
                _fdtComService.Abort(fieldbusFrame);
            }
        }

        /// <summary>
        /// Establish a connection to the communication device.
        /// </summary>
        /// <param name="callBack">Callback.</param>
        /// <param name="invokeId">Invoke ID.</param>
        /// <param name="protocolId">Protocol ID.</param>
        /// <param name="fieldbusFrame">Fieldbus frame.</param>
        /// <returns>bool</returns>
        public bool ConnectRequest(IFdtCommunicationEvents callBack, string invokeId,
                                   string protocolId, string fieldbusFrame)
        {
            // This callback is kept on the channel, but responses are actually routed through the
            // callbacks stored with each service in _comServices.
            _callback = callBack;
            // The option is read on every connect, so a change to verbose mode takes effect at the
            // next ConnectRequest and stays until the one after.
            if (FdtOptionHelper.VerboseMode)
            {
                _bIsVerboseMode = true;
            }
            else
            {
                _bIsVerboseMode = false;   
            }
            
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                    Strings.ConnectRequest, 
                                                                    "<callback>", 
                                                                    invokeId, 
                                                                    protocolId, 
                                                                    fieldbusFrame);
            LogFdtCommunicationMessage(message);

            // Factories, and with them the device object refresh, are loaded here only while the
            // table is still null. Later connects reuse both as they are.
            if (_htFactories == null)
                GetFDTFactories();

            /* 
             * A DTM can have more then one fdtCommunication interface so we have use the invokeId
             * to identify the interface when an callback occurs.			
             */

            Guid guidProtocol = new Guid(protocolId);
            // The Hashtable indexer returns null for a GUID that has no entry, so an unsupported
            // protocol reaches the final return false. A malformed protocolId has already thrown
            // from the Guid constructor on the line above.
            IFdtServiceFactory factory = _htFactories[guidProtocol] as IFdtServiceFactory;

            if (factory != null)
            {
                // Each connect creates a new service from the factory, bound to this channel's
                // device object.
                IFdtComService comService = factory.CreateFdtService(_deviceObject);
                 
                if (comService != null)
                {
                    // The service is stored before the connect is issued, so the response callback
                    // can find it by invoke ID.
                    _comServices.AddNewComServiceToStorage(comService, callBack, invokeId);

                    // The ancestor walk runs only while no online device has been found. A failed
                    // walk leaves the field null, and the next connect tries again.
                    if (_onlineDevice == null)
                    {
                        try
                        {
                            // The walk starts at the device's parent and climbs one level per
                            // loop. It stops at the first object whose parent GUID is empty,
                            // meaning the root, and fetches the online device for that root. For a
                            // device under controller X under project root R, the loop reads X,
                            // then R, and takes R's online device.
                            IMetaObjectStub metaObject = SystemInstances.ObjectMgr.GetMetaObjectStub(
                                _deviceObject.MetaObject.ProjectHandle, _deviceObject.MetaObject.ParentObjectGuid);
                            while (metaObject != null)
                            {
                                // A null stub ends the loop without an online device. Any
                                // exception in the walk is swallowed, so the connect still goes
                                // ahead with a null online device.
                                if (metaObject.ParentObjectGuid == Guid.Empty)
                                {
                                    _onlineDevice = SystemInstances.OnlineMgr.GetOnlineDevice(metaObject.ObjectGuid);
                                    break;
                                }
                                metaObject = SystemInstances.ObjectMgr.GetMetaObjectStub(
                                    metaObject.ProjectHandle, metaObject.ParentObjectGuid);
                            }
                        }
                        catch
                        {
                        }
                    }

                    // Services implementing the extended interface also receive the root online
                    // device. Other services get the plain three-argument connect. In both cases
                    // this channel is passed as the events sink, so the responses come back to the
                    // On... methods below.
                    if (comService is IFdtComService2)
                    {
                    	return ((IFdtComService2)comService).ConnectRequest(this, invokeId, fieldbusFrame, _onlineDevice);
                    }

                    return comService.ConnectRequest(this, invokeId, fieldbusFrame);
                }
            }

            return false;
        }

        /// <summary>
        /// Close the connection to the communication device.
        /// </summary>
        /// <param name="invokeId">Invoke ID.</param>
        /// <param name="fieldbusFrame">Fieldbus frame.</param> 
        /// <returns>bool</returns>
        public bool DisconnectRequest(string invokeId, string fieldbusFrame)
        {
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                        Strings.DisconnectRequest, 
                                                                        invokeId, 
                                                                        fieldbusFrame);
            LogFdtCommunicationMessage(message);		

            // The service is found by invoke ID and frame as registered in ConnectRequest. If no
            // service is found, nothing is sent and false is returned.
            IFdtComService comService = _comServices.FindComService(
                                        invokeId, fieldbusFrame);
            if (comService != null)
            {
                return comService.DisConnectRequest(invokeId, fieldbusFrame);
            }

            return false;
        }

        /// <summary>
        /// Returns all supported bus protocols.
        /// </summary>
        /// <returns>Supported bus protocols as string.</returns>
        public string GetSupportedProtocols()
        {
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                        Strings.GetSupportedProtocols);
            LogFdtCommunicationMessage(message);

            // Calls GetFDTFactories unconditionally, so the device object is refreshed against the
            // current primary project even when the factory table already exists.
            GetFDTFactories();

            // Writing through a StringWriter makes the XML declaration report UTF-16, which
            // matches the string that is returned.
            StringWriter buffer = new StringWriter();
            XmlTextWriter xmlWriter = new XmlTextWriter(buffer);
            
            xmlWriter.Formatting = Formatting.Indented;
            xmlWriter.WriteStartDocument();

            xmlWriter.WriteStartElement("FDT");
            xmlWriter.WriteAttributeString("xmlns", "x-schema:DTMProtocolsSchema.xml");
            xmlWriter.WriteAttributeString("xmlns:fdt", "x-schema:FDTDataTypesSchema.xml");
            xmlWriter.WriteStartElement("fdt:BusCategories");
            
            Guid busCategoryId;
            string bus;
            string communicationType;
            // Only factories whose GetMatch accepts this channel's device object are listed. Each
            // one contributes one BusCategory holding a single CommunicationTypeEntry, and the
            // GUID is written in upper case. When no factory matches, the result holds an empty
            // BusCategories element.
            foreach (IFdtServiceFactory fdtserviceFactories in _htFactories.Values)
            {
                if (fdtserviceFactories.GetMatch(_deviceObject))
                {
                    fdtserviceFactories.GetSupportedProtocol(
                        out busCategoryId, out bus, out communicationType);

                    xmlWriter.WriteStartElement("fdt:BusCategory");
                    xmlWriter.WriteAttributeString("busCategoryName", bus);
                    xmlWriter.WriteAttributeString(
                                            "busCategory", busCategoryId.ToString().ToUpperInvariant());
                    xmlWriter.WriteStartElement("fdt:CommunicationTypeEntry");
                    xmlWriter.WriteAttributeString("communicationType", communicationType);
                    xmlWriter.WriteEndElement();
                    xmlWriter.WriteEndElement();
                }
            }
            // Closes BusCategories and then the FDT root, in the reverse order of opening.
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndElement();
            xmlWriter.WriteEndDocument();

            string stSupportedProtocols = buffer.ToString();
            
            return stSupportedProtocols;
        }

        /// <summary>
        /// Mark begin of an arbitrary sequence of commands whereby each command
        /// is independent of the others.
        /// </summary>
        /// <param name="fieldbusFrame">Fieldbus frame.</param>
        public bool SequenceBegin(string fieldbusFrame)
        {
            // Sequence markers are logged and then acknowledged. Nothing is forwarded to the
            // services.
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                Strings.SequenceBegin, fieldbusFrame);
            LogFdtCommunicationMessage(message);
            return true;
        }

        /// <summary>
        /// Mark end of arbitrary sequence of commands.
        /// </summary>
        /// <param name="fieldbusFrame">Fieldbus frame.</param>
        public bool SequenceEnd(string fieldbusFrame)
        {
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                Strings.SequenceEnd, fieldbusFrame);
            LogFdtCommunicationMessage(message);
            return true;
        }

        /// <summary>
        /// Mark start of an ordered sequence of commands.
        /// </summary>
        /// <param name="fieldbusFrame">Fieldbus frame.</param>
        public bool SequenceStart(string fieldbusFrame)
        {
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                        Strings.SequenceStart, fieldbusFrame);
            LogFdtCommunicationMessage(message);
            return true;
        }

        /// <summary>
        /// Executes request/response transactions.
        /// </summary>
        /// <param name="invokeId">Invoke ID.</param>
        /// <param name="fieldbusFrame">Fieldbus frame.</param>
        /// <returns>Transaction started or not.</returns>
        public bool TransactionRequest(string invokeId, string fieldbusFrame)
        {         
            // The thread tag depends on the main form: InvokeRequired is true when the call is not
            // on the UI thread, which is then logged as the communication thread.
            if (_bIsVerboseMode)
            {
                FdtCommunicationMessage message = null;
                if (SystemInstances.FrameForm.InvokeRequired)
                {
                    message = new FdtCommunicationMessage(
                                                      "[CommThread] " + Strings.TransactionRequest, invokeId, fieldbusFrame);
                }
                else
                {
                    message = new FdtCommunicationMessage(
                                                      "[MainThread] " + Strings.TransactionRequest, invokeId, fieldbusFrame);
                }
                LogFdtCommunicationMessage(message);
            }

            bool bResult = false;

            // Transactions are only sent through a service registered by an earlier
            // ConnectRequest. When no service matches, the result stays false.
            IFdtComService comService =
                _comServices.FindComService(invokeId, fieldbusFrame);
            if (comService != null)
            {
                bResult = comService.TransactionRequest(invokeId, fieldbusFrame);
                // When the service rejects the transaction, its invoke ID is dropped from storage,
                // so a response for that ID will no longer find a callback.
                if (!bResult)
                {
                    _comServices.RemoveInvokeIDFromComService(invokeId);
                }
            }

            return bResult;
        }

        public string GetChannelParameters(string parameterPath, string protocolId)
        {
            // The key joins both arguments with a pipe, so path "A" with protocol "B" is looked up
            // as "A|B", the same key SetChannelParameters writes.
            string key = string.Format("{0}|{1}", parameterPath, protocolId);
            String retValue;
            // On a miss TryGetValue sets retValue to null, which is turned into an empty string,
            // so callers never receive null.
            _channelParameters.TryGetValue(key, out retValue);
            if (retValue == null)
                return string.Empty;
            return retValue;
        }

        public string GetChannelPath()
        {
            // No channel path is reported; the result is always an empty string.
            return string.Empty;
        }

        public bool SetChannelParameters(string parameterPath, string protocolId, string XmlDocument)
        {
            string key = string.Format("{0}|{1}", parameterPath, protocolId);
            // A second call with the same path and protocol overwrites the earlier document, and
            // true is always returned.
            _channelParameters[key] = XmlDocument;
            return true;
        }

        #endregion

        #region IFdtCommunicationEvents Members

        /// <summary>
        /// Abort data transaction.
        /// </summary>
        /// <param name="communicationReference">Communication reference.</param>
        public void OnAbort(string communicationReference)
        {
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                    Strings.OnAbort, 
                                                                    communicationReference);
            LogFdtCommunicationMessage(message);

            try
            {
                // Looks up the callback by communication reference alone and passes an empty
                // invoke ID. When no callback matches, the abort is only logged.
                IFdtCommunicationEvents commEvent =
                    _comServices.FindCallbackByComRef(string.Empty, communicationReference);
                if (commEvent != null)
                {
                    commEvent.OnAbort(communicationReference);
                }
            }
            catch (Exception ex)
            {
                // Failures in the callback are logged as errors and then rethrown to the calling
                // service.
                FdtCommunicationMessage exceptionMessage = new FdtCommunicationMessage(
                                                                            Strings.ExceptionOnAbort, 
                                                                            new string[] { ex.ToString() }, 
                                                                            Severity.Error);
                LogFdtCommunicationMessage(exceptionMessage);
                throw ex;
            }
        }

        /// <summary>
        /// Get the response of a connect request.
        /// </summary>
        /// <param name="invokeId">Invoke ID.</param>
        /// <param name="response">Response.</param>
        public void OnConnectResponse(string invokeId, string response)
        {
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                     Strings.ConnectResponse, 
                                                                     invokeId, 
                                                                     response);
            LogFdtCommunicationMessage(message);

            try
            {
                // Looks up the callback and updates it with the connect response, passing the
                // response first and the invoke ID second, then hands the response to that driver
                // callback.
                _comServices.FindAndUpdateCallback(response, invokeId).OnConnectResponse(invokeId, response);
            }
            catch (Exception ex)
            {
                FdtCommunicationMessage exceptionMessage = new FdtCommunicationMessage(
                                                                     Strings.ExceptionOnConnectRequest, 
                                                                     new string[] { ex.ToString() },
                                                                     Severity.Error);
                LogFdtCommunicationMessage(exceptionMessage);
                throw ex;
            }
        }

        /// <summary>
        /// Get the response of a disconnect request.
        /// </summary>
        /// <param name="invokeId">Invoke ID.</param>
        /// <param name="response">Response.</param>
        public void OnDisconnectResponse(string invokeId, string response)
        {
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                    Strings.DisconnectResponse, 
                                                                    invokeId, 
                                                                    response);
            LogFdtCommunicationMessage(message);

            try
            {
                // The callback is notified before the service is removed from storage. If the
                // callback throws, the removal is skipped and the exception is logged and
                // rethrown.
                _comServices.FindCallback(invokeId, response).OnDisconnectResponse(invokeId, response);
                _comServices.DeleteObsoleteComServiceFromStorage(response);   
            }
            catch (Exception ex)
            {
                FdtCommunicationMessage exceptionMessage = new FdtCommunicationMessage(
                                                                     Strings.ExceptionOnDisonnectRequest, 
                                                                     new string[] { ex.ToString() },
                                                                     Severity.Error);
                LogFdtCommunicationMessage(exceptionMessage);
                throw ex;
            }
        }

        /// <summary>
        /// Get transaction response.
        /// </summary>
        /// <param name="invokeId">Invoke ID.</param>
        /// <param name="response">Response.</param>
        public void OnTransactionResponse(string invokeId, string response)
        {
            if (_bIsVerboseMode)
            {
                FdtCommunicationMessage message = null;
                if (SystemInstances.FrameForm.InvokeRequired)
                {
                    message = new FdtCommunicationMessage(
                                                      "[CommThread] " + Strings.TransactionResponse, invokeId, response);
                }
                else
                {
                    message = new FdtCommunicationMessage(
                                                      "[MainThread] " + Strings.TransactionResponse, invokeId, response);
                }
                LogFdtCommunicationMessage(message);
            }
			
			try
			{
				// A response with no matching callback is dropped without logging.
				IFdtCommunicationEvents commEvent = _comServices.FindCallback(invokeId, response);
				if (commEvent != null)
				{
					commEvent.OnTransactionResponse(invokeId, response);
					// Writes a debug trace stamped with seconds and milliseconds only, used to
					// tell successful callbacks from failed ones.
					System.Diagnostics.Debug.WriteLine(DateTime.Now.Second.ToString() + ":" +
						DateTime.Now.Millisecond.ToString() + " OnTransResp: AFTER SUCCESSFUL DTM CALLBACK " + invokeId.ToString());
				}
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(DateTime.Now.Second.ToString() + ":" +
					DateTime.Now.Millisecond.ToString() + " OnTransResp: AFTER FAILED DTM CALLBACK " + ex.Message);
				FdtCommunicationMessage exceptionMessage = new FdtCommunicationMessage(
					Strings.ExceptionOnTransactionResponse,
					new string[] { ex.ToString() },
					Severity.Error);
				LogFdtCommunicationMessage(exceptionMessage);
				throw ex;
			}
        }

        /// <summary>
        /// Add child channel.
        /// </summary>
        /// <param name="childsystemTag">System tag.</param>
        public void OnAddChild(string childsystemTag)
        {
            // Child add and remove notifications are only logged; this channel keeps no list of
            // children for them.
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                     Strings.AddingChild, 
                                                                     childsystemTag);
            LogFdtCommunicationMessage(message);	
        }

        /// <summary>
        /// Remove child channel.
        /// </summary>
        /// <param name="childsystemTag">System tag.</param>
        public void OnRemoveChild(string childsystemTag)
        {
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                     Strings.RemovingChild, 
                                                                     childsystemTag);
            LogFdtCommunicationMessage(message);	
        }

        /// <summary>
        /// Scan all communication protocols.
        /// </summary>
        /// <param name="invokeId">Invoke ID.</param>
        public bool ScanRequest(string invokeId)
        {
            // Scans are acknowledged without running; the request is only logged.
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                     Strings.ScanRequest, 
                                                                     invokeId);
            LogFdtCommunicationMessage(message);		
            return true;
        }

        /// <summary>
        /// Check if a device could be added to this channel.
        /// </summary>
        /// <param name="childsystemTag">System tag.</param>
        /// <returns>Device can be added to this channel.</returns>
        public bool ValidateAddChild(string childsystemTag)
        {
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                    Strings.ValidateAddChild, 
                                                                    childsystemTag);
            LogFdtCommunicationMessage(message);
        
            // Refreshes the device object and factories before the check. The tag itself is not
            // examined.
            GetFDTFactories();

            // Accepts the child as soon as any factory matches this channel's device object. With
            // no matching factory, or no factories at all, the result is false.
            foreach (IFdtServiceFactory serviceFactory in _htFactories.Values)
                if (serviceFactory.GetMatch(_deviceObject))
                    return true;

            return false;
        }

        /// <summary>
        /// Check if a device could be removed from this channel. 
        /// Return true to prevent from removing the device.
        /// </summary>
        /// <param name="childsystemTag">System tag.</param>
        /// <returns></returns>
        public bool ValidateRemoveChild(string childsystemTag)
        {
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                    Strings.ValidateRemoveChild, 
                                                                    childsystemTag);
            LogFdtCommunicationMessage(message);	
            // Always returns true, which by the method's contract keeps the device from being
            // removed.
            return true;
        }

        /// <summary>
        /// Returns the address of the available child objects. Addressing child 
        /// objects is a part of the channel. A channel can have more than one 
        /// fdtCommunication interface, that is why we use a XML format for this function.
        /// </summary>
        /// <param name="dtmDeviceList">Channel children.</param>
        /// <returns>Address of the available child objects.</returns>
        public string SetChildrenAdresses(string dtmDeviceList)
        {
            FdtCommunicationMessage message = new FdtCommunicationMessage(
                                                                    Strings.SettingChildAddresses, 
                                                                    dtmDeviceList);
            LogFdtCommunicationMessage(message);	

            // No addresses are assigned; the device list is logged and an empty string is
            // returned.
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Reloads the device object when there is none, when it has no meta object, or when it
        /// belongs to a project other than the current primary one. An object that does not exist,
        /// or whose type is not a device type, leaves the previous device object in place and the
        /// method still returns true. False is returned only when the loaded object fails the cast
        /// to IDeviceObject.
        /// </summary>
        private bool GetFDTDeviceObject()
        {
            int nProjectHandle = SystemInstances.Engine.Projects.PrimaryProject.Handle;
            if (_deviceObject == null ||
               _deviceObject.MetaObject == null ||
               _deviceObject.MetaObject.ProjectHandle != nProjectHandle)
            {
                // Parsing the channel ID here throws if it is not a valid GUID string.
                Guid guid = new Guid(_stChannelID);
                if (SystemInstances.ObjectMgr.ExistsObject(nProjectHandle, guid))
                {
                    IMetaObjectStub meta =
                        SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, guid);
                    Type type = meta.ObjectType;
                    if (typeof(IDeviceObject).IsAssignableFrom(type))
                    {
                        _deviceObject =
                            SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle,
                                                                      guid).Object as IDeviceObject;
                        
                        if (_deviceObject == null)
                            return false;
                    }
                }
            }

            return true;
        }
        
        /// <summary>
        /// Refreshes the device object on every call but builds the factory table only once. Each
        /// registered factory plug-in is instantiated and keyed by its bus category.
        /// </summary>
        private void GetFDTFactories()
        {
            GetFDTDeviceObject();

            if (_htFactories == null)
            {
                _htFactories = new Hashtable();
                foreach (Guid guidImpl in
                    ComponentManager.Singleton.PlugInCache.GetTypesFast(
                    typeof(IFdtServiceFactory).FullName, null))
                {
                    try
                    {
                        // A factory that fails to instantiate, or that returns a bus category
                        // already present in the table, throws into the catch below. Hashtable.Add
                        // rejects duplicates, so the first factory for a category is kept and
                        // later ones are skipped with a debug message.
                        IFdtServiceFactory factory =
                            ComponentManager.Singleton.CreateInstance(guidImpl) as IFdtServiceFactory;
                        if (factory != null)
                            _htFactories.Add(factory.GetBusCategory, factory);
                    }
                    catch (Exception ex)
                    {
                        Debug.WriteLine(GetType().Name + " - Could not create factory: " + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Matches AddMessageInPrimary so the message write can be marshalled to the primary
        /// thread.
        /// </summary>
        delegate void AddMessageInPrimaryDelegate(IMessageCategory category, FdtCommunicationMessage message);

        private void AddMessageInPrimary(IMessageCategory category, FdtCommunicationMessage message)
        {
            // Adds the message to the shared message storage. It runs on the primary thread
            // because it is invoked through InvokeInPrimaryThread.
            SystemInstances.MessageStorage.AddMessage(category, message);
        }

        /// <summary>
        /// Does nothing unless verbose mode was captured at the last ConnectRequest. Every log call
        /// in this class passes through here.
        /// </summary>
        internal void LogFdtCommunicationMessage(FdtCommunicationMessage message)
        {
            if (_bIsVerboseMode)
            {
                // As the primary project may have been changed since user has started a
                // transaction we store the messages always in primary project but in a category
                // belonging to the original project.
                try
                {
                    IEngine engine = SystemInstances.Engine;
                    // Any failure to post the message is swallowed, so logging can never interrupt
                    // a request or a response callback.
                    engine.InvokeInPrimaryThread(
                        new AddMessageInPrimaryDelegate(AddMessageInPrimary),
                        new object[] { FdtCommunicationMessageCategory.Singleton, message }, true);
                }
                catch (Exception) {}
           }
        }
    }
}
