// Stand-in for the platform's online layer: a gateway as a node of the network (GatewayNetworkNode,
// its connection parameters) and the online device of the gateway itself (OnlineDeviceFactory): a
// channel to the gateway's own node (0001) over which its services run, such as its settings.
using System;
using System.IO;
using ElreVia.OnlineStandIn;
using PELTELOR.ElreVia.DefaultGatewayClient;
using PELTELOR.ElreVia.OnlineManager;

namespace PELTELOR.ElreVia.Core.Online
{
    public class GatewayNetworkNode
    {
        public GatewayNetworkNode(IGatewayParams parameters)
        {
            Parameters = parameters;
        }

        public IGatewayParams Parameters { get; }
    }

    public static class OnlineDeviceFactory
    {
        /// <summary>The online device of the gateway of the node; null without one.</summary>
        public static IOnlineDevice5 GetGatewayOnlineDevice(GatewayNetworkNode node) => node?.Parameters == null ? null : new GatewayOnlineDevice(node.Parameters);
    }

    internal class GatewayOnlineDevice : IOnlineDevice5
    {
        private static readonly IDeviceAddress GatewayAddress = new DeviceAddress("0001");
        private readonly IGatewayParams _parameters;
        private GatewayClient _client;
        private uint _hChannel;
        private OnlineDevice _device;

        internal GatewayOnlineDevice(IGatewayParams parameters)
        {
            _parameters = parameters;
        }

        public bool IsConnected => _device != null;

        public event AfterDeviceLoginEventHandler AfterDeviceLogin;

        /// <summary>Connects to the gateway and opens a channel to its own node.</summary>
        public void SharedConnect(object user)
        {
            if (_device != null)
                return;
            GatewayClient client = GatewayClient.Connect((string)_parameters[OnlineSession.PARAM_ADDRESS], (int)Convert.ToInt64(_parameters[OnlineSession.PARAM_PORT]));
            try
            {
                _hChannel = client.OpenChannel(GatewayAddress);
            }
            catch
            {
                client.Dispose();
                throw;
            }
            _client = client;
            _device = new OnlineDevice(st => _client.SendRequest(_hChannel, st));
            AfterDeviceLogin?.Invoke(this, new OnlineEventArgs(Guid.Empty));
        }

        public void SharedDisconnect(object user)
        {
            if (_client == null)
                return;
            _client.CloseChannel(_hChannel);
            _client.Dispose();
            _client = null;
            _device = null;
        }

        public ITaggedServiceWriter CreateService(long lServiceGroup, int nCommand) => new TaggedService(lServiceGroup, nCommand);

        public IServiceReader ExecuteService(ITaggedServiceWriter service)
        {
            if (_device == null)
                throw new GWNotConnectedException("The gateway is not connected.");
            return new ServiceReply(_device.Execute(((TaggedService)service).ToRequest()));
        }

        public void CreateDirFunctionService() => throw new NotSupportedException("The gateway has no file services.");

        public IFileDownload CreateFileDownload(Stream stream, string stDestination) => throw new NotSupportedException("The gateway has no file services.");
    }
}
