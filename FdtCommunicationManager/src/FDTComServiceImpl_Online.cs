using System;
using System.Threading;

using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;


// OEM Service request and response headers
namespace PELTELOR.ElreVia.FdtCommunicationManager
{
    /// <summary>
    /// Constants for communication with ComServiceFacilities
    /// </summary>
    public class FDTServiceConstants
    {
        public const uint TAG_FDTSERVICE = 0x81;
        /// <summary>
        /// Header layout: module ID, module instance, reference GUID, service type byte, then fill
        /// bytes up to the alignment.
        /// </summary>
        public const uint TAG_FDTSENDHEADER = 0x1; //wire_moduleID + wire_moduleInstance + wire_referenceNumber + ServiceType + pad_8
        public const uint TAG_FDTSENDDATA = 0x2; //continaire
        public const uint TAG_FDTRECEIVEHEADER = 0x3;//wire_moduleID + wire_moduleInstance + wire_referenceNumber + ServiceType + pad_8
        public const uint TAG_FDTRECEIVEDATA = 0x4;//continaire

        /// <summary>
        /// CommandGroups for communication with remote targets
        /// </summary>
        public enum CommandGroup : ushort
        {
            FDTService = 0x10,
        };

        /// <summary>
        /// communication commands for communication with remote targets
        /// </summary>
        public enum FDTCommands : ushort
        {
            FDTCommand = 0x1
        };
    }

    /// <summary>
    /// Implementing OEMIfsSupport to support OEM remote services via ifs
    /// </summary>
    [TypeGuid("{3D8C8972-DE43-4457-9EBD-4BA59F2AC6B0}")]
    public class FdtCommunication 
        : IFdtAsyncService
    {
        /// <summary>
        /// Send a Fieldbus workpiece XML file to the OEM container
        /// </summary>
        /// <param name="onlineDevice">OnlineDevice</param>
        /// <param name="fdtservice">FdtService to be sent</param>
        /// <returns>wether sending succeeded</returns>
        public bool SendAsyncService(IOnlineDevice onlineDevice, IFdtService fdtservice)
        {
            if( onlineDevice != null )
            {
                try
                {   
                    // The device is kept in a field because the completion callback and the resend
                    // timer use it, not the argument.
                    _onlineDevice = onlineDevice;
                    // if you want  to support several OEM services per session, make sure that
                    // device is connected to the control device when sending OEM services and disconnected
                    // afterwards

                    // device is connected when synchron service is send
                    try
                    {
                        // connect to device if neccessary
                        if (!_onlineDevice.IsConnected)
                        {
                            // A connection that existed before and is now gone ends the service at
                            // once and resets the flag, so the next call tries to reconnect.
                            if (_bConnectionEstablished)
                            {
                                // device was connected before, but connection has been lost
                                // indicate this by calling service end callbach
                                fdtservice.ServiceEndCallback(null);
                                _bConnectionEstablished = false;
                                return false;
                            }

                            IOnlineDevice3 onlineDevice3 = _onlineDevice as IOnlineDevice3;
                            if (onlineDevice3 != null)
                            {
                                _ConnectObject = new object();
                                // A shared connect leaves _bSharedConnect true, so CloseService
                                // releases it through SharedDisconnect with this same object.
                                onlineDevice3.SharedConnect(_ConnectObject);
                            }
                        }

                        // Hopefully guarded and this does not throw an exception since old ElreVia
                        // produced an own prompt "You are not connected to the control"
                        if( !_onlineDevice.IsConnected )
                        {
                            // Besides an exception can also be indicated via "_onlineDevice.IsConnected"
                            _onlineDevice.Connect();
                            // A direct connect must be closed with Disconnect, not by releasing a
                            // shared connect.
                            _bSharedConnect = false;
                        }
                    }
                    catch
                    {
                        // Not connected or exception thrown
                        fdtservice.ServiceEndCallback(null);
                        // Setting the flag here makes the next call take the connection-lost path
                        // if the device is still disconnected.
                        _bConnectionEstablished = true;
                    }

                    if (_onlineDevice.IsConnected)
                    {
                        _bConnectionEstablished = true;

                        ITaggedServiceWriter service = onlineDevice.CreateService(
                            (uint)FDTServiceConstants.CommandGroup.FDTService,
                            (ushort)FDTServiceConstants.FDTCommands.FDTCommand);
                        IComplexNodeWriter fdtService = service.AddComplexTag(FDTServiceConstants.TAG_FDTSERVICE);

                        // Header
                        IDataNodeWriter fdtHeader = fdtService.AddDataTag(FDTServiceConstants.TAG_FDTSENDHEADER, ContentAlignment.Align40);
                        fdtHeader.Write(fdtservice.ModuleID);
                        fdtHeader.Write(fdtservice.ModuleInstance);
                        // The reference GUID goes on the wire so the response can be matched back
                        // to this service in fdtCallback.
                        fdtHeader.Write(fdtservice.ReferenceNumber.ToByteArray());
                        fdtHeader.Write((byte)fdtservice.ServiceType);
                        fdtHeader.AlignWithFillByte(0x0);					

                        // Data
                        if (fdtservice.WriterCallback != null)
                        {
                            fdtHeader = fdtService.AddDataTag(FDTServiceConstants.TAG_FDTSENDDATA, ContentAlignment.Align40);
                            fdtservice.WriterCallback(fdtHeader, fdtservice);
                            fdtHeader.AlignWithFillByte(0x0);
                        }

                        IAsyncResult result = null;

                        IOnlineDevice12 onlineDevice12 = onlineDevice as IOnlineDevice12;
                        // Pending window messages are pumped before the service is started.
                        System.Windows.Forms.Application.DoEvents();
                        // When called off the UI thread and threaded execution is available, the
                        // calling thread's ID is passed along with the service.
                        if ((onlineDevice12 != null) && (PELTELOR.ElreVia.Core.SystemInstances.FrameForm != null) && (PELTELOR.ElreVia.Core.SystemInstances.FrameForm.InvokeRequired))
                        {
                            result = ((IOnlineDevice12)_onlineDevice).BeginExecuteThreadedService(service, fdtCallback, fdtservice, Thread.CurrentThread.ManagedThreadId);
                        }
                        else
                        {
                            // Asynchronous execution of a service on control side is started. 
                            result = _onlineDevice.BeginExecuteService(service, fdtCallback, fdtservice);
                        }
                        
                        // A synchronous completion never invokes the callback, so it is called
                        // here to process the response.
                        if (result.CompletedSynchronously)
                        {
                            fdtCallback(result);
                        }
                        return true;
                    }
                }
                catch
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Timer callback for a busy reply: resends the same service if the device is still
        /// connected, otherwise ends it.
        /// </summary>
        private void OnResentTimer(object sender)
        {
            ResentTimerState state = sender as ResentTimerState;

            if( state != null )
            {
                FdtService fdtService = state.ExecutingFdtService;
                if( fdtService != null )
                {
                    // The one-shot timer is disposed before the resend, which creates a new timer
                    // if the device is still busy.
                    state.CleanUp();

                    if (_onlineDevice.IsConnected)
                    {
                        SendAsyncService(_onlineDevice, fdtService);
                    }
                    else
                    {
                        // end method, so that session can be used by another service
                        fdtService.ServiceEndCallback((IAsyncResult)null);
                    }
                }
            }
        }
        
        private void fdtCallback(IAsyncResult result)
        {
            IServiceReader response = null;
            // oemService is used below without a null check, so AsyncState must always be an
            // FdtService.
            FdtService oemService = result.AsyncState as FdtService;
            try
            {
                // Receive solicited data from a target.
                // Reads the service response data from the control device. The actual call of the target to the PLC is at this time already done in the background.
                // Any HMI (Human-Machine-Interface) timeouts must be longer (about 5 seconds per default for all HMIs) than this wait operation.                                
                response = _onlineDevice.EndExecuteService(result);
            }
            catch
            {
                oemService.ServiceResult = FdtServiceResults.FDT_SERVICE_FAILED;
                // end method, so that session can be used by another service
                if (oemService.ServiceEndCallback != null)
                {
                    oemService.ServiceEndCallback(result);
                }
                return;
            }

            bool endCallbackAlreadyCalled = false;

            if (response != null) 
            {
                // Reads respone header data from service
                Guid wireReferenceNumber = Guid.Empty;
                foreach ( IServiceTagReader current in response )
                {
                    // system command error codes
                    if (current.IsDataTag && current.TagId == 0xFF7F)
                    {
                        // Falls auf DTMServer kein FDT_Device_Start_Command oder DTM_Device_Command laeuft => Der DTMServer antwortet auf Make_BehaviorChanges mit IFdtService content wie folgt
                        // "1"EFdtCompObjectMessages.FDT_COMP_OBJ_SERVICE_STILL_RUNNING.. EFdtCompObjectMessages.FDT_COMP_OBJ_DEVICE_RESPONSIV 769
                        // EFdtCompObjectMessages.FDT_COMP_OBJ_DEVICE_NOT_RESPONS_DYNAMIC 770
                        ushort stCode = current.ReadUShort();

                        // Each error code is mapped to a result; endCallbackAlreadyCalled being
                        // true here means the end callback is still to be called below.
                        if (stCode == 0x302 || stCode == 0x301)
                        {
                            oemService.ServiceResult = FdtServiceResults.FDT_DTMSERVER_NOT_REACHABLE_DEVICE_PROBABLY_BUSY;
                            endCallbackAlreadyCalled = true;
                        }

                        if (stCode ==11) 
                        {
                            oemService.ServiceResult = FdtServiceResults.FDT_DEVICE_NOT_REACHABLE;
                            endCallbackAlreadyCalled = true;

                        }
                        if (stCode == 12)
                        {
                            oemService.ServiceResult = FdtServiceResults.FDT_DEVICE_SERVICE_FAILED;
                            endCallbackAlreadyCalled = true;

                        }
                        if (stCode == 13)
                        {
                            oemService.ServiceResult = FdtServiceResults.FDT_SERVICE_TIMEOUT;
                            endCallbackAlreadyCalled = true;

                        }
                        // Code 10 means busy: the service is resent after 5 ms and the end
                        // callback is deferred to that later attempt.
                        if (stCode ==10)
                        {
                            ResentTimerState rts = new ResentTimerState(oemService);
	                        // Created with an infinite due time so that it cannot fire before the
	                        // state holds the timer it must dispose.
	                        Timer timer = new Timer(OnResentTimer,rts,-1,-1);
	                        rts.SetAndStartTimer(timer);

                            // wait for next callback from remote
                            return;
                        }
                    }
                    // old code header
                    if ( !current.IsDataTag )
                    {
                        bool headerFound = false;

                        // The response GUID is read from the receive header before the data tag,
                        // so the header must come first for the data to reach the reader callback.
                        if ( current.TagId == FDTServiceConstants.TAG_FDTSERVICE )
                        {
                            foreach (IServiceTagReader element in current)
                            {

                                if (element.IsDataTag)
                                {
                                    switch ( (uint)element.TagId )
                                    {
                                    case FDTServiceConstants.TAG_FDTRECEIVEHEADER:
                                        byte[] guidByteArray = element.ReadBytes();
                                        try
                                        {
                                            wireReferenceNumber = new Guid(guidByteArray);
                                        }
                                        catch
                                        {
                                            // An invalid GUID leaves the reference number empty,
                                            // so the data tag below will not match this service.
                                            break; // Invalid guid
                                        }

                                        break;
                                    case FDTServiceConstants.TAG_FDTRECEIVEDATA:
                                        if( oemService.ReaderCallback != null &&
                                            oemService.ReferenceNumber == wireReferenceNumber)
                                        {
                                            // The reader callback's return value decides whether
                                            // the end callback runs below.
                                            endCallbackAlreadyCalled = oemService.ReaderCallback(element, oemService);
                                        }

                                        // The result is set to OK even when the reference numbers
                                        // did not match and the reader was not called.
                                        oemService.ServiceResult = FdtServiceResults.FDT_OK;
                                        headerFound = true;
                                        break;
                                    }
                                }
                            
                                if ( headerFound )
                                {
                                    break;
                                }

                            }
                        }
                    }
                }
            }

            // end method, so that session can be used by another service
            if( endCallbackAlreadyCalled && oemService.ServiceEndCallback != null )
            {
                oemService.ServiceEndCallback(result);
            }
        }
        #region IFdtComService interface
        #region IFdtService
        public IFdtService CreateService(
                uint uiModuleID, 
                uint uiModuleInstance, 
                Guid guidReferenceNumber,
                FdtServiceTypes ServiceType, 
                FdtWriterCallback WriterCallback, 
                FdtReaderCallback ReaderCallback, 
                AsyncCallback ServiceEndCallback)
        {
            return new FdtService(uiModuleID, uiModuleInstance, guidReferenceNumber, ServiceType, WriterCallback, ReaderCallback, ServiceEndCallback);
        }

        public IFdtService CreateService(
                uint uiModuleID, 
                uint uiModuleInstance, 
                FdtServiceTypes ServiceType, 
                FdtWriterCallback WriterCallback, 
                FdtReaderCallback ReaderCallback, 
                AsyncCallback ServiceEndCallback)
        {
            // Each service gets a fresh reference GUID so its response can be told apart from
            // others.
            Guid guidReferenceNumber = Guid.NewGuid();
            return new FdtService(uiModuleID, uiModuleInstance, guidReferenceNumber, ServiceType, WriterCallback, ReaderCallback, ServiceEndCallback);
        }

        public void CloseService()
        {
            try
            {
                // _bSharedConnect only becomes false after a direct Connect, so the disconnect
                // matches how the device was connected.
                if (_bSharedConnect)
                {
                    if (_onlineDevice as IOnlineDevice3 != null && _ConnectObject != null)
                    {
                        (_onlineDevice as IOnlineDevice3).SharedDisconnect(_ConnectObject);
                    }
                }
                else
                {
                    _onlineDevice.Disconnect();
                }
            }
            catch {}
        }
        #endregion
        #endregion

        private IOnlineDevice _onlineDevice;
        private bool _bConnectionEstablished;
        private bool _bSharedConnect = true;
        private object _ConnectObject;
    }

    internal class ResentTimerState
    {
        private Timer _timer;
        private FdtService _fdtService;

        internal ResentTimerState(FdtService fdtService)
        {
			_fdtService = fdtService;
        }

	    internal void SetAndStartTimer( Timer timer )
	    {
            _timer = timer;
            if (_timer != null)
            {
                // Fires once after 5 ms; the period of -1 disables repeats.
                _timer.Change(5, -1);
            }
	    }

        internal FdtService ExecutingFdtService
        {
            get
            {
                return _fdtService;
            }
        }

        internal Timer Timer
        {
            get
            {
                return _timer;
            }
        }
	    internal void CleanUp()
        {
            if (_timer != null)
            {
                _timer.Dispose();
            }
        }
    }

    #region IFdtService
	/// <summary>
	/// The FdtService is one implementation of the IFdtService interface
	/// </summary>
    public class FdtService 
        : IFdtService
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="uiModuleID">Unique Module ID.</param>
        /// <param name="uiModuleInstance">Instance of the module. </param>
        /// <param name="guidReferenceNumber">Unique reference number.</param>
        /// <param name="ServiceType">Service type.</param>
        /// <param name="WriterCallback">Provides access to the data to send.</param>
        /// <param name="ReaderCallback">Provides access to the received data.</param>
        public FdtService(
                uint uiModuleID, 
                uint uiModuleInstance, 
                Guid guidReferenceNumber,
                FdtServiceTypes ServiceType, 
                FdtWriterCallback WriterCallback, 
                FdtReaderCallback ReaderCallback, 
                AsyncCallback ServiceEndCallback)
        {
            _uiModuleID = uiModuleID;
            _uiModuleInstance = uiModuleInstance;
            _guidReferenceNumber = guidReferenceNumber;
            _ServiceType = ServiceType;
            _WriterCallback = WriterCallback;
            _ReaderCallback = ReaderCallback;
            _ServiceEndCallback = ServiceEndCallback;
        }
        
        public uint ModuleID
        {
            get { return _uiModuleID; }
        }

        public uint ModuleInstance
        {
            get { return _uiModuleInstance; }
        }

        public Guid ReferenceNumber
        {
            get { return _guidReferenceNumber; }
        }

        public FdtServiceTypes ServiceType
        {
            get { return _ServiceType; }
        }

        public AsyncCallback ServiceEndCallback
        {
            get { return _ServiceEndCallback; }
        }

        public FdtWriterCallback WriterCallback
        {
            get { return _WriterCallback; }
        }

        public object FieldbusService
        {
            get { return _FieldbusService; }
            set { _FieldbusService = value; }
        }

        public FdtReaderCallback ReaderCallback
        {
            get { return _ReaderCallback; }
        }

        public FdtServiceResults ServiceResult
        {
            get { return _ServiceResult; }
            set { _ServiceResult = value; }
        }

        private uint _uiModuleID;
        private uint _uiModuleInstance;
        private Guid _guidReferenceNumber;
        private FdtServiceTypes _ServiceType;
        private AsyncCallback _ServiceEndCallback;
        private FdtWriterCallback _WriterCallback;
        private object _FieldbusService;
        private FdtReaderCallback _ReaderCallback;
        private FdtServiceResults _ServiceResult;
    }
    #endregion
}
