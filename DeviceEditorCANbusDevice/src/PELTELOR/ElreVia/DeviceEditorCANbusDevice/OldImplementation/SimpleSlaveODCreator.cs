/*
 * Builds a CANopen-style object dictionary for a simple slave device from its SlaveInfo and
 * CANSlaveParameter, and offers size and count helpers for its I/O and SDO ranges.
 * CreateObjectDictionary adds the fixed communication objects first, then asks
 * ConfigHelperSimpleSlave for transmit and receive PDO lists and passes each to CreateMapping,
 * then adds one record per SDO range. CreateMapping and the SDO loop both use GetDataType to turn
 * a type name into a dictionary data type. Mapped and SDO sub-objects get IoChannelDescription
 * data (channel direction, name, type, section), which links dictionary entries to I/O channels.
 * The SDO loop writes the chosen index back into each SDOParameter, so the parameter list is
 * changed as a side effect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.OldImplementation
{
    /// <summary>
    /// Static helper class with no state of its own; every member works only on the objects passed
    /// in.
    /// </summary>
    public class SimpleSlaveODCreator
    {
        /// <summary>
        /// Returns a new dictionary on each call. The order of the steps matters: PDO mapping runs
        /// before the SDO ranges, and CreateMapping reuses any record it finds at a mapped index.
        /// </summary>
        public static CANObjectDictionary CreateObjectDictionary(SlaveInfo info, CANSlaveParameter SlaveParameter)
        {
            CANObjectDictionary OD = new CANObjectDictionary();
            // The device type is written as a 4-byte hex string built from the slave parameters.
            // Error Register is a fixed read-only byte that starts at zero.
            OD.AddSimpleObject("Device Type", 0x1000, ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_CONST, ObjectOwner.EDS).DefaultValue = EDSHelper.ConvertStringAsHex(SlaveParameter.uiDeviceType, 4);
            OD.AddSimpleObject("Error Register", 0x1001, ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RO, ObjectOwner.EDS).DefaultValue = "0x0";

            // Array 0x1003 has a counter at sub 0 limited to 0..3 and three read-only error slots.
            // Only the first slot's name is formatted with an empty string.
            IStructuredObject SO = OD.AddStructuredObject("Predefined Error Field", 0x1003, ObjectTypes.ARRAY, ObjectOwner.EDS);
            ISimpleObject SimpleObject = SO.SubObjectList.AddSubObject(0, "Number of Errors", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RW);
            SimpleObject.ObjectRange = new ObjectLimits("0", "3");
            SimpleObject.DefaultValue = "0";

            SimpleObject = SO.SubObjectList.AddSubObject(1, string.Format("Standard Error Field {0}", string.Empty), ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RO);
            SimpleObject.DefaultValue = "0";

            SimpleObject = SO.SubObjectList.AddSubObject(2, string.Format("Standard Error Field {0}", "2"), ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RO);
            SimpleObject.DefaultValue = "0";

            SimpleObject = SO.SubObjectList.AddSubObject(3, string.Format("Standard Error Field {0}", "3"), ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RO);
            SimpleObject.DefaultValue = "0";

            // Fixed defaults for the sync COB-ID and the communication cycle period. They are
            // literal strings, not values taken from the slave parameters.
            OD.AddSimpleObject("Sync COB-ID", 0x1005, ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RW, ObjectOwner.EDS).DefaultValue = "0x80";
            OD.AddSimpleObject("Communication Cycle Period", 0x1006, ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RW, ObjectOwner.EDS).DefaultValue = "0x0";

            // In the identity record, sub 0 defaults to 3 within a range of 1..3. Vendor, product
            // and revision come from SlaveInfo, each written as a 4-byte hex string.
            SO = OD.AddStructuredObject("Identity Object", 0x1018, ObjectTypes.RECORD, ObjectOwner.EDS);
            SimpleObject = SO.SubObjectList.AddSubObject(0, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RO);
            SimpleObject.ObjectRange = new ObjectLimits("1", "3");
            SimpleObject.DefaultValue = "3";

            SimpleObject = SO.SubObjectList.AddSubObject(1, "Vendor Id", ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RO);
            SimpleObject.DefaultValue = EDSHelper.ConvertStringAsHex(info.uiVendorNumber, 4);

            SimpleObject = SO.SubObjectList.AddSubObject(2, "Product Code", ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RO);
            SimpleObject.DefaultValue = EDSHelper.ConvertStringAsHex(info.uiProductNumber, 4);

            SimpleObject = SO.SubObjectList.AddSubObject(3, "Revision Number", ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RO);
            SimpleObject.DefaultValue = EDSHelper.ConvertStringAsHex(info.uiRevisionNumber, 4);

            OD.AddSimpleObject("Guard Time", 0x100C, ObjectTypes.VAR, DataTypes.UNSIGNED16, AccessTypes.ACCESS_RW, ObjectOwner.EDS).DefaultValue = "0x0";
            OD.AddSimpleObject("Life Time Factor", 0x100D, ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RW, ObjectOwner.EDS).DefaultValue = "0";
            // The "$NODEID+0x80" default is kept as a symbolic expression rather than a number.
            // The node ID is not known here, so the text is stored as given.
            OD.AddSimpleObject("COB-ID EMCY", 0x1014, ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RW, ObjectOwner.EDS).DefaultValue = "$NODEID+0x80";

            SO = OD.AddStructuredObject("Consumer Heartbeat Time", 0x1016, ObjectTypes.ARRAY, ObjectOwner.EDS);
            SimpleObject = SO.SubObjectList.AddSubObject(0, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RO);
            SimpleObject.ObjectRange = new ObjectLimits("1", "1");
            SimpleObject.DefaultValue = "0x1";

            SimpleObject = SO.SubObjectList.AddSubObject(1, "Consumer Heartbeat Time", ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RW);
            SimpleObject.DefaultValue = "0x0";

            OD.AddSimpleObject("Producer Heartbeat Time", 0x1017, ObjectTypes.VAR, DataTypes.UNSIGNED16, AccessTypes.ACCESS_RW, ObjectOwner.EDS).DefaultValue = "0x0";

            // Server SDO Parameter
            SO = OD.AddStructuredObject("ServerSdoParameter", 0x1200, ObjectTypes.RECORD, ObjectOwner.EDS);

            // The server SDO record has exactly two entries, which the range 2..2 enforces. Its
            // two COB-IDs are node-relative expressions for the request and response directions.
            SimpleObject = SO.SubObjectList.AddSubObject(0, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RO);
            SimpleObject.DefaultValue = "0x2";
            SimpleObject.ObjectRange = new ObjectLimits("2", "2");

            SimpleObject = SO.SubObjectList.AddSubObject(1, "COB-ID Client->Server", ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RO);
            SimpleObject.DefaultValue = "$NodeId+0x600";

            SimpleObject = SO.SubObjectList.AddSubObject(2, "COB-ID Server->Client", ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RO);
            SimpleObject.DefaultValue = "$NodeId+0x580";

            ArrayList arTxPdo, arRxPdo;
            // The helper fills both lists through out parameters. Transmit and receive PDOs are
            // passed to CreateMapping separately, so each list numbers its PDOs from 1.
            ConfigHelperSimpleSlave.CreatePDOMapping(info.bAllPDOsEnabled, SlaveParameter, out arTxPdo, out arRxPdo);

            CreateMapping(OD, arTxPdo);
            CreateMapping(OD, arRxPdo);

            // SDO Ranges
          
            uint uiRxIndex = 0x5000;
            // Readable ranges take indexes counting up from 0x5800 and all other ranges from
            // 0x5000, in list order. For example, readable, writable, readable gives 0x5800,
            // 0x5000, 0x5801.
            uint uiTxIndex = 0x5800;
            foreach (SDOParameter parameter in SlaveParameter.SdoRangeMgr.SDORanges)
            {
                // The index is stored on the SDOParameter itself, so later readers of SDORanges
                // see the indexes assigned here.
                if (parameter.accessType == SDOAccessType.Readable)
                    parameter.uiIndex = uiTxIndex++;
                else
                    parameter.uiIndex = uiRxIndex++;

                SO = OD.AddStructuredObject(parameter.stRangeName, parameter.uiIndex, ObjectTypes.RECORD, ObjectOwner.SDORange);

                SimpleObject = SO.SubObjectList.AddSubObject(0, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RO);
                // Sub 0 holds nCount as a 1-byte hex default, and its range is pinned to exactly
                // nCount. With nCount 0 the loop below adds no sub-objects.
                SimpleObject.DefaultValue = EDSHelper.ConvertStringAsHex((uint)parameter.nCount, 2);
                SimpleObject.ObjectRange = new ObjectLimits(parameter.nCount.ToString(), parameter.nCount.ToString());

                DataTypes TypeClass;
                ulong ulMinimum, ulMaximum;
                // Only TypeClass is used here. The minimum and maximum outputs are filled but not
                // passed on.
                GetDataType(parameter.stDatatype, out TypeClass, out ulMinimum, out ulMaximum);

                // Sub-indexes run from 1 to nCount and are named range name, underscore, number.
                // Readable ranges become read-only Output channels and the others read-write Input
                // channels.
                for (int i = 0; i < parameter.nCount; i++)
                {
                    SimpleObject = SO.SubObjectList.AddSubObject((uint)(i + 1), parameter.stRangeName + "_" + (i + 1).ToString(),
                        ObjectTypes.VAR, TypeClass, parameter.accessType == SDOAccessType.Readable ? AccessTypes.ACCESS_RO : AccessTypes.ACCESS_RW);
                    SimpleObject.IoChannelDescription.IOChannelType = parameter.accessType == SDOAccessType.Readable ? DeviceObject.ChannelType.Output : DeviceObject.ChannelType.Input;
                    SimpleObject.IoChannelDescription.stName = SimpleObject.ParameterName;
                    // The description pairs the hex index with a 3-digit decimal sub-index. For
                    // example, index 0x5800 with sub 1 gives "16#5800sub001".
                    SimpleObject.IoChannelDescription.stDescription = "16#" + SimpleObject.Index.ToString("X") + "sub" + SimpleObject.SubIndex.ToString().PadLeft(3, '0');
                    SimpleObject.IoChannelDescription.stDataType = "std:" + parameter.stDatatype;
                    IoChannelSection Section = new IoChannelSection();
                    if (parameter.accessType == SDOAccessType.Readable)
                        Section.Name = "SDORead 16#";
                    else
                        Section.Name = "SDOWrite 16#";

                    // The section name pairs the direction with the hex index, for example
                    // "SDORead 16#5800". So every sub-object of one range shares the same section
                    // name.
                    Section.Name += parameter.uiIndex.ToString("X");

                    SimpleObject.IoChannelDescription.Section = Section;

                }
            }

            return OD;
        }
        
        /// <summary>
        /// For each PDO entry this adds a communication record at its index and a mapping record at
        /// index + 0x200. It also adds one sub-object per mapping to the mapped record, creating
        /// that record if needed. The position in arPdo (i + 1) gives the number in the display
        /// names.
        /// </summary>
        internal static void CreateMapping(CANObjectDictionary OD, ArrayList arPdo)
        {
            for (int i = 0; i < arPdo.Count; i++)
            {
                bool bIsRxPdo = false;
                PDOEntry pdoEntry = (PDOEntry)arPdo[i];

                IStructuredObject SO;

                string stNumber = (i + 1).ToString();

                // Indexes 0x1400 to 0x15FF are treated as receive PDOs. Every other index is
                // handled as a transmit PDO.
                if (pdoEntry.uiPDOIndex >= 0x1400 && pdoEntry.uiPDOIndex < 0x1600)
                {
                    bIsRxPdo = true;
                }

                if (bIsRxPdo)
                {
                    SO = OD.AddStructuredObject(string.Format("Receive PDO Communication Parameter {0}", stNumber), pdoEntry.uiPDOIndex, ObjectTypes.RECORD, ObjectOwner.IORange);
                }
                else
                {
                    SO = OD.AddStructuredObject(string.Format("Transmit PDO Communication Parameter {0}", stNumber), pdoEntry.uiPDOIndex, ObjectTypes.RECORD, ObjectOwner.IORange);
                }
                ISimpleObject SimpleObject = SO.SubObjectList.AddSubObject(0, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RO);
                // Receive communication records have two entries (COB-ID and transmission type).
                // Transmit records have five, because the block below adds inhibit time, reserved
                // and event timer.
                SimpleObject.DefaultValue = (bIsRxPdo?"0x2":"0x5");
                SimpleObject.ObjectRange = new ObjectLimits("2", bIsRxPdo?"2":"5");

                // The generic COB-ID string is turned into a hex literal by removing apostrophes
                // and changing "16#" to "0x". For example, "16#180" becomes "0x180".
                string stCobId = pdoEntry.stGenericCobID.Replace("'", "").Replace("16#", "0x");
                SimpleObject = SO.SubObjectList.AddSubObject(1, "COB-ID", ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_RW);
                SimpleObject.DefaultValue = stCobId;
                SimpleObject.ObjectRange = new ObjectLimits("0x1", "0xffffffff");

                SimpleObject = SO.SubObjectList.AddSubObject(2, "Transmission Type", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RW);
                SimpleObject.DefaultValue = EDSHelper.ConvertStringAsHex(pdoEntry.pdodata.usTransmissionType, 2);
                SimpleObject.ObjectRange = new ObjectLimits("0x0", "0xff");

				// Only transmit PDOs get subs 3 to 5. The reserved sub 4 is given no default
				// value.
				if(!bIsRxPdo) {
					SimpleObject = SO.SubObjectList.AddSubObject(3, "Inhibit Time", ObjectTypes.VAR, DataTypes.UNSIGNED16, AccessTypes.ACCESS_RW);
					SimpleObject.DefaultValue = "0x0";
					SimpleObject = SO.SubObjectList.AddSubObject(4, "Reserved", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_RW);
					SimpleObject = SO.SubObjectList.AddSubObject(5, "Event Timer", ObjectTypes.VAR, DataTypes.UNSIGNED16, AccessTypes.ACCESS_RW);
					SimpleObject.DefaultValue = "0x0";
				}

                if (bIsRxPdo)
                {
                    // The mapping parameter sits 0x200 above the communication index. For example,
                    // 0x1400 maps to 0x1600 and 0x1800 maps to 0x1A00.
                    SO = OD.AddStructuredObject(string.Format("Receive PDO Mapping Parameter {0}", stNumber), pdoEntry.uiPDOIndex + 0x200, ObjectTypes.RECORD, ObjectOwner.IORange);
                }
                else
                {
                    SO = OD.AddStructuredObject(string.Format("Transmit PDO Mapping Parameter {0}", stNumber), pdoEntry.uiPDOIndex + 0x200, ObjectTypes.RECORD, ObjectOwner.IORange);
                }

                SimpleObject = SO.SubObjectList.AddSubObject(0, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_CONST);
                // Sub 0 holds uiNumberOfPdoMapping as a constant, within 0x0..0x40. The loop below
                // reads that many entries from pdomapping, so the list must hold at least that
                // many.
                SimpleObject.DefaultValue = EDSHelper.ConvertStringAsHex(pdoEntry.uiNumberOfPdoMapping, 2);
                SimpleObject.ObjectRange = new ObjectLimits("0x0","0x40");


                for (int i2 = 0; i2 < pdoEntry.uiNumberOfPdoMapping; i2++)
                {
                    PDOMapping mapping = (PDOMapping)pdoEntry.pdomapping[i2];

                    uint uiMappingEntry = 0;
                    // Each mapping entry packs index, sub-index and length into 32 bits as index
                    // << 16 | sub << 8 | length. For example, index 0x2000, sub 1, length 8 gives
                    // 0x20000108.
                    uiMappingEntry = (mapping.uiIndex << 16) | (((uint)(mapping.usSubIndex)) << 8) | (mapping.uiLength);
                    SimpleObject = SO.SubObjectList.AddSubObject((uint)(i2 + 1), "Mapping Entry", ObjectTypes.VAR, DataTypes.UNSIGNED32, AccessTypes.ACCESS_CONST);
                    SimpleObject.DefaultValue = EDSHelper.ConvertStringAsHex(uiMappingEntry, 8);
                    SimpleObject.ObjectRange = new ObjectLimits("0x0", "0xffffffff");


                    // Several PDOs can map entries of the same index. A structured object already
                    // at that index is reused, and only when none is found is a new record
                    // created.
                    IStructuredObject writeSubSO = OD.GetObject(mapping.uiIndex) as IStructuredObject;
                      
                    if (writeSubSO == null)//CreateNew
                    {
                        writeSubSO = OD.AddStructuredObject(mapping.stName, mapping.uiIndex, ObjectTypes.RECORD, ObjectOwner.IORange);
                        // A new mapped record and its counter are flagged to refuse reads and
                        // writes. Its counter starts at a hex zero default and is raised once per
                        // mapped sub-object.
                        writeSubSO.ObjFlags = ObjectDictionary.ObjectFlags.REFUSE_WRITE | ObjectDictionary.ObjectFlags.REFUSE_READ;
                        ISimpleObject NumberEntries = writeSubSO.SubObjectList.AddSubObject(0, "Number of Entries", ObjectTypes.VAR, DataTypes.UNSIGNED8, AccessTypes.ACCESS_CONST);
                        NumberEntries.DefaultValue = EDSHelper.ConvertStringAsHex(0ul, 2);
                        NumberEntries.ObjFlags = ObjectDictionary.ObjectFlags.REFUSE_WRITE | ObjectDictionary.ObjectFlags.REFUSE_READ;
                    }
 
                   DataTypes TypeClass;
                   ulong ulMinimum;
                   ulong ulMaximum;
                   GetDataType(mapping.stDataType, out TypeClass, out ulMinimum, out ulMaximum);

                    // Mapped sub-objects are write-only Input channels for receive PDOs and
                    // read-only Output channels for transmit PDOs. mapping.usSubIndex is used as
                    // the sub-index.
                    ISimpleObject writeObject = writeSubSO.SubObjectList.AddSubObject(mapping.usSubIndex, mapping.stName, ObjectTypes.VAR, TypeClass, (AccessTypes)(bIsRxPdo?AccessTypes.ACCESS_WO:AccessTypes.ACCESS_RO));
                    writeObject.IoChannelDescription.IOChannelType = bIsRxPdo ? DeviceObject.ChannelType.Input : DeviceObject.ChannelType.Output;
                    writeObject.IoChannelDescription.stDataType = "std:" + mapping.stDataType;
                    writeObject.IoChannelDescription.stDescription = mapping.stDescription;
                    writeObject.IoChannelDescription.stName = mapping.stName;

                    IoChannelSection Section = new IoChannelSection();
                    if (bIsRxPdo)
                        Section.Name = "RxPDO 16#";
                    else
                        Section.Name = "TxPDO 16#";

                    // The section is named by direction plus the PDO's hex communication index,
                    // for example "TxPDO 16#1800". So every object mapped by one PDO shares the
                    // same section.
                    Section.Name += pdoEntry.uiPDOIndex.ToString("X");

                    writeObject.IoChannelDescription.Section = Section;
                    writeObject.ObjFlags = ObjectDictionary.ObjectFlags.REFUSE_WRITE | ObjectDictionary.ObjectFlags.REFUSE_READ;
                   
                    writeObject.PDOMapping = true;
                    // The counter is read back from sub 0's DefaultValue string, raised by one and
                    // written back.
                    ISimpleObject numberOfElements = writeSubSO.SubObjectList.GetSubObject(0);
                    uint numberUi;
                    // TryParse with NumberStyles.Integer accepts only decimal text and sets
                    // numberUi to 0 when parsing fails. Either way the result plus one is stored.
                    UInt32.TryParse(numberOfElements.DefaultValue, System.Globalization.NumberStyles.Integer, null, out numberUi);
                    uint nextElementNumber = numberUi + 1;
                    numberUi = nextElementNumber;
                    // The new count is stored as plain decimal text, so the next mapping into the
                    // same record can parse it. For example, "1" becomes "2".
                    numberOfElements.DefaultValue = nextElementNumber.ToString();
                    }
            }
        }

        /// <summary>
        /// Maps a type name, through CompilerHelper's type class, to a dictionary data type and
        /// 64-bit minimum and maximum bounds. A type class not listed below keeps INTEGER16 with
        /// both bounds at 0.
        /// </summary>
        internal static void GetDataType(string stDatatype, out DataTypes typeClass, out ulong ulMinimum, out ulong ulMaximum)
        {
            typeClass = DataTypes.INTEGER16;

            PELTELOR.ElreVia.Core.LanguageModel.TypeClass type = (PELTELOR.ElreVia.Core.LanguageModel.TypeClass)CompilerHelper.GetClassDataType(stDatatype);
            ulMaximum = 0;
            ulMinimum = 0;
            
            switch (type)
            {
                case PELTELOR.ElreVia.Core.LanguageModel.TypeClass.Int:
                    {
                        typeClass = DataTypes.INTEGER16;
                        // The minimum is masked to 16 bits, so -32768 & 0xffff is stored as 32768
                        // (0x8000), the raw bit pattern. SInt works the same way: -128 & 0xff
                        // gives 128.
                        long l = Int16.MinValue;
                        ulMinimum = (UInt64)(l & 0xffff);
                        ulMaximum = (UInt64)Int16.MaxValue;
                        break;
                    }
                case PELTELOR.ElreVia.Core.LanguageModel.TypeClass.UInt:
                    {
                        typeClass = DataTypes.UNSIGNED16;
                        ulMinimum = UInt16.MinValue;
                        ulMaximum = UInt16.MaxValue;
                        break;
                    }
                case PELTELOR.ElreVia.Core.LanguageModel.TypeClass.SInt:
                    {
                        typeClass = DataTypes.INTEGER8;
                        long l = SByte.MinValue;
                        ulMinimum = (UInt64)(l & 0xff);
                        ulMaximum = (UInt64)SByte.MaxValue;
                        break;
                    }
                case PELTELOR.ElreVia.Core.LanguageModel.TypeClass.USInt:
                    {
                        typeClass = DataTypes.UNSIGNED8;
                        ulMinimum = Byte.MinValue;
                        ulMaximum = Byte.MaxValue;
                        break;
                    }
                case PELTELOR.ElreVia.Core.LanguageModel.TypeClass.DInt:
                    {
                        typeClass = DataTypes.INTEGER32;
                        // Unlike the 8- and 16-bit cases, this minimum is not masked. Casting the
                        // negative long to UInt64 sign-extends it, so Int32.MinValue becomes
                        // 0xFFFFFFFF80000000.
                        long l = Int32.MinValue;
                        ulMinimum = (UInt64)(l);
                        ulMaximum = Int32.MaxValue;
                        break;
                    }
                case PELTELOR.ElreVia.Core.LanguageModel.TypeClass.UDInt:
                    {
                        typeClass = DataTypes.UNSIGNED32;
                        ulMinimum = UInt32.MinValue;
                        ulMaximum = UInt32.MaxValue;
                        break;
                    }
                case PELTELOR.ElreVia.Core.LanguageModel.TypeClass.LInt:
                    {
                        typeClass = DataTypes.INTEGER64;
                        long l = Int64.MinValue;
                        ulMinimum = (UInt64)(l);
                        ulMaximum = Int64.MaxValue;
                        break;
                    }
                case PELTELOR.ElreVia.Core.LanguageModel.TypeClass.ULInt:
                    {
                        typeClass = DataTypes.UNSIGNED64;
                        ulMinimum = UInt64.MinValue;
                        ulMaximum = UInt64.MaxValue;
                        break;
                    }
                // REAL32 and REAL64 take the signed 32- and 64-bit integer bounds, computed as in
                // the DInt and LInt cases.
                case PELTELOR.ElreVia.Core.LanguageModel.TypeClass.Real:
                    {
                        typeClass = DataTypes.REAL32;
                        long l = Int32.MinValue;
                        ulMinimum = (UInt64)(l);
                        ulMaximum = Int32.MaxValue;
                        break;
                    }
                case PELTELOR.ElreVia.Core.LanguageModel.TypeClass.LReal:
                    {
                        typeClass = DataTypes.REAL64;
                        long l = Int64.MinValue;
                        ulMinimum = (UInt64)(l);
                        ulMaximum = Int64.MaxValue;
                        break;
                    }
            }
        }

        /// <summary>
        /// Calculate the number of bytes of the TxPDO's
        /// </summary>
        /// <param name="liIoRange"></param>
        /// <returns></returns>
        public static uint GetNumberBytesTxPdos(List<IoRangeBase> liIoRange)
        {
            return CalcNumberBytesPdos(liIoRange, IORangeEnum.Input);
        }


        /// <summary>
        /// Calculate the number of bytes of the RxPDO's
        /// </summary>
        /// <param name="liIoRange"></param>
        /// <returns></returns>
        public static uint GetNumberBytesRxPdos(List<IoRangeBase> liIoRange)
        {
            return CalcNumberBytesPdos(liIoRange, IORangeEnum.Output);
        }

        /// <summary>
        /// Adds up the element sizes of all ranges whose IOType equals eType, in list order. It
        /// rounds the running total up to a multiple of 8 at certain points.
        /// </summary>
        private static uint CalcNumberBytesPdos(List<IoRangeBase> liIoRange, IORangeEnum eType)
        {
            uint uiNumberofBits = 0;

            foreach (IoRangeBase iorange in liIoRange)
            {
                if (iorange.IOType == eType)
                {
                    // uiStart is the remainder of the running total modulo 8. It is set once per
                    // range and not updated inside the element loop.
                    uint uiStart = uiNumberofBits % 8;
                    if (iorange.bForceNewTelegram && uiStart != 0)
                    {
                        // A range marked bForceNewTelegram starts on a multiple of 8. For example,
                        // a running total of 5 is raised to (5 + 7) / 8 * 8 = 8.
                        uiNumberofBits = ((uiNumberofBits + 7) / 8) * 8;
                        uiStart = 0;
                    }

                     // The element size comes from CompilerHelper.GetSizeOfDataType and is added
                     // once for each of the range's nCount elements.
                     uint uiElementNumberOfBytes = CompilerHelper.GetSizeOfDataType(iorange.stDatatype);

                     for (int i = 0; i < iorange.nCount; i++)
                     {
                         // When the range's start offset plus one element's size is greater than
                         // 8, the total is rounded up to a multiple of 8 before the element is
                         // added. For example, a start of 5 and a size of 4 give 9, which is
                         // greater than 8, so a total of 13 becomes 16.
                         if (uiStart + uiElementNumberOfBytes > 8)
                         {
                             uiNumberofBits = ((uiNumberofBits + 7) / 8) * 8;
                         }

                         uiNumberofBits += uiElementNumberOfBytes;
                     }
                }
            }
            // An empty list, or a list with no ranges of the requested type, returns 0.
            return uiNumberofBits;
        }

        
        /// <summary>
        /// Calculate number of listed SDO Input
        /// </summary>
        /// <param name="liSDORange"></param>
        /// <returns></returns>
        public static uint GetNumberSDOInput(List<SDOParameter> liSDORange)
        {
            // Counts only the parameters marked Readable.
            uint uiNumber = 0;
            foreach (SDOParameter par in liSDORange)
            {
                if (par.accessType == SDOAccessType.Readable)
                    uiNumber++;
            }
            return uiNumber;
        }


        /// <summary>
        /// Calculate number of listed SDO Output
        /// </summary>
        /// <param name="liSDORange"></param>
        /// <returns></returns>
        public static uint GetNumberSDOOutput(List<SDOParameter> liSDORange)
        {
            // Counts only the parameters marked Writeable. An empty list returns 0.
            uint uiNumber = 0;
            foreach (SDOParameter par in liSDORange)
            {
                if (par.accessType == SDOAccessType.Writeable)
                    uiNumber++;
            }
            return uiNumber;
        }

        
    }

}
