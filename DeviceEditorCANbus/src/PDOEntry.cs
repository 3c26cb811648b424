using System.Collections.Generic;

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
        public List<PDOMapping> pdomapping = new List<PDOMapping>();
    }
}
