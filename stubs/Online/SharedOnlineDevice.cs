// Stand-in for the platform's online device of a device object: the connection of the online
// session, opened for the first user and closed when the last one leaves (if this device opened it).
// Over it run the vendor's tagged services (TaggedService, ServiceReply) and file downloads (FileDownload),
// and the controller's loggers are read (LoggerEntry); the prepared values of watches are written to the
// controller, which all devices share (ControllerWatch).
using System;
using System.Collections.Generic;
using System.IO;
using PELTELOR.ElreVia.Core.Online;

namespace ElreVia.OnlineStandIn
{
    public class SharedOnlineDevice : IOnlineDevice10, IOnlineDevice5, IOnlineDeviceLogger, PELTELOR.ElreVia.Core.VariableAccess.IOnlineDevice2
    {
        private readonly HashSet<object> _users = new HashSet<object>();
        private bool _bOpened;

        public SharedOnlineDevice(Guid deviceObjectGuid)
        {
            DeviceObjectGuid = deviceObjectGuid;
        }

        public Guid DeviceObjectGuid { get; }

        public void SharedConnect(object user)
        {
            if (_users.Count == 0 && !OnlineSession.IsConnected)
            {
                OnlineSession.Connect();
                _bOpened = true;
            }
            _users.Add(user);
            if (_users.Count == 1)
                AfterDeviceLogin?.Invoke(this, new OnlineEventArgs(DeviceObjectGuid));
        }

        public event AfterDeviceLoginEventHandler AfterDeviceLogin;

        public void SharedDisconnect(object user)
        {
            if (_users.Remove(user) && _users.Count == 0 && _bOpened)
            {
                OnlineSession.Disconnect();
                _bOpened = false;
            }
        }

        /// <summary>Whether this device has users and the session's connection is open.</summary>
        public bool IsConnected => _users.Count > 0 && OnlineSession.IsConnected;

        public int CommunicationBufferSize => IsConnected ? OnlineSession.CommunicationBufferSize : 0;

        public IOnlineVarRef[] PreparedVarRefs => ControllerWatch.Prepared;

        public void WriteVariables(IOnlineVarRef[] varRefs) => ControllerWatch.Write(varRefs);

        public ITaggedServiceWriter CreateService(long lServiceGroup, int nCommand) => new TaggedService(lServiceGroup, nCommand);

        public IServiceReader ExecuteService(ITaggedServiceWriter service)
        {
            if (!IsConnected)
                throw new DeviceNotConnectedException("The device is not connected.");
            return new ServiceReply(OnlineSession.DeviceConnection.Execute(((TaggedService)service).ToRequest()));
        }

        public void CreateDirFunctionService()
        {
            if (!IsConnected)
                throw new DeviceNotConnectedException("The device is not connected.");
        }

        public IFileDownload CreateFileDownload(Stream stream, string stDestination) => new FileDownload(stream, stDestination);

        public void ResetOrigin()
        {
            if (_users.Count == 0)
                throw new DeviceNotConnectedException("The device is not connected.");
            OnlineSession.DeviceConnection.Execute("RESETORIGIN");
        }
    
        public string[] GetLoggerNames()
        {
            return Execute("LOGGERS").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The answer of LOG: one entry a line, "handle severity ticks cmpid errorid infoid text" tab-separated.</summary>
        public ILoggerEntries[] ReadLoggerEntries(string stLogger, uint nAfterHandle)
        {
            List<ILoggerEntries> entries = new List<ILoggerEntries>();
            foreach (string stLine in Execute("LOG " + stLogger + " " + nAfterHandle).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                entries.Add(new LoggerEntry(stLine.Split(new[] { '\t' }, 7)));
            return entries.ToArray();
        }

        public string GetComponentName(uint nCmpId)
        {
            return Execute("CMPNAME " + nCmpId);
        }

        private string Execute(string stService)
        {
            if (!IsConnected)
                throw new DeviceNotConnectedException("The device is not connected.");
            return OnlineSession.DeviceConnection.Execute(stService);
        }
    }
}
