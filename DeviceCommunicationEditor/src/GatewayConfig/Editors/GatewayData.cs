/*
 * Reads and changes the gateway's settings one component at a time, through a single settings
 * service on the gateway's online device. Execute sends a command with its strings as numbered
 * tags and throws unless the reply's status tag is 0. Read turns a component's reply text into a
 * case-insensitive key/value map, and Write and Delete change one key per call. The Load methods
 * rebuild the editor's objects from these maps, using defaults for missing values, and the Save
 * methods write an object's keys under its instance prefix. Each call is its own service round
 * trip, so when one fails, the keys written before it stay changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Online;

namespace PELTELOR.ElreVia.DeviceCommunicationEditor.GatewayConfig.Editors
{
	/// <summary>
	/// The gateway's configuration as its settings hold it, read and written over the gateway's own
	/// online device with the settings service (group 0x06: a component's settings as "Key=Value"
	/// lines (1), set a key (2), delete a key (3); tag 1 the component, tag 2 the key, tag 3 the value).
	/// Instances are numbered from 0 in their component: "Com.0.Name", "Itf.1.Port", "2.Subnet.0".
	/// </summary>
	internal class GatewayData
	{
		private const long SettingsGroup = 0x06;
		private const string ComponentManager = "ComponentManager", CmpCom = "CmpBlkDrvCom", CmpUdp = "CmpBlkDrvUdp", CmpShm = "CmpBlkDrvShm", CmpRouterName = "CmpRouter";
		private readonly IOnlineDevice5 _onlineDevice;

		internal GatewayData(IOnlineDevice5 onlineDevice)
		{
			_onlineDevice = onlineDevice;
		}

		internal bool IsConnected => _onlineDevice.IsConnected;

		internal void Connect() => _onlineDevice.SharedConnect(this);

		internal void Disconnect() => _onlineDevice.SharedDisconnect(this);

		#region Settings service

		/// <summary>
		/// The data strings go out as tags 1, 2, 3 in their order, UTF-8 encoded; Write, for
		/// example, sends component, key and value as tags 1 to 3. A reply without tag 1, or with a
		/// non-zero value in it, throws with a message that names data[0], which every caller
		/// passes as the component.
		/// </summary>
		private IServiceTagReader[] Execute(int nCommand, params string[] data)
		{
			ITaggedServiceWriter service = _onlineDevice.CreateService(SettingsGroup, nCommand);
			for (int i = 0; i < data.Length; i++)
				service.AddDataTag(i + 1, ContentAlignment.Align40).Write(Encoding.UTF8.GetBytes(data[i]));
			// Every reply tag is returned, not just the status, so that Read can look up the text
			// tag after the check.
			IServiceTagReader[] tags = _onlineDevice.ExecuteService(service).Cast<IServiceTagReader>().ToArray();
			IServiceTagReader result = tags.FirstOrDefault(t => t.TagId == 1);
			if (result == null || result.ReadUInt() != 0)
				throw new InvalidOperationException("The gateway refused to " + (nCommand == 1 ? "read" : "change") + " the settings of " + data[0] + ".");
			return tags;
		}

		private Dictionary<string, string> Read(string stComponent)
		{
			// Reply tag 2 holds the settings text; without it the component counts as having no
			// keys.
			IServiceTagReader text = Execute(1, stComponent).FirstOrDefault(t => t.TagId == 2);
			// Only lines with '=' count: the key is the text before the first '=' and the value is
			// everything after it, so "A=b=c" gives key "A" with value "b=c". A key that appears
			// twice, in any letter case, makes ToDictionary throw.
			return (text == null ? string.Empty : Encoding.UTF8.GetString(text.ReadBytes())).Split('\n').Where(l => l.Contains("="))
				.ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1), StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Convert.ToString turns numbers into text and a null value into an empty string, so a
		/// null property writes the key with an empty value instead of dropping it.
		/// </summary>
		private void Write(string stComponent, string stKey, object value) => Execute(2, stComponent, stKey, Convert.ToString(value));

		private void Delete(string stComponent, string stKey) => Execute(3, stComponent, stKey);

		/// <summary>Deletes every key of the component that starts with the prefix.</summary>
		private void DeleteAll(string stComponent, string stPrefix)
		{
			// Read returns a new dictionary, so deleting keys on the gateway doesn't change the
			// collection being enumerated. The prefixes passed end with a dot, so "Com.1." leaves
			// the keys of "Com.10." alone.
			foreach (string stKey in Read(stComponent).Keys.Where(k => k.StartsWith(stPrefix, StringComparison.OrdinalIgnoreCase)))
				Delete(stComponent, stKey);
		}

		/// <summary>The settings of each instance "Prefix.N.", N from 0 while the instance has a name.</summary>
		private static IEnumerable<Func<string, string>> Instances(Dictionary<string, string> settings, string stPrefix)
		{
			// Instances are counted by their Name key and the count stops at the first number
			// without one: with Com.0.Name and Com.2.Name but no Com.1.Name, only instance 0 comes
			// back. The sequence is lazy, and the index that Select passes alongside equals the
			// instance number because instances start at 0 without gaps.
			for (int i = 0; settings.ContainsKey(stPrefix + i + ".Name"); i++)
			{
				string stInstance = stPrefix + i + ".";
				// Each lookup gives null for a key the instance doesn't have, and the callers turn
				// that null into their defaults.
				yield return stKey => settings.TryGetValue(stInstance + stKey, out string stValue) ? stValue : null;
			}
		}

		/// <summary>
		/// Null, and any text that isn't a whole number, give the default.
		/// </summary>
		private static int Int(string stValue, int nDefault) => int.TryParse(stValue, out int n) ? n : nDefault;

		#endregion

		#region Load

		internal List<string> LoadComponents()
		{
			Dictionary<string, string> settings = Read(ComponentManager);
			List<string> components = new List<string>();
			// Positions start at 1 and stop at the first missing one, so components after a gap
			// are not listed.
			for (int i = 1; settings.TryGetValue("Component." + i, out string stComponent); i++)
				components.Add(stComponent);
			return components;
		}

		internal CmpRouter LoadRouter() => new CmpRouter { NumRouters = Int(Read(CmpRouterName).TryGetValue("NumRouters", out string st) ? st : null, 0) };

		internal List<CmpRouterInstance> LoadRouterInstances(int nRouters)
		{
			Dictionary<string, string> settings = Read(CmpRouterName);
			List<CmpRouterInstance> routers = new List<CmpRouterInstance>();
			for (int i = 0; i < nRouters; i++)
			{
				string stValue;
				// A missing name becomes the default text with the 1-based number, so index 0
				// gives "Router 1".
				CmpRouterInstance router = new CmpRouterInstance { InstanceNr = i, Name = settings.TryGetValue(i + ".Name", out stValue) ? stValue : string.Format(Res.DefaultRouterName, i + 1) };
				// An empty MainNet value counts as no main net and leaves MainNet unset.
				if (settings.TryGetValue(i + ".MainNet", out stValue) && stValue.Length > 0)
					router.MainNet = new BlockDriverReference(stValue);
				router.NumSubnets = Int(settings.TryGetValue(i + ".NumSubnets", out stValue) ? stValue : null, 0);
				// Subnet keys missing within the count are skipped, so SubnetInterfaces can hold
				// fewer entries than NumSubnets.
				for (int j = 0; j < router.NumSubnets; j++)
				{
					if (settings.TryGetValue(i + ".Subnet." + j, out stValue))
						router.SubnetInterfaces.Add(new BlockDriverReference(stValue));
				}
				routers.Add(router);
			}
			return routers;
		}

		internal List<ComPortDrv> LoadSimpleComPorts()
		{
			// Missing values fall back to port 1 and 115200 baud. EnableAutoAddressing is
			// Indeterminate when the key is absent, Checked for "1" and Unchecked for any other
			// value.
			return Instances(Read(CmpCom), "Com.").Select((setting, i) => new ComPortDrv
			{
				Name = setting("Name"),
				InstanceNr = i,
				ComPort = Int(setting("Port"), 1),
				Baudrate = Int(setting("Baudrate"), 115200),
				EnableAutoAddressing = setting("EnableAutoAddressing") == null ? CheckState.Indeterminate : setting("EnableAutoAddressing") == "1" ? CheckState.Checked : CheckState.Unchecked,
				LocalAddress = setting("LocalAddress")
			}).ToList();
		}

		internal List<UdpDrv> LoadUdpDrivers()
		{
			// A missing or non-numeric port becomes 1740.
			return Instances(Read(CmpUdp), "Itf.").Select((setting, i) => new UdpDrv { Name = setting("Name"), InstanceNr = i, Address = setting("Address"), Port = Int(setting("Port"), 1740) }).ToList();
		}

		internal List<ShmDrv> LoadShmDrivers()
		{
			return Instances(Read(CmpShm), "Itf.").Select((setting, i) => new ShmDrv { Name = setting("Name"), InstanceNr = i }).ToList();
		}

		#endregion

		#region Save

		/// <summary>Sets the component that the gateway loads at that position (from 1).</summary>
		internal void UpdateComponent(int nIndex, string stComponent) => Write(ComponentManager, "Component." + nIndex, stComponent);

		internal void DeleteComponent(int nIndex) => Delete(ComponentManager, "Component." + nIndex);

		internal void UpdateComPortInstance(int nIndex, ComPortDrv comPort)
		{
			string stInstance = "Com." + nIndex + ".";
			Write(CmpCom, stInstance + "Name", comPort.Name);
			Write(CmpCom, stInstance + "Port", comPort.ComPort);
			Write(CmpCom, stInstance + "Baudrate", comPort.Baudrate);
			// Indeterminate removes the key, so a later load reads it back as Indeterminate.
			// Unchecked writes 0, which loads as Unchecked because only "1" counts as checked.
			if (comPort.EnableAutoAddressing == CheckState.Indeterminate)
				Delete(CmpCom, stInstance + "EnableAutoAddressing");
			else
				Write(CmpCom, stInstance + "EnableAutoAddressing", comPort.EnableAutoAddressing == CheckState.Checked ? 1 : 0);
			Write(CmpCom, stInstance + "LocalAddress", comPort.LocalAddress);
			// The object takes the index it was just written under.
			comPort.InstanceNr = nIndex;
		}

		/// <summary>Drops the single COM port of the older settings, which stand without an instance ("Port", "Baudrate").</summary>
		internal void DeleteLegacyComPortInstance()
		{
			// Every key outside the "Com." instances goes, such as a bare "Port" or "Baudrate".
			foreach (string stKey in Read(CmpCom).Keys.Where(k => !k.StartsWith("Com.", StringComparison.OrdinalIgnoreCase)))
				Delete(CmpCom, stKey);
		}

		internal void DeleteComPortInstance(int nIndex) => DeleteAll(CmpCom, "Com." + nIndex + ".");

		internal void UpdateUdpDriverInstance(int nIndex, UdpDrv udpDrv)
		{
			Write(CmpUdp, "Itf." + nIndex + ".Name", udpDrv.Name);
			Write(CmpUdp, "Itf." + nIndex + ".Address", udpDrv.Address);
			Write(CmpUdp, "Itf." + nIndex + ".Port", udpDrv.Port);
			udpDrv.InstanceNr = nIndex;
		}

		internal void DeleteUdpDriverInstance(int nIndex) => DeleteAll(CmpUdp, "Itf." + nIndex + ".");

		internal void UpdateShmDriverInstance(int nIndex, ShmDrv shmDrv)
		{
			Write(CmpShm, "Itf." + nIndex + ".Name", shmDrv.Name);
			shmDrv.InstanceNr = nIndex;
		}

		internal void DeleteShmDriverInstance(int nIndex) => DeleteAll(CmpShm, "Itf." + nIndex + ".");

		internal void UpdateRouter(CmpRouter router) => UpdateRouterCounter(router.NumRouters);

		internal void UpdateRouterCounter(int nRouters) => Write(CmpRouterName, "NumRouters", nRouters);

		/// <summary>Replaces the router at that index: the settings of the router that stood there before go.</summary>
		internal void UpdateRouterInstance(int nIndex, CmpRouterInstance router)
		{
			// Every key under "N." is deleted first, NumSubnets and the subnet keys included, and
			// this method writes back only the name and the main net.
			DeleteRouterInstance(nIndex);
			Write(CmpRouterName, nIndex + ".Name", router.Name);
			// A router without a main net has the key removed, which load reads back as no main
			// net.
			if (router.MainNet == null)
				Delete(CmpRouterName, nIndex + ".MainNet");
			else
				Write(CmpRouterName, nIndex + ".MainNet", router.MainNet.Name);
			router.InstanceNr = nIndex;
		}

		internal void AddSubnetToRouter(int nRouter, int nSubnet, string stDriver) => Write(CmpRouterName, nRouter + ".Subnet." + nSubnet, stDriver);

		internal void RemoveSubnetFromRouter(int nRouter, int nSubnet) => Delete(CmpRouterName, nRouter + ".Subnet." + nSubnet);

		internal void UpdateSubnetCounter(int nRouter, int nSubnets) => Write(CmpRouterName, nRouter + ".NumSubnets", nSubnets);

		/// <summary>
		/// The trailing dot keeps router 1's delete away from keys such as "10.Name".
		/// </summary>
		internal void DeleteRouterInstance(int nIndex) => DeleteAll(CmpRouterName, nIndex + ".");

		#endregion
	}
}
