/*
 * Connects to a communication gateway through native calls and exchanges requests with the nodes
 * behind it. The native client is set up once per process, under a lock, before the first driver
 * list is read. Connect then picks the TCP/IP driver and returns a client that owns the gateway
 * handle. A caller resolves nodes, opens a channel to one, sends requests over it and closes it,
 * then disposes the client to disconnect. Every native step is a Begin call, followed by its End
 * call only when Begin succeeded. Check turns any result other than ERR_OK into an exception.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DefaultGatewayClient
{
    /// <summary>A communication driver of the native gateway client.</summary>
    public class CommDriver
    {
        internal CommDriver(uint hDriver, Guid guid, string stName)
        {
            Handle = hDriver;
            Guid = guid;
            Name = stName;
        }

        public uint Handle { get; }

        public Guid Guid { get; }

        public string Name { get; }
    }

    /// <summary>A node (controller) that the gateway found.</summary>
    public class NodeInfo
    {
        public IDeviceAddress Address { get; internal set; }

        public string Name { get; internal set; }

        public string DeviceName { get; internal set; }

        public string VendorName { get; internal set; }

        public uint TargetType { get; internal set; }

        public uint TargetId { get; internal set; }

        public uint TargetVersion { get; internal set; }

        public int MaxChannels { get; internal set; }
    }

    /// <summary>
    /// The default gateway client: a connection to a communication gateway through the native client
    /// (GWClient.dll), the nodes behind it, channels to them and requests over the channels. A
    /// failure comes as the online exception that its gateway result code maps to.
    /// </summary>
    public class GatewayClient : IDisposable
    {
        /// <summary>Gateway parameter ids of the TCP/IP driver: the gateway's host name and port.</summary>
        public const uint PARAM_ADDRESS = 1;
        public const uint PARAM_PORT = 2;

        private static readonly object s_lock = new object();
        /// <summary>
        /// Set only after the native init succeeds. If the init fails, Check throws before the flag
        /// is set, and the next call tries again.
        /// </summary>
        private static bool s_bInitialized;
        /// <summary>
        /// Becomes INVALID_HANDLE in Dispose, so the client disconnects at most once.
        /// </summary>
        private uint _hGateway;

        private GatewayClient(uint hGateway)
        {
            _hGateway = hGateway;
        }

        private static void Initialize()
        {
            lock (s_lock)
            {
                if (!s_bInitialized)
                    Check(GatewayClientDll.MainClientInit());
                s_bInitialized = true;
            }
        }

        private static void Check(int nResult)
        {
            if (nResult != (int)GwClient.ERROR.ERR_OK)
                Utils.ThrowResultException((GwClient.ERROR)nResult);
        }

        public static IList<CommDriver> EnumerateCommDrivers()
        {
            Initialize();
            List<CommDriver> drivers = new List<CommDriver>();
            // The native side calls this once per driver. Only the handle, guid and name are kept,
            // in the order reported.
            GatewayClientDll.EnumCommDriversCallback callback = (uint hDriver, ref GUID guid, string stName, ref PARAMDEFLIST paramDefs, byte bLast, int nMinPingInterval) =>
                drivers.Add(new CommDriver(hDriver, guid.ToGuid(), stName));
            GatewayClientDll.EnumCommDrivers(callback);
            // Keeps the delegate reachable until the native enumeration has returned, so it is not
            // collected while native code may still call it.
            GC.KeepAlive(callback);
            return drivers;
        }

        /// <summary>Connects to the gateway at the host and port with the TCP/IP driver.</summary>
        public static GatewayClient Connect(string stHost, int nPort)
        {
            // EnumerateCommDrivers always returns a List, so the cast holds. The first driver with
            // the TCP/IP guid is used.
            CommDriver driver = ((List<CommDriver>)EnumerateCommDrivers()).Find(d => d.Guid == Utils.GUID_DRIVERTCPIP);
            if (driver == null)
                throw new OnlineManagerException("The native gateway client has no TCP/IP driver.");
            PARAMETER[] parameters = new PARAMETER[2];
            // The host goes as an ANSI string and the port as a 4-byte integer, both in unmanaged
            // memory that the finally block passes to Dispose.
            parameters[0] = new PARAMETER { dwParamId = PARAM_ADDRESS, dwType = 1, pValue = Marshal.StringToHGlobalAnsi(stHost) };
            parameters[1] = new PARAMETER { dwParamId = PARAM_PORT, dwType = 2, pValue = Marshal.AllocHGlobal(4) };
            Marshal.WriteInt32(parameters[1].pValue, nPort);
            ConnectAsyncResult result = new ConnectAsyncResult(null, null);
            try
            {
                uint hGateway;
                result.Result = (GwClient.ERROR)GatewayClientDll.BeginConnectToGateway(driver.Handle, parameters.Length, parameters, out hGateway, ref result._nativeAsyncRes);
                // The connect is finished here by its End call, so the result is always marked
                // synchronous.
                result.CompletedSynchronously = true;
                if (result.Result == GwClient.ERROR.ERR_OK)
                {
                    result.Result = (GwClient.ERROR)GatewayClientDll.EndConnectToGateway(ref result._nativeAsyncRes, ref hGateway);
                    result.GatewayHandle = hGateway;
                }
            }
            finally
            {
                parameters[0].Dispose();
                parameters[1].Dispose();
            }
            // Checked only after the parameters are disposed, so a failed connect still releases
            // them. A client is made only when both native calls returned ERR_OK.
            Check((int)result.Result);
            return new GatewayClient(result.GatewayHandle);
        }

        public IList<NodeInfo> ResolveAllNodes()
        {
            List<NodeInfo> nodes = new List<NodeInfo>();
            // Each node the gateway reports becomes one NodeInfo, with its address rebuilt from
            // the text of the native address.
            GatewayClientDll.NodeInfoCallback2 callback = (dwUser, addrTo, addrParent, nMaxChannels, dwTargetType, dwTargetId, dwTargetVersion, stNodeName, stDeviceName, stVendorName) =>
                nodes.Add(new NodeInfo
                {
                    Address = new DeviceAddress(addrTo.ToString()),
                    Name = stNodeName,
                    DeviceName = stDeviceName,
                    VendorName = stVendorName,
                    TargetType = dwTargetType,
                    TargetId = dwTargetId,
                    TargetVersion = dwTargetVersion,
                    MaxChannels = nMaxChannels
                });
            ASYNCRESULT ar = new ASYNCRESULT();
            int nResult = GatewayClientDll.BeginIncrementalResolveAllNodes2(_hGateway, UIntPtr.Zero, callback, ref ar);
            if (nResult == (int)GwClient.ERROR.ERR_OK)
                nResult = GatewayClientDll.EndIncrementalResolveAllNodes(ref ar);
            GC.KeepAlive(callback);
            Check(nResult);
            return nodes;
        }

        /// <summary>The bytes that one request over the channel last opened may carry, as the gateway gave it.</summary>
        public uint CommBufferSize { get; private set; }

        /// <summary>Opens a channel to the node at the address; gives its handle.</summary>
        public uint OpenChannel(IDeviceAddress address)
        {
            PEERADDR peer = new PEERADDR(address);
            try
            {
                ASYNCRESULT ar = new ASYNCRESULT();
                uint hChannel, dwBufferSize;
                byte byByteOrder;
                // The quality of service is the same for every channel. The channel handle and
                // buffer size are taken from End when Begin succeeded.
                int nResult = GatewayClientDll.BeginOpenChannel2(_hGateway, peer, new CHANNELQOS { wPriority = 1, dwTimeout = 10000 }, out hChannel, out dwBufferSize, out byByteOrder, ref ar);
                if (nResult == (int)GwClient.ERROR.ERR_OK)
                    nResult = GatewayClientDll.EndOpenChannel(ref ar, out hChannel, out dwBufferSize, out byByteOrder);
                Check(nResult);
                CommBufferSize = dwBufferSize;
                return hChannel;
            }
            finally
            {
                // The peer address is disposed whether or not the open succeeded.
                peer.Dispose();
            }
        }

        /// <summary>Sends a request over a channel and gives the response.</summary>
        public byte[] SendRequest(uint hChannel, byte[] request)
        {
            // At least one byte is allocated even for an empty request, while nCount keeps the
            // real length. So an empty array gives a 1-byte buffer with nCount 0.
            PDU pduRequest = new PDU { data = Marshal.AllocHGlobal(Math.Max(1, request.Length)), nCount = (uint)request.Length };
            PDU pduResponse = new PDU();
            try
            {
                Marshal.Copy(request, 0, pduRequest.data, request.Length);
                ASYNCRESULT ar = new ASYNCRESULT();
                int nResult = GatewayClientDll.BeginSendRequest(_hGateway, hChannel, pduRequest, ref pduResponse, ref ar);
                if (nResult == (int)GwClient.ERROR.ERR_OK)
                    nResult = GatewayClientDll.EndSendRequest(ref ar, ref pduResponse);
                Check(nResult);
                // The response length comes from the native PDU. With length 0 nothing is copied
                // and an empty array is returned.
                byte[] response = new byte[pduResponse.nCount];
                if (response.Length > 0)
                    Marshal.Copy(pduResponse.data, response, 0, response.Length);
                return response;
            }
            finally
            {
                // Both PDUs are disposed even when Check throws.
                pduRequest.Dispose();
                pduResponse.Dispose();
            }
        }

        /// <summary>Sends a text request (UTF-8) and gives the text of the response.</summary>
        public string SendRequest(uint hChannel, string stRequest)
        {
            // An empty string goes as an empty request. Response bytes that are not valid UTF-8
            // are decoded as replacement characters.
            return Encoding.UTF8.GetString(SendRequest(hChannel, Encoding.UTF8.GetBytes(stRequest)));
        }

        public void CloseChannel(uint hChannel)
        {
            ASYNCRESULT ar = new ASYNCRESULT();
            int nResult = GatewayClientDll.BeginCloseChannel(_hGateway, hChannel, ref ar);
            if (nResult == (int)GwClient.ERROR.ERR_OK)
                nResult = GatewayClientDll.EndCloseChannel(ref ar);
            Check(nResult);
        }

        public void Dispose()
        {
            // A second call finds INVALID_HANDLE and does nothing.
            if (_hGateway != Utils.INVALID_HANDLE)
                GatewayClientDll.DisconnectFromGateway(_hGateway);
            _hGateway = Utils.INVALID_HANDLE;
        }
    }
}
