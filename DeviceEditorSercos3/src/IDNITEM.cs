namespace PELTELOR.ElreVia.DeviceEditorSercos3
{
    /// <summary>
    /// A Sercos IDN as the device describes it, or as a startup parameter it is configured: its
    /// identity, name, type (ulSize in bits from the device, in bytes for a configured item), value,
    /// limits, Sercos attribute and the phases it may be written in.
    /// </summary>
    public class IDNITEM
    {
        public EIDN EIDN;
        public string stName = string.Empty;
        public string stDataType = string.Empty;
        public string stListType = string.Empty;
        public string stValue = string.Empty;
        public string stDefault = string.Empty;
        public string stDataMask = string.Empty;
        public string stMinimum = string.Empty;
        public string stMaximum = string.Empty;
        public string stDimension = string.Empty;
        public uint ulSize;
        public uint ulSercosAttribute;
        public bool bIsWritable;
        public bool bIsMappable;
        public bool bIsList;
        public bool bPhase2Writeable;
        public bool bPhase3Writeable;
        public bool bPhase4Writeable;
        public bool bAfterModuleParams;
        public IDNCOMMAND command;
    }
}
