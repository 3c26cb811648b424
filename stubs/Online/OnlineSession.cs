// Stand-in for the platform's online layer: the one connection of the IDE to the controller. The
// gateway (a GatewayNode with its GatewayParams) and the controller found (DeviceDescription with its
// TargetIdent) are kept in the project's options (key "Online"); without a gateway there, it is
// localhost:11740, where the controller stand-in listens. The controller connected to is the active
// path of a device of the primary project (its communication settings' address), else the first found. Applications are named; the GUID of an
// application is that of the primary project's application object of that name, else made from its
// name. The project's code of an application is the option Online/Applications/<name>:CodeId; a
// compile of an application object sets it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.DefaultGatewayClient;
using PELTELOR.ElreVia.OnlineCommands;
using PELTELOR.ElreVia.OnlineManager;

namespace ElreVia.OnlineStandIn
{
    public static class OnlineSession
    {
        public const long PARAM_ADDRESS = GatewayClient.PARAM_ADDRESS;
        public const long PARAM_PORT = GatewayClient.PARAM_PORT;
        private static readonly Dictionary<Guid, string> s_apps = new Dictionary<Guid, string>();
        private static readonly HashSet<Guid> s_loggedIn = new HashSet<Guid>();
        private static GatewayClient s_client;
        private static uint s_hChannel;
        private static OnlineDevice s_device;

        public static event EventHandler<Guid> LoggedIn;
        public static event EventHandler<Guid> LoggedOut;
        /// <summary>Before a logout is sent to the controller.</summary>
        public static event EventHandler<Guid> LoggingOut;
        /// <summary>After a request that may have started or stopped applications (SendRaw).</summary>
        public static event EventHandler RequestSent;
        public static event EventHandler CodeChanged;
        /// <summary>When the watches are to read their values anew (Poll).</summary>
        public static event EventHandler Polled;

        /// <summary>The controller got the project's code of an application (download or online change).</summary>
        public static event EventHandler<Guid> Downloaded;

        internal static void OnDownloaded(Guid app) => Downloaded?.Invoke(null, app);

        private static IOptionKey OnlineKey => SystemInstances.OptionStorage.GetRootKey(OptionRoot.Project).CreateSubKey("Online");

        public static GatewayNode Gateway
        {
            get
            {
                GatewayNode node = OnlineKey["Gateway"] as GatewayNode;
                if (node != null)
                    return node;
                GatewayParams defaults = new GatewayParams();
                defaults[PARAM_ADDRESS] = "localhost";
                defaults[PARAM_PORT] = 11740L;
                return new GatewayNode { Name = "Gateway-1", DriverGuid = TcpIpDriver, DriverParams = defaults };
            }
        }

        internal static readonly Guid TcpIpDriver = new Guid("1A8061B1-CBEF-4374-910E-34758A8B914C");

        public static void SetGateway(string stName, string stHost, int nPort)
        {
            GatewayParams parameters = new GatewayParams();
            parameters[PARAM_ADDRESS] = stHost;
            parameters[PARAM_PORT] = (long)nPort;
            OnlineKey["Gateway"] = new GatewayNode { Name = stName, DriverGuid = TcpIpDriver, DriverParams = parameters };
        }

        public static DeviceDescription Device => OnlineKey["Device"] as DeviceDescription;

        public static bool IsConnected => s_device != null;

        private static GatewayClient ConnectGateway()
        {
            IGatewayParams parameters = Gateway.DriverParams;
            return GatewayClient.Connect((string)parameters[PARAM_ADDRESS], (int)Convert.ToInt64(parameters[PARAM_PORT]));
        }

        /// <summary>The controllers that the gateway finds (the device scan).</summary>
        public static IList<NodeInfo> Scan()
        {
            using (GatewayClient client = ConnectGateway())
                return client.ResolveAllNodes();
        }

        /// <summary>The active path set on a device of the primary project; null when none is set.</summary>
        private static IDeviceAddress ActivePath()
        {
            IProject project = SystemInstances.Engine.Projects.PrimaryProject;
            if (project == null)
                return null;
            return SystemInstances.ObjectMgr.GetAllObjects(project.Handle)
                .Select(guid => SystemInstances.ObjectMgr.GetObjectToRead(project.Handle, guid).Object as PELTELOR.ElreVia.DeviceObject.IDeviceObject)
                .Select(device => device?.CommunicationSettings.Address).FirstOrDefault(address => address != null);
        }

        /// <summary>Connects to the gateway, takes the controller of the active path (else the first it finds) and opens a channel to it.</summary>
        public static IList<NodeInfo> Connect()
        {
            if (s_device != null)
                return new NodeInfo[0];
            GatewayClient client = ConnectGateway();
            try
            {
                IList<NodeInfo> nodes = client.ResolveAllNodes();
                if (nodes.Count == 0)
                    throw new DeviceNotConnectedException("The gateway found no controller.");
                IDeviceAddress activePath = ActivePath();
                NodeInfo node = activePath == null ? nodes[0] : nodes.FirstOrDefault(n => n.Address.Equals(activePath));
                if (node == null)
                    throw new DeviceNotConnectedException("The gateway finds no controller at the active path " + activePath + ".");
                OnlineKey["Device"] = new DeviceDescription(node.Address, null, new TargetIdent(node.TargetType, node.TargetId, node.TargetVersion), node.Name, node.DeviceName, node.VendorName);
                s_hChannel = client.OpenChannel(node.Address);
                s_client = client;
                s_device = new OnlineDevice(st => s_client.SendRequest(s_hChannel, st));
                return nodes;
            }
            catch
            {
                client.Dispose();
                throw;
            }
        }

        public static void Disconnect()
        {
            foreach (Guid app in s_loggedIn.ToList())
                Logout(app);
            if (s_client != null)
            {
                s_client.CloseChannel(s_hChannel);
                s_client.Dispose();
            }
            s_client = null;
            s_device = null;
        }

        /// <summary>The channel's communication buffer as the gateway gave it on connect; 0 when not connected.</summary>
        public static int CommunicationBufferSize => s_device == null ? 0 : (int)s_client.CommBufferSize;

        public static OnlineDevice DeviceConnection
        {
            get
            {
                if (s_device == null)
                    Connect();
                return s_device;
            }
        }

        /// <summary>Sends a request as it is over the channel; gives the answer.</summary>
        public static string SendRaw(string stRequest)
        {
            if (s_device == null)
                Connect();
            string stAnswer = s_client.SendRequest(s_hChannel, stRequest);
            RequestSent?.Invoke(null, EventArgs.Empty);
            return stAnswer;
        }

        public static Guid ApplicationGuid(string stName)
        {
            Guid guid = ProjectApplication(stName);
            if (guid == Guid.Empty)
                using (MD5 md5 = MD5.Create())
                    guid = new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(stName.ToLowerInvariant())));
            s_apps[guid] = stName;
            return guid;
        }

        /// <summary>The application object of that name in the primary project; empty for none.</summary>
        private static Guid ProjectApplication(string stName)
        {
            IProject project = SystemInstances.Engine?.Projects?.PrimaryProject;
            if (project == null)
                return Guid.Empty;
            return SystemInstances.ObjectMgr.GetAllObjects(project.Handle)
                .Select(g => SystemInstances.ObjectMgr.GetMetaObjectStub(project.Handle, g))
                .Where(stub => string.Equals(stub.Name, stName, StringComparison.OrdinalIgnoreCase)
                    && PELTELOR.ElreVia.Core.LanguageModel.LanguageModelManager.IsApplication(stub))
                .Select(stub => stub.ObjectGuid).FirstOrDefault();
        }

        public static string ApplicationName(Guid guid)
        {
            string stName;
            if (!s_apps.TryGetValue(guid, out stName))
                throw new LoginServiceException("Unknown application " + guid.ToString("B") + ".");
            return stName;
        }

        public static string ProjectCode(string stApp)
        {
            IOptionKey key = OnlineKey.CreateSubKey("Applications").CreateSubKey(stApp);
            return key.HasValue("CodeId", typeof(string)) ? (string)key["CodeId"] : string.Empty;
        }

        /// <summary>Drops the code of every application of the project; gives how many had code.</summary>
        public static int CleanAll()
        {
            if (!OnlineKey.HasSubKey("Applications"))
                return 0;
            IOptionKey applications = OnlineKey.OpenSubKey("Applications");
            int nCleaned = applications.SubKeyNames.Count(key => applications.OpenSubKey(key).HasValue("CodeId", typeof(string)));
            OnlineKey.DeleteSubKey("Applications");
            CodeChanged?.Invoke(null, EventArgs.Empty);
            return nCleaned;
        }

        public static void SetProjectCode(string stApp, string stCodeId)
        {
            OnlineKey.CreateSubKey("Applications").CreateSubKey(stApp)["CodeId"] = stCodeId;
            CodeChanged?.Invoke(null, EventArgs.Empty);
        }

        public static bool IsLoggedIn(Guid app) => s_loggedIn.Contains(app);

        public static IEnumerable<Guid> LoggedInApplications => s_loggedIn.ToList();

        /// <summary>The code of the application on the controller and whether it runs.</summary>
        public static string DeviceCode(string stApp, out bool bRunning)
        {
            string[] status = DeviceConnection.Execute("STATUS " + stApp).Split(' ');
            bRunning = status[0] == "RUN";
            return status.Length > 1 ? status[1] : string.Empty;
        }

        public static OnlineCodeState CodeState(string stApp)
        {
            bool bRunning;
            string stDeviceCode = DeviceCode(stApp, out bRunning);
            string stProjectCode = ProjectCode(stApp);
            if (stDeviceCode == stProjectCode)
                return OnlineCodeState.UNCHANGED;
            return stDeviceCode.Length == 0 || stProjectCode.Length == 0 ? OnlineCodeState.DOWNLOAD_NEEDED : OnlineCodeState.ONLINECHANGE_NEEDED;
        }

        public static void MarkLoggedIn(Guid app)
        {
            s_loggedIn.Add(app);
            LoggedIn?.Invoke(null, app);
        }

        public static void Logout(Guid app)
        {
            if (!s_loggedIn.Contains(app))
                return;
            LoggingOut?.Invoke(null, app);
            s_loggedIn.Remove(app);
            DeviceConnection.Execute("LOGOUT " + ApplicationName(app));
            LoggedOut?.Invoke(null, app);
        }

        /// <summary>Lets the watches read their values anew, while connected.</summary>
        public static void Poll()
        {
            if (s_device != null)
                Polled?.Invoke(null, EventArgs.Empty);
        }
    }
}
