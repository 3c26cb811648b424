/*
 * Moves a device's user configuration entries between the connector's host parameter set and lists
 * of CIPParameter objects. Each entry i is spread over three host parameters at fixed bases plus
 * i: a structured settings parameter, a value parameter and a byte-array path parameter. All three
 * are grouped in one subsection of the "Device parameters" section, and a separate parameter holds
 * the entry count. Reading rebuilds the list from these parameters and fills in each entry from
 * the EDS parameter with the same link path. Saving rewrites the count, trims surplus entries and
 * recreates any parameter or subsection whose name, type or access no longer fits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.DeviceEditorCIP.Extensions;
using System.Windows.Forms;

namespace PELTELOR.ElreVia.DeviceEditorCIP
{
    public class CIPDeviceBase
    {
        /// <summary>
        /// Host parameter indices for the config entries. The count sits at the first index, and
        /// entry i uses the info, path and value parameters at the other three bases plus i. The
        /// bases are 0x1000 apart, so the three ranges stay apart only while i is below 0x1000
        /// (4096).
        /// </summary>
        private const long ConfigEntryCountIndex = 0x20000000;
        private const int ConfigInfoArrayIndex = 0x20000001;
        private const int ConfigPathIndex = 0x20001001;
        private const int ConfigEntryValueIndex = 0x20002001;

        protected IConnector _con;
        private bool _bGenericDevice;
        protected CIPEditorType _deviceType;
        public bool IsGenericDevice
        {
            get
            {
                return _bGenericDevice;
            }
        }
        public CIPEditorType DeviceType
        {
            get
            {
                return _deviceType;
            }
        }

        public CIPDeviceBase(IConnector con)
        {
            this._con = con;
            // Computed once, so a later change to the connector's EDS file does not update
            // IsGenericDevice.
            _bGenericDevice = !EDSHelper.HasEDSFile(con);
        }

        public CIPEDSFile EDSFile
        {
            // Each read calls EDSHelper.LoadEDSFile on the connector passed to the constructor, so
            // code in a loop makes that call on every pass.
            get { return EDSHelper.LoadEDSFile(this._con); }
        }

        /// <summary>
        /// Read user Parameteres from Config
        /// </summary>
        /// <param name="con"></param>
        /// <returns></returns>
        public List<CIPParameter> ReadAllUserParameterFromConfig(IConnector con, bool bLoadAll)
        {
            // Returns an empty list when con is null. An entry reaches the list only if its info
            // parameter exists and has sub-elements. Value and path parameters are optional and
            // leave defaults when absent. Read-only entries are kept only when bLoadAll is true.
            List<CIPParameter> configparamlist = new List<CIPParameter>();
            if (con != null)
            {
                string stValue;
                uint uiTemp = 0;
                configparamlist.Clear();
                if (con.HostParameterSet.Contains(ConfigEntryCountIndex))
                {
                    stValue = con.HostParameterSet.GetParameter(ConfigEntryCountIndex).Value;
                    // A missing count parameter or an unparsable value leaves uiTemp at 0
                    // (TryParse writes 0 on failure), so no entries are read.
                    UInt32.TryParse(stValue, out uiTemp);
                }
                // Indices run from 0 to count-1. An index whose info parameter is missing is
                // skipped, so the list can be shorter than the stored count.
                for (int i = 0; i < uiTemp; i++)
                {
                    CIPParameter configparam = new CIPParameter();
                    // Packed path that stays empty when this entry has no path parameter.
                    configparam.LinkPath = new EPath(EPath.EPathType.PACKED);
                    if (con.HostParameterSet.Contains((long)(ConfigEntryValueIndex + i)))
                    {
                        IParameter par = con.HostParameterSet.GetParameter((long)(ConfigEntryValueIndex + i));
                        if (par != null)
                        {
                            configparam.stValue = par.Value;
                            configparam.Datatype = par.GetTypeString().ParseCIPDataType();

                            // Read-only comes from the value parameter's access right. Only
                            // exactly Read counts; ReadWrite stays editable.
                            if (par.GetAccessRight(false) == AccessRight.Read) //readonly
                            {
                                configparam.IsReadOnly = true;
                            }
                        }
                    }
                    if (con.HostParameterSet.Contains((long)(ConfigPathIndex + i))) //Path
                    {
                        IParameter par = con.HostParameterSet.GetParameter((long)(ConfigPathIndex + i));
                        if (par != null)
                        {
                            configparam.LinkPath.SetEPath(par.Value, true);
                        }
                    }
                    if (con.HostParameterSet.Contains((long)(ConfigInfoArrayIndex + i))) //Element
                    {
                        IParameter par = con.HostParameterSet.GetParameter((long)(ConfigInfoArrayIndex + i));
                        if (par != null && par.HasSubElements)
                        {
                            if (par.SubElements.Contains("Size"))
                            {
                                stValue = par.SubElements["Size"].Value;
                                byte byTemp;
                                // Non-numeric values or values outside 0–255, e.g. "300", fail the
                                // byte parse and leave DataSize unchanged.
                                if (byte.TryParse(stValue, out byTemp))
                                {
                                    configparam.DataSize = byTemp;
                                }
                            }
                            if (par.SubElements.Contains("JumpToLine"))
                            {
                                stValue = par.SubElements["JumpToLine"].Value;
                                // Case-insensitive match on "true". The "True" written by
                                // bool.ToString in the save method reads back as true, while "1"
                                // reads as false.
                                configparam.bJumpLineWhenError = (string.Compare(stValue, "true", true) == 0) ? true : false;
                            }
                            if (par.SubElements.Contains("AbortIfError"))
                            {
                                stValue = par.SubElements["AbortIfError"].Value;
                                configparam.bAbortWhenError = (string.Compare(stValue, "true", true) == 0) ? true : false;
                            }
                            if (par.SubElements.Contains("Line"))
                            {
                                stValue = par.SubElements["Line"].Value;
                                UInt32.TryParse(stValue, out configparam.uiJumpLine);
                            }
                            // Name and comment come from the subsection holding the info
                            // parameter, which the save method creates from these two fields.
                            configparam.stComment = par.Section.Description;
                            configparam.stParameterName = par.Section.Name;
                            if (configparam.LinkPath != null)
                            {
                                // The EDS lookup by equal link path uses the EDS file of
                                // this._con, not of the con argument, and loads it again for each
                                // entry. A candidate with the same name wins; otherwise the first
                                // path match is used. With no match, the entry keeps only the host
                                // data.
                                IEnumerable<CIPParameter> equalpaths = EDSFile.Parameters.Values.Where(item => item.LinkPath != null && item.LinkPath.Equals((object)configparam.LinkPath));
                                CIPParameter filteritem = equalpaths.FirstOrDefault(item => item.stParameterName == configparam.stParameterName);
                                if (filteritem == null && equalpaths.Count() > 0)
                                {
                                    filteritem = equalpaths.First();
                                }
                                if (filteritem != null)
                                {
                                    configparam.CloneOnlyEDSData(filteritem);
                                    // The path is also taken from the EDS item and replaces the
                                    // one read from the host.
                                    configparam.LinkPath.Clone(filteritem.LinkPath);
                                }
                            }
                            if (bLoadAll || !configparam.IsReadOnly)
                            {
                                configparamlist.Add(configparam);
                            }
                        }
                    }
                }
            }
            return configparamlist;
        }

        /// <summary>
        /// Write with descriptions
        /// </summary>
        /// <param name="con"></param>
        /// <param name="configparamlist"></param>
        public void SaveAllUserParameterToConfig(IConnector con, List<CIPParameter> configparamlist)
        {
            // Entry i of configparamlist is written to the parameters at the three bases plus i,
            // so the list order decides which host slots an entry occupies.
            if (con != null)
            {
                IParameterSet2 cipparams = null;
                IStringTable cipstringtable = null;
                IParameterSection2 sectionUserDefined = null; //section under Host Parameter Set
                // If the host set is not an IParameterSet2, the failure is swallowed here and
                // cipparams and the string table stay null.
                try
                {
                    cipparams = (IParameterSet2)con.HostParameterSet;
                    cipstringtable = cipparams.StringTable;
                }
                catch { }
                if (cipparams != null)
                {
                    // Every entry subsection hangs below this section. Saving stops if the section
                    // can neither be found nor created.
                    sectionUserDefined = SectionHelper.GetOrCreateSection(cipparams, null, "Device parameters", string.Empty);
                    if (sectionUserDefined == null)
                    {
                        return;
                    }
                }
                IStringRef sty;
                IStringRef sty2;
                Int32 iOldEntryCount = 0;
                // The count is rewritten only when its parameter already exists. Otherwise
                // iOldEntryCount stays 0 and no trimming happens.
                if (con.HostParameterSet.Contains(ConfigEntryCountIndex))
                {
                    Int32.TryParse(con.HostParameterSet.GetParameter(ConfigEntryCountIndex).Value, out iOldEntryCount);
                    con.HostParameterSet.GetParameter(ConfigEntryCountIndex).Value = configparamlist.Count.ToString();
                }
                // Example: with 5 stored entries and 3 in the list, indices 3 and 4 are removed
                // from all three ranges together with their subsections.
                if (iOldEntryCount > configparamlist.Count)
                {
                    for (int i = configparamlist.Count; i < iOldEntryCount; i++) //delete unnecessary
                    {
                        IParameterSection sectionOld = null;
                        IParameter parami = con.HostParameterSet.GetParameter((long)(ConfigInfoArrayIndex + i));
                        if (parami != null)
                        {
                            sectionOld = parami.Section;
                        }
                        con.HostParameterSet.RemoveParameter((long)(ConfigInfoArrayIndex + i));
                        con.HostParameterSet.RemoveParameter((long)(ConfigEntryValueIndex + i));
                        con.HostParameterSet.RemoveParameter((long)(ConfigPathIndex + i));
                        if (sectionOld != null)
                        {
                            sectionUserDefined.RemoveSubSection(sectionOld);
                        }
                    }
                }
                //set new entries
                for (int i = 0; i < configparamlist.Count; i++)
                {
                    CIPParameter configparam = configparamlist[i];
                    IParameter parami = null;
                    IParameter parampath = null;
                    IParameter paramvalue = null;
                    IParameterSection secti = null;
                    UInt32 configpathlength = 0;
                    string configpath = string.Empty;
                    bool bNewParamSection = false; //new section or parameter
                    // The IEC byte-array string and its length are computed first, because both
                    // the path value and the PathSize sub-element use them.
                    configpath = configparamlist[i].LinkPath.GetIECArray(out configpathlength);
                    if (con.HostParameterSet.Contains((long)(ConfigInfoArrayIndex + i)))
                    {
                        parami = con.HostParameterSet.GetParameter((long)(ConfigInfoArrayIndex + i));
                        secti = parami.Section;
                        if (secti != null)
                        {
                            // A renamed or re-described entry drops its info parameter and sets
                            // bNewParamSection. That flag forces the value parameter and the
                            // subsection to be rebuilt too.
                            if (secti.Name != configparam.stParameterName || secti.Description != configparam.stComment)
                            {
                                ((IParameterSet)cipparams).RemoveParameter((long)(ConfigInfoArrayIndex + i));
                                parami = null;
                                bNewParamSection = true;
                            }
                        }
                    }
                    if (con.HostParameterSet.Contains((long)(ConfigEntryValueIndex + i)))
                    {
                        paramvalue = con.HostParameterSet.GetParameter((long)(ConfigEntryValueIndex + i));
                        bool bReadOnly = (paramvalue.GetAccessRight(false) == AccessRight.Read) ? true : false;
                        // The value parameter is kept only when its type string and read-only flag
                        // still match. Otherwise it is recreated, since type and access are set
                        // only through AddParameter here.
                        if (paramvalue.GetTypeString() != configparam.Datatype.ToDataTypeString() || (bReadOnly != configparam.IsReadOnly) || bNewParamSection)
                        {
                            ((IParameterSet)cipparams).RemoveParameter((long)(ConfigEntryValueIndex + i));
                            paramvalue = null;
                        }
                    }
                    // The path parameter is always removed, so it is recreated below with an array
                    // type sized to the current path.
                    if (con.HostParameterSet.Contains((long)(ConfigPathIndex + i)))
                    {
                        ((IParameterSet)cipparams).RemoveParameter((long)(ConfigPathIndex + i));
                        parampath = null;
                    }
                    // && binds tighter than ||. secti is non-null here only when the info
                    // parameter existed, so in practice the old subsection is removed only when
                    // its name or description changed.
                    if (parami == null && paramvalue == null && parampath == null || bNewParamSection)
                    {
                        if (secti != null)
                        {
                            sectionUserDefined.RemoveSubSection(secti);
                            secti = null;
                        }
                    }
                    // The subsection must exist before the parameters below, because each
                    // AddParameter call places its parameter in secti.
                    if (secti == null)
                    {
                        sty = cipstringtable.CreateStringRef(string.Empty, string.Empty, configparam.stParameterName);
                        sty2 = cipstringtable.CreateStringRef(string.Empty, string.Empty, configparam.stComment);
                        secti = sectionUserDefined.AddSubSection(sty, sty2, -1);
                    }
                    if (paramvalue == null)
                    {
                        try
                        {
                            sty = cipstringtable.CreateStringRef(string.Empty, string.Empty, configparam.stParameterName);
                            sty2 = cipstringtable.CreateStringRef(string.Empty, string.Empty, configparam.stComment);
                            AccessRight globalaccessright = AccessRight.ReadWrite;
                            if (configparam.IsReadOnly)
                            {
                                globalaccessright = AccessRight.Read;
                            }
                            // Failures while adding are swallowed, and the value is then not
                            // written.
                            paramvalue = cipparams.AddParameter((long)(ConfigEntryValueIndex + i),
                                sty, sty2, globalaccessright, globalaccessright, ChannelType.None, "std:" + configparam.Datatype.ToDataTypeString(), secti);
                        }
                        catch { }
                    }
                    if (paramvalue != null)
                    {
                        paramvalue.Value = configparam.stValue;
                    }
                    if (parampath == null)
                    {
                        try
                        {
                            // Example: a 6-byte path gives "std:ARRAY[0..5] OF BYTE".
                            String typestring = String.Format("std:ARRAY[0..{0}] OF BYTE", configpathlength - 1);
                            sty = cipstringtable.CreateStringRef(string.Empty, string.Empty, "Parameter Path");
                            sty2 = cipstringtable.CreateStringRef(string.Empty, string.Empty, string.Empty);
                            parampath = cipparams.AddParameter((long)(ConfigPathIndex + i),
                                sty, sty2, AccessRight.Read, AccessRight.Read, ChannelType.None, typestring, secti);
                        }
                        catch { }
                    }
                    if (parampath != null)
                    {
                        parampath.Value = configpath;
                    }
                    if (parami == null)
                    {
                        try
                        {
                            sty = cipstringtable.CreateStringRef(string.Empty, string.Empty, "Parameter Settings");
                            sty2 = cipstringtable.CreateStringRef(string.Empty, string.Empty, string.Empty);
                            parami = cipparams.AddParameter((long)(ConfigInfoArrayIndex + i),
                                sty, sty2, AccessRight.Read, AccessRight.Read, ChannelType.None, "localTypes:StructCIPParameter", secti);
                        }
                        catch { }
                    }
                    // Sub-elements of the structured info type are written only when present. The
                    // read method parses back Size, JumpToLine, AbortIfError and Line; PathSize is
                    // only written.
                    if (parami != null && parami.HasSubElements)
                    {
                        if (parami.SubElements.Contains("Size"))
                        {
                            parami.SubElements["Size"].Value = configparam.DataSize.ToString();
                        }
                        if (parami.SubElements.Contains("PathSize"))
                        {
                            parami.SubElements["PathSize"].Value = configpathlength.ToString();
                        }
                        if (parami.SubElements.Contains("JumpToLine"))
                        {
                            parami.SubElements["JumpToLine"].Value = configparam.bJumpLineWhenError.ToString();
                        }
                        if (parami.SubElements.Contains("AbortIfError"))
                        {
                            parami.SubElements["AbortIfError"].Value = configparam.bAbortWhenError.ToString();
                        }
                        if (parami.SubElements.Contains("Line"))
                        {
                            parami.SubElements["Line"].Value = configparam.uiJumpLine.ToString();
                        }
                    }
                }
            }
        }

    }
}
