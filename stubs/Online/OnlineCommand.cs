// Stand-in for the platform's online commands (menu "Online", batch words "online"):
//   gateway NAME HOST PORT | drivers | connect | send TEXT... | disconnect |
//   login APP [FLAG,FLAG...] | logout APP | code APP CODEID | state | read APP VAR |
//   write APP VAR VALUE | force APP VAR VALUE | error CODE | legacy login|logout
// FLAG: the names of LoginServiceFlags (ForceDownload, ForceOnlineChange, SuppressAllDialogs, ...).
// "code" sets the project's code of an application, as a build would.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Commands;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Messages;
using PELTELOR.ElreVia.DefaultGatewayClient;
using PELTELOR.ElreVia.LegacyOnlineManager;
using PELTELOR.ElreVia.OnlineCommands;
using PELTELOR.ElreVia.OnlineManager;
using PELTELOR.ElreVia.OnlineUI;

namespace ElreVia.OnlineStandIn
{
    [TypeGuid("{05F8C3A9-E1B7-4D26-9A4F-C8D2E7B0A153}")]
    public class OnlineCommand : IStandardCommand
    {
        public Guid Category => new Guid("{B64D1E82-7F3A-4C95-A0D8-2E9C5B17F3A6}");

        public string[] BatchCommand => new[] { "online" };

        public string Name => "Login";

        public string Description => "Connects to the controller and logs in to its application";

        public string ToolTipText => Description;

        public Icon SmallIcon => null;

        public Icon LargeIcon => null;

        public bool Enabled => true;

        public bool IsVisible(bool bContextMenu) => !bContextMenu;

        public void AddedToUI()
        {
        }

        public void RemovedFromUI()
        {
        }

        public string[] CreateBatchArguments() => new[] { "login", "Application" };

        private static T Get<T>() => (T)ComponentManager.Singleton.InstanceFactory.GetSystemInstance(typeof(T).FullName);

        private static void Output(string stText)
        {
            SystemInstances.MessageStorage?.AddMessage(ScriptMessageCategory.Instance, new Message(stText, Severity.Information));
        }

        private static void Need(string[] args, int nCount)
        {
            if (args.Length < nCount)
                throw new ArgumentException("The online command needs " + nCount + " arguments after its verb.");
        }

        /// <summary>Runs the verb, then lets the watches read their values anew.</summary>
        public void ExecuteBatch(string[] arguments)
        {
            try
            {
                Run(arguments);
            }
            finally
            {
                OnlineSession.Poll();
            }
        }

        private void Run(string[] arguments)
        {
            if (arguments.Length == 0)
                throw new ArgumentException("The online command needs a verb: gateway, drivers, connect, send, disconnect, login, logout, code, state, read, write, force, error or legacy.");
            string[] args = arguments.Skip(1).ToArray();
            switch (arguments[0].ToLowerInvariant())
            {
                case "gateway":
                    Need(args, 3);
                    OnlineSession.SetGateway(args[0], args[1], int.Parse(args[2]));
                    break;
                case "drivers":
                    foreach (CommDriver driver in GatewayClient.EnumerateCommDrivers())
                        Output("driver " + driver.Handle + ": " + driver.Name + " " + driver.Guid.ToString("B"));
                    break;
                case "connect":
                    foreach (NodeInfo node in OnlineSession.Connect())
                        Output("node " + node.Address + ": " + node.Name + " (" + node.DeviceName + ", " + node.VendorName + "; type " + node.TargetType + ", id " + node.TargetId + ", version " + node.TargetVersion + ")");
                    Output("connected to " + OnlineSession.Device.Name + " at " + OnlineSession.Device.Address);
                    break;
                case "send":
                    Need(args, 1);
                    Output(OnlineSession.SendRaw(string.Join(" ", args)));
                    break;
                case "disconnect":
                    OnlineSession.Disconnect();
                    break;
                case "login":
                {
                    Need(args, 1);
                    LoginServiceFlags flags = args.Length > 1
                        ? args[1].Split(',').Select(f => (LoginServiceFlags)Enum.Parse(typeof(LoginServiceFlags), f.Trim(), true)).Aggregate((a, b) => a | b)
                        : LoginServiceFlags.Regular;
                    ILoginService service = Get<ILoginService>();
                    service.ConfigureLogin(this, new List<Guid> { OnlineSession.ApplicationGuid(args[0]) }, flags, null, null);
                    try
                    {
                        Output(service.BeginLogin(this) ? "logged in to " + args[0] : "login to " + args[0] + " cancelled");
                    }
                    finally
                    {
                        service.EndLogin(this);
                    }
                    break;
                }
                case "logout":
                    Need(args, 1);
                    OnlineSession.Logout(OnlineSession.ApplicationGuid(args[0]));
                    break;
                case "code":
                    Need(args, 2);
                    OnlineSession.SetProjectCode(args[0], args[1]);
                    break;
                case "state":
                {
                    OnlineState state;
                    bool bSelected = Get<IOnlineUIServices>().SelectOnlineState(0, Guid.Empty, out state);
                    Output("code state: " + Get<IOnlineCodeStateProvider>().CodeState + (bSelected ? ", online: " + state.InstancePath : ", not logged in"));
                    break;
                }
                case "read":
                    Need(args, 2);
                    Output(args[0] + "." + args[1] + " = " + OnlineSession.DeviceConnection.Execute("READ " + args[0] + " " + args[1]));
                    break;
                case "write":
                case "force":
                {
                    Need(args, 3);
                    object value = args[2];
                    if (Get<IChangeForceValueService>().Invoke(args[0] + "." + args[1], "STRING", null, ref value, arguments[0].ToLowerInvariant() == "force"))
                        Output(args[0] + "." + args[1] + " := " + value);
                    break;
                }
                case "error":
                    Need(args, 1);
                    Output(OnlineDevice.GetResultMessage(int.Parse(args[0])));
                    break;
                case "legacy":
                    Need(args, 1);
                    ILegacyOnlineManager legacy = Get<ILegacyOnlineManager>();
                    if (args[0] == "login") legacy.Login(); else legacy.Logout();
                    Output(legacy.IsLogedIn ? "device logged in" : "device logged out");
                    break;
                default:
                    throw new ArgumentException("Unknown online verb: " + arguments[0]);
            }
        }
    }
}
