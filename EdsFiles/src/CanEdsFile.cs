/*
 * Loads a CANopen device description (EDS) or device configuration (DCF) as INI text and answers
 * queries about its objects, PDOs, modules, identity and network settings. A constructor parses
 * the text into an IniFile, retrying once with another decoding when no section was found, and
 * then calls EdsFileInit. EdsFileInit checks the file type, reads the object counts, indexes the
 * module objects, builds the supported-function flags, the PDO counts and the device ID and
 * version strings, and caches them in fields that the properties return. Most queries turn an
 * object index, subindex, module number and SubExtends flag into a section name with
 * BuildSectionName and read a single key. EDS files read DefaultValue and DCF files read
 * ParameterValue, a choice made in GetValue and ReadIntValue. Numeric text passes through GetBase
 * to get a radix, and a radix of 0 is treated as "not a number".
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using PELTELOR.ElreVia.IniFiles;

namespace PELTELOR.ElreVia.EdsFiles
{
    /// <summary>
    /// A constructor fully initializes an instance and nothing reloads the file afterwards, so
    /// every cached flag, count and string below reflects the text as read at construction; only a
    /// few lookups, such as the module ident cache, are filled later on demand.
    /// </summary>
    public class CanEdsFile : ICanEdsFile
    {
        #region Members

        /// <summary>
        /// Set by CreateDeviceID from GetVendorNumber and GetProductNumber; they stay 0 when the
        /// file has neither the 0x1018 entries nor the DeviceInfo keys, or when CreateDeviceID
        /// throws before assigning them.
        /// </summary>
        private uint _uiVendorNumber;
        private uint _uiProductNumber;

        /// <summary>
        /// Every query reads through this helper; the underlying IniFile is exposed unchanged by
        /// the iniFile property.
        /// </summary>
        private IniFileHelper _iniFile;
        /// <summary>
        /// Used only for its extension, which picks EDS or DCF, and for its file name in the device
        /// ID and version strings; the stream constructor never opens it.
        /// </summary>
        private string _stFilePath;

        private string _stProductName;

        /// <summary>
        /// Filled once during InitializeSupportedFunctions with the larger of the DeviceInfo count
        /// and the number of consecutive communication-parameter sections found.
        /// </summary>
        private uint _nNumberOfRxPDOs;
        private uint _nNumberOfTxPDOs;

        /// <summary>
        /// Initialized to true so that if CreateDeviceID fails before reaching its assignments, the
        /// properties still report the numbers as missing.
        /// </summary>
        private bool _bVendorNumberMissing = true;
        private bool _bProductCodeMissing = true;

        /// <summary>
        /// The _bHasActive flags keep the result of the last IsPDOActive call in their scan, so
        /// they end true only when the scan found an enabled PDO and stopped there.
        /// </summary>
        private bool _bHasTXPDOs;
        private bool _bHasActiveTXPDOs;
        private bool _bHasRXPDOs;
        private bool _bHasActiveRXPDOs;

        /// <summary>
        /// EdsFileInit sets at most one of these and throws when neither is set; methods that test
        /// only _bIsCANopenEDS treat every other instance as a DCF.
        /// </summary>
        private bool _bIsCANopenEDS;
        private bool _bIsCANopenDCF;

        /// <summary>
        /// Entry counts of the OptionalObjects, MandatoryObjects and ManufacturerObjects lists;
        /// _nSupportedObjects is their sum, and the range-search methods loop over the three lists
        /// using these counts.
        /// </summary>
        private int _nSupportedObjects;
        private int _nMandatoryObjects;
        private int _nOptionalObjects;
        private int _nManufacturerObjects;

        /// <summary>
        /// Bit flags combined in InitializeSupportedFunctions; the field starts at the enum's zero
        /// value and is only ever OR-ed after the first test.
        /// </summary>
        EnumSupportedFunctions _SupportedFunctions;
        private string _DeviceID;
        private string _DeviceVersion;
        private bool _bHasModules;
        /// <summary>
        /// Both tables map an object index to an ArrayList of the module numbers that list it; they
        /// are built only when the file declares supported modules and stay null otherwise.
        /// </summary>
        private System.Collections.Hashtable _ModuleObjects;
        private System.Collections.Hashtable _ModuleFixedObjects;

        /// <summary>
        /// Lazy map from module ident number to module number, filled on the first
        /// GetModuleIdByIdentNr call that finds supported modules.
        /// </summary>
        private Dictionary<ushort, ushort> _dtModuleIdentNumbers = null;
        #endregion

        #region ctor

        /// <summary>
        /// Parses from a caller-owned stream; the stream is not disposed here, and stFilePath only
        /// supplies the extension and file name.
        /// </summary>
        public CanEdsFile(Stream stream, string stFilePath)
        {
            _stFilePath = stFilePath;

            // The first attempt decodes with Encoding.Default; the true flag lets a byte-order
            // mark in the stream override that choice.
            StreamReader reader = new StreamReader(stream, Encoding.Default, true);
            IniFile iniFile = new IniFile();
            iniFile.Load(reader);

            // try different encoding if no section found
            if (iniFile.Sections.Length == 0)
            {
                // Fallback attempt on the same stream object with StreamReader's default UTF-8
                // decoding, loading into the same IniFile instance.
                reader = new StreamReader(stream);
                iniFile.Load(reader);
            }

            // Must be created before EdsFileInit, because every check and lookup there goes
            // through _iniFile.
            _iniFile = new IniFileHelper(iniFile);

            EdsFileInit();
        }

        /// <summary>
        /// Reads from a path; each reader is closed by its using block before the next step, so the
        /// file is not held open after construction.
        /// </summary>
        public CanEdsFile(string stFilePath)
        {

            _stFilePath = stFilePath;

            IniFile iniFile = new IniFile();
            using (StreamReader stream = new StreamReader(stFilePath, Encoding.Default, true))
            {
                iniFile.Load(stream);
            }

            // try different encoding if no section found
            if (iniFile.Sections.Length == 0)
            {
                // Reopens the file instead of reusing the first reader, so this attempt decodes
                // from the first byte with StreamReader's default UTF-8 handling.
                using (StreamReader stream = new StreamReader(stFilePath))
                {
                    iniFile.Load(stream);
                }
            }

            _iniFile = new IniFileHelper(iniFile);

            EdsFileInit();
        }

        /// <summary>
        /// Runs in a fixed order: file-type check, product name, object counts, module tables,
        /// supported functions, device ID, device version. CreateDeviceID reads _bIsCANopenDCF and
        /// CreateDeviceVersion reads the vendor and product results of CreateDeviceID, so those
        /// steps cannot be swapped; module-qualified section names resolve only after _bHasModules
        /// is set.
        /// </summary>
        private void EdsFileInit()
        {
            // Beim Start prüfen, ob ein richtiges EDS geöffnet wurde
            string stExtension = System.IO.Path.GetExtension(_stFilePath).ToLowerInvariant().Trim();
            // The extension is lower-cased and trimmed first, so "Device.EDS" matches; a file that
            // has a DeviceInfo section but another extension, such as ".txt", sets neither flag
            // and is rejected below.
            if ((String.Equals(stExtension, ".dcf")) && (_iniFile.Find("DeviceInfo") != null)) _bIsCANopenDCF = true;
            else if ((String.Equals(stExtension, ".eds")) && (_iniFile.Find("DeviceInfo") != null)) _bIsCANopenEDS = true;

            // Rejecting here stops construction with an exception; no partly initialized instance
            // is returned to the caller.
            if (!_bIsCANopenEDS && !_bIsCANopenDCF)
            {
                Exception ex = new Exception(Strings.ExceptionNoCANopenDevdesc);
                throw ex;
            }

            // The product name is read and trimmed once here and cached; GetProductName and
            // GetMenuName return this cached copy.
            _stProductName = _iniFile.ReadString("DeviceInfo", "ProductName", "");

            _stProductName = IniFileHelper.TrimString(_stProductName);

            // Throws when MandatoryObjects is missing or lists fewer than two entries, which also
            // aborts construction before any function flags are computed.
            initSupportedObjects();

            // check for modules
            if (GetNrOfSupportedModules() > 0) // support modules
            {
                //initialize module parameters
                _bHasModules = true;
                // Builds the index-to-module tables that the Modules property returns; skipped
                // entirely when SupportedModules declares no entries.
                GetModuleObjects();
            }

            // Also fills the PDO counts and the PDO presence flags, which the HasRXPDOs and
            // HasTXPDOs family later return without rereading the file.
            InitializeSupportedFunctions();

            try
            {
                // Any exception here is swallowed, leaving _DeviceID empty or partly built and the
                // missing flags at whatever values were assigned before the failure.
                CreateDeviceID();
            }
            catch (Exception)
            {
            }

            try
            {
                // CreateDeviceVersion returns true on every path it completes, so the default
                // version string is used when one of its reads throws, for example a FileVersion
                // of 300, which does not fit in a byte.
                if (!CreateDeviceVersion())
                {
                    Exception ex = new Exception(Strings.ExceptionInvalidDeviceVersion);
                    throw ex;
                }
            }
            catch (Exception)
            {
                //Ddefaultwert in Variable schreiben, ProductVersion is no longer avaulable.
                _DeviceVersion = "Revision=16#00000000, FileVersion=0.0";
            }
        }



        #endregion

        /// <summary>
        /// Reads the SupportedObjects count of each object list. Negative optional and manufacturer
        /// counts are clamped to 0, while the mandatory count must be at least 2.
        /// </summary>
        private void initSupportedObjects()
        {
            // get number of supported objects
            _nOptionalObjects = _iniFile.ReadInt("OptionalObjects", "SupportedObjects", 0);
            // The default of -1 makes a file without a MandatoryObjects section fail the check
            // below rather than pass with zero entries.
            _nMandatoryObjects = _iniFile.ReadInt("MandatoryObjects", "SupportedObjects", -1);
            _nManufacturerObjects = _iniFile.ReadInt("ManufacturerObjects", "SupportedObjects", 0);

            // check the validity of these numbers
            if (_nOptionalObjects < 0) _nOptionalObjects = 0;
            // Example: SupportedObjects=1 in MandatoryObjects throws ExceptionInvalidNrOfSuppObj,
            // and so does a missing section through the -1 default.
            if (_nMandatoryObjects < 2)
            {
                Exception ex = new Exception(Strings.ExceptionInvalidNrOfSuppObj);
                throw ex;
            }
            if (_nManufacturerObjects < 0) _nManufacturerObjects = 0;

            // Example: 3 mandatory, 10 optional and 2 manufacturer entries give 15 supported
            // objects.
            _nSupportedObjects = _nMandatoryObjects + _nManufacturerObjects + _nOptionalObjects;

        }

        #region get-Methods



        /// <summary>
        /// Gives callers the raw IniFile so they can read sections that this class does not wrap.
        /// </summary>
        public IniFile iniFile
        {
            get{return _iniFile.iniFile;}
        }
        public uint ProductNumber
        {
            get { return _uiProductNumber; }
        }

        public uint VendorNumber
        {
            get { return _uiVendorNumber; }
        }

        /// <summary>
        /// Builds "&lt;vendor hex&gt;_&lt;product hex or file name&gt;", with "_DCF" added for DCF
        /// files. Example: vendor 0x1A and product 0x2B in a DCF give "1A_2B_DCF"; a missing vendor
        /// number leaves 0 and yields "0_...".
        /// </summary>
        private void CreateDeviceID()
        {
            _DeviceID = string.Empty;

            // The out argument writes the vendor number straight into the field, while the
            // returned success flag is inverted into the missing flag.
            _bVendorNumberMissing = !GetVendorNumber(out _uiVendorNumber);

            _bProductCodeMissing = !GetProductNumber(out _uiProductNumber);

            // convert vendor number
            _DeviceID = _uiVendorNumber.ToString("X") + "_";

            // write product code
            if (_bProductCodeMissing)
            {
                // Without a product number the file name without extension stands in, e.g.
                // "1A_mydrive" for mydrive.eds; an empty path gives "1A_".
                _DeviceID += GetFileNameWithoutSuffix();
            }
            else
            {
                // Formatted as uppercase hexadecimal without prefix or padding, e.g. 0x002B gives
                // "2B".
                _DeviceID += _uiProductNumber.ToString("X");
            }

            if (_bIsCANopenDCF)
            {
                _DeviceID += "_DCF";
            }

        }

        /// <summary>
        /// Builds "Revision=16#XXXXXXXX, FileVersion=V.R" and may add ", File=&lt;name&gt;".
        /// Example: revision 0x10 with FileVersion 1 and FileRevision 2 gives
        /// "Revision=16#00000010, FileVersion=1.2"; missing keys leave their parts at 0.
        /// </summary>
        private bool CreateDeviceVersion()
        {
            UInt32 uiProductRevision = 0;
            Byte byFileVersion = 0;
            _DeviceVersion = string.Empty;

            // create product revision
            GetProductRevision(out uiProductRevision);

            // write product revision
            _DeviceVersion += "Revision=16#" + uiProductRevision.ToString("X").PadLeft(8, '0') + ", ";

            // write product version
            _DeviceVersion += "FileVersion=";

            // create file version
            GetFileVersion(out byFileVersion);
            // The version byte is written in decimal; GetFileVersion leaves 0 when the key is
            // missing, so a file with no FileInfo section gets "FileVersion=0.0".
            _DeviceVersion += (byFileVersion).ToString() + ".";

            // create file revision
            byFileVersion = 0;
            GetFileRevision(out byFileVersion);
            _DeviceVersion += byFileVersion.ToString();

            // write file name if it is not one of the manufacture specific device eds
            // there product number or vendor number are set
            if (_bProductCodeMissing == false)
            {
                // The file name is appended only when a product number was found but the product
                // or vendor number is 0 or the vendor number is missing; a product number of 0x2B
                // with no vendor number adds ", File=device.eds".
                if ((_uiProductNumber == 0) || (_uiVendorNumber == 0) || (_bVendorNumberMissing))
                {
                    _DeviceVersion += ", File=" + GetFileName();
                }
            }
            return true;
        }

        /// <summary>
        /// Tests each capability in turn and ORs its flag into _SupportedFunctions. The PDO part
        /// must run in its written order, because each Has...PDOMapping check depends on the
        /// presence flag set by the step before it.
        /// </summary>
        private void InitializeSupportedFunctions()
        {
            // NMT

            if (SupportsNodeguarding())
            {
                // A plain assignment works here only because the field is still zero; moving this
                // test below another one would erase the flags set before it.
                _SupportedFunctions = EnumSupportedFunctions.Nodeguarding_Supported;
            }

            if (SupportsHeartbeatConsuming())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.HeartbeatConsuming_Supported;
            }

            if (SupportsHeartbeatProducing())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.HeartbeatProducing_Supported;
            }

            if (SupportsTimeStamp())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.TimeStamp_Supported;
            }

            if (Supports29BitTimeCOBID())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.Time29BitCOBID;
            }

            if (SupportsHighResolutionTimestamp())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.TimeHighResolution;
            }

            if (SupportsSync())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.Sync_Supported;
            }

            if (Supports29BitSyncCOBID())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.Sync29BitCOBID;
            }

            if (SupportsEmergency())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.EMCY_Supported;
            }

            if (Supports29BitEMCYCOBID())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.EMCY29BitCOBID;
            }

            if (SupportsInhibitTime())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.InhibitTimeAvailable;
            }

            if (SupportsSyncWindowLength())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.SyncWindowLengthAvailable;
            }

            if (IsSimpleBootUpMaster())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.SimpleBootupMaster;
            }

            if (IsSimpleBootUpSlave())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.SimpleBootupSlave;
            }

            if (SupportsMultipleSDOChannels())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.MultipleSDOChannelsSupported;
            }

            // PDOs

            InitializeNrOfRxPDOs();

            // InitializeNrOfRxPDOs must run first, because this reads GetNrOfRXPDO to decide how
            // many communication sections to scan.
            InitializeHasRXPDOs();
            if (_bHasRXPDOs)
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.RXPDO;
            }

            InitializeNrOfTXPDOs();

            // Same dependency for the transmit side: InitializeNrOfTXPDOs has already stored the
            // count that this scan reads.
            InitializeHasTXPDOs();
            if (_bHasTXPDOs)
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.TXPDO;
            }

            // HasRXPDOMapping returns false while _bHasRXPDOs is false, so it gives a real answer
            // only after InitializeHasRXPDOs has run.
            if (HasRXPDOMapping())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.RXPDOMapping;
            }

            if (HasTXPDOMapping())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.TXPDOMapping;
            }

            if (SupportsDynamicChannels())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.DynamicChannelsSupported;
            }

            if (SupportsGroupMessaging())
            {
                _SupportedFunctions = _SupportedFunctions | EnumSupportedFunctions.GroupMessagingSupported;
            }
        }

        /// <summary>
        /// Module numbers are 1-based; for module 2 this reads NrOfEntries from section
        /// "M2SubExtends". Any module outside 1..SupportedModules count returns 0 without touching
        /// the file.
        /// </summary>
        public int GetNrOfSupportedObjects(int iSubModule)
        {
            int nSupportedModules = GetNrOfSupportedModules();

            if ((iSubModule >= 1) && (iSubModule <= nSupportedModules))
            {
                return _iniFile.ReadInt("M" + iSubModule.ToString() + "SubExtends", "NrOfEntries", 0);
            }

            return 0;
        }

        /// <summary>
        /// Same as GetNrOfSupportedObjects but for the module's "M&lt;n&gt;FixedObjects" list.
        /// </summary>
        public int GetNrOfFixedObjects(int iSubModule)
        {
            int nSupportedModules = GetNrOfSupportedModules();

            if ((iSubModule >= 1) && (iSubModule <= nSupportedModules))
            {
                return _iniFile.ReadInt("M" + iSubModule.ToString() + "FixedObjects", "NrOfEntries", 0);
            }

            return 0;
        }

        /// <summary>
        /// Returns the object index stored under key "&lt;iEntry&gt;" of "M&lt;n&gt;SubExtends",
        /// with entries numbered from 1; -1 when the module or entry number is out of range.
        /// </summary>
        public int GetObjectIndexModule(int iSubModule, int iEntry)
        {
            int nSupportedModules = GetNrOfSupportedModules();

            if ((iSubModule >= 1) && (iSubModule <= nSupportedModules))
            {
                int nSupportedObjects = GetNrOfSupportedObjects(iSubModule);

                if ((iEntry >= 1) && (iEntry <= nSupportedObjects))
                {
                    return _iniFile.ReadInt("M" + iSubModule.ToString() + "SubExtends", iEntry.ToString());
                }
            }

            return -1;
        }

        /// <summary>
        /// The fixed-object counterpart of GetObjectIndexModule, bounded by GetNrOfFixedObjects; -1
        /// when out of range.
        /// </summary>
        public int GetFixedObjectModule(int iSubModule, int iEntry)
        {
            int nSupportedModules = GetNrOfSupportedModules();

            if ((iSubModule >= 1) && (iSubModule <= nSupportedModules))
            {
                int nSupportedObjects = GetNrOfFixedObjects(iSubModule);

                if ((iEntry >= 1) && (iEntry <= nSupportedObjects))
                {
                    return _iniFile.ReadInt("M" + iSubModule.ToString() + "FixedObjects", iEntry.ToString());
                }
            }

            return -1;
        }

        /// <summary>
        /// Reads key "Count" from section "M&lt;n&gt;SubExt&lt;index in lowercase hex&gt;", e.g.
        /// module 1 and index 0x6000 give "M1SubExt6000". Returns -1 for an out-of-range module or
        /// text without a usable base.
        /// </summary>
        public int GetObjectModuleCount(int iSubModule, int iIndex, out bool bDataInBit)
        {
            int nCountValue = -1;
            bDataInBit = false;

            int nSupportedModules = GetNrOfSupportedModules();

            if ((iSubModule >= 1) && (iSubModule <= nSupportedModules))
            {
                string stSearch;
                string stCount;
                int nBase = 0;

                stSearch = Convert.ToString(iIndex, 16);
                stSearch = "M" + iSubModule.ToString() + "SubExt"+ stSearch;

                stCount = _iniFile.ReadString(stSearch, "Count");

                // A "0;" prefix marks a count in bits. Replace removes every "0;" occurrence, so
                // "0;8" becomes "8" with bDataInBit set to true and a result of 8.
                if (stCount.StartsWith("0;"))
                {
                    stCount = stCount.Replace("0;", "");

                    bDataInBit = true;

                    nBase = GetBase(ref stCount);
                    // A base of 0 means GetBase did not accept the text, so -1 is returned instead
                    // of calling Convert.
                    if (nBase != 0)
                        nCountValue = Convert.ToInt32(stCount, nBase);
                    else
                        nCountValue = -1;
                }
                else
                {
                    nBase = GetBase(ref stCount);
                    if (nBase != 0)
                        nCountValue = Convert.ToInt32(stCount, nBase);
                    else
                        nCountValue = -1;
                }

            }

            return nCountValue;
        }

        /// <summary>
        /// For each module 1..N, records which modules list each object index, separately for
        /// SubExtends and FixedObjects. Example: modules 1 and 3 both listing 0x6000 give
        /// _ModuleObjects[0x6000] = [1, 3].
        /// </summary>
        private void GetModuleObjects()
        {
            int nSupportedModules = GetNrOfSupportedModules();
            _ModuleObjects = new System.Collections.Hashtable();
            _ModuleFixedObjects = new System.Collections.Hashtable();

            for (int nSupportedModule = 1; nSupportedModule <= nSupportedModules; nSupportedModule++)
            {
                // Entry keys "1".."NrOfEntries" are read in order, so each list holds module
                // numbers in ascending order.
                int nCount = _iniFile.ReadInt("M" + nSupportedModule.ToString() + "SubExtends", "NrOfEntries", 0);

                for (int nEntry = 1; nEntry <= nCount; nEntry++)
                {
                    int _Index = _iniFile.ReadInt("M" + nSupportedModule.ToString() + "SubExtends", nEntry.ToString());
                    System.Collections.ArrayList al;
                    //check if Index was already inserted
                    if (_ModuleObjects.Contains(_Index))
                    {
                        al = (System.Collections.ArrayList)_ModuleObjects[_Index];
                        al.Add(nSupportedModule);
                    }
                    else //Index not found
                    {
                        al = new System.Collections.ArrayList();
                        al.Add(nSupportedModule);
                        _ModuleObjects.Add(_Index, al);
                    }
                }

                // nCount is reused for the fixed-object list of the same module.
                nCount = _iniFile.ReadInt("M" + nSupportedModule.ToString() + "FixedObjects", "NrOfEntries", 0);

                for (int nEntry = 1; nEntry <= nCount; nEntry++)
                {
                    int _Index = _iniFile.ReadInt("M" + nSupportedModule.ToString() + "FixedObjects", nEntry.ToString());
                    System.Collections.ArrayList al;
                    //check if Index was already inserted
                    if (_ModuleFixedObjects.Contains(_Index))
                    {
                        al = (System.Collections.ArrayList)_ModuleFixedObjects[_Index];
                        al.Add(nSupportedModule);
                    }
                    else //Index not found
                    {
                        al = new System.Collections.ArrayList();
                        al.Add(nSupportedModule);
                        _ModuleFixedObjects.Add(_Index, al);
                    }
                }
            }
        }

        public bool IsSimpleBootUpMaster()
        {
            return _iniFile.ReadBool("DeviceInfo", "SimpleBootUpMaster", false);
        }

        public bool IsSimpleBootUpSlave()
        {
            return _iniFile.ReadBool("DeviceInfo", "SimpleBootUpSlave", false);
        }

        /// <summary>
        /// Key names give kbit/s while the list holds bit/s in ascending order; e.g. BaudRate_125=1
        /// and BaudRate_500=1 give [125000, 500000]. Missing keys count as false.
        /// </summary>
        public System.Collections.ArrayList GetSupportedBaudrates()
        {
            System.Collections.ArrayList abaudrates = new System.Collections.ArrayList();

            if (_iniFile.ReadBool("DeviceInfo", "BaudRate_10", false))
            {
                abaudrates.Add(10000);
            }
            if (_iniFile.ReadBool("DeviceInfo", "BaudRate_20", false))
            {
                abaudrates.Add(20000);
            }
            if (_iniFile.ReadBool("DeviceInfo", "BaudRate_50", false))
            {
                abaudrates.Add(50000);
            }
            if (_iniFile.ReadBool("DeviceInfo", "BaudRate_100", false))
            {
                abaudrates.Add(100000);
            }
            if (_iniFile.ReadBool("DeviceInfo", "BaudRate_125", false))
            {
                abaudrates.Add(125000);
            }
            if (_iniFile.ReadBool("DeviceInfo", "BaudRate_250", false))
            {
                abaudrates.Add(250000);
            }
            if (_iniFile.ReadBool("DeviceInfo", "BaudRate_500", false))
            {
                abaudrates.Add(500000);
            }
            if (_iniFile.ReadBool("DeviceInfo", "BaudRate_800", false))
            {
                abaudrates.Add(800000);
            }
            if (_iniFile.ReadBool("DeviceInfo", "BaudRate_1000", false))
            {
                abaudrates.Add(1000000);
            }

            return abaudrates;
        }

        /// <summary>
        /// Returns 0 when the section is missing or the read throws; every module-specific method
        /// uses this as its upper bound.
        /// </summary>
        public int GetNrOfSupportedModules()
        {
            try
            {
                return _iniFile.ReadInt("SupportedModules", "NrOfEntries", 0);
            }
            catch { return 0; }
        }

        /// <summary>
        /// The section comes from BuildSectionName; -1 is returned when the LowLimit key is absent,
        /// and GetLowLimitString returns the raw text, empty in that case.
        /// </summary>
        public int GetLowLimit(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            // build section name
            string stSection = BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends);

            return _iniFile.ReadInt(stSection, "LowLimit", -1);
        }

        /// <summary>
        /// Overload for plain object sections: module -1 and no SubExtends give names like
        /// "6000sub1".
        /// </summary>
        public int GetLowLimit(int nIndex, int nSubIndex)
        {
            return GetLowLimit(nIndex, nSubIndex, -1, false);
        }

        public string GetLowLimitString(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            // build section name
            string stSection = BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends);

            return _iniFile.ReadString(stSection, "LowLimit", "");
        }

        /// <summary>
        /// Same pattern as GetLowLimit for HighLimit, again with -1 when the key is absent.
        /// </summary>
        public int GetHighLimit(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            // build section name
            string stSection = BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends);

            return _iniFile.ReadInt(stSection, "HighLimit", -1);
        }

        public string GetHighLimitString(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            // build section name
            string stSection = BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends);

            return _iniFile.ReadString(stSection, "HighLimit", "");
        }

        public int GetHighLimit(int nIndex, int nSubIndex)
        {
            return GetHighLimit(nIndex, nSubIndex, -1, false);
        }

        /// <summary>
        /// Reads OrderCode from "M&lt;n&gt;ModuleInfo" with n in decimal; an out-of-range module
        /// gives an empty string.
        /// </summary>
        public string GetOrderCodeFromModule(int modulnr)
        {
            if ((modulnr <= GetNrOfSupportedModules()) && (modulnr > 0))
            {
                return _iniFile.ReadString("M" + Convert.ToString(modulnr, 10) + "ModuleInfo", "OrderCode", "");
            }
            else
            {
                return "";
            }
        }
        public string GetProductNameOfModule(int modulnr)
        {
            if ((modulnr <= GetNrOfSupportedModules()) && (modulnr > 0))
            {
                // "no-name" for a valid module without a ProductName, versus "" for an invalid
                // module number, lets callers tell the two cases apart.
                return _iniFile.ReadString("M" + Convert.ToString(modulnr, 10) + "ModuleInfo", "ProductName", "no-name");
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Sets _bHasTXPDOs when the stored TX count is above 0, then checks communication indices
        /// 0x1800 upward until one is active. At most 256 indices are scanned.
        /// </summary>
        private void InitializeHasTXPDOs()
        {
            _bHasTXPDOs = false;
            uint uiNrOfTXPDOs = GetNrOfTXPDO();
            if (uiNrOfTXPDOs > 256)
            {
                uiNrOfTXPDOs = 256;
            }
            if (uiNrOfTXPDOs > 0)
            {
                _bHasTXPDOs = true;
                for (int i = 0; i < uiNrOfTXPDOs; i++)
                {
                    // 6144 is 0x1800, so i = 0..255 covers 0x1800..0x18FF.
                    _bHasActiveTXPDOs = IsPDOActive(6144 + i);
                    if (_bHasActiveTXPDOs == true)
                    {
                        break;
                    }
                }
            }
        }

        public bool HasActiveTXPDOs()
        {
            return _bHasActiveTXPDOs;
        }

        public bool HasTXPDOs()
        {
            return _bHasTXPDOs;
        }

        /// <summary>
        /// Receive-side mirror of InitializeHasTXPDOs, scanning from 0x1400.
        /// </summary>
        private void InitializeHasRXPDOs()
        {
            _bHasRXPDOs = false;
            uint uiNrOfRXPDOs = GetNrOfRXPDO();
            if (uiNrOfRXPDOs > 256)
            {
                uiNrOfRXPDOs = 256;
            }
            if (uiNrOfRXPDOs > 0)
            {
                _bHasRXPDOs = true;
                for (int i = 0; i < uiNrOfRXPDOs; i++)
                {
                    // 5120 is 0x1400, so i = 0..255 covers 0x1400..0x14FF.
                    _bHasActiveRXPDOs = IsPDOActive(5120 + i);
                    if (_bHasActiveRXPDOs == true)
                    {
                        break;
                    }
                }
            }
        }

        public bool HasActiveRXPDOs()
        {
            return _bHasActiveRXPDOs;
        }

        public bool HasRXPDOs()
        {
            return _bHasRXPDOs;
        }

        /// <summary>
        /// True when any mapping section 0x1A00 + i exists for i below the TX count; returns at the
        /// first one found.
        /// </summary>
        public bool HasTXPDOMapping()
        {
            if (_bHasTXPDOs == false)
            {
                return false;
            }

            uint uiNrOfTXPDOs = GetNrOfTXPDO();

            if (uiNrOfTXPDOs == 0)
            {
                return false;
            }

            bool fMapping;
            for (int i = 0; i < uiNrOfTXPDOs; i++)
            {
                // 6656 is 0x1A00; HasObject also accepts a compact object's main section, since
                // subindex -1 names that section directly.
                fMapping = HasObject(6656 + i, -1);
                if (fMapping)
                {
                    return fMapping;
                }
            }

            return false;
        }

        /// <summary>
        /// Receive-side mirror of HasTXPDOMapping over 0x1600 + i.
        /// </summary>
        public bool HasRXPDOMapping()
        {
            if (_bHasRXPDOs == false)
            {
                return false;
            }

            uint uiNrOfRXPDOs = GetNrOfRXPDO();

            if (uiNrOfRXPDOs == 0)
            {
                return false;
            }

            bool fMapping;
            for (int i = 0; i < uiNrOfRXPDOs; i++)
            {
                // 5632 is 0x1600.
                fMapping = HasObject(5632 + i, -1);
                if (fMapping)
                {
                    return fMapping;
                }
            }

            return false;
        }

        /// <summary>
        /// A PDO counts as active when subindex 1 of its communication object evaluates to a COB-ID
        /// that is nonzero and has bit 31 clear.
        /// </summary>
        public bool IsPDOActive(int nIndex)
        {
            // && binds before ||, so this rejects indices below 0x1400, those from 0x1600 to
            // 0x17FF and those above 0x19FF, which leaves 0x1400-0x15FF and 0x1800-0x19FF.
            if (nIndex < 0x1400 || nIndex > 0x15FF && nIndex < 0x1800 || nIndex > 0x19FF)
            {
                return false;
            }

            // GetValue reads DefaultValue for an EDS and ParameterValue for a DCF, so the same
            // file layout can give different answers depending on the file type.
            string stDefVal = GetValue(nIndex, 1);
            if (string.IsNullOrWhiteSpace(stDefVal))
            {
                return false;
            }

            // CalcCobID evaluates node-ID formulas as if the node ID were 0, e.g. "$NODEID+0x180"
            // gives 0x180.
            uint uiCobID = CalcCobID(stDefVal);
            if (uiCobID == 0)
            {
                return false;
            }
            // Example: 0x180 gives true; 0x80000180 has bit 31 set and gives false.
            return (Convert.ToBoolean(uiCobID & 0x80000000) == false);
        }

        public bool SupportsDynamicChannels()
        {
            return _iniFile.ReadBool("DeviceInfo", "DynamicChannelsSupported", false);
        }

        /// <summary>
        /// Returns one AccessType per SDO server channel: a fixed RO placeholder for the first
        /// channel, then one entry for each consecutive index from 0x1201 up to 0x127F.
        /// </summary>
        public List<AccessType> GetSDOServerChannelAccessRights()
        {
            const int SERVER_SDO_COMM_PARAMETER_BASE_ADDR = 0x1200 + 0x01;	// channel 1 at base address, others increasing 
            const int MAX_SDO_SERVER_CHANNNELS = 127; //Based on 0x1200 Base address limitation. (0x7F)

            List<AccessType> atAccessRights = new List<AccessType>();
            // The placeholder is RO, so it never makes SupportsMultipleSDOChannels true by itself.
            atAccessRights.Add(AccessType.ACCESS_RO);	// channel 0 (= channel 1)

            // additional server channels are optional
            for (int nIndex = SERVER_SDO_COMM_PARAMETER_BASE_ADDR; nIndex < (SERVER_SDO_COMM_PARAMETER_BASE_ADDR + MAX_SDO_SERVER_CHANNNELS); nIndex++)
            {
                // The scan stops at the first missing index, so with 0x1201 and 0x1203 present
                // only 0x1201 is reported.
                if (HasObject(nIndex, -1))
                {
                    int nSubNumber = 0;
                    bool bAllSubObjectsRW = true;

                    // Objects with two or fewer subindices are listed as RO without checking their
                    // access types.
                    if ((nSubNumber = GetSubNumber(nIndex, false)) > 2)
                    {
                        // check if ACCESS_RW is used
                        for (int nSub = 1; nSub < nSubNumber; nSub++)
                        {
                            // Subindices 1 to count-1 are checked; a single RO or CONST one makes
                            // the whole channel RO. Example: 0x1201 with SubNumber 4 and
                            // subindices 1-3 all RW gives ACCESS_RW.
                            AccessType atAccess = GetAccessType(nIndex, nSub);
                            if ((atAccess == AccessType.ACCESS_RO) ||
                                (atAccess == AccessType.ACCESS_CONST))
                            {
                                bAllSubObjectsRW = false;
                                break;
                            }
                        }

                        if (true == bAllSubObjectsRW)
                        {
                            atAccessRights.Add(AccessType.ACCESS_RW);
                        }
                        else
                        {
                            atAccessRights.Add(AccessType.ACCESS_RO);
                        }
                    }
                    else
                    {
                        atAccessRights.Add(AccessType.ACCESS_RO);
                    }
                }
                else
                {
                    return atAccessRights;
                }
            }


            return atAccessRights;
        }

        public bool SupportsGroupMessaging()
        {
            return _iniFile.ReadBool("DeviceInfo", "GroupMessaging", false);
        }
        /// <summary>
        /// True only when some listed channel is neither CONST nor RO, so WO, RW, RWR and RWW all
        /// count; since the first entry is the RO placeholder, it takes an extra channel with
        /// writable subindices.
        /// </summary>
        public bool SupportsMultipleSDOChannels()
        {
            // check
            List<AccessType> atRights = GetSDOServerChannelAccessRights();
            // more than 1. first channel is build in, always !
            if (atRights != null)
            {
                foreach (AccessType atTmp in atRights)
                {
                    if ((atTmp != AccessType.ACCESS_CONST) &&
                        (atTmp != AccessType.ACCESS_RO))
                    {
                        return true;
                    }
                }
            }

            return false;

        }


        public bool SupportsNodeguarding()
        {
            // Missing AccessType entries read as RO, so both 0x100C and 0x100D need an explicit
            // writable access type, not just a section.
            return (HasObject(0x100C, -1) && HasObject(0x100D, -1) && ((GetAccessType(0x100C, -1)) != AccessType.ACCESS_RO) && ((GetAccessType(0x100D, -1)) != AccessType.ACCESS_RO));
        }

        public bool SupportsHeartbeatProducing()
        {
            return (HasObject(0x1017, -1));
        }

        public bool SupportsHeartbeatConsuming()
        {
            // Needs the 0x1016 section, a subindex 0 (a section or a compact entry) and a count
            // above 1 as read with gaps allowed.
            return (HasObject(0x1016, -1) && HasObject(0x1016, 0) && (GetSubNumber(0x1016, true) > 1));
        }

        public bool SupportsSync()
        {
            return (HasObject(0x1005, -1) && HasObject(0x1006, -1));
        }

        /// <summary>
        /// Reports whether bit 29 (0x20000000) is set in the value of 0x1005. Example: 0x20000080
        /// gives true and 0x80 gives false.
        /// </summary>
        public bool Supports29BitSyncCOBID()
        {
            uint uiSyncCOBID;
            int nBase;
            string stValue;
            bool bRes;

            if (SupportsSync())
            {
                nBase = 0;
                stValue = GetValue(0x1005, -1);
                nBase = GetBase(ref stValue);
                // Negative text is refused before Convert. Text that GetBase accepts but Convert
                // cannot parse throws from this method, because the try block below only covers
                // the Boolean conversion.
                if ((nBase != 0) && !stValue.StartsWith("-"))
                {
                    uiSyncCOBID = Convert.ToUInt32(stValue, nBase);
                }
                else
                {
                    return false;
                }
                uiSyncCOBID = uiSyncCOBID & 0x20000000;

                try
                {
                    bRes = Convert.ToBoolean(uiSyncCOBID);
                }
                catch
                {
                    bRes = false;
                }
            }
            else
            {
                return false;
            }

            return bRes;
        }

        public bool SupportsEmergency()
        {
            return HasObject(0x1014, -1);
        }

        /// <summary>
        /// Evaluates a COB-ID expression left to right. It upper-cases the text, strips spaces,
        /// quotes, a trailing ';' comment, the NODEID and NODE-ID tokens and '$', then sums the
        /// terms between '+', '-' and '|'. Example: "$NODEID+0x180" becomes "0X180" and gives 384.
        /// </summary>
        public uint CalcCobID(string stValue)
        {
            uint uiVal = 0;
            try
            {
                // Upper-casing lets "$NodeId" and "$NODEID" both match the token removal below.
                stValue = stValue.ToUpperInvariant();
                if (stValue.Contains(" "))
                {
                    stValue = stValue.Replace(" ", "");
                }
                if (stValue.Contains("\""))
                {
                    stValue = stValue.Replace("\"", "");
                }
                if (stValue.Contains("\'"))
                {
                    stValue = stValue.Replace("\'", "");
                }

                // remove comment
                int nFindComment;
                if (stValue.Contains(";"))
                {
                    nFindComment = stValue.IndexOf(';');
                    // A ';' at position 0 is kept, so a value starting with a comment is not
                    // truncated here.
                    if (nFindComment > 0)
                    {
                        stValue = stValue.Substring(0, nFindComment);
                    }
                }
                if (stValue.Contains("NODEID"))
                {
                    stValue = stValue.Replace("NODEID", "");
                }
                if (stValue.Contains("NODE-ID"))
                {
                    stValue = stValue.Replace("NODE-ID", "");
                }
                if (stValue.Contains("$"))
                {
                    stValue = stValue.Replace("$", "");
                }
                // get first operant
                if (stValue.StartsWith("+"))
                {
                    // Removes the '+' left over after the node-ID token is gone, e.g. "+0X180"
                    // becomes "0X180".
                    stValue = stValue.Substring(1);
                }

                // look for '+' or '-' or '|'
                char[] achOperators = { '+', '-', '|' };
                int nFind;
                bool bMinus = false;
                uiVal = 0;
                // Each pass takes the text before the next operator as a term, applies the sign
                // chosen by the previous operator, then drops the term and the operator.
                while ((nFind = stValue.IndexOfAny(achOperators)) >= 0)
                {

                    // An operator at position 0 leaves an empty term that adds nothing; only its
                    // own sign carries over to the next term.
                    if (nFind != 0)
                    {
                        string stTemp;
                        int nBase = 0;
                        stTemp = stValue.Substring(0, nFind);
                        nBase = GetBase(ref stTemp);
                        if ((nBase != 0) && !stTemp.StartsWith("-"))
                        {
                            if (true == bMinus)
                            {
                                // Unsigned arithmetic wraps, so "0-1" gives 0xFFFFFFFF.
                                uiVal -= Convert.ToUInt32(stTemp, nBase);
                            }
                            else
                            {
                                uiVal += Convert.ToUInt32(stTemp, nBase);
                            }
                        }
                    }

                    // '+' and '|' both make the next term add, so "0x80000000|0x180" gives
                    // 0x80000180, the same as a bitwise OR when no bits overlap.
                    if (stValue[nFind] == '-')
                    {
                        bMinus = true;
                    }
                    else
                    {
                        bMinus = false;
                    }

                    stValue = stValue.Substring(nFind + 1, stValue.Length - (nFind + 1));
                }

                // Whatever follows the last operator is the final term, handled like the terms in
                // the loop.
                if (stValue.Length > 0)
                {
                    int nBase = GetBase(ref stValue);
                    if ((nBase != 0) && !stValue.StartsWith("-"))
                    {
                        if (true == bMinus)
                        {
                            uiVal -= Convert.ToUInt32(stValue, nBase);
                        }
                        else
                        {
                            uiVal += Convert.ToUInt32(stValue, nBase);
                        }
                    }

                }
            }
            catch { }
            // A conversion error in any term is swallowed and the sum reached so far is returned,
            // which is 0 when the first term fails.
            return uiVal;
        }

        /// <summary>
        /// Puts the node number in place of "$nodeid" before evaluating. Example: "$NODEID+0x180"
        /// with node 5 becomes "5+0x180" and gives 389.
        /// </summary>
        public uint CalcCobID(string stFormula, byte byNodeID)
        {
            stFormula = stFormula.ToLowerInvariant();
            stFormula = stFormula.Replace("$nodeid", byNodeID.ToString());

            return CalcCobID(stFormula);
        }

        /// <summary>
        /// Uses CalcCobID, so node-ID formulas in 0x1014 are accepted; the result is true when bit
        /// 29 is set, e.g. "$NODEID+0x20000080" gives true.
        /// </summary>
        public bool Supports29BitEMCYCOBID()
        {
            string stValue;
            uint uiCobID;
            bool bRes;

            if (SupportsEmergency())
            {
                stValue = GetValue(0x1014, -1);

                try
                {
                    uiCobID = CalcCobID(stValue);
                    uiCobID = uiCobID & 0x20000000;
                    bRes = Convert.ToBoolean(uiCobID);
                }
                catch
                {
                    bRes = false;
                }
            }
            else
            {
                return false;
            }

            return bRes;
        }

        public bool SupportsHighResolutionTimestamp()
        {
            return HasObject(0x1013, -1);
        }

        public bool SupportsTimeStamp()
        {
            return HasObject(0x1012, -1);
        }

        /// <summary>
        /// Unlike the emergency check, the 0x1012 value is parsed directly without formula
        /// handling, and any parse error, including a base of 0, gives false.
        /// </summary>
        public bool Supports29BitTimeCOBID()
        {
            string stValue;
            UInt32 uiCobID;
            bool bRes;

            if (SupportsTimeStamp())
            {
                try
                {
                    stValue = GetValue(0x1012, -1);
                    uiCobID = Convert.ToUInt32(stValue, GetBase(ref stValue));
                    uiCobID = uiCobID & 0x20000000;
                    bRes = Convert.ToBoolean(uiCobID);
                }
                catch
                {
                    bRes = false;
                }
            }
            else
            {
                return false;
            }

            return bRes;
        }

        public bool SupportsInhibitTime()
        {
            return HasObject(0x1015, -1);
        }

        public bool SupportsSyncWindowLength()
        {
            return HasObject(0x1007, -1);
        }

        /// <summary>
        /// Counts the object indices from all three lists that fall within [nLowerBound,
        /// nUpperBound]. A missing numbered entry reads as 0 and counts only when the lower bound
        /// is 0 or less.
        /// </summary>
        public uint GetNumOfObjectsInRange(int nLowerBound, int nUpperBound)
        {
            uint nObject;
            uint nNum;
            nObject = nNum = 0;

            // optional objects
            for (int i = 1; i <= _nOptionalObjects; i++)
            {
                nObject = _iniFile.ReadUInt("OptionalObjects", i.ToString(), 0);
                if ((nObject >= nLowerBound) && (nObject <= nUpperBound))
                {
                    nNum++;
                }
            }

            // mandatory objects
            for (int i = 1; i <= _nMandatoryObjects; i++)
            {
                nObject = _iniFile.ReadUInt("MandatoryObjects", i.ToString(), 0);
                if ((nObject >= nLowerBound) && (nObject <= nUpperBound))
                {
                    nNum++;
                }
            }

            // manufacturer objects
            for (int i = 1; i <= _nManufacturerObjects; i++)
            {
                nObject = _iniFile.ReadUInt("ManufacturerObjects", i.ToString(), 0);
                if ((nObject >= nLowerBound) && (nObject <= nUpperBound))
                {
                    nNum++;
                }
            }

            return nNum;
        }

        /// <summary>
        /// iNum is a 1-based position across manufacturer, then mandatory, then optional entries;
        /// 0xFFFF means the entry there is outside the range. Example: with 3 manufacturer and 5
        /// mandatory entries, iNum 4 reads MandatoryObjects entry 1 and iNum 9 reads
        /// OptionalObjects entry 1.
        /// </summary>
        public uint GetObjectIndexInRange(int nLowerBound, int nUpperBound, int iNum)
        {
            uint nObject = 0;

            // manufacturer objects
            if (iNum <= _nManufacturerObjects)
            {
                nObject = _iniFile.ReadUInt("ManufacturerObjects", iNum.ToString(), 0);
                if ((nObject >= nLowerBound) && (nObject <= nUpperBound))
                {
                    return nObject;
                }
                else return 0xFFFF;
            }

            // mandatory objects
            if (iNum <= _nManufacturerObjects + _nMandatoryObjects)
            {
                iNum = iNum - _nManufacturerObjects;
                nObject = _iniFile.ReadUInt("MandatoryObjects", iNum.ToString(), 0);
                if ((nObject >= nLowerBound) && (nObject <= nUpperBound))
                {
                    return nObject;
                }
                else return 0xFFFF;
            }

            // optional objects
            iNum = iNum - _nManufacturerObjects - _nMandatoryObjects;
            nObject = _iniFile.ReadUInt("OptionalObjects", iNum.ToString(), 0);

            if ((nObject >= nLowerBound) && (nObject <= nUpperBound))
            {
                return nObject;
            }
            else return 0xFFFF;
        }

        /// <summary>
        /// Reads ManufacturerObjects entry nNum directly, with 0 when the entry is missing.
        /// </summary>
        public uint GetManufacturerObject(int nNum)
        {
            return _iniFile.ReadUInt("ManufacturerObjects", nNum.ToString(), 0);
        }

        /// <summary>
        /// Returns the number of subindices including subindex 0. A CompactSubObj count n gives
        /// n+1; otherwise, when bAllowGaps is set, the value of subindex 0 plus 1; otherwise the
        /// SubNumber key as written.
        /// </summary>
        public int GetSubNumber(int nIndex, int iModule, bool bAllowGaps)
        {
            int nBase = 0;
            int nCount = 0;

            try
            {
                string strValue = _iniFile.ReadString(BuildSectionName(nIndex, -1, iModule, false), "CompactSubObj", "-1");
                if (string.IsNullOrEmpty(strValue) == false && String.Equals(strValue, "-1") != true)
                {
                    // remove trailing comment
                    if (strValue.Contains(";"))
                    {
                        // Strips a trailing ';' comment, e.g. "3 ; members" becomes "3".
                        strValue = strValue.Remove(strValue.IndexOf(";")).Trim();
                    }

                    //cut off hex/binary prefix
                    nBase = GetBase(ref strValue);
                    if (nBase != 0)
                    {
                        nCount = Convert.ToInt32(strValue, nBase);
                    }

                    if (nCount > 0)
                    {
                        // Example: CompactSubObj=3 gives 4, counting subindex 0 and subindices 1
                        // to 3.
                        return nCount + 1;
                    }
                }

                //CompactSubObj was not defined so this is not a compound object
                //but we should allow gaps in case of arrays or records compiled how many sub entries have been defined
                if (bAllowGaps)
                {
                    // Reads the highest-subindex value of subindex 0 (DefaultValue for an EDS,
                    // ParameterValue for a DCF) through the plain, non-module section name.
                    nCount = ReadIntValue(nIndex, 0, "0");

                    if (nCount > 0)
                    {
                        return nCount + 1;
                    }

                }

                // SubNumber is returned unchanged, since the file's count already includes
                // subindex 0; a missing key gives 0.
                strValue = _iniFile.ReadString(BuildSectionName(nIndex, -1, iModule, false), "SubNumber", "0");
                //cut off trailing comment
                if (strValue.Contains(";"))
                {
                    strValue = strValue.Remove(strValue.IndexOf(";")).Trim();
                }

                //cut off hex/binary prefix
                nBase = GetBase(ref strValue);
                if ((nBase != 0) && !strValue.StartsWith("-"))
                {
                    nCount = Convert.ToInt32(strValue, nBase);
                }
                else nCount = 0;

                return nCount;
            }

            catch
            {
                // Any conversion error returns the count held at that moment, which may be 0.
                return nCount;
            }

        }

        public int GetSubNumber(int nIndex, bool bAllowGaps)
        {
            return GetSubNumber(nIndex, -1, bAllowGaps);
        }

        /// <summary>
        /// Decides from the index range alone, with no file access: 0x1000-0x1FFF and 0x6000-0xFFFF
        /// count as optional.
        /// </summary>
        public static bool IsOptionalObject(int nIndex)
        {
            // check if range is between 0x1000 and 0x1FFF
            if (nIndex >= 0x1000 && nIndex <= 0x1FFF) return true;

            // check if range is between 0x6000 and 0xFFFF
            if (nIndex >= 0x6000 && nIndex <= 0xFFFF) return true;

            return false;
        }
        /// <summary>
        /// 0x2000-0x5FFF counts as manufacturer-specific; this range does not overlap the optional
        /// ranges above.
        /// </summary>
        public static bool IsManufacturerObject(int nIndex)
        {
            // check if range is between 0x2000 and 0x5FFF
            if ((nIndex >= 0x2000) && (nIndex <= 0x5FFF)) return true;

            return false;
        }

        /// <summary>
        /// An index of -1 means nSubIndex holds a data type code, e.g. (-1, 7) gives "Unsigned32".
        /// For compact objects, subindex 0 is named "NrOfObjects" and the other subindices reuse
        /// the main section's ParameterName with the subindex appended.
        /// </summary>
        public string GetParameterName(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            if (nIndex == -1)
            {
                return GetDataTypeName(nSubIndex);
            }

            bool bCompact = false;
            string stSectionName;
            if (bSubExtends == false && IsCompactSubObject(nIndex, iModule))
            {
                bCompact = true;

                // for compact objects index 0 is used for the number of subindices, index 1 - X are
                // then the member variables
                if (nSubIndex == 0)
                {
                    //dims in case of compact objects is not in the params but inferred from the number of subindices
                    return "NrOfObjects";
                }
                else
                {
                    stSectionName = BuildSectionName(nIndex, -1, iModule, bSubExtends);
                }
            }
            else
            {
                stSectionName = BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends);
            }

            string strValue = _iniFile.ReadString(stSectionName, "ParameterName", "");
            if (strValue == "")
            {
                strValue = "no-name";
            }

            if (bCompact && nSubIndex != -1)
            {
                // Example: ParameterName "Value" at subindex 3 gives "Value3"; a missing name
                // gives "no-name3".
                strValue += nSubIndex.ToString();
            }

            return strValue;
        }

        public string GetParameterName(int nIndex, int nSubIndex)
        {
            return GetParameterName(nIndex, nSubIndex, -1, false);
        }

        public string GetDenotationName(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            // build section name
            string stSection = BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends);

            return _iniFile.ReadString(stSection, "Denotation", "");
        }

        public string GetDenotationName(int nIndex, int nSubIndex)
        {
            return GetDenotationName(nIndex, nSubIndex, -1, false);
        }

        /// <summary>
        /// An EDS gives ParameterName. A DCF prefers Denotation, a per-installation name, and falls
        /// back to ParameterName when Denotation is empty.
        /// </summary>
        public string GetObjectName(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            if (_bIsCANopenEDS)
            {
                return GetParameterName(nIndex, nSubIndex, iModule, bSubExtends);
            }
            else if (_bIsCANopenDCF)
            {
                string stName = GetDenotationName(nIndex, nSubIndex, iModule, bSubExtends);
                if (string.IsNullOrEmpty(stName))
                {
                    stName = GetParameterName(nIndex, nSubIndex, iModule, bSubExtends);
                }
                return stName;
            }
            else return string.Empty;
        }

        public string GetObjectName(int nIndex, int nSubIndex)
        {
            return GetObjectName(nIndex, nSubIndex, -1, false);
        }

        /// <summary>
        /// Returns the ObjectType key parsed with its base, or -1 when GetBase rejects the text.
        /// </summary>
        public int GetObjectType(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            int nRet = 0;

            // build section name
            string stValue = string.Empty;
            // Every subindex of a compact object other than -1 gets 7 without reading the file,
            // since such subindices have no sections of their own.
            if (IsCompactSubObject(nIndex, iModule) && nSubIndex != -1)
            {
                return 7;
            }

            // A missing key gives "0" and so normally 0 rather than -1.
            stValue = _iniFile.ReadString(BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends), "ObjectType", "0");

            // transform value
            nRet = GetBase(ref stValue);

            if (nRet != 0)
            {
                return Convert.ToInt32(stValue, nRet);
            }

            return -1;
        }

        public int GetObjectType(int nIndex, int nSubIndex)
        {
            return GetObjectType(nIndex, nSubIndex, -1, false);
        }

        /// <summary>
        /// Compact objects keep one DataType on the main section for all members, except subindex
        /// 0, which is reported as 5.
        /// </summary>
        public int GetDataTypeIndex(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            string stSectionName;
            if (IsCompactSubObject(nIndex, iModule))
            {
                // for compact objects the index entry contains the type for all subindices
                if (nSubIndex == 0)
                {
                    return 5; // Unsigned8;
                }
                else
                {
                    stSectionName = BuildSectionName(nIndex, -1, iModule, bSubExtends);
                }
            }
            else
            {
                stSectionName = BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends);
            }

            string stValue = _iniFile.ReadString(stSectionName, "DataType", "0");
            // Splitting on 'x' or 'X' detects hex: "0x0007" splits into "0" and "0007" and gives
            // 7, while "7" does not split and is parsed as decimal.
            string[] stSplit = stValue.Split(new char[] { 'x', 'X' }, 2);
            if (stSplit.Length == 2) // hex representation?
            {
                return Convert.ToInt32(stSplit[1], 16);
            }
            else
            {
                // Convert.ToInt32 throws on text that is not a decimal number, and the exception
                // reaches the caller.
                return (Convert.ToInt32(stValue));
            }
        }

        public int GetDataTypeIndex(int nIndex, int nSubIndex)
        {
            return GetDataTypeIndex(nIndex, nSubIndex, -1, false);
        }

        /// <summary>
        /// Returns the name with extension from the constructor path, or "" when no path was given.
        /// </summary>
        public string GetFileName()
        {
            if (!string.IsNullOrWhiteSpace(_stFilePath))
            {
                return System.IO.Path.GetFileName(_stFilePath);
            }
            else
            {
                return string.Empty;
            }
        }

        public string GetFileNameWithoutSuffix()
        {
            if (!string.IsNullOrWhiteSpace(_stFilePath))
            {
                return System.IO.Path.GetFileNameWithoutExtension(_stFilePath);
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads DeviceInfo Granularity; 0 when the text has no usable base. Values above 65535
        /// make Convert throw.
        /// </summary>
        public ushort GetGranularity()
        {
            string stValue = _iniFile.ReadString("DeviceInfo", "Granularity", "0");
            int nBase = GetBase(ref stValue);
            if (nBase == 0)
            {
                return 0;
            }

            return Convert.ToUInt16(stValue, GetBase(ref stValue));
        }

        public CanTypeclass GetDataType(int nIndex, int nSubIndex)
        {
            return GetDataType(nIndex, nSubIndex, -1, false);
        }


        /// <summary>
        /// Maps a data type code to a CanTypeclass. A negative index means nSubIndex already is the
        /// code, the same convention as in GetParameterName.
        /// </summary>
        public CanTypeclass GetDataType(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            //get Datatype of subobject
            int iDatatypeindex;
            if (nIndex < 0) iDatatypeindex = nSubIndex;
            else iDatatypeindex = GetDataTypeIndex(nIndex, nSubIndex, iModule, bSubExtends);

            // Codes not listed below fall through to TYPE_LREAL.
            switch (iDatatypeindex)
            {
                case 1:		//Boolean
                    return CanTypeclass.TYPE_BOOL;
                case 2:		//Integer8
                    return CanTypeclass.TYPE_SINT;
                case 3:		//Integer16
                    return CanTypeclass.TYPE_INT;
                case 4:		//Integer32
                    return CanTypeclass.TYPE_DINT;
                case 5:		//Unsigned8
                    return CanTypeclass.TYPE_USINT;
                case 6:		//Unsigned16
                    return CanTypeclass.TYPE_UINT;
                case 7:		//Unsigned32
                    return CanTypeclass.TYPE_UDINT;
                case 8:		//Float (REAL)
                    return CanTypeclass.TYPE_REAL;
                case 9:		//Visible String
                    return CanTypeclass.TYPE_LREAL;
                case 10:	//Octed String
                    return CanTypeclass.TYPE_LREAL;
                case 11:	//Date
                    return CanTypeclass.TYPE_DATE;
                case 12:	//Time Of Day
                    return CanTypeclass.TYPE_TOD;
                case 13:	//Time Difference
                    return CanTypeclass.TYPE_TIME;
                case 14:	//Bit String
                    return CanTypeclass.TYPE_DWORD;
                case 15:	//Domain
                    return CanTypeclass.TYPE_LREAL;

                case 16:	//ARRAY [1..3] OF BYTE
                case 22:	//ARRAY [1..3] OF BYTE
                case 18:	//ARRAY [1..5] OF BYTE
                case 24:	//ARRAY [1..5] OF BYTE
                case 19:	//ARRAY [1..6] OF BYTE
                case 25:	//ARRAY [1..6] OF BYTE
                case 20:	//ARRAY [1..7] OF BYTE
                case 26:	//ARRAY [1..7] OF BYTE
                case 21:	//ARRAY [1..8] OF BYTE
                case 27:	//ARRAY [1..8] OF BYTE
                    return CanTypeclass.TYPE_ARRAY;

            }
            //always LREAL
            return CanTypeclass.TYPE_LREAL;
        }

        /// <summary>
        /// Takes a data type code, not an object index, e.g.
        /// GetBitsOfDatatype(GetDataTypeIndex(0x6000, 1)); codes without a width here give 0.
        /// </summary>
        public int GetBitsOfDatatype(int datatype)
        {
            switch (datatype)
            {
                case (1):
                    return 1;
                case (2):
                case (5):
                    return 8;
                case (3):
                case (6):
                    return 16;
                case (4):
                case (7):
                case (8):
                    return 32;
                case (16):
                case (22):	//ARRAY [1..3] OF BYTE
                    return 24;
                case (17):
                case (21):
                case (27):	//ARRAY [1..8] OF BYTE
                    return 64;
                case (18):
                case (24):	//ARRAY [1..5] OF BYTE
                    return 40;
                case (19):
                case (25):	//ARRAY [1..6] OF BYTE
                    return 48;
                case (20):
                case (26):	//ARRAY [1..7] OF BYTE
                    return 56;
                case (12):
                case (13):
                    return 48;
                default:
                    return 0;
            }


        }

        /// <summary>
        /// Builds the section name for an object. Hex digits are lowercase and unpadded: (0x1018,
        /// 2) gives "1018sub2", module 2 with SubExtends gives "M2SubExt6000", and module 2 without
        /// SubExtends gives "M2Fixed6000sub1".
        /// </summary>
        private string BuildSectionName(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            string stSectionName = string.Empty;
            // With SubExtends the subindex is ignored; every subindex of a SubExtends object maps
            // to the same section.
            if ((iModule >= 1) && bSubExtends)
            {
                // For a file without modules this branch leaves the name empty, so
                // module-qualified lookups find no section and return their defaults.
                if (_bHasModules)
                {
                    stSectionName = "M" + iModule.ToString() + "SubExt" + Convert.ToString(nIndex, 16);
                }
            }
            else if ((iModule >= 1) && !bSubExtends)
            {
                if (_bHasModules)
                {
                    if (nSubIndex < 0)
                        stSectionName = "M" + iModule.ToString() + "Fixed" + Convert.ToString(nIndex, 16);
                    else
                        stSectionName = "M" + iModule.ToString() + "Fixed" + Convert.ToString(nIndex, 16) + "sub" + Convert.ToString(nSubIndex, 16);
                }
            }
            else if (nSubIndex < 0)
            {
                // Example: 0x100C gives "100c", the literal that GetGuardTime reads.
                stSectionName = Convert.ToString(nIndex, 16);
            }
            else
            {
                stSectionName = Convert.ToString(nIndex, 16) + "sub" + Convert.ToString(nSubIndex, 16);
            }

            return stSectionName;
        }


        public AccessType GetAccessType(int nIndex, int nSubIndex)
        {
            return GetAccessType(nIndex, nSubIndex, -1, false);
        }


        /// <summary>
        /// Maps the access string to AccessType, case-insensitively after trimming; an empty or
        /// unknown string such as "RWx" gives ACCESS_RO.
        /// </summary>
        public AccessType GetAccessType(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            string stTemp;
            stTemp = GetAccessTypeString(nIndex, nSubIndex, iModule, bSubExtends);

            if (string.IsNullOrEmpty(stTemp))
            {
                return AccessType.ACCESS_RO;
            }

            stTemp = stTemp.Trim().ToUpperInvariant();
            if (stTemp.Equals("RO"))
            {
                return AccessType.ACCESS_RO;
            }
            else if (stTemp.Equals("WO"))
            {
                return AccessType.ACCESS_WO;
            }
            else if (stTemp.Equals("RW"))
            {
                return AccessType.ACCESS_RW;
            }
            else if (stTemp.Equals("RWR"))
            {
                return AccessType.ACCESS_RWR;
            }
            else if (stTemp.Equals("RWW"))
            {
                return AccessType.ACCESS_RWW;
            }
            else if (stTemp.Equals("CONST"))
            {
                return AccessType.ACCESS_CONST;
            }

            return AccessType.ACCESS_RO;
        }

        /// <summary>
        /// Subindex 0 of a compact object gives "RO" without a lookup; other compact subindices
        /// read the main section, and a missing key gives "RO".
        /// </summary>
        public string GetAccessTypeString(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            string stSectionName;
            string sz;
            if (bSubExtends == false && IsCompactSubObject(nIndex, iModule))
            {
                if (nSubIndex == 0) return "RO";
                else
                {
                    stSectionName = BuildSectionName(nIndex, -1, iModule, false);
                }
            }
            else
            {
                stSectionName = BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends);
            }

            sz = _iniFile.ReadString(stSectionName, "AccessType", "RO");
            return IniFileHelper.TrimString(sz);
        }

        public string GetAccessTypeString(int nIndex, int nSubIndex)
        {
            return GetAccessTypeString(nIndex, nSubIndex, -1, false);
        }

        /// <summary>
        /// Subindex 0 of a compact object gives its member count in decimal, e.g. CompactSubObj=0x4
        /// gives "4"; other compact subindices share the main section's DefaultValue.
        /// </summary>
        public string GetDefaultValue(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            // build section name

            string stSectionName;
            int nCompactSubCount = 0;
            if (bSubExtends == false && IsCompactSubObject(nIndex, iModule, out nCompactSubCount))
            {
                if (nSubIndex == 0) return nCompactSubCount.ToString();
                else
                {
                    stSectionName = BuildSectionName(nIndex, -1, iModule, false);
                }
            }
            else
            {
                stSectionName = BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends);
            }

            string _ret = _iniFile.ReadString(stSectionName, "DefaultValue", "");
            return _ret;
        }

        public string GetDefaultValue(int nIndex, int nSubIndex)
        {
            return GetDefaultValue(nIndex, nSubIndex, -1, false);
        }

        /// <summary>
        /// Returns the module's ident number from DefaultValue of "M&lt;n&gt;SubExt1027". It
        /// returns false with 0 when the value is missing, gets no base from GetBase or fails to
        /// convert, e.g. 70000, which does not fit a ushort.
        /// </summary>
        public bool GetModuleIdentNumber(int iModule, out ushort uiIdentNr)
        {

            //check defaultvalue of object: index 1027 subindex 0 of module M
            string stSectionName = "M" + iModule.ToString() + "SubExt1027";

            string _ret = _iniFile.ReadString(stSectionName, "DefaultValue", "");
            if (!string.IsNullOrEmpty(_ret))
            {
                try
                {
                    int nBase = GetBase(ref _ret);
                    if (nBase != 0)
                    {
                        uiIdentNr = Convert.ToUInt16(_ret, nBase);
                        return true;
                    }
                }
                catch { }
            }

            uiIdentNr = 0;
            return false;
        }

        /// <summary>
        /// Builds the ident cache on the first call that finds modules; with no modules the cache
        /// stays null, so each later call checks again and returns -1.
        /// </summary>
        public int GetModuleIdByIdentNr(ushort uiIdentNumber)
        {
            if (_dtModuleIdentNumbers == null)
            {
                int nSupportedModules = GetNrOfSupportedModules();
                if (nSupportedModules > 0)
                {
                    _dtModuleIdentNumbers = new Dictionary<ushort, ushort>();

                    //read ident numbers of modules
                    for (int iModule = 1; iModule <= nSupportedModules; iModule++)
                    {
                        //check defaultvalue of object: index 1027 subindex 0 of module M
                        ushort uiIdent = 0;
                        if (GetModuleIdentNumber(iModule, out uiIdent))
                        {
                            // When two modules share an ident number, the lower module number
                            // wins.
                            if (_dtModuleIdentNumbers.ContainsKey(uiIdent) == false)
                            {
                                _dtModuleIdentNumbers.Add(uiIdent, (ushort)iModule);
                            }
                        }
                    }
                }
            }

            if (_dtModuleIdentNumbers != null)
            {
                ushort uiModuleNumber = 0; //Module-IDs must start at 1, so it works.
                if (_dtModuleIdentNumbers.TryGetValue(uiIdentNumber, out uiModuleNumber))
                {
                    // A module number is at least 1, so a found value is never mistaken for the 0
                    // initializer.
                    return uiModuleNumber;
                }
            }

            return -1;
        }

        public int GetDefaultIntValue(int nIndex, int nSubIndex)
        {
            return GetDefaultIntValue(nIndex, nSubIndex, -1, false);
        }

        /// <summary>
        /// Parses DefaultValue, or the compact count for subindex 0, with its base; returns 0 when
        /// GetBase rejects the text, and Convert exceptions reach the caller.
        /// </summary>
        public int GetDefaultIntValue(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            int nRet;

            string stValue = GetDefaultValue(nIndex, nSubIndex, iModule, bSubExtends);
            nRet = GetBase(ref stValue);

            if (nRet != 0)
            {
                return Convert.ToInt32(stValue, nRet);
            }
            else return 0;
        }

        public uint GetDefaultUIntValue(int nIndex, int nSubIndex)
        {
            return GetDefaultUIntValue(nIndex, nSubIndex, -1, false);
        }


        /// <summary>
        /// Unsigned version of GetDefaultIntValue; negative text makes Convert.ToUInt32 throw.
        /// </summary>
        public uint GetDefaultUIntValue(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            int nRet;

            string stValue = GetDefaultValue(nIndex, nSubIndex, iModule, bSubExtends);
            nRet = GetBase(ref stValue);
            if (nRet != 0)
            {
                return Convert.ToUInt32(stValue, nRet);
            }
            else return 0;
        }

        /// <summary>
        /// Reads ParameterValue, the DCF's configured value; an EDS usually has no such key, which
        /// gives "".
        /// </summary>
        public string GetParameterValue(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            return _iniFile.ReadString(BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends), "ParameterValue", "");
        }

        public string GetParameterValue(int nIndex, int nSubIndex)
        {
            return GetParameterValue(nIndex, nSubIndex, -1, false);
        }

        public int GetParameterIntValue(int nIndex, int nSubIndex)
        {
            return GetParameterIntValue(nIndex, nSubIndex, -1, false);
        }

        /// <summary>
        /// Parses ParameterValue with its base; 0 when GetBase rejects the text, and Convert
        /// exceptions reach the caller.
        /// </summary>
        public int GetParameterIntValue(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            int nRet;

            string stValue = GetParameterValue(nIndex, nSubIndex, iModule, bSubExtends);
            nRet = GetBase(ref stValue);

            if (nRet != 0)
            {
                return Convert.ToInt32(stValue, nRet);
            }
            else return 0;
        }

        public uint GetParameterUIntValue(int nIndex, int nSubIndex)
        {
            return GetParameterUIntValue(nIndex, nSubIndex, -1, false);
        }


        public uint GetParameterUIntValue(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            int nRet;

            string stValue = GetParameterValue(nIndex, nSubIndex, iModule, bSubExtends);
            nRet = GetBase(ref stValue);

            if (nRet != 0)
            {
                return Convert.ToUInt32(stValue, nRet);
            }
            else return 0;
        }

        public string GetValue(int nIndex, int nSubIndex)
        {
            return GetValue(nIndex, nSubIndex, -1, false);
        }

        /// <summary>
        /// Picks DefaultValue for an EDS and ParameterValue for a DCF, which lets the same query
        /// serve both file types.
        /// </summary>
        public string GetValue(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            if (_bIsCANopenEDS)
            {
                return GetDefaultValue(nIndex, nSubIndex, iModule, bSubExtends);
            }
            else
            {
                return GetParameterValue(nIndex, nSubIndex, iModule, bSubExtends);
            }
        }

        public int ReadIntValue(int nIndex, int nSubIndex, string pszDefault)
        {
            return ReadIntValue(nIndex, nSubIndex, -1, false, pszDefault);
        }

        /// <summary>
        /// Integer counterpart of GetValue, picking the key by file type in the same way.
        /// </summary>
        public int ReadIntValue(int nIndex, int nSubIndex, int iModule, bool bSubExtends, string pszDefault)
        {
            if (_bIsCANopenEDS)
            {
                return ReadIntDefaultValue(nIndex, nSubIndex, iModule, bSubExtends, pszDefault);
            }
            else
            {
                return ReadIntParameterValue(nIndex, nSubIndex, iModule, bSubExtends, pszDefault);
            }
        }

        /// <summary>
        /// pszDefault is parsed first to a fallback integer, e.g. "0x10" with base 16 gives 16. Any
        /// exception, from the parse or the read, returns that fallback, or 0 when the fallback
        /// itself failed.
        /// </summary>
        public int ReadIntDefaultValue(int nIndex, int nSubIndex, int iModule, bool bSubExtends, string pszDefault)
        {
            int nDefault = 0;

            try
            {
                // try to convert default to int
                int nBase;
                nBase = GetBase(ref pszDefault);
                if (nBase != 0)
                {
                    nDefault = Convert.ToInt32(pszDefault, nBase);
                }
                else
                {
                    nDefault = 0;
                }

                // get value from section
                return _iniFile.ReadInt(BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends), "DefaultValue", nDefault);
            }
            catch { return nDefault; }
        }

        public int ReadIntDefaultValue(int nIndex, int nSubIndex, string pszDefault)
        {
            return ReadIntDefaultValue(nIndex, nSubIndex, -1, false, pszDefault);
        }

        /// <summary>
        /// Same as ReadIntDefaultValue but reads the ParameterValue key.
        /// </summary>
        public int ReadIntParameterValue(int nIndex, int nSubIndex, int iModule, bool bSubExtends, string pszDefault)
        {
            int nDefault = 0;

            try
            {
                // try to convert default to int
                int nBase;
                nBase = GetBase(ref pszDefault);
                if (nBase != 0)
                {
                    nDefault = Convert.ToInt32(pszDefault, GetBase(ref pszDefault));
                }
                else
                {
                    nDefault = 0;
                }

                // get value from section
                return _iniFile.ReadInt(BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends), "ParameterValue", nDefault);
            }
            catch { return nDefault; }
        }

        public int ReadIntParameterValue(int nIndex, int nSubIndex, string pszDefault)
        {
            return ReadIntParameterValue(nIndex, nSubIndex, -1, false, pszDefault);
        }

        /// <summary>
        /// Null or empty text gives 0. Otherwise the base is taken from a TrimNumberString copy;
        /// str itself is not reassigned, so callers pass the untrimmed text on to Convert.
        /// </summary>
        public static int GetBase(ref string str)
        {
            if (string.IsNullOrEmpty(str)) return 0;
            return IniFileHelper.GetBase(IniFileHelper.TrimNumberString(str));

        }

        /// <summary>
        /// Unlike the ref overload, the text is passed to IniFileHelper.GetBase without trimming.
        /// </summary>
        public static int GetBase(string str)
        {
            if (string.IsNullOrEmpty(str)) return 0;
            return IniFileHelper.GetBase(str);
        }

        /// <summary>
        /// Decodes a default mapping entry of a PDO mapping object (0x1600-0x17FF or 0x1A00-0x1BFF)
        /// as index, subindex and bit length. Example: 0x60000108 gives index 0x6000, subindex 0x01
        /// and length 8. A value of 0 returns false.
        /// </summary>
        public bool GetDefaultMapping(int nIndex, int nSubIndex, out uint nMapIndex, out uint nMapSubIndex, out uint nMapLength)
        {
            nMapIndex = 0;
            nMapSubIndex = 0;
            nMapLength = 0;
            uint _val;

            if (nIndex < 0x1600 || (nIndex > 0x17FF && nIndex < 0x1A00) || nIndex > 0x1BFF)
            {
                return false;
            }

            // ReadIntDefaultValue returns int; the cast keeps the bit pattern, so the masks below
            // still split the 32-bit value correctly.
            _val = (uint)ReadIntDefaultValue(nIndex, nSubIndex, "0");
            if (_val != 0)
            {
                nMapIndex = (_val & 0xFFFF0000) >> 16;
                nMapSubIndex = (_val & 0xFF00) >> 8;
                nMapLength = (_val & 0xFF);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same decoding as GetDefaultMapping, but ReadIntValue takes ParameterValue for a DCF, so
        /// it returns the configured mapping rather than the default.
        /// </summary>
        public bool GetMapping(int nIndex, int nSubIndex, out uint nMapIndex, out uint nMapSubIndex, out uint nMapLength)
        {
            nMapIndex = 0;
            nMapSubIndex = 0;
            nMapLength = 0;
            uint _val;

            if (nIndex < 0x1600 || (nIndex > 0x17FF && nIndex < 0x1A00) || nIndex > 0x1BFF)
            {
                return false;
            }

            _val = (uint)ReadIntValue(nIndex, nSubIndex, "0");
            if (_val != 0)
            {
                nMapIndex = (_val & 0xFFFF0000) >> 16;
                nMapSubIndex = (_val & 0xFF00) >> 8;
                nMapLength = (_val & 0xFF);
                return true;
            }
            else
            {
                return false;
            }
        }

        public bool GetPDOMapping(int nIndex, int nSubIndex)
        {
            return GetPDOMapping(nIndex, nSubIndex, -1, false);
        }

        /// <summary>
        /// True when PDOMapping parses to a nonzero number, e.g. "1"; a missing key reads "0".
        /// Subindex 0 of a compact object is never mappable.
        /// </summary>
        public bool GetPDOMapping(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            string stSectionName;
            if (bSubExtends == false && IsCompactSubObject(nIndex, iModule))
            {
                if (nSubIndex == 0)
                {
                    return false;
                }
                else
                {
                    stSectionName = BuildSectionName(nIndex, -1, iModule, false);
                }
            }
            else
            {
                stSectionName = BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends);
            }

            string stMapping = _iniFile.ReadString(stSectionName, "PDOMapping", "0");
            int nBase = GetBase(ref stMapping);
            if ((nBase != 0) && (Convert.ToBoolean(Convert.ToInt32(stMapping, nBase))))
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// Reads CompactSubObj from the object's main section and strips a trailing comment. A
        /// parsed count above 0 makes the object compact and is returned in nSubCount; parse errors
        /// are swallowed and give false.
        /// </summary>
        private bool IsCompactSubObject(int nIndex, int iModule, out int nSubCount)
        {
            nSubCount = 0;
            string stValue = _iniFile.ReadString(BuildSectionName(nIndex, -1, iModule, false), "CompactSubObj", "-1");

            if (!string.IsNullOrEmpty(stValue) && !(String.Equals(stValue, "-1")))
            {
                // remove trailing comment
                if (stValue.Contains(";"))
                {
                    stValue = stValue.Remove(stValue.IndexOf(";")).Trim();
                }

                try
                {
                    int nBase = GetBase(ref stValue);
                    if (nBase != 0)
                    {
                        nSubCount = Convert.ToInt32(stValue, nBase);
                    }

                }
                catch { }

                if (nSubCount > 0)
                {
                    return true;
                }
            }
            return false;
        }
        private bool IsCompactSubObject(int nIndex, int iModule)
        {
            int nSub = 0;
            return IsCompactSubObject(nIndex, iModule, out nSub);
        }
        /// <summary>
        /// Reads key "Dummy&lt;code&gt;" in DummyUsage, e.g. "Dummy7" for code 7, with no zero
        /// padding; a missing key counts as mappable.
        /// </summary>
        public bool IsDataTypeMappable(int nDataTypeIndex)
        {
            string stItem = "Dummy" + nDataTypeIndex.ToString();
            return _iniFile.ReadBool("DummyUsage", stItem, true);
        }

        public string GetProductName()
        {
            return _stProductName;
        }

        /// <summary>
        /// Only tests whether ConnectedModules has an NrOfEntries value; the entries themselves are
        /// not checked.
        /// </summary>
        public bool DCFHasModuleList()
        {
            //Check modulelist
            string stValue = _iniFile.ReadString("ConnectedModules", "NrOfEntries");
            if (string.IsNullOrEmpty(stValue))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the connected module ident numbers in entry order. A single missing or
        /// non-positive entry empties the whole list; e.g. NrOfEntries=3 with entry 3 missing gives
        /// an empty list.
        /// </summary>
        public List<UInt16> DCFGetModuleList()
        {
            string stValue = _iniFile.ReadString("ConnectedModules", "NrOfEntries");
            List<UInt16> lstModuleList = new List<UInt16>();

            if (!string.IsNullOrEmpty(stValue))
            {
                //create list
                int nModuleNr = 0;
                nModuleNr = _iniFile.ReadInt("ConnectedModules", "NrOfEntries", 0);

                for (int i = 1; i <= nModuleNr; i++)
                {
                    int nModuleIdentNr = _iniFile.ReadInt("ConnectedModules", i.ToString(), -1);

                    if (nModuleIdentNr > 0)
                    {
                        lstModuleList.Add((UInt16)nModuleIdentNr);
                    }
                    else
                    {
                        lstModuleList.Clear();
                        return lstModuleList;
                    }

                }
            }

            return lstModuleList;
        }

        public string DCFGetNodeName()
        {
            return _iniFile.ReadString("DeviceComissioning", "NodeName", "");
        }

        /// <summary>
        /// Parses NodeID with its base; missing text, no usable base or a value outside 0..255,
        /// e.g. 300, gives 0.
        /// </summary>
        public byte DCFGetNodeId()
        {
            string stValue = _iniFile.ReadString("DeviceComissioning", "NodeID", "");
            if (string.IsNullOrEmpty(stValue))
            {
                return 0;
            }

            int nBase = GetBase(ref stValue);
            byte byRet;
            if (nBase != 0)
            {
                try
                {
                    byRet = Convert.ToByte(stValue, nBase);
                }
                catch { byRet = 0; }
            }
            else
            {
                return 0;
            }

            return byRet;
        }

        /// <summary>
        /// Parses Baudrate as a ushort; missing, unparseable or out-of-range text gives 0.
        /// </summary>
        public ushort DCFGetBaudrate()
        {
            string stValue = _iniFile.ReadString("DeviceComissioning", "Baudrate", "");
            if (string.IsNullOrEmpty(stValue))
            {
                return 0;
            }

            int nBase = GetBase(ref stValue);
            ushort uiRet;
            if (nBase != 0)
            {
                try
                {
                    uiRet = Convert.ToUInt16(stValue, nBase);
                }
                catch { uiRet = 0; }
            }
            else
            {
                return 0;
            }

            return uiRet;
        }

        /// <summary>
        /// Convert.ToBoolean(string) accepts only "True" or "False", case-insensitively and with
        /// surrounding whitespace; "1" throws and gives false.
        /// </summary>
        public bool DCFIsCANopenManager()
        {
            string stValue = _iniFile.ReadString("DeviceComissioning", "CANopenManager", "");
            if (string.IsNullOrEmpty(stValue))
            {
                return false;
            }

            try
            {
                return Convert.ToBoolean(stValue);
            }
            catch { return false; }
        }

        /// <summary>
        /// Strips double and single quotes anywhere in the value, e.g. "\"ACME\"" becomes ACME.
        /// </summary>
        public string GetVendorName()
        {
            string stVendorName;
            string stValue;

            stValue = _iniFile.ReadString("DeviceInfo", "VendorName", "");

            stVendorName = stValue.Replace("\"", "");
            stVendorName = stVendorName.Replace("'", "");

            return stVendorName;
        }

        /// <summary>
        /// Prefers the default value of 0x1018 subindex 1. When that gives 0, it falls back to
        /// DeviceInfo VendorNumber, then VendorID. It returns true when 0x1018:1 exists, even with
        /// value 0, or when a fallback parses.
        /// </summary>
        public bool GetVendorNumber(out UInt32 uiVendorNumber)
        {
            uiVendorNumber = 0;
            int nBase = 0;
            bool bFound = false;

            // check for vendor number object 0x1018:1
            try
            {
                if (HasObject(0x1018, 1))
                {
                    bFound = true;
                    uiVendorNumber = GetDefaultUIntValue(0x1018, 1);
                }
            }
            catch { }

            // Not found via 0x1018:1, use DeviceInfo:VendorNumber entry
            if (uiVendorNumber == 0)
            {
                try
                {
                    // VendorID is read only when VendorNumber is missing or empty.
                    string stVendorNumber = _iniFile.ReadString("DeviceInfo", "VendorNumber", "");
                    if (string.IsNullOrEmpty(stVendorNumber))
                    {
                        stVendorNumber = _iniFile.ReadString("DeviceInfo", "VendorID", "");
                    }
                    nBase = GetBase(ref stVendorNumber);

                    if (nBase != 0)
                    {
                        uiVendorNumber = Convert.ToUInt32(stVendorNumber, nBase);
                        bFound = true;
                    }

                }
                catch { }
            }

            return bFound;
        }

        /// <summary>
        /// Prefers the default value of 0x1018 subindex 2 and falls back to DeviceInfo
        /// ProductNumber when that gives 0. The result is true when 0x1018:2 exists or the fallback
        /// parses.
        /// </summary>
        public bool GetProductNumber(out UInt32 uiProductNumber)
        {
            uiProductNumber = 0;
            string stValue;
            int nBase = 0;
            bool bFound = false;

            //check for the product number object 0x1018:2, this copy is preferred !
            try
            {
                if (HasObject(0x1018, 2))
                {
                    bFound = true;
                    uiProductNumber = GetDefaultUIntValue(0x1018, 2);
                }
            }
            catch { }

            //Product-Number manufacturer specific expansion
            if (uiProductNumber == 0)
            {
                try
                {
                    stValue = _iniFile.ReadString("DeviceInfo", "ProductNumber", "");

                    if (!string.IsNullOrWhiteSpace(stValue))
                    {
                        //First text for compare with "0x" is set to lowercase.
                        stValue = stValue.ToLowerInvariant();
                        // After lower-casing, a "0x" or "0X" prefix selects base 16 and is removed
                        // before conversion.
                        if (stValue.StartsWith("0x"))
                        {
                            nBase = 16;
                            stValue = stValue.Remove(0, 2);
                        }
                        else
                        {
                            //Strip out all other characters not digits
                            string stNumbers = string.Empty;
                            // Keeps only characters that Char.IsNumber accepts, e.g. "Rev 12-3"
                            // becomes "123".
                            foreach (char c in stValue)
                            {
                                if (Char.IsNumber(c))
                                {
                                    stNumbers = stNumbers + c;
                                }
                            }
                            stValue = stNumbers;
                            nBase = GetBase(ref stValue);
                        }

                        // Text with no digits becomes "", for which GetBase returns 0; Convert
                        // then throws for that base, and the catch leaves the result not found
                        // unless 0x1018:2 existed.
                        uiProductNumber = Convert.ToUInt32(stValue, nBase);
                        bFound = true;
                    }

                }
                catch { }
            }
            return bFound;
        }

        /// <summary>
        /// Returns DeviceInfo ProductVersion as raw text; CreateDeviceVersion does not use this
        /// key.
        /// </summary>
        [Obsolete("ProductVersion is no specified field by CiA.")]
        public string GetProductVersion()
        {
            string stProductVersion;

            stProductVersion = _iniFile.ReadString("DeviceInfo", "ProductVersion", "");

            return stProductVersion;
        }

        /// <summary>
        /// Returns DeviceInfo OrderCode untrimmed, "" when missing.
        /// </summary>
        public string GetOrderCode()
        {
            string stOrderCode;
            string stValue;
            stValue = _iniFile.ReadString("DeviceInfo", "OrderCode", "");
            stOrderCode = stValue;

            return stOrderCode;
        }

        /// <summary>
        /// Prefers the default value of 0x1018 subindex 3 and falls back to DeviceInfo
        /// RevisionNumber, then ProductRevision, when that gives 0. The found rule is the same as
        /// in GetVendorNumber.
        /// </summary>
        public bool GetProductRevision(out UInt32 uiProductRevision)
        {
            string stValue = string.Empty;
            bool bFound = false;
            int nBase = 0;
            uiProductRevision = 0;

            // 0x1018:3 is preferred
            try
            {
                if (HasObject(0x1018, 3))
                {
                    bFound = true;
                    uiProductRevision = GetDefaultUIntValue(0x1018, 3);
                }
            }
            catch { }

            // Not found via 0x1018:3, use DeviceInfo:ProdRev entry
            if (uiProductRevision == 0)
            {
                try
                {
                    stValue = _iniFile.ReadString("DeviceInfo", "RevisionNumber", "");
                    if (string.IsNullOrEmpty(stValue))
                    {
                        stValue = _iniFile.ReadString("DeviceInfo", "ProductRevision", "");
                    }
                    nBase = GetBase(ref stValue);

                    if (nBase != 0)
                    {
                        uiProductRevision = Convert.ToUInt32(stValue, nBase);
                        bFound = true;
                    }

                }
                catch { }

            }

            return bFound;
        }

        /// <summary>
        /// Reads FileInfo FileVersion as a byte; negative text gives false. Values above 255 throw,
        /// and during construction that sends EdsFileInit to its default version string.
        /// </summary>
        public bool GetFileVersion(out byte byFileVersion)
        {
            //Usually not in device description file, only in tool based generated files.
            string stValue;
            int nBase = 0;
            byFileVersion = 0;

            stValue = _iniFile.ReadString("FileInfo", "FileVersion", "");
            if (string.IsNullOrEmpty(stValue))
            {
                return false;
            }

            nBase = GetBase(ref stValue);
            if ((nBase != 0) && !stValue.StartsWith("-"))
            {
                byFileVersion = Convert.ToByte(stValue, nBase);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Same rules as GetFileVersion for FileInfo FileRevision.
        /// </summary>
        public bool GetFileRevision(out byte byFileRevision)
        {
            //Usually not in device description file, only in tool based generated files.
            string stValue;
            int nBase = 0;
            byFileRevision = 0;

            stValue = _iniFile.ReadString("FileInfo", "FileRevision", "");
            if (string.IsNullOrEmpty(stValue))
            {
                return false;
            }

            nBase = GetBase(ref stValue);
            if ((nBase != 0) && !stValue.StartsWith("-"))
            {
                byFileRevision = Convert.ToByte(stValue, nBase);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns FileInfo LastEDS, or "" when it is missing.
        /// </summary>
        public string GetLastEDS()
        {
            return _iniFile.ReadString("FileInfo", "LastEDS", string.Empty);
        }

        /// <summary>
        /// Builds a display label: with the file name, "Name (file)"; an EDS gives "Name (EDS) "
        /// with a trailing space; a DCF gives "Name (DCF - NodeName)", or "Name (DCF)" without a
        /// node name.
        /// </summary>
        public string GetMenuName(bool bWithFileName)
        {
            string stTmp = GetProductName();
            if (bWithFileName)
            {
                stTmp = stTmp + " (" + _iniFile.ReadFileName(false) + ")";
            }
            else if (_bIsCANopenEDS)
            {
                stTmp += " (EDS) ";
            }
            else
            {
                stTmp += " (DCF";
                string stNodeName = DCFGetNodeName();
                if (stNodeName.Length != 0)
                {
                    stTmp = stTmp + " - " + stNodeName + ")";
                }
                else
                {
                    stTmp += ")";
                }
            }

            return stTmp;
        }


        /// <summary>
        /// Name for a data type code, used by GetParameterName when the index is -1; codes not
        /// listed, including 17, give "LReal".
        /// </summary>
        public static string GetDataTypeName(int nKey)
        {
            //Boolean, Integer8, Integer16, Integer32, Unsigned8, Unsigned16, 
            //Unsigned32, Float, Visible String, Octed String, Date, Time Of Day, 
            //Time Difference, Bit String, Domain

            switch (nKey)
            {
                case 1:
                    return "Boolean";
                case 2:
                    return "Integer8";
                case 3:
                    return "Integer16";
                case 4:
                    return "Integer32";
                case 5:
                    return "Unsigned8";
                case 6:
                    return "Unsigned16";
                case 7:
                    return "Unsigned32";
                case 8:
                    return "Float";
                case 9:
                    return "Visible String";
                case 10:
                    return "Octed String";
                case 11:
                    return "Date";
                case 12:
                    return "Time Of Day";
                case 13:
                    return "Time Difference";
                case 14:
                    return "Bit String";
                case 15:
                    return "Domain";

                case 16:
                case 22:
                    return "ARRAY [1..3] OF BYTE";
                case 18:
                case 24:
                    return "ARRAY [1..5] OF BYTE";
                case 19:
                case 25:
                    return "ARRAY [1..6] OF BYTE";
                case 20:
                case 26:
                    return "ARRAY [1..7] OF BYTE";
                case 21:
                case 27:
                    return "ARRAY [1..8] OF BYTE";

                default:
                    return "LReal";
            }
        }

        /// <summary>
        /// Parses the value of 0x1000 with its base. For a DCF without a ParameterValue it falls
        /// back to DefaultValue; missing or unparseable text gives 0.
        /// </summary>
        public UInt32 GetDeviceType()
        {
            //Object 1000 is mandatory
            string stDevType = GetValue(0x1000, -1);
            int nBase = 0;

            if (_bIsCANopenDCF && string.IsNullOrEmpty(stDevType))
            {
                //For DCFs, devicetype is always assigned with the defaulvalue.
                stDevType = GetDefaultValue(0x1000, -1);
            }
            if (string.IsNullOrEmpty(stDevType))
            {
                return 0;
            }

            nBase = GetBase(ref stDevType);
            if (nBase != 0)
            {
                return Convert.ToUInt32(stDevType, nBase);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns 0 when sync is not supported. An empty value is treated as "128", text without a
        /// usable base gives 128, and a parsed 0 is replaced by 0x80000080.
        /// </summary>
        public UInt32 GetSyncCOBID()
        {
            string stSync;
            int nBase = 0;

            if (SupportsSync())
            {
                stSync = GetValue(0x1005, -1);
                if (string.IsNullOrEmpty(stSync))
                {
                    stSync = "128";
                }

                nBase = GetBase(ref stSync);
                if (nBase != 0)
                {
                    UInt32 uiRet = Convert.ToUInt32(stSync, nBase);

                    // if null, use default
                    if (uiRet == 0)
                    {
                        return 0x80000080; // 11Bit Value = 0x80 with Bit 31 = 1
                    }

                    return uiRet;
                }
                else return 128;
            }
            return 0;
        }

        /// <summary>
        /// Returns the value of 0x1006 parsed with its base; empty, negative or unparseable text
        /// gives 0.
        /// </summary>
        public UInt32 GetCommCyclePeriod()
        {
            string stValue;
            int nBase = 0;
            stValue = GetValue(0x1006, -1);
            if (string.IsNullOrEmpty(stValue))
            {
                stValue = "0";
            }
            nBase = GetBase(ref stValue);
            if ((nBase != 0) && (!stValue.StartsWith("-")))
            {
                UInt32 uiRet = Convert.ToUInt32(stValue, nBase);

                return uiRet;
            }
            else return 0;
        }

        /// <summary>
        /// Same parsing as GetCommCyclePeriod for 0x1007.
        /// </summary>
        public uint GetSyncWindowLength()
        {
            string stValue;
            int nBase = 0;

            stValue = GetValue(0x1007, -1);
            if (string.IsNullOrEmpty(stValue))
            {
                stValue = "0";
            }
            nBase = GetBase(ref stValue);

            if ((nBase != 0) && !stValue.StartsWith("-"))
            {
                return Convert.ToUInt32(stValue, nBase);
            }
            else return 0;
        }

        /// <summary>
        /// Reads the literal section "100c", the name BuildSectionName makes for 0x100C, so module
        /// sections are never consulted. Negative or unparseable text gives 0.
        /// </summary>
        public int GetGuardTime()
        {
            string stValue;
            int nBase = 0;
            if (_bIsCANopenEDS)
            {
                stValue = _iniFile.ReadString("100c", "DefaultValue", "0");
            }
            else
            {
                stValue = _iniFile.ReadString("100c", "ParameterValue", "0");
            }

            nBase = GetBase(ref stValue);
            if ((nBase != 0) && !stValue.StartsWith("-"))
            {
                return Convert.ToInt32(stValue, nBase);
            }
            else return 0;
        }
        /// <summary>
        /// Same pattern as GetGuardTime for section "100d".
        /// </summary>
        public int GetLifeTimeFactor()
        {
            string stValue;
            int nBase = 0;
            if (_bIsCANopenEDS)
            {
                stValue = _iniFile.ReadString("100d", "DefaultValue", "0");
            }
            else
            {
                stValue = _iniFile.ReadString("100d", "ParameterValue", "0");
            }

            nBase = GetBase(ref stValue);
            if ((nBase != 0) && !stValue.StartsWith("-"))
            {
                return Convert.ToInt32(stValue, nBase);
            }
            else return 0;
        }

        /// <summary>
        /// Unlike GetGuardTime, negative text is not rejected before conversion here.
        /// </summary>
        public int GetGuardCOBID()
        {
            string stValue;
            int nBase = 0;
            if (_bIsCANopenEDS)
            {
                stValue = _iniFile.ReadString("100e", "DefaultValue", "0");
            }
            else
            {
                stValue = _iniFile.ReadString("100e", "ParameterValue", "0");
            }

            nBase = GetBase(ref stValue);
            if (nBase != 0)
            {
                return Convert.ToInt32(stValue, nBase);
            }
            else return 0;
        }

        public bool HasObject(int nIndex, int nSubIndex)
        {
            return HasObject(nIndex, nSubIndex, -1, false);
        }

        /// <summary>
        /// True when the object's own section exists. Otherwise the object's main section is
        /// checked for CompactSubObj, and any subindex up to that count counts as present.
        /// </summary>
        public bool HasObject(int nIndex, int nSubIndex, int iModule, bool bSubExtends)
        {
            if (_iniFile.Find(BuildSectionName(nIndex, nSubIndex, iModule, bSubExtends)) == null)
            {
                //Object not defined as separate section, maybe it is a compact subobject that could have
                //any subindex till the last entry

                string stValue = _iniFile.ReadString(BuildSectionName(nIndex, -1, iModule, bSubExtends), "CompactSubObj", "-1");

                if (!string.IsNullOrEmpty(stValue) && !String.Equals(stValue, "-1"))
                {
                    int nNumSub = 0;
                    int nBase = 10;
                    try
                    {
                        // remove trailing comment
                        if (stValue.Contains(";"))
                        {
                            stValue = stValue.Remove(stValue.IndexOf(";")).Trim();
                        }

                        //cut off hex/binary prefix
                        nBase = GetBase(ref stValue);
                        if (nBase != 0)
                        {
                            nNumSub = Convert.ToInt32(stValue, nBase);
                        }
                        // Example: CompactSubObj=4 makes subindices 0 to 4 present and subindex 5
                        // absent; the comparison also lets negative subindices pass.
                        if (nSubIndex <= nNumSub)
                        {
                            //Not the greatest reliability, but a procedure to improve the situation can not be estimated,
                            //because ReadInt delivers the application the standard value "-1"
                            return true;
                        }
                    }
                    catch { return false; }
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the raw 0x1014 text, which may hold a node-ID formula for CalcCobID; an empty
        /// value becomes "0".
        /// </summary>
        public string GetEmergencyCOBID()
        {
            string stValue = GetValue(0x1014, -1);
            if (string.IsNullOrEmpty(stValue))
            {
                stValue = "0";
            }
            return stValue;
        }

        /// <summary>
        /// Parses the value of 0x1015 as unsigned; empty text counts as 0, and negative or
        /// unparseable text gives 0.
        /// </summary>
        public uint GetInhibitTime()
        {
            int nBase = 0;
            string stValue = GetValue(0x1015, -1);
            //cut off hex/binary prefix
            if (string.IsNullOrEmpty(stValue))
            {
                stValue = "0";
            }
            nBase = GetBase(ref stValue);
            if ((nBase != 0) && !stValue.StartsWith("-"))
            {
                return Convert.ToUInt32(stValue, nBase);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Reads the literal section "1017" (DefaultValue for an EDS, ParameterValue for a DCF) and
        /// gives 0 for negative or unparseable text.
        /// </summary>
        public int GetHeartbeatProducerTime()
        {
            int nBase = 0;
            string stValue = string.Empty;
            if (_bIsCANopenEDS)
            {
                stValue = _iniFile.ReadString("1017", "DefaultValue", "0");
            }
            else
            {
                stValue = _iniFile.ReadString("1017", "ParameterValue", "0");
            }
            nBase = GetBase(ref stValue);
            if ((nBase != 0) && !stValue.StartsWith("-"))
            {
                return Convert.ToInt32(stValue, nBase);
            }
            else return 0;

        }

        /// <summary>
        /// Returns 0 when time stamps are not supported; otherwise empty, unparseable or zero text
        /// gives 0x100, and any other value is returned as parsed.
        /// </summary>
        public uint GetTimeCOBID()
        {
            int nBase = 0;

            if (SupportsTimeStamp())
            {
                string stValue = GetValue(0x1012, -1);
                if (!string.IsNullOrEmpty(stValue))
                {
                    nBase = GetBase(ref stValue);
                    if (nBase != 0)
                    {

                        uint uiRet = Convert.ToUInt32(stValue, nBase);

                        // if null, use default
                        if (uiRet == 0)
                        {
                            // Use default value
                            return 0x100;
                        }
                        else
                        {
                            return uiRet;
                        }
                    }
                    else return 0x100;
                }
                else
                {
                    return 0x100; // default value
                }
            }

            return 0;
        }

        /// <summary>
        /// Sets the RX PDO count to the larger of DeviceInfo NrOfRXPDO and the number of
        /// consecutive sections from 0x1400. Example: NrOfRXPDO=4 with sections 0x1400-0x1401 gives
        /// 4, and NrOfRXPDO=1 with the same sections gives 2.
        /// </summary>
        private void InitializeNrOfRxPDOs()
        {
            string stValue = _iniFile.ReadString("DeviceInfo", "NrOfRXPDO", "0");
            int nBase = GetBase(ref stValue);
            int uiNrOfEntries = 0;

            // Counting stops at the first missing index, so sections 0x1400 and 0x1402 count as 1.
            while (HasObject(uiNrOfEntries + 0x1400, -1))
            {
                uiNrOfEntries += 1;
            }

            // Negative or unparseable NrOfRXPDO text falls back to the section count alone.
            if ((nBase == 0) || (stValue.StartsWith("-")))
            {
                _nNumberOfRxPDOs = (UInt32)uiNrOfEntries;
                return;
            }

            _nNumberOfRxPDOs = Math.Max(Convert.ToUInt32(stValue, nBase), (UInt32)uiNrOfEntries);
        }

        public uint GetNrOfRXPDO()
        {
            return _nNumberOfRxPDOs;
        }

        /// <summary>
        /// Transmit-side mirror of InitializeNrOfRxPDOs, counting sections from 0x1800 and reading
        /// NrOfTXPDO.
        /// </summary>
        private void InitializeNrOfTXPDOs()
        {
            string stValue = _iniFile.ReadString("DeviceInfo", "NrOfTXPDO", "0");
            int nBase = GetBase(ref stValue);
            int uiNrOfEntries = 0;

            while (HasObject(uiNrOfEntries + 0x1800, -1))
            {
                uiNrOfEntries += 1;
            }

            if ((nBase == 0) || stValue.StartsWith("-"))
            {
                _nNumberOfTxPDOs = (UInt32)uiNrOfEntries;
                return;
            }

            _nNumberOfTxPDOs = Math.Max(Convert.ToUInt32(stValue, nBase), (UInt32)uiNrOfEntries);
        }

        public uint GetNrOfTXPDO()
        {
            return _nNumberOfTxPDOs;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The flags computed during construction; later changes to the underlying IniFile are not
        /// reflected.
        /// </summary>
        public EnumSupportedFunctions SupportedFunctions
        {
            get { return _SupportedFunctions; }
        }

        public string DeviceID
        {
            get { return _DeviceID; }
        }

        public bool VendorNumberMissing
        {
            get { return _bVendorNumberMissing; }
        }

        public bool ProductCodeMissing
        {
            get { return _bProductCodeMissing; }
        }

        public string DeviceVersion
        {
            get { return _DeviceVersion; }
        }

        /// <summary>
        /// Appends ", File=&lt;name&gt;" unless the version already contains "file=", compared
        /// case-insensitively, so CreateDeviceVersion's own file suffix is never added twice.
        /// </summary>
        public string DeviceVersionWithFileName
        {
            get
            {
                //Add ", file=..." only when it is not fully programmed in EDS.
                if (_DeviceVersion.ToLowerInvariant().Contains("file=") == false)
                {
                    return _DeviceVersion + ", File=" + GetFileName();
                }

                return _DeviceVersion;
            }
        }


        /// <summary>
        /// Only the SubExtends table is exposed; it is null for files without supported modules.
        /// </summary>
        public System.Collections.Hashtable Modules
        {
            get { return this._ModuleObjects; }
        }


        public int nSupportedObjects
        {
            get { return this._nSupportedObjects; }
        }

        public int nMandatoryObjects
        {
            get { return this._nMandatoryObjects; }
        }

        public int nManufacturerObjects
        {
            get { return this._nManufacturerObjects; }
        }


        public int nOptionalObjects
        {
            get { return this._nOptionalObjects; }
        }

        public bool bHasModules
        {
            get { return this._bHasModules; }
        }

        /// <summary>
        /// Computed on each call by checking 0x1301 and 0x1381 at subindex 0, the 0x13FE main
        /// section and 0x13FF at subindex 0; all four must be present.
        /// </summary>
        public bool IsCANopenSafety
        {
            get
            {
                if (HasObject(0x1301, 0) && HasObject(0x1381, 0) && HasObject(0x13FE, -1) && HasObject(0x13FF, 0))
                {
                    return true;
                }

                return false;
            }

        }

        public bool IsCANopenDCF
        {
            get { return this._bIsCANopenDCF; }
        }

        public bool IsCANopenEDS
        {
            get { return this._bIsCANopenEDS; }
        }

        #endregion
    }
}
