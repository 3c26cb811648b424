// Stand-in for a controller (PLC) behind its communication gateway, on this machine (loopback).
// It stands in for the device and the gateway server, which are not rebuilt. Start:
//   mono ElreViaController.exe [--port N] [--app NAME]... [--node NAME]... [--module CODE:VERSION]...
//   (default port 11740, app "Application", one node "PLC1"; the nodes are 0001.002A, 0001.002B, ...
//   behind the one gateway, and they share the applications)
// Gateway protocol, one line a request, one answer a line (RESOLVE: lines up to "END"):
//   HELLO | RESOLVE | OPEN <node address> | REQ <channel> <request as hex> | CLOSE <channel>
//   answers "OK ..." or "ERR <gateway result code>".
// A request on a channel is the UTF-8 text of a device service; its answer "<result code> <text>",
// the code as the online manager knows it (0 ok, 3 denied, 5 no object, 16 no application, 49
// unknown service):
//   LOGIN app | LOGOUT app | DOWNLOAD app codeid | ONLINECHANGE app codeid | STATUS app |
//   START app | STOP app |
//   READ app var | WRITE app var value | FORCE app var value | UNFORCE app var
//   RESETORIGIN (every application stopped, without code and values)
//   LOGGERS | LOG logger afterhandle | CMPNAME cmpid  (the log entries given by "--log
//   SEVERITY:COMPONENT:TEXT", in logger "StdLogger", written at the start; LOG answers one entry a
//   line: handle, severity, time stamp in UTC ticks, component id, error id, text id, text, tab-separated)
// Firmware update ("--module CODE:VERSION" adds a unit, the first is the CPU, the others its slots):
//   SERVICE <group> <command> <tag>:<hex>...  (the vendor's tagged services, answered
//   "0 <reply group> <command> <tag>:<hex>...": unit list, run/stop/update mode and update status,
//   update mode and reboot, update start) | FILEOPEN path | FILEWRITE path offset hex | FILECLOSE path
// Licence containers ("--dongle MASK-SERIAL" adds one, handles 1, 2, ...; "--license
//   MASK-SERIAL:FIRMCODE:PRODUCTCODE:STATE:NAME[:COMPANY:URL]" a licence in it): the runtime's licence
//   services, group 0x1C: containers (1), licences of a container (2), its context (3), install an update
//   (4): an update is refused, because the stand-in holds no key to check one with.
// User management ("--group NAME[:admin]", "--user NAME:GROUP,...", "--object PATH"): service group
//   0x0C: read all (1), one line a group, user, object or permission entry; set what an object grants
//   and denies a group (2, "group path granted denied").
// The gateway's own settings ("--gateway-config FILE": lines "[Component]" and "Key=Value"), read and
//   changed over a channel to the gateway itself (OPEN 0001): service group 0x06, a component's settings
//   as "Key=Value" lines (1), set a key (2), delete a key (3); tag 1 the component, tag 2 the key, tag 3
//   the value. A change is written back to the file.
// Safety logic terminals on the EtherCAT bus ("--el6900 SLAVE:SERIAL:USER:PASSWORD", SLAVE the slave's
//   instance; "--coe SLAVE:INDEX:SUB:HEX" an object of it, index in hex): service group 0x2A, CoE (1),
//   tag 1 the slave, tag 2 the SDO request; its objects read and written, 0xFA00:1 a login (command 1)
//   or a login that deletes the project (2), checked against the user list 0x2008 and the serial
//   number, its result at byte 44 of 0xFA00:3; other objects are written only after a login.
// PROFINET IO devices ("--pnrecord STATION:INDEX:HEX" a record of the device of that station name,
//   index in hex): service group 0x2B, read (2) and write (3) of a record; tag 1 the station, tag 2 the
//   index, tag 3 the data; answers tag 1 the result, tag 3 the record read, or tag 4 the PNIO status
//   of a record that the device does not hold (0xB0, invalid index) or a write of another length (0xB1).
//   "--pnalarm STATION:HEX" an alarm that the device sent (its AlarmNotification block), taken with
//   command 6: tag 3 per alarm the time it came (UTC ticks), the block's length and the block; once.
//   "--pnstation STATION:VENDORID:DEVICEID:IP:MAC[:MASK]" (ids in hex, the MAC's bytes between '-'; STATION
//   may be empty: a device without a name; MASK 255.255.255.0 if left out) a device on the PROFINET
//   network, which a bus scan finds.
// Bus scan: service group 0x2D, command 1, tag 1 the module type of the bus (80: PROFINET); answers
//   tag 1 the result, a tag 2 per device found: its parameters, each id (2 bytes), length (2 bytes),
//   data: 1 vendor id, 2 device id, 10 station name, 11 MAC, 12 IP address, 13 subnet mask.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ElreViaController
{
    public class Controller
    {
        private readonly List<string> _nodes = new List<string>();
        private const int MaxChannels = 4;
        private readonly Dictionary<string, App> _apps = new Dictionary<string, App>(StringComparer.OrdinalIgnoreCase);
        private int _nChannels;
        private readonly List<Unit> _units = new List<Unit>();
        private readonly Dictionary<string, List<byte>> _openFiles = new Dictionary<string, List<byte>>();
        private readonly Dictionary<string, byte[]> _files = new Dictionary<string, byte[]>();
        private bool _bUpdateMode;
        private readonly List<string> _components = new List<string>();
        private readonly Dictionary<uint, string> _namedComponents = new Dictionary<uint, string>();
        private readonly List<string> _logEntries = new List<string>();
        private const string StdLogger = "StdLogger";
        private readonly List<string> _dongles = new List<string>();
        private readonly List<string[]> _licenses = new List<string[]>();
        private readonly List<string> _userManagement = new List<string>();
        private readonly Dictionary<string, string> _permissions = new Dictionary<string, string>();
        private const string GatewayAddress = "0001";
        private string _stGatewayConfig;
        private readonly Dictionary<string, SortedDictionary<string, string>> _gatewaySettings = new Dictionary<string, SortedDictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        private class Unit
        {
            public int Code;
            public uint Version;
            public uint PendingVersion;
            public bool Updated;
        }

        private class App
        {
            public string CodeId = "";
            public bool Running;
            public int LoggedIn;
            public readonly Dictionary<string, string> Values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public readonly HashSet<string> Forced = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        }

        public static int Main(string[] args)
        {
            int nPort = 11740;
            List<string> apps = new List<string>();
            List<string> units = new List<string>();
            List<string> nodes = new List<string>();
            List<string> logs = new List<string>();
            List<string> dongles = new List<string>();
            List<string> userManagement = new List<string>();
            List<string[]> licenses = new List<string[]>();
            string stGatewayConfig = null;
            List<string> safetyTerminals = new List<string>();
            List<string> coeObjects = new List<string>();
            List<string> pnRecords = new List<string>();
            List<string> pnAlarms = new List<string>();
            List<string> pnStations = new List<string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") nPort = int.Parse(args[i + 1]);
                else if (args[i] == "--app") apps.Add(args[i + 1]);
                else if (args[i] == "--module") units.Add(args[i + 1]);
                else if (args[i] == "--node") nodes.Add(args[i + 1]);
                else if (args[i] == "--log") logs.Add(args[i + 1]);
                else if (args[i] == "--dongle") dongles.Add(args[i + 1]);
                else if (args[i] == "--group") userManagement.Add("G\t" + args[i + 1].Split(':')[0] + "\t" + (args[i + 1].EndsWith(":admin") ? 1 : 0));
                else if (args[i] == "--user") userManagement.Add("U\t" + args[i + 1].Replace(':', '\t'));
                else if (args[i] == "--object") userManagement.Add("O\t" + args[i + 1]);
                else if (args[i] == "--license") licenses.Add(args[i + 1].Split(new[] { ':' }, 7));
                else if (args[i] == "--gateway-config") stGatewayConfig = args[i + 1];
                else if (args[i] == "--el6900") safetyTerminals.Add(args[i + 1]);
                else if (args[i] == "--coe") coeObjects.Add(args[i + 1]);
                else if (args[i] == "--pnrecord") pnRecords.Add(args[i + 1]);
                else if (args[i] == "--pnalarm") pnAlarms.Add(args[i + 1]);
                else if (args[i] == "--pnstation") pnStations.Add(args[i + 1]);
            }
            Controller controller = new Controller(apps.Count == 0 ? new[] { "Application" } : apps.ToArray());
            controller._nodes.AddRange(nodes.Count == 0 ? new[] { "PLC1" } : nodes.ToArray());
            foreach (string stUnit in units.Count == 0 ? new[] { "16A90001:1.0.0.0" } : units.ToArray())
            {
                string[] parts = stUnit.Split(':');
                controller._units.Add(new Unit { Code = Convert.ToInt32(parts[0], 16), Version = PackVersion(parts[1]) });
            }
            controller._dongles.AddRange(dongles);
            controller._userManagement.AddRange(userManagement);
            controller._licenses.AddRange(licenses);
            foreach (string stTerminal in safetyTerminals)
                controller.AddSafetyTerminal(stTerminal.Split(new[] { ':' }, 4));
            foreach (string stObject in coeObjects)
            {
                string[] parts = stObject.Split(':');
                controller._safetyTerminals[uint.Parse(parts[0])].Objects[Convert.ToInt32(parts[1], 16) << 8 | int.Parse(parts[2])] = FromHex(parts[3]);
            }
            controller._pnStations.UnionWith(pnRecords.Concat(pnAlarms).Concat(pnStations).Select(a => a.Split(':')[0]).Where(stStation => stStation.Length > 0));
            foreach (string[] parts in pnStations.Select(a => a.Split(':')))
                controller._pnNetwork.Add(ScanParameter(1, BitConverter.GetBytes(Convert.ToUInt16(parts[1], 16))).Concat(ScanParameter(2, BitConverter.GetBytes(Convert.ToUInt16(parts[2], 16))))
                    .Concat(ScanParameter(10, Encoding.UTF8.GetBytes(parts[0]))).Concat(ScanParameter(11, FromHex(parts[4].Replace("-", string.Empty))))
                    .Concat(ScanParameter(12, System.Net.IPAddress.Parse(parts[3]).GetAddressBytes())).Concat(ScanParameter(13, System.Net.IPAddress.Parse(parts.Length > 5 ? parts[5] : "255.255.255.0").GetAddressBytes())).ToArray());
            foreach (string[] parts in pnRecords.Select(r => r.Split(':')))
                controller._pnRecords[parts[0] + ":" + Convert.ToUInt16(parts[1], 16)] = FromHex(parts[2]);
            foreach (string[] parts in pnAlarms.Select(a => a.Split(':')))
                controller._pnAlarms.Add(new KeyValuePair<string, byte[]>(parts[0], BitConverter.GetBytes(DateTime.UtcNow.Ticks).Concat(BitConverter.GetBytes((ushort)(parts[1].Length / 2))).Concat(FromHex(parts[1])).ToArray()));
            if (stGatewayConfig != null)
                controller.ReadGatewayConfig(stGatewayConfig);
            foreach (string stLog in logs)
                controller.AddLogEntry(stLog.Split(new[] { ':' }, 3));
            TcpListener listener = new TcpListener(IPAddress.Loopback, nPort);
            listener.Start();
            Console.WriteLine("ElreVia controller listening on " + listener.LocalEndpoint);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => controller.Serve(client)) { IsBackground = true }.Start();
            }
        }

        public Controller(IEnumerable<string> apps)
        {
            foreach (string stApp in apps)
                _apps[stApp] = new App();
        }

        /// <summary>
        /// An entry of the standard logger from "SEVERITY:COMPONENT:TEXT"; components get ids from 0x1000
        /// on, or the id given as "NAME=ID"; "COMPONENT/ERRORID" gives the entry's error id (else 0).
        /// Ids are decimal or hex (0x...).
        /// </summary>
        public void AddLogEntry(string[] parts)
        {
            if (parts.Length < 3)
                throw new ArgumentException("A log entry is SEVERITY:COMPONENT:TEXT.");
            string[] component = parts[1].Split('/');
            uint nErrorId = component.Length > 1 ? Number(component[1]) : 0;
            string[] named = component[0].Split('=');
            uint nCmpId;
            if (named.Length > 1)
            {
                nCmpId = Number(named[1]);
                _namedComponents[nCmpId] = named[0];
            }
            else
            {
                if (!_components.Contains(named[0]))
                    _components.Add(named[0]);
                nCmpId = 0x1000u + (uint)_components.IndexOf(named[0]);
            }
            _logEntries.Add(string.Join("\t", (_logEntries.Count + 1).ToString(), parts[0], DateTime.UtcNow.Ticks.ToString(), nCmpId.ToString(), nErrorId.ToString(), "0", parts[2]));
        }

        private static uint Number(string stNumber)
        {
            return stNumber.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToUInt32(stNumber.Substring(2), 16) : uint.Parse(stNumber);
        }

        /// <summary>The gateway's settings from its file: "[Component]" lines and "Key=Value" lines below them.</summary>
        public void ReadGatewayConfig(string stFile)
        {
            _stGatewayConfig = stFile;
            SortedDictionary<string, string> component = null;
            foreach (string stLine in File.Exists(stFile) ? File.ReadAllLines(stFile) : new string[0])
            {
                string stTrimmed = stLine.Trim();
                if (stTrimmed.StartsWith("[") && stTrimmed.EndsWith("]"))
                    component = GatewayComponent(stTrimmed.Substring(1, stTrimmed.Length - 2));
                else if (stTrimmed.Contains("=") && component != null)
                    component[stTrimmed.Substring(0, stTrimmed.IndexOf('=')).Trim()] = stTrimmed.Substring(stTrimmed.IndexOf('=') + 1).Trim();
            }
        }

        private SortedDictionary<string, string> GatewayComponent(string stName)
        {
            SortedDictionary<string, string> component;
            if (!_gatewaySettings.TryGetValue(stName, out component))
                _gatewaySettings[stName] = component = new SortedDictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            return component;
        }

        /// <summary>The gateway's settings service: a component's settings (1), set (2) or delete (3) a key.</summary>
        private string GatewaySettingsService(string[] w)
        {
            Dictionary<int, string> tags = w.Skip(3).ToDictionary(t => int.Parse(t.Substring(0, t.IndexOf(':'))), t => Encoding.UTF8.GetString(FromHex(t.Substring(t.IndexOf(':') + 1))));
            int nCommand = int.Parse(w[2]);
            if (w[1] != SettingsGroup.ToString() || !tags.ContainsKey(1) || (nCommand != 1 && !tags.ContainsKey(2)))
                return "49 unknown gateway service";
            SortedDictionary<string, string> component = GatewayComponent(tags[1]);
            switch (nCommand)
            {
                case 1:
                    return Reply(SettingsGroup, nCommand, Tag(1, ResultOk), Tag(2, Encoding.UTF8.GetBytes(string.Join("\n", component.Select(kv => kv.Key + "=" + kv.Value)))));
                case 2:
                    component[tags[2]] = tags.ContainsKey(3) ? tags[3] : "";
                    Console.WriteLine("Gateway setting " + tags[1] + " " + tags[2] + "=" + component[tags[2]]);
                    break;
                case 3:
                    if (component.Remove(tags[2]))
                        Console.WriteLine("Gateway setting " + tags[1] + " " + tags[2] + " deleted");
                    break;
                default:
                    return "49 unknown command " + nCommand;
            }
            if (_stGatewayConfig != null)
                File.WriteAllLines(_stGatewayConfig, _gatewaySettings.Where(c => c.Value.Count > 0)
                    .SelectMany(c => new[] { "[" + c.Key + "]" }.Concat(c.Value.Select(kv => kv.Key + "=" + kv.Value))));
            return Reply(SettingsGroup, nCommand, Tag(1, ResultOk));
        }

        private const long SettingsGroup = 0x06;

        private void Serve(TcpClient client)
        {
            HashSet<int> channels = new HashSet<int>();
            HashSet<int> gatewayChannels = new HashSet<int>();
            using (client)
            using (StreamReader reader = new StreamReader(client.GetStream(), new UTF8Encoding(false)))
            using (StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" })
            {
                string stLine;
                try
                {
                    while ((stLine = reader.ReadLine()) != null)
                        writer.WriteLine(Gateway(stLine.Split(' '), channels, gatewayChannels));
                }
                catch (IOException)
                {
                }
                lock (this)
                    _nChannels -= channels.Count;
            }
        }

        private string Gateway(string[] words, HashSet<int> channels, HashSet<int> gatewayChannels)
        {
            lock (this)
            {
                switch (words[0])
                {
                    case "HELLO":
                        return "OK ElreViaController";
                    case "RESOLVE":
                        return string.Concat(_nodes.Select((stNode, i) => "NODE " + NodeAddress(i) + " " + MaxChannels + " 4102 1 50528256 " + stNode + "|ElreVia SoftPLC|ElreVia\n")) + "END";
                    case "OPEN":
                        if (words.Length < 2 || (words[1] != GatewayAddress && !Enumerable.Range(0, _nodes.Count).Any(i => words[1] == NodeAddress(i))))
                            return "ERR " + 0x205; // target unreachable
                        if (_nChannels >= MaxChannels)
                            return "ERR " + 0x206; // no more channels
                        _nChannels++;
                        int nChannel = Enumerable.Range(1, 1000).First(n => !channels.Contains(n));
                        channels.Add(nChannel);
                        if (words[1] == GatewayAddress)
                            gatewayChannels.Add(nChannel);
                        return "OK " + nChannel + " 65536";
                    case "REQ":
                        if (words.Length < 3 || !channels.Contains(int.Parse(words[1])))
                            return "ERR " + 0x200; // invalid channel handle
                        string[] request = Encoding.UTF8.GetString(FromHex(words[2])).Split(' ');
                        string stAnswer = !gatewayChannels.Contains(int.Parse(words[1])) ? Service(request)
                            : request[0] == "SERVICE" && request.Length > 2 ? GatewaySettingsService(request) : "49 unknown gateway service";
                        return "OK " + ToHex(Encoding.UTF8.GetBytes(stAnswer));
                    case "CLOSE":
                        if (words.Length > 1 && channels.Remove(int.Parse(words[1])))
                            _nChannels--;
                        if (words.Length > 1)
                            gatewayChannels.Remove(int.Parse(words[1]));
                        return "OK";
                    default:
                        return "ERR " + 0x306; // protocol
                }
            }
        }

        private static string NodeAddress(int nIndex) => "0001." + (0x2A + nIndex).ToString("X4");

        private string Service(string[] w)
        {
            switch (w[0])
            {
                case "RESETORIGIN":
                    foreach (App each in _apps.Values)
                    {
                        each.Running = false;
                        each.CodeId = "";
                        each.Values.Clear();
                        each.Forced.Clear();
                    }
                    return "0 reset";
                case "SERVICE":
                    return VendorService(w);
                case "LOGGERS":
                    return "0 " + StdLogger;
                case "LOG":
                    if (w.Length < 3 || w[1] != StdLogger)
                        return "5 no logger " + (w.Length > 1 ? w[1] : "");
                    uint nAfter = uint.Parse(w[2]);
                    return "0 " + string.Join("\n", _logEntries.Where(stEntry => uint.Parse(stEntry.Split('\t')[0]) > nAfter));
                case "CMPNAME":
                    int nIndex = w.Length < 2 ? -1 : (int)(uint.Parse(w[1]) - 0x1000u);
                    if (w.Length >= 2 && _namedComponents.ContainsKey(uint.Parse(w[1])))
                        return "0 " + _namedComponents[uint.Parse(w[1])];
                    return nIndex >= 0 && nIndex < _components.Count ? "0 " + _components[nIndex] : "5 no component";
                case "FILEOPEN":
                    _openFiles[w[1]] = new List<byte>();
                    return "0 open " + w[1];
                case "FILEWRITE":
                    if (!_openFiles.ContainsKey(w[1]) || long.Parse(w[2]) != _openFiles[w[1]].Count)
                        return "1 the file is not open at that offset";
                    _openFiles[w[1]].AddRange(FromHex(w[3]));
                    return "0 written";
                case "FILECLOSE":
                    if (!_openFiles.ContainsKey(w[1]))
                        return "1 the file is not open";
                    _files[w[1]] = _openFiles[w[1]].ToArray();
                    _openFiles.Remove(w[1]);
                    Console.WriteLine("File received: " + w[1] + ", " + _files[w[1]].Length + " bytes");
                    return "0 closed";
            }
            if (w.Length < 2)
                return "49 unknown service";
            App app;
            if (!_apps.TryGetValue(w[1], out app))
                return "16 no application " + w[1];
            switch (w[0])
            {
                case "LOGIN":
                    app.LoggedIn++;
                    return "0 " + (app.Running ? "RUN" : "STOP") + " " + app.CodeId;
                case "LOGOUT":
                    app.LoggedIn = Math.Max(0, app.LoggedIn - 1);
                    return "0 logged out";
                case "DOWNLOAD":
                    if (w.Length < 3) return "1 no code";
                    if (app.Running) return "3 the application is running";
                    app.CodeId = w[2];
                    app.Values.Clear();
                    app.Forced.Clear();
                    return "0 downloaded " + app.CodeId;
                case "ONLINECHANGE":
                    if (w.Length < 3) return "1 no code";
                    if (app.CodeId.Length == 0) return "16 no code on the controller to change";
                    app.CodeId = w[2];
                    return "0 changed online " + app.CodeId;
                case "STATUS":
                    return "0 " + (app.Running ? "RUN" : "STOP") + " " + app.CodeId;
                case "START":
                    if (app.CodeId.Length == 0) return "16 no code on the controller";
                    app.Running = true;
                    return "0 RUN";
                case "STOP":
                    app.Running = false;
                    return "0 STOP";
                case "READ":
                    string stValue;
                    return w.Length > 2 && app.Values.TryGetValue(w[2], out stValue) ? "0 " + stValue + (app.Forced.Contains(w[2]) ? " forced" : "") : "5 no variable";
                case "WRITE":
                case "FORCE":
                    if (w.Length < 4) return "1 no value";
                    if (app.LoggedIn == 0) return "3 not logged in";
                    if (app.Forced.Contains(w[2]) && w[0] == "WRITE") return "3 the variable is forced";
                    app.Values[w[2]] = w[3];
                    if (w[0] == "FORCE") app.Forced.Add(w[2]);
                    return "0 " + w[3];
                case "UNFORCE":
                    return w.Length > 2 && app.Forced.Remove(w[2]) ? "0 unforced" : "5 not forced";
                default:
                    return "49 unknown service " + w[0];
            }
        }

        private const long Vendor = 5801, UnitGroup = 258, ModeGroup = 261;
        private const uint ResultOk = 0, ResultFailed = 1, ResultParameter = 2, ResultModeError = 0x27;

        /// <summary>
        /// The vendor's services: unit list (unit group, command 1), mode or update status (mode group,
        /// command 3, data 1 or 2), update mode or reboot (command 1, data 1 or 2), update start (command 2).
        /// </summary>
        private string VendorService(string[] w)
        {
            long lGroup = long.Parse(w[1]);
            int nCommand = int.Parse(w[2]);
            Dictionary<int, byte[]> tags = w.Skip(3).ToDictionary(t => int.Parse(t.Substring(0, t.IndexOf(':'))), t => FromHex(t.Substring(t.IndexOf(':') + 1)));
            byte[] data;
            int nData = tags.TryGetValue(1, out data) && data.Length >= 4 ? BitConverter.ToInt32(data, 0) : 0;
            bool bRunning = _apps.Values.Any(a => a.Running);
            if (lGroup == (Vendor << 16) + UnitGroup && nCommand == 1)
            {
                // 32 bytes a unit: state, code, version, hardware version; the CPU first, three
                // reserved records, then the slots.
                byte[] units = new byte[32 * (_units.Count + (_units.Count > 1 ? 3 : 0))];
                for (int i = 0; i < _units.Count; i++)
                {
                    int nOffset = 32 * (i == 0 ? 0 : i + 3);
                    Array.Copy(BitConverter.GetBytes(1), 0, units, nOffset, 4);
                    Array.Copy(BitConverter.GetBytes(_units[i].Code), 0, units, nOffset + 4, 4);
                    Array.Copy(BitConverter.GetBytes(_units[i].Version), 0, units, nOffset + 8, 4);
                    Array.Copy(BitConverter.GetBytes(1), 0, units, nOffset + 12, 4);
                }
                return Reply(UnitGroup, nCommand, Tag(1, ResultOk), Tag(3, units));
            }
            if (lGroup == LicenseGroup)
                return LicenseService(nCommand, tags);
            if (lGroup == UserManagementGroup)
                return UserManagementService(nCommand, tags);
            if (lGroup == PnioGroup)
                return PnioRecordService(nCommand, tags);
            if (lGroup == EtcGroup)
                return EtcService(nCommand, tags);
            if (lGroup == BusScanGroup && nCommand == 1 && tags.ContainsKey(1))
                return Reply(BusScanGroup, nCommand, new[] { Tag(1, ResultOk) }.Concat(BitConverter.ToUInt16(tags[1], 0) == 80 ? _pnNetwork.Select(d => Tag(2, d)) : new string[0]).ToArray());
            if (lGroup != (Vendor << 16) + ModeGroup)
                return "49 unknown service group " + lGroup;
            switch (nCommand)
            {
                case 3 when nData == 1:
                    return Reply(ModeGroup, nCommand, Tag(1, ResultOk), Tag(2, _bUpdateMode ? 3u : bRunning ? 2u : 1u));
                case 3 when nData == 2:
                    // Each question updates the next unit with a pending version; 2: updated.
                    Unit unit = _units.FirstOrDefault(u => u.PendingVersion != 0 && !u.Updated) ?? _units.LastOrDefault(u => u.Updated);
                    if (unit == null)
                        return Reply(ModeGroup, nCommand, Tag(1, ResultOk), Tag(2, 0u), Tag(3, new byte[8]));
                    unit.Updated = true;
                    return Reply(ModeGroup, nCommand, Tag(1, ResultOk), Tag(2, 0u), Tag(3, BitConverter.GetBytes(unit.Code).Concat(BitConverter.GetBytes(2)).ToArray()));
                case 1 when nData == 1:
                    if (bRunning)
                        return Reply(ModeGroup, nCommand, Tag(1, ResultModeError));
                    _bUpdateMode = true;
                    Console.WriteLine("Update mode");
                    return Reply(ModeGroup, nCommand, Tag(1, ResultOk));
                case 1 when nData == 2:
                    if (!_bUpdateMode)
                        return Reply(ModeGroup, nCommand, Tag(1, ResultModeError));
                    foreach (Unit each in _units.Where(u => u.Updated))
                        each.Version = each.PendingVersion;
                    foreach (Unit each in _units)
                    {
                        each.PendingVersion = 0;
                        each.Updated = false;
                    }
                    _bUpdateMode = false;
                    Console.WriteLine("Rebooted: " + string.Join(", ", _units.Select(u => u.Code.ToString("X8") + " " + UnpackVersion(u.Version))));
                    return Reply(ModeGroup, nCommand, Tag(1, ResultOk));
                case 1:
                    return Reply(ModeGroup, nCommand, Tag(1, ResultParameter));
                case 2:
                    if (!_bUpdateMode)
                        return Reply(ModeGroup, nCommand, Tag(1, ResultModeError));
                    byte[] records;
                    if (!tags.TryGetValue(2, out records))
                        return Reply(ModeGroup, nCommand, Tag(1, ResultParameter));
                    // 8 bytes a unit: code, version to update to (0: no change); an empty record is skipped.
                    for (int i = 0; i + 8 <= records.Length; i += 8)
                    {
                        if (BitConverter.ToInt32(records, i) == 0)
                            continue;
                        Unit target = _units.FirstOrDefault(u => u.Code == BitConverter.ToInt32(records, i));
                        if (target == null)
                            return Reply(ModeGroup, nCommand, Tag(1, ResultFailed));
                        target.PendingVersion = BitConverter.ToUInt32(records, i + 4);
                        target.Updated = false;
                    }
                    Console.WriteLine("Update started: " + string.Join(", ", _units.Where(u => u.PendingVersion != 0).Select(u => u.Code.ToString("X8") + " to " + UnpackVersion(u.PendingVersion))));
                    return Reply(ModeGroup, nCommand, Tag(1, ResultOk));
                default:
                    return "49 unknown command " + nCommand;
            }
        }

        private const long LicenseGroup = 0x1C, UserManagementGroup = 0x0C, EtcGroup = 0x2A, PnioGroup = 0x2B, BusScanGroup = 0x2D;

        /// <summary>The devices on the PROFINET network (--pnstation), each its scan parameters.</summary>
        private readonly List<byte[]> _pnNetwork = new List<byte[]>();

        private static byte[] ScanParameter(ushort nId, byte[] data) => BitConverter.GetBytes(nId).Concat(BitConverter.GetBytes((ushort)data.Length)).Concat(data).ToArray();

        /// <summary>The records of the PROFINET IO devices by "station:index".</summary>
        private readonly Dictionary<string, byte[]> _pnRecords = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The station names of the devices that --pnrecord and --pnalarm name: those answer.</summary>
        private readonly HashSet<string> _pnStations = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The alarms not taken yet, by station: time, length and block.</summary>
        private readonly List<KeyValuePair<string, byte[]>> _pnAlarms = new List<KeyValuePair<string, byte[]>>();

        /// <summary>A record read or written; a refusal as PNIO status: IODReadRes/IODWriteRes (0xDE/0xDF), PNIORW (0x80), code 1.</summary>
        private string PnioRecordService(int nCommand, Dictionary<int, byte[]> tags)
        {
            if ((nCommand != 2 && nCommand != 3 && nCommand != 6) || !tags.ContainsKey(1) || !tags.ContainsKey(2) || (nCommand == 3 && !tags.ContainsKey(3)))
                return Reply(PnioGroup, nCommand, Tag(1, ResultParameter));
            string stStation = Encoding.UTF8.GetString(tags[1]);
            if (!_pnStations.Contains(stStation))
                return Reply(PnioGroup, nCommand, Tag(1, ResultFailed));
            if (nCommand == 6)
            {
                byte[] alarms = _pnAlarms.Where(a => string.Equals(a.Key, stStation, StringComparison.OrdinalIgnoreCase)).SelectMany(a => a.Value).ToArray();
                _pnAlarms.RemoveAll(a => string.Equals(a.Key, stStation, StringComparison.OrdinalIgnoreCase));
                return Reply(PnioGroup, nCommand, Tag(1, ResultOk), Tag(3, alarms));
            }
            string stKey = stStation + ":" + BitConverter.ToUInt16(tags[2], 0);
            byte[] record;
            byte byError = !_pnRecords.TryGetValue(stKey, out record) ? (byte)0xB0 : nCommand == 3 && tags[3].Length != record.Length ? (byte)0xB1 : (byte)0;
            if (byError != 0)
                return Reply(PnioGroup, nCommand, Tag(1, ResultOk), Tag(4, new byte[] { (byte)(nCommand == 2 ? 0xDE : 0xDF), 0x80, byError, 0 }));
            if (nCommand == 2)
                return Reply(PnioGroup, nCommand, Tag(1, ResultOk), Tag(3, record));
            _pnRecords[stKey] = tags[3];
            Console.WriteLine("Record " + stKey + " written: " + ToHex(tags[3]));
            return Reply(PnioGroup, nCommand, Tag(1, ResultOk));
        }

        private class SafetyTerminal
        {
            public uint Serial;
            public bool LoggedIn;
            /// <summary>The objects by index << 8 | sub-index.</summary>
            public readonly Dictionary<int, byte[]> Objects = new Dictionary<int, byte[]>();
            public readonly Dictionary<int, byte[]> Writing = new Dictionary<int, byte[]>();
        }

        private readonly Dictionary<uint, SafetyTerminal> _safetyTerminals = new Dictionary<uint, SafetyTerminal>();
        private const int UserList = 0x2008, UserSlots = 8, ProjectHeader = 0x2000 << 8, Login = 0xFA00 << 8 | 1, LoginResult = 0xFA00 << 8 | 3;

        /// <summary>A terminal with its user list (sub-index 1 the count at byte 32, then a slot a user: name, MD5 of the password), an empty project header.</summary>
        private void AddSafetyTerminal(string[] parts)
        {
            SafetyTerminal terminal = new SafetyTerminal { Serial = uint.Parse(parts[1]) };
            terminal.Objects[UserList << 8 | 1] = new byte[64];
            terminal.Objects[UserList << 8 | 1][32] = 1;
            for (int i = 0; i < UserSlots; i++)
                terminal.Objects[UserList << 8 | 2 + i] = new byte[64];
            Encoding.ASCII.GetBytes(parts[2]).CopyTo(terminal.Objects[UserList << 8 | 2], 0);
            System.Security.Cryptography.MD5.Create().ComputeHash(Encoding.Default.GetBytes(parts[3])).CopyTo(terminal.Objects[UserList << 8 | 2], 16);
            terminal.Objects[ProjectHeader] = new byte[64];
            _safetyTerminals[uint.Parse(parts[0])] = terminal;
        }

        /// <summary>An SDO request (command, 0, index, sub-index, 0, whole size, offset, part size, part) and its answer in that form.</summary>
        private string EtcService(int nCommand, Dictionary<int, byte[]> tags)
        {
            SafetyTerminal terminal;
            byte[] req;
            if (nCommand != 1 || !tags.ContainsKey(1) || !_safetyTerminals.TryGetValue(BitConverter.ToUInt32(tags[1], 0), out terminal) || !tags.TryGetValue(2, out req) || req.Length < 11)
                return Reply(EtcGroup, nCommand, Tag(1, ResultParameter));
            ushort usIndex = BitConverter.ToUInt16(req, 2);
            int nKey = usIndex << 8 | req[4];
            int nComplete = BitConverter.ToUInt16(req, 6), nOffset = BitConverter.ToUInt16(req, 8), nPart = req[10];
            byte[] data;
            if (req[0] == 1)
            {
                // sub-index 0 of the terminal's objects (0x2000-0x2FFF) not written itself: the highest sub-index held
                if (!terminal.Objects.TryGetValue(nKey, out data) && req[4] == 0 && usIndex >> 12 == 2)
                    data = new[] { (byte)terminal.Objects.Keys.Where(k => k >> 8 == usIndex).Select(k => k & 0xFF).DefaultIfEmpty(0).Max() };
                if (data == null || nOffset > data.Length)
                    return Reply(EtcGroup, nCommand, Tag(1, ResultOk), Tag(2, SdoAnswer(5, req, 0, 0, new byte[0])));
                byte[] part = data.Skip(nOffset).Take(255).ToArray();
                return Reply(EtcGroup, nCommand, Tag(1, ResultOk), Tag(2, SdoAnswer(3, req, data.Length, nOffset, part)));
            }
            if (req[0] != 2)
                return Reply(EtcGroup, nCommand, Tag(1, ResultOk), Tag(2, SdoAnswer(5, req, 0, 0, new byte[0])));
            if (nOffset == 0)
                terminal.Writing[nKey] = new byte[nComplete];
            if (!terminal.Writing.TryGetValue(nKey, out data) || nOffset + nPart > data.Length || req.Length < 11 + nPart)
                return Reply(EtcGroup, nCommand, Tag(1, ResultOk), Tag(2, SdoAnswer(5, req, 0, 0, new byte[0])));
            Array.Copy(req, 11, data, nOffset, nPart);
            if (nOffset + nPart >= data.Length)
            {
                terminal.Writing.Remove(nKey);
                if (nKey == Login)
                    terminal.Objects[LoginResult] = SafetyLogin(terminal, data);
                else if (!terminal.LoggedIn)
                    return Reply(EtcGroup, nCommand, Tag(1, ResultOk), Tag(2, SdoAnswer(5, req, 0, 0, new byte[0])));
                else
                    terminal.Objects[nKey] = data;
            }
            return Reply(EtcGroup, nCommand, Tag(1, ResultOk), Tag(2, SdoAnswer(4, req, nComplete, nOffset, new byte[0], (byte)nPart)));
        }

        private static byte[] SdoAnswer(byte byCommand, byte[] req, int nComplete, int nOffset, byte[] part, byte? byPart = null)
        {
            byte[] answer = new byte[11 + part.Length];
            Array.Copy(req, 0, answer, 0, 6);
            answer[0] = byCommand;
            BitConverter.GetBytes((ushort)nComplete).CopyTo(answer, 6);
            BitConverter.GetBytes((ushort)nOffset).CopyTo(answer, 8);
            answer[10] = byPart ?? (byte)part.Length;
            part.CopyTo(answer, 11);
            return answer;
        }

        /// <summary>
        /// The login (command at byte 0, user name at 4, MD5 of the password at 20, serial number at
        /// 36); its result object with the status at byte 44: 0 logged in, 1 wrong password, 2 unknown
        /// user, 5 wrong serial number. Command 2 deletes the project once logged in.
        /// </summary>
        private byte[] SafetyLogin(SafetyTerminal terminal, byte[] login)
        {
            string stUser = Encoding.ASCII.GetString(login, 4, 16).TrimEnd('\0');
            int nUsers = terminal.Objects[UserList << 8 | 1][32];
            byte[] user = Enumerable.Range(2, nUsers).Select(i => terminal.Objects.TryGetValue(UserList << 8 | i, out byte[] u) ? u : null)
                .FirstOrDefault(u => u != null && Encoding.ASCII.GetString(u, 0, 16).TrimEnd('\0') == stUser);
            byte byStatus = user == null ? (byte)2 : !user.Skip(16).Take(16).SequenceEqual(login.Skip(20).Take(16)) ? (byte)1 : BitConverter.ToUInt32(login, 36) != terminal.Serial ? (byte)5 : (byte)0;
            terminal.LoggedIn = byStatus == 0;
            Console.WriteLine("Safety terminal login of " + stUser + ": " + byStatus);
            if (terminal.LoggedIn && login[0] == 2)
            {
                foreach (int nKey in terminal.Objects.Keys.Where(k => k >> 8 >= 0x2010 && k >> 8 <= 0x2040).ToList())
                    terminal.Objects.Remove(nKey);
                terminal.Objects[ProjectHeader] = new byte[64];
                Console.WriteLine("Safety project deleted");
            }
            byte[] result = new byte[64];
            result[44] = byStatus;
            return result;
        }

        private string UserManagementService(int nCommand, Dictionary<int, byte[]> tags)
        {
            if (nCommand == 1)
                return Reply(UserManagementGroup, nCommand, Tag(1, ResultOk), Tag(2, Encoding.UTF8.GetBytes(string.Join("\n", _userManagement.Concat(_permissions.Select(p => "P\t" + p.Key + "\t" + p.Value))))));
            string[] entry = tags.ContainsKey(2) ? Encoding.UTF8.GetString(tags[2]).Split('\t') : new string[0];
            if (nCommand != 2 || entry.Length != 4 || !_userManagement.Contains("O\t" + entry[1]) || !_userManagement.Any(l => l.StartsWith("G\t" + entry[0] + "\t")))
                return Reply(UserManagementGroup, nCommand, Tag(1, ResultParameter), Tag(2, Encoding.UTF8.GetBytes("no such group or object")));
            _permissions[entry[0] + "\t" + entry[1]] = entry[2] + "\t" + entry[3];
            Console.WriteLine("Permissions of " + entry[0] + " on " + entry[1] + ": granted " + entry[2] + ", denied " + entry[3]);
            return Reply(UserManagementGroup, nCommand, Tag(1, ResultOk));
        }

        /// <summary>The runtime's licence services; a container is named by its handle (tag 1), data in tag 2.</summary>
        private string LicenseService(int nCommand, Dictionary<int, byte[]> tags)
        {
            if (nCommand == 1)
                return Reply(LicenseGroup, nCommand, Tag(1, ResultOk), Tag(2, Encoding.UTF8.GetBytes(string.Join("\n", _dongles.Select((d, i) => (i + 1) + "\t" + d.Replace('-', '\t'))))));
            byte[] handle;
            int nIndex = tags.TryGetValue(1, out handle) && handle.Length >= 4 ? BitConverter.ToInt32(handle, 0) - 1 : -1;
            if (nIndex < 0 || nIndex >= _dongles.Count)
                return Reply(LicenseGroup, nCommand, Tag(1, ResultParameter), Tag(2, Encoding.UTF8.GetBytes("no such container")));
            List<string[]> licenses = _licenses.Where(l => l[0] == _dongles[nIndex]).ToList();
            switch (nCommand)
            {
                case 2:
                    return Reply(LicenseGroup, nCommand, Tag(1, ResultOk), Tag(2, Encoding.UTF8.GetBytes(string.Join("\n", licenses.Select(l => string.Join("\t", l.Skip(1)))))));
                case 3:
                    byte[] codes;
                    tags.TryGetValue(2, out codes);
                    HashSet<string> firmCodes = new HashSet<string>(Enumerable.Range(0, (codes ?? new byte[0]).Length / 4).Select(i => BitConverter.ToUInt32(codes, 4 * i).ToString()));
                    string stContext = "CONTEXT " + _dongles[nIndex] + "\n" + string.Concat(licenses.Where(l => firmCodes.Contains(l[1])).Select(l => l[1] + "/" + l[2] + " " + l[3] + "\n"));
                    Console.WriteLine("Licence context of " + _dongles[nIndex] + " for " + string.Join(",", firmCodes));
                    return Reply(LicenseGroup, nCommand, Tag(1, ResultOk), Tag(2, Encoding.UTF8.GetBytes(stContext)), Tag(3, 0u));
                case 4:
                    Console.WriteLine("Licence update for " + _dongles[nIndex] + " refused");
                    return Reply(LicenseGroup, nCommand, Tag(1, ResultFailed), Tag(2, Encoding.UTF8.GetBytes("the update is not signed for container " + _dongles[nIndex])));
                default:
                    return "49 unknown command " + nCommand;
            }
        }

        private static string Reply(long lGroup, int nCommand, params string[] tags) => "0 " + (lGroup + 128) + " " + nCommand + string.Concat(tags.Select(t => " " + t));

        private static string Tag(int nTag, uint nValue) => Tag(nTag, BitConverter.GetBytes(nValue));

        private static string Tag(int nTag, byte[] data) => nTag + ":" + ToHex(data);

        private static uint PackVersion(string stVersion)
        {
            string[] parts = (stVersion + ".0.0.0").Split('.');
            return (uint.Parse(parts[0]) << 24) | (uint.Parse(parts[1]) << 16) | (uint.Parse(parts[2]) << 8) | uint.Parse(parts[3]);
        }

        private static string UnpackVersion(uint nVersion) => (nVersion >> 24) + "." + ((nVersion >> 16) & 0xFF) + "." + ((nVersion >> 8) & 0xFF) + "." + (nVersion & 0xFF);

        private static string ToHex(byte[] data) => data.Length == 0 ? "-" : BitConverter.ToString(data).Replace("-", "");

        private static byte[] FromHex(string st)
        {
            if (st == "-") return new byte[0];
            return Enumerable.Range(0, st.Length / 2).Select(i => Convert.ToByte(st.Substring(2 * i, 2), 16)).ToArray();
        }
    }
}
