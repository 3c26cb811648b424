namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// Direction of a PDO, from its communication index: 0x1400.. receive, 0x1800.. transmit
    /// (TPDO, also named PDO_T).
    /// </summary>
    public enum PDOType
    {
        RPDO,
        TPDO,
        PDO_T = TPDO
    }

    /// <summary>
    /// A PDO of a CANopen device as the master's configuration holds it.
    /// </summary>
    public class PDO : PDOEntry
    {
        public string stName;
        public bool bProcessByCANopenManager = true;
        public AccessType eCOBIDAccess = AccessType.AttrReadWrite;
        public AccessType eTransmissionTypeAccess = AccessType.AttrReadWrite;
        public AccessType eInhibitTimeAccess = AccessType.AttrReadWrite;
        public AccessType eEventTimeAccess = AccessType.AttrReadWrite;
        public AccessType ePDOMappingAccessType = AccessType.AttrReadWrite;

        public PDOType Type
        {
            get { return uiPDOIndex >= 0x1800 ? PDOType.TPDO : PDOType.RPDO; }
        }

        /// <summary>Bit 31 of the COB-ID marks the PDO as not valid.</summary>
        public bool Enabled
        {
            get { return pdodata != null && (pdodata.uiCobID & 0x80000000) == 0; }
        }

        public bool IsCOBIDReadonly
        {
            get { return bReadOnly || IsReadOnly(eCOBIDAccess); }
        }

        public bool IsPDOMappingReadonly
        {
            get { return bMappingReadOnly || IsReadOnly(ePDOMappingAccessType); }
        }

        static bool IsReadOnly(AccessType access)
        {
            return access == AccessType.AttrReadOnly || access == AccessType.AttrConstant || access == AccessType.AttrNoAccess;
        }

        public uint PDOBitLength
        {
            get
            {
                uint bits = 0;
                foreach (PDOMapping mapping in pdomapping)
                    bits += mapping.uiLength;
                return bits;
            }
        }

        /// <summary>Length in bytes.</summary>
        public uint PDOLength
        {
            get { return (PDOBitLength + 7) / 8; }
        }
    }

    public class PDOData
    {
        public uint uiCobID;
        public ushort usTransmissionType;
        public uint uiInhibitTime;
        public uint uiEventTimer;
        public uint uiTransmissionMinValue;
        public uint uiTransmissionMaxValue = 255;
        public bool bPDOInhibitTimeAvailable;
        public bool bPDOEventTimerAvailable;
    }

    /// <summary>One mapped object of a PDO; start and end bit select a part of it for a module.</summary>
    public class PDOMapping
    {
        public uint uiIndex;
        public ushort usSubIndex;
        public uint uiLength;
        public string stName;
        public ushort usStartbit;
        public ushort usEndbit;
        public IOChannelDescription IoChannel;

        /// <summary>The mapping entry as a PDO mapping object holds it: index (16 bit), subindex (8 bit), length in bits (8 bit).</summary>
        public uint ODMappingEntry
        {
            get { return (uiIndex << 16) | ((uint)usSubIndex << 8) | (uiLength & 0xFF); }
            set
            {
                uiIndex = value >> 16;
                usSubIndex = (ushort)((value >> 8) & 0xFF);
                uiLength = value & 0xFF;
            }
        }
    }
}
