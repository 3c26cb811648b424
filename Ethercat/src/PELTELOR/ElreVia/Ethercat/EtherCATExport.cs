namespace PELTELOR.ElreVia.Ethercat
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Text.RegularExpressions;
	using System.Xml;

	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.DeviceObject;

	/// <summary>
	/// Exports the bus of an EtherCAT master as an EtherCAT configuration (XML): each slave in
	/// the order of the bus with its identification, addresses, sync managers, process data
	/// objects, startup parameters and FMMUs, and the process image: the slaves' inputs and outputs with their bit
	/// offsets. Each slave's data lies byte-aligned in the image after the previous slave's; with
	/// auto-configuration (bit 0 of the master's ETC_AUTOCONFIG) the entries follow one another
	/// (a channel given a manual IEC address moves its slave's start there), otherwise they are
	/// laid out through the slave's FMMUs.
	/// </summary>
	public partial class EtherCATExportXML
	{
		/// <summary>Logical start address of the input and of the output image.</summary>
		internal const uint IMAGE_START = 0x01000000;

		private bool _bCycleTimesInParams = false;
		private bool _bUseCycleTimes = false;
		private bool _bMessagesPerTask = false;
		private IEnumerable<IIOTaskUsage> _liTasks = null;
		private Guid _guidBusTask = Guid.Empty;
		private readonly Dictionary<Guid, int> _dictTasks = new Dictionary<Guid, int>();
		private int _iInputOffset;
		private int _iOutputOffset;
		private int _iInputStartOffset;
		private int _iOutputStartOffset;
		private bool _bFirstInputSet;
		private bool _bFirstOutputSet;
		private bool _bAutoConfig;
		private bool _bIgnoreManualAdress = false;
		private bool _bMasterUseLRW = false;
		private bool _bIncludeFillBitsInENI = false;
		private uint _uiImageInStartAddress = IMAGE_START;
		private uint _uiImageOutStartAddress = IMAGE_START;

		/// <summary>Writes the configuration of the master's bus into the file.</summary>
		public void Export(IDeviceObject master, string stFile)
		{
			IConnector bus = master.Connectors.Cast<IConnector>().FirstOrDefault(c => c.ModuleType == ETCConstants.ETCMASTER_MODULETYPE && c.ConnectorRole == ConnectorRole.Parent);
			if (bus == null)
				throw new ArgumentException("'" + master.MetaObject.Name + "' is no EtherCAT master.");
			int nAutoConfig = 0;
			if (bus.HostParameterSet.Contains(ETCConstants.ETC_AUTOCONFIG))
				int.TryParse(bus.HostParameterSet.GetParameter(ETCConstants.ETC_AUTOCONFIG).Value, out nAutoConfig);
			_bAutoConfig = (nAutoConfig & 1) != 0;

			XmlDocument doc = new XmlDocument();
			XmlElement config = Add(Add(doc, "EtherCATConfig"), "Config");
			XmlElement masterInfo = Add(Add(config, "Master"), "Info");
			Add(masterInfo, "Name", master.MetaObject.Name);
			if (bus.HostParameterSet.Contains(ETCConstants.ETC_MASTER_CYCLETIME))
				Add(masterInfo, "CycleTime", bus.HostParameterSet.GetParameter(ETCConstants.ETC_MASTER_CYCLETIME).Value);

			List<EthercatSlaveData> slaves = new List<EthercatSlaveData>();
			uint uiInputBytes = 0, uiOutputBytes = 0;
			int nPosition = 0;
			foreach (Guid guid in ETCHelper.SlavesBelow(master.MetaObject.ObjectGuid, master.MetaObject.ProjectHandle))
			{
				IDeviceObject device = (IDeviceObject)SystemInstances.ObjectMgr.GetObjectToRead(master.MetaObject.ProjectHandle, guid).Object;
				IConnector con = device.Connectors.Cast<IConnector>().First(c => c.ModuleType == ETCConstants.SLAVE_TYPE && c.ConnectorRole == ConnectorRole.Child);
				EthercatSlaveData slave = new EthercatSlaveData { stName = device.MetaObject.Name, device = device, iPosition = nPosition };
				slave.usPhysAddr = (ushort)(_bAutoConfig || !con.HostParameterSet.Contains(ETCConstants.ETC_PHYSADRPARAADR) ? 1001 + nPosition : ushort.Parse(con.HostParameterSet.GetParameter(ETCConstants.ETC_PHYSADRPARAADR).Value));
				nPosition++;
				ArrayList pdos = new ArrayList();
				new LoadSavePDOData().LoadDataFromConfig(pdos, con);
				slave.pdoitems.AddRange(pdos.Cast<PDOITEM>());
				slave.syncs = SyncManager.GetSyncManagersFromDevice(con);

				int iInputBits = ChannelBits(con, ETCConstants.ETC_MAPNUMBEROFINPUTS, ETCConstants.ETC_INP);
				int iOutputBits = ChannelBits(con, ETCConstants.ETC_MAPNUMBEROFOUTPUTS, ETCConstants.ETC_OUT);
				List<ETCStructMMUChannel> fmmus = new List<ETCStructMMUChannel>();
				if (iOutputBits > 0)
					fmmus.Add(Fmmu(_uiImageOutStartAddress + uiOutputBytes, iOutputBits, slave.syncs, 1, 2));
				if (iInputBits > 0)
					fmmus.Add(Fmmu(_uiImageInStartAddress + uiInputBytes, iInputBits, slave.syncs, 0, 1));
				slave.fmmus = fmmus.Where(f => !CheckSkipFMMU(f, slave.syncs)).ToArray();

				int iInputBitSize = 0, iOutputBitSize = 0;
				_iInputOffset = (int)uiInputBytes * 8;
				_iOutputOffset = (int)uiOutputBytes * 8;
				CollectIoChannels(con, slave, slave.fmmus, false, ref iInputBitSize, ref iOutputBitSize);
				uiInputBytes = (uint)Math.Max(uiInputBytes * 8 + iInputBits, _iInputOffset + iInputBitSize + 7) / 8;
				uiOutputBytes = (uint)Math.Max(uiOutputBytes * 8 + iOutputBits, _iOutputOffset + iOutputBitSize + 7) / 8;
				slaves.Add(slave);
				WriteSlave(config, con, slave);
			}

			XmlElement image = Add(config, "ProcessImage");
			WriteImage(Add(image, "Inputs"), uiInputBytes, slaves.SelectMany(s => s.Inputs.Values));
			WriteImage(Add(image, "Outputs"), uiOutputBytes, slaves.SelectMany(s => s.Outputs.Values));
			doc.Save(stFile);
		}

		/// <summary>The bits of a slave's channels of one direction, the byte-sized ones byte-aligned as CollectIoChannels places them.</summary>
		private static int ChannelBits(IConnector con, int nCountId, int nFirst)
		{
			int nCount = 0;
			if (con.HostParameterSet.Contains(nCountId))
				int.TryParse(con.HostParameterSet.GetParameter(nCountId).Value, out nCount);
			int iBits = 0;
			for (int i = 1; i <= nCount; i++)
			{
				if (!con.HostParameterSet.Contains(nFirst + i))
					continue;
				int iSize = (int)((IDataElement)con.HostParameterSet.GetParameter(nFirst + i)).GetBitSize();
				if (iSize % 8 == 0)
					iBits = (iBits + 7) / 8 * 8;
				iBits += iSize;
			}
			return iBits;
		}

		/// <summary>An FMMU that maps the bits at the logical address onto the first sync manager of the type (access 1 read, 2 write).</summary>
		private static ETCStructMMUChannel Fmmu(uint uiLogical, int iBits, ETCStructSyncChannel[] syncs, byte bySyncType, byte byAccess)
		{
			ETCStructSyncChannel sync = syncs.FirstOrDefault(s => s.byType == bySyncType);
			return new ETCStructMMUChannel
			{
				dwGlobStartAdr = uiLogical,
				uiLength = (uint)(iBits + 7) / 8,
				byStartBit = 0,
				byEndBit = (byte)((iBits - 1) % 8),
				uiPhysStartAdr = sync?.uiPhysStartAdr ?? 0,
				byAccess = byAccess,
			};
		}

		/// <summary>The bit of an IEC address ("%IX2.3" bit 19, "%QB4" bit 32, "%IW1" bit 16); 0 for none.</summary>
		internal static int GetIecBitAdress(string stAddress)
		{
			Match m = Regex.Match(stAddress ?? string.Empty, @"^%[IQM]([XBWDL]?)(\d+)(?:\.(\d+))?$", RegexOptions.IgnoreCase);
			if (!m.Success)
				return 0;
			int nSize = "XBWDL".IndexOf(m.Groups[1].Value.ToUpperInvariant().PadLeft(1, 'X'));
			int nIndex = int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture);
			if (nSize == 0)
				return m.Groups[3].Success ? nIndex * 8 + int.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture) : nIndex;
			return nIndex * 8 * (1 << (nSize - 1));
		}

		private void WriteSlave(XmlElement config, IConnector con, EthercatSlaveData slave)
		{
			XmlElement e = Add(config, "Slave");
			XmlElement info = Add(e, "Info");
			Add(info, "Name", slave.stName);
			Add(info, "PhysAddr", slave.usPhysAddr.ToString(CultureInfo.InvariantCulture));
			Add(info, "AutoIncAddr", (-slave.iPosition).ToString(CultureInfo.InvariantCulture));
			string[] id = slave.device.DeviceIdentification.Id.Split(' ', '_');
			Add(info, "VendorId", Convert.ToUInt32(id[0], 16).ToString(CultureInfo.InvariantCulture));
			Add(info, "ProductCode", Convert.ToUInt32(id.Length > 1 ? id[1] : "0", 16).ToString(CultureInfo.InvariantCulture));
			string stVersion = slave.device.DeviceIdentification.Version ?? string.Empty;
			if (stVersion.StartsWith(ETCConstants.REVISIONSTART))
				Add(info, "RevisionNo", Convert.ToUInt32(stVersion.Substring(ETCConstants.REVISIONSTART.Length), 16).ToString(CultureInfo.InvariantCulture));
			XmlElement data = Add(e, "ProcessData");
			for (int i = 0; i < slave.syncs.Length; i++)
			{
				XmlElement sm = Add(data, "Sm" + i);
				sm.SetAttribute("Type", slave.syncs[i].byType == 1 ? "Outputs" : slave.syncs[i].byType == 0 ? "Inputs" : "Mailbox");
				Add(sm, "StartAddress", slave.syncs[i].uiPhysStartAdr.ToString(CultureInfo.InvariantCulture));
				foreach (PDOITEM pdo in slave.pdoitems.Where(p => p.iSm == i))
					Add(sm, "Pdo", pdo.uiIndex.ToString(CultureInfo.InvariantCulture));
			}
			foreach (PDOITEM pdo in slave.pdoitems)
			{
				XmlElement p = Add(data, pdo.Type == PDOTYPE.RX ? "RxPdo" : "TxPdo");
				if (pdo.iSm >= 0)
					p.SetAttribute("Sm", pdo.iSm.ToString(CultureInfo.InvariantCulture));
				Add(p, "Index", "#x" + pdo.uiIndex.ToString("x4"));
				Add(p, "Name", pdo.sName);
				foreach (PDOITEMENTRY entry in pdo.Entry)
				{
					XmlElement en = Add(p, "Entry");
					Add(en, "Index", "#x" + entry.uiIndex.ToString("x4"));
					Add(en, "SubIndex", entry.usSubIndex.ToString(CultureInfo.InvariantCulture));
					Add(en, "BitLen", entry.uiSize.ToString(CultureInfo.InvariantCulture));
					Add(en, "Name", entry.sName);
					Add(en, "DataType", entry.sDataType);
				}
			}
			// the startup parameters, as the master writes them into the slave over CoE
			XmlElement initCmds = null;
			for (uint n = 0; con.HostParameterSet.Contains(ETCConstants.ETC_STARTUP + n); n++)
			{
				SDOITEM item = SDOITEM.Parse(con.HostParameterSet.GetParameter(ETCConstants.ETC_STARTUP + n).Value, n + 1);
				XmlElement cmd = Add(initCmds ?? (initCmds = Add(Add(Add(e, "Mailbox"), "CoE"), "InitCmds")), "InitCmd");
				foreach (string stTransition in item.sTransition.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
					Add(cmd, "Transition", stTransition);
				Add(cmd, "Index", item.uiIndex.ToString(CultureInfo.InvariantCulture));
				Add(cmd, "SubIndex", item.usSubIndex.ToString(CultureInfo.InvariantCulture));
				Add(cmd, "Data", XMLFileHelper.ConvertSDOValueToConfig(item));
				Add(cmd, "Comment", item.sComment);
			}
			foreach (ETCStructMMUChannel fmmu in slave.fmmus)
			{
				XmlElement f = Add(e, "Fmmu");
				f.SetAttribute("Type", fmmu.byAccess == 1 ? "Inputs" : "Outputs");
				Add(f, "LogStartAddr", fmmu.dwGlobStartAdr.ToString(CultureInfo.InvariantCulture));
				Add(f, "Length", fmmu.uiLength.ToString(CultureInfo.InvariantCulture));
				Add(f, "LogStartBit", fmmu.byStartBit.ToString(CultureInfo.InvariantCulture));
				Add(f, "LogEndBit", fmmu.byEndBit.ToString(CultureInfo.InvariantCulture));
				Add(f, "PhysStartAddr", fmmu.uiPhysStartAdr.ToString(CultureInfo.InvariantCulture));
			}
		}

		private static void WriteImage(XmlElement e, uint uiBytes, IEnumerable<EthercatInOutput> variables)
		{
			Add(e, "ByteSize", uiBytes.ToString(CultureInfo.InvariantCulture));
			foreach (EthercatInOutput v in variables.OrderBy(v => v.iBitOffs))
			{
				XmlElement variable = Add(e, "Variable");
				Add(variable, "Name", v.stName);
				Add(variable, "DataType", v.stDataType);
				Add(variable, "BitSize", v.iBitSize.ToString(CultureInfo.InvariantCulture));
				Add(variable, "BitOffs", v.iBitOffs.ToString(CultureInfo.InvariantCulture));
			}
		}

		private static XmlElement Add(XmlNode parent, string stName, string stText = null)
		{
			XmlDocument doc = parent as XmlDocument ?? parent.OwnerDocument;
			XmlElement e = (XmlElement)parent.AppendChild(doc.CreateElement(stName));
			if (stText != null)
				e.InnerText = stText;
			return e;
		}
	}

	/// <summary>What the export collects of a slave: its PDOs, sync managers, FMMUs and the variables of its inputs and outputs.</summary>
	internal class EthercatSlaveData
	{
		public string stName;
		public IDeviceObject device;
		public int iPosition;
		public ushort usPhysAddr;
		public bool bIsModularSlave;
		public List<PDOITEM> pdoitems = new List<PDOITEM>();
		public ETCStructSyncChannel[] syncs;
		public ETCStructMMUChannel[] fmmus;
		public Dictionary<Guid, List<ETCStructMMUChannel>> dictCyclicFmmu = new Dictionary<Guid, List<ETCStructMMUChannel>>();
		public Dictionary<string, EthercatInOutput> Inputs = new Dictionary<string, EthercatInOutput>();
		public Dictionary<string, EthercatInOutput> Outputs = new Dictionary<string, EthercatInOutput>();
	}

	/// <summary>A variable of the process image: its name, type, size and offset in bits.</summary>
	internal class EthercatInOutput
	{
		public string stName;
		public string stDataType;
		public int iBitSize;
		public int iBitOffs;

		public string Key => stName;
	}

	/// <summary>An FMMU: maps a logical address range (bits byStartBit of the first to byEndBit of the last byte) onto a sync manager's physical address; access 1 read, 2 write.</summary>
	internal class ETCStructMMUChannel
	{
		public uint dwGlobStartAdr;
		public uint uiLength;
		public byte byStartBit;
		public byte byEndBit;
		public uint uiPhysStartAdr;
		public byte byAccess;
	}
}
