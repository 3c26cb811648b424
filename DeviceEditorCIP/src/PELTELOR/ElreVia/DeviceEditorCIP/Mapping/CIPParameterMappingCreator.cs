/*
 * Builds and maintains a connector's channel mapping from the parameters of an EtherNet/IP
 * connection's producing and consuming assemblies. Each assembly parameter is represented by three
 * entries in the host parameter set at the same offset: a channel mapping parameter, a ParamN
 * structure and a CIPParam structure, placed in separate input or output ID ranges. CreateMapping
 * adds them in bulk. InsertChannel, RemoveChannel, SwapChannels and EditChannel keep the three
 * entries of a channel in step and shift neighbouring channels so the IDs stay contiguous.
 * Renumbering passes parameters through fixed holding IDs, which are reserved for that purpose
 * while an operation runs.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using System;
using System.Linq;

namespace PELTELOR.ElreVia.DeviceEditorCIP.Mapping
{
    /// <summary>
    /// Relies on the inherited AddChannelMappingParameter to create every entry and on the
    /// inherited GetChannelType to tell input IDs from output IDs.
    /// </summary>
    public class CIPParameterMappingCreator : BaseMappingCreator
    {
        private IParameterSection2 _section = null;

        /// <summary>
        /// Each kind of entry has an input base and an output base, and one offset n addresses all
        /// three entries of a channel. For example, input offset 3 gives mapping 0x10010003, ParamN
        /// 0x10050003 and CIPParam 0x10070003.
        /// </summary>
        private const long PARAMETERID_BASECHANNELINPUT = 0x10010000;
        private const long PARAMETERID_BASECHANNELOUTPUT = 0x10020000;
        private const long PARAMETERID_PARAMETERCHANNELINPUT = 0x10050000;
        private const long PARAMETERID_PARAMETERCHANNELOUTPUT = 0x10060000;
        private const long PARAMETERID_CIPPARAMINPUT = 0x10070000;
        private const long PARAMETERID_CIPPARAMOUTPUT = 0x10080000;
        /// <summary>
        /// Holding IDs used only while renumbering: the first three park a displaced channel's
        /// three entries during InsertChannel, and the last is the scratch slot of SwapParameter.
        /// </summary>
        private const long PARAMETERID_TEMPCHANNELMAPPING = 0x1000FFFF;
        private const long PARAMETERID_TEMPCHANNELMAPPING_PARAMN = 0x1000FFFE;
        private const long PARAMETERID_TEMPCHANNELMAPPING_CIPPARAMN = 0x1000FFFC;
        private const long PARAMETERID_TEMPSWAP = 0x1000FFFB;

        /// <summary>
        /// Maps each parameter of the connection's producing assembly to an input channel and each
        /// of its consuming assembly to an output channel, with their ParamN and CIPParam structures
        /// under the same offset.
        /// </summary>
        public override void CreateMapping(IConnector connector, EthernetIPConnection connection, ref long lLastInputChannel, ref long lLastOutputChannel, bool bCreateFillBytes)
        {
            // A missing assembly adds no channels in that direction and leaves that counter
            // unchanged.
            if (connection.ProducingAssembly != null)
            {
                // lLastInputChannel is an absolute parameter ID. The post-increment uses its
                // current value for the offset and then advances it, e.g. 0x10010002 yields offset
                // 2 and leaves 0x10010003 for the next parameter or for the caller.
                foreach (AssemblyParameter parameter in connection.ProducingAssembly.AssemblyParameters)
                    AddChannel(connector, connection, parameter, ChannelType.Input, lLastInputChannel++ - PARAMETERID_BASECHANNELINPUT, bCreateFillBytes);
            }
            if (connection.ConsumingAssembly != null)
            {
                foreach (AssemblyParameter parameter in connection.ConsumingAssembly.AssemblyParameters)
                    AddChannel(connector, connection, parameter, ChannelType.Output, lLastOutputChannel++ - PARAMETERID_BASECHANNELOUTPUT, bCreateFillBytes);
            }
        }

        private void AddChannel(IConnector connector, EthernetIPConnection connection, AssemblyParameter parameter, ChannelType eType, long lOffset, bool bCreateFillBytes)
        {
            string stType, stBaseType;
            // Only the channel mapping entry takes the IEC type; the ParamN and CIPParam entries
            // below use fixed structure types instead.
            GetIECType(parameter, out stType, out stBaseType);
            bool bInput = eType == ChannelType.Input;
            AddChannelMappingParameter(connector, (bInput ? PARAMETERID_BASECHANNELINPUT : PARAMETERID_BASECHANNELOUTPUT) + lOffset, stBaseType, stType, parameter.stParameterName, eType, AccessRight.ReadWrite, connection);
            // ParamN and CIPParam are added with ChannelType.None and AccessRight.None, so only
            // the mapping entry is given an input or output channel type.
            AddChannelParamN(connector, (bInput ? PARAMETERID_PARAMETERCHANNELINPUT : PARAMETERID_PARAMETERCHANNELOUTPUT) + lOffset, parameter.stParameterName, ChannelType.None, AccessRight.None, connection, parameter, bCreateFillBytes);
            AddCIPParamN(connector, (bInput ? PARAMETERID_CIPPARAMINPUT : PARAMETERID_CIPPARAMOUTPUT) + lOffset, parameter.stParameterName, ChannelType.None, AccessRight.None, connection, parameter, bCreateFillBytes);
        }

        /// <summary>
        /// Insert a new Channel to the Channelmapping if the user add a sensor variable
        /// </summary>
        /// <param name="connector">Current connector</param>
        /// <param name="connection">Current EthernetIP-Connection</param>
        /// <param name="ParameterID">ID of the Mapping Parameter</param>
        public void InsertChannel(IConnector connector, EthernetIPConnection connection, long ParameterID)
        {
            AssemblyParameter parameter = null;
            long lParamNObjectId = 0;
            long lCIPParamObjectId = 0;
            string _strType = string.Empty;
            string _strBaseType = string.Empty;

            // For an ID that is neither input nor output, parameter stays null and the method
            // returns below without changes.
            ChannelType eType = GetChannelType(ParameterID);
            
            if (eType == ChannelType.Input)
            {
                // The offset from the base is also the index into the assembly's parameter list,
                // so the ID must match an existing assembly parameter. The same offset derives the
                // ParamN and CIPParam IDs.
                parameter = connection.ProducingAssembly.AssemblyParameters[(int)(ParameterID - PARAMETERID_BASECHANNELINPUT)];
                lParamNObjectId = PARAMETERID_PARAMETERCHANNELINPUT + (ParameterID - PARAMETERID_BASECHANNELINPUT);
                lCIPParamObjectId = PARAMETERID_CIPPARAMINPUT + (ParameterID - PARAMETERID_BASECHANNELINPUT);
            }
            else if (eType == ChannelType.Output)
            {
                parameter = connection.ConsumingAssembly.AssemblyParameters[(int)(ParameterID - PARAMETERID_BASECHANNELOUTPUT)];
                lParamNObjectId = PARAMETERID_PARAMETERCHANNELOUTPUT + (ParameterID - PARAMETERID_BASECHANNELOUTPUT);
                lCIPParamObjectId = PARAMETERID_CIPPARAMOUTPUT + (ParameterID - PARAMETERID_BASECHANNELOUTPUT);
            }
            //return if AssemblyParameter can not be found
            if (parameter == null) return;

            //Get IEC-Type from Assemblyparameter
            GetIECType(parameter, out _strType, out _strBaseType);

            //If id already exists in the mapping, swap ParameterIDs in upward until the first parameter, which is normally behind the spare channels, is empty
            if (connector.HostParameterSet.Contains(ParameterID) && (eType != ChannelType.None))
            {
                // The target ID is occupied, so its three entries are parked at the holding IDs
                // and their original IDs are removed, freeing the slot for the new channel. ParamN
                // and CIPParam entries are expected to exist at the matching offsets.
                IParameter15 parameterBehindwithOriginalIDs = connector.HostParameterSet.GetParameter(ParameterID) as IParameter15;
                // A leftover entry at a holding ID is removed first so renumbering into it does
                // not clash.
                if (connector.HostParameterSet.Contains(PARAMETERID_TEMPCHANNELMAPPING))
                    connector.HostParameterSet.RemoveParameter(PARAMETERID_TEMPCHANNELMAPPING);

                parameterBehindwithOriginalIDs.SetParameterId(PARAMETERID_TEMPCHANNELMAPPING);
                connector.HostParameterSet.RemoveParameter(ParameterID);

                IParameter15 parameterParamNWithOriginalIDs = connector.HostParameterSet.GetParameter(lParamNObjectId) as IParameter15;
                if (connector.HostParameterSet.Contains(PARAMETERID_TEMPCHANNELMAPPING_PARAMN))
                    connector.HostParameterSet.RemoveParameter(PARAMETERID_TEMPCHANNELMAPPING_PARAMN);

                parameterParamNWithOriginalIDs.SetParameterId(PARAMETERID_TEMPCHANNELMAPPING_PARAMN);
                connector.HostParameterSet.RemoveParameter(lParamNObjectId);

                IParameter15 parameterCIPParamNwithOriginalID = connector.HostParameterSet.GetParameter(lCIPParamObjectId) as IParameter15;
                if (connector.HostParameterSet.Contains(PARAMETERID_TEMPCHANNELMAPPING_CIPPARAMN))
                    connector.HostParameterSet.RemoveParameter(PARAMETERID_TEMPCHANNELMAPPING_CIPPARAMN);

                parameterCIPParamNwithOriginalID.SetParameterId(PARAMETERID_TEMPCHANNELMAPPING_CIPPARAMN);
                connector.HostParameterSet.RemoveParameter(lCIPParamObjectId);


            }
            //Add ChannelMapping Struct Parameter at the correct position in the parameterset
            AddChannelMappingParameter(connector, ParameterID, _strBaseType, _strType, parameter.stParameterName, eType, AccessRight.ReadWrite, connection);
            // The new ParamN and CIPParam entries are written without fill bytes, regardless of
            // any bulk setting.
            AddChannelParamN(connector, lParamNObjectId, parameter.stParameterName, ChannelType.None, AccessRight.None, connection, parameter, false);
            AddCIPParamN(connector, lCIPParamObjectId, parameter.stParameterName, ChannelType.None, AccessRight.None, connection, parameter, false);

            // A parked channel is pushed up one slot at a time: each swap puts the parked entries
            // at ParameterID + i and parks that slot's former occupant, until a free slot is
            // reached. Example with A, B, C at offsets 0, 1, 2 and insertion at 1: B is parked and
            // the new channel takes 1. B then swaps into 2 with C parked, and C lands at the free
            // 3, giving A, new, B, C.
            long i = 1;
            // When ParameterID + 1 is already free, the else branch places the parked channel
            // there directly.
            if (connector.HostParameterSet.Contains(ParameterID + i))
            {
                // The loop stops once PlaceHeldChannel has emptied the holding mapping ID, which
                // happens as soon as ParameterID + i is free.
                while (connector.HostParameterSet.Contains(PARAMETERID_TEMPCHANNELMAPPING))
                {
                    SwapParameter(connector, PARAMETERID_TEMPCHANNELMAPPING, ParameterID + i);
                    //Swap ParamN-Parameter if exist
                    SwapParameter(connector, PARAMETERID_TEMPCHANNELMAPPING_PARAMN, lParamNObjectId + i);
                    SwapParameter(connector, PARAMETERID_TEMPCHANNELMAPPING_CIPPARAMN, lCIPParamObjectId + i);
                    i++;
                    if (connector.HostParameterSet.Contains(ParameterID + i) == false)
                        PlaceHeldChannel(connector, ParameterID + i, lParamNObjectId + i, lCIPParamObjectId + i);
                }
            }
            else if (connector.HostParameterSet.Contains(PARAMETERID_TEMPCHANNELMAPPING))
                PlaceHeldChannel(connector, ParameterID + i, lParamNObjectId + i, lCIPParamObjectId + i);

        }

        // The held parameters take the given free IDs and the holding IDs become empty.
        private void PlaceHeldChannel(IConnector connector, long ParameterID, long lParamNObjectId, long lCIPParamObjectId)
        {
            (connector.HostParameterSet.GetParameter(PARAMETERID_TEMPCHANNELMAPPING) as IParameter15).SetParameterId(ParameterID);
            connector.HostParameterSet.RemoveParameter(PARAMETERID_TEMPCHANNELMAPPING);

            (connector.HostParameterSet.GetParameter(PARAMETERID_TEMPCHANNELMAPPING_PARAMN) as IParameter15).SetParameterId(lParamNObjectId);
            connector.HostParameterSet.RemoveParameter(PARAMETERID_TEMPCHANNELMAPPING_PARAMN);

            (connector.HostParameterSet.GetParameter(PARAMETERID_TEMPCHANNELMAPPING_CIPPARAMN) as IParameter15).SetParameterId(lCIPParamObjectId);
            connector.HostParameterSet.RemoveParameter(PARAMETERID_TEMPCHANNELMAPPING_CIPPARAMN);
        }

        /// <summary>
        /// Remove a Channel from the Channelmapping
        /// </summary>
        /// <param name="connector">Current connector</param>
        /// <param name="ParameterID">ID of the Mapping Parameter</param>
        public void RemoveChannel(IConnector connector, long ParameterID)
        {
            IParameter15 parameter = null;
            long lParamNObjectId = 0;
            long lCIPParamObjectId = 0;

            ChannelType eType = GetChannelType(ParameterID);

            if (eType == ChannelType.Input)
            {
                lParamNObjectId = PARAMETERID_PARAMETERCHANNELINPUT + (ParameterID - PARAMETERID_BASECHANNELINPUT);
                lCIPParamObjectId = PARAMETERID_CIPPARAMINPUT + (ParameterID - PARAMETERID_BASECHANNELINPUT);
            }
            else if (eType == ChannelType.Output)
            {
                lParamNObjectId = PARAMETERID_PARAMETERCHANNELOUTPUT + (ParameterID - PARAMETERID_BASECHANNELOUTPUT);
                lCIPParamObjectId = PARAMETERID_CIPPARAMOUTPUT + (ParameterID - PARAMETERID_BASECHANNELOUTPUT);
            }
            // Only input and output IDs are handled; anything else leaves lParamNObjectId at 0 and
            // returns without changes.
            if (lParamNObjectId == 0) return;
                                
            // All three entries of the channel are removed together, at IDs derived from the same
            // offset.
            if (connector.HostParameterSet.Contains(ParameterID))
            {
                connector.HostParameterSet.RemoveParameter(ParameterID);
                connector.HostParameterSet.RemoveParameter(lParamNObjectId);
                connector.HostParameterSet.RemoveParameter(lCIPParamObjectId);
            }

            // Every following channel moves down one ID to close the gap, stopping at the first
            // free mapping ID; ParamN and CIPParam entries move only where present. Example: with
            // A, B, C at offsets 0, 1, 2, removing 1 moves C from 2 to 1. The shift also runs when
            // ParameterID itself was absent, pulling the next channel into it.
            for (long i = 1; connector.HostParameterSet.Contains(ParameterID + i); i++)
            {
                parameter = connector.HostParameterSet.GetParameter(ParameterID + i) as IParameter15;
                if (parameter != null)
                {
                    parameter.SetParameterId(ParameterID + i - 1);
                    connector.HostParameterSet.RemoveParameter(ParameterID + i);
                }
                parameter = connector.HostParameterSet.GetParameter(lParamNObjectId + i) as IParameter15;
                if (parameter != null)
                {
                    parameter.SetParameterId(lParamNObjectId + i - 1);
                    connector.HostParameterSet.RemoveParameter(lParamNObjectId + i);
                }
                parameter = connector.HostParameterSet.GetParameter(lCIPParamObjectId + i) as IParameter15;
                if (parameter != null)
                {
                    parameter.SetParameterId(lCIPParamObjectId + i - 1);
                    connector.HostParameterSet.RemoveParameter(lCIPParamObjectId + i);
                }
            }
        }

        /// <summary>
        /// Exchanges the positions of two channels by swapping their mapping, ParamN and CIPParam
        /// entries pairwise. Nothing happens unless both mapping IDs exist.
        /// </summary>
        public void SwapChannels(IConnector connector, long ParameterID1, long ParameterID2)
        {
            if (connector.HostParameterSet.Contains(ParameterID1) && connector.HostParameterSet.Contains(ParameterID2))
            {
                long lParamNObjectId1 = 0;
                long lParamNObjectId2 = 0;
                long lCIPParamObjectId1 = 0;
                long lCIPParamObjectId2 = 0;

                // The kind is taken from the first ID only, so both IDs are expected to be of the
                // same kind, input or output.
                ChannelType eType = GetChannelType(ParameterID1);

                if (eType == ChannelType.Input)
                {
                    lParamNObjectId1 = PARAMETERID_PARAMETERCHANNELINPUT + (ParameterID1 - PARAMETERID_BASECHANNELINPUT);
                    lParamNObjectId2 = PARAMETERID_PARAMETERCHANNELINPUT + (ParameterID2 - PARAMETERID_BASECHANNELINPUT);
                    lCIPParamObjectId1 = PARAMETERID_CIPPARAMINPUT + (ParameterID1 - PARAMETERID_BASECHANNELINPUT);
                    lCIPParamObjectId2 = PARAMETERID_CIPPARAMINPUT + (ParameterID2 - PARAMETERID_BASECHANNELINPUT);
                }
                else if (eType == ChannelType.Output)
                {
                    lParamNObjectId1 = PARAMETERID_PARAMETERCHANNELOUTPUT + (ParameterID1 - PARAMETERID_BASECHANNELOUTPUT);
                    lParamNObjectId2 = PARAMETERID_PARAMETERCHANNELOUTPUT + (ParameterID2 - PARAMETERID_BASECHANNELOUTPUT);
                    lCIPParamObjectId1 = PARAMETERID_CIPPARAMOUTPUT + (ParameterID1 - PARAMETERID_BASECHANNELOUTPUT);
                    lCIPParamObjectId2 = PARAMETERID_CIPPARAMOUTPUT + (ParameterID2 - PARAMETERID_BASECHANNELOUTPUT);
                }

                // Zero here means the first ID was neither input nor output.
                if (lParamNObjectId1 ==0 || lParamNObjectId2 == 0) return;
                SwapParameter(connector, ParameterID1, ParameterID2);
                SwapParameter(connector, lParamNObjectId1, lParamNObjectId2);
                SwapParameter(connector, lCIPParamObjectId1, lCIPParamObjectId2);
            }
        }

        /// <summary>
        /// Edit a Channel mapping parameter if the user edit a sensor variable
        /// </summary>
        /// <param name="connector">Current connector</param>
        /// <param name="cipParam">current AssemblyParamter</param>
        /// <param name="ParameterID">ID of the Mapping Parameter</param>
        public void EditChannel(IConnector connector, AssemblyParameter cipParam, long ParameterID)
        {
            long lParamNObjectId = 0;
            long lCIPParamObjectId = 0;

            ChannelType eType = GetChannelType(ParameterID);

            if (eType == ChannelType.Input)
            {
                lParamNObjectId = PARAMETERID_PARAMETERCHANNELINPUT + (ParameterID - PARAMETERID_BASECHANNELINPUT);
                lCIPParamObjectId = PARAMETERID_CIPPARAMINPUT + (ParameterID - PARAMETERID_BASECHANNELINPUT);
            }
            else if (eType == ChannelType.Output)
            {
                lParamNObjectId = PARAMETERID_PARAMETERCHANNELOUTPUT + (ParameterID - PARAMETERID_BASECHANNELOUTPUT);
                lCIPParamObjectId = PARAMETERID_CIPPARAMOUTPUT + (ParameterID - PARAMETERID_BASECHANNELOUTPUT);
            }

            // Edits only when both the mapping entry and the ParamN entry exist; the IDs follow
            // the same offset rule as InsertChannel.
            if ((connector.HostParameterSet.Contains(ParameterID) == true) && (connector.HostParameterSet.Contains(lParamNObjectId) == true ))
            {
                IStringRef stString = null;
                IStringTable _stringTable = null;

                IParameter15 paramParamn = connector.HostParameterSet.GetParameter(lParamNObjectId) as IParameter15;
                IParameter15 paramCIPParam = connector.HostParameterSet.GetParameter(lCIPParamObjectId) as IParameter15;
                IParameter15 param = connector.HostParameterSet.GetParameter(ParameterID) as IParameter15;
                if (paramParamn != null && param != null)
                {
                    // CIPParam stores strings wrapped in single quotes, so the comparison and the
                    // assignment add the quotes. An unchanged name is left alone.
                    if (paramCIPParam.SubElements.Contains("Name"))
                    {
                        if (!paramCIPParam.SubElements["Name"].Value.Equals("'" + cipParam.stParameterName + "'"))
                        {
                            //Change Name in CIPParam
                            paramCIPParam.SubElements["Name"].Value = "'" + cipParam.stParameterName + "'";
                            //change name in struct CfnChannelMappingTable element
                            _stringTable = ((IParameterSet2)connector.HostParameterSet).StringTable;
                            // Without a string table, only the CIPParam name changes and the
                            // mapping entry keeps its old name.
                            if (_stringTable != null)
                            {
                                stString = _stringTable.CreateStringRef("", "", cipParam.stParameterName);
                                param.SetName(stString);
                            }
                        }
                    }

                    if (paramCIPParam.SubElements.Contains("HelpString"))
                    {
                        if (!paramCIPParam.SubElements["HelpString"].Value.Equals("'" + cipParam.stHelpString + "'"))
                        {
                            // The help text is copied only while the mapping entry has no
                            // description. Once a description exists, neither the CIPParam help
                            // string nor the description is overwritten.
                            if (param.Description.Equals(string.Empty))
                            {
                                paramCIPParam.SubElements["HelpString"].Value = "'" + cipParam.stHelpString + "'";

                                _stringTable = ((IParameterSet2)connector.HostParameterSet).StringTable;
                                if (_stringTable != null)
                                {
                                    stString = _stringTable.CreateStringRef("", "", cipParam.stHelpString);
                                    param.SetDescription(stString);
                                }
                            }
                        }
                    }
                    // BitSize in ParamN and CIPParam is set to AssemblyBitSize directly, without
                    // the fill-byte or DataSize clamp applied on creation.
                    if (paramParamn.SubElements.Contains("BitSize"))
                    {
                        if (!paramParamn.SubElements["BitSize"].Value.Equals(cipParam.AssemblyBitSize.ToString()))
                        {
                            paramParamn.SubElements["BitSize"].Value = cipParam.AssemblyBitSize.ToString();
                        }
                    }
                    if (paramCIPParam.SubElements.Contains("BitSize"))
                    {
                        if (!paramCIPParam.SubElements["BitSize"].Value.Equals(cipParam.AssemblyBitSize.ToString()))
                        {
                            paramCIPParam.SubElements["BitSize"].Value = cipParam.AssemblyBitSize.ToString();
                        }
                    }
                }
            }
        }


        
        /// <summary>
        /// Exchanges the IDs of two existing parameters through the scratch ID
        /// PARAMETERID_TEMPSWAP. The first moves to the scratch ID, the second takes the first's
        /// ID, then the first takes the second's. Both IDs must be present, since each lookup is
        /// cast and used directly. After each renumbering the old ID is removed from the set, and
        /// finally the scratch ID is removed too.
        /// </summary>
        private void SwapParameter(IConnector connector, long ParameterID1, long ParameterID2)
        {
            // A leftover scratch entry is cleared first so it cannot collide.
            if (connector.HostParameterSet.Contains(PARAMETERID_TEMPSWAP))
                connector.HostParameterSet.RemoveParameter(PARAMETERID_TEMPSWAP);

            IParameter15 tempParameter = connector.HostParameterSet.GetParameter(ParameterID1) as IParameter15;
            tempParameter.SetParameterId(PARAMETERID_TEMPSWAP);
            connector.HostParameterSet.RemoveParameter(ParameterID1);
            (connector.HostParameterSet.GetParameter(ParameterID2) as IParameter15).SetParameterId(ParameterID1);
            connector.HostParameterSet.RemoveParameter(ParameterID2);
            tempParameter.SetParameterId(ParameterID2);
            connector.HostParameterSet.RemoveParameter(PARAMETERID_TEMPSWAP);
        }

        /// <summary>
        /// Adds the ParamN structure (localTypes:CIPBaseParamN) and fills its ReadOnly, BitSize and
        /// DataSize sub-elements from the assembly parameter. It returns the result of
        /// AddChannelMappingParameter.
        /// </summary>
        private bool AddChannelParamN(IConnector con, long ParameterID, string stName, ChannelType chType, AccessRight offlineRights, EthernetIPConnection connection, AssemblyParameter cipParam, bool bfillbytes)
        {
            string stType = "localTypes:CIPBaseParamN";
            string stBaseType = stType;
            
            //Add ChannelMapping Struct Parameter at the correct position in the parameterset
            bool res = AddChannelMappingParameter(con, ParameterID, stBaseType, stType, stName, ChannelType.None, AccessRight.None, connection);

            //Set values in the Paramn structure
            if (con.HostParameterSet.Contains(ParameterID))
            {
                IParameter16 parameter = con.HostParameterSet.GetParameter(ParameterID) as IParameter16;
                               
                // Sub-elements are written only when the entry exists and is an IParameter16.
                if (parameter != null)
                {
                    parameter.SubElements["ReadOnly"].Value = cipParam.IsReadOnly.ToString();
                    // BitSize is clamped to whole bytes when fill bytes are requested or the
                    // assembly size exceeds the data size. For example, DataSize 1 with
                    // AssemblyBitSize 3 gives 3, or 8 with fill bytes; AssemblyBitSize 12 with
                    // DataSize 1 gives 8.
                    if (bfillbytes || cipParam.AssemblyBitSize > (cipParam.DataSize * 8))
                    {
                        int _value = cipParam.DataSize * 8;
                        parameter.SubElements["BitSize"].Value = _value.ToString();
                    }
                    else
                    {
                        parameter.SubElements["BitSize"].Value = cipParam.AssemblyBitSize.ToString();
                    }
                    
                    parameter.SubElements["DataSize"].Value = cipParam.DataSize.ToString();
                    
                    
                }
            }
            return res;
          
        }

        /// <summary>
        /// Adds the CIPParam structure (localTypes:CIPParamN) as a descriptive copy of the assembly
        /// parameter: quoted name, help string and data type, plus ReadOnly, BitSize and DataSize.
        /// </summary>
        private bool AddCIPParamN(IConnector con, long ParameterID, string stName, ChannelType chType, AccessRight offlineRights, EthernetIPConnection connection, AssemblyParameter cipParam, bool bfillbytes)
        {
            string stType = "localTypes:CIPParamN";
            string stBaseType = stType;

            //Add ChannelMapping Struct Parameter at the correct position in the parameterset
            bool res = AddChannelMappingParameter(con, ParameterID, stBaseType, stType, stName, ChannelType.None, AccessRight.None, connection);

            //Set values in the Paramn structure
            if (con.HostParameterSet.Contains(ParameterID))
            {
                IParameter16 parameter = con.HostParameterSet.GetParameter(ParameterID) as IParameter16;
     
                if (parameter != null)
                {
                    // Download is switched off for this entry and its access right is set to none.
                    parameter.SetDownload(false);
                    parameter.SetAccessRight(true, AccessRight.None);
                    
                    // Strings are stored wrapped in single quotes, the same form EditChannel
                    // compares against.
                    parameter.SubElements["Name"].Value = "'" + cipParam.stParameterName + "'";
                    parameter.SubElements["HelpString"].Value = "'" + cipParam.stHelpString + "'";

                    parameter.SubElements["ReadOnly"].Value = cipParam.IsReadOnly.ToString();
                    // Unlike ParamN, BitSize here is not clamped to DataSize when fill bytes are
                    // off.
                    if (bfillbytes)
                    {
                        int _value = cipParam.DataSize * 8;
                        parameter.SubElements["BitSize"].Value = _value.ToString();
                    }
                    else
                    {
                        parameter.SubElements["BitSize"].Value = cipParam.AssemblyBitSize.ToString();
                    }
                    parameter.SubElements["DataSize"].Value = cipParam.DataSize.ToString();
                    // The data type is stored as its quoted string name.
                    parameter.SubElements["DataType"].Value = "'"+ CIPDataTypeExtension.ToDataTypeString(cipParam.Datatype)+ "'"; 

                }
            }
            return res;

        }
        
        /// <summary>
        /// Chooses the IEC type for the mapping entry from AssemblyBitSize. Whole-byte sizes and
        /// single bits keep the CIP type mapped by CIPHelper with a std: prefix, and both outputs
        /// are then equal. Other sizes become a bit field type paired with the base type BYTE, WORD
        /// or DWORD.
        /// </summary>
        private void GetIECType(AssemblyParameter cipParam, out string stType, out string stBaseType)
        {

            // Examples: 8, 16 or 1 bit take the mapped standard type, and 0 also passes since 0 %
            // 8 is 0. By contrast, 3 bits give TBitFieldByte/BYTE, 12 give TBitFieldWord/WORD, and
            // 20, like any other non-multiple of 8 from 17 up, give TBitFieldDWord/DWORD.
            if ((cipParam.AssemblyBitSize % 8) == 0 || cipParam.AssemblyBitSize == 1)
            {
                stType = "std:" + CIPHelper.MapCIPTypeToIECType(CIPDataTypeExtension.ToDataTypeString(cipParam.Datatype));
                stBaseType = stType;
            }
            else
            {
                if (cipParam.AssemblyBitSize < 8)
                {
                    stType = "localTypes:TBitFieldByte";
                    stBaseType = "BYTE";
                }
                else if (cipParam.AssemblyBitSize < 16)
                {
                    stType = "localTypes:TBitFieldWord";
                    stBaseType = "WORD";
                }
                else
                {
                    stType = "localTypes:TBitFieldDWord";
                    stBaseType = "DWORD";
                }
            }

        }
    }
}
