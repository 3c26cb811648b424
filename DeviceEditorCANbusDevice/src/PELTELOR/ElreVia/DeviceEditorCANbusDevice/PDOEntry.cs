/*
 * Plain data holders describing a PDO: its communication settings, its list of mapped objects and
 * its identifying numbers. Only PDOEntry computes anything, the total length of its mappings.
 */
namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    public class PDOMapping
    {
        public uint uiIndex;
        public ushort usSubIndex;
        public uint uiLength;
        public string stName;
        public string stDataType;
        public string stDescription;
        public string stIOMapping;
    }

    public class PDOEntry
    {
        public PDOData pdodata;
        /// <summary>
        /// Untyped list; GetMappingSize expects every element to be a PDOMapping, and a foreach
        /// cast on any other element throws InvalidCastException.
        /// </summary>
        public System.Collections.ArrayList pdomapping = new System.Collections.ArrayList();
        public string stGenericCobID;

        public uint uiPDOIndex;

        public uint uiNumberOfPdoMapping;

        public string stDeviceName;

        /// <summary>
        /// Sums uiLength over all mappings, so mappings of 16 and 8 give 24; an empty list gives 0.
        /// </summary>
        public uint GetMappingSize
        {
            get
            {
                uint uiSize = 0;
                foreach (PDOMapping mapping in pdomapping)
                {
                    uiSize += mapping.uiLength;
                }
                return uiSize;
            }
        }
    }

    public class PDOData
    {
        public uint uiCobID;
        public ushort usTransmissionType;
        public uint uiInhibitTime;
        public uint uiEventTimer;
        public uint uiTransmissionMinValue;
        public uint uiTransmissionMaxValue;
    }

}
