using System;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceEditorEthercat
{
    /// <summary>The kinds of service that go to an EtherCAT slave through its master.</summary>
    public enum ETCOnlineServiceType
    {
        /// <summary>CANopen over EtherCAT: an SDO read or write.</summary>
        CoE = 1,
        AliasAddress = 2,
    }

    /// <summary>Writes a service's request data.</summary>
    public delegate void EtcWriterCallback(IDataNodeWriter writer, IETCOnlineService etcService);

    /// <summary>Reads a service's reply; false while the service is sent again for more data.</summary>
    public delegate bool EtcReaderCallback(IServiceTagReader reader, IETCOnlineService etcService);

    /// <summary>A service on its way to a slave; it is the AsyncState of the finished callback.</summary>
    public interface IETCOnlineService
    {
        ETCOnlineServiceType Type { get; }

        /// <summary>The request and reply data (an ETCCoERequestResponse for CoE).</summary>
        object Service { get; }
    }

    /// <summary>Sends services to the EtherCAT slave SlaveGuid through the controller it stands below.</summary>
    public interface IETCServices
    {
        /// <summary>The slave's device object.</summary>
        Guid SlaveGuid { get; set; }

        /// <summary>Sends a service; false when it could not be sent.</summary>
        bool SendETCService(ETCOnlineServiceType type, object service, EtcWriterCallback writer, EtcReaderCallback reader, AsyncCallback finished);

        /// <summary>Sends a service once more (the next part of its data).</summary>
        void SendAsyncService(IETCOnlineService etcService);

        /// <summary>Ends the connection to the controller.</summary>
        void CloseService();
    }
}
