/*
 * Parses an EDS file, a bracket-sectioned text of key = value; entries, into an in-memory model
 * and offers lookups over it. A constructor opens the file either from a local path or from a
 * device's repository file reference. ReadAllObjects then runs Load to fill _iniFile and reads the
 * classification, parameters, groups and assemblies in that order. The classification decides
 * which sections are built: IOInfoSection and the ParamClass value for DeviceNet, or DeviceSection
 * and ConnectionManagerSection for EtherNet/IP. Each nested section keeps the outer object and
 * reads _iniFile in its constructor. The Get and TryParse helpers resolve parameter and assembly
 * names to objects and sizes, and the Get...Content methods write sections back as EDS text.
 */
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using PELTELOR.ElreVia.DeviceObject;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    /// <summary>
    /// An instance is filled entirely by its constructor. When the file cannot be opened, nothing
    /// is parsed: _iniFile, Device, ConnectionManager and IOInfo stay null, the collections stay
    /// empty and HasEDSFile returns false. Check HasEDSFile before using the sections.
    /// </summary>
    public class CIPEDSFile
    {
        /// <summary>
        /// Stream of the reopened EDS File
        /// </summary>
        private System.IO.Stream _stream;

        /// <summary>
        /// Indicates if the EDS File could not be read
        /// </summary>
        private bool _bFileMissing = false;

        /// <summary>
        /// Ini file representation of the Eds file
        /// </summary>
        public PELTELOR.ElreVia.IniFiles.IniFile _iniFile;

        #region ConnectionManager

        /// <summary>
        /// Connection manager section of the eds file
        /// </summary>
        public ConnectionManagerSection ConnectionManager { get; private set; }
        /// <summary>
        /// Class representation of the connection manager section of the eds file
        /// </summary>
        public class ConnectionManagerSection
        {
            /// <summary>
            /// Back-reference to the owning file; it gives access to the parsed _iniFile and is
            /// passed to each connection parser.
            /// </summary>
            private CIPEDSFile _EDSFile;

            /// <summary>
            /// Available connections
            /// </summary>
            public List<EthernetIPConnection> Connections { get; set; } = new List<EthernetIPConnection>();
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="EDSFile"></param>
            public ConnectionManagerSection(CIPEDSFile EDSFile)
            {
                // Reading happens in the constructor, so the owner must have loaded _iniFile
                // first. ReadAllObjects creates this section only after Load and after the
                // parameter and assembly passes.
                _EDSFile = EDSFile;
                ReadConnectionManagerSection();
            }

            /// <summary>
            /// Keeps only entries whose key starts with the lowercase text "connection" (a
            /// case-sensitive test) and whose value ParseConnectionLine accepts. Rejected lines are
            /// dropped, so list positions can differ from the numbers in the keys: if connection2
            /// fails, the entry from connection3 lands at index 1.
            /// </summary>
            private void ReadConnectionManagerSection()
            {
                // Find returns null when the file has no such section, and Connections then stays
                // empty.
                IniFiles.IniSection section = _EDSFile._iniFile.Find("Connection Manager");
                if (section != null)
                {
                    for (int i = 0; i < section.GetCount(); i++)
                    {
                        // Section entries are addressed from 1, hence i + 1 in a zero-based loop
                        // over GetCount() entries.
                        IniFiles.IniSectionEntry entry = section.GetSectionEntry(i + 1);
                        if (entry.GetKey().StartsWith("connection"))
                        {
                            EthernetIPConnection connection = new EthernetIPConnection();
                            if (connection.ParseConnectionLine(entry.GetValue(), _EDSFile))
                            {
                                Connections.Add(connection);
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Writes the two object header lines, then each connection. Each connection gets its
            /// list position plus 1 as its number, so the third list entry gets 3 whatever number
            /// its source key had.
            /// </summary>
            internal string GetSectionContent()
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Object_Name = \"Connection Manager Object\";");
                sb.AppendLine("Object_Class_Code = 0x06;");
                for (int i = 0; i < Connections.Count; i++)
                {
                    Connections[i].GetEdsContent((uint)(i + 1), sb);
                }
                return sb.ToString();
            }
        }
        #endregion

        #region IOInfo Section

        /// <summary>
        /// IO Info section (DeviceNet)
        /// </summary>
        public IOInfoSection IOInfo { get; private set; }
        /// <summary>
        /// Class representation of the IOInfo Section in th eds file
        /// </summary>
        public class IOInfoSection
        {
            /// <summary>
            /// Outer file, used to reach _iniFile and handed to each I/O entry parser.
            /// </summary>
            private CIPEDSFile _EDSFile;
            /// <summary>
            /// Bitmask taken from the Default key. aDefaultConnections reads bit 0x1 as polled, 0x2
            /// as strobed, 0x4 as COS and 0x8 as cyclic.
            /// </summary>
            private ushort uiDefaultConnections = 0;
            /// <summary>
            /// Union of the connection types for which a connection line was parsed; it starts with
            /// no bits set.
            /// </summary>
            private DeviceNet.DeviceNetConnection.ConnectionType eSupportedConnectionTypes = 0;

            /// <summary>
            /// Inputs and outputs in file order. The same objects are also indexed by their key
            /// number in the hashtables below.
            /// </summary>
            List<DeviceNet.DeviceNetIOEntry> _InputList = new List<DeviceNet.DeviceNetIOEntry>();
            List<DeviceNet.DeviceNetIOEntry> _OuputList = new List<DeviceNet.DeviceNetIOEntry>();

            /// <summary>
            /// Keyed by the boxed uint number taken from the Input or Output key, so lookups must
            /// also use a uint.
            /// </summary>
            Hashtable _htInputEntries = new Hashtable();
            Hashtable _htOutputEntries = new Hashtable();
            /// <summary>
            /// Keyed by ConnectionType. It holds at most one connection per type: the first one
            /// that parsed successfully.
            /// </summary>
            Hashtable _htConnections = new Hashtable();

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="EDSFile"></param>
            public IOInfoSection(CIPEDSFile EDSFile)
            {
                _EDSFile = EDSFile;
                // Parses at once, so the outer file's _iniFile must already be loaded.
                ReadIOInfoSection();
            }

            /// <summary>
            /// Makes two passes over the IO_Info entries. The first stores numbered Input and
            /// Output entries and the Default mask. The second parses the four connection kinds and
            /// passes this section to ParseConnectionLine, so the input and output tables are
            /// complete by then whatever the order of keys in the file.
            /// </summary>
            private void ReadIOInfoSection()
            {
                IniFiles.IniSection section = _EDSFile._iniFile.Find("IO_Info");
                if (section != null)
                {
                    for (int i = 0; i < section.GetCount(); i++)
                    {
                        IniFiles.IniSectionEntry entry = section.GetSectionEntry(i + 1);
                        string stKey = entry.GetKey();
                        // Keys are compared in lowercase here, so Input1, INPUT1 and input1 are
                        // treated alike.
                        if (stKey.ToLowerInvariant().StartsWith("input"))
                        {
                            uint uiInputKey = 0;
                            // The number is what remains after removing "input": "Input12" becomes
                            // "12" and is stored under 12. A key like "InputX" fails to parse and
                            // is skipped. A repeated number makes Hashtable.Add throw, and the
                            // exception leaves the constructor.
                            if (uint.TryParse(stKey.ToLowerInvariant().Trim().Replace("input", ""), out uiInputKey))
                            {
                                DeviceNet.DeviceNetIOEntry inputEntry = new DeviceNet.DeviceNetIOEntry();
                                // Only entries whose value ParseIOEntryLine accepts are kept, in
                                // both the table and the list.
                                if (inputEntry.ParseIOEntryLine(entry.GetValue(), _EDSFile))
                                {
                                    _htInputEntries.Add(uiInputKey, inputEntry);
                                    _InputList.Add(inputEntry);
                                }
                            }
                        }
                        else if (stKey.ToLowerInvariant().StartsWith("output"))
                        {
                            uint uiOutputKey = 0;
                            // Numbered the same way as inputs: "Output3" is stored under 3.
                            if (uint.TryParse(stKey.ToLowerInvariant().Trim().Replace("output", ""), out uiOutputKey))
                            {
                                DeviceNet.DeviceNetIOEntry outputEntry = new DeviceNet.DeviceNetIOEntry();
                                if (outputEntry.ParseIOEntryLine(entry.GetValue(), _EDSFile))
                                {
                                    _htOutputEntries.Add(uiOutputKey, outputEntry);
                                    _OuputList.Add(outputEntry);
                                }
                            }
                        }
                        else if (stKey.ToLowerInvariant().Equals("default"))
                        {
                            // Default accepts hex with a 0x prefix, or decimal. "0x0B" becomes
                            // "0b", which parses as hex 11, i.e. bits 0x1, 0x2 and 0x8 (polled,
                            // strobed, cyclic).
                            string stDefault = entry.GetValue().Trim().ToLowerInvariant();
                            System.Globalization.NumberStyles style;
                            if (stDefault.StartsWith("0x"))
                            {
                                style = System.Globalization.NumberStyles.HexNumber;
                                // NumberStyles.HexNumber does not accept the 0x prefix, so it is
                                // removed before parsing.
                                stDefault = stDefault.Replace("0x", "");
                            }
                            else
                            {
                                style = System.Globalization.NumberStyles.Integer;
                            }
                            // If parsing fails, TryParse leaves 0, so no connection is marked as
                            // default.
                            ushort.TryParse(stDefault, style, null, out uiDefaultConnections);
                        }
                    }

                    // This second pass runs only after every Input and Output entry is stored.
                    for (int i = 0; i < section.GetCount(); i++)
                    {
                        IniFiles.IniSectionEntry entry = section.GetSectionEntry(i + 1);
                        string stKey = entry.GetKey();
                        // Each of the four keys maps to one ConnectionType. Type is set only after
                        // a successful parse. Only the first successful line per type is stored
                        // and added to the supported mask; later lines of the same type are parsed
                        // but discarded.
                        if (stKey.ToLowerInvariant().Equals("pollinfo"))
                        {
                            DeviceNet.DeviceNetConnection connection = new DeviceNet.DeviceNetConnection();
                            if (connection.ParseConnectionLine(entry.GetValue(), this))
                            {
                                connection.Type = DeviceNet.DeviceNetConnection.ConnectionType.POLLED;
                                // This check keeps Hashtable.Add from throwing on a second
                                // connection of the same type.
                                if (!_htConnections.ContainsKey(DeviceNet.DeviceNetConnection.ConnectionType.POLLED))
                                {
                                    eSupportedConnectionTypes |= DeviceNet.DeviceNetConnection.ConnectionType.POLLED;
                                    _htConnections.Add(DeviceNet.DeviceNetConnection.ConnectionType.POLLED, connection);
                                }
                            }
                        }
                        else if (stKey.ToLowerInvariant().Equals("strobeinfo"))
                        {
                            DeviceNet.DeviceNetConnection connection = new DeviceNet.DeviceNetConnection();
                            if (connection.ParseConnectionLine(entry.GetValue(), this))
                            {
                                connection.Type = DeviceNet.DeviceNetConnection.ConnectionType.STROBED;
                                if (!_htConnections.ContainsKey(DeviceNet.DeviceNetConnection.ConnectionType.STROBED))
                                {
                                    eSupportedConnectionTypes |= DeviceNet.DeviceNetConnection.ConnectionType.STROBED;
                                    _htConnections.Add(DeviceNet.DeviceNetConnection.ConnectionType.STROBED, connection);
                                }
                            }
                        }
                        else if (stKey.ToLowerInvariant().Equals("cosinfo"))
                        {
                            DeviceNet.DeviceNetConnection connection = new DeviceNet.DeviceNetConnection();
                            if (connection.ParseConnectionLine(entry.GetValue(), this))
                            {
                                connection.Type = DeviceNet.DeviceNetConnection.ConnectionType.COS;
                                if (!_htConnections.ContainsKey(DeviceNet.DeviceNetConnection.ConnectionType.COS))
                                {
                                    eSupportedConnectionTypes |= DeviceNet.DeviceNetConnection.ConnectionType.COS;
                                    _htConnections.Add(DeviceNet.DeviceNetConnection.ConnectionType.COS, connection);
                                }
                            }
                        }
                        else if (stKey.ToLowerInvariant().Equals("cyclicinfo"))
                        {
                            DeviceNet.DeviceNetConnection connection = new DeviceNet.DeviceNetConnection();
                            if (connection.ParseConnectionLine(entry.GetValue(), this))
                            {
                                connection.Type = DeviceNet.DeviceNetConnection.ConnectionType.CYCLIC;
                                if (!_htConnections.ContainsKey(DeviceNet.DeviceNetConnection.ConnectionType.CYCLIC))
                                {
                                    eSupportedConnectionTypes |= DeviceNet.DeviceNetConnection.ConnectionType.CYCLIC;
                                    _htConnections.Add(DeviceNet.DeviceNetConnection.ConnectionType.CYCLIC, connection);
                                }
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Indicates the supported connection Types
            /// Bitfield
            /// </summary>
            public DeviceNet.DeviceNetConnection.ConnectionType SupportedConnectionTypes
            {
                get
                {
                    // Bits set here come only from connection lines that parsed, not from the
                    // Default mask.
                    return eSupportedConnectionTypes;
                }
            }
            /// <summary>
            /// Indicates the defaults connections
            /// </summary>
            public List<DeviceNet.DeviceNetConnection> aDefaultConnections
            {
                get
                {
                    // Builds a new list on each call, in the fixed order polled, strobed, COS,
                    // cyclic. A bit in the Default mask counts only if a connection of that type
                    // was parsed: Default 0x5 with only a polled line yields just the polled
                    // connection.
                    List<DeviceNet.DeviceNetConnection> list = new List<DeviceNet.DeviceNetConnection>();
                    if ((uiDefaultConnections & 0x1) > 0 && _htConnections.ContainsKey(DeviceNet.DeviceNetConnection.ConnectionType.POLLED))
                    {
                        list.Add((DeviceNet.DeviceNetConnection)_htConnections[DeviceNet.DeviceNetConnection.ConnectionType.POLLED]);
                    }
                    if ((uiDefaultConnections & 0x2) > 0 && _htConnections.ContainsKey(DeviceNet.DeviceNetConnection.ConnectionType.STROBED))
                    {
                        list.Add((DeviceNet.DeviceNetConnection)_htConnections[DeviceNet.DeviceNetConnection.ConnectionType.STROBED]);
                    }
                    if ((uiDefaultConnections & 0x4) > 0 && _htConnections.ContainsKey(DeviceNet.DeviceNetConnection.ConnectionType.COS))
                    {
                        list.Add((DeviceNet.DeviceNetConnection)_htConnections[DeviceNet.DeviceNetConnection.ConnectionType.COS]);
                    }
                    if ((uiDefaultConnections & 0x8) > 0 && _htConnections.ContainsKey(DeviceNet.DeviceNetConnection.ConnectionType.CYCLIC))
                    {
                        list.Add((DeviceNet.DeviceNetConnection)_htConnections[DeviceNet.DeviceNetConnection.ConnectionType.CYCLIC]);
                    }
                    return list;
                }
            }
            /// <summary>
            /// Get Connection by ConnectionType e.g. POLLED or STROBED
            /// </summary>
            /// <param name="eType"></param>
            /// <returns>DeviceNetConnection if the type was found. Otherwise it returns null</returns>
            public DeviceNet.DeviceNetConnection GetConnectionByType(DeviceNet.DeviceNetConnection.ConnectionType eType)
            {
                // Lookup is by exact key, so a combined flag value such as POLLED | COS matches no
                // entry and returns null.
                if (_htConnections.ContainsKey(eType))
                    return (DeviceNet.DeviceNetConnection)_htConnections[eType];
                else
                    return null;
            }
            /// <summary>
            /// List of Input Entries
            /// </summary>
            public List<DeviceNet.DeviceNetIOEntry> InputList
            {
                // Returns the live list held by this section, so changes a caller makes are seen
                // by every other user.
                get { return _InputList; }
            }
            /// <summary>
            /// List of Output Entries
            /// </summary>
            public List<DeviceNet.DeviceNetIOEntry> OutputList
            {
                get { return _OuputList; }
            }
            /// <summary>
            /// Get InputIO Entry by Key
            /// </summary>
            /// <param name="uiId">Key</param>
            /// <returns>DeviceNetIOEntry if the key exists otherwise null</returns>
            public DeviceNet.DeviceNetIOEntry GetInputByKey(uint uiId)
            {
                // The Hashtable indexer returns null for a missing key, and the cast passes that
                // null through.
                return (DeviceNet.DeviceNetIOEntry)_htInputEntries[uiId];
            }
            /// <summary>
            /// Get Input by Compatibility mask
            /// </summary>
            /// <param name="eType"></param>
            /// <returns>empty list if the connection type cannot be found. Otherwise a list of DeviceNetIOEntries</returns>
            public List<DeviceNet.DeviceNetIOEntry> GetInputsByCompatibilityMask(DeviceNet.DeviceNetConnection.ConnectionType eType)
            {
                List<DeviceNet.DeviceNetIOEntry> aIOEntries = new List<DeviceNet.DeviceNetIOEntry>();
                foreach (DeviceNet.DeviceNetIOEntry entry in _InputList)
                {
                    // Keeps entries that share at least one bit with eType. Passing several types
                    // ORed together returns entries usable with any of them; passing 0 returns an
                    // empty list.
                    if ((entry.eCompatibilityField & eType) != 0)
                        aIOEntries.Add(entry);
                }
                return aIOEntries;
            }
            /// <summary>
            /// Get OutputIO Entry by Key
            /// </summary>
            /// <param name="uiId">Key</param>
            /// <returns>DeviceNetIOEntry if the key exists otherwise null</returns>
            public DeviceNet.DeviceNetIOEntry GetOutputByKey(uint uiId)
            {
                return (DeviceNet.DeviceNetIOEntry)_htOutputEntries[uiId];
            }
            /// <summary>
            /// Get Ouput by Compatibility mask
            /// </summary>
            /// <param name="eType"></param>
            /// <returns></returns>
            public List<DeviceNet.DeviceNetIOEntry> GetOutputsByCompatibilityMask(DeviceNet.DeviceNetConnection.ConnectionType eType)
            {
                List<DeviceNet.DeviceNetIOEntry> aIOEntries = new List<DeviceNet.DeviceNetIOEntry>();
                foreach (DeviceNet.DeviceNetIOEntry entry in _OuputList)
                {
                    if ((entry.eCompatibilityField & eType) != 0)
                        aIOEntries.Add(entry);
                }
                return aIOEntries;
            }
        }
        #endregion

        /// <summary>
        /// Assembly objects
        /// <para> Key: assembly + id e.g: Assem10 </para>
        /// </summary>
        public Dictionary<string, CIPAssembly> Assemblies { get; set; } = new Dictionary<string, CIPAssembly>();
        /// <summary>
        /// Parameters in the eds file
        /// <para> Key: param + id e.g: Param23</para>
        /// </summary>
        public Dictionary<string, CIPParameter> Parameters { get; set; } = new Dictionary<string, CIPParameter>();
        /// <summary>
        /// Parameter groups
        /// </summary>
        public List<CIPParameterGroup> ParamGroups { get; set; } = new List<CIPParameterGroup>();

        /// <summary>
        /// Instance number of the configuration assembly, from ParamClass/CfgAssembly; 0 means
        /// none. It is set only for DeviceNet files.
        /// </summary>
        private uint uiCfgAssembly = 0;

        /// <summary>
        /// Selects which sections ReadAllObjects builds. ReadDeviceClassificationSection sets it
        /// before any of those sections is read.
        /// </summary>
        private bool _bIsDeviceNet = false;

        /// <summary>
        /// Constructor using a file on the local disk
        /// </summary>
        /// <param name="FilePath">File to the local eds file</param>
        public CIPEDSFile(string FilePath)
        {
            // ReadAllObjects must follow OpenEdsFile because it reads from the _stream that
            // OpenEdsFile sets, and it closes that stream when done.
            OpenEdsFile(FilePath);
            ReadAllObjects();
        }
        /// <summary>
        /// Constructor for reading EDS-Files from Repository
        /// </summary>
        /// <param name="con"></param>
        /// <param name="fileKey"></param>
        public CIPEDSFile(IConnector con, string fileKey) 
        {
            // Same sequence as the path constructor, but the stream comes from a file attached to
            // the connector's device object, looked up by fileKey.
            OpenEdsFile(con, fileKey);
            ReadAllObjects();
        }
        /// <summary>
        /// Indicates if the EDS file exists
        /// </summary>
        public bool HasEDSFile 
        {
            get
            {
                // Reflects only whether the stream could be opened. A file that opens but has
                // missing or malformed sections still reports true.
                return !_bFileMissing;
            }
        }
        /// <summary>
        /// Get the file path to the eds file
        /// </summary>
        public string FilePath { get; private set; }

        private void OpenEdsFile(string FilePath)
        {
            // Starts as missing and is cleared only after the stream opens. A path that does not
            // exist is not reported; only a failure while opening shows an error message.
            _bFileMissing = true;
            if (PELTELOR.ElreVia.Utilities.AuthFile.Exists(FilePath))
            {
                try
                {
                    _stream = new PELTELOR.ElreVia.Utilities.AuthFileStream(FilePath, System.IO.FileMode.Open);
                    // FilePath is set only on success, so it stays null when the file could not be
                    // opened.
                    this.FilePath = FilePath;
                    _bFileMissing = false;
                }
                catch
                {
                    APEnvironment.MessageService.Error(Strings.EDSFileNotFound, Strings.keyEDSFileNotFound, null);
                }
            }
        }
        private void OpenEdsFile(IConnector con, string fileKey)
        {
            // Missing until the stream opens. A null connector, device object or device info
            // leaves the file missing without a message, as does an attachment that is not an
            // IRepositoryFileReference2.
            _bFileMissing = true;
            IDeviceObject DeviceObj = con?.GetDeviceObject();
            if (DeviceObj != null && DeviceObj.DeviceInfo != null)
            {
                // The as cast gives null for any other reference type, which the check below
                // treats as no file.
                IRepositoryFileReference2 epsFile = DeviceObj.DeviceInfo.AdditionalFiles[fileKey] as IRepositoryFileReference2;
                if (epsFile != null)
                {
                    try
                    {
                        // The existence check is inside the try, so an exception from it is
                        // reported the same way as a failed open.
                        if (PELTELOR.ElreVia.Utilities.AuthFile.Exists(epsFile.GetFilePath))
                        {
                            // The stream comes from the repository reference, while FilePath
                            // records the reference's file path.
                            _stream = epsFile.OpenFileStream();
                            FilePath = epsFile.GetFilePath;
                            _bFileMissing = false;
                        }
                    }
                    catch
                    {
                        APEnvironment.MessageService.Error(Strings.EDSFileNotFound, Strings.keyEDSFileNotFound, null);
                    }
                }
            }
        }

        /// <summary>
        /// Clears the field so the instance keeps no stream after parsing. It runs in
        /// ReadAllObjects' finally block whether or not parsing succeeded.
        /// </summary>
        private void CloseEdsFile()
        {
            if (_stream != null)
            {
                _stream.Close();
                _stream = null;
            }
        }

        /// <summary>
        /// Builds _iniFile from the EDS text line by line. Each line is trimmed. A line starting
        /// with [ opens a new section. Lines before the first section, blank lines and lines
        /// starting with $ are ignored. An entry runs from its key up to the terminating semicolon,
        /// on one line or across several. Lines without = that do not continue an entry are
        /// dropped.
        /// </summary>
        private void Load(System.IO.StreamReader sr)
        {
            string stLine = null;
            int iPos;
            IniFiles.IniSection section = null;
            bool bMultiLineValue = false;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            while ((stLine = sr.ReadLine()) != null)
            {
                stLine = stLine.Trim();
                if (stLine.StartsWith("["))
                {
                    // A new section header ends any entry still being collected.
                    bMultiLineValue = false;
                    int pos2 = stLine.IndexOf(']');
                    if (pos2 == -1)
                    {
                        pos2 = stLine.Length;
                    }
                    section = new IniFiles.IniSection();
                    // The name is the text between [ and ]: "[Params]" gives Params. Anything
                    // after ] on the line is dropped; without ], the name runs to the line end.
                    section.SetSectionName(stLine.Substring(1, pos2 - 1));
                    _iniFile.AddSection(section);
                }
                else if (section != null && !stLine.StartsWith("$") && stLine != string.Empty)
                {
                    if (!bMultiLineValue)
                    {
                        // Single-line entry: the key is the text before the first =, and the value
                        // is the text between = and the first ;. For "MajRev = 2;" the key is
                        // "MajRev " and the value " 2"; neither is trimmed here.
                        iPos = stLine.IndexOf('=');
                        if (iPos != -1)
                        {
                            // The first ; on the line ends the value, so text after it, such as a
                            // trailing $ comment, is ignored.
                            int iScolonindex = stLine.IndexOf(';');
                            if (iScolonindex != -1)
                            {
                                string stValue = stLine.Substring(iPos + 1, iScolonindex - iPos - 1);
                                section.AddSectionEntry(stLine.Substring(0, iPos), stValue);
                                continue;
                            }
                            // This line has no semicolon, so the entry continues on the following
                            // lines.
                            bMultiLineValue = true;
                            // If a $ comment follows the start of the entry, only the text before
                            // it is kept.
                            iPos = stLine.IndexOf('$');
                            if (iPos != -1)
                            {
                                sb.Append(stLine.Substring(0, iPos));
                                continue;
                            }
                            // Starts a fresh buffer with the whole line.
                            sb.Clear();
                            sb.Append(stLine);
                        }

                    }
                    else
                    {
                        // Continuation line: a trailing $ comment is cut off, and the rest is
                        // appended directly, with no separator between lines.
                        iPos = stLine.IndexOf('$');
                        if (iPos != -1)
                        {
                            stLine = stLine.Substring(0, iPos).Trim();
                        }
                        sb.Append(stLine);
                        // A line ending in ; completes the entry. The joined text is split at its
                        // first = and last ;. For example, "Param1 =" followed by "0,," and "1;"
                        // gives key "Param1 " and value "0,,1".
                        if (stLine.EndsWith(";"))
                        {
                            string stMultiLineValue = sb.ToString();
                            iPos = stMultiLineValue.IndexOf('=');
                            int iScolonIndex = stMultiLineValue.LastIndexOf(';');
                            string stValue = stMultiLineValue.Substring(iPos + 1, iScolonIndex - iPos - 1);
                            section.AddSectionEntry(stMultiLineValue.Substring(0, iPos), stValue);
                            sb.Clear();
                            bMultiLineValue = false;
                        }
                    }
                }
            }
        }

        private void ReadAllObjects()
        {
            // Order matters here. The classification sets _bIsDeviceNet before the branch below.
            // Parameters are read before assemblies, which receive this instance while parsing, so
            // any parameter lookup made through it already sees the full table. The nested
            // sections come last because their constructors read the loaded _iniFile.
            try
            {
                if (_stream != null)
                {
                    _iniFile = new IniFiles.IniFile();
                    // Encoding.Default is used unless a byte order mark is found, since detection
                    // is enabled. Disposing the reader also disposes _stream.
                    using (System.IO.StreamReader sr = new System.IO.StreamReader(_stream, Encoding.Default, true))
                    {

                        Load(sr);
                        ReadDeviceClassificationSection();
                        ReadParameterSection();
                        ReadParameterGroupSection();
                        ReadAssemblySection();
                        // Only one branch runs: either IOInfo, or Device and ConnectionManager, is
                        // built, and the other stays null.
                        if (_bIsDeviceNet)
                        {
                            //DeviceNet
                            IOInfo = new IOInfoSection(this);
                            ReadParamClassSection();
                        }
                        else
                        {
                            //EtherNetIP
                            Device = new DeviceSection(this);
                            ConnectionManager = new CIPEDSFile.ConnectionManagerSection(this);
                        }
                    }
                }
            }
            finally
            {
                // Runs even if parsing throws; the exception still leaves the constructor.
                CloseEdsFile();
            }
        }

        /// <summary>
        /// Decides the protocol from the entries of Device Classification, in file order. A value
        /// containing "ethernetip" ends the search as EtherNet/IP. A value containing "devicenet"
        /// sets DeviceNet but the scan goes on, so Class1 = DeviceNet followed by Class2 =
        /// EtherNetIP ends as EtherNet/IP.
        /// </summary>
        private void ReadDeviceClassificationSection()
        {
            //Lookup for ethernetIP or device net
            IniFiles.IniSection section = _iniFile.Find("Device Classification");
            if (section != null)
            {
                for (int i = 0; i < section.GetCount(); i++)
                {
                    // Only values are examined; the key names in this section play no part.
                    string stClassification = section.GetSectionEntry(i + 1).GetValue().ToLowerInvariant();
                    if (stClassification.Contains("ethernetip"))
                    {
                        _bIsDeviceNet = false;
                        return;
                    }
                    else if (stClassification.Contains("devicenet"))
                    {
                        _bIsDeviceNet = true;
                    }
                }
            }
            /*Not all Devices have the Device Classificaiton Section. As a precaution we also search for the
             *Existence of important sections in the eds file to infer the fieldbus protocol*/
            if (!_bIsDeviceNet && _iniFile.Find("IO_Info") != null)
            {
                // Fallback for files without a DeviceNet classification: an IO_Info section marks
                // the file as DeviceNet. The early return above skips this step, so an EtherNetIP
                // classification is never overridden.
                _bIsDeviceNet = true;
            }
        }

        /// <summary>
        /// Keeps, in file order, each entry under groups whose key starts with "group" and whose
        /// value ParseGroupLine accepts.
        /// </summary>
        private void ReadParameterGroupSection()
        {
            IniFiles.IniSection section = _iniFile.Find("groups");
            if (section != null)
            {
                for (int i = 0; i < section.GetCount(); i++)
                {
                    IniFiles.IniSectionEntry entry = section.GetSectionEntry(i + 1);
                    if (entry.GetKey().StartsWith("group"))
                    {
                        CIPParameterGroup paramGroup = new CIPParameterGroup();
                        if (paramGroup.ParseGroupLine(entry.GetValue()))
                        {
                            ParamGroups.Add(paramGroup);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each key TryParseParameterKey accepts, this collects any companion enum and fixed
        /// entries with the same suffix before parsing the parameter line itself. A later entry
        /// with the same key replaces an earlier one.
        /// </summary>
        private void ReadParameterSection()
        {
            IniFiles.IniSection section = _iniFile.Find("params");
            if (section != null)
            {
                for (int i = 0; i < section.GetCount(); i++)
                {
                    IniFiles.IniSectionEntry entry = section.GetSectionEntry(i + 1);
                    string stKey = entry.GetKey();
                    uint uiPostFix;
                    ParameterType type;
                    if (CIPParameter.TryParseParameterKey(stKey, out uiPostFix, out type))
                    {
                        // The suffix is the key after its first five characters: for "param23" the
                        // lookups are "enum23" and "fixed23".
                        CIPParameter param = new CIPParameter();
                        //Check for Enumeration
                        IniFiles.IniSectionEntry eEntry = section.GetSectionEntry("enum" + stKey.Substring(5));
                        if (eEntry != null)
                            param.ParseEnumLine(eEntry.GetValue());
                        //Check for FixedNumerical value
                        IniFiles.IniSectionEntry fEntry = section.GetSectionEntry("fixed" + stKey.Substring(5));
                        if (fEntry != null)
                            param.ParseFixedLine(fEntry.GetValue());
                        //Parse Key
                        param.ParseParamLine(stKey, entry.GetValue());
                        // Stored under the key as read. GetParam looks up the lowercased name, so
                        // it finds only keys stored in lowercase.
                        this.Parameters[stKey] = param;
                    }
                }
            }
        }

        /// <summary>
        /// Prepare section in eds file format
        /// </summary>
        /// <returns></returns>
        public string GetParameterSectionContent()
        {
            StringBuilder content = new StringBuilder();
            // Only parameters with an instance number are written, in ascending instance order
            // rather than dictionary order.
            foreach (CIPParameter param in Parameters.Values.Where(param => param.ParameterInstance != null).OrderBy(param => param.ParameterInstance))
            {
                param.GetEDSContent(content);
            }
            return content.ToString();
        }

        /// <summary>
        /// Prepare section in eds file format
        /// </summary>
        /// <returns></returns>
        public string GetAssemblySectionContent()
        {
            StringBuilder content = new StringBuilder();
            // Assemblies follow the same rule: those without an instance are left out, and the
            // rest are sorted by instance.
            var assems = Assemblies.Values.Where(assem => assem.AssemblyInstance != null).OrderBy(assem => assem.AssemblyInstance);
            content.AppendLine("Object_Name = \"Assembly Object\";");
            content.AppendLine("Object_Class_Code = 0x04;");
            foreach (CIPAssembly assembly in assems)
            {
                assembly.GetEDSContent(content);
            }
            return content.ToString();
        }

        /// <summary>
        /// First stores each assembly whose key TryParseAssemblyKey accepts and whose line
        /// ParseAssemblyLine accepts; a repeated key keeps the last. Then each assembly without
        /// AssemblyParameters resolves its member references. Those references can point to
        /// assemblies defined later in the file, because every line is stored by then. Assemblies
        /// that fail to resolve are dropped.
        /// </summary>
        private void ReadAssemblySection()
        {
            IniFiles.IniSection section = _iniFile.Find("Assembly");
            if (section != null)
            {
                for (int i = 0; i < section.GetCount(); i++)
                {
                    IniFiles.IniSectionEntry entry = section.GetSectionEntry(i + 1);
                    string stKey = entry.GetKey();
                    uint uiPostFix;
                    AssemblyType type;
                    if (CIPAssembly.TryParseAssemblyKey(stKey, out uiPostFix, out type))
                    {
                        CIPAssembly assembly = new CIPAssembly();
                        // ParseAssemblyLine receives this instance along with the key and value;
                        // rejected lines are not stored.
                        if (assembly.ParseAssemblyLine(stKey, entry.GetValue(), this))
                        {
                            Assemblies[stKey] = assembly;
                        }
                    }
                }

                //ModuleConfiguration
                List<string> removableAssems = new List<string>();
                // Keys are collected first and removed afterwards, because removing from a
                // Dictionary while enumerating it throws.
                foreach (var pair in Assemblies)
                {
                    if (pair.Value.AssemblyParameters == null)
                    {
                        // Assemblies that already have AssemblyParameters are kept as parsed,
                        // without this step.
                        if (!pair.Value.ResolveMemberReferences())
                        {
                            removableAssems.Add(pair.Key);
                        }
                    }
                }
                removableAssems.ForEach(assem => Assemblies.Remove(assem));
            }
        }

        /// <summary>
        /// Reads the first cfgassembly key in ParamClass and stops. "0x64" parses as hex 100 and
        /// "100" as decimal. A value that fails to parse leaves 0, which GetConfigAssembly treats
        /// as none.
        /// </summary>
        private void ReadParamClassSection()
        {
            IniFiles.IniSection section = _iniFile.Find("ParamClass");
            if (section != null)
            {
                for (int i = 0; i < section.GetCount(); i++)
                {
                    IniFiles.IniSectionEntry entry = section.GetSectionEntry(i + 1);
                    // The key is compared trimmed and lowercased, so CfgAssembly matches.
                    if (entry.GetKey().ToLowerInvariant().Trim().Equals("cfgassembly"))
                    {
                        System.Globalization.NumberStyles style = System.Globalization.NumberStyles.None;
                        string stAssemblyId = entry.GetValue().Trim().ToLowerInvariant();
                        if (stAssemblyId.StartsWith("0x"))
                        {
                            style = System.Globalization.NumberStyles.HexNumber;
                            //TryParse cannot handle 0x at beginning of the string therefore we need to remove this key prefix
                            stAssemblyId = stAssemblyId.Replace("0x", "");
                        }
                        else
                        {
                            style = System.Globalization.NumberStyles.Integer;
                        }
                        uint.TryParse(stAssemblyId, style, null, out uiCfgAssembly);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Devices Section
        /// </summary>
        public DeviceSection Device { get; private set; }

        /// <summary>
        /// DeviceSection
        /// </summary>
        public class DeviceSection
        {
            /// <summary>
            /// Outer file, used only to reach _iniFile.
            /// </summary>
            private CIPEDSFile _EDSFile;
            /// <summary>
            /// Consructor
            /// </summary>
            /// <param name="edsFile"></param>
            public DeviceSection(CIPEDSFile edsFile)
            {
                _EDSFile = edsFile;
                // Names start empty, so keys absent from the file give "" rather than null; the
                // numeric properties stay 0.
                VendorName = string.Empty;
                ProductName = string.Empty;
                ProductTypeName = string.Empty;
                ReadDeviceSection();
            }

            /// <summary>
            /// Keys are matched by case-sensitive prefix against lowercase text, so only entries
            /// stored with lowercase keys are recognised. Each match overwrites the property, so
            /// with repeated keys the last one wins.
            /// </summary>
            private void ReadDeviceSection()
            {
                IniFiles.IniSection section = _EDSFile._iniFile.Find("Device");
                if (section != null)
                {
                    for (int i = 0; i < section.GetCount(); i++)
                    {
                        IniFiles.IniSectionEntry entry = section.GetSectionEntry(i + 1);
                        string stKey = entry.GetKey();
                        if (stKey.StartsWith("vendcode"))
                        {
                            VendorCode = (ushort)entry.GetValueInt();
                        }
                        else if (stKey.StartsWith("vendname"))
                        {
                            VendorName = entry.GetValue();
                            // Surrounding double quotes are stripped: the quoted value "Drive"
                            // becomes Drive.
                            VendorName = VendorName.Trim(new char[] { '\"' });
                        }
                        else if (stKey.StartsWith("prodtypestr"))
                        {
                            // prodtypestr must be tested before prodtype, since "prodtypestr" also
                            // starts with "prodtype"; reversing them would send the string entry
                            // to GetValueInt.
                            ProductTypeName = entry.GetValue();
                            ProductTypeName = ProductTypeName.Trim(new char[] { '\"' });
                        }
                        else if (stKey.StartsWith("prodtype"))
                        {
                            ProductType = (ushort)entry.GetValueInt();
                        }
                        else if (stKey.StartsWith("prodcode"))
                        {
                            ProductCode = (ushort)entry.GetValueInt();
                        }
                        else if (stKey.StartsWith("majrev"))
                        {
                            MajorRevision = (ushort)entry.GetValueInt();
                        }
                        else if (stKey.StartsWith("minrev"))
                        {
                            MinorRevision = (ushort)entry.GetValueInt();
                        }
                        else if (stKey.StartsWith("prodname"))
                        {
                            ProductName = entry.GetValue();
                            ProductName = ProductName.Trim(new char[] { '\"' });
                        }
                    }
                }
            }
            /// <summary>
            /// Vendor Code
            /// </summary>
            public ushort VendorCode { get; set; }

            /// <summary>
            /// Product Code
            /// </summary>
            public ushort ProductCode { get; set; }

            /// <summary>
            /// Product Type
            /// </summary>
            public ushort ProductType { get; set; }
            /// <summary>
            /// Major Revision
            /// </summary>
            public ushort MajorRevision { get; set; }
            /// <summary>
            /// Minor Revision
            /// </summary>
            public ushort MinorRevision { get; set; }
            /// <summary>
            /// Vendor Name
            /// </summary>
            public string VendorName { get; set; }

            /// <summary>
            /// Product Name
            /// </summary>
            public string ProductName { get; set; }

            /// <summary>
            /// Product Type Name
            /// </summary>
            public string ProductTypeName { get; set; }
        }
        /// <summary>
        /// Returns the assigned number of the next free parameter instance
        /// </summary>
        /// <returns></returns>
        public uint GetNextFreeParamInstanceNumber()
        {
            // Returns the largest existing instance plus one. Parameters without an instance are
            // ignored, and gaps are not reused. Instances 1, 2 and 7 give 8; no numbered
            // parameters give 1.
            uint maxNumber = 0;
            foreach (CIPParameter param in Parameters.Values)
            {
                if (param.ParameterInstance.HasValue)
                    maxNumber = Math.Max(param.ParameterInstance.Value, maxNumber);
            }
            return maxNumber + 1;
        }

        /// <summary>
        /// Returns null for null or empty input and for names that do not start with "param" after
        /// lowercasing. "Param5" is looked up as "param5".
        /// </summary>
        public CIPParameter GetParam(string stParam)
        {
            CIPParameter param = null;
            if (!string.IsNullOrEmpty(stParam))
            {
                string key = stParam.ToLowerInvariant();
                if (key.StartsWith("param"))
                    Parameters.TryGetValue(key, out param);
            }
            return param;
        }

        /// <summary>
        /// Maps each member number n to "param" + n, in MemberList order, and skips numbers with no
        /// parameter. A null group gives an empty list.
        /// </summary>
        public List<CIPParameter> GetParameterOfGroup(CIPParameterGroup ParamGroup)
        {
            List<CIPParameter> parameters = new List<CIPParameter>();
            if (ParamGroup != null)
            {
                foreach (uint ind in ParamGroup.MemberList)
                {
                    string key = "param" + ind.ToString();
                    CIPParameter param = GetParam(key);
                    if (param != null)
                    {
                        parameters.Add(param);
                    }
                }
            }
            return parameters;
        }

        /// <summary>
        /// param is always replaced by the lookup result, even when the default is not numeric, so
        /// callers can still use it. The default is read as a plain decimal: "0x10" fails, and
        /// TryParse then sets uiSize to 0.
        /// </summary>
        public bool GetParamDefaultSize(string stParam, ref uint uiSize, ref CIPParameter param)
        {
            param = GetParam(stParam);
            if (param != null)
            {
                if (uint.TryParse(param.stDefault, out uiSize))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Resolves which Assembly class should be used based on the nature of the module assemlby instance
        /// </summary>
        /// <param name="moduleAssem"></param>
        /// <returns></returns>
        public CIPAssembly ResolveModuleAssembly(CIPAssembly moduleAssem)
        {
            // Only proxy and proxied assemblies resolve; any other type, or one without an
            // instance, gives null. A proxied assembly is first mapped to the proxy assembly with
            // the same instance number. The result is the first plain Assem, in dictionary
            // enumeration order, whose member references include that proxy's key, or null if none
            // does.
            CIPAssembly resolvedAssem = null;
            if (moduleAssem.Type == AssemblyType.ProxiedAssem || moduleAssem.Type == AssemblyType.ProxyAssem)
            {
                if (moduleAssem.AssemblyInstance.HasValue)
                {
                    CIPAssembly proxyAssem = null;
                    if (moduleAssem.Type == AssemblyType.ProxyAssem)
                        proxyAssem = moduleAssem;
                    else
                        proxyAssem = GetAssembly(AssemblyType.ProxyAssem, moduleAssem.AssemblyInstance.Value);

                    if (proxyAssem == null)
                        return resolvedAssem;

                    foreach (var assem in this.Assemblies.Values)
                    {
                        if (assem.Type == AssemblyType.Assem)
                        {
                            if (assem.ContainsMemberReference(proxyAssem.AssemblyKey))
                            {
                                resolvedAssem = assem;
                                break;
                            }
                        }
                    }
                }
            }
            return resolvedAssem;
        }
        public ChannelType GetAssemblyChannelType(CIPAssembly assem)
        {
            // Checks connections in list order and returns at the first match. Within one
            // connection the consuming side is tested first, so an assembly that is both consumed
            // and produced there is reported as Input. ConnectionManager is only built for
            // EtherNet/IP files; for DeviceNet files it is null.
            if (assem != null && assem.AssemblyInstance != null)
            {
                foreach (EthernetIPConnection conn in ConnectionManager.Connections)
                {
                    if (conn.ConsumingAssembly?.AssemblyInstance == assem.AssemblyInstance)
                        return ChannelType.Input;
                    if (conn.ProducingAssembly?.AssemblyInstance == assem.AssemblyInstance)
                        return ChannelType.Output;
                }
            }
            return ChannelType.None;
        }
        public CIPAssembly GetAssembly(AssemblyType type, uint instance)
        {
            // The key is the type's keyword followed by the instance number, resolved by the
            // string overload.
            return GetAssembly(type.ToKeyWord() + instance);
        }
        /// <summary>
        /// Only names TryParseAssemblyKey accepts are looked up, in lowercase; unknown or malformed
        /// names give null.
        /// </summary>
        public CIPAssembly GetAssembly(string stAssembly)
        {
            CIPAssembly assembly = null;
            uint uiInstance;
            AssemblyType type;
            if (CIPAssembly.TryParseAssemblyKey(stAssembly, out uiInstance, out type))
                Assemblies.TryGetValue(stAssembly.ToLowerInvariant(), out assembly);
            return assembly;
        }

        public CIPAssembly GetConfigAssembly()
        {
            // The config number is set only from a DeviceNet ParamClass section, so EtherNet/IP
            // files always get null here.
            if (uiCfgAssembly != 0)
                return GetAssembly("Assem" + uiCfgAssembly);
            return null;
        }

        public bool GetAssemblyDataSize(string stAssembly, ref int size)
        {
            bool bRet = false;
            CIPAssembly assem = GetAssembly(stAssembly);
            if (assem != null)
            {
                // size is left unchanged when the assembly is not found.
                size = assem.Size;
                bRet = true;
            }
            return bRet;
        }
        /// <summary>
        /// For callers that do not need the parameter that was found.
        /// </summary>
        public bool TryParseValue(string stNumParam, System.Globalization.NumberStyles numberstyle, ref uint uiValue)
        {
            CIPParameter param = null;
            return TryParseValue(stNumParam, numberstyle, ref uiValue, ref param);
        }
        /// <summary>
        /// Resolves a field that may be a literal number or a reference. A literal that parses
        /// counts only if it is above 0, so "0" returns false. Otherwise the text is tried as an
        /// assembly name, giving its Size, and then as a parameter name, giving its decimal
        /// default. With HexNumber, "1F" yields 31; "Param4" with default 8 yields 8 and sets
        /// param. Empty input returns false.
        /// </summary>
        public bool TryParseValue(string stNumParam, System.Globalization.NumberStyles numberstyle, ref uint uiValue, ref CIPParameter param)
        {
            bool bRet = false;
            if (stNumParam != string.Empty)
            {
                // When parsing fails, TryParse has already set uiValue to 0 before the fallbacks
                // run.
                if (!uint.TryParse(stNumParam, numberstyle, null, out uiValue))
                {
                    int iTmpVal = 0;
                    //Assembly or Parameter with default value
                    if (GetAssemblyDataSize(stNumParam, ref iTmpVal))
                    {
                        uiValue = (uint)iTmpVal;
                        return true;
                    }
                    else if (GetParamDefaultSize(stNumParam, ref uiValue, ref param))
                    {
                        bRet = true;
                    }
                }
                else
                {
                    if (uiValue > 0)
                        bRet = true;
                }
            }
            return bRet;
        }
    }
}
