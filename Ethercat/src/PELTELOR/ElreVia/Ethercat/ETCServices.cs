/*
 * Sends EtherCAT online services through the controller at the top of the slave's device tree.
 * SendETCService packs the caller's writer, reader and finish callbacks into an ETCOnlineService
 * and passes it to SendAsyncService, which reports the listed exception types as messages.
 * SendAsyncService finds the project object, opens a shared connection once and keeps it, with the
 * slave's bus instance, until CloseService. It then builds and runs the tagged request and hands
 * the reply's data tag to the reader callback, all before it returns.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.DeviceEditorEthercat;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>
    /// Sends services to an EtherCAT slave as tagged services of the controller that the slave
    /// stands below: service group ETC_SERVICE_GROUP, the command the service type, tag 1 the
    /// slave's instance on the bus (the module address of its EtherCAT connector), tag 2 the request;
    /// the reply's tag 1 is the result, tag 2 the slave's answer.
    /// </summary>
    public class ETCServices : IETCServices
    {
        internal const long ETC_SERVICE_GROUP = 0x2A;
        private const int TAG_SLAVE = 1;
        private const int TAG_DATA = 2;

        /// <summary>
        /// Cached after the first send; while it is set, later sends reuse the connection and the
        /// cached instance. Null means the next send looks both up again.
        /// </summary>
        private IOnlineDevice3 _onlineDevice;

        /// <summary>
        /// Stays 0 when the device has no connector of the EtherCAT node module type.
        /// </summary>
        private uint _uiInstance;

        public Guid SlaveGuid { get; set; }

        /// <summary>The master of the slave that a service names by its address (SlaveAddress), where no SlaveGuid is set.</summary>
        public Guid MasterGuid { get; set; }

        /// <summary>
        /// Written first into the alias request, so that request always names the slave by this
        /// address.
        /// </summary>
        public ushort SlaveAddress { get; set; }

        /// <summary>Writes the station alias of the slave at SlaveAddress into its EEPROM.</summary>
        public bool SendAliasAddressService(ETCAliasAddressCommand command, AsyncCallback finished)
        {
            // The reader accepts any answer, so Finished gets the service whenever the result tag
            // is 0 and a data tag came back.
            return SendETCService(ETCOnlineServiceType.AliasAddress, command, (writer, service) =>
            {
                writer.Write(SlaveAddress);
                writer.Write(command.Alias);
                writer.Write(command.ReadOnly ? (byte)1 : (byte)0);
            }, (reader, service) => true, finished);
        }

        public bool SendETCService(ETCOnlineServiceType type, object service, EtcWriterCallback writer, EtcReaderCallback reader, AsyncCallback finished)
        {
            // Only these exception types become an error message and a false return; any other
            // exception reaches the caller.
            try
            {
                SendAsyncService(new ETCOnlineService(type, service, writer, reader, finished));
                return true;
            }
            catch (Exception e) when (e is InvalidOperationException || e is FormatException || e is OnlineManagerException || e is System.Net.Sockets.SocketException || e is System.IO.IOException)
            {
                SystemInstances.MessageService.Error(e.Message);
                return false;
            }
        }

        public void SendAsyncService(IETCOnlineService etcService)
        {
            ETCOnlineService service = (ETCOnlineService)etcService;
            IMetaObjectStub slave = null;
            // With no primary project the handle is -1, the stub stays null and the next check
            // throws.
            int nProjectHandle = SystemInstances.Engine.Projects.PrimaryProject?.Handle ?? -1;
            if (nProjectHandle >= 0)
                slave = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, SlaveGuid != Guid.Empty ? SlaveGuid : MasterGuid);
            if (slave == null)
                throw new InvalidOperationException("The slave is in no open project");
            // the controller and the slave's address are looked up once a connection (each slice of an SDO transfer sends again)
            if (_onlineDevice == null)
            {
                // The object without a parent is taken as the controller whose online device
                // carries the services.
                IMetaObjectStub controller = slave;
                while (controller.ParentObjectGuid != Guid.Empty)
                    controller = SystemInstances.ObjectMgr.GetMetaObjectStub(nProjectHandle, controller.ParentObjectGuid);
                _onlineDevice = SystemInstances.OnlineMgr.GetOnlineDevice(controller.ObjectGuid) as IOnlineDevice3;
                if (_onlineDevice == null)
                    throw new InvalidOperationException("No online device");
                _onlineDevice.SharedConnect(this);
                IDeviceObject device = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(nProjectHandle, slave.ObjectGuid).Object;
                IIoProvider slaveConnector = device.Connectors.Cast<IConnector>().FirstOrDefault(c => c.ModuleType == ETCConstants.ETCNODE_MODULETYPE) as IIoProvider;
                uint uiModuleType;
                _uiInstance = 0;
                slaveConnector?.GetModuleAddress(out uiModuleType, out _uiInstance);
            }

            ITaggedServiceWriter request = _onlineDevice.CreateService(ETC_SERVICE_GROUP, (int)service.Type);
            // The instance goes as 4 bytes in the machine's byte order.
            request.AddDataTag(TAG_SLAVE, ContentAlignment.Align40).Write(BitConverter.GetBytes(_uiInstance));
            service.Writer(request.AddDataTag(TAG_DATA, ContentAlignment.Align40), service);
            // Starts as uint.MaxValue so that a reply without tag 1 counts as a failure.
            uint nResult = uint.MaxValue;
            IServiceTagReader data = null;
            foreach (IServiceTagReader tag in _onlineDevice.ExecuteService(request))
            {
                if (tag.TagId == TAG_SLAVE)
                    nResult = tag.ReadUInt();
                else if (tag.TagId == TAG_DATA)
                    data = tag;
            }
            if (nResult != 0 || data == null)
            {
                // On failure the handler is built from null instead of the service, which lets the
                // callback tell failure from success.
                service.Finished?.Invoke(new HistoryAsyncHandler(null));
                return;
            }
            // When the reader returns false, Finished is not called at all.
            if (service.Reader(data, service))
                service.Finished?.Invoke(new HistoryAsyncHandler(service));
        }

        /// <summary>
        /// Releases the shared connection and clears the cache, so the next send looks up the
        /// controller and the instance again.
        /// </summary>
        public void CloseService()
        {
            _onlineDevice?.SharedDisconnect(this);
            _onlineDevice = null;
        }
    }

    /// <summary>
    /// Holds one request's type, payload and callbacks, none of which change after construction.
    /// SendAsyncService casts its argument to this class, so only instances of it can be passed.
    /// </summary>
    internal class ETCOnlineService : IETCOnlineService
    {
        internal ETCOnlineService(ETCOnlineServiceType type, object service, EtcWriterCallback writer, EtcReaderCallback reader, AsyncCallback finished)
        {
            Type = type;
            Service = service;
            Writer = writer;
            Reader = reader;
            Finished = finished;
        }

        public ETCOnlineServiceType Type { get; }

        public object Service { get; }

        internal EtcWriterCallback Writer { get; }

        internal EtcReaderCallback Reader { get; }

        internal AsyncCallback Finished { get; }
    }

    /// <summary>The station alias to write into a slave's EEPROM.</summary>
    public class ETCAliasAddressCommand
    {
        /// <summary>
        /// ReadOnly is sent as a single byte, 1 or 0, after the alias.
        /// </summary>
        public ETCAliasAddressCommand(ushort usAlias, bool bReadOnly)
        {
            Alias = usAlias;
            ReadOnly = bReadOnly;
        }

        public ushort Alias { get; }

        public bool ReadOnly { get; }
    }
}
