/*
 * Loads, edits and stores the CANopen receive or transmit PDO configuration of one remote CAN
 * device, and derives the I/O channel parameters that carry its mapped data. Each instance handles
 * one direction and keeps a working PDO list. LoadPDOFromEDS fills that list from the EDS object
 * dictionary, or LoadPDOFromConfig fills it from host parameters. Callers or CreateAutoConfig
 * change it, and SaveToConfig writes it back. CreateIOMapping then turns the same list into
 * channel parameters on the device connector and, for modular EDS files, on each submodule
 * connector. The static ConvertTo methods migrate stored configurations by rerunning load, save
 * and mapping for both directions and reattaching variables read beforehand.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Utilities;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.EdsFiles;
using PELTELOR.ElreVia.Core.LanguageModel;

namespace PELTELOR.ElreVia.DeviceEditorCANbus
{
    /// <summary>
    /// An instance stays bound to one device and one direction for its whole life. The connector
    /// that SaveToConfig and CreateIOMapping write to is passed on each call. Order matters: load
    /// first, then save, then IO mapping, because the later steps take their PDO data from the
    /// working list that the load step fills.
    /// </summary>
    public class PDOHelper
    {
        /// <summary>
        /// Device the PDOs belong to. Its remote device connector is fetched anew on each use
        /// instead of being cached here.
        /// </summary>
        private IDeviceObject _device;
        /// <summary>
        /// Source of the EDS object dictionary; it may be null. When it is null, name, access-right
        /// and limit lookups are skipped, and CreateNewPdo uses MaxNumberOfPDO as the bound for new
        /// PDOs. Most methods call CreateObjectDirectory on it afresh rather than keeping a
        /// dictionary.
        /// </summary>
        private readonly EDSFileHelper _helper;

        public IDeviceObject Device
        {
            get { return _device; }
        }

        /// <summary>
        /// Filled by LoadSupportedPDOs from the device's supported RPDO or TPDO array parameter.
        /// Null means no such list was read. An empty list is set only when nothing was read and
        /// MaxNumberOfPDO is 0.
        /// </summary>
        public List<uint> SupportedPDOs { get; set; }

        /// <summary>
        /// Cache for MaxNumberOfPDO, where -1 marks a value not yet determined. It stays -1 while
        /// the host parameter is absent, so the lookup repeats on every read. A lookup that throws
        /// stores 0, and that value is not retried.
        /// </summary>
        private int _iMaxNumberOfPDO = -1;
        /// <summary>
        /// Direction switch used throughout. True selects the 0x1400 communication range, the
        /// 0x1600 mapping range, the receive host-parameter addresses, module channel host IDs from
        /// 0 and Output channels. False selects 0x1800, 0x1A00, the transmit addresses, the
        /// 0x10000000 module offset and Input channels.
        /// </summary>
        protected bool _bReceivePDO = true;
        /// <summary>
        /// Working list of PDOs, shared by every load, save, compare and IO-mapping method.
        /// LoadPDOFromEDS and CreateAutoConfig assign a new list object, so a reference obtained
        /// earlier through GetPDOParameter then no longer reflects the helper's state.
        /// </summary>
        protected List<PDO> _pdoParameter = new List<PDO>();

        /// <summary>
        /// Starts with an empty PDO list. Call LoadPDOFromEDS or LoadPDOFromConfig before saving or
        /// generating IO mappings, because those methods work only from the list.
        /// </summary>
        public PDOHelper(bool bReceivePDO, IDeviceObject device, EDSFileHelper helper)
        {
            this._device = device;
            this._bReceivePDO = bReceivePDO;
            _helper = helper;
        }


        /// <summary>
        /// Adopts the caller's list object itself, so edits by either side are seen by both. This
        /// holds until LoadPDOFromEDS or CreateAutoConfig assigns a new list. LoadPDOFromConfig
        /// clears the shared list in place.
        /// </summary>
        public PDOHelper(bool bReceivePDO, IDeviceObject device, List<PDO> pdoParameter, EDSFileHelper helper)
        {
            _device = device;
            _bReceivePDO = bReceivePDO;
            this._pdoParameter = pdoParameter;
            _helper = helper;
        }

        /// <summary>
        /// Checks if the AutoPDOMapping is enabled. Returns true, if the parameter is not present.
        /// </summary>
        public bool AutoPDOMappingEnabled
        {
            // The result is false when there is no device or no remote connector. It is true when
            // the auto-config host parameter is missing, and false when the parameter exists but
            // its text is blank. Otherwise it is the boolean that the IEC converter parses from
            // the text.
            get
            {
                bool bRet = false;

                if (_device != null)
                {
                    IConnector con = _device.GetRemoteDeviceConnector();

                    if (con != null)
                    {
                        if (con.HostParameterSet.Contains(CANConstants.CAN_PDO_AUTOCONFIG))
                        {
                            IConverterFromIEC cfIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
                            string val = con.HostParameterSet.GetParameter(CANConstants.CAN_PDO_AUTOCONFIG).Value;

                            if (!String.IsNullOrWhiteSpace(val))
                            {
                                bRet = cfIEC.GetBoolean(val);
                            }

                        }
                        else
                        {
                            bRet = true;
                        }
                    }
                }
                return bRet;
            }
        }

        /// <summary>
        /// Reads the number of supported PDOs of this direction from the host parameter and caches
        /// it. Int32.TryParse writes 0 for unparsable text, so a malformed value caches 0. Any
        /// exception, such as a missing connector, also caches 0. An absent parameter leaves -1,
        /// which is what LoadPDOFromConfig's stop test then compares against.
        /// </summary>
        public int MaxNumberOfPDO
        {
            get
            {
                if (_iMaxNumberOfPDO == -1)
                {
                    try
                    {
                        IConnector con = _device.GetRemoteDeviceConnector();
                        long paramId =  _bReceivePDO ? CANConstants.CAN_PDORECEIVE_NUMBER_SUPPORTED : CANConstants.CAN_PDOTRANSMIT_NUMBER_SUPPORTED;

                        if (con.HostParameterSet.Contains(paramId))
                        {
                            Int32.TryParse(con.HostParameterSet.GetParameter(paramId).Value, out _iMaxNumberOfPDO);
                        }
                    }
                    catch
                    {
                        _iMaxNumberOfPDO = 0;
                    }
                }
                return _iMaxNumberOfPDO;
            }
        }

        public int GetActNumberOfPDO
        {
            get { return _pdoParameter.Count; }
        }

        /// <summary>
        /// Returns the live working list, not a copy, so edits made through it change what
        /// SaveToConfig and CreateIOMapping write.
        /// </summary>
        public List<PDO> GetPDOParameter
        {
            get { return _pdoParameter; }
        }

        /// <summary>
        /// Fetches the device's supported-PDO array for the current direction. It runs at the end
        /// of both load methods, and also at the start of LoadPDOFromConfig. That early call reads
        /// MaxNumberOfPDO, which fills its cache before the PDO slots are walked.
        /// </summary>
        public void LoadSupportedPDOs()
        {
            // Cleared first, so a read that throws leaves null rather than a list from an earlier
            // call.
            SupportedPDOs = null;

            IConnector con = _device.GetRemoteDeviceConnector();
            if (_bReceivePDO)
            {
                SupportedPDOs = con.ReadArrayParam<uint>(CANConstants.CAN_DEVICE_SUPPORTED_RPDOS);
            }
            else
            {
                SupportedPDOs = con.ReadArrayParam<uint>(CANConstants.CAN_DEVICE_SUPPORTED_TPDOS);
            }

            // An empty list is substituted only when the array parameter yielded nothing and the
            // device reports zero PDOs. With no array and a nonzero or unknown count,
            // SupportedPDOs stays null.
            if ((SupportedPDOs == null) && (MaxNumberOfPDO == 0))
                {
                    //initialize as empty list if no value was read and no PDO is supported
                    SupportedPDOs = new List<uint>();
                }
            
        }

        /// <summary>
        /// Loads the pdo parameters from the given eds file
        /// </summary>
        public void LoadPDOFromEDS()
        {
            //if any, load all pdo parameters from eds file 
            ObjectDictionary OD = null;
            // A new list object replaces the old one. With no helper or no object dictionary, the
            // result is therefore an empty PDO list.
            _pdoParameter = new List<PDO>();
            // Communication parameter objects of this direction. The scan covers 0x200 indices,
            // for example 0x1400 through 0x15FF for receive PDOs.
            var FirstIndex = _bReceivePDO ? 0x1400 : 0x1800;
            if (_helper != null)
            {
                var eds = _helper.EDSFile;
                OD = _helper.CreateObjectDirectory();
            }

            if (OD != null)
            {
                //iterate through the sorted indexes from our objectdirectory and 
                //create a pdo with index >= FirstIndex and <= FirstIndex + 0x1ff
                foreach (ArrayList al in OD.SortedObjectList)
                {
                    // Each entry groups the subindex objects of one index. An empty group is
                    // skipped, and otherwise the first element supplies the index.
                    if (al.Count > 0)
                    {
                        ODObject odObj = (ODObject)al[0];
                        //keep in mind that we access the sorted indexes from our object dictionary
                        //to get only the index in range we want, so we can break as soon as we are
                        //above the range.
                        if (odObj.uiIndex > FirstIndex + 0x1ff)
                        {
                            //stop iteration
                            break;
                        }
                        // Indices below the range are passed over without stopping. Because the
                        // list is ascending, the break above ends the scan at the first index past
                        // the range.
                        if (odObj.uiIndex >= FirstIndex)
                        {
                            // ReadPDOFromEDS yields null for indices whose communication data
                            // cannot be read, and such indices are left out of the list.
                            PDO pdo = ReadPDOFromEDS(OD, (uint)odObj.uiIndex);
                            if (pdo != null)
                            {
                                _pdoParameter.Add(pdo);
                            }
                        }
                    }
                }
            }
            // Refreshes SupportedPDOs after the list is rebuilt; apart from this, loading from the
            // EDS does not touch the host parameters.
            LoadSupportedPDOs();
        }


        /// <summary>
        /// Rebuilds the working list from the host parameters of the device's remote connector,
        /// adding names, access rights and transmission-type limits from the EDS where available.
        /// Each PDO slot is a block of host IDs: the base holds the settings struct, +1 the generic
        /// COB-ID string and +2 the processed-by-manager flag. A parallel mapping block holds one
        /// struct per mapped object, and the following host ID holds its IO channel. A slot whose
        /// processing throws is dropped without notice.
        /// </summary>
        public void LoadPDOFromConfig()
        {
            LoadSupportedPDOs();

            ObjectDictionary OD = null;
            string strDefault;
            object tempObj;
            TypeClass tempType;
            ICanEdsFile edsfile = null;
            IConverterFromIEC cfIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();

            //helper for modularized communication libraries
            bool bUseModularSupport = CANHelper.IsModularCANDevice(Device);
            // Holds, per submodule, the host ID of the next channel parameter to read on that
            // submodule's connector. Each match advances it by 2, skipping the settings entry that
            // sits next to each channel.
            long[] arrCurrentChannelNumber = null;
            // Caches each submodule's metaobject after its first lookup, so the object manager is
            // asked once per submodule instead of once per mapping.
            IMetaObject[] arrCachedModulMO = null;

            IConnector con = Device.GetRemoteDeviceConnector();
            if (con == null)
                return;

            if (_helper != null)
            {
                edsfile = _helper.EDSFile;
                OD = _helper.CreateObjectDirectory();
            }

            if (bUseModularSupport && _helper != null)
            {
                // Both arrays are sized by the submodule count, and every counter starts at the
                // first process-data channel of this direction.
                arrCurrentChannelNumber = new long[_helper.GetSubModuleCount];
                arrCachedModulMO = new IMetaObject[_helper.GetSubModuleCount];
                for (int i = 0; i < _helper.GetSubModuleCount; i++)
                {
                    if (!_bReceivePDO)
                    {
                        arrCurrentChannelNumber[i] = CANConstants.CAN_FIRST_CHANNEL_TRANSMIT_PROCESSDATA;
                    }
                    else
                    {
                        arrCurrentChannelNumber[i] = CANConstants.CAN_FIRST_CHANNEL_RECEIVE_PROCESSDATA;
                    }
                }
            }

            // The node ID is stored in each loaded PDO, cut to 16 bits, together with the device
            // name. SetAutomaticCOBIDs later compares that name to tell this device's PDOs apart
            // from the rest of the network.
            uint uiNodeID = CANConfigurationManager.GetNodeID(Device);

            // Cleared in place, which also empties a list that was passed to the second
            // constructor.
            if (_pdoParameter.Count > 0)
            {
                _pdoParameter.Clear();
            }

            long startAdress, endAddress, startAdressMapping;
            if (_bReceivePDO == true)
            {
                startAdress = CANConstants.CAN_PDORECEIVE_START_ADDRESS;
                startAdressMapping = CANConstants.CAN_PDORECEIVE_MAPPING_START_ADDRESS;
            }
            else // PDOtransmit
            {
                startAdress = CANConstants.CAN_PDOTRANSMIT_START_ADDRESS;
                startAdressMapping = CANConstants.CAN_PDOTRANSMIT_MAPPING_START_ADDRESS;
            }
            // The walk covers 0x200 slots from the direction's start address, stepping by the
            // per-PDO increment. The receive increment constant is used for both directions.
            endAddress = startAdress + 0x1ff * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO;

            for (long uiCurrentHostId = startAdress; uiCurrentHostId <= endAddress; uiCurrentHostId += CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO)
            {
                // A slot counts as present only when its generic COB-ID entry at base+1 exists.
                // The settings struct at the base is checked separately further down.
                if (con.HostParameterSet.Contains(uiCurrentHostId + 1))
                {
                    // The PDO index is the slot host ID divided by 4096. For example, a host ID of
                    // 16#1400000 gives index 16#1400.
                    PDO pdo = new PDO()
                                  {
                                      pdodata = new PDOData(),
                                      usNodeId = (ushort) uiNodeID,
                                      stDeviceName = Device.MetaObject.Name,
                                      uiPDOIndex = (uint) (uiCurrentHostId / 4096)
                                  };

                    // The stored COB-ID text is normalised: upper-cased, quotes removed, and a 0X
                    // prefix turned into IEC 16# form. So '$nodeid+0x180' becomes $NODEID+16#180.
                    // SaveToConfig puts the quotes back when writing.
                    pdo.stGenericCobID = con.HostParameterSet.GetParameter(uiCurrentHostId + 1).Value;
                    pdo.stGenericCobID = pdo.stGenericCobID.ToUpperInvariant();
                    pdo.stGenericCobID = pdo.stGenericCobID.Replace("'", "");
                    if (pdo.stGenericCobID.Contains("0X"))
                    {
                        pdo.stGenericCobID = pdo.stGenericCobID.Replace("0X", "16#");
                    }

                    // A missing flag entry means the PDO counts as processed by the CANopen
                    // manager.
                    if (con.HostParameterSet.Contains(uiCurrentHostId + 2))
                    {
                        pdo.bProcessByCANopenManager = cfIEC.GetBoolean(
                                                                 con.HostParameterSet.GetParameter(uiCurrentHostId + 2).
                                                                     Value);
                    }
                    else
                    {
                        pdo.bProcessByCANopenManager = true;
                    }


                    // The EDS only adds names, defaults and access rights here. Without it, those
                    // fields keep the PDO's own defaults.
                    if (OD != null)
                    {
                        try
                        {
                            // The group name of subindex 0 of the communication object is
                            // preferred as the PDO name. The EDS parameter name is the fallback,
                            // and lookup errors are ignored.
                            ODObject od = OD.GetObject((int)pdo.uiPDOIndex, 0);
                            if (od != null)
                            {
                                pdo.stName = od.sGroupName;
                            }
                            else
                            {
                                pdo.stName = OD.EDSFile.GetParameterName((int) (pdo.uiPDOIndex), -1);
                            }
                        }
                        catch
                        {
                        }

                        // When neither source gives a name, one is built from the index in hex,
                        // such as Receive PDO 16#1400.
                        if (string.IsNullOrEmpty(pdo.stName))
                        {
                            if (_bReceivePDO)
                            {
                                pdo.stName = string.Format("Receive PDO 16#{0}", pdo.uiPDOIndex.ToString("X"));
                            }
                            else
                            {
                                pdo.stName = string.Format("Transmit PDO 16#{0}", pdo.uiPDOIndex.ToString("X"));
                            }
                        }

                        // The EDS default of the COB-ID entry comes from subindex 1. A failed
                        // lookup leaves the field unset.
                        try
                        {
                            ODObject objCOBID = OD.GetObject((int) pdo.uiPDOIndex, 1);
                            if (objCOBID != null)
                            {
                                pdo.stEDSCOBIDDefault = objCOBID.sDefault;
                            }
                        }
                        catch
                        {
                        }
                    }

                    // Everything below, including adding the PDO to the list, needs the settings
                    // struct at the slot base. A slot with a COB-ID entry but no struct is
                    // skipped.
                    if (con.HostParameterSet.Contains(uiCurrentHostId))
                    {
                        IParameter param = con.HostParameterSet.GetParameter(uiCurrentHostId);

                        if (param != null)
                        {
                            // Access rights come from the EDS. Subindices 1, 2, 3 and 5 of the
                            // communication object give COB-ID, transmission type, inhibit time
                            // and event timer. Subindex 0 of the mapping object, 512 higher, gives
                            // the mapping access.
                            if (OD != null)
                            {
                                ODObject od = OD.GetObject((int) pdo.uiPDOIndex, 1);
                                if (od != null)
                                {
                                    pdo.eCOBIDAccess = od.eAccessRights;
                                }

                                od = OD.GetObject((int) pdo.uiPDOIndex, 2);
                                if (od != null)
                                {
                                    pdo.eTransmissionTypeAccess = od.eAccessRights;
                                }

                                od = OD.GetObject((int) pdo.uiPDOIndex, 3);
                                if (od != null)
                                {
                                    pdo.eInhibitTimeAccess = od.eAccessRights;
                                }

                                od = OD.GetObject((int) pdo.uiPDOIndex, 5);
                                if (od != null)
                                {
                                    pdo.eEventTimeAccess = od.eAccessRights;
                                }

                                od = OD.GetObject((int) pdo.uiPDOIndex + 512, 0);
                                if (od != null)
                                {
                                    pdo.ePDOMappingAccessType = od.eAccessRights;
                                }
                            }
                            else if (param.GetAccessRight(false) == AccessRight.Read)
                            {
                                //no EDS file, so assume that the mapping is always writable
                                pdo.ePDOMappingAccessType = AccessType.readwrite;
                            }

                            // Any exception from here on drops the whole PDO, for example a struct
                            // that lacks an expected sub-element, because the catch skips the Add.
                            try
                            {
                                // Each settings field is parsed with the IEC integer converter and
                                // kept only when non-empty, so an empty field leaves the PDOData
                                // default.
                                strDefault = param.SubElements[CANConstants.CAN_PARAMETER_PDO_COBID].Value;

                                if (!string.IsNullOrEmpty(strDefault))
                                {
                                    cfIEC.GetInteger(strDefault, out tempObj, out tempType);
                                    pdo.pdodata.uiCobID = Convert.ToUInt32(tempObj);
                                }

                                strDefault =
                                    param.SubElements[CANConstants.CAN_PARAMETER_PDO_TRANSMISSIONTYPE].Value;
                                if (!string.IsNullOrEmpty(strDefault))
                                {
                                    cfIEC.GetInteger(strDefault, out tempObj, out tempType);
                                    pdo.pdodata.usTransmissionType = Convert.ToUInt16(tempObj);
                                }

                                strDefault = param.SubElements[CANConstants.CAN_PARAMETER_PDO_EVENTTIME].Value;
                                if (!string.IsNullOrEmpty(strDefault))
                                {
                                    cfIEC.GetInteger(strDefault, out tempObj, out tempType);
                                    pdo.pdodata.uiEventTimer = Convert.ToUInt32(tempObj);
                                }

                                strDefault = param.SubElements[CANConstants.CAN_PARAMETER_PDO_INHIBITTIME].Value;
                                if (!string.IsNullOrEmpty(strDefault))
                                {
                                    cfIEC.GetInteger(strDefault, out tempObj, out tempType);
                                    pdo.pdodata.uiInhibitTime = Convert.ToUInt32(tempObj);
                                }

                                // The availability flags are read only when the struct has that
                                // nested element; otherwise they keep their defaults.
                                if (param.SubElements[CANConstants.CAN_PARAMETER_PDO_PARAMETERAVAILABLE].HasSubElements)
                                {
                                    strDefault =
                                        param.SubElements[CANConstants.CAN_PARAMETER_PDO_PARAMETERAVAILABLE].
                                            SubElements[CANConstants.CAN_PARAMETER_PDO_INHIBITTIMEAVAILABLE].Value;
                                    pdo.pdodata.bPDOInhibitTimeAvailable = cfIEC.GetBoolean(strDefault);

                                    strDefault =
                                        param.SubElements[CANConstants.CAN_PARAMETER_PDO_PARAMETERAVAILABLE].
                                            SubElements[CANConstants.CAN_PARAMETER_PDO_EVENTTIMEAVAILABLE].Value;
                                    pdo.pdodata.bPDOEventTimerAvailable = cfIEC.GetBoolean(strDefault);
                                }
                                
                                // The transmission type range starts as 0..255 and is narrowed by
                                // the EDS limits of subindex 2. A limit returned as -1 means none
                                // is defined and leaves the default.
                                pdo.pdodata.uiTransmissionMinValue = 0;
                                pdo.pdodata.uiTransmissionMaxValue = 255;
                                if (edsfile != null)
                                {
                                    try
                                    {
                                        ODObject od = OD.GetObject((int) pdo.uiPDOIndex, 2);
                                        if (od != null)
                                        {
                                            int minMax = od.GetIntLowLimit(-1);
                                            if (minMax != -1)
                                                pdo.pdodata.uiTransmissionMinValue = (uint)minMax;
                                            minMax = od.GetIntHighLimit(-1);
                                            if (minMax != -1)
                                                pdo.pdodata.uiTransmissionMaxValue = (uint)minMax;
                                        }
                                    }
                                    catch
                                    {
                                    }      
                                }

                                // Up to 255 mapping entries are read per PDO, stopping at the
                                // first missing host ID, so stored entries must be contiguous from
                                // position 0.
                                for (int i = 0; i < 255; i++)
                                {
                                    // Entries are spaced by the per-parameter increment inside the
                                    // mapping block. startAdressMapping itself moves to the next
                                    // PDO's block at the end of every slot iteration.
                                    long currentMappingHostId = startAdressMapping + (i*CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM);

                                    if (!con.HostParameterSet.Contains(currentMappingHostId))
                                        break;

                                    IParameter parMapping = con.HostParameterSet.GetParameter(currentMappingHostId);

                                    if (parMapping != null)
                                    {
                                        PDOMapping pdomapping = new PDOMapping();

                                        try
                                        {
                                            // The name defaults to the parameter's visible name.
                                            // It is replaced by the object dictionary name only
                                            // for modular EDS files, and becomes N/A when the
                                            // object is unknown.
                                            pdomapping.stName = parMapping.VisibleName;

                                            strDefault = parMapping.SubElements["Index"].Value;
                                            if (!string.IsNullOrEmpty(strDefault))
                                            {
                                                cfIEC.GetInteger(strDefault, out tempObj, out tempType);
                                                pdomapping.uiIndex = Convert.ToUInt32(tempObj);
                                            }

                                            strDefault = parMapping.SubElements["SubIndex"].Value;
                                            if (!string.IsNullOrEmpty(strDefault))
                                            {
                                                cfIEC.GetInteger(strDefault, out tempObj, out tempType);
                                                pdomapping.usSubIndex = Convert.ToUInt16(tempObj);
                                            }

                                            strDefault = parMapping.SubElements["ObjectLength"].Value;
                                            if (!string.IsNullOrEmpty(strDefault))
                                            {
                                                cfIEC.GetInteger(strDefault, out tempObj, out tempType);
                                                pdomapping.uiLength = Convert.ToUInt32(tempObj);
                                            }

                                            //get the name form the edsfile
                                            if (OD != null && _helper != null && _helper.HasModules())
                                            {
                                                ODObject od = OD.GetObject((int) pdomapping.uiIndex,
                                                                           (byte) pdomapping.usSubIndex);
                                                if (od != null)
                                                {
                                                    pdomapping.stName = od.sName;
                                                }
                                                else
                                                {
                                                    pdomapping.stName = "N/A";
                                                }
                                            }

                                            // The IO channel for a mapping normally sits on the
                                            // device at the entry's host ID + 1. When the device
                                            // has no channel there, modular devices search their
                                            // submodules.
                                            IParameter paramPdo = con.HostParameterSet.GetParameter(currentMappingHostId + 1);
                                            if ((bUseModularSupport) && (paramPdo == null))
                                            {
                                                if (arrCurrentChannelNumber != null)
                                                {
                                                    // Submodules are tried in order, and the first whose
                                                    // module info covers this mapping wins. ModuleCheck
                                                    // also overwrites the mapping's name, start bit and
                                                    // end bit with that module's values.
                                                    for (int submoduleindex = 0; submoduleindex < _helper.GetSubModuleCount; submoduleindex++)
                                                    {
                                                        RemoteModules m = _helper.GetSubModule(submoduleindex);
                                                        if (ModuleCheck(OD, pdomapping, m.uiModuleNumber))
                                                        {
                                                            // The submodule's channel counter picks the channel.
                                                            // It advances by 2 after every match, even when no
                                                            // connector or parameter is found, so later mappings
                                                            // of that submodule stay aligned with their
                                                            // channels.
                                                            long currentModuleNumber = arrCurrentChannelNumber[submoduleindex];
                                                            IMetaObject mo = (arrCachedModulMO != null) ? arrCachedModulMO[submoduleindex] : null;
                                                            if (mo == null)
                                                            {
                                                                mo = APEnvironment.ObjectMgr.GetObjectToRead(m.iProjectHandle, m.guidObject);
                                                                if (arrCachedModulMO != null)
                                                                    arrCachedModulMO[submoduleindex] = mo;
                                                            }

                                                            if (null != mo)
                                                            {
                                                                IConnector cCANModul = CANHelper.GetCANModuleConnector(mo.GetDeviceObject());
                                                                if (cCANModul != null)
                                                                {
                                                                    paramPdo = cCANModul.HostParameterSet.GetParameter(currentModuleNumber);
                                                                }
                                                            }

                                                            //advance to the next pdo parameter slot 
                                                            arrCurrentChannelNumber[submoduleindex] += 2;

                                                            break; 
                                                        }
                                                    }
                                                }
                                            }

                                            // Mappings without a found channel keep a null
                                            // IoChannel, which UpdateMappings reads as having no
                                            // stored channel description to restore.
                                            if (paramPdo != null)
                                            {
                                                pdomapping.IoChannel = new IOChannelDescription();
                                                pdomapping.IoChannel.LoadFromConfig(paramPdo);
                                            }
                                            // Mappings are added even when their channel lookup
                                            // failed. A mapping whose parsing throws is left out,
                                            // while the rest of the PDO is kept.
                                            pdo.pdomapping.Add(pdomapping);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                } //for

                                // The PDO enters the list only after all its settings and mappings
                                // were read without an escaping exception.
                                _pdoParameter.Add(pdo);
                            }
                            catch
                            {
                            }
                        }
                    }
                }

                // Advanced for every slot, including empty ones, so each mapping block stays
                // paired with the communication slot at the same position.
                startAdressMapping += CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO;
                // Loading stops once as many PDOs as MaxNumberOfPDO reports have been collected;
                // later slots are not read.
                if (_pdoParameter.Count >= MaxNumberOfPDO)
                    break;
            }

            LoadSupportedPDOs();
        }

        /// <summary>
        /// Makes a submodule's channel count parameter equal iNewNumber and removes channel pairs
        /// beyond it. The count sits at host ID 0 for receive data or 0x10000000 for transmit data.
        /// Channel n, counted from 0, uses host ID base+256+2n for its struct and the next ID for
        /// its IO channel. With an old count of 5 and a new count of 3, IDs 262 to 265 are removed.
        /// Any exception is swallowed.
        /// </summary>
        private void DeleteOrphanedModuleMapping(IConnector con, int iNewNumber, Version ConfigVersion)
        {
            if (con == null)
                return;

            int iChannels = 0;
            try
            {
                //01 Get number of channels
                long hostIdStart = _bReceivePDO ? 0 : 0x10000000;
                if (con.HostParameterSet.Contains(hostIdStart))
                {
                    string strValue = con.HostParameterSet.GetParameter(hostIdStart).Value;
                    if (!string.IsNullOrEmpty(strValue))
                    {
                        // An unparsable count reads as 0, which means nothing is deleted below.
                        Int32.TryParse(strValue, out iChannels);
                    }

                    if (iNewNumber != iChannels)
                    {
                        con.HostParameterSet.GetParameter(hostIdStart).Value = iNewNumber.ToString();
                    }
                }
                else
                {

                    // add parameter if not existent
                    IParameter param = con.HostParameterSet.AddParameter(hostIdStart, CANConstants.CAN_PARAMETER_PDO_NUMBER, AccessRight.Read, AccessRight.ReadWrite, ChannelType.None, "std:UINT");
                    // A newly created count parameter starts from 0 old channels, so the removal
                    // step below returns at once.
                    if (param != null)
                    {
                        param.Value = iNewNumber.ToString();
                        if (ConfigVersion >= new System.Version(3, 5, 1, 0))
                        {
                            if (param is IParameter4)
                                (param as IParameter4).SetDownload(false);
                        }
                    }
                }

                //02 Delete orphaned parameter
                if (iNewNumber >= iChannels)
                    return;

                // Reached only when the count shrank: pairs from the new count up to the old count
                // are deleted.
                for (int i = iNewNumber; i < iChannels; i++)
                {
                    long hostId = hostIdStart + 256 + i * 2;
                    con.HostParameterSet.RemoveParameter(hostId);
                    con.HostParameterSet.RemoveParameter(hostId + 1);
                }
            }
            catch
            {
            }
        }

        private bool CheckMappingModuleParameter(RemoteModules module, List<PDOMapping> lModuleMappings, IConnector con, PDO pdo, ObjectDictionary OD, Version ConfigVersion, ref int iChannels)
        {
            long hostIdOffset = 0;
            // Relative PDO number within the direction, for example 0x1802 gives 2. It becomes the
            // upper part of the DriverSpecific value.
            uint pdoIndex = _bReceivePDO ? (pdo.uiPDOIndex - 0x1400) : (pdo.uiPDOIndex - 0x1800);
            if (!_bReceivePDO)
            {
                hostIdOffset = 0x10000000;
            }

            if ((con == null) || (pdo == null))
                return false;

            uint iBitOffset = 0;
            // Only the first uiNumberOfPdoMapping entries are considered.
            for (int i = 0; i < pdo.uiNumberOfPdoMapping; ++i)
            {
                PDOMapping pdoMapping = pdo.pdomapping[i];
                // Mappings of other submodules are skipped, but their length still counts toward
                // the bit offset inside the PDO.
                if (!ModuleCheck(OD, pdoMapping, module.uiModuleNumber))
                {
                    iBitOffset += pdoMapping.uiLength;
                    continue;
                }

                // Splits the mapping into channels the same way UpdateModuleMappings does, so the
                // comparison matches what would be written.
                List<MappingInfo> lMappingInfo = GenerateIoChannelListForModule(pdoMapping, ConfigVersion);

                try
                {
                    uint iStartbit = pdoMapping.usStartbit;
                    foreach (MappingInfo mapInfo in lMappingInfo)
                    {
                        iChannels++;

                        // Host ID of this channel's struct entry; the channel itself uses the next
                        // ID.
                        long hostIdCurrent = hostIdOffset + 256 + (iChannels - 1) * 2;

                        
                        // Fewer stored mappings than generated channels means the channel count
                        // grew.
                        if (lModuleMappings.Count < iChannels)
                        {
                            //we have more pdomappings than we can store on the module,
                            //so the number of mappings has changed --> change mapping
                            return true;
                        }
                        PDOMapping modulePDOMapping = lModuleMappings[iChannels - 1];

                        if (modulePDOMapping.uiIndex != pdoMapping.uiIndex)
                        {
                            return true;
                        }
                        if (modulePDOMapping.usSubIndex != pdoMapping.usSubIndex)
                        {
                            return true;
                        }
                        // The start bit is the mapping's start plus the bits of earlier channels
                        // of the same mapping, and the end bit is start plus channel length minus
                        // 1. For example, with start 0, a WORD of 16 bits gives 0..15 and a
                        // following BYTE of 8 bits gives 16..23.
                        if ((modulePDOMapping.usStartbit != iStartbit) || (modulePDOMapping.usEndbit != (iStartbit + mapInfo.uiBitLength - 1)))
                        {
                            return true;
                        }

                        if (modulePDOMapping.stName != pdoMapping.stName)
                        {
                            return true;
                        }

                        if ((ConfigVersion != null) && (ConfigVersion >= new System.Version(3, 5, 1, 0)))
                        {
                            if (con.HostParameterSet.Contains(hostIdCurrent + 1))
                            {
                                IParameter13 paramPDO = con.HostParameterSet.GetParameter(hostIdCurrent + 1) as IParameter13;
                                // The DriverSpecific text includes the mapping's offset inside the
                                // PDO, so moving a mapping to another bit position also counts as
                                // a change. A missing channel entry counts as a change too.
                                if (paramPDO != null && !string.Equals(CalculateDriverSpecific(pdoIndex, (ushort)(iBitOffset + iStartbit), (ushort)(iBitOffset + iStartbit + mapInfo.uiBitLength - 1)), paramPDO.DriverSpecific))
                                    return true;
                            }
                            else
                                return true;
                        }
                        
                        iStartbit += mapInfo.uiBitLength;
                    }
                }
                catch
                {
                }

                iBitOffset += pdoMapping.uiLength;
            }

            return false;
        }

        /// <summary>
        /// Finds the previous module mapping which corresponds to the given mapping by its relative subindex,
        /// provided that both channels have the same data type.
        /// </summary>
        /// <param name="mapping">The new pdomapping</param>
        /// <param name="lPreviousModuleMappings"></param>
        /// <param name="lCurrentModuleMappings"></param>
        /// <returns></returns>
        private PDOMapping FindPreviousPDOMapping(PDOMapping mapping, List<PDOMapping> lPreviousModuleMappings, List<PDOMapping> lCurrentModuleMappings)
        {
            // Matching is by distance from the lowest subindex of the same object in each list.
            // Example: previous mappings of one index have subindices 3, 4 and 5, the current ones
            // 1 and 2, and the new mapping has subindex 2. Its relative position 1 matches
            // previous subindex 4. The first relative match decides: if either channel is missing
            // or the data types differ, ignoring case, null is returned without trying others.
            PDOMapping prev = null;
            int iPrevMinSubIndex = -1;
            ushort usCurrMinSubIndex = mapping.usSubIndex;
            List<PDOMapping> lSameIndex = new List<PDOMapping>();

            foreach (PDOMapping item in lPreviousModuleMappings)
            {
                if (item.uiIndex == mapping.uiIndex)
                {
                    lSameIndex.Add(item);
                    if (item.usSubIndex < iPrevMinSubIndex || iPrevMinSubIndex == -1)
                        iPrevMinSubIndex = item.usSubIndex;
                }
            }

            foreach (PDOMapping item in lCurrentModuleMappings)
            {
                if (item.uiIndex == mapping.uiIndex && item.usSubIndex < usCurrMinSubIndex)
                    usCurrMinSubIndex = item.usSubIndex;
            }

            foreach (PDOMapping item in lSameIndex)
            {
                if (item.usSubIndex - iPrevMinSubIndex == mapping.usSubIndex - usCurrMinSubIndex)
                {
                    if (item.IoChannel != null && mapping.IoChannel != null && item.IoChannel.stDataType.Equals(mapping.IoChannel.stDataType, StringComparison.InvariantCultureIgnoreCase))
                        prev = item;
                    break;
                }
            }

            return prev;

        }

        /// <summary>
        /// Gets the enabled and processed by CANOpenManager PDO mappings for the whole module,
        /// each mapping together with its PDO.
        /// </summary>
        /// <param name="module"></param>
        /// <param name="OD"></param>
        /// <returns></returns>
        private Dictionary<PDOMapping, PDO> GetEnabledPDOMappingsByModule(RemoteModules module, ObjectDictionary OD)
        {
            // Only PDOs that are enabled and processed by the CANopen manager contribute.
            // ModuleCheck, called here for every such mapping, also rewrites the name and bit
            // range of each mapping that matches the module.
            Dictionary<PDOMapping, PDO> dicResult = new Dictionary<PDOMapping, PDO>();
            foreach (var pdo in _pdoParameter)
            {
                if ((pdo.Enabled) && (pdo.bProcessByCANopenManager))
                {
                    foreach (PDOMapping pdomapping in pdo.pdomapping)
                    {
                        if (ModuleCheck(OD, pdomapping, module.uiModuleNumber))
                        {
                            dicResult.Add(pdomapping, pdo);
                        }
                    }
                }
            }

            return dicResult;
        }

        /// <summary>
        /// Writes one submodule's channel parameters from the working list. For each enabled
        /// mapping owned by the module, it creates or refreshes a struct entry with index,
        /// subindex, start and end bit, followed by an IO channel entry of the generated data type.
        /// Channels are numbered consecutively across all PDOs. Existing channels whose object,
        /// type and range are unchanged are kept, so their IO mapping survives. Changed ones are
        /// recreated and may take over variables from the previous mapping.
        /// </summary>
        private void UpdateModuleMappings(RemoteModules module, List<PDOMapping> lModuleMappings, IConnector conToModify, ObjectDictionary OD, Version ConfigVersion)
        {
            int iChannels = 0;

            //select channel type
            IStringTable strings = null;
            // A string table exists only on parameter sets of the extended interface. Without it,
            // UpdateIOChannelInfo leaves names and texts untouched.
            try
            {
                strings = ((IParameterSet2)conToModify.HostParameterSet).StringTable;
            }
            catch
            {
            }

            if (conToModify == null)
                return;

            // Receive PDOs become output channels and transmit PDOs become input channels.
            ChannelType channelType = _bReceivePDO ? ChannelType.Output : ChannelType.Input;
            long hostIdOffset = _bReceivePDO ? 0 : 0x10000000;

            // Batches the parameter changes. EndUpdate in the finally block closes the batch even
            // when an exception escapes.
            if (conToModify.HostParameterSet is IParameterSet5)
                (conToModify.HostParameterSet as IParameterSet5).BeginUpdate();

            try
            {
                uint iBitOffset = 0;

                // Computed once up front. Its lookup below decides which mappings belong to this
                // module, and its keys are the current mappings passed to FindPreviousPDOMapping.
                Dictionary<PDOMapping, PDO> enabledPDOs = GetEnabledPDOMappingsByModule(module, OD);
              
                foreach (var pdo in _pdoParameter)
                {
                    // Disabled or unmanaged PDOs lose their channel descriptions and add no
                    // channels, so the channels of later PDOs move down.
                    if ((!pdo.Enabled) || (!pdo.bProcessByCANopenManager))
                    {
                        //if the pdomapping is not enabled remove all mapping of pdo.           
                        foreach (PDOMapping pdomapping in pdo.pdomapping)
                        {
                            pdomapping.IoChannel = null;
                        }

                        continue;
                    }
                    uint pdoIndex = _bReceivePDO ? (pdo.uiPDOIndex - 0x1400) : (pdo.uiPDOIndex - 0x1800);
                    uint iBitOffsetPdo = 0;

                    foreach (PDOMapping pdomapping in pdo.pdomapping)
                    {
                        // Mappings of other modules only advance the bit offset within the PDO.
                        if (!enabledPDOs.ContainsKey(pdomapping))
                        {
                            iBitOffsetPdo += pdomapping.uiLength;
                            continue;
                        }

                        List<MappingInfo> lMappingInfo = GenerateIoChannelListForModule(pdomapping, ConfigVersion);

                        uint iStartbit = pdomapping.usStartbit;
                        foreach (MappingInfo mapInfo in lMappingInfo)
                        {
                            iChannels += 1;
                            // Channel n, counted from 1, uses host ID base+256+2(n-1) and the next
                            // one, the same layout that DeleteOrphanedModuleMapping trims.
                            long hostIdCurrent = hostIdOffset + 256 + (iChannels - 1) * 2;
                            uint iBitOffsetStart = iStartbit;
                            uint iBitOffsetEnd = iStartbit + mapInfo.uiBitLength - 1;


                            IParameter param = null;
                            if (conToModify.HostParameterSet.Contains(hostIdCurrent))
                            {
                                param = conToModify.HostParameterSet.GetParameter(hostIdCurrent);
                                // An existing struct with another name, or with an access right
                                // other than Read, is removed and recreated below rather than
                                // patched.
                                if ((param.VisibleName != pdomapping.stName) || (param.GetAccessRight(true) != AccessRight.Read))
                                {
                                    conToModify.HostParameterSet.RemoveParameter(hostIdCurrent);
                                    param = null;
                                }
                            }

                            if (param == null)
                            {
                                param = conToModify.HostParameterSet.AddParameter(hostIdCurrent, pdomapping.stName, AccessRight.Read, AccessRight.ReadWrite, ChannelType.None, "localTypes:Struct_PDOParameters");
                            }

                            if ((param != null) && (param.HasSubElements))
                            {
                                // Index and subindex are written as hex IEC text by the
                                // hexadecimal converter, while start and end bit are plain decimal
                                // text.
                                IConverterToIEC converter = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);

                                string strDefault = converter.GetInteger(pdomapping.uiIndex, TypeClass.T_UINT);
                                param.SubElements["Index"].Value = strDefault;

                                strDefault = converter.GetInteger(pdomapping.usSubIndex, TypeClass.USINT);
                                param.SubElements["Subindex"].Value = strDefault;
                                param.SubElements["Startbit"].Value = iBitOffsetStart.ToString();
                                param.SubElements["Endbit"].Value = iBitOffsetEnd.ToString();
                                if (ConfigVersion >= new System.Version(3, 5, 1, 0))
                                {
                                    (param as IParameter4).SetDownload(false);
                                }
                            }


                            // Reset so the channel entry at host ID + 1 is looked up on its own.
                            param = null;
                            bool bMappingChanged = false;
                            if (conToModify.HostParameterSet.Contains(hostIdCurrent + 1))
                            {
                                param = conToModify.HostParameterSet.GetParameter(hostIdCurrent + 1);
                                // The channel counts as changed when any of these holds: no
                                // earlier mappings are known, there are more channels than before,
                                // or the object, data type or access right differs from the
                                // previous entry at this position.
                                if (lModuleMappings == null || lModuleMappings.Count < iChannels)
                                {
                                    //the mapping has changed we have nevertheless to modify the iotapping
                                    bMappingChanged = true;
                                }
                                else if (lModuleMappings[iChannels - 1].uiIndex != pdomapping.uiIndex
                                    || lModuleMappings[iChannels - 1].usSubIndex != pdomapping.usSubIndex
                                    || "std:" + param.BaseType != mapInfo.stDataType
                                    || param.GetAccessRight(true) != AccessRight.Read)
                                {
                                    bMappingChanged = true;
                                }

                                // A changed channel is dropped and recreated, losing its IO
                                // mapping. An unchanged channel with only a new name is renamed in
                                // place and keeps its mapping.
                                if (bMappingChanged)
                                {
                                    conToModify.HostParameterSet.RemoveParameter(hostIdCurrent + 1);
                                    param = null;
                                }
                                else if (param.VisibleName != pdomapping.stName)
                                {
                                    //modify name
                                    if ((param is IParameter3) && (conToModify.HostParameterSet is IParameterSet2))
                                    {
                                        (param as IParameter3).SetName(
                                            (conToModify.HostParameterSet as IParameterSet2).StringTable.
                                                                                             CreateStringRef("", "",
                                                                                                             pdomapping.
                                                                                                                 stName));
                                    }
                                }
                            }

                            // New channels get a fresh description that carries only type and
                            // name.
                            if (param == null)
                            {
                                param = conToModify.HostParameterSet.AddParameter(hostIdCurrent + 1, pdomapping.stName,
                                                                               AccessRight.Read, AccessRight.ReadWrite,
                                                                               channelType, mapInfo.stDataType);
                                pdomapping.IoChannel = new IOChannelDescription();
                                pdomapping.IoChannel.stDataType = mapInfo.stDataType;
                                pdomapping.IoChannel.stName = pdomapping.stName;
                            }

                            // if the pdo mapping is still the same we need not to modify the iomapping so that IO mapping is kept
                            // E.g. I/O mapping changes of sub-elements
                            if ((lModuleMappings != null) && (param != null))
                            {
                                // Variables are carried over only for recreated channels, for
                                // channels beyond the old count, or for channels whose bit range
                                // moved. Unchanged channels keep their mapping untouched.
                                if (bMappingChanged || (iChannels > lModuleMappings.Count) || (lModuleMappings[iChannels - 1].usStartbit != pdomapping.usStartbit
                                        || lModuleMappings[iChannels - 1].usEndbit != pdomapping.usEndbit))
                                {
                                    // Takes the previous mapping at the same relative subindex
                                    // with the same type, and copies its names, comment, variables
                                    // and address onto the channel.
                                    var previousmapping = FindPreviousPDOMapping(pdomapping, lModuleMappings, enabledPDOs.Keys.ToList());
                                    if (previousmapping != null)
                                        UpdateIOChannelInfo(param, strings, previousmapping.IoChannel);
                                }
                            }

                            // DriverSpecific packs the PDO number and the bit range. The bit
                            // positions include the offset of the mapping inside the PDO.
                            if (param != null && param is IParameter13)
                            {
                                if (ConfigVersion >= new System.Version(3, 5, 1, 0))
                                {
                                    (param as IParameter13).DriverSpecific = CalculateDriverSpecific(pdoIndex, (ushort)(iBitOffset + iBitOffsetStart + iBitOffsetPdo), (ushort)(iBitOffset + iBitOffsetEnd + iBitOffsetPdo));
                                }
                            }

                            // Subelements are the single bits of the channel type. The first
                            // uiBitLength bits are made accessible and the rest hidden, so a BYTE
                            // channel carrying 5 bits shows bits 0..4 only.
                            if (param.HasSubElements)
                            {
                                int iSubIndex = 0;

                                foreach (IDataElement subElement in param.SubElements)
                                {
                                    if (subElement is IDataElement8)
                                    {
                                        if (iSubIndex < mapInfo.uiBitLength)
                                        {
                                            (subElement as IDataElement8).SetAccessRight(false, AccessRight.ReadWrite);
                                            (subElement as IDataElement8).SetAccessRight(true, AccessRight.Read);
                                        }
                                        else
                                        {
                                            (subElement as IDataElement8).SetAccessRight(false, AccessRight.None);
                                            (subElement as IDataElement8).SetAccessRight(true, AccessRight.None);
                                        }
                                    }
                                    
                                    iSubIndex++;
                                }
                            }
                            iStartbit += mapInfo.uiBitLength;
                        }

                        iBitOffsetPdo += pdomapping.uiLength;
                    }
                }

                // delete orphaned parameter
                DeleteOrphanedModuleMapping(conToModify, iChannels, ConfigVersion);
            }
            finally
            {
                if (conToModify.HostParameterSet is IParameterSet5)
                    (conToModify.HostParameterSet as IParameterSet5).EndUpdate();
            }
        }

        /// <summary>
        /// Packs the start bit into bits 0..7, the stop bit into bits 8..15 and the PDO number from
        /// bit 16 up. The result is returned as hex DWORD text from the IEC converter. Example: PDO
        /// 2, start 8, stop 15 gives the value 0x20F08. Bit positions above 255 lose their upper
        /// bits through the 0xFF masks.
        /// </summary>
        public static string CalculateDriverSpecific(uint uiPDOIndex, ushort usStartBitInPDO, ushort usStopBitInPdo)
        {
            IConverterToIEC converter = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);
           
            uint value = (uint)(usStartBitInPDO & 0xff);
            value += (uint)((usStopBitInPdo & 0xff) << 8);
            value += (uint)(uiPDOIndex << 16);
            return converter.GetInteger(value, TypeClass.DWORD);
        }


        /// <summary>
        /// Deletes any orphaned PDO mapping and mapped variable for a device
        /// </summary>
        /// <param name="conToModify"></param>
        private void DeleteOrphanedMappings(IConnector conToModify)
        {
            // Cleans up the device's mapping block for each PDO slot. For disabled or unmanaged
            // PDOs it removes the IO channel entries of their mapped objects. For every slot it
            // removes struct and channel entries from the PDO's mapping count upward, until a
            // position holding neither is found. Slots without a PDO in the list start at position
            // 0, so all their entries go. Errors end the cleanup silently.
            if (conToModify == null)
                return;

            try
            {
                long lCurrentHostID = _bReceivePDO ? CANConstants.CAN_PDORECEIVE_MAPPING_START_ADDRESS : CANConstants.CAN_PDOTRANSMIT_MAPPING_START_ADDRESS;
                uint uiPDOIndex = 0;

                Dictionary<uint, PDO> dictPDO = new Dictionary<uint, PDO>();
                uint uiMax = 0;

                foreach (var item in _pdoParameter)
                {
                    try
                    {
                        // Slots are keyed by the low 9 bits of the index, for example 0x1402 gives
                        // slot 2. A second PDO with the same slot throws on Add and is ignored.
                        uint uiIndex = item.uiPDOIndex & 0x1ff;
                        uiMax = Math.Max(uiIndex, uiMax);
                        dictPDO.Add(uiIndex, item);
                    }
                    catch
                    {
                    }
                }

                // Slots 0 to 0x1FE are visited. The host ID of a mapping entry is start + slot ×
                // per-PDO increment + position × per-parameter increment.
                for (uiPDOIndex = 0; uiPDOIndex < 0x1ff; uiPDOIndex++)
                {
                    int iNumberOfPDOMapping = 0;

                    uint uiCurrentPDO = uiPDOIndex;
                    bool bRemoveParam = false;

                    try
                    {
                        PDO pdo;
                        if (dictPDO.TryGetValue(uiPDOIndex, out pdo))
                        {
                            if (pdo != null)
                            {
                                iNumberOfPDOMapping = (int)pdo.uiNumberOfPdoMapping;
                                if ((!pdo.Enabled) || (!pdo.bProcessByCANopenManager))
                                {
                                    //if the pdomapping is not enabled remove all mapping of pdo.           
                                    bRemoveParam = true;
                                }
                            }
                        }
                    }
                    catch
                    {}

                    //remove all mappings if the Pdo was disabled
                    if (bRemoveParam)
                    {
                        // For a disabled PDO, only the channel entries at +1 are removed, stopping
                        // at the first absent one. The struct entries stay, so the mapping itself
                        // is kept.
                        for (int k = 0; k < iNumberOfPDOMapping; k++)
                        {
                            long lCurrentIndex = lCurrentHostID + uiCurrentPDO * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO + (long)k * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM;
                            if (!conToModify.HostParameterSet.Contains(lCurrentIndex + 1))
                                break;

                            conToModify.HostParameterSet.RemoveParameter(lCurrentIndex + 1);
                        }
                    }

                    // Positions at or beyond the PDO's mapping count are leftovers and lose both
                    // entries.
                    for (int i = iNumberOfPDOMapping; i < 255; i++)
                    {
                        long lCurrentIndex = lCurrentHostID + uiCurrentPDO * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO + (long)i * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM;
                        bool bFoundParam = false;

                        if (conToModify.HostParameterSet.Contains(lCurrentIndex))
                        {
                            bFoundParam = true;
                            conToModify.HostParameterSet.RemoveParameter(lCurrentIndex);
                        }

                        if (conToModify.HostParameterSet.Contains(lCurrentIndex + 1))
                        {
                            bFoundParam = true;
                            conToModify.HostParameterSet.RemoveParameter(lCurrentIndex + 1);
                        }
                       
                        if (bFoundParam == false)
                            break;
                    }
                }
            }
            catch
            {}
        }

        /// <summary>
        /// Creates or refreshes the device-level IO channel entry, at the mapping host ID + 1, for
        /// every mapping of every enabled, manager-processed PDO. Each entry is typed by
        /// GenerateIoChannelList over the whole mapped object. For modular EDS files, objects that
        /// are unknown or module-extended are skipped, because their channels live on the
        /// submodules. Existing channels are kept when name and type still fit and replaced
        /// otherwise. Leftovers are removed afterwards unless bNoDelete is set.
        /// </summary>
        private void UpdateMappings(IConnector conToModify, ObjectDictionary OD, bool bNoDelete, Version ConfigVersion)
        {
            IConverterToIEC converter = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);

            if (conToModify == null)
                return;

            // DTM devices keep existing channels more readily. Only a type or user-comment
            // mismatch forces recreation; otherwise the stored description is merged into the
            // existing entry.
            bool bDTM = CANHelper.IsDTMDevice(conToModify.GetDeviceObject());

            long lCurrentHostID = _bReceivePDO ? CANConstants.CAN_PDORECEIVE_MAPPING_START_ADDRESS : CANConstants.CAN_PDOTRANSMIT_MAPPING_START_ADDRESS;
            uint uiPDOIndex = 0;
            ChannelType channelType = _bReceivePDO ? ChannelType.Output : ChannelType.Input;

            if (conToModify.HostParameterSet is IParameterSet5)
                (conToModify.HostParameterSet as IParameterSet5).BeginUpdate();

            try
            {
                foreach (var pdo in _pdoParameter)
                {
                    if ((!pdo.Enabled) || (!pdo.bProcessByCANopenManager))
                    {
                        //if the pdomapping is not enabled remove all mapping of pdo.           
                        foreach (PDOMapping pdomapping in pdo.pdomapping)
                        {
                            pdomapping.IoChannel = null;
                        }

                        continue;
                    }

                    uiPDOIndex = _bReceivePDO ? (pdo.uiPDOIndex - 0x1400) : (pdo.uiPDOIndex - 0x1800);

                    int iNumberOfPDOMapping = 0;
                    // Slot number inside the direction's host-ID block: the low 9 bits of the
                    // index.
                    uint uiCurrentPDO = (pdo.uiPDOIndex & 0x1ff);
                    uint iBitOffset = 0;
                    uint iBitOffsetMapping = 0;

                    foreach (PDOMapping pdomapping in pdo.pdomapping)
                    {
                        // Skipped mappings still add their length to the bit offset, so later
                        // mappings get correct DriverSpecific positions, but they take no host-ID
                        // position.
                        if (OD != null && OD.EDSFile.bHasModules)
                        {
                            ODObject od = OD.GetObject((int)pdomapping.uiIndex, (byte)pdomapping.usSubIndex);
                            if (od == null || od.IsExtendedObject)
                            {
                                iBitOffsetMapping += pdomapping.uiLength;
                                continue;
                            }
                        }

                        // The position counts only mappings that were not skipped, so the channel
                        // host IDs of a modular device are packed without gaps.
                        long lCurrentIndex = lCurrentHostID + uiCurrentPDO * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO + (long)iNumberOfPDOMapping * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM;

                        // Device-level channels span the whole object, so the bit range is reset
                        // to 0..length-1. This overwrites any module range that ModuleCheck set.
                        pdomapping.usStartbit = 0;
                        pdomapping.usEndbit = (ushort)(pdomapping.uiLength - 1);
                        MappingInfo MappingInfo = GenerateIoChannelList(OD, pdomapping);

                        // modify PDO parameter
                        IParameter param = null;
                        if (conToModify.HostParameterSet.Contains(lCurrentIndex + 1))
                        {
                            bool deleteParameter = false;

                            param = conToModify.HostParameterSet.GetParameter(lCurrentIndex + 1);

                            string paramType = string.Empty;
                            // The declared parameter type is preferred. When it is unavailable,
                            // the base type with the std: prefix is used, so it can be compared
                            // with MappingInfo.stDataType.
                            try
                            {
                                paramType = (param as IParameter10).ParamType;
                            }
                            catch
                            {}

                            try
                            {
                                if (string.IsNullOrEmpty(paramType))
                                {
                                    paramType = "std:" + param.BaseType;
                                }
                            }
                            catch
                            {
                            }

                            // Without a stored channel description, a non-DTM channel is replaced
                            // if its name or type changed. An empty type read counts as matching.
                            if (pdomapping.IoChannel == null)
                            {
                                if (bDTM)
                                {
                                    if (paramType != string.Empty && paramType != MappingInfo.stDataType)
                                        deleteParameter = true;
                                }
                                else if (param.VisibleName != pdomapping.stName || (paramType != string.Empty && paramType != MappingInfo.stDataType))
                                    deleteParameter = true;
                            }
                            else
                            {
                                // With a stored description, a non-DTM channel is recreated so
                                // that the description is applied to a fresh entry.
                                if (bDTM)
                                {
                                    if (paramType != MappingInfo.stDataType || param.UserComment != pdomapping.IoChannel.stUserComment)
                                        deleteParameter = true;
                                    else
                                    {
                                        // update string table information
                                        IStringTable strings = null;
                                        try
                                        {
                                            strings = ((IParameterSet2) conToModify.HostParameterSet).StringTable;
                                        }
                                        catch
                                        {
                                        }

                                        // The current entry is read into a description, the stored
                                        // variables are merged into it, and the result is written
                                        // back onto the existing parameter.
                                        IOChannelDescription channelDesc = new IOChannelDescription();
                                        channelDesc.LoadFromConfig(param);
                                        channelDesc.MergeIOVariables(pdomapping.IoChannel, param.ChannelType);
                                        UpdateIOChannelInfo(param, strings, channelDesc);
                                    }
                                }
                                else
                                    deleteParameter = true;
                            }
                            
                            if (deleteParameter)
                            {
                                conToModify.HostParameterSet.RemoveParameter(lCurrentIndex + 1);
                                param = null;
                            }
                        }
                     
                        // A new channel takes the mapping's name. When a stored description
                        // exists, it takes that description's name and its full IO information
                        // instead.
                        if (param == null)
                        {
                            try
                            {
                                if (pdomapping.IoChannel == null)
                                    param = conToModify.HostParameterSet.AddParameter(lCurrentIndex + 1, pdomapping.stName, AccessRight.Read, AccessRight.ReadWrite, channelType, MappingInfo.stDataType);
                                else
                                {
                                    IStringTable strings = null;
                                    try
                                    {
                                        strings = ((IParameterSet2) conToModify.HostParameterSet).StringTable;
                                    }
                                    catch
                                    {
                                    }
                                    param = conToModify.HostParameterSet.AddParameter(lCurrentIndex + 1, pdomapping.IoChannel.stName, AccessRight.Read, AccessRight.ReadWrite, channelType, MappingInfo.stDataType) as IParameter3;
                                    UpdateIOChannelInfo(param, strings, pdomapping.IoChannel);
                                }
                            }
                            catch
                            {
                            }
                        }

                        if (param != null && param is IParameter13)
                        {
                            if (ConfigVersion >= new System.Version(3, 5, 1, 0))
                            {
                                (param as IParameter13).DriverSpecific = CalculateDriverSpecific(uiPDOIndex, (ushort)(iBitOffsetMapping + pdomapping.usStartbit), (ushort)(iBitOffsetMapping + pdomapping.usEndbit));
                            }

                        }

                        iNumberOfPDOMapping++;
                        iBitOffsetMapping += pdomapping.uiLength;
                    }
                }
                // With bNoDelete, as passed by the conversion routines, orphaned entries are left
                // in place.
                if (!bNoDelete)
                    DeleteOrphanedMappings(conToModify);
            }
            finally
            {
                if (conToModify.HostParameterSet is IParameterSet5)
                    (conToModify.HostParameterSet as IParameterSet5).EndUpdate();
            }
        }

        /// <summary>
        /// Copies a channel description onto a parameter and its subelements. When a string table
        /// is given, it sets name, description, unit and user comment through it. It then replaces
        /// the variable mappings wholesale and sets the IEC address mode. Subelements are filled
        /// pairwise from the description's sub-channels, and any remaining subelements get an empty
        /// automatic-address description that carries the parent's name.
        /// </summary>
        private static void UpdateIOChannelInfo(IDataElement param, IStringTable strings, IOChannelDescription channeldesc)
        {
            // Without a string table none of the texts change, but variables and addresses still
            // do.
            if (strings != null)
            {
                // param/name
                if (param is IDataElement8 && !string.IsNullOrEmpty(channeldesc.stName))
                {
                    (param as IDataElement8).SetName(strings.CreateStringRef(string.Empty, string.Empty, channeldesc.stName));
                }

                // param/description
                if (param is IDataElement8 && channeldesc.stDescription != null)
                {
                    (param as IDataElement8).SetDescription(strings.CreateStringRef(string.Empty, string.Empty, channeldesc.stDescription));
                }

                // param/unit
                if (param is IParameter12 && channeldesc.stUnit != null)
                {
                    (param as IParameter12).SetUnit(strings.CreateStringRef(string.Empty, string.Empty, channeldesc.stUnit));
                }

                // param/userComment
                if (param is IDataElement8 && channeldesc.stUserComment != null)
                {
                    (param as IDataElement8).UserComment = channeldesc.stUserComment;
                }
            }

            // iomapping/variables
            for (int iVar = param.IoMapping.VariableMappings.Count, iIdx = 0; iIdx < iVar; iIdx++)
            {
                // Removes the first entry once for each entry present at the start, which empties
                // the list.
                param.IoMapping.VariableMappings.RemoveAt(0);
            }

            for (int iMap = 0; iMap < channeldesc.lMappings.Count; iMap++)
            {
                param.IoMapping.VariableMappings.AddMapping(channeldesc.lMappings[iMap].Variable, channeldesc.lMappings[iMap].CreateVariable);
            }

            // A manual address is written only when automatic addressing is off.
            param.IoMapping.AutomaticIecAddress = channeldesc.bAutomaticIECAddress;
            if (!channeldesc.bAutomaticIECAddress)
            {
                param.IoMapping.IecAddress = channeldesc.stManualAddress;
            }

            //recursively call UpdateIOChannelInfo for subchannels;
            if (param.HasSubElements)
            {
                int iSub = 0;

                //first update existing 
                for (; iSub < channeldesc.lSubChannels.Count; iSub++)
                {
                    IDataElement subelement = param.SubElements[iSub];
                    IOChannelDescription subchannel = channeldesc.lSubChannels[iSub];
                    UpdateIOChannelInfo(subelement, strings, subchannel);
                }

                //fill not set subchannels with empty ioConfig mapping (required if elements need to point to their parents iomapping)
                for (; iSub < param.SubElements.Count; iSub++)
                {
                    IDataElement subelement = param.SubElements[iSub];
                    IOChannelDescription subchannel = new IOChannelDescription();
                    subchannel.bAutomaticIECAddress = true;
                    subchannel.bContainsChannelVariables = false;
                    subchannel.stName = channeldesc.stName;
                    UpdateIOChannelInfo(subelement, strings, subchannel);
                }
            }
        }


        // bit level pdomapping for compatibility with co 1.x and 2.x
        private MappingInfo GenerateIoChannelList(ObjectDictionary OD, PDOMapping pdoMapping)
        {
            // Picks one IO type for a whole mapped object. It uses the EDS data type and bit size
            // when they are known and large enough; otherwise it derives a word type from the
            // length rounded up to whole bytes. Example: a 12-bit mapping with no EDS type rounds
            // to 16 and becomes std:WORD. A 40-bit mapping rounds to 40, reaches the default and
            // becomes std:LWORD with bit length 64.
            string dataType = String.Empty;
            uint bitsize = 0;

            MappingInfo mapInfo = new MappingInfo();

            ushort subIndex = pdoMapping.usSubIndex;
            // When a dictionary is available, only the EDS type is considered. Without one, the
            // mapping's channel description supplies type and length.
            if (OD != null)
            {
                ODObject od = OD.GetObject((int)pdoMapping.uiIndex, (byte)pdoMapping.usSubIndex);
                if (od != null && !String.IsNullOrWhiteSpace(od.sDataType))
                {
                    dataType = "std:" + od.sDataType;
                    bitsize = od.uiBitSize;
                }
            }
            else if (pdoMapping.IoChannel != null)
            {
                // Used by PDOMappingDialog
                dataType = pdoMapping.IoChannel.stDataType;
                bitsize = pdoMapping.uiLength;
            }

            // Falls back to a generated type when no type is known, or when the mapping is longer
            // than the type's bit size.
            if ((String.IsNullOrEmpty(dataType)) || (pdoMapping.uiLength > bitsize))
            {
                switch (((pdoMapping.uiLength + 7) / 8) * 8)
                {
                    case 1:
                        dataType = "std:BIT";
                        break;
                    case 8:
                        dataType = "std:BYTE";
                        break;
                    case 16:
                        dataType = "std:WORD";
                        break;
                    case 32:
                        dataType = "std:DWORD";
                        break;
                    case 64:
                        dataType = "std:LWORD";
                        break;
                    default:
                        dataType = "std:LWORD";
                        bitsize = 64;
                        break;
                }
            }

            mapInfo.stDataType = dataType;
            mapInfo.uiBitLength = bitsize;

            return (mapInfo);
        }

        // one entry per bit or alignedly
        private List<MappingInfo> GenerateIoChannelListForModule(PDOMapping pdoMapping, Version ConfigVersion)
        {
            List<MappingInfo> mappingList = new List<MappingInfo>();

            String dataType = String.Empty;
            uint iIoBitsNeeded = 1;

            Debug.Assert((pdoMapping.usStartbit <= pdoMapping.usEndbit), "PDO Mapping Startbit is greater than Endbit");

            // An inverted range yields an empty list, so the mapping produces no channels.
            if (pdoMapping.usEndbit < pdoMapping.usStartbit)
            {
                return mappingList;
            }

            // The bit count is inclusive: start 4 and end 11 give 8 bits.
            uint iBitSize = ((uint)pdoMapping.usEndbit - (uint)pdoMapping.usStartbit) + 1;

            if (ConfigVersion >= new System.Version(3, 5, 1, 0))
            {
                uint iBytes = (iBitSize + 7) / 8;

                // A single-bit mapping of a one-bit object becomes a BIT channel. A one-bit slice
                // of a longer object falls through to a BYTE channel carrying 1 bit.
                if ((iBitSize == 1) && (pdoMapping.uiLength == 1))
                {
                    mappingList.Add(new MappingInfo
                    {
                        stDataType = "std:BIT", 
                        uiBitLength = 1
                    });
                }
                else
                {
                    // The byte count decides the split. Sizes that are not a word type are built
                    // from DWORD, WORD and BYTE parts, each carrying its share of bits. For
                    // example, 44 bits (6 bytes) give DWORD 32 plus WORD 12.
                    switch (iBytes)
                    {
                        case 1:
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:BYTE",
                                uiBitLength = iBitSize
                            });
                            break;

                        case 2:
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:WORD",
                                uiBitLength = iBitSize
                            });
                            break;

                        case 3:
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:WORD",
                                uiBitLength = 16
                            });
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:BYTE",
                                uiBitLength = iBitSize - 16
                            });
                            break;

                        case 4:
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:DWORD",
                                uiBitLength = iBitSize
                            });
                            break;

                        case 5:
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:DWORD",
                                uiBitLength = 32
                            });
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:BYTE",
                                uiBitLength = iBitSize - 32
                            });
                            break;

                        case 6:
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:DWORD",
                                uiBitLength = 32
                            });
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:WORD",
                                uiBitLength = iBitSize - 32
                            });
                            break;

                        case 7:
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:DWORD",
                                uiBitLength = 32
                            });
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:WORD",
                                uiBitLength = 16
                            });
                            MappingInfo mapInfo = new MappingInfo();
                            mapInfo.stDataType = "std:BYTE";
                            mapInfo.uiBitLength = (iBitSize - 48);
                            mappingList.Add(mapInfo);
                            break;

                        case 8:
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:LWORD",
                                uiBitLength = iBitSize
                            });
                            break;

                        // More than 8 bytes yields a single BIT entry of one bit.
                        default:
                            mappingList.Add(new MappingInfo
                            {
                                stDataType = "std:BIT",
                                uiBitLength = 1
                            });
                            break;
                    }
                }

                return (mappingList);
            }


            //default mapping with unit size from databaseparameter
            if ((pdoMapping.uiIndex >= 0x6000) && (pdoMapping.uiIndex < 0x6400))
            {
                // Objects with index 0x6000 to 0x63FF are split into single bits, one BIT channel
                // per bit, so an 8-bit object there gives 8 BIT entries.
                iIoBitsNeeded = iBitSize;
                iBitSize = 1;
                dataType = "std:BIT";
            }
            else
            {
                // Elsewhere, exact word sizes keep one channel. Any other size, such as 12 bits,
                // becomes that many BIT channels.
                switch (iBitSize)
                {
                    case 1:
                        dataType = "std:BIT";
                        break;
                    case 8:
                        dataType = "std:BYTE";
                        break;
                    case 16:
                        dataType = "std:WORD";
                        break;
                    case 32:
                        dataType = "std:DWORD";
                        break;
                    case 64:
                        dataType = "std:LWORD";
                        break;
                    default:
                        iIoBitsNeeded = iBitSize;
                        iBitSize = 1;
                        dataType = "std:BIT";
                        break;
                }
            }


            for (int i = 0; i < iIoBitsNeeded; i++)
            {
                MappingInfo mapInfo = new MappingInfo();
                mapInfo.stDataType = dataType;
                mapInfo.uiBitLength = iBitSize;

                mappingList.Add(mapInfo);
            }

            return mappingList;
        }

        /// <summary>
        /// Data type and bit count of one generated channel. Types are expected with a namespace
        /// prefix such as std:, which a debug assertion checks whenever a non-blank type is set.
        /// </summary>
        private struct MappingInfo
        {
            private string _stDataType;
            public uint uiBitLength;

            public string stDataType
            {
                get { return _stDataType; }
                set
                {
                    if (!String.IsNullOrWhiteSpace(value))
                        Debug.Assert(value.Contains(":"), "MappingInfo: Datatype with no namespace detected!");
                    _stDataType = value;
                }
            }
        }

        /// <summary>
        /// Signature shared by the profile-based and the default auto-mapping generators;
        /// GetAutoPDOMapping chooses between them.
        /// </summary>
        private delegate List<PDO> AutoMappingFunction(IConnector con, ObjectDictionary OD, bool bReceivePDO);

        /// <summary>
        /// Uses the config version stored on the device, passes no module list, does not force
        /// recreation, and removes orphans.
        /// </summary>
        public void CreateIOMapping(IConnector conToModify)
        {
            CreateIOMapping(conToModify, null, false, false, null);
        }

        /// <summary>
        /// Generates IO mappings. When the EDS describes modules, each submodule is first checked
        /// for changed mappings. If needed, it is rewritten through a modifiable object: a device
        /// supplied in lModulesToModify, an open editor's object, or one checked out from the
        /// object manager and stored back. Afterwards the device-level channels are updated.
        /// bForceRecreation skips the check and leaves no previous mappings to compare with.
        /// bNoDelete keeps orphaned device entries.
        /// </summary>
        public void CreateIOMapping(IConnector conToModify, List<IDeviceObject> lModulesToModify, bool bForceRecreation, bool bNoDelete, Version ConfigVersion)
        {
            // A host parameter set to exactly 1 disables the whole generation.
            if (!IsGenerateIoMappingEnabled(conToModify))
                return;

            if (conToModify == null)
                return;

            CANConfigurationManager manager = new CANConfigurationManager();

            // Determine the interface version of the device editor and use the function at Version >= IFVersion(3, 5, 1, 0) otherwise legacy function
            // Handle clone operation: first check if clone operation
            if (ConfigVersion == null)
            {
                // A null version means the caller gives no override, so the version stored on the
                // device is used.
                ConfigVersion = CANConfigVersionManager.GetConfigVersion(conToModify.GetDeviceObject());
            }

            // One dictionary instance serves all submodule checks and updates, so ModuleCheck's
            // changes to the mappings carry over between them.
            ObjectDictionary OD = null;
            if (_helper != null)
            {
                OD = _helper.CreateObjectDirectory();
            }

            if ((_helper != null) && (_helper.EDSFile != null) && (_helper.EDSFile.bHasModules) && (_helper.EDSFile.Modules.Count > 0))
            {
                IDeviceObject cDevice = null;
                // Editors are listed once; a submodule with an open editor is modified through
                // that editor instead of directly.
                IEditor[] allEditors = APEnvironment.Engine.EditorManager.GetEditors();

                IConnector cCANModul = null;
                for (int i = 0; i < _helper.GetSubModuleCount; i++)
                {
                    RemoteModules module = _helper.GetSubModule(i);

                    List<PDOMapping> lCurrent = null;
                    bool bChanged = false;
                    IMetaObject mObject = null;

                    bool bIsOpen = false;
                    IEditor editor = null;

                    //first check if we need to do anything
                    if (!bForceRecreation) //force is only True when calling during conversion
                    {
                        // Read access suffices for the change check; modification is requested
                        // only if something differs.
                        mObject = APEnvironment.ObjectMgr.GetObjectToRead(module.iProjectHandle, module.guidObject);
                        if (mObject != null)
                        {
                            cDevice = mObject.GetDeviceObject();
                            // lCurrent receives the mappings stored on the submodule. It is later
                            // handed to UpdateModuleMappings so that unchanged channels can be
                            // kept.
                            manager.ReadModuleMappings(cDevice, _bReceivePDO, out lCurrent);
                            cCANModul = CANHelper.GetCANModuleConnector(cDevice);

                            if (cCANModul != null)
                            {
                                int iChannelsFound = 0;
                                long nHostIDMappingStart = 0;

                                //check if mappings have changed
                                if (!_bReceivePDO)
                                {
                                    nHostIDMappingStart = 0x10000000;
                                }

                                // PDOs are checked in list order with a shared channel counter,
                                // and the first difference stops the check.
                                for (int k = 0; k < _pdoParameter.Count; k++)
                                {
                                    PDO pdo = _pdoParameter[k];

                                    if ((pdo.Enabled) && (pdo.bProcessByCANopenManager))
                                    {
                                        bChanged = CheckMappingModuleParameter(module, lCurrent, cCANModul, pdo, OD, ConfigVersion, ref iChannelsFound);
                                        if (bChanged)
                                            break;
                                    }
                                }

                                // With identical entries, the number of generated channels must
                                // still match the stored count at the module's count host ID. An
                                // absent or unparsable count reads as 0.
                                if (bChanged == false)
                                {
                                    int iNumber = 0;
                                    if (cCANModul.HostParameterSet.Contains(nHostIDMappingStart))
                                    {
                                        string strValue = cCANModul.HostParameterSet.GetParameter(nHostIDMappingStart).Value;

                                        if (!string.IsNullOrEmpty(strValue))
                                        {
                                            Int32.TryParse(strValue, out iNumber);
                                        }
                                    }

                                    if (iChannelsFound != iNumber)
                                    {
                                        bChanged = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                        bChanged = true;

                    if (bChanged)
                    {
                        // Tracks whether this method owns the modifiable object and must store or
                        // save it. Devices supplied in lModulesToModify belong to the caller and
                        // are not saved here.
                        bool bTemporary = true;

                        //check if manually modified editor exists
                        if (lModulesToModify != null)
                        {
                            // If the same module appears more than once, the last entry wins.
                            foreach (var item in lModulesToModify)
                            {
                                if (item.MetaObject.ObjectGuid == module.guidObject)
                                {
                                    cDevice = item;
                                    cCANModul = CANHelper.GetCANModuleConnector(cDevice);
                                    bTemporary = false;
                                }
                            }
                        }

                        if (bTemporary)
                        {
                            foreach (IEditor iedit in allEditors)
                            {
                                if (iedit.ObjectGuid == module.guidObject)
                                {
                                    bIsOpen = true;
                                    editor = iedit;
                                }
                            }

                            // if module editor not open, modify object directly
                            if (!bIsOpen)
                            {
                                try
                                {
                                    mObject = APEnvironment.ObjectMgr.GetObjectToModify(module.iProjectHandle, module.guidObject);
                                    if (mObject != null)
                                    {
                                        cDevice = mObject.GetDeviceObject();
                                        cCANModul = CANHelper.GetCANModuleConnector(cDevice);
                                    }
                                }
                                catch
                                {
                                    // An object checked out before the exception is handed back
                                    // through SetObject with false, unlike the true used after a
                                    // successful update.
                                    if (mObject != null && mObject.IsToModify)
                                        APEnvironment.ObjectMgr.SetObject(mObject, false, null);
                                }
                            }
                            else
                            {
                                // work on existing editors
                                if (editor != null)
                                {
                                    mObject = editor.GetObjectToModify();
                                    if (mObject != null)
                                    {
                                        cDevice = mObject.GetDeviceObject();
                                        cCANModul = CANHelper.GetCANModuleConnector(cDevice);
                                    }
                                }
                            }
                        }

                        // Errors while updating one submodule are swallowed, so the remaining
                        // submodules and the device update still run.
                        if ((cCANModul != null))
                        {
                            try
                            {
                                UpdateModuleMappings(module, lCurrent, cCANModul, OD, ConfigVersion);
                            }
                            catch
                            {
                            }
                        }

                        if (bTemporary)
                        {
                            if (!bIsOpen)
                            {
                                // Directly modified objects are stored back with SetObject, while
                                // an open editor saves its own object.
                                if (mObject != null)
                                    APEnvironment.ObjectMgr.SetObject(mObject, true, null);
                            }
                            else
                            {
                                if (editor != null)
                                    editor.Save(true);
                            }
                        }
                    }
                }
            }

            // Device-level channels are updated even when no submodule changed, and any exception
            // there is swallowed.
            try
            {
                UpdateMappings(conToModify, OD, bNoDelete, ConfigVersion);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the exact text 1 disables generation; any other value, or no parameter at all,
        /// leaves it enabled.
        /// </summary>
        public static bool IsGenerateIoMappingEnabled(IConnector con)
        {
            if (con.HostParameterSet.Contains(CANConstants.DISABLEGENERATEIOMAPPING_ID))
            {
                string disablegenerateiomapping = con.HostParameterSet.GetParameter(CANConstants.DISABLEGENERATEIOMAPPING_ID).Value;
                if (disablegenerateiomapping == "1")
                        return false;
            }

            return true;
        }

        /// <summary>
        /// Decides whether a mapping's object belongs to the given submodule, using the module info
        /// of the object's extended EDS data. On a match whose module start bit lies within the
        /// mapping length, it overwrites the mapping's name and its start and end bits. The end bit
        /// is the module's end when that is below the mapping length, and the mapping length
        /// otherwise. Callers rely on these side effects for bit positions. Objects without
        /// extended info belong to no module.
        /// </summary>
        private bool ModuleCheck(ObjectDictionary OD, PDOMapping pdomapping, uint uiModuleNumber)
        {
            ODObject od = OD.GetObject((int)pdomapping.uiIndex, (byte)pdomapping.usSubIndex);

            if (od != null && od.ExtendedObjectInfo != null)
            {
                foreach (ModuleMappingInfo module in od.ExtendedObjectInfo.ModuleInfo)
                {
                    // A matching module entry whose start bit exceeds the length does not end the
                    // search; later entries are still tried.
                    if (module.module.uiModuleNumber == uiModuleNumber)
                    {
                        //check if bit from the object is large enough
                        if (pdomapping.uiLength >= module.uiStartBit)
                        {
                            pdomapping.stName = od.sName;
                            pdomapping.usStartbit = (ushort)module.uiStartBit;
                            if (pdomapping.uiLength > module.uiEndBit)
                            {
                                pdomapping.usEndbit = (ushort)module.uiEndBit;
                            }
                            else
                            {
                                pdomapping.usEndbit = (ushort)pdomapping.uiLength;
                            }
                            return true;
                        }
                    }
                }

                return false;
            }

            return false;
        }

        /// <summary>
        /// Writes the working list into the connector's host parameters. Unless bNoDelete is set,
        /// slots without a PDO lose their communication and mapping entries first. Then display
        /// sections are ensured and the PDO count entry is created. For each PDO, it writes the
        /// generic COB-ID string, the settings struct, the processed-by-manager flag and each
        /// mapping struct, and removes mapping entries past the PDO's count. Errors inside are
        /// swallowed, and the update batch is closed in the finally block.
        /// </summary>
        public void SaveToConfig(IConnector con, bool bNoDelete, Version ConfigVersion)
        {
            if (con == null)
                return;

            if (con.HostParameterSet is IParameterSet5)
                (con.HostParameterSet as IParameterSet5).BeginUpdate();

            try
            {
                // Determine the interface version of the device editor and use the function at Version >= IFVersion(3, 5, 1, 0) otherwise legacy function
                // Handle clone operation: first check if clone operation
                if (ConfigVersion == null)
                {
                    ConfigVersion = CANConfigVersionManager.GetConfigVersion(con.GetDeviceObject());
                }

                IConverterToIEC converter = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);

                try
                {
                    long lCurrentHostID;
                    long lCurrentHostIDStart;
                    long lCurrentHostIDMappingStart;

                    // Receive and transmit PDOs use separate address blocks for the count, the
                    // slots and the mappings; only the per-PDO and per-parameter increments are
                    // shared.
                    if (_bReceivePDO)
                    {
                        lCurrentHostID = CANConstants.CAN_PDORECEIVE_NUMBER_SUPPORTED;
                        lCurrentHostIDStart = CANConstants.CAN_PDORECEIVE_START_ADDRESS;
                        lCurrentHostIDMappingStart = CANConstants.CAN_PDORECEIVE_MAPPING_START_ADDRESS;
                    }
                    else
                    {
                        lCurrentHostID = CANConstants.CAN_PDOTRANSMIT_NUMBER_SUPPORTED;
                        lCurrentHostIDStart = CANConstants.CAN_PDOTRANSMIT_START_ADDRESS;
                        lCurrentHostIDMappingStart = CANConstants.CAN_PDOTRANSMIT_MAPPING_START_ADDRESS;
                    }


                    // The slot numbers in use are the low 9 bits of the PDO indices. Every other
                    // slot from 0 to 0x1FE is treated as orphaned.
                    if (!bNoDelete)
                    {
                        HashSet<uint> lpdoIndex = new HashSet<uint>();
                        uint uiMax = 0;
                        foreach (var item in _pdoParameter)
                        {
                            try
                            {
                                uint uiIndex = item.uiPDOIndex & 0x1ff;
                                uiMax = Math.Max(uiIndex, uiMax);
                                lpdoIndex.Add(uiIndex);
                            }
                            catch
                            {
                            }
                        }

                        for (uint uiPDOIndex = 0; uiPDOIndex < 0x1ff; uiPDOIndex++)
                        {
                            // Slots above the highest used number are removed without a lookup,
                            // and gaps below it are found through the set.
                            bool remove = uiPDOIndex > uiMax;
                            if (!remove)
                                remove = !lpdoIndex.Contains(uiPDOIndex);

                            if (remove)
                            {
                                // Removes the COB-ID string, the flag and the settings struct,
                                // then mapping structs from position 0 until one is missing.
                                // Channel entries at +1 are not touched here.
                                long lCurrentIndex = lCurrentHostIDStart + uiPDOIndex * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO;
                                con.HostParameterSet.RemoveParameter(lCurrentIndex + 1);
                                con.HostParameterSet.RemoveParameter(lCurrentIndex + 2);
                                con.HostParameterSet.RemoveParameter(lCurrentIndex);

                                for (int i = 0; i < 255; i++)
                                {
                                    long lCurrentMapping = lCurrentHostIDMappingStart + uiPDOIndex * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO + (long)i * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM;

                                    if (!con.HostParameterSet.Contains(lCurrentMapping))
                                        break;

                                    con.HostParameterSet.RemoveParameter(lCurrentMapping);
                                }
                            }
                        }
                    }

                    // Without the extended parameter set interface nothing more is written, since
                    // sections and string references need it.
                    IParameterSet2 ps2 = null;
                    IStringTable strings = null;
                    try
                    {
                        ps2 = (IParameterSet2) con.HostParameterSet;
                        strings = ps2.StringTable;
                    }
                    catch
                    {}

                    if (ps2 != null)
                    {
                        // append PDONumber with structured sections for better visualisation in DeviceDescriptionEditor
                        IParameterSection2 sPDOs;
                        IParameterSection2 sPDOsAvailable = null;
                        IParameterSection2 sPDOsMapping = null;
                        IParameterSection2 sPDOsCurrent = null;

                        try
                        {
                            // Sections nest as PDOs, then RxPDOs or TxPDOs, then the available and
                            // Mappings subsections. Each subsection holds one section per PDO,
                            // named after its index.
                            sPDOs = ParameterHelper.GetOrCreateSection(ps2, null, "PDOs");

                            if (sPDOs != null)
                            {
                                if (_bReceivePDO)
                                {
                                    sPDOsCurrent = ParameterHelper.GetOrCreateSection(ps2, sPDOs, "RxPDOs");
                                    if (sPDOsCurrent != null && _pdoParameter.Count > 0)
                                    {
                                        sPDOsAvailable = ParameterHelper.GetOrCreateSection(ps2, sPDOsCurrent,
                                                                                            "available RxPDOs");
                                        sPDOsMapping = ParameterHelper.GetOrCreateSection(ps2, sPDOsCurrent,
                                                                                          "RxPDO-Mappings");
                                    }
                                }
                                else
                                {
                                    sPDOsCurrent = ParameterHelper.GetOrCreateSection(ps2, sPDOs, "TxPDOs");
                                    if (sPDOsCurrent != null && _pdoParameter.Count > 0)
                                    {
                                        sPDOsAvailable = ParameterHelper.GetOrCreateSection(ps2, sPDOsCurrent,
                                                                                            "available TxPDOs");
                                        sPDOsMapping = ParameterHelper.GetOrCreateSection(ps2, sPDOsCurrent,
                                                                                          "TxPDO-Mappings");
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        IStringRef visibleCommentRef = strings.CreateStringRef("", "", "");
                        IParameter parItem = null;

                        // The count is written when the entry is created. An existing entry keeps
                        // its value, except on DTM devices, where the current count is written
                        // every time.
                        if (!con.HostParameterSet.Contains(lCurrentHostID))
                        {
                            IStringRef visibleNameRef = _bReceivePDO
                                                            ? strings.CreateStringRef("", "", "NrOfRXPDO")
                                                            : strings.CreateStringRef("", "", "NrOfTXPDO");

                            parItem = ps2.AddParameter(lCurrentHostID, visibleNameRef, visibleCommentRef,
                                                       AccessRight.Read, AccessRight.Read, ChannelType.None,
                                                       "std:UINT", sPDOsCurrent);

                            if (parItem != null)
                                parItem.Value = _pdoParameter.Count.ToString();
                        }
                        else
                        {
                            parItem = con.HostParameterSet.GetParameter(lCurrentHostID);
                        }

                        // this hack is required for CAN DTM's because CAN DTM manages the sections
                        if (parItem != null)
                        {
                            if (CANHelper.IsDTMDevice(con.GetDeviceObject()))
                            {
                                parItem.Value = _pdoParameter.Count.ToString();
                            }

                            // The count entry is excluded from download.
                            if (parItem is IParameter4)
                                (parItem as IParameter4).SetDownload(false);
                        }

                        uint pdoIndex = 0;

                        for (int i = 0; i < _pdoParameter.Count; i++)
                        {
                            IParameter param;
                            IStringRef paramName;
                            PDO parItemPdo = _pdoParameter[i];

                            // Host IDs come from the slot number, so PDOs keep fixed positions
                            // whatever their order in the list. Two PDOs with the same low 9 bits
                            // would write to the same slot.
                            pdoIndex = parItemPdo.uiPDOIndex & 0x1ff;
                            long lCurrentIndex = lCurrentHostIDStart + pdoIndex * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO;

                            // The COB-ID string is stored in quotes, which LoadPDOFromConfig
                            // strips again.
                            string strPDOIndex = "'" + parItemPdo.stGenericCobID + "'";

                            // The section name is PDO followed by the index in the converter's hex
                            // form.
                            string name = converter.GetInteger(parItemPdo.uiPDOIndex, TypeClass.T_UINT);

                            name = "PDO " + name;

                            IParameterSection2 sPDO = ParameterHelper.GetOrCreateSection(ps2, sPDOsAvailable, name);
                            IParameterSection2 sPDOMapping = ParameterHelper.GetOrCreateSection(ps2, sPDOsMapping, name);

                            // create comCocID parameter
                            if (!(ps2 as IParameterSet).Contains(lCurrentIndex + 1))
                            {
                                paramName = strings.CreateStringRef("", "", CANConstants.CAN_NAME_GENERIC_COBID);

                                param = ps2.AddParameter(lCurrentIndex + 1, paramName, visibleCommentRef,
                                                         AccessRight.Read, AccessRight.Read, ChannelType.None,
                                                         "std:STRING", sPDO);

                                if (param is IParameter4)
                                {
                                    IParameter4 par = param as IParameter4;
                                    if (par != null)
                                        par.SetDownload(false);
                                }
                            }
                            else
                            {
                                param = (ps2 as IParameterSet).GetParameter(lCurrentIndex + 1);
                            }

                            // The value is written on every save, also for existing entries.
                            if (param != null)
                                param.Value = strPDOIndex;

                            // create PDOData struct parameter
                            if (!(ps2 as IParameterSet).Contains(lCurrentIndex))
                            {
                                paramName = strings.CreateStringRef("", "", CANConstants.CAN_NAME_SETTINGS);

                                param = ps2.AddParameter(lCurrentIndex, paramName, visibleCommentRef,
                                                         AccessRight.Read, AccessRight.ReadWrite, ChannelType.None,
                                                         "localTypes:" + CANConstants.CAN_STRUCT_PDO_COMMUNICATION_PARAMETER,
                                                         sPDO);
                            }
                            else
                            {
                                param = (ps2 as IParameterSet).GetParameter(lCurrentIndex);
                            }

                            if (param != null)
                            {
                                name = converter.GetInteger(parItemPdo.pdodata.uiCobID, TypeClass.DWORD);

                                if (param is IParameter4)
                                {
                                    IParameter4 par = param as IParameter4;
                                    if (par != null)
                                    {
                                        // Settings are downloaded only for PDOs that are enabled
                                        // and processed by the CANopen manager.
                                        bool bModifyAllowed = (parItemPdo.Enabled) &&
                                                              (parItemPdo.bProcessByCANopenManager);

                                        par.SetDownload(bModifyAllowed); // set whether to Download this item to device
                                    }
                                }

                                // The COB-ID is written as hex DWORD text, the transmission type
                                // as hex USINT, and event and inhibit time as decimal.
                                param.SubElements[CANConstants.CAN_PARAMETER_PDO_COBID].Value = name;

                                name =
                                    converter.GetInteger(parItemPdo.pdodata.usTransmissionType, TypeClass.USINT);

                                param.SubElements[CANConstants.CAN_PARAMETER_PDO_TRANSMISSIONTYPE].Value = name;
                                param.SubElements[CANConstants.CAN_PARAMETER_PDO_EVENTTIME].Value =
                                    parItemPdo.pdodata.uiEventTimer.ToString();
                                param.SubElements[CANConstants.CAN_PARAMETER_PDO_INHIBITTIME].Value =
                                    parItemPdo.pdodata.uiInhibitTime.ToString();

                                // Availability flags are stored as TRUE or FALSE, the upper-cased
                                // text of the boolean.
                                if (param.SubElements[CANConstants.CAN_PARAMETER_PDO_PARAMETERAVAILABLE].HasSubElements)
                                {
                                    param.SubElements[CANConstants.CAN_PARAMETER_PDO_PARAMETERAVAILABLE].
                                        SubElements[CANConstants.CAN_PARAMETER_PDO_INHIBITTIMEAVAILABLE].Value =
                                        parItemPdo.pdodata.bPDOInhibitTimeAvailable.ToString().ToUpperInvariant();

                                    param.SubElements[CANConstants.CAN_PARAMETER_PDO_PARAMETERAVAILABLE].
                                        SubElements[CANConstants.CAN_PARAMETER_PDO_EVENTTIMEAVAILABLE].Value =
                                        parItemPdo.pdodata.bPDOEventTimerAvailable.ToString().ToUpperInvariant();
                                }
                                if (param is IParameter13 && ConfigVersion >= new System.Version(3, 5, 1, 0))
                                    (param as IParameter13).DriverSpecific = converter.GetInteger(parItemPdo.PDOLength, TypeClass.DWORD);
                            }

                            // create bProcessByCANopenManager parameter
                            if (!(ps2 as IParameterSet).Contains(lCurrentIndex + 2))
                            {
                                paramName =
                                    strings.CreateStringRef("", "", CANConstants.CAN_NAME_PROCESS_BY_CANOPENMANAGER);

                                //add parameter
                                param = ps2.AddParameter(lCurrentIndex + 2, paramName, visibleCommentRef,
                                                         AccessRight.Read, AccessRight.Read, ChannelType.None,
                                                         "std:BOOL", sPDO);

                                if (param is IParameter4)
                                {
                                    IParameter4 par = param as IParameter4;
                                    if (par != null)
                                        par.SetDownload(false);
                                }
                            }
                            else
                            {
                                param = (ps2 as IParameterSet).GetParameter(lCurrentIndex + 2);
                            }

                            if (param != null)
                                param.Value = converter.GetBoolean(parItemPdo.bProcessByCANopenManager);

                            int iMapping;
                            // Writes one struct per mapping at its position in the mapping block;
                            // IO channels are not handled here.
                            for (iMapping = 0; iMapping < parItemPdo.uiNumberOfPdoMapping; iMapping++)
                            {
                                long lCurrentMappingIndex = lCurrentHostIDMappingStart + pdoIndex * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO + (long)iMapping * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM;
                                PDOMapping tmpMapping = parItemPdo.pdomapping[iMapping];

                                try
                                {
                                    // A missing name is filled from the object dictionary, or set
                                    // to N/A when the object is unknown. The dictionary is built
                                    // anew for each such mapping.
                                    if (string.IsNullOrEmpty(tmpMapping.stName))
                                    {
                                        tmpMapping.stName = "N/A";

                                        if (_helper != null)
                                        {
                                            ObjectDictionary OD = _helper.CreateObjectDirectory();

                                            ODObject od = OD.GetObject((int)tmpMapping.uiIndex, (byte)tmpMapping.usSubIndex);

                                            if (od != null)
                                            {
                                                tmpMapping.stName = od.sName;
                                            }
                                        }
                                    }
                                    param = null;

                                    // An entry with another name or access right is replaced,
                                    // because its visible name comes from the string reference set
                                    // at creation.
                                    if ((ps2 as IParameterSet).Contains(lCurrentMappingIndex))
                                    {
                                        param = (ps2 as IParameterSet).GetParameter(lCurrentMappingIndex);
                                        if ((param.VisibleName != tmpMapping.stName) || (param.GetAccessRight(true) != AccessRight.Read))
                                        {
                                            (ps2 as IParameterSet).RemoveParameter(lCurrentMappingIndex);
                                            param = null;
                                        }
                                    }

                                    if (param == null)
                                    {
                                        paramName = strings.CreateStringRef("", "", tmpMapping.stName);

                                        // Set Parameters of complex Fieldbus PDO Mapping Entrys
                                        // to read only, to avoid editing of Mapping in DeviceEditor.
                                        param = ps2.AddParameter(lCurrentMappingIndex, paramName, visibleCommentRef,
                                                                 AccessRight.Read, AccessRight.ReadWrite, ChannelType.None,
                                                                 "localTypes:" + CANConstants.CAN_STRUCT_PDO_MAPPING,
                                                                 sPDOMapping);
                                    }

                                    if (param != null)
                                    {
                                        if (param is IParameter4)
                                        {
                                            IParameter4 par = param as IParameter4;
                                            if (par != null)
                                            {
                                                // Mapping structs are downloaded only for enabled,
                                                // manager-processed PDOs, and only for config
                                                // versions below 3.5.1.0.
                                                bool bModifyAllowed = (parItemPdo.Enabled) && (parItemPdo.bProcessByCANopenManager) && ConfigVersion < new System.Version(3, 5, 1, 0);

                                                par.SetDownload(bModifyAllowed); // set whether to Download this item to device
                                            }
                                        }

                                        // Index and subindex are stored as hex text, and the
                                        // object length as decimal bits.
                                        name = converter.GetInteger(tmpMapping.uiIndex, TypeClass.T_UINT);
                                        param.SubElements["Index"].Value = name;

                                        name = converter.GetInteger(tmpMapping.usSubIndex, TypeClass.USINT);
                                        param.SubElements["SubIndex"].Value = name;

                                        param.SubElements["ObjectLength"].Value = tmpMapping.uiLength.ToString();
                                    }
                                }
                                catch
                                {
                                }
                            }

                            // Removes leftover mapping structs beyond the current count, up to the
                            // first absent position.
                            while (iMapping < 255)
                            {
                                long lCurrentMappingIndex = lCurrentHostIDMappingStart + pdoIndex * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PDO + (long)iMapping * CANConstants.CAN_PDORECEIVE_MAPPING_INCREMENT_PER_PARAM;
                                if (!con.HostParameterSet.Contains(lCurrentMappingIndex))
                                    break;
                                con.HostParameterSet.RemoveParameter(lCurrentMappingIndex);
                                iMapping++;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            finally
            {
                if (con.HostParameterSet is IParameterSet5)
                    (con.HostParameterSet as IParameterSet5).EndUpdate();
            }
        }

        /// <summary>
        /// Default overload: removes orphaned slots and takes the config version from the device.
        /// </summary>
        public void SaveToConfig(IConnector con)
        {
            SaveToConfig(con, false, null);
        }

        /// <summary>
        /// Snapshots each module's IO channels before a conversion rewrites them. The first pass
        /// walks receive channels into lOutputs and creates one description per module. The second
        /// pass walks transmit channels into lInputs of the same entries, so results line up with
        /// lModuleList by position. For each channel, the struct one host ID below gives start and
        /// end bit, and end minus start plus one is the bit size: 4 and 11 give 8. A failed read
        /// leaves 0.
        /// </summary>
        public static List<IOChannelModuleDescription> ReadModuleIoChannelInfo(List<IDeviceObject> lModuleList)
        {
            List<IOChannelModuleDescription> lResult = new List<IOChannelModuleDescription>();
            long lCurrentHostID = CANConstants.CAN_FIRST_CHANNEL_RECEIVE_PROCESSDATA;
            IConverterFromIEC converter = APEnvironment.LanguageModelMgr.GetConverterFromIEC();

            for (int iParam = 0; iParam < 2; iParam++)
            {
                IOChannelModuleDescription lModule;
                if (iParam == 1)
                {
                    lCurrentHostID = CANConstants.CAN_FIRST_CHANNEL_TRANSMIT_PROCESSDATA;
                }

                for (int uiModuleListIndex = 0; uiModuleListIndex < lModuleList.Count; uiModuleListIndex++)
                {
                    IDeviceObject cModule = lModuleList[uiModuleListIndex]; 
                    lModule = null;

                    if (iParam == 0)
                    {
                        lModule = new IOChannelModuleDescription();
                    }
                    else
                    {
                        lModule = lResult[uiModuleListIndex];
                    }

                    long lCurrIndex = lCurrentHostID;

                    IConnector cModul = CANHelper.GetCANModuleConnector(cModule);

                    // Channels are read until the first missing host ID, stepping by 2 over struct
                    // and channel pairs.
                    while (cModul.HostParameterSet.Contains(lCurrIndex))
                    {
                        ExtendedIOChannelDescription channel = new ExtendedIOChannelDescription();

                        IParameter param = cModul.HostParameterSet.GetParameter(lCurrIndex);

                        uint iBitSize = 0;
                        // start- & endbit
                        try
                        {
                            IParameter paramPDO = cModul.HostParameterSet.GetParameter(lCurrIndex - 1);
                            object tempObj;
                            TypeClass tempType;

                            converter.GetLiteralValue(paramPDO.SubElements["Startbit"].Value, out tempObj, out tempType);
                            uint iStartBit = Convert.ToUInt32(tempObj);

                            converter.GetLiteralValue(paramPDO.SubElements["Endbit"].Value, out tempObj, out tempType);
                            iBitSize = Convert.ToUInt32(tempObj) - iStartBit + 1;
                        }
                        catch
                        {
                            // we're not interested whether it failed
                        }

                        channel.LoadFromConfig(param);
                        channel.uiBitSize = iBitSize;

                        if (iParam == 0)
                            lModule.lOutputs.Add(channel);
                        else
                            lModule.lInputs.Add(channel);
                            
                        lCurrIndex += 2;
                    }

                    if (iParam == 0)
                        lResult.Add(lModule);
                }
            }

            return lResult;
        }

        /// <summary>
        /// Regenerates the PDO set automatically for modular devices. Generation runs only when
        /// forced or when auto mapping is enabled. Subscribers may change the generated list
        /// through the notification. When the result differs from the current list, it is merged
        /// with the existing COB-IDs and settings, becomes the working list and is saved. IO
        /// mapping is rebuilt on such a change, or when the module configuration changed. Errors
        /// after generation are swallowed.
        /// </summary>
        public void CreateAutoConfig(bool bForce, bool bModuleConfigurationChanged)
        {
            
            List<PDO> pdolist = null;
            
            // Generation uses a fresh EDS helper for the device rather than the one given to the
            // constructor.
            EDSFileHelper helper = new EDSFileHelper(this.Device.MetaObject);
            
            
            // Loads the stored configuration first, so _pdoParameter holds it even when the method
            // returns early below.
            LoadPDOFromConfig();

            if (bForce == false)
            {
                if (!AutoPDOMappingEnabled)
                    return;
            }

            // Null when the device has no connector, no modular EDS or no object dictionary; then
            // nothing is saved.
            pdolist = GetAutoPDOMapping(helper);

            // notify for auto pdo mapping generation (allows clients to change the mapping)
            CANNotification.SystemInstance.OnAutoPDOMappingGeneration(Device.MetaObject, pdolist, _bReceivePDO ? PDOType.RPDO : PDOType.TPDO);

            if (pdolist != null)
            {
                try
                {
                    //check if the generated mapping differs from the current configuration
                    bool changed = !ComparePDOConfig(pdolist, _pdoParameter);

                    //change device

                    IConnector cCANopenDevice = Device.GetRemoteDeviceConnector();
                    if (changed)
                    {
                        // Generated PDOs whose index already exists take over that PDO's COB-ID
                        // string and settings, while their mappings stay as generated.
                        MergePdoConfig(pdolist, _pdoParameter);
                        //merged pdolist as current configuration
                        _pdoParameter = pdolist;

                        if (cCANopenDevice != null)
                            SaveToConfig(cCANopenDevice);
                    }

                    // CreateIOMapping works from the working list that was just saved.
                    if ((changed || bModuleConfigurationChanged) && cCANopenDevice != null)
                        CreateIOMapping(cCANopenDevice);
                }
                catch
                {
                }                
            }
        }

        /// <summary>
        /// Produces the generated PDO list and assigns COB-IDs; non-modular EDS files yield null.
        /// Receive PDOs get automatic COB-IDs for every invalid entry. For transmit PDOs, the first
        /// invalid COB-ID triggers a second generated transmit list, which is assigned COB-IDs. The
        /// combined lists are then assigned again, so the returned PDOs get IDs checked against
        /// that second list as well.
        /// </summary>
        private List<PDO> GetAutoPDOMapping(EDSFileHelper edshelper)
        {
            List<PDO> _pdolist = new List<PDO>();

            List<PDO> pdolist = null;

            IConnector CANconnector = this.Device.GetRemoteDeviceConnector();

            if (CANconnector == null)
                return null;

            if (edshelper == null)
            {
                return null;
            }

            if (edshelper.EDSFile == null || edshelper.EDSFile.bHasModules == false)
            {
                return null;
            }

            ObjectDictionary OD = edshelper.CreateObjectDirectory();
            AutoMappingFunction autoMappingFunction = null;
            bool bProfileBased = CANopenCustomization.ProfileBasedAutoPDOMapping;
            
            if (OD == null)
            {
                return null;
            }

            // CANopenCustomization decides between profile-driven generation and the EDS default
            // mappings.
            autoMappingFunction = (bProfileBased) ? new AutoMappingFunction(CreateAutoPDOMappingWithProfile) : new AutoMappingFunction(CreateAutoPDOMapping);
            
            pdolist = autoMappingFunction(CANconnector, OD, _bReceivePDO);

            if (_bReceivePDO)
            {
                SetAutomaticCOBIDs(Device, pdolist);
            }
            else
            {
                // check if any automatic cobid is within tpo-reserved area (<0x200) compare with [object dictionary "Predefined Connection Set"]

                List<PDO> pdoCOBResMaster;
                List<PDO> pdoCOBless = new List<PDO>();

                foreach (var item in pdolist)
                {
                    if (!CobIDHelper.CheckPDOCobID(item.pdodata.uiCobID))
                    {
                        pdoCOBResMaster = autoMappingFunction(CANconnector, OD, false);
                        SetAutomaticCOBIDs(Device, pdoCOBResMaster);

                        pdoCOBless.AddRange(pdoCOBResMaster);
                        pdoCOBless.AddRange(pdolist);
                        SetAutomaticCOBIDs(Device, pdoCOBless);


                        break;
                    }
                    
                }
            }


           
            return (pdolist);
        }

        /// <summary>
        /// Tries to find Automatic cob ids for the given pdos
        /// </summary>
        /// <param name="device">The device of the PDOs</param>
        /// <param name="pdos">the PDOs to find the cob id for</param>
        private static void SetAutomaticCOBIDs(IDeviceObject device, List<PDO> pdos)
        {
            // The network list is built lazily on the first PDO with an invalid COB-ID, so a list
            // of only valid IDs triggers no network scan.
            List<PDO> allAvailablePdosInNetwork = null;
            foreach (var item in pdos)
            {
                if (!CobIDHelper.CheckPDOCobID(item.pdodata.uiCobID))
                {
                    if (allAvailablePdosInNetwork == null)
                    {
                        //create a list of all pdos in the network to check against it to create an unique cobid
                        allAvailablePdosInNetwork =
                            CobIDHelper.GetAllPDOCobID(CANHelper.GetCanOpenManagerDevice(device), false);

                        // The PDOs being assigned are added so that they are taken into account.
                        // Then every entry carrying this device's name is removed, including the
                        // device's own network entries.
                        allAvailablePdosInNetwork.AddRange(pdos);

                        //remove pdos of current device from the network list
                        for (int i = 0; i < allAvailablePdosInNetwork.Count; i ++)
                        {
                            if (allAvailablePdosInNetwork[i].stDeviceName == device.MetaObject.Name)
                            {
                                allAvailablePdosInNetwork.RemoveAt(i);
                                i--;
                            }
                        }
                    }

                    if (allAvailablePdosInNetwork != null)
                    {
                        // The suggestion is written both to the numeric COB-ID and as a lower-case
                        // hex literal, so 0x1A5 gives 16#1a5.
                        CobIDHelper.FindSuggestedCobId(item, allAvailablePdosInNetwork);
                        item.pdodata.uiCobID = item.uiSuggestedCobID;
                        item.stGenericCobID = "16#"+item.uiSuggestedCobID.ToString("x");
                    }
                }
            }
        }

        /// <summary>
        /// Builds a PDO from the EDS communication object at uiComIndex and the mapping object
        /// 0x200 above it. It returns null when the index is absent or the communication data
        /// cannot be filled. A failing mapping read still returns the PDO, with whatever mappings
        /// were collected.
        /// </summary>
        public static PDO ReadPDOFromEDS(ObjectDictionary OD, uint uiComIndex)
        {
            PDO pdo = null;
            if (OD.GetObject((int)uiComIndex) != null)
            {
                pdo = new PDO();
                pdo.pdodata = new PDOData();
                pdo.uiPDOIndex = uiComIndex;
                if (!FillPDOComData(OD, pdo))
                {
                    return null;
                }                
                FillPDOMappingData(OD, pdo);
            }
            return pdo;            
        }

        /// <summary>
        /// Gets the first Index of the Communication objects
        /// </summary>
        /// <returns></returns>
        public int FirstCommunicationObject
        {
            get
            {
                if (_bReceivePDO)
                    return 0x1400;
                return 0x1800;
            }
        }

        /// <summary>
        /// Determines the Index of the next not readonly pdo.
        /// Return -1 if no modifiable pdo was found
        /// </summary>
        /// <param name="iPDOStartIdx"></param>
        /// <returns></returns>
        public int GetIndexOfNextModifiablePDO(int iPDOStartIdx)
        {
            // Scans relative PDO numbers from iPDOStartIdx up to 511 and returns the first whose
            // EDS mapping is writable. It also returns -1 when there is no helper or dictionary,
            // or when an error occurs. Each candidate is fully built through ReadPDOFromEDS.
            int nextIndex = -1;

            try
            {
                ObjectDictionary OD = null;
                if (_helper != null)
                {
                    OD = _helper.CreateObjectDirectory();
                }
                if (OD != null)
                {
                    for (int i = iPDOStartIdx; i < 512; i++)
                    {
                        uint comIndex = (uint)(FirstCommunicationObject + i);

                        PDO pdo = ReadPDOFromEDS(OD, comIndex);
                        if (pdo != null)
                        {
                            if (!pdo.IsPDOMappingReadonly)
                            {
                                nextIndex = i;
                                break;
                            }
                        }                            
                    }
                }
            }
            catch
            {                
            }
            return nextIndex;
        }

        /// <summary>
        /// Creates a PDO for relative number iPDOIdx; for example, 3 gives 0x1403 for receive PDOs.
        /// With a helper, the EDS must contain the communication object. Without one, the number
        /// only has to be below MaxNumberOfPDO, and the PDO then gets no EDS data and no calculated
        /// COB-ID, because FillPDOComData fails for a null dictionary.
        /// </summary>
        public PDO CreateNewPdo(int iPDOIdx)
        {
            PDO pdo = null;

            int comIndex = FirstCommunicationObject + iPDOIdx;
            ObjectDictionary OD = null;
            if (_helper != null)
            {

                OD = _helper.CreateObjectDirectory();
                if (OD != null)
                {
                    if (OD.GetObject(comIndex) != null)
                    {
                        pdo = new PDO();
                    }
                }
            }
            else
            {
                if (iPDOIdx < MaxNumberOfPDO)
                    pdo = new PDO();                
            }

            if (pdo != null)
            {
                pdo.pdodata = new PDOData();
                pdo.uiPDOIndex = (uint)comIndex;
                if (FillPDOComData(OD, pdo))
                {
                    // The COB-ID is calculated from the device's node ID only after the EDS data
                    // was filled in.
                    CobIDHelper.CalcCobID(CANConfigurationManager.GetNodeID(this.Device), pdo);
                }
            }
            return pdo;
        }

        /// <summary>
        /// Fills a PDO from the EDS communication object: COB-ID template, access rights, name,
        /// inhibit and event times, and transmission type. It returns false for a null dictionary
        /// or on any exception, including a missing subindex 1, whose default text is read
        /// directly. ReadPDOFromEDS then drops the PDO.
        /// </summary>
        private static bool FillPDOComData(ObjectDictionary OD, PDO pdo)
        {
            if (OD == null)
                return false;

            IConverterToIEC converter = APEnvironment.LanguageModelMgr.GetConverterToIEC(true, true, DisplayMode.Hexadecimal);
            try
            {
                int comIndex = (int)pdo.uiPDOIndex;

                //Get initial COB-ID value from Subindex1 (if given)
                ODObject obj = OD.GetObject(comIndex, 1);
                string strDefault = obj.sDefault.ToUpperInvariant();
                if (!string.IsNullOrWhiteSpace(strDefault))
                {
                    //clear default value, used if no subindex-mapping is given
                    pdo.stGenericCobID = String.Empty;
                    // The EDS default goes through CobIDHelper and is cut to its low 16 bits. A
                    // non-zero result is stored as $NODEID+ followed by the hex text, so the ID
                    // follows the node ID. A zero result leaves the generic COB-ID empty.
                    uint uiCOBID = CobIDHelper.CalcCobID(strDefault);
                    uiCOBID &= 0xffff;

                    if (uiCOBID != 0)
                    {
                        strDefault = converter.GetInteger(uiCOBID, TypeClass.T_UINT);
                        pdo.stGenericCobID = @"$NODEID+";
                        pdo.stGenericCobID += strDefault;
                    }
                }

                //Get PDO access flags
                ODObject od = OD.GetObject((int)pdo.uiPDOIndex, 1);
                // Missing subindices count as readwrite.
                pdo.eCOBIDAccess = od != null ? od.eAccessRights : AccessType.readwrite;

                od = OD.GetObject((int)pdo.uiPDOIndex, 2);
                pdo.eTransmissionTypeAccess = od != null ? od.eAccessRights : AccessType.readwrite;

                od = OD.GetObject((int)pdo.uiPDOIndex, 3);
                pdo.eInhibitTimeAccess = od != null ? od.eAccessRights : AccessType.readwrite;

                od = OD.GetObject((int)pdo.uiPDOIndex, 5);
                pdo.eEventTimeAccess = od != null ? od.eAccessRights : AccessType.readwrite;

                od = OD.GetObject((int)pdo.uiPDOIndex + 512, 0);
                pdo.ePDOMappingAccessType = od != null ? od.eAccessRights : AccessType.readwrite;

                obj = OD.GetObject(comIndex, 0);
                pdo.stName = string.Empty;
                // The name is the group name of subindex 0, else the EDS parameter name, else a
                // text from the PDO type and index, such as Transmit PDO 16#1800.
                pdo.stName = obj != null ? obj.sGroupName : OD.EDSFile.GetParameterName((int)pdo.uiPDOIndex, -1);
                if (pdo.stName == string.Empty)
                {
                    pdo.stName = pdo.Type == PDOType.RPDO
                                     ? string.Format("Receive PDO 16#{0:X}", pdo.uiPDOIndex)
                                     : string.Format("Transmit PDO 16#{0:X}", pdo.uiPDOIndex);
                }

                // Check if the Inhibit Time is supported
                obj = OD.GetObject(comIndex, 3);
                // When subindex 3 or 5 is present, inhibit time or event timer is marked available
                // and takes its EDS value.
                if (obj != null)
                {
                    pdo.pdodata.bPDOInhibitTimeAvailable = true;
                    pdo.pdodata.uiInhibitTime = obj.GetUintValue();
                }

                // Check if the Event Time is supported
                obj = OD.GetObject(comIndex, 5);
                if (obj != null)
                {
                    pdo.pdodata.bPDOEventTimerAvailable = true;
                    pdo.pdodata.uiEventTimer = obj.GetUintValue();
                }

                // Create the Transmission-Type
                obj = OD.GetObject(comIndex, 2);
                // The transmission type comes from subindex 2, with 0xFF as fallback value and
                // high limit. Without that entry it is set to 0xFF and the limits are left as they
                // are.
                if (obj != null)
                {
                    pdo.pdodata.usTransmissionType = (ushort)obj.GetUintValue(0xff);
                    pdo.pdodata.uiTransmissionMinValue = obj.GetUintLowLimit();
                    pdo.pdodata.uiTransmissionMaxValue = obj.GetUintHighLimit(0xff);
                } 
                else
                {
                    //Set transmission type to asynchron
                    pdo.pdodata.usTransmissionType = 0xff;
                }

                return true;
            }
            catch
            {
            }
            return false;
        }
        
       
        /// <summary>
        /// Reads the mapping object at index + 0x200, for example 0x1A00 for 0x1800. Its subindex 0
        /// gives the entry count; a count of 0 on a writable mapping means up to 255 entries are
        /// probed. Entries are read from subindex 1 until one is missing. An entry is kept only
        /// when the object it points to exists, and it takes that object's name. A missing mapping
        /// object throws, and false is returned with the list left empty.
        /// </summary>
        private static bool FillPDOMappingData(ObjectDictionary OD, PDO pdo)
        {
            if (OD == null)
                return false;

            try
            {
                pdo.pdomapping = new List<PDOMapping>();
                ODObject od = OD.GetObject((int)pdo.uiPDOIndex + 512, 0);

                //Get the Mapping access
                pdo.ePDOMappingAccessType = od.eAccessRights;

                //Get the number of mappings, if no number is available, but Mapping is readwrite, so set number to max (0xFF = 255)
                uint uiNumberOfMapping = od.GetUintValue();
                if ((uiNumberOfMapping == 0) && (!pdo.IsPDOMappingReadonly))
                    uiNumberOfMapping = 0xFF;
                
                //Get all possible mappings
                for (uint nMapping = 1; nMapping <= uiNumberOfMapping; nMapping++)
                {
                    od = OD.GetObject((int) pdo.uiPDOIndex + 512, (byte) nMapping);
                    if (od == null)
                        break;

                    PDOMapping mapping = new PDOMapping();
                    // The raw entry value is assigned, and the target object is then looked up
                    // through uiIndex and usSubIndex.
                    mapping.ODMappingEntry = od.GetUintValue();
                    ODObject odNexted = OD.GetObject((int) mapping.uiIndex, (byte) mapping.usSubIndex);

                    if (odNexted != null)
                    {
                        mapping.stName = odNexted.sName;
                        pdo.pdomapping.Add(mapping);
                    }
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Builds the auto mapping from device profiles first, then adds EDS default mappings the
        /// profiles do not cover. Read-only default PDOs are taken over unchanged. From writable
        /// ones, mappings whose objects lie in the range of a logical device with a known profile
        /// are dropped. The remaining mappings of each default PDO move into the next free writable
        /// PDO. Non-modular EDS files give an empty list.
        /// </summary>
        private static List<PDO> CreateAutoPDOMappingWithProfile(IConnector con, ObjectDictionary OD, bool bReceivePDO)
        {
            SortedList<uint, PDO> currentPDOs = new SortedList<uint, PDO>();
            List<int> lLogicalDeviceWithProfile;
            IDeviceObject device = con.GetDeviceObject();
            PDOHelper helper = new PDOHelper(bReceivePDO, device, new EDSFileHelper(device.MetaObject));

            if ((OD.EDSFile != null) && (OD.EDSFile.bHasModules) && (OD.EDSFile.Modules.Count > 0))
            {
                try
                {
                    //get profile defined pdo mapping
                    currentPDOs = GetProfilePDOMapping(con, OD, bReceivePDO, out lLogicalDeviceWithProfile);
                    try
                    {
                        // get generic required pdomapping from eds
                        SortedList<uint, PDO> currentRequiredPDOs = GetDefaultPDOMapping(con, OD, bReceivePDO);

                        List<PDO> removePDO = new List<PDO>();
                        foreach (var item in currentRequiredPDOs.Values)
                        {
                            // Read-only PDOs keep their mapping and slot. Adding one whose index
                            // the profile step already used throws, and the inner catch then ends
                            // the merge with what was collected so far.
                            if (item.IsPDOMappingReadonly)
                            {
                                //pdo mapping readonly, so must not be dynamically remapped
                                currentPDOs.Add(item.uiPDOIndex, item);
                                removePDO.Add(item);

                                continue;
                            }

                            //now lets look if the device profiles contains a matching mapping
                            List<PDOMapping> removeMapping = new List<PDOMapping>();
                            if (lLogicalDeviceWithProfile.Count > 0)
                            {
                                foreach (PDOMapping reqMapping in item.pdomapping)
                                {
                                    foreach (int iLogicalDeviceNr in lLogicalDeviceWithProfile)
                                    {
                                        // Logical device n owns objects from 0x6000 + n·0x800 up
                                        // to 0x67FF + n·0x800, so n = 1 gives 0x6800 to 0x6FFF.
                                        uint lowerBound = (uint) (0x6000 + iLogicalDeviceNr*0x800);
                                        uint higherBound = (uint) (0x6000 + ((iLogicalDeviceNr + 1)*0x800) - 1);
                                        if ((uint)reqMapping.uiIndex >= lowerBound && (uint)reqMapping.uiIndex <= higherBound)
                                        {
                                            removeMapping.Add(reqMapping);
                                        }
                                    }
                                }
                            }

                            foreach (var pdoToRemove in removeMapping)
                            {
                                item.pdomapping.Remove(pdoToRemove);
                            }

                            // A default PDO left without mappings is dropped entirely.
                            if (item.pdomapping.Count == 0)
                            {
                                removePDO.Add(item);
                            }
                        }

                        foreach (var pdoToRemove in removePDO)
                        {
                            currentRequiredPDOs.Remove(pdoToRemove.uiPDOIndex);
                        }

                        // Each remaining default PDO is placed into a new writable slot, not at
                        // its own index. When no slot is free, the rest are left out.
                        foreach (var moduleMapping in currentRequiredPDOs.Values)
                        {
                            //lets look if we find a free pdo slot
                            PDO freePDO = helper.GetNextModifiablePDO(currentPDOs);
                            if (freePDO == null)
                            {
                                break;
                            }
                            freePDO.pdomapping.AddRange(moduleMapping.pdomapping);
                            currentPDOs.Add(freePDO.uiPDOIndex, freePDO);
                        }
                    }
                    catch
                    {
                    }
                }
                catch
                {
                }
            }

            return currentPDOs.Values.ToList<PDO>();            
        }

        /// <summary>
        /// Finds the lowest writable PDO slot not yet in currentPDOs and returns a new PDO for it,
        /// or null. When the first unused slot is read-only, the search jumps to the next writable
        /// one; if that slot is taken, the loop continues after it. Example: with slots 0 and 1
        /// used, slot 2 read-only and slot 3 writable and free, a new PDO at offset 3 is returned.
        /// </summary>
        private PDO GetNextModifiablePDO(SortedList<uint, PDO> currentPDOs)
        {
            PDO freePDO = null;
            for (uint i = (uint)this.FirstCommunicationObject; i <= this.FirstCommunicationObject + 511; i++)
            {
                if (!currentPDOs.Keys.Contains(i))
                {
                    int pdoNumber = this.GetIndexOfNextModifiablePDO((int)(i - this.FirstCommunicationObject));
                    if (pdoNumber < 0)
                    {
                        break;
                    }
                    i = (uint)(this.FirstCommunicationObject + pdoNumber);
                    if (!currentPDOs.Keys.Contains(i))
                    {
                        freePDO = this.CreateNewPdo(pdoNumber);
                        break;
                    }
                }
            }
            return freePDO;
        }



        /// <summary>
        /// Generates mappings from the device profiles listed in the EDS. Each profile occupies one
        /// logical device, whose objects are shifted by n·0x800. For every entry of the output
        /// profile list (receive PDOs) or input list (transmit PDOs), the first object index
        /// present on that device is packed subindex by subindex into free writable PDOs of at most
        /// 64 bits. lLogicalDeviceWithProfile returns the numbers of logical devices whose profile
        /// is known.
        /// </summary>
        private static SortedList<uint, PDO> GetProfilePDOMapping(IConnector con, ObjectDictionary OD, bool bReceivePDO, out List<int> lLogicalDeviceWithProfile)
        {

            IDeviceObject device = con.GetDeviceObject();
            PDOHelper helper = new PDOHelper(bReceivePDO, device, new EDSFileHelper(device.MetaObject));


            SortedList<uint, PDO> currentPDOs = new SortedList<uint, PDO>();

            CANConfigurationManager CCManager = new CANConfigurationManager();

            lLogicalDeviceWithProfile = new List<int>();
            try
            {
                // get device profile from edsfile
                IList<ushort> lDeviceProfileList = OD.GetDeviceProfiles();

                int iCurrentLogicalDeviceNr = -1;
                foreach (ushort profileId in lDeviceProfileList)
                {
                    // The logical device number advances for every listed profile, unknown ones
                    // included, so each position in the EDS list keeps its own object range.
                    iCurrentLogicalDeviceNr += 1;
                    try
                    {
                        // determine device profile parameter
                        DeviceProfile tmpProfile = DeviceProfile.GetProfile(profileId);
                        if (tmpProfile != null)
                        {
                            lLogicalDeviceWithProfile.Add(iCurrentLogicalDeviceNr);
                            // get mapping entry collection
                            foreach (DeviceProfile.DeviceProfileEntry devProfEntry in bReceivePDO ? tmpProfile.lOutputDeviceProfiles : tmpProfile.lInputDeviceProfiles)
                            {
                                ArrayList profileMappingList = null;
                                foreach (int iObjectIndex in devProfEntry.lObjectList)
                                {
                                    // The entry's candidate object indices are tried in order on
                                    // this logical device, and the first one that has objects is
                                    // used.
                                    profileMappingList = OD.GetObject((iObjectIndex + (iCurrentLogicalDeviceNr * 0x800)));

                                    if (profileMappingList != null && profileMappingList.Count > 0)
                                        break;

                                    profileMappingList = null;
                                }

                                if (profileMappingList != null)
                                {
                                    //looks like the device supports this profile
                                    //imlement block mapping: items matching index list and matching MappingSize are mapped "at once"
                                    //(otherwise incorporate sub-index handling)
                                    PDO freePDO = helper.GetNextModifiablePDO(currentPDOs);
                                    // Without a free slot, the remaining entries of this profile
                                    // are skipped; later profiles still run.
                                    if (freePDO == null)
                                    {
                                        break;
                                    }
                                    foreach (ODObject objInfo in profileMappingList)
                                    {
                                        if (objInfo.usSubIndex != 0)
                                        {
                                            // generate pdo item
                                            uint iBitSize = objInfo.uiBitSize;
                                            // Only mappable objects with a nonzero size are
                                            // packed. For example, eight 8-bit entries fill one
                                            // PDO, and a ninth opens the next free one.
                                            if (objInfo.bIsMappable && iBitSize > 0)
                                            {
                                                // pdomapping for this item
                                                if (freePDO.PDOBitLength + iBitSize > 64)
                                                {
                                                    //pdo is full, create a new one
                                                    if (freePDO != null)
                                                    {
                                                        currentPDOs.Add(freePDO.uiPDOIndex, freePDO);
                                                    }
                                                    freePDO = helper.GetNextModifiablePDO(currentPDOs);
                                                    if (freePDO == null)
                                                    {
                                                        break;
                                                    }
                                                }

                                                // Each mapping covers the whole object, from bit 0
                                                // to size-1.
                                                PDOMapping mapping = new PDOMapping();
                                                mapping.uiIndex = objInfo.uiIndex;
                                                mapping.usSubIndex = objInfo.usSubIndex;
                                                mapping.stName = objInfo.sName;
                                                mapping.uiLength = iBitSize;
                                                mapping.usStartbit = 0;
                                                mapping.usEndbit = (ushort)(iBitSize - 1);

                                                if (freePDO != null)
                                                {
                                                    freePDO.pdomapping.Add(mapping);
                                                }
                                            }
                                        }
                                    }

                                    // The last, partly filled PDO is added as well, even when it
                                    // received no mappings.
                                    if (freePDO != null)
                                    {
                                        currentPDOs.Add(freePDO.uiPDOIndex, freePDO);
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }

            return currentPDOs;

        }

        /// <summary>
        /// Uses the EDS default mappings, and falls back to profile-generated ones when there are
        /// none. Non-modular EDS files give an empty list.
        /// </summary>
        private static List<PDO> CreateAutoPDOMapping(IConnector con, ObjectDictionary OD, bool bReceivePDO)
        {
            SortedList<uint, PDO> currentRequiredPDOs = new SortedList<uint, PDO>();
            if ((OD.EDSFile != null) && (OD.EDSFile.bHasModules) && (OD.EDSFile.Modules.Count > 0))
            {
                currentRequiredPDOs = GetDefaultPDOMapping(con, OD, bReceivePDO);
                //if no default mapping is defined, try to create one from a module profile
                if (currentRequiredPDOs.Count == 0)
                {
                    List<int> lLogicalDeviceWithProfile;

                    currentRequiredPDOs = GetProfilePDOMapping(con, OD, bReceivePDO, out lLogicalDeviceWithProfile);
                }
            }
            return currentRequiredPDOs.Values.ToList<PDO>();            
        }

        /// <summary>
        /// Collects the default mappings from this direction's EDS mapping objects and places each
        /// set into a new PDO at the matching communication index.
        /// </summary>
        private static SortedList<uint, PDO> GetDefaultPDOMapping(IConnector con, ObjectDictionary OD, bool bReceivePDO)
        {
            IDeviceObject device = con.GetDeviceObject();
            PDOHelper helper = new PDOHelper(bReceivePDO, device, new EDSFileHelper(device.MetaObject));


            SortedList<uint, PDO> currentPDOs = new SortedList<uint, PDO>();

            IConverterFromIEC converter = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
            try
            {
                int rangeIndex = bReceivePDO ? 0x1600 : 0x1A00;
                foreach (ArrayList al in OD.SortedObjectList)
                {
                    if (al.Count > 0)
                    {
                        if (((ODObject)al[0]).uiIndex > (rangeIndex + 511))
                            break;

                        if (((ODObject)al[0]).uiIndex >= rangeIndex)
                        {
                            Int32 comIndex = (Int32)((ODObject)al[0]).uiIndex;
                            List<PDOMapping> mappingList = new List<PDOMapping>();

                            foreach (ODObject odObj in al)
                            {
                                uint uiValue = 0;
                                object tempObj;
                                TypeClass tempType;
                                int iIndex = 0;
                                byte bySubIndex = 0;
                                byte byLength = 0;
                                // Subindex 0 holds the count and is skipped. Every other entry is
                                // a 32-bit value that packs the target object.
                                if (odObj.usSubIndex != 0)
                                {
                                    // The first empty or zero entry ends this mapping object, so
                                    // any entries after it are ignored.
                                    if (string.IsNullOrWhiteSpace(odObj.sValue))
                                    {
                                        break;
                                    }
                                    converter.GetInteger(odObj.sValue, out tempObj, out tempType);
                                    uiValue = Convert.ToUInt32(tempObj);
                                    if (uiValue == 0)
                                        break;

                                    // Layout: length in bits in the low byte, subindex in the next
                                    // byte, index in the upper 16 bits. For example, 0x60000108 is
                                    // 8 bits of 0x6000 subindex 1.
                                    byLength = (byte)uiValue;
                                    bySubIndex = (byte)(uiValue >> 8);
                                    iIndex = (int)(uiValue >> 16);

                                    ODObject odTemp = OD.GetObject(iIndex, bySubIndex);
                                    if (odTemp != null)
                                    {
                                        // Entries that point to unknown or non-mappable objects,
                                        // or that have zero length, are skipped silently.
                                        if (odTemp.bIsMappable && byLength > 0)
                                        {
                                            PDOMapping mapping = new PDOMapping();
                                            mapping.uiIndex = (uint)iIndex;
                                            mapping.usSubIndex = bySubIndex;
                                            mapping.stName = odTemp.sName;
                                            mapping.uiLength = byLength;
                                            mapping.usStartbit = 0;
                                            mapping.usEndbit = (ushort)(byLength - 1);

                                            mappingList.Add(mapping);
                                        }
                                    }
                                }
                            }
                            if (mappingList.Count > 0)
                            {
                                // The communication PDO has the same offset as the mapping object:
                                // 0x1A02 gives relative 2, which is 0x1802. If CreateNewPdo
                                // returns null, the mappings are dropped.
                                PDO pdo = helper.CreateNewPdo(comIndex - rangeIndex);
                                if (pdo != null)
                                {
                                    pdo.pdomapping.AddRange(mappingList);
                                    currentPDOs.Add(pdo.uiPDOIndex, pdo);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return currentPDOs;
        }

        /// <summary>
        /// Compares the two lists element by element by position, so equal PDOs in another order
        /// count as different. PDOs are compared by index, COB-ID text and value, and mapping
        /// count; mappings by index, subindex, length and name. Settings such as the transmission
        /// type are not compared.
        /// </summary>
        private bool ComparePDOConfig(List<PDO> pdo1, List<PDO> pdo2)
        {
            if (pdo1.Count != pdo2.Count)
            {
                return false;
            }
            for (int i = 0; i < pdo1.Count; i++)
            {
                PDO p1;
                PDO p2;
                try
                {
                    p1 = pdo1[i];
                    p2 = pdo2[i];
                }
                catch
                {
                    return false;
                }

                if (p1.uiPDOIndex != p2.uiPDOIndex)
                {
                    return false;
                }
                if (p1.stGenericCobID != p2.stGenericCobID)
                {
                    return false;
                }
                if (p1.pdodata.uiCobID != p2.pdodata.uiCobID)
                {
                    return false;
                }
                if (p1.uiNumberOfPdoMapping != p2.uiNumberOfPdoMapping)
                {
                    return false;
                }

                // Loops over p1's mappings. If p2 has fewer, the index access throws and the catch
                // reports a difference.
                for (int j = 0; j < p1.pdomapping.Count; j++)
                {
                    PDOMapping m1;
                    PDOMapping m2;
                    try
                    {
                        m1 = p1.pdomapping[j];
                        m2 = p2.pdomapping[j];
                    }
                    catch
                    {
                        return false;
                    }
                    if (m1.uiIndex != m2.uiIndex)
                    {
                        return false;
                    }
                    if (m1.usSubIndex != m2.usSubIndex)
                    {
                        return false;
                    }
                    if (m1.uiLength != m2.uiLength)
                    {
                        return false;
                    }
                    if (m1.stName != m2.stName)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// For every PDO of the first list with a matching index in the second, takes over the
        /// COB-ID string and the settings data. Mappings, and PDOs without a match, stay as they
        /// are.
        /// </summary>
        private void MergePdoConfig(List<PDO> pdo1, List<PDO> pdo2)
        {
            //pdomapping of pdo1 won't be changed, pdos from pdo2 are used for pdo mapping
            //evaluate PDOs from editor
            foreach (PDO p1 in pdo1)
            {
                foreach (PDO p2 in pdo2)
                {
                    if (p2.uiPDOIndex == p1.uiPDOIndex)
                    {
                        //predefined pdo, so keep configuration
                        p1.stGenericCobID = p2.stGenericCobID;

                        p1.pdodata = p2.pdodata;

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the download flag of every mapping struct of both directions on the device, and of
        /// the count and channel-struct entries on each module. On the device, a PDO whose COB-ID
        /// has bit 31 set keeps its mapping entries out of download even when bDownload is true. An
        /// unparsable COB-ID counts as managed.
        /// </summary>
        private static void SetPDOMappingDownloadFlag(IDeviceObject deviceToModify, List<IDeviceObject> lModulesToModify, bool bDownload)
        {
            IConverterFromIEC converter = APEnvironment.LanguageModelMgr.GetConverterFromIEC();

            IConnector conDevice = null;

            conDevice = deviceToModify.GetRemoteDeviceConnector();
            for (int i = 0; i < 2; i++)
            {
                long lCurrentHostIDStart;
                long lCurrentHostIDMappingStart;

                if (i == 0)
                {
                    lCurrentHostIDStart = CANConstants.CAN_PDOTRANSMIT_START_ADDRESS;
                    lCurrentHostIDMappingStart = CANConstants.CAN_PDOTRANSMIT_MAPPING_START_ADDRESS;
                }
                else
                {
                    lCurrentHostIDStart = CANConstants.CAN_PDORECEIVE_START_ADDRESS;
                    lCurrentHostIDMappingStart = CANConstants.CAN_PDORECEIVE_MAPPING_START_ADDRESS;
                }

                for (int j = 0; j < 0x1ff; j++)
                {
                    // Slot j's settings struct lies at start + 0x1000·j, and its mapping entries
                    // at mapping start + 0x1000·j + 0x10·k.
                    long lCurrentIndex = lCurrentHostIDStart + 0x1000 * j;
                    if (conDevice.HostParameterSet.Contains(lCurrentIndex))
                    {
                        bool bCanopenManaged = true;
                        bool bSetDownload = bDownload;
 
                        try
                        {
                            //read the cob-id to check whether the pdo is managed by the canopenmanager
                            IParameter param = conDevice.HostParameterSet.GetParameter(lCurrentIndex);
                            if (param.SubElements.Contains(CANConstants.CAN_PARAMETER_PDO_COBID))
                            {
                                string strValue = param.SubElements[CANConstants.CAN_PARAMETER_PDO_COBID].Value;
                                if (!string.IsNullOrWhiteSpace(strValue))
                                {
                                    object tempObj;
                                    TypeClass tempType;

                                    converter.GetInteger(strValue, out tempObj, out tempType);
                                    //pdos with bit31 set aren't managed by canopenmanager
                                    bCanopenManaged = ((Convert.ToUInt32(tempObj) & 0x80000000) == 0);
                                }
                            }
                        }
                        catch
                        {
                        }

                        if (!bCanopenManaged && bDownload)
                        {
                            //do not override download flags, if pdo is not mapped by canopenmanager, so device configuration isn't changed
                            bSetDownload = false;
                        }

                        int iSub = 0;
                        while (j < 0xFF)
                        {
                            long lCurrentMappingIndex = lCurrentHostIDMappingStart + 0x1000 * j + iSub * 0x10;
                            if (!conDevice.HostParameterSet.Contains(lCurrentMappingIndex))
                                break;

                            IParameter4 param4 = conDevice.HostParameterSet.GetParameter(lCurrentMappingIndex) as IParameter4;

                            if (param4 != null)
                                param4.SetDownload(bSetDownload);

                            iSub++;
                        }

                    }
                }
            }

            // A null module list is treated as empty.
            foreach (var cModule in lModulesToModify ?? new List<IDeviceObject>())
            {
                //also set Module Download Flags
                IConnector cCANModul = CANHelper.GetCANModuleConnector(cModule);
                for (int i = 0; i < 2; i++)
                {
                    long lCurrentHostID;

                    if (i == 0)
                    {
                        if (cCANModul.HostParameterSet.Contains(0x00000000))
                        {
                            IParameter4 param4 = cCANModul.HostParameterSet.GetParameter(0x00000000) as IParameter4;
                            if (param4 != null)
                                param4.SetDownload(bDownload);
                        }

                        // Module channel entries start at 0x100, or 0x10000100 for transmit data,
                        // and are visited in steps of 2, which touches the struct entries. The
                        // count entry at the block base is set first.
                        lCurrentHostID = 0x00000100;
                    }
                    else
                    {
                        if (cCANModul.HostParameterSet.Contains(0x10000000))
                        {
                            IParameter4 param4 = cCANModul.HostParameterSet.GetParameter(0x10000000) as IParameter4;
                            if (param4 != null)
                                param4.SetDownload(bDownload);
                        }

                        lCurrentHostID = 0x10000100;
                    }

                    for (; (cCANModul.HostParameterSet.Contains(lCurrentHostID)); lCurrentHostID += 2)
                    {
                        IParameter4 param4 = cCANModul.HostParameterSet.GetParameter(lCurrentHostID) as IParameter4;
                        if (param4 != null)
                            param4.SetDownload(bDownload);
                    }
                }
            }
        }

        // This method converts the bitwise pdomapping to bytewise mapping.
        // The hostID and the complete path(IO MultiTree)/(Element Name)/(Variable iecAddress) will be saved.
        // The StartBit and EndBit values of all PDO mapping entries are written too the driverspecific parameter
        public static void ConvertTo03050000(IDeviceObject deviceToModify, List<IDeviceObject> lModulesToModify)
        {
            Version ConfigVersion = new System.Version(3, 5, 0, 0);

            EDSFileHelper helper = new EDSFileHelper(deviceToModify.MetaObject);
            //find mapping to convert

            IConnector conDevice = deviceToModify.GetRemoteDeviceConnector();

            // Set all PDO parameters to download
            SetPDOMappingDownloadFlag(deviceToModify, lModulesToModify, true);

            if (lModulesToModify != null)
            {
                List<IOChannelModuleDescription> lIoChannels = null;


                // Captured before regeneration, because CreateIOMapping recreates the module
                // channels without their variables.
                lIoChannels = ReadModuleIoChannelInfo(lModulesToModify);

                //initializes mapping listsindependently...
                PDOHelper rpdoHelper = new PDOHelper(true, deviceToModify, helper);
                rpdoHelper.LoadPDOFromConfig();
                rpdoHelper.SaveToConfig(conDevice, true, ConfigVersion);    //enable all new pdomappings
                rpdoHelper.CreateIOMapping(conDevice, lModulesToModify, true, true, ConfigVersion);

                PDOHelper tpdoHelper = new PDOHelper(false, deviceToModify, helper);
                tpdoHelper.LoadPDOFromConfig();
                tpdoHelper.SaveToConfig(conDevice, true, ConfigVersion);	//enable all new pdomappings
                tpdoHelper.CreateIOMapping(conDevice, lModulesToModify, true, true, ConfigVersion);

                if (lIoChannels != null)
                {
                    IConverterFromIEC converter = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
                    // update mapping to resemble all sub parameters on bit level
                    for (int i = 0; i < lModulesToModify.Count; i++)
                    {
                        IDeviceObject device = lModulesToModify[i];
                        IOChannelModuleDescription IOinfo = lIoChannels[i];

                        for (int iDir = 0; iDir < 2; iDir++)
                        {
                            long lIndex1 = 0; //avoid warning
                            List<ExtendedIOChannelDescription> lChannels = null;

                            // Inputs belong to the transmit channel block, and outputs to the
                            // receive block.
                            if (iDir == 0)
                            {
                                if (IOinfo.lInputs.Count <= 0)
                                    continue;

                                lIndex1 = CANConstants.CAN_FIRST_CHANNEL_TRANSMIT_PROCESSDATA;
                                lChannels = IOinfo.lInputs;
                            }
                            else
                            {
                                if (IOinfo.lOutputs.Count <= 0)
                                    continue;

                                lIndex1 = CANConstants.CAN_FIRST_CHANNEL_RECEIVE_PROCESSDATA;
                                lChannels = IOinfo.lOutputs;
                            }

                            ExtendedIOChannelDescription channelDesc = null;
                            for (int j = 0; j < lChannels.Count; j++)
                            {
                                bool cancel = false;

                                IConnector cCANModul = CANHelper.GetCANModuleConnector(device);
                                IParameter cPar = cCANModul.HostParameterSet.GetParameter(lIndex1);
                                channelDesc = lChannels[j];

                                // This direction stops when the expected channel is missing.
                                if (cPar == null)
                                    break;

                                string sNewType = String.Empty;

                                try
                                {
                                    sNewType = "STD:" + cPar.BaseType.ToUpperInvariant();
                                }
                                catch
                                {
                                }

                                // Only channels that were non-BIT before and are BIT now are
                                // expanded; others just advance by one channel pair.
                                if (sNewType.ToUpperInvariant().Equals("STD:BIT") && !channelDesc.stDataType.ToUpperInvariant().Equals("STD:BIT"))
                                {
                                    // convert to bitwise type
                                    for (int k = 0; k < channelDesc.uiBitSize; k++)
                                    {
                                        IOChannelDescription bitChannelDesc = null;

                                        // Bit k takes sub-channel k's first variable. Bits without
                                        // a sub-channel get no variable but still use up a
                                        // channel.
                                        if (k < channelDesc.lSubChannels.Count)
                                        {
                                            bitChannelDesc = channelDesc.lSubChannels[k];
                                        }

                                        if (null == cPar)
                                        {
                                            cPar = cCANModul.HostParameterSet.GetParameter(lIndex1);

                                            if (null == cPar)
                                            {
                                                cancel = true;
                                                break;
                                            }

                                            sNewType = String.Empty;
                                            try
                                            {
                                                sNewType = "STD:" + cPar.BaseType.ToUpperInvariant();
                                            }
                                            catch
                                            {
                                            }

                                            // A following channel that is not BIT ends the
                                            // expansion of this old channel, and the next old
                                            // channel starts from that same position.
                                            if (!sNewType.ToUpperInvariant().Equals("STD:BIT"))
                                                break;
                                        }

                                        if ((bitChannelDesc != null) && (bitChannelDesc.lMappings.Count > 0) && !string.IsNullOrEmpty(bitChannelDesc.lMappings[0].Variable))
                                        {
                                            cPar.IoMapping.VariableMappings.AddMapping(bitChannelDesc.lMappings[0].Variable, bitChannelDesc.lMappings[0].CreateVariable);
                                        }

                                        // Cleared so that the next bit fetches the channel two
                                        // host IDs further on.
                                        cPar = null;
                                        lIndex1 += 2;
                                    }
                                }
                                else
                                {
                                    lIndex1 += 2;
                                }

                                if (cancel)
                                    break;
                            }
                        }
                    }
                }
            }
        }

        // This method converts the bytewise pdomapping to structured mapping.
        // The hostID and the complete path(IO MultiTree)/(Element Name)/(Variable iecAddress) will be saved.
        // The StartBit and EndBit values of all PDO mapping entries are used to generate the driverspecific parameter
        public static void ConvertTo03050100(IDeviceObject deviceToModify, List<IDeviceObject> lModulesToModify)
        {
            //find mapping to convert
            Version ConfigVersion = new System.Version(3, 5, 1, 0);

            List<IOChannelModuleDescription> lIoChannels = null;

            IConnector conDevice = deviceToModify.GetRemoteDeviceConnector();

            // Reset the download flag of all PDO mapping parameters
            SetPDOMappingDownloadFlag(deviceToModify, lModulesToModify, false);

            // Devices without the extended interface keep their setting.
            IDeviceObject11 dev11 = deviceToModify as IDeviceObject11;
            if (dev11 != null)
                dev11.CreateBitChannels = true;

            if (lModulesToModify != null)
            {
                try
                {
                    foreach (var var in lModulesToModify)
                    {
                        IDeviceObject11 mod11 = var as IDeviceObject11;
                        if (mod11 != null)
                            mod11.CreateBitChannels = true;
                    }
                }
                catch
                {
                    // device is not a IFCANDeviceModul
                }

                if (lModulesToModify.Count > 0)
                {
                    // Captured only when there are modules; with none, the reattachment step is
                    // skipped.
                    lIoChannels = ReadModuleIoChannelInfo(lModulesToModify);
                }
            }

            EDSFileHelper helper = new EDSFileHelper(deviceToModify.MetaObject);
            //initializes mapping listsindependently...
            PDOHelper rpdoHelper = new PDOHelper(true, deviceToModify, helper);
            rpdoHelper.LoadPDOFromConfig();
            rpdoHelper.SaveToConfig(conDevice, true, ConfigVersion);    //enable all new pdomappings
            rpdoHelper.CreateIOMapping(conDevice, lModulesToModify, true, true, ConfigVersion);

            PDOHelper tpdoHelper = new PDOHelper(false, deviceToModify, helper);
            tpdoHelper.LoadPDOFromConfig();
            tpdoHelper.SaveToConfig(conDevice, true, ConfigVersion);	//enable all new pdomappings
            tpdoHelper.CreateIOMapping(conDevice, lModulesToModify, true, true, ConfigVersion);

            if (lIoChannels != null)
            {
                IConverterFromIEC converter = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
                // Update Mapping and add the element name of the bitmapping
                for (int i = 0; i < lModulesToModify.Count; i++)
                {
                    IConnector cCanDevice = CANHelper.GetCANModuleConnector(lModulesToModify[i]);
                    IOChannelModuleDescription ioInfo = lIoChannels[i];

                    for (int channelsDir = 0; channelsDir < 2; channelsDir++)
                    {
                        long hostId = 0;
                        List<ExtendedIOChannelDescription> lChannels = null;

                        if (channelsDir == 0)
                        {
                            if (ioInfo.lInputs.Count <= 0)
                                continue;

                            hostId = CANConstants.CAN_FIRST_CHANNEL_TRANSMIT_PROCESSDATA;
                            lChannels = ioInfo.lInputs;
                        }
                        else
                        {
                            if (ioInfo.lOutputs.Count <= 0)
                                continue;

                            hostId = CANConstants.CAN_FIRST_CHANNEL_RECEIVE_PROCESSDATA;
                            lChannels = ioInfo.lOutputs;
                        }

                        uint lExpandedModuleIndex = 0;                        

                        while (cCanDevice.HostParameterSet.Contains(hostId))
                        {
                            // Stops when the captured channels run out, even if new channels
                            // remain.
                            if (lExpandedModuleIndex >= lChannels.Count)
                                break;

                            IParameter cPar = cCanDevice.HostParameterSet.GetParameter(hostId);
                            IOChannelDescription tmpChannelDesc = lChannels[(int)lExpandedModuleIndex];

                            string sNewType = String.Empty;

                            try
                            {
                                sNewType = "STD:" + cPar.BaseType.ToUpperInvariant();
                            }
                            catch
                            {
                            }

                            // An old BIT channel meeting a new non-BIT channel starts a run of old
                            // bit channels that belong to this structured channel.
                            if (tmpChannelDesc.stDataType.ToUpperInvariant().Equals("STD:BIT") && !sNewType.Equals("STD:BIT"))
                            {
                                // convert bitwise mapping to structured mapping for older configuration files

                                UInt64 uiDriverInfo = 0;
                                uint uiBitlength = 0;

                                // calculate iBitlength from driverspecific parameter value
                                if (cPar is IParameter13)
                                {
                                    string value = (cPar as IParameter13).DriverSpecific;
                                    if (!string.IsNullOrEmpty(value))
                                    {
                                        //Get int value
                                        object tempObj;
                                        TypeClass tempType;

                                        converter.GetInteger(value, out tempObj, out tempType);
                                        try
                                        {
                                            uiDriverInfo = Convert.ToUInt64(tempObj);
                                        }
                                        catch
                                        {
                                        }

                                        if (uiDriverInfo != 0)
                                        {
                                            // The bit length from DriverSpecific is stop minus
                                            // start plus one, so 0x20F08 gives 15 - 8 + 1 = 8
                                            // bits. Without a value it stays 0 and no subelement
                                            // is filled.
                                            uiBitlength = (uint)(((uiDriverInfo >> 8) & 0xFF) - (uiDriverInfo & 0xFF) + 1);
                                        }
                                    }
                                }

                                if (cPar.HasSubElements)
                                {
                                    // Old bit channels are consumed in order, one per subelement,
                                    // bounded by both the captured list and the subelement count.
                                    for (int iBit = 0; iBit < uiBitlength; iBit++)
                                    {
                                        if (((iBit + lExpandedModuleIndex) >= lChannels.Count) || (iBit >= cPar.SubElements.Count))
                                            break;

                                        //Get channel
                                        tmpChannelDesc = lChannels[(int)(lExpandedModuleIndex + iBit)];

                                        if (tmpChannelDesc.bContainsChannelVariables)
                                        {
                                            if ((tmpChannelDesc.lMappings.Count > 0) && !string.IsNullOrEmpty(tmpChannelDesc.lMappings[0].Variable))
                                            {
                                                cPar.SubElements[iBit].IoMapping.VariableMappings.AddMapping(tmpChannelDesc.lMappings[0].Variable, tmpChannelDesc.lMappings[0].CreateVariable);
                                            }
                                        }
                                    }
                                }

                                // The captured position moves on by the bit length. A zero length
                                // leaves it where it is, so the next new channel is matched
                                // against the same old entry.
                                lExpandedModuleIndex += uiBitlength;
                            }
                            else
                            {
                                // Variables are added only where the new channel or subelement has
                                // none, so mappings that already exist stay untouched.
                                if (tmpChannelDesc.bContainsChannelVariables)
                                {
                                    // Mapping for parameter?
                                    if ((cPar.IoMapping.VariableMappings.Count == 0) && (tmpChannelDesc.lMappings.Count > 0) && !string.IsNullOrEmpty(tmpChannelDesc.lMappings[0].Variable))
                                    {
                                        cPar.IoMapping.VariableMappings.AddMapping(tmpChannelDesc.lMappings[0].Variable, tmpChannelDesc.lMappings[0].CreateVariable);
                                    }

                                    // subelements
                                    if ((cPar.HasSubElements) && (tmpChannelDesc.lSubChannels.Count > 0))
                                    {
                                        for (int iSub = 0; iSub < cPar.SubElements.Count; iSub++)
                                        {
                                            // Mapping for subelement?
                                            if (cPar.SubElements[iSub].IoMapping.VariableMappings.Count == 0)
                                            {
                                                IOChannelDescription channel = null;
                                                if (iSub < tmpChannelDesc.lSubChannels.Count)
                                                {
                                                    channel = tmpChannelDesc.lSubChannels[iSub];
                                                }

                                                if ((channel != null) && (channel.lMappings.Count > 0) && !string.IsNullOrEmpty(channel.lMappings[0].Variable))
                                                {
                                                    cPar.SubElements[iSub].IoMapping.VariableMappings.AddMapping(channel.lMappings[0].Variable, channel.lMappings[0].CreateVariable);
                                                }
                                            }
                                        }
                                    }
                                }

                                // A non-bit channel consumes exactly one captured channel.
                                lExpandedModuleIndex++;
                            }

                            hostId += 2;
                        }
                    }
                }
            }
         }
    }
}
