/*
 * Finds or builds parameter sections and keeps the parameters of a connector's host parameter set
 * in step with the wanted definitions. Parameter IDs pack an object index and subindex into a
 * long, in one of two layouts: one for safe I/O channels, one keyed by parameter type. A decode
 * must use the same layout as the encode. UpdateParameter reuses, recreates or adds the parameter
 * under such an ID and then aligns its fields. ReadChannelDescription and GetVariableMapping copy
 * a channel's settings and first variable mapping into description objects.
 */
using System;
using System.ComponentModel.Design;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.ObjectDictionary;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    public class ParameterHelper 
    {
        /// <summary>
        /// Linear search with exact, case-sensitive name equality; the first match wins and null
        /// means none matched.
        /// </summary>
        public static IParameterSection2 FindSection(PELTELOR.ElreVia.DeviceObject.IParameterSection2[] sections, string stName)
        {
            foreach (PELTELOR.ElreVia.DeviceObject.IParameterSection2 section in sections)
            {
                if (section.Name == stName)
                    return section;
            }

            return null;
        }

        /// <summary>
        /// Searches the top-level sections when subsection is null, otherwise only that
        /// subsection's children. A section is created only when none is found and the set has a
        /// string table, so null can still be returned. The new section's name is a string
        /// reference carrying stName as text, and its description is empty.
        /// </summary>
        public static PELTELOR.ElreVia.DeviceObject.IParameterSection2 GetOrCreateSection(PELTELOR.ElreVia.DeviceObject.IParameterSet2 param, PELTELOR.ElreVia.DeviceObject.IParameterSection2 subsection, string stName)
        {
            PELTELOR.ElreVia.DeviceObject.IParameterSection2 section = FindSection(subsection == null ? param.GetTopLevelSections() : subsection.SubSections,
                                                                              stName);
            if (section == null && param.StringTable != null)
            {
                IStringTable stringtable = param.StringTable;
                if (subsection == null)
                {
                    section = param.AddParameterSection(stringtable.CreateStringRef(string.Empty, string.Empty, stName),
                                                        stringtable.CreateStringRef(string.Empty, string.Empty, string.Empty),
                                                        -1);
                }
                else
                {
                    section = subsection.AddSubSection(stringtable.CreateStringRef(string.Empty, string.Empty, stName),
                                                       stringtable.CreateStringRef(string.Empty, string.Empty, string.Empty),
                                                       -1);
                }
            }

            return section;
        }

        public static long EncodeObjectRelatedParamId(ObjectRelatedParamType eParamType, uint uiIndex, int iSubIndex)
        {
            // SafeIoChannels           : 0x10000001

            if (iSubIndex < 0)
                iSubIndex = 0;

            long lParamId;
            // Safe layout: index 0x6000 with subindex 2 gives 0x10000001 + 0x6000000 + 0x20 =
            // 0x16000021. The other layout puts the type from bit 24 up, the index in bits 8-23
            // and the subindex's low byte in bits 0-7. Decoding masks the index to 16 bits and the
            // subindex to 8, so only values in those ranges come back unchanged.
            if (eParamType == ObjectRelatedParamType.SAFE_IO_CHANNEL)
                lParamId = ((long)0x10000001) + (((long)(uiIndex)) << 12) + (((int)iSubIndex) << 4);
            else
                lParamId = ((long)eParamType << 24) + ((long)(uiIndex) << 8) + (byte)iSubIndex;
            return lParamId;
        }

        /// <summary>
        /// bSafeConnector selects the layout to read. An ID that fits neither comes back as UNKNOWN
        /// with index and subindex 0.
        /// </summary>
        public static ObjectRelatedParamType DecodeObjectRelatedParamId(long lParamId, 
            bool bSafeConnector, 
            out uint uiIndex, 
            out int iSubIndex)
        {
            var type = ObjectRelatedParamType.UNKNOWN;
            uiIndex = 0;
            iSubIndex = 0;

            if (bSafeConnector)
            {
                // 268.435.457 = 0x10 00 00 01
                if ((lParamId & 0x10000001) == 0x10000001)
                {
                    // 65.535 = 0x00 00 FF FF
                    uiIndex = (uint)(lParamId >> 12) & (uint)0xffff;
                    iSubIndex = (int)(lParamId >> 4) & (byte)0xff;
                    type = ObjectRelatedParamType.SAFE_IO_CHANNEL;
                }
            }
            else
            {
                try
                {
                    // The enum cast does not check the value, so a type number the enum does not
                    // define is returned as is.
                    type = (ObjectRelatedParamType)(int)(lParamId >> 24);
                    uiIndex = (uint)(lParamId >> 8) & (uint)0xffff;
                    iSubIndex = (int)(lParamId) & (byte)0xff;
                }
                catch
                {
                }
            }

            return type;
        }


        /// <summary>
        /// Returns null for a null parameter. Safety is true only when the associated connector's
        /// module type equals the safety device module type.
        /// </summary>
        public static IIoChannelDescription ReadChannelDescription(IParameter8 channelparam)
        {
            IoChannelDescription ChannelDescription = null;

            if (channelparam != null)
            {
                bool Safety = false;
                IConnector parentCon = channelparam.GetAssociatedConnector;
                if (parentCon != null)
                {
                    Safety = parentCon.ModuleType == PELTELOR.ElreVia.DeviceEditorCANbusDevice.Safety.CANopenSafetyConstants.CANOPENSAFETYDEVICE_MODULETYPE;
                }

                ChannelDescription = new IoChannelDescription();
                ChannelDescription.IOChannelType = channelparam.ChannelType;
                ChannelDescription.stName = channelparam.VisibleName;
                ChannelDescription.stDescription = channelparam.Description;
                ChannelDescription.stDataType = (channelparam as IParameter10).ParamType;
                ChannelDescription.Safety = Safety;
                try
                {
                    // An empty declared type falls back to the base type with a "std:" prefix;
                    // UpdateParameter uses the same rule when comparing types.
                    if (string.IsNullOrEmpty(ChannelDescription.stDataType))
                    {
                        ChannelDescription.stDataType = "std:" + channelparam.BaseType;
                    }
                }
                catch
                {
                }
                ChannelDescription.VariableMapping = GetVariableMapping(channelparam);

                // Sub-mappings are collected only for real channels. There is one list entry per
                // sub-element, and the entry is null where that sub-element has no mapping.
                if (channelparam.HasSubElements && ChannelDescription.IOChannelType != ChannelType.None)
                {
                    ChannelDescription.SubVariableMapping = new List<VariableMapping>();
                    foreach (IDataElement subelem in channelparam.SubElements)
                    {
                        VariableMapping SVariableMapping = GetVariableMapping(subelem);
                        ChannelDescription.SubVariableMapping.Add(SVariableMapping);
                    }
                }
                ChannelDescription.Section = channelparam.Section;
            }
            return ChannelDescription;
        }

        /// <summary>
        /// Only the first variable mapping is read. Null is returned when the element, its I/O
        /// mapping or the mapping list is null, or the list is empty. DefaultVariable is filled
        /// only when that mapping implements IVariableMapping2.
        /// </summary>
        public static VariableMapping GetVariableMapping(IDataElement channel)
        {
            VariableMapping Mapping = null;

            if (channel != null && 
                channel.IoMapping != null &&
                channel.IoMapping.VariableMappings != null && 
                channel.IoMapping.VariableMappings.Count > 0)
            {
                Mapping = new VariableMapping();
                Mapping.bCreateVariable = channel.IoMapping.VariableMappings[0].CreateVariable;
                Mapping.stVariable = channel.IoMapping.VariableMappings[0].Variable;
                if (channel.IoMapping.VariableMappings[0] is IVariableMapping2)
                {
                    Mapping.stDefaultVariable = ((channel.IoMapping.VariableMappings[0]) as IVariableMapping2).DefaultVariable;
                }
            }

            return Mapping; 
        }

        /// <summary>
        /// Sets the value of the structure member of the parameter; a member that the parameter's
        /// type does not hold is left out.
        /// </summary>
        public static void SetMember(IDataElement param, string stMember, string stValue)
        {
            // A null parameter, or one without sub-elements, is also left unchanged.
            if (param != null && param.HasSubElements && param.SubElements.Contains(stMember))
                param.SubElements[stMember].Value = stValue;
        }

        /// <summary>
        /// Existing parameters are reused only while their data type and channel type still match.
        /// Each remaining property is written only when it differs from the wanted value. The
        /// string table is used for renaming and for new descriptions.
        /// </summary>
        public static IParameter UpdateParameter(IConnector conToModify, IParameterSection section, long lParamId, 
                                                string stParamName, string stDatatype, string stValue,
                                                ChannelType channelType, 
                                                AccessRight onlineAccess, AccessRight offlineAccess, 
                                                string stDescription
                                                )
        {
            IParameter10 param = null;
            IStringTable stringtable = (conToModify.HostParameterSet as IParameterSet2).StringTable;


            if (conToModify.HostParameterSet.Contains(lParamId))
            {
                param = conToModify.HostParameterSet.GetParameter(lParamId) as IParameter10;
            }

            if (param != null)
            {
                string paramtype = param.ParamType;

                try
                {
                    // Same "std:" fallback as ReadChannelDescription, so a parameter declared only
                    // by base type can still match stDatatype.
                    if (string.IsNullOrEmpty(paramtype))
                    {
                        paramtype = "std:" + param.BaseType;
                    }
                }
                catch
                {
                }

                // The type comparison ignores case. A type or channel-type change removes the
                // parameter, so a fresh one is added under the same ID below.
                if (!stDatatype.Equals(paramtype, StringComparison.InvariantCultureIgnoreCase) ||
                    param.ChannelType != channelType)
                {
                    conToModify.HostParameterSet.RemoveParameter(lParamId);
                    param = null;
                }
            }

            if (param == null)
            {
                param = conToModify.HostParameterSet.AddParameter(lParamId, stParamName,
                    onlineAccess, offlineAccess,
                    channelType, stDatatype) as IParameter10;
            }

            if (param.GetAccessRight(false) != offlineAccess)
            {
                param.SetAccessRight(false, offlineAccess);
            }

            if (param.GetAccessRight(true) != onlineAccess)
            {
                param.SetAccessRight(true, onlineAccess);
            }

            if (param.VisibleName != stParamName)
            {
                param.SetName(stringtable.CreateStringRef(string.Empty, string.Empty, stParamName));
            }

            if (!param.Description.Equals(stDescription))
            {
                param.SetDescription(stringtable.CreateStringRef(string.Empty, string.Empty, stDescription));
            }

            // Values are written only for plain parameters (ChannelType.None); channel parameters
            // keep their current value.
            if (channelType == ChannelType.None && param.Value != stValue)
            {
                param.Value = stValue;
            }

            // Moving last puts the parameter in the wanted section whether it was reused or just
            // added.
            if (param.Section != section)
            {
                param.MoveToSection(section);
            }


            return param;
        }
    }


}
