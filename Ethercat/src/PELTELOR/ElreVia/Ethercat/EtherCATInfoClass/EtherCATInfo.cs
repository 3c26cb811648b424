using System.Xml.Serialization;

namespace PELTELOR.ElreVia.Ethercat.EtherCATInfoClass
{
    /// <summary>
    /// An EtherCAT slave information file (ESI, root element EtherCATInfo) as far as the converter
    /// reads it: the vendor, the devices with their identification, names, process data and
    /// module slots, and the modules that plug into those slots.
    /// </summary>
    [XmlRoot("EtherCATInfo", Namespace = "")]
    public class EtherCATInfo
    {
        public VendorType Vendor;

        public EtherCATInfoDescriptions Descriptions;
    }

    public class VendorType
    {
        /// <summary>The vendor id, decimal or hex ("#x0EA1").</summary>
        public string Id;

        [XmlElement("Name")]
        public NameType[] Name;
    }

    public class EtherCATInfoDescriptions
    {
        [XmlArrayItem("Device")]
        public EtherCATInfoDescriptionsDevice[] Devices;

        [XmlArrayItem("Module")]
        public EtherCATModuleClass.ModuleType[] Modules;
    }

    public class EtherCATInfoDescriptionsDevice
    {
        public DeviceTypeType Type;

        [XmlElement("Name")]
        public NameType[] Name;

        [XmlElement("RxPdo")]
        public PdoType[] RxPdo;

        [XmlElement("TxPdo")]
        public PdoType[] TxPdo;

        [XmlArrayItem("Slot")]
        public SlotType[] Slots;

        /// <summary>The rest of the device (sync managers, distributed clock, mailbox, info), which the description keeps as it is.</summary>
        [XmlAnyElement]
        public System.Xml.XmlElement[] Other;
    }

    /// <summary>The device's order code (its text) and its identification.</summary>
    public class DeviceTypeType
    {
        [XmlAttribute]
        public string ProductCode;

        [XmlAttribute]
        public string RevisionNo;

        [XmlText]
        public string Value;
    }

    public class NameType
    {
        [XmlAttribute]
        public string LcId;

        [XmlText]
        public string Value;
    }

    /// <summary>A process data object: the device's inputs (TxPdo) or outputs (RxPdo).</summary>
    public class PdoType
    {
        /// <summary>The sync manager that the PDO is assigned to by default; none: not assigned.</summary>
        [XmlAttribute]
        public string Sm;

        public string Index;

        [XmlElement("Name")]
        public NameType[] Name;

        [XmlElement("Entry")]
        public PdoEntryType[] Entry;
    }

    public class PdoEntryType
    {
        /// <summary>The object index; 0 for a gap in the process data.</summary>
        public string Index;

        public string SubIndex;

        public int BitLen;

        [XmlElement("Name")]
        public NameType[] Name;

        public string DataType;
    }

    /// <summary>A module slot of a modular device and the modules (their ModuleIdent) that fit it.</summary>
    public class SlotType
    {
        [XmlElement("ModuleIdent")]
        public string[] ModuleIdent;
    }
}
