using System.Collections;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    public class PDOEntry
    {
        public PDOData pdodata;
        public string stGenericCobID;
        public string stEDSCOBIDDefault;
        public uint uiPDOIndex;
        public uint uiNumberOfPdoMapping;
        public bool bReadOnly;
        public bool bMappingReadOnly;
        public string stDeviceName;
        public ushort usNodeId;
        public uint uiSuggestedCobID;
        /// <summary>
        /// Created empty so callers can add mapping entries without a null check.
        /// </summary>
        public ArrayList pdomapping = new ArrayList();
    }
}
