/*
 * Keeps a DeviceNet device's connection list and configuration assembly bytes in step with the
 * parameters stored on its host connector. The constructor fills byDefData from the EDS
 * configuration assembly defaults and copies them into byConfigData.
 * ReadConfigurationDataFromConfig then overwrites those bytes from parameters 0x2000 to 0x2002
 * when the stored path still matches, and SaveConfigData writes them back or deletes them.
 * ReadAllConnectionsFromConfig and SaveAllConnectionsToConfig convert between DeviceNetConnection
 * objects and one parameter block per connection at 0x10020000 plus 0x1000000 times the connection
 * index. CreateConnectionMapping then builds input and output channel parameters from the sizes in
 * that same list and drops the channels of connections that no longer exist.
 */
using System.Collections;
using System.Collections.Generic;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCIP.DeviceNet
{
    /// <summary>
    /// A CIP device of type DEVICENET. Its own state beyond the base class is the two configuration
    /// byte buffers; the connection list is not kept here but is passed in to, and returned by, the
    /// methods.
    /// </summary>
    public class DeviceNetDevice : CIPDeviceBase
    {
        #region Member

        /// <summary>
        /// Working configuration assembly bytes, one per assembly byte. Null when the EDS has no
        /// configuration assembly or its size is 0. Filled with defaults in the constructor,
        /// overwritten by ReadConfigurationDataFromConfig and serialized by SaveConfigData.
        /// </summary>
        public byte[] byConfigData;
        /// <summary>
        /// Default configuration bytes built from each assembly parameter's signed default at its
        /// bit offset. Same length and same null rule as byConfigData.
        /// </summary>
        public byte[] byDefData;

        #endregion

        #region constructors

        // Try to read the EDSData
        public DeviceNetDevice(IConnector con)
            : base(con)
        {
            // Marks this instance for the base class as a DeviceNet editor device, whether or not
            // a configuration assembly exists.
            _deviceType = CIPEditorType.DEVICENET;

            // EDSFile is usable here because the base constructor has already run. A null assembly
            // or a size of 0 leaves both buffers null, which SaveConfigData later treats as having
            // no configuration, so it deletes the stored parameters.
            CIPAssembly configassembly = EDSFile.GetConfigAssembly();
            if (configassembly != null && configassembly.Size != 0)
            {
                // Both buffers are sized in bytes from the assembly size. New byte arrays start at
                // zero, so bits not covered by any parameter default stay 0.
                byConfigData = new byte[configassembly.Size];
                byDefData = new byte[configassembly.Size];

                // With no parameters the defaults stay all zero. In every case byDefData is then
                // copied into byConfigData, so the working bytes start equal to the defaults while
                // byDefData stays a separate array.
                if (configassembly.AssemblyParameters.Count > 0)
                {
                    foreach (AssemblyParameter param in configassembly.AssemblyParameters)
                    {
                        // Writes each parameter's default into byDefData at the bit offset the
                        // assembly computes for that parameter.
                        SetParameterDefault(param, configassembly.GetParameterBitOffset(param));
                    }
                }
                // Set defaults
                byDefData.CopyTo(byConfigData, 0);
            }

        }
        #endregion

        #region Methods
        /// <summary>
        /// Tries to read all connections from the configuration
        /// </summary>
        public ArrayList ReadAllConnectionsFromConfig(IConnector con)
        {
            // Returns DeviceNetConnection objects in block index order. The list is empty for a
            // null connector or for a count that is missing or cannot be parsed.
            ArrayList connectionconfiglist = new ArrayList();
            if (con != null)
            {
                uint uiConnCount = 0;
                // Parameter 0x10000000 holds the connection count as text. If it is absent or not
                // a valid uint, uiConnCount stays 0 and no connection is read.
                if (con.HostParameterSet.Contains(0x10000000))
                {
                    uint.TryParse(con.HostParameterSet.GetParameter(0x10000000).Value, out uiConnCount);
                }

                // Get the parameterlist for all parameters
                for (int i = 0; i < uiConnCount; i++)
                {
                    DeviceNetConnection devnetconfig = new DeviceNetConnection();
                    IParameter param = null;

                    // Connection i lives at 0x10020000 + i * 0x1000000, so i = 0 gives 0x10020000
                    // and i = 2 gives 0x12020000. Its input entry is at +0x10000, the input path
                    // at +0x20000, the output entry at +0x30000 and the output path at +0x40000.
                    long lID = 0x10020000 + (i * 0x1000000);

                    // The first missing block ends the loop, so the returned list can hold fewer
                    // entries than the stored count, and later blocks are never looked at.
                    if (!con.HostParameterSet.Contains(lID))
                    {
                        // Should not be
                        break;
                    }

                    param = con.HostParameterSet.GetParameter(lID);

                    // A block without sub elements still yields a connection with its default
                    // values, which is added to the list below; the input and output entries are
                    // skipped in that case.
                    if (param != null && param.HasSubElements)
                    {
                        // Get the Timing Information
                        if (param.SubElements.Contains("RPI"))
                        {
                            // TryParse writes 0 on failure. The stored value is divided by 1000
                            // with integer division: a stored 10000 becomes 10, and a stored 1500
                            // becomes 1. SaveAllConnectionsToConfig multiplies by 1000 again.
                            uint.TryParse(param.SubElements["RPI"].Value, out devnetconfig.uiRPI);
                            // Always use ms for DeviceNet (eventhough the XML-Data contains us)
                            devnetconfig.uiRPI /= 1000;
                        }
                        if (param.SubElements.Contains("ProductionInhibitTime"))
                        {
                            // Inhibit time and acknowledge timer are stored and read without
                            // scaling, unlike the RPI. Text that does not parse as ushort becomes
                            // 0.
                            ushort.TryParse(param.SubElements["ProductionInhibitTime"].Value, out devnetconfig.CoSCyclicSettings.usInhibitTime);
                        }
                        if (param.SubElements.Contains("AcknowledgeTimer"))
                        {
                            ushort.TryParse(param.SubElements["AcknowledgeTimer"].Value, out devnetconfig.CoSCyclicSettings.usTimeout);
                        }

                        if (param.SubElements.Contains("ConnectionType"))
                        {
                            // ConfigType is assigned from this local. Invalid text, or a number
                            // above 255, yields 0.
                            byte btype = 0;
                            byte.TryParse(param.SubElements["ConnectionType"].Value, out btype);
                            devnetconfig.ConfigType = btype;
                        }

                        if (param.SubElements.Contains("WatchdogTimeoutAction"))
                        {
                            byte bVal = 0;
                            byte.TryParse(param.SubElements["WatchdogTimeoutAction"].Value, out bVal);
                            // Casting a byte to an enum does no range check, so any stored number
                            // from 0 to 255 becomes an enum value, even one with no named member.
                            devnetconfig.eTimeoutAction = (DeviceNetConnection.WatchdogTimeoutAction)bVal;
                        }

                        if (param.SubElements.Contains("UseOutputBit"))
                        {
                            // Only the text true, in any casing, sets the flag; anything else,
                            // including 1, clears it. SaveAllConnectionsToConfig writes TRUE or
                            // FALSE.
                            devnetconfig.bUseOutputBit = param.SubElements["UseOutputBit"].Value.ToLowerInvariant().Equals("true");
                        }


                        // Get the Inputdata
                        long lID_I = lID + 0x10000;
                        // The input entry is optional. Without it, InputObject keeps whatever the
                        // DeviceNetConnection constructor gave it.
                        if (con.HostParameterSet.Contains(lID_I))
                        {
                            param = con.HostParameterSet.GetParameter(lID_I);
                            if (param != null)
                            {
                                DeviceNetIOEntry inputobject = new DeviceNetIOEntry();
                                // Name and help come from the stored parameter's visible name and
                                // description, which SaveAllConnectionsToConfig sets from stName
                                // and stHelp.
                                inputobject.stName = param.VisibleName;
                                inputobject.stHelp = param.Description;

                                long lID_I_PATH = lID_I + 0x10000;
                                // The path parameter sits 0x10000 above the entry. When present,
                                // it is parsed into an EPath and its length is cached in
                                // uiConnectionPathSize, cast to ushort.
                                if (con.HostParameterSet.Contains(lID_I_PATH))
                                {
                                    IParameter paramPath = con.HostParameterSet.GetParameter(lID_I_PATH);
                                    inputobject.ConnectionPath = new EPath();
                                    inputobject.ConnectionPath.SetEPath(paramPath.Value, true);
                                    inputobject.uiConnectionPathSize = (ushort)inputobject.ConnectionPath.Length;
                                }

                                if (param.SubElements.Contains("Enable"))
                                {
                                    // Enable is stored on the entry parameter but lands on the
                                    // connection as bInputEnabled, not on the I/O entry.
                                    devnetconfig.bInputEnabled = param.SubElements["Enable"].Value.ToLowerInvariant().Equals("true");
                                }

                                if (param.SubElements.Contains("Size"))
                                {
                                    ushort.TryParse(param.SubElements["Size"].Value, out inputobject.uiSize);
                                }

                                // For a device with an EDS description, the EDS inputs compatible
                                // with this connection type are searched for one equal to the
                                // entry built from the stored data, using the entry type's
                                // equality. A match has its EDS data merged in through
                                // CloneOnlyEDSData; generic devices keep only the stored values.
                                if (!IsGenericDevice)
                                {
                                    // We have a real device which supports maxiumum 1 input with this connection, get the EDS data
                                    List<DeviceNetIOEntry> iolist = EDSFile.IOInfo.GetInputsByCompatibilityMask(devnetconfig.Type);
                                    DeviceNetIOEntry edsIOEntry = null;
                                    if (iolist != null && iolist.Count > 0)
                                    {
                                        // We have besides the exlusive/listonly only one entry per connection
                                        if (iolist.Contains(inputobject))
                                            edsIOEntry = iolist[iolist.IndexOf(inputobject)];
                                    }
                                    if (edsIOEntry != null)
                                        inputobject.CloneOnlyEDSData(edsIOEntry);
                                }

                                // Assigned even when no EDS match was found, so the stored data
                                // alone restores the entry.
                                devnetconfig.InputObject = inputobject;
                            }
                        }

                        // Output object
                        long lID_O = lID + 0x30000;
                        // The output entry at +0x30000 and its path at +0x40000 are read the same
                        // way as the input side, but matched against the EDS outputs.
                        if (con.HostParameterSet.Contains(lID_O))
                        {
                            param = con.HostParameterSet.GetParameter(lID_O);
                            if (param != null)
                            {
                                DeviceNetIOEntry outputobject = new DeviceNetIOEntry();
                                outputobject.stName = param.VisibleName;
                                outputobject.stHelp = param.Description;

                                long lID_O_PATH = lID_O + 0x10000;
                                if (con.HostParameterSet.Contains(lID_O_PATH))
                                {
                                    IParameter paramPath = con.HostParameterSet.GetParameter(lID_O_PATH);
                                    outputobject.ConnectionPath = new EPath();
                                    outputobject.ConnectionPath.SetEPath(paramPath.Value, true);
                                    outputobject.uiConnectionPathSize = (ushort)outputobject.ConnectionPath.Length;
                                }


                                if (param.SubElements.Contains("Enable"))
                                {
                                    // Same true text test as for the input flag, stored in
                                    // bOutputEnabled.
                                    devnetconfig.bOutputEnabled = param.SubElements["Enable"].Value.ToLower().Equals("true");
                                }

                                if (param.SubElements.Contains("Size"))
                                {
                                    ushort.TryParse(param.SubElements["Size"].Value, out outputobject.uiSize);
                                }

                                if (!IsGenericDevice)
                                {
                                    // We have a real device which supports maxiumum 1 output with this connection, get the EDS data
                                    List<DeviceNetIOEntry> iolist = EDSFile.IOInfo.GetOutputsByCompatibilityMask(devnetconfig.Type);
                                    DeviceNetIOEntry edsIOEntry = null;
                                    if (iolist != null && iolist.Count > 0)
                                    {
                                        // We have besides the exlusive/listonly only one entry per connection
                                        if (iolist.Contains(outputobject))
                                            edsIOEntry = iolist[iolist.IndexOf(outputobject)];
                                    }
                                    if (edsIOEntry != null)
                                        outputobject.CloneOnlyEDSData(edsIOEntry);
                                }

                                devnetconfig.OutputObject = outputobject;
                            }
                        }
                    }
                    // Added even when the block had no sub elements, so list positions match block
                    // indices up to the first missing block.
                    connectionconfiglist.Add(devnetconfig);
                }
            }
            return connectionconfiglist;
        }

        /// <summary>
        /// Reads the stored configuration data from the config
        /// </summary>
        public void ReadConfigurationDataFromConfig(IConnector con)
        {
            // Restores byConfigData from parameters 0x2000 (info), 0x2001 (path) and 0x2002
            // (data). If the EDS has no configuration assembly, or the stored path is missing,
            // cannot be parsed or differs from the assembly's LinkPath, all three parameters are
            // deleted and the constructor defaults stay in byConfigData.
            if (con != null)
            {
                long paramID = 0x2000;
                IParameter param = null;
                EPath ePath = new EPath();
                uint uiPathLen = 0;
                uint uiCfgSize = 0;

                CIPAssembly configassembly = EDSFile.GetConfigAssembly();
                // No configuration assembly in the EDS means there is no layout the stored bytes
                // could fit, so they are removed and nothing is read.
                if (configassembly == null)
                {
                    // No existing configuration info, delete any stored parameters
                    DeleteConfigurationParameters((IParameterSet2)con.HostParameterSet);
                    return;
                }

                // We have a assembly, so get its stored values
                // At first 0x2000: Infos
                if (con.HostParameterSet.Contains(paramID))
                {
                    param = con.HostParameterSet.GetParameter(paramID);
                    if (param.SubElements.Contains("ConfigSize"))
                    {
                        uint.TryParse(param.SubElements["ConfigSize"].Value, out uiCfgSize);
                    }
                    if (param.SubElements.Contains("ConfigPathSize"))
                    {
                        uint.TryParse(param.SubElements["ConfigPathSize"].Value, out uiPathLen);
                    }
                }
                param = null;

                // Configpath
                paramID++;
                if (con.HostParameterSet.Contains(paramID))
                {
                    param = con.HostParameterSet.GetParameter(paramID);
                    // SetEPath reports failure through its return value. A stored path that cannot
                    // be parsed, or that parses to a different path than the EDS assembly's
                    // LinkPath, causes all stored configuration parameters to be dropped.
                    if (!ePath.SetEPath(param.Value, true) || (!configassembly.LinkPath.Equals(ePath)))
                    {
                        DeleteConfigurationParameters((IParameterSet2)con.HostParameterSet);
                        return;
                    }
                }
                else
                {
                    // A missing path parameter is handled the same way as a mismatch.
                    DeleteConfigurationParameters((IParameterSet2)con.HostParameterSet);
                    return;
                }

                param = null;
                // Configdata
                paramID++;
                if (con.HostParameterSet.Contains(paramID))
                {
                    // The IEC converter from the language model manager turns each element text,
                    // such as an IEC literal like 16#ff, into an integer.
                    ILanguageModelManager lmaster = APEnvironment.LanguageModelMgr;
                    IConverterFromIEC convartFromIEC = null;

                    TypeClass eBasetype;
                    object Result;

                    convartFromIEC = lmaster.GetConverterFromIEC();

                    param = con.HostParameterSet.GetParameter(paramID);
                    // The value has the form SaveConfigData writes, e.g. [16#a,16#ff]. Stripping
                    // the brackets and splitting on commas gives 16#a and 16#ff, which go to
                    // byConfigData[0] and [1].
                    string[] arValues = param.Value.Replace("[", "").Replace("]", "").Split(',');

                    int i = 0;
                    foreach (string val in arValues)
                    {
                        // Each element is handled on its own. A conversion failure, a value
                        // outside 0 to 255, or an index past byConfigData throws and is swallowed,
                        // leaving that byte as it was. Because i still advances, later elements
                        // keep their positions.
                        try
                        {
                            convartFromIEC.GetInteger(val, out Result, out eBasetype);
                            byConfigData[i] = (byte)System.Convert.ToByte(Result);
                        }
                        catch { }
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Core-Function for all ConnectionConfigurations
        /// </summary>
        public void SaveAllConnectionsToConfig(IConnector con, ArrayList connectionconfiglist)
        {
            // Writes the list of DeviceNetConnection objects into the connector's parameter set
            // under the Device connections section, one subsection per connection. Blocks for
            // indices beyond the new count are deleted.
            if (con != null)
            {
                IParameterSet2 paramset = null;
                IStringTable stringtable = null;

                IParameterSection2 topsection = null;
                IParameterSection2 sect = null;

                // If the parameter set is not an IParameterSet2, the cast exception is swallowed
                // and paramset and stringtable stay null.
                try
                {
                    paramset = (IParameterSet2)con.HostParameterSet;
                    stringtable = paramset.StringTable;
                }
                catch { }

                if (paramset != null)
                {
                    // Gets the top section by name, creating it if needed. If that fails, nothing
                    // is written.
                    topsection = SectionHelper.GetOrCreateSection(paramset, null, "Device connections", string.Empty);
                    if (topsection == null)
                        return;
                }

                // The connection-count is stored in the connector.
                // save count
                int iConnCount = 0;
                // The old count is read before it is overwritten with the new list length. The
                // count is only updated when the parameter already exists.
                if (con.HostParameterSet.Contains(0x10000000))
                {
                    int.TryParse(con.HostParameterSet.GetParameter(0x10000000).Value, out iConnCount);

                    // Always overwrite value in Connector(independent of the value)
                    con.HostParameterSet.GetParameter(0x10000000).Value = connectionconfiglist.Count.ToString();
                }

                // The list shrank. For example, an old count of 4 and a new list of 2 deletes the
                // blocks of indices 2 and 3, at 0x12020000 and 0x13020000, together with their I/O
                // parameters and sections.
                if (iConnCount > connectionconfiglist.Count)
                {
                    for (int i = connectionconfiglist.Count; i < iConnCount; i++)
                    {
                        long lID = 0x10020000 + (i * 0x1000000);
                        DeleteConnectionParams(con, topsection, lID);
                    }
                }

                // Store all data
                for (int i = 0; i < connectionconfiglist.Count; i++)
                {
                    // Every list element must be a DeviceNetConnection, or this cast throws.
                    DeviceNetConnection devnetconfig = (DeviceNetConnection)connectionconfiglist[i];


                    // Get the parameterlist for all parameters
                    long lID = 0x10020000 + (i * 0x1000000);

                    IParameter4 devnetconnparam = null;

                    // The connection's ToString text names its subsection and is the key that
                    // decides whether an existing block can be kept.
                    string sName = devnetconfig.ToString();

                    if (con.HostParameterSet.Contains(lID))
                    {
                        
                        devnetconnparam = con.HostParameterSet.GetParameter(lID) as IParameter4;
                        // If the connection at this index now has a different name, its whole
                        // block, I/O entries, paths and sections are deleted, and they are
                        // recreated under a fresh subsection below.
                        if(devnetconnparam.Section.Name != sName)
                        {
                            DeleteConnectionParams(con,topsection,lID);
                            sect = null;
                            devnetconnparam = null;
                        }
                    }

                    if (devnetconnparam == null)
                    {
                        // Creates a subsection named after the connection and the block parameter
                        // of type localTypes:StructDeviceNetConnection. Any exception is
                        // swallowed, leaving devnetconnparam null, so the timing values are
                        // skipped.
                        try
                        {
                            IStringRef nameRef = stringtable.CreateStringRef(string.Empty, string.Empty, sName);
                            IStringRef descRef = stringtable.CreateStringRef(string.Empty, string.Empty, string.Empty);
                            sect = topsection.AddSubSection(nameRef, descRef);

                            nameRef = stringtable.CreateStringRef(string.Empty, string.Empty, "Connection Settings");
                            descRef = stringtable.CreateStringRef(string.Empty, string.Empty, string.Empty);
                            devnetconnparam = paramset.AddParameter(lID, nameRef, descRef, AccessRight.Read, AccessRight.Read, ChannelType.None, "localTypes:StructDeviceNetConnection", sect) as IParameter4;
                        }
                        catch { }
                    }
                    else
                    {
                        // An existing block with a matching name keeps its section, and the Input
                        // and Output subsections are looked up inside it.
                        sect = (IParameterSection2)devnetconnparam.Section;
                    }

                    // Values are written only into sub elements that the parameter type defines;
                    // missing ones are skipped without notice.
                    if (devnetconnparam != null && devnetconnparam.HasSubElements)
                    {
                        // Timings
                        if (devnetconnparam.SubElements.Contains("RPI"))
                        {
                            // Reverses the scaling done on read: 10 ms is stored as 10000.
                            uint uiVal = devnetconfig.uiRPI * 1000;

                            devnetconnparam.SubElements["RPI"].Value = uiVal.ToString();
                        }
                        if (devnetconnparam.SubElements.Contains("ProductionInhibitTime"))
                        {
                            devnetconnparam.SubElements["ProductionInhibitTime"].Value = devnetconfig.CoSCyclicSettings.usInhibitTime.ToString();
                        }
                        if (devnetconnparam.SubElements.Contains("AcknowledgeTimer"))
                        {
                            devnetconnparam.SubElements["AcknowledgeTimer"].Value = devnetconfig.CoSCyclicSettings.usTimeout.ToString();
                        }


                        if (devnetconnparam.SubElements.Contains("ConnectionType"))
                        {
                            devnetconnparam.SubElements["ConnectionType"].Value = devnetconfig.ConfigType.ToString();
                        }

                        if (devnetconnparam.SubElements.Contains("WatchdogTimeoutAction"))
                        {
                            devnetconnparam.SubElements["WatchdogTimeoutAction"].Value = ((byte)devnetconfig.eTimeoutAction).ToString();
                        }

                        if (devnetconnparam.SubElements.Contains("UseOutputBit"))
                        {
                            // Written as upper case TRUE or FALSE. The reader accepts any casing
                            // of true.
                            devnetconnparam.SubElements["UseOutputBit"].Value = (devnetconfig.bUseOutputBit) ? "TRUE" : "FALSE";
                        }
                    }

                    // Inputdata
                    if (devnetconfig.InputObject != null && devnetconfig.InputObject.ConnectionPath != null)
                    {
                        // Runs only when there is an input object that has a connection path.
                        // Otherwise the stored input parameters at this index are left untouched.
                        long lID_I = lID + 0x10000;
                        // Gets or creates the Input subsection inside the connection's section,
                        // reusing it across saves.
                        IParameterSection2 subsectIN = SectionHelper.GetOrCreateSection(paramset, sect, "Input", string.Empty);
                        
                        uint uiLen = 0;
                        // GetIECArray returns the path as an IEC array literal and puts its byte
                        // count in uiLen. That count drives both PathSize and the path parameter's
                        // type.
                        string strArray = devnetconfig.InputObject.ConnectionPath.GetIECArray(out uiLen);

                        // The entry parameter is always removed and recreated, so its name and
                        // description follow stName and stHelp.
                        if (paramset.Contains(lID_I))
                        {
                            paramset.RemoveParameter(lID_I);
                        }

                        IStringRef nameRef = stringtable.CreateStringRef(string.Empty, string.Empty, devnetconfig.InputObject.stName);
                        IStringRef descRef = stringtable.CreateStringRef(string.Empty, string.Empty, devnetconfig.InputObject.stHelp);
                        devnetconnparam = paramset.AddParameter(lID_I, nameRef, descRef, AccessRight.Read, AccessRight.Read, ChannelType.None, "localTypes:StructDeviceNetConnectionEntry", subsectIN) as IParameter4;
                        // The download flag of the entry follows bInputEnabled.
                        devnetconnparam.SetDownload(devnetconfig.bInputEnabled);


                        if (devnetconnparam.SubElements.Contains("Enable"))
                        {
                            devnetconnparam.SubElements["Enable"].Value = devnetconfig.bInputEnabled ? "TRUE" : "FALSE";
                        }
                        if (devnetconnparam.SubElements.Contains("PathSize"))
                        {
                            devnetconnparam.SubElements["PathSize"].Value = uiLen.ToString();
                        }
                        if (devnetconnparam.SubElements.Contains("Size"))
                        {
                            devnetconnparam.SubElements["Size"].Value = devnetconfig.InputObject.uiSize.ToString();
                        }

                        // Parameter (Path)
                        long lID_I_PATH = lID_I + 0x10000;
                        // The path type is sized from uiLen: 5 bytes gives ARRAY[0..4] OF BYTE. An
                        // existing path parameter is kept only when its BaseType equals that text.
                        // Otherwise it is removed and recreated with the std: prefix.
                        if (uiLen > 0)
                        {
                            devnetconnparam = null;
                            string strType = string.Format("ARRAY[0..{0}] OF BYTE", (uiLen - 1));

                            if (paramset.Contains(lID_I_PATH))
                            {
                                devnetconnparam = con.HostParameterSet.GetParameter(lID_I_PATH) as IParameter4;
                                if (devnetconnparam.BaseType != strType)
                                {
                                    con.HostParameterSet.RemoveParameter(lID_I_PATH);
                                    devnetconnparam = null;
                                }
                            }

                            if (devnetconnparam == null)
                            {
                                // Need to create new Parameter
                                strType = "std:" + strType;
                                nameRef = stringtable.CreateStringRef(string.Empty, string.Empty, "Input Path");
                                descRef = stringtable.CreateStringRef(string.Empty, string.Empty, string.Empty);

                                devnetconnparam = paramset.AddParameter(lID_I_PATH, nameRef, descRef, AccessRight.Read, AccessRight.Read, ChannelType.None, strType, subsectIN) as IParameter4;

                            }
                            // Download flag and value are set for both a reused and a new path
                            // parameter.
                            devnetconnparam.SetDownload(devnetconfig.bInputEnabled);
                            // Set its value
                            devnetconnparam.Value = strArray;


                        }
                        else if (paramset.Contains(lID_I_PATH))
                        {
                            // An empty path removes any stored path parameter, which the reader
                            // then sees as having no path.
                            paramset.RemoveParameter(lID_I_PATH);
                            devnetconnparam = null;
                        }
                    }

                    // Outputdata
                    if (devnetconfig.OutputObject != null && devnetconfig.OutputObject.ConnectionPath != null)
                    {
                        // Mirrors the input side: entry at +0x30000 in an Output subsection, path
                        // at +0x40000, download flags following bOutputEnabled.
                        uint uiLen = 0;
                        string strArray = devnetconfig.OutputObject.ConnectionPath.GetIECArray(out uiLen);

                        long lID_O = lID + 0x30000;
                        IParameterSection2 subsectOut = SectionHelper.GetOrCreateSection(paramset, sect, "Output", string.Empty);

                       

                        if (paramset.Contains(lID_O))
                        {
                            paramset.RemoveParameter(lID_O);
                        }

                        IStringRef nameRef = stringtable.CreateStringRef(string.Empty, string.Empty, devnetconfig.OutputObject.stName);
                        IStringRef descRef = stringtable.CreateStringRef(string.Empty, string.Empty, devnetconfig.OutputObject.stHelp);
                        devnetconnparam = paramset.AddParameter(lID_O, nameRef, descRef, AccessRight.Read, AccessRight.Read, ChannelType.None, "localTypes:StructDeviceNetConnectionEntry", subsectOut) as IParameter4;
                        devnetconnparam.SetDownload(devnetconfig.bOutputEnabled);

                        if (devnetconnparam.SubElements.Contains("Enable"))
                        {
                            devnetconnparam.SubElements["Enable"].Value = devnetconfig.bOutputEnabled ? "TRUE" : "FALSE";
                        }
                        if (devnetconnparam.SubElements.Contains("PathSize"))
                        {
                            devnetconnparam.SubElements["PathSize"].Value = uiLen.ToString();
                        }
                        if (devnetconnparam.SubElements.Contains("Size"))
                        {
                            devnetconnparam.SubElements["Size"].Value = devnetconfig.OutputObject.uiSize.ToString();
                        }

                        // Parameter (Path)
                        long lID_O_PATH = lID_O + 0x10000;
                        // Same type comparison as for the input path, so a change in path length
                        // forces the parameter to be recreated.
                        if (uiLen > 0)
                        {
                            devnetconnparam = null;
                            string strType = string.Format("ARRAY[0..{0}] OF BYTE", (uiLen - 1));
                            if (paramset.Contains(lID_O_PATH))
                            {
                                devnetconnparam = con.HostParameterSet.GetParameter(lID_O_PATH) as IParameter4;
                                if (devnetconnparam.BaseType != strType)
                                {
                                    con.HostParameterSet.RemoveParameter(lID_O_PATH);
                                    devnetconnparam = null;
                                }
                            }

                            if (devnetconnparam == null)
                            {
                                // Need to create new Parameter
                                strType = "std:" + strType;
                                nameRef = stringtable.CreateStringRef(string.Empty, string.Empty, "Output Path");
                                descRef = stringtable.CreateStringRef(string.Empty, string.Empty, string.Empty);
                                devnetconnparam = paramset.AddParameter(lID_O_PATH, nameRef, descRef, AccessRight.Read, AccessRight.Read, ChannelType.None, strType, subsectOut) as IParameter4;
                            }
                            devnetconnparam.SetDownload(devnetconfig.bOutputEnabled);
                            // Set its value
                            devnetconnparam.Value = strArray;
                        }
                        else if (paramset.Contains(lID_O_PATH))
                        {
                            paramset.RemoveParameter(lID_O_PATH);
                            devnetconnparam = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the connection block at lParameterID and its I/O parameters: input entry and
        /// path at +0x10000 and +0x20000, output entry and path at +0x30000 and +0x40000. It then
        /// removes their subsections and finally the connection's own subsection under topsection.
        /// </summary>
        private static void DeleteConnectionParams(IConnector con, IParameterSection2 topsection, long lParameterID)
        {
            IParameterSection2 sect = null;
            IParameterSection2 subsect = null;
            IParameter param = con.HostParameterSet.GetParameter(lParameterID);
            if (param != null)
            {
                // The connection's section is captured before removal; it is needed to remove the
                // Input and Output subsections and then itself.
                sect = (IParameterSection2)param.Section;
                con.HostParameterSet.RemoveParameter(lParameterID); // Remove the connection
            }

            // Remove possible other Parameters of the section
            param = con.HostParameterSet.GetParameter(lParameterID + 0x10000);
            if (param != null)
            {
                subsect = (IParameterSection2)param.Section;
                con.HostParameterSet.RemoveParameter(lParameterID + 0x10000);
                // The path parameter is looked up only after its entry parameter was found and
                // removed.
                param = con.HostParameterSet.GetParameter(lParameterID + 0x20000);
                if (param != null)
                {
                    con.HostParameterSet.RemoveParameter(lParameterID + 0x20000);
                }

                // The subsection comes from the entry parameter. SaveAllConnectionsToConfig
                // creates the path parameter in the same subsection.
                if (subsect != null)
                    sect.RemoveSubSection(subsect);
            }

            param = con.HostParameterSet.GetParameter(lParameterID + 0x30000);
            if (param != null)
            {
                subsect = (IParameterSection2)param.Section;
                con.HostParameterSet.RemoveParameter(lParameterID + 0x30000);
                param = con.HostParameterSet.GetParameter(lParameterID + 0x40000);
                if (param != null)
                {
                    con.HostParameterSet.RemoveParameter(lParameterID + 0x40000);
                }

                if (subsect != null)
                    sect.RemoveSubSection(subsect);
            }

            // The connection's own subsection is removed last, after its children.
            if (sect != null)
                topsection.RemoveSubSection(sect);
        }

        /// <summary>
        /// Sets the assmebly-specific information according to contained EDS-File
        /// </summary>
        /// <param name="con"></param>
        public void SaveConfigData(IConnector con)
        {
            // Writes byConfigData and the configuration assembly path as parameters 0x2000 to
            // 0x2002 under the Configuration section. They are deleted instead when there is no
            // assembly, no data or an empty link path.
            if (con != null)
            {
                IParameterSet2 paramset = null;
                IStringTable stringtable = null;

                CIPAssembly configassembly = EDSFile.GetConfigAssembly();

                try
                {
                    paramset = (IParameterSet2)con.HostParameterSet;
                    stringtable = paramset.StringTable;
                }
                catch { }

                if (paramset != null)
                {
                    // These checks make sure both array types below get at least one element. With
                    // an empty LinkPath, uiPathLen - 1 on a uint would not give a valid upper
                    // bound.
                    if (configassembly != null && byConfigData != null && byConfigData.Length > 0 && configassembly.LinkPath.Length > 0)
                    {
                        uint uiPathLen = configassembly.LinkPath.Length;

                        long paramID = 0x2000;
                        IParameter param = null;
                        IParameterSection2 paramsect = null;
                        IStringRef nameRef = null;
                        IStringRef descRef = null;

                        paramsect = SectionHelper.GetOrCreateSection(paramset, null, "Configuration", string.Empty);

                        // Create Info Parameter
                        if (con.HostParameterSet.Contains(paramID))
                        {
                            param = con.HostParameterSet.GetParameter(paramID);
                        }
                        // The info parameter is created only when missing. An existing one is
                        // reused and only its sub element values are updated.
                        if (param == null)
                        {
                            nameRef = stringtable.CreateStringRef(string.Empty, string.Empty, "Config Info");
                            descRef = stringtable.CreateStringRef(string.Empty, string.Empty, string.Empty);
                            param = paramset.AddParameter(paramID, nameRef, descRef, AccessRight.Read, AccessRight.Read, ChannelType.None, "localTypes:StructDeviceNetConfigAssemblyInfo", paramsect);
                        }

                        if (param != null)
                        {
                            // ConfigSize is the byte count of byConfigData and ConfigPathSize the
                            // link path length, e.g. 4 and 6.
                            if (param.SubElements.Contains("ConfigSize"))
                            {
                                IDataElement de = param.SubElements["ConfigSize"];
                                int iByteLen = byConfigData.Length;
                                de.Value = iByteLen.ToString();
                            }
                            if (param.SubElements.Contains("ConfigPathSize"))
                            {
                                param.SubElements["ConfigPathSize"].Value = uiPathLen.ToString();

                            }
                        }
                        param = null;

                        // Create configurationpath parameter
                        string strType = string.Format("ARRAY[0..{0}] OF BYTE", (uiPathLen - 1));
                        // For the path parameter, a 6 byte path gives ARRAY[0..5] OF BYTE. A
                        // stored parameter with a different BaseType is replaced, because its type
                        // fixes the array length.
                        paramID++;
                        if (con.HostParameterSet.Contains(paramID))
                        {
                            param = con.HostParameterSet.GetParameter(paramID);
                            if (param != null)
                            {
                                if (param.BaseType != strType)
                                {
                                    paramset.RemoveParameter(paramID);
                                    param = null;
                                }
                            }
                        }
                        if (param == null)
                        {
                            // Need to create new Parameter
                            nameRef = stringtable.CreateStringRef(string.Empty, string.Empty, "Config Path");
                            descRef = stringtable.CreateStringRef(string.Empty, string.Empty, string.Empty);
                            param = paramset.AddParameter(paramID, nameRef, descRef, AccessRight.Read, AccessRight.Read, ChannelType.None, "std:" + strType, paramsect);
                        }
                        if (param != null)
                        {
                            // GetIECArray also rewrites uiPathLen with the byte count it produced.
                            param.Value = configassembly.LinkPath.GetIECArray(out uiPathLen);
                        }

                        param = null;
                        // Create configurationdata parameter
                        paramID++;
                        // The data array type comes from the buffer length: 4 bytes gives
                        // ARRAY[0..3] OF BYTE, with the same replace-on-mismatch rule as the path.
                        strType = string.Format("ARRAY[0..{0}] OF BYTE", byConfigData.Length - 1);
                        if (con.HostParameterSet.Contains(paramID))
                        {
                            param = con.HostParameterSet.GetParameter(paramID);
                            if (param != null)
                            {
                                if (param.BaseType != strType)
                                {
                                    paramset.RemoveParameter(paramID);
                                    param = null;
                                }
                            }
                        }
                        if (param == null)
                        {
                            // Need to create new Parameter
                            nameRef = stringtable.CreateStringRef(string.Empty, string.Empty, "Config Data");
                            descRef = stringtable.CreateStringRef(string.Empty, string.Empty, string.Empty);
                            param = paramset.AddParameter(paramID, nameRef, descRef, AccessRight.Read, AccessRight.Read, ChannelType.None, "std:" + strType, paramsect);
                        }
                        if (param != null)
                        {
                            // Builds the IEC array literal: bytes 0x0A and 0xFF give [16#a,16#ff],
                            // lower case hex without padding. The trailing comma is cut before the
                            // closing bracket. ReadConfigurationDataFromConfig parses this form
                            // back.
                            string strArray = "[";
                            foreach (byte b in byConfigData)
                            {
                                strArray += "16#" + b.ToString("x") + ",";
                            }
                            strArray = strArray.Substring(0, strArray.Length - 1);
                            strArray += "]";

                            param.Value = strArray;
                        }
                    }
                    else
                    {
                        // With no usable configuration data, the stored configuration parameters
                        // are removed.
                        DeleteConfigurationParameters(paramset);
                    }
                }
            }
        }

        /// <summary>
        /// Removes parameters 0x2000, 0x2001 and 0x2002 where present, then the section of the last
        /// one found. A null set does nothing.
        /// </summary>
        static private void DeleteConfigurationParameters(IParameterSet2 paramset)
        {
            IParameterSection2 paramsect = null;
            if (paramset != null)
            {
                long paramID = 0x2000;
                if (paramset.Contains(paramID))
                {
                    // Each found parameter overwrites paramsect, so the section removed is that of
                    // the highest ID present. SaveConfigData creates all three in the same
                    // Configuration section.
                    paramsect = ((IParameter2)paramset.GetParameter(paramID)).Section as IParameterSection2;
                    paramset.RemoveParameter(paramID);
                }
                // Configpath
                paramID++;
                if (paramset.Contains(paramID))
                {
                    paramsect = ((IParameter2)paramset.GetParameter(paramID)).Section as IParameterSection2;
                    paramset.RemoveParameter(paramID);
                }
                paramID++;
                // Configdata
                if (paramset.Contains(paramID))
                {
                    paramsect = ((IParameter2)paramset.GetParameter(paramID)).Section as IParameterSection2;
                    paramset.RemoveParameter(paramID);
                }

                if (paramsect != null)
                    paramset.RemoveParameterSection(paramsect);
            }
        }

        /// <summary>
        /// Builds the I/O channel parameters for each connection. Inputs start at 0x10080000 and
        /// outputs at 0x10100000, each shifted by 0x1000000 per connection index and counting up by
        /// one per channel. Existing parameters are reused when their base type matches and renamed
        /// if needed. Leftovers past the last channel, and whole blocks of removed connections, are
        /// deleted.
        /// </summary>
        public void CreateConnectionMapping(IConnector con, ArrayList connectionconfiglist)
        {
            long lNewIdInput;
            long lNewIdOutput;
            int i = 0;

            // Generic device options are read from the connector. Only _bOnlyByteChannels is used,
            // to force byte channels.
            GenericDeviceOptions gdo = new GenericDeviceOptions();
            gdo.ReadGenericeDeviceOptions(con);

            // First create the new-mapping

            for (i = 0; i < connectionconfiglist.Count; i++)
            {
                DeviceNetConnection ConnectionConfig = (DeviceNetConnection)connectionconfiglist[i];
                string strName = string.Empty;
                IParameter param = null;
                bool bSyncMappingWords = false;

                // because of the 4 highbytes used by the coscyclic devicescan-ability, make 2 assignment to get a new 24bit-address
                lNewIdInput = 0x10080000 + (0x01000000 * i); // high word 0x1008
                lNewIdOutput = 0x10100000 + (0x01000000 * i) ; // high word 0x1010

                // Any exception in the per-connection body is swallowed. The remaining steps for
                // that connection are skipped and the loop goes on with the next one.
                try
                {
                    // WORD channels are produced only when this connection's existing first input
                    // or first output channel is already a WORD. A fresh mapping starts with BYTE
                    // channels.
                    if (con.HostParameterSet.Contains(lNewIdInput))
                    {
                        param = con.HostParameterSet.GetParameter(lNewIdInput);
                        if (param.BaseType.Equals("WORD"))
                            bSyncMappingWords = true;
                    }
                    if (bSyncMappingWords != true && con.HostParameterSet.Contains(lNewIdOutput))
                    {
                        param = con.HostParameterSet.GetParameter(lNewIdOutput);
                        if (param.BaseType.Equals("WORD"))
                            bSyncMappingWords = true;
                    }



                    // Input channels exist only for an enabled input with a non-zero size.
                    // Otherwise every input channel of this connection is deleted in the else
                    // branch.
                    if (ConnectionConfig.bInputEnabled && ConnectionConfig.InputObject.uiSize > 0)
                    {
                        // First create all inputchannels
                        int j = 0;
                        while (j < ConnectionConfig.InputObject.uiSize)
                        {
                            param = null;
                            string type = string.Empty;
                            string btype = string.Empty;
                            // Create Inputs
                            strName = ConnectionConfig.ToString().Replace(" ", "_").Replace("-", "_") + "_Input";
                            // Channel names are the connection text with spaces and dashes turned
                            // into underscores, plus the decimal low 16 bits of the ID. For a
                            // connection whose text is A-B C, the channel at 0x10080003 becomes
                            // A_B_C_Input3. Both branches give the same text for 0.
                            if ((lNewIdInput & 0xffff) == 0)
                            {
                                strName += "0";
                            }
                            else
                            {
                                strName += ((lNewIdInput & 0xffff).ToString());
                            }

                            if (bSyncMappingWords)
                            {
                                // In word mode, a WORD takes two bytes while at least two remain,
                                // and a trailing odd byte becomes a BYTE. A size of 5 gives WORD,
                                // WORD, BYTE on three consecutive IDs. uiSize - 2 is computed as
                                // int, so sizes below 2 do not wrap.
                                if (j <= ConnectionConfig.InputObject.uiSize - 2 && ConnectionConfig.InputObject.uiSize >= 2 && !gdo._bOnlyByteChannels)
                                {
                                    type = "localTypes:TBitFieldWord";
                                    btype = "WORD";
                                    j += 2;
                                }
                                else
                                {
                                    type = "localTypes:TBitFieldByte";
                                    btype = "BYTE";
                                    j++;
                                }
                            }
                            else
                            {
                                type = "localTypes:TBitFieldByte";
                                btype = "BYTE";
                                j++;
                            }

                            // An existing parameter at this ID survives only if its base type
                            // matches the chosen width. Otherwise it is removed and recreated with
                            // the new type.
                            if (con.HostParameterSet.Contains(lNewIdInput))
                            {
                                param = con.HostParameterSet.GetParameter(lNewIdInput) as IParameter3;
                                if (param.BaseType != btype)
                                {
                                    con.HostParameterSet.RemoveParameter(lNewIdInput);
                                    param = null;
                                }
                            }
                            if (param == null)
                            {
                                // New channels are read-write input channels with the bit field
                                // type chosen above.
                                con.HostParameterSet.AddParameter(lNewIdInput, strName, AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.Input, type);
                            }
                            else if (param.VisibleName != strName)
                            {
                                try
                                {
                                    // A kept channel is renamed through a string ref when the
                                    // connection name changed. A failure here is swallowed and the
                                    // old name stays.
                                    IStringRef nameRef = ((IParameterSet2)con.HostParameterSet).StringTable.CreateStringRef(string.Empty, string.Empty, strName);
                                    IParameter3 paramex = param as IParameter3;
                                    if (paramex != null)
                                        paramex.SetName(nameRef);
                                }
                                catch { }
                            }

                            // IDs step by one per channel, not per byte, so a word channel uses
                            // one ID for two bytes.
                            lNewIdInput++;
                        }
                        // Remove possible other _input
                        while (con.HostParameterSet.Contains(lNewIdInput))
                        {
                            // Deletes stale channels after the last one, such as when the size
                            // shrank, stopping at the first free ID.
                            con.HostParameterSet.RemoveParameter(lNewIdInput);
                            lNewIdInput++;
                        }
                    }
                    else
                    {
                        // Remove possible _Input
                        while (con.HostParameterSet.Contains(lNewIdInput))
                        {
                            // Deletes every input channel of this connection, from its first ID up
                            // to the first gap.
                            con.HostParameterSet.RemoveParameter(lNewIdInput);
                            lNewIdInput++;
                        }
                    }



                    // Output channels are built for an enabled output with a non-zero size, unless
                    // the connection is STROBED. Strobed connections are handled in the else
                    // branch.
                    if ((ConnectionConfig.bOutputEnabled && ConnectionConfig.OutputObject.uiSize > 0) && ConnectionConfig.Type != DeviceNetConnection.ConnectionType.STROBED)
                    {
                        // First create all onputchannels
                        int j = 0;
                        while (j < ConnectionConfig.OutputObject.uiSize)
                        {
                            string type = string.Empty;
                            string btype = string.Empty;
                            // Create Outputs
                            strName = ConnectionConfig.ToString().Replace(" ", "_").Replace("-", "_") + "_Output";
                            if ((lNewIdOutput & 0xffff) == 0)
                            {
                                strName += "0";
                            }
                            else
                            {
                                strName += ((lNewIdOutput & 0xffff).ToString());
                            }

                            if (bSyncMappingWords)
                            {
                                if (j <= ConnectionConfig.OutputObject.uiSize - 2 && ConnectionConfig.OutputObject.uiSize >= 2 && !gdo._bOnlyByteChannels)
                                {
                                    type = "localTypes:TBitFieldWord";
                                    btype = "WORD";
                                    j += 2;
                                }
                                else
                                {
                                    type = "localTypes:TBitFieldByte";
                                    btype = "BYTE";
                                    j++;
                                }
                            }
                            else
                            {
                                type = "localTypes:TBitFieldByte";
                                btype = "BYTE";
                                j++;
                            }

                            param = null;
                            if (con.HostParameterSet.Contains(lNewIdOutput))
                            {
                                // Same reuse rule as for inputs: kept only when the base type
                                // matches the chosen width.
                                param = con.HostParameterSet.GetParameter(lNewIdOutput);
                                if (param.BaseType != btype)
                                {
                                    con.HostParameterSet.RemoveParameter(lNewIdOutput);
                                    param = null;
                                }
                            }
                            if (param == null)
                            {
                                con.HostParameterSet.AddParameter(lNewIdOutput, strName, AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.Output, type);
                            }
                            else if (param.VisibleName != strName)
                            {
                                try
                                {
                                    IParameter3 paramex = param as IParameter3;
                                    IStringRef nameRef = ((IParameterSet2)con.HostParameterSet).StringTable.CreateStringRef(string.Empty, string.Empty, strName);
                                    paramex.SetName(nameRef);
                                }
                                catch { }
                            }
                            lNewIdOutput++;
                        }
                        // Remove possible other _output
                        while (con.HostParameterSet.Contains(lNewIdOutput))
                        {
                            con.HostParameterSet.RemoveParameter(lNewIdOutput);
                            lNewIdOutput++;
                        }
                    }
                    else
                    {
                        // A strobed connection with bUseOutputBit gets a single BIT output named
                        // Bit_Strobed_OutputBit at its first output ID. Any other case in this
                        // branch keeps no output channels.
                        if ((ConnectionConfig.Type == DeviceNetConnection.ConnectionType.STROBED) && ConnectionConfig.bUseOutputBit)
                        {
                            // Create the one Output-Bit Parameter
                            strName = "Bit_Strobed_OutputBit";

                            string type = "BIT";
                            param = null;
                            if (con.HostParameterSet.Contains(lNewIdOutput))
                            {
                                param = con.HostParameterSet.GetParameter(lNewIdOutput);
                                if (param.BaseType != type)
                                {
                                    con.HostParameterSet.RemoveParameter(lNewIdOutput);
                                    param = null;
                                }
                            }
                            if (param == null)
                            {
                                // Created with the std: prefix, while a kept parameter is compared
                                // against plain BIT.
                                con.HostParameterSet.AddParameter(lNewIdOutput, strName, AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.Output, "std:" + type);
                            }
                            else if (param.VisibleName != strName)
                            {
                                try
                                {
                                    IParameter3 paramex = param as IParameter3;
                                    IStringRef nameRef = ((IParameterSet2)con.HostParameterSet).StringTable.CreateStringRef(string.Empty, string.Empty, strName);
                                    paramex.SetName(nameRef);
                                }
                                catch { }
                            }
                            lNewIdOutput++;
                        }
                        // Remove possible other _output
                        while (con.HostParameterSet.Contains(lNewIdOutput))
                        {
                            // Removes everything after the strobe bit, or all outputs of this
                            // connection when none was created.
                            con.HostParameterSet.RemoveParameter(lNewIdOutput);
                            lNewIdOutput++;
                        }
                    }
                    
                }
                catch { }
            }
            // Remove the inputs of all following, no longer existing connections
            lNewIdInput = 0x10080000 + (0x01000000 * i) ;
            // After the loop, i equals the list count, so cleanup starts at the first unused
            // connection index. The walk goes on through later indices while each block's first ID
            // exists, so a block whose first channel is missing stops it.
            while (con.HostParameterSet.Contains(lNewIdInput))
            {
                while (con.HostParameterSet.Contains(lNewIdInput))
                {
                    con.HostParameterSet.RemoveParameter(lNewIdInput);
                    lNewIdInput++;
                }
                lNewIdInput += 0x01000000;
                // Jumps to the next block start. After removing up to 0x12080002, the ID
                // 0x12080003 plus 0x1000000 is 0x13080003, and masking with 0xffff0000 gives
                // 0x13080000.
                lNewIdInput = lNewIdInput & 0xffff0000;
            }
            // Remove the outputs of all following, no longer existing connections
            lNewIdOutput = 0x10100000 + (0x01000000 * i) ;
            // Same walk for output blocks, starting at 0x10100000 plus 0x1000000 per index.
            while (con.HostParameterSet.Contains(lNewIdOutput))
            {
                while (con.HostParameterSet.Contains(lNewIdOutput))
                {
                    con.HostParameterSet.RemoveParameter(lNewIdOutput);
                    lNewIdOutput++;
                }
                lNewIdOutput += 0x01000000;
                lNewIdOutput = lNewIdOutput & 0xffff0000;
            }

        }

        private void SetParameterDefault(AssemblyParameter param, int iBitOffset)
        {
            // Writes the parameter's signed default into byDefData at iBitOffset, using its
            // AssemblyBitSize. The constructor calls this once per assembly parameter, after
            // allocating byDefData.
            PrmDataUtil.SetLongValue(byDefData,
                iBitOffset,
                param.DefaultSignedValue,
                param.AssemblyBitSize);
        }
        #endregion
    }
}
