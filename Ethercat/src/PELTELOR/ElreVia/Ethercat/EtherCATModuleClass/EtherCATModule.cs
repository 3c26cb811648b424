using System.Xml.Serialization;
using PELTELOR.ElreVia.Ethercat.EtherCATInfoClass;

namespace PELTELOR.ElreVia.Ethercat.EtherCATModuleClass
{
    /// <summary>
    /// An EtherCAT module file (root element EtherCATModule): the vendor and the modules that plug
    /// into modular slaves. The modules of an EtherCATInfo file have the same form.
    /// </summary>
    [XmlRoot("EtherCATModule", Namespace = "")]
    public class EtherCATModule
    {
        public VendorType Vendor;

        [XmlArrayItem("Module")]
        public ModuleType[] Modules;
    }

    public class ModuleType
    {
        public ModuleTypeType Type;

        [XmlElement("Name")]
        public NameType[] Name;

        [XmlElement("RxPdo")]
        public PdoType[] RxPdo;

        [XmlElement("TxPdo")]
        public PdoType[] TxPdo;

        /// <summary>The module's icon: a bitmap in hex (ImageData16x14) or the name of an image file.</summary>
        [XmlElement("ImageData16x14", typeof(byte[]), DataType = "hexBinary")]
        [XmlElement("ImageFile16x14", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public object Item;

        [XmlIgnore]
        public ItemChoiceType1 ItemElementName;
    }

    /// <summary>The module's name (its text) and its identification.</summary>
    public class ModuleTypeType
    {
        [XmlAttribute]
        public string ModuleIdent;

        [XmlText]
        public string Value;
    }

    [XmlType(IncludeInSchema = false)]
    public enum ItemChoiceType1
    {
        ImageData16x14,
        ImageFile16x14,
    }
}
