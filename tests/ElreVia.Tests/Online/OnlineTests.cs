/*
 * Exercises the gateway client, login service, online manager and stored online options against a
 * controller process that hosts App1 and App2. ControllerFixture starts that process once for the
 * class, opens the primary project and sets the gateway. Its Dispose disconnects the session and
 * kills the process. All tests share that one controller and session, so each logs out in finally
 * whatever it logged into. Get fetches a system instance by its interface's full name, and
 * GetString reads the online manager's own resource strings for the expected messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ElreVia.OnlineStandIn;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.Core.Options;
using PELTELOR.ElreVia.DefaultGatewayClient;
using PELTELOR.ElreVia.OnlineCommands;
using PELTELOR.ElreVia.OnlineManager;
using PELTELOR.ElreVia.OnlineUI;
using Xunit;

namespace ElreVia.Tests.Online
{
    /// <summary>The controller stand-in on a free loopback port, with the applications App1 and App2.</summary>
    public sealed class ControllerFixture : IDisposable
    {
        /// <summary>
        /// Chosen once in the constructor; the tests connect to it and compare it with the stored
        /// gateway parameters.
        /// </summary>
        public readonly int Port;
        private readonly Process _process;

        public ControllerFixture()
        {
            // Port 0 gives a free port from the system; the listener is stopped so that the
            // controller process can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string stExe = Path.Combine(Launcher.Root, "stubs", "Controller", "bin", "Debug", "ElreViaController.exe");
            _process = Process.Start(new ProcessStartInfo("mono", "\"" + stExe + "\" --port " + Port + " --app App1 --app App2") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocks until the controller writes its first line, before anything tries to connect.
            _process.StandardOutput.ReadLine();
            // A login is made in an open project (the task configuration's login handler reads it).
            Host.PrimaryProject();
            // The gateway name GW-test is what the stored options test expects to read back.
            Host.Batch("online gateway GW-test localhost " + Port);
        }

        public void Dispose()
        {
            // Ends the session before the process it talks to is killed.
            OnlineSession.Disconnect();
            _process.Kill();
        }
    }

    /// <summary>The gateway client (010), the online manager's types (048) and the online contracts (033, 072, 080) through the online stand-in.</summary>
    [Collection("Options")]
    public class OnlineTests : IClassFixture<ControllerFixture>
    {
        private readonly ControllerFixture _controller;

        public OnlineTests(ControllerFixture controller)
        {
            _controller = controller;
        }

        /// <summary>
        /// Casts whatever the factory registers under the interface's full name; a mismatched
        /// registration fails with InvalidCastException.
        /// </summary>
        private static T Get<T>() => (T)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(T).FullName);

        [Fact]
        public void TheGatewayClientReachesTheControllerAndSendsARequest()
        {
            Assert.Contains(GatewayClient.EnumerateCommDrivers(), d => d.Name == "TCP/IP");
            using (GatewayClient client = GatewayClient.Connect("localhost", _controller.Port))
            {
                // Single requires the controller to expose exactly one node.
                NodeInfo node = client.ResolveAllNodes().Single();
                Assert.Equal("0001.002A", node.Address.ToString());
                Assert.Equal(("PLC1", 4102u), (node.Name, node.TargetType));
                uint hChannel = client.OpenChannel(node.Address);
                // The channel handle from OpenChannel carries a plain text request; App2 was never
                // started, so it reports "0 STOP ".
                Assert.Equal("0 STOP ", client.SendRequest(hChannel, "STATUS App2"));
                client.CloseChannel(hChannel);
                // An unknown address and the channel closed just above both give
                // DeviceNotConnectedException.
                Assert.Throws<DeviceNotConnectedException>(() => client.OpenChannel(new DeviceAddress("0009.0009")));
                Assert.Throws<DeviceNotConnectedException>(() => client.SendRequest(hChannel, "STATUS App2"));
            }
        }

        [Fact]
        public void AnUnreachableGatewayGivesGatewayNotConnected()
        {
            // The test relies on nothing listening on loopback port 1, so Connect must fail.
            Assert.Throws<GWNotConnectedException>(() => GatewayClient.Connect("localhost", 1));
        }

        [Fact]
        public void LoginFollowsTheFlagsAndTheCodeStateFollowsTheProject()
        {
            IOnlineCodeStateProvider codeState = Get<IOnlineCodeStateProvider>();
            var states = new System.Collections.Generic.List<OnlineCodeState>();
            // Records every change, because the ONLINECHANGE_NEEDED state has passed again by the
            // end of the test.
            OnlineCodeStateChangedHandler onChanged = (s, e) => states.Add(e.CodeState);
            codeState.OnlineCodeStateChanged += onChanged;
            var ui = (IOnlineUIServices2)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(IOnlineUIServices).FullName);
            int nAfterLogin = 0;
            // Counts only App1's logins: the forced download and the online change. The refused
            // and unknown logins add nothing, which gives 2.
            PELTELOR.ElreVia.OnlineUI.AfterLoginEventHandler onLogin = (s, e) => nAfterLogin += e.OnlineApplicationGuid == OnlineSession.ApplicationGuid("App1") ? 1 : 0;
            ui.AfterLogin += onLogin;
            try
            {
                // App1's code is set to A1 before a forced download, so the project and the
                // controller match (UNCHANGED).
                Host.Batch("online code App1 A1");
                Host.Batch("online login App1 ForceDownload");
                Assert.Equal(OnlineCodeState.UNCHANGED, codeState.CodeState);
                Host.Batch("online send START App1");
                // A new code while App1 runs (it was started above) makes an online change
                // necessary.
                Host.Batch("online code App1 A2");
                Assert.Equal(OnlineCodeState.ONLINECHANGE_NEEDED, codeState.CodeState);
                // This flag makes the login abort because App1 is running.
                var e = Assert.Throws<LoginServiceException>(() => Host.Batch("online login App1 AbortOnAppForLoginIsRunning"));
                Assert.Contains("runs on the controller", e.Message);
                Host.Batch("online login App1 ForceOnlineChange");
                // After the online change, the controller runs App1 with code A2 and the state is
                // UNCHANGED again.
                Assert.Equal("RUN A2", OnlineSession.DeviceConnection.Execute("STATUS App1"));
                Assert.Equal(OnlineCodeState.UNCHANGED, codeState.CodeState);
                Assert.Contains(OnlineCodeState.ONLINECHANGE_NEEDED, states);
                Assert.Throws<LoginServiceException>(() => Host.Batch("online login NoSuchApp"));
                Assert.Equal(2, nAfterLogin);
                OnlineState state;
                // Succeeds with App1 as the selected instance, because App1 is the application
                // logged in.
                Assert.True(ui.SelectOnlineState(0, Guid.Empty, out state));
                Assert.Equal("App1", state.InstancePath);
            }
            finally
            {
                ui.AfterLogin -= onLogin;
                codeState.OnlineCodeStateChanged -= onChanged;
                // Leaves App1 logged out for the other tests that share the session.
                Host.Batch("online logout App1");
            }
        }

        [Fact]
        public void TheLoginServiceBelongsToOneCallerAtATime()
        {
            ILoginService service = Get<ILoginService>();
            object owner = new object();
            // The first caller becomes the owner; until EndLogin, any other object is refused.
            service.ConfigureLogin(owner, new System.Collections.Generic.List<Guid> { OnlineSession.ApplicationGuid("App2") }, LoginServiceFlags.SuppressAllDialogs, null, null);
            try
            {
                // Another object can neither reconfigure nor begin, and the owner's flags stay in
                // force.
                Assert.Throws<LoginServiceException>(() => service.ConfigureLogin(new object(), null, LoginServiceFlags.Regular, null, null));
                Assert.Throws<LoginServiceException>(() => service.BeginLogin(new object()));
                Assert.Equal(LoginServiceFlags.SuppressAllDialogs, service.ServiceFlags);
                Assert.True(service.BeginLogin(owner));
            }
            finally
            {
                // Releases ownership and logs out App2, which the owner's BeginLogin logged in.
                service.EndLogin(owner);
                OnlineSession.Logout(OnlineSession.ApplicationGuid("App2"));
            }
        }

        [Fact]
        public void AForcedValueCannotBeWrittenAndDeniedServicesMapToTheirException()
        {
            Host.Batch("online login App2");
            try
            {
                // Forces Speed to 42, so a later write to it is denied.
                Host.Batch("online force App2 Speed 42");
                var e = Assert.Throws<OnlineManagerException>(() => Host.Batch("online write App2 Speed 7"));
                // The expected text comes from the same resource the online manager uses.
                Assert.Equal(GetString("Err_OperationDenied"), e.Message);
                // The denied write left the value at 42 and still forced.
                Assert.Equal("42 forced", OnlineSession.DeviceConnection.Execute("READ App2 Speed"));
                // A verb the device does not know gives UnknownCommandException.
                Assert.Throws<UnknownCommandException>(() => OnlineSession.DeviceConnection.Execute("FOO App2"));
            }
            finally
            {
                Host.Batch("online logout App2");
            }
        }

        [Fact]
        public void TheLegacyManagerLogsInToTheDeviceWithItsEvents()
        {
            // The version-2 interface is needed for the login and logout events.
            var legacy = (PELTELOR.ElreVia.LegacyOnlineManager.ILegacyOnlineManager2)Get<PELTELOR.ElreVia.LegacyOnlineManager.ILegacyOnlineManager>();
            var events = new System.Collections.Generic.List<string>();
            legacy.BeforeDeviceLogin += (s, e) => events.Add("before login");
            // IsOnline is read inside each handler, so the recorded text shows the state at that
            // event: True after login and False after logout.
            legacy.AfterDeviceLogin += (s, e) => events.Add("after login " + legacy.IsOnline(e.GuidObject));
            legacy.AfterDeviceLogout += (s, e) => events.Add("after logout " + legacy.IsOnline(e.GuidObject));
            Host.Batch("online legacy login");
            // A random guid is not online even while the legacy login is active.
            Assert.False(legacy.IsOnline(Guid.NewGuid()));
            Host.Batch("online legacy logout");
            Assert.Equal(new[] { "before login", "after login True", "after logout False" }, events);
            // The legacy logout also ends the shared session's connection.
            Assert.False(OnlineSession.IsConnected);
        }

        [Fact]
        public void ResultCodesBecomeMessagesByNameOrNumber()
        {
            // A named TLS code is formatted into the general TLS message with its enum name; a
            // plain code's text contains its name; an unknown number's text contains the number.
            Assert.Equal(string.Format(GetString("ErrTls_GeneralError"), "TLS_CERT_EXPIRED"), OnlineDevice.GetResultMessage((int)ERROR.TLS_CERT_EXPIRED));
            Assert.Contains("NoObject", OnlineDevice.GetResultMessage((int)ERROR.NoObject));
            Assert.Contains("87654", OnlineDevice.GetResultMessage(87654));
        }

        /// <summary>
        /// Reads from the online manager assembly's resources, so the expected text follows that
        /// assembly's own strings.
        /// </summary>
        private static string GetString(string stName) => new System.Resources.ResourceManager("PELTELOR.ElreVia.OnlineManager.Strings", typeof(OnlineDevice).Assembly).GetString(stName);

        [Fact]
        public void GatewayAndControllerAreStoredInTheProject()
        {
            // Connecting writes the gateway and device into the project's Online options.
            Host.Batch("online connect");
            // A unique temp file name per run.
            string stFile = Path.Combine(Path.GetTempPath(), "t21_" + Guid.NewGuid().ToString("N") + ".opt");
            Host.Batch("options save Project \"" + stFile + "\"");
            // Deleting the key and loading the file shows that the values came back from the saved
            // file and not from memory.
            Host.Batch("options delete Project Online");
            Host.Batch("options load Project \"" + stFile + "\"");
            IOptionKey online = SystemInstances.OptionStorage.GetRootKey(OptionRoot.Project).OpenSubKey("Online");
            GatewayNode gateway = (GatewayNode)online["Gateway"];
            Assert.Equal("GW-test", gateway.Name);
            // The stored port is a long, so the int port is widened for the comparison.
            Assert.Equal((long)_controller.Port, gateway.DriverParams[GatewayClient.PARAM_PORT]);
            // The reloaded parameters must equal those of the live session's gateway.
            Assert.True(gateway.DriverParams.Equals(OnlineSession.Gateway.DriverParams));
            DeviceDescription device = (DeviceDescription)online["Device"];
            // Compares name, address, type and version in one tuple; the type matches the 4102
            // reported by the node.
            Assert.Equal(("PLC1", "0001.002A", 4102L, 50528256L), (device.Name, device.Address.ToString(), device.Ident.Type, device.Ident.Version));
        }
    }
}
