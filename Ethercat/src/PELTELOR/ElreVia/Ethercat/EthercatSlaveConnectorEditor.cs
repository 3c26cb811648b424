using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceEditor;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.Ethercat
{
    /// <summary>Makes the editor of an EtherCAT slave's connector (module type 65, below a master).</summary>
    [TypeGuid("{6B1E2C0A-7D35-4E0F-9C8B-2F4A61D3E805}")]
    public class EthercatSlaveConnectorEditorFactory : IConnectorEditorFactory
    {
        public int GetMatch(IDeviceObject deviceObject, IConnector connector)
        {
            // above the communication editor (100) for the connector, whose pages the slave's editor embeds
            return connector.ModuleType == ETCConstants.SLAVE_TYPE && connector.ConnectorRole == ConnectorRole.Child ? 101 : -1;
        }

        /// <summary>The slave's editor, with the pages of the editor that another factory makes for the connector (its log page).</summary>
        public IConnectorEditor Create(IDeviceObject deviceObject, IConnector connector, HideParameterDelegate paramFilter)
        {
            ComponentManager cm = ComponentManager.Singleton;
            IConnectorEditorFactory other = cm.GetTypeGuids(typeof(IConnectorEditorFactory)).Select(g => cm.CreateInstance<IConnectorEditorFactory>(g))
                .Where(f => !(f is EthercatSlaveConnectorEditorFactory)).OrderByDescending(f => f.GetMatch(deviceObject, connector)).FirstOrDefault();
            return new EthercatSlaveConnectorEditor(other != null && other.GetMatch(deviceObject, connector) >= 0 ? other.Create(deviceObject, connector, paramFilter) : null);
        }
    }

    /// <summary>The pages of a slave's connector: the slave page beside the parameters.</summary>
    public class EthercatSlaveConnectorEditor : IConnectorEditor, IDisposable
    {
        private readonly EthercatSlaveEditorPage _page = new EthercatSlaveEditorPage();
        private readonly StartupParametersPage _startup = new StartupParametersPage();
        private readonly IConnectorEditor _other;

        internal EthercatSlaveConnectorEditor(IConnectorEditor other)
        {
            _other = other;
        }

        public int ConnectorId { get; set; }

        public IConnectorEditorFrame ConnectorEditorFrame { get; set; }

        public bool HideGenericEditor => false;

        public HideParameterDelegate GetParameterFilter() => null;

        public IEditorPage[] Pages => new IEditorPage[] { _page, _startup }.Concat(_other?.Pages ?? new IEditorPage[0]).ToArray();

        /// <summary>What the slave's description says beyond its parameters.</summary>
        internal XmlHelper XmlHelper { get; private set; }

        /// <summary>Whether an application of the slave's controller is logged in.</summary>
        internal bool IsOnline => SystemInstances.OnlineMgr != null && ControllerObjects(GetHost()).Any(g => SystemInstances.OnlineMgr.GetApplication(g) != null);

        public void Reload()
        {
            IDeviceObject device = ConnectorEditorFrame.GetAssociatedDeviceObject(false);
            XmlHelper = new XmlHelper(device.Attributes[XmlHelper.ATTRIBUTE] ?? string.Empty);
            _page.Editor = this;
            _page.ConnectorEditorFrame = ConnectorEditorFrame;
            _page.ConnectorId = ConnectorId;
            _page.ShowPage();
            _startup.Frame = ConnectorEditorFrame;
            _startup.ConnectorId = ConnectorId;
            _startup.Reload();
            if (_other != null)
            {
                _other.ConnectorId = ConnectorId;
                _other.ConnectorEditorFrame = ConnectorEditorFrame;
                _other.Reload();
            }
        }

        public void Save(bool bCommit)
        {
            _page.Save(bCommit);
            _other?.Save(bCommit);
        }

        /// <summary>The bus connector of the slave's master.</summary>
        internal IConnector GetConnectorMaster()
        {
            IMetaObject mo = ConnectorEditorFrame.GetAssociatedDeviceObject(false).MetaObject;
            return ETCHelper.GetConnectorMaster(mo.ObjectGuid, mo.ProjectHandle);
        }

        /// <summary>The controller that the slave stands below (the top device).</summary>
        internal IMetaObject GetHost()
        {
            IMetaObject mo = ConnectorEditorFrame.GetAssociatedDeviceObject(false).MetaObject;
            IMetaObjectStub top = SystemInstances.ObjectMgr.GetMetaObjectStub(mo.ProjectHandle, mo.ObjectGuid);
            while (top.ParentObjectGuid != Guid.Empty)
                top = SystemInstances.ObjectMgr.GetMetaObjectStub(mo.ProjectHandle, top.ParentObjectGuid);
            return SystemInstances.ObjectMgr.GetObjectToRead(mo.ProjectHandle, top.ObjectGuid);
        }

        private static IEnumerable<Guid> ControllerObjects(IMetaObject host)
        {
            Stack<Guid> pending = new Stack<Guid>(new[] { host.ObjectGuid });
            while (pending.Count > 0)
            {
                Guid guid = pending.Pop();
                yield return guid;
                foreach (Guid sub in SystemInstances.ObjectMgr.GetMetaObjectStub(host.ProjectHandle, guid).SubObjectGuids)
                    pending.Push(sub);
            }
        }

        public void Dispose()
        {
            _page.ConnectorEditorFrame = null;
            _page.Dispose();
            _startup.Dispose();
            (_other as IDisposable)?.Dispose();
        }
    }

    /// <summary>
    /// The parts of a slave's ESI device that its description keeps as they are (the attribute
    /// ATTRIBUTE: the elements Sm, Dc, Mailbox, Info ...): its distributed clock modes, whether it
    /// speaks CANopen over EtherCAT and how it can be identified.
    /// </summary>
    internal class XmlHelper
    {
        public const string ATTRIBUTE = "EtherCATInfo";

        private readonly XmlElement _device;

        public XmlHelper(string stElements)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<Device>" + stElements + "</Device>");
            _device = doc.DocumentElement;
            foreach (XmlElement opMode in _device.SelectNodes("Dc/OpMode"))
                DistributedClockSettings.Add(new DistributedClockItem(opMode));
        }

        public List<DistributedClockItem> DistributedClockSettings { get; } = new List<DistributedClockItem>();

        public bool HasDistributedClock() => DistributedClockSettings.Count > 0;

        public bool HasCanOpen() => _device.SelectSingleNode("Mailbox/CoE") != null;

        public bool HasIdentificationReg134 => _device.SelectSingleNode("Info/IdentificationReg134") != null;

        /// <summary>The register that identifies the slave ("#x1234"), empty for none.</summary>
        public string IdentificationAdo => _device.SelectSingleNode("Info/IdentificationAdo")?.InnerText.Trim() ?? string.Empty;
    }

    /// <summary>
    /// A distributed clock mode of a slave (an OpMode of its ESI): its activation (AssignActivate:
    /// 0x100 cyclic operation, 0x200 Sync0, 0x400 Sync1, the low byte the cyclic unit control),
    /// the Sync0 and Sync1 cycle times in ns or their factors of the bus cycle, the shift times, and
    /// the PDOs that it assigns to sync managers.
    /// </summary>
    public class DistributedClockItem
    {
        public string stDescription;
        public bool bDCEnabled;
        public bool bSync0Enabled;
        public bool bSync1Enabled;
        public byte byCyclicUnitControl;
        public int iSync0Factor;
        public int iCycleTimeSync0Factor;
        public bool bSync0FactorSpecified;
        public int iSync1Factor;
        public int iCycleTimeSync1Factor;
        public bool bSync1FactorSpecified;
        public int iShiftTimeSync0;
        public int iShiftTimeSync0Factor;
        public bool bShiftTime0FactorSpecified;
        public int iShiftTimeSync1;
        public int iShiftTimeSync1Factor;
        public bool bShiftTime1FactorSpecified;
        public List<DistributedClockSm> liSm = new List<DistributedClockSm>();

        internal DistributedClockItem(XmlElement opMode)
        {
            stDescription = (opMode["Desc"] ?? opMode["Name"])?.InnerText.Trim() ?? string.Empty;
            uint uiAssign = SyncManager.EsiNumber(opMode["AssignActivate"]?.InnerText.Trim());
            bDCEnabled = (uiAssign & 0x100) != 0;
            bSync0Enabled = (uiAssign & 0x200) != 0;
            bSync1Enabled = (uiAssign & 0x400) != 0;
            byCyclicUnitControl = (byte)uiAssign;
            Read(opMode["CycleTimeSync0"], out iSync0Factor, out iCycleTimeSync0Factor, out bSync0FactorSpecified);
            Read(opMode["CycleTimeSync1"], out iSync1Factor, out iCycleTimeSync1Factor, out bSync1FactorSpecified);
            Read(opMode["ShiftTimeSync0"], out iShiftTimeSync0, out iShiftTimeSync0Factor, out bShiftTime0FactorSpecified);
            Read(opMode["ShiftTimeSync1"], out iShiftTimeSync1, out iShiftTimeSync1Factor, out bShiftTime1FactorSpecified);
            foreach (XmlElement sm in opMode.SelectNodes("Sm"))
            {
                DistributedClockSm dcSm = new DistributedClockSm { iNo = (int)SyncManager.EsiNumber(sm.GetAttribute("No")) };
                foreach (XmlElement pdo in sm.SelectNodes("Pdo"))
                    dcSm.liSmPdo.Add(new DistributedClockSmPdo { iPdo = SyncManager.EsiNumber(pdo.InnerText.Trim()), iPdoOsFac = pdo.HasAttribute("OSFac") ? int.Parse(pdo.GetAttribute("OSFac")) : -1 });
                liSm.Add(dcSm);
            }
        }

        /// <summary>A time in ns (the element's text) and its factor (the attribute Factor), where given.</summary>
        private static void Read(XmlElement time, out int iTime, out int iFactor, out bool bFactorSpecified)
        {
            iTime = time == null ? 0 : (int)SyncManager.EsiNumber(time.InnerText.Trim());
            bFactorSpecified = time != null && time.HasAttribute("Factor");
            iFactor = bFactorSpecified ? int.Parse(time.GetAttribute("Factor")) : 0;
        }
    }

    /// <summary>A sync manager of a distributed clock mode and the PDOs that the mode puts in it.</summary>
    public class DistributedClockSm
    {
        public int iNo;
        public List<DistributedClockSmPdo> liSmPdo = new List<DistributedClockSmPdo>();
    }

    /// <summary>A PDO (its index) that a distributed clock mode assigns, with its oversampling factor (-1: none, the PDO alone).</summary>
    public class DistributedClockSmPdo
    {
        public long iPdo;
        public int iPdoOsFac;
    }

    /// <summary>A factor of the bus cycle time that a sync signal's cycle can take: positive multiplies, negative divides; shown as its text.</summary>
    public class IDistributedClockFactor : IComparable<IDistributedClockFactor>
    {
        public IDistributedClockFactor(int iFactor, string stText)
        {
            Factor = iFactor;
            Text = stText;
        }

        public int Factor { get; }

        public string Text { get; }

        private double Multiplier => Factor >= 0 ? Factor : -1.0 / Factor;

        /// <summary>The longest cycle first.</summary>
        public int CompareTo(IDistributedClockFactor other) => other.Multiplier.CompareTo(Multiplier);

        public override bool Equals(object obj) => obj is IDistributedClockFactor other && other.Text == Text;

        public override int GetHashCode() => Text.GetHashCode();

        public override string ToString() => Text;
    }
}
