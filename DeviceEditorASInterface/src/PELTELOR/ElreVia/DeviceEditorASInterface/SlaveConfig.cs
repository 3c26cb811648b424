/*
 * Holds one AS-i slave's address, parameter and 16-bit profile, with the profile split into four
 * nibbles, and copies them to and from parameter 256 of a connector's host parameter set. LoadData
 * records the device's identity and then calls LoadAsiData, which goes through ApplyValues.
 * SaveData packs the nibbles back into one profile number. AdjustIOChannel reshapes the I/O
 * parameters 1000/2000 and 1001/2001 from the stored IoCode and IdCodes. Call it after loading or
 * applying values, so the profile it reads is current.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorASInterface.Util;

namespace PELTELOR.ElreVia.DeviceEditorASInterface
{
	internal class SlaveConfig
	{
        private string _stDeviceID = string.Empty;
        internal string DeviceID
        {
            get { return _stDeviceID; }
            set { _stDeviceID = value; }
        }

        private Guid _objectGuid = Guid.Empty;
        internal Guid ObjectGuid
        {
            get { return _objectGuid; }
            set { _objectGuid = value; }
        }

        private byte _byAddress = 0;
        public byte Address
        {
            get { return _byAddress; }
            set { _byAddress = value; }
        }

        private byte _byIoCode = 0;
        public byte IoCode
        {
            get { return _byIoCode; }
            set { _byIoCode = value; }
        }

        private byte _byIdCode0 = 0;
        public byte IdCode0
        {
            get { return _byIdCode0; }
            set { _byIdCode0 = value; }
        }

        private byte _byIdCode1 = 0;
        public byte IdCode1
        {
            get { return _byIdCode1; }
            set { _byIdCode1 = value; }
        }

        private byte _byIdCode2 = 0;
        public byte IdCode2
        {
            get { return _byIdCode2; }
            set { _byIdCode2 = value; }
        }

        private byte _byParameter = 0;
        public byte Parameter
        {
            get { return _byParameter; }
            set { _byParameter = value; }
        }

        internal void LoadData(IConnector con)
        {
            ObjectGuid = con.GetDeviceObject().MetaObject.ObjectGuid;

            DeviceID = con.GetDeviceObject().MetaObject.Name;

            LoadAsiData(con);
        }

        internal void LoadAsiData(IConnector con)
        {
            IParameterSet2 ps = con.HostParameterSet as IParameterSet2;
            // Parameter 256 stores Address, Parameter and Profile as text sub elements. If it is
            // missing or has no sub elements, the fields keep their current values.
            IParameter p = ps.GetParameter(256);
            if (p != null && p.HasSubElements)
            {
                IDataElement deAddress = p.SubElements["Address"];
                IDataElement deParameter = p.SubElements["Parameter"];
                IDataElement deProfile = p.SubElements["Profile"];

                byte addr;
                ConvertIEC.TryParseNumeric(deAddress.Value, out addr);
                byte param;
                ConvertIEC.TryParseNumeric(deParameter.Value, out param);
                ushort asiProfile;
                ConvertIEC.TryParseNumeric(deProfile.Value, out asiProfile);

                ApplyValues(addr, param, asiProfile);
            }
        }

        internal void ApplyValues(byte byAddress, byte byParameter, ushort uiProfile)
        {
            Address = byAddress;
            Parameter = byParameter;
            // Each code is one nibble of the profile. For example, 0x7302 gives IoCode 7, IdCode0
            // 3, IdCode1 0 and IdCode2 2.
            IoCode = (byte)((uiProfile & 0xF000) >> 12);
            IdCode0 = (byte)((uiProfile & 0x0F00) >> 8);
            IdCode1 = (byte)((uiProfile & 0x00F0) >> 4);
            IdCode2 = (byte)((uiProfile & 0x000F));
        }

        public void SaveData(IConnector con)
        {
            IParameterSet2 ps = con.HostParameterSet as IParameterSet2;

            IParameter p = ps.GetParameter(256);

            // Backward compatibility with DE1
            if ( null==p || !(p as IDataElement).HasSubElements)
            {
                // An older, flat parameter 256 is replaced with the structured
                // "ASISlaveParameters" type. This ensures the Address, Parameter and Profile sub
                // elements used below exist.
                if (null != ps )
                {
                    ps.RemoveParameter(256);
                    p = ps.AddParameter(256, "ASISlave", AccessRight.ReadWrite, AccessRight.ReadWrite, ChannelType.None, "localTypes:ASISlaveParameters");
                }
            }

            IDataElement deAddress = p.SubElements["Address"];
            IDataElement deParameter = p.SubElements["Parameter"];
            IDataElement deProfile = p.SubElements["Profile"];

            // Values are written as decimal strings, which LoadAsiData reads back through
            // ConvertIEC.TryParseNumeric.
            deAddress.Value = _byAddress.ToString();
            deParameter.Value = Parameter.ToString();

            // This is the inverse of ApplyValues, and it assumes each code is in 0..15 so the
            // nibbles don't overlap. For example, 7, 3, 0 and 2 give 28672 + 768 + 0 + 2 = 29442,
            // which is 0x7302.
            int asi_profile = IoCode * (1 << 12) + IdCode0 * (1 << 8) + IdCode1 * (1 << 4) + IdCode2;
            deProfile.Value = asi_profile.ToString();
        }

        internal void AdjustIOChannel(IConnector con)
        {
            // Any exception during the adjustment is swallowed, so the parameter set may be left
            // partly changed.
            try
            {
                IParameterSet2 ps = con.HostParameterSet as IParameterSet2;
                if (ps != null)
                {
                    // For IoCode 7 with IdCode0 3, the per-bit parameters are removed and only the
                    // byte assemblies at ID+1 are sized. All other profiles get empty assemblies
                    // and 4-bit fields at 1000 and 2000.
                    if (IoCode == 7 && IdCode0 == 3)
                    {
                        ps.RemoveParameter(InParamID);
                        ps.RemoveParameter(OutParamID);
                        AdjustIOChannels73(ps);
                        return;
                    }
                    string strBaseType = "localTypes:TBitFieldWord";
                    string channel = "Channel ";
                    IOParameterUtil.AdjustIOAssemblySize(ps, InParamID + 1, 0, ChannelType.Input, strBaseType, channel);
                    IOParameterUtil.AdjustIOAssemblySize(ps, OutParamID + 1, 0, ChannelType.Output, strBaseType, channel);
                    AdjustBitField(ps, InParamID, ChannelType.Input);
                    AdjustBitField(ps, OutParamID, ChannelType.Output);
                }
            }
            catch { }
        }

        private void AdjustIOChannels73(IParameterSet2 pset)
        {
            byte IOBytes = 0;
            // The low two bits of IdCode2 give the data width: 0 gives 1 byte, 1 gives 2 bytes,
            // and 2 or 3 give 4 bytes.
            switch (IdCode2 & 3)
            {
                case 0:
                    IOBytes = 1;
                    break;
                case 1:
                    IOBytes = 2;
                    break;
                case 2:
                case 3:
                    IOBytes = 4;
                    break;
            }

            // Bit 3 of IdCode2 sets the direction, and the other assembly is sized to 0. For
            // example, IdCode2 = 9 gives a 2-byte input and no output.
            bool isInExists = (IdCode2 & 8) == 8;

            string strBaseType = "localTypes:TBitFieldWord";
            string channel = "Channel ";

            if (isInExists)
            {
                IOParameterUtil.AdjustIOAssemblySize(pset, InParamID + 1, IOBytes, ChannelType.Input, strBaseType, channel);
                IOParameterUtil.AdjustIOAssemblySize(pset, OutParamID + 1, 0, ChannelType.Output, strBaseType, channel);
            }
            else
            {
                IOParameterUtil.AdjustIOAssemblySize(pset, InParamID + 1, 0, ChannelType.Input, strBaseType, channel);
                IOParameterUtil.AdjustIOAssemblySize(pset, OutParamID + 1, IOBytes, ChannelType.Output, strBaseType, channel);
            }
        }

        private void AdjustBitField(IParameterSet2 pset, long paramID, ChannelType channelType)
        {
            // The field size is fixed at 4, so the parameter type is always
            // "localTypes:TBitField4".
            uint bitfieldSize = 4;

            string strType = string.Empty;

            if (channelType == ChannelType.Input)
            {
                strType = "Inputs";
            }
            else if (channelType == ChannelType.Output)
            {
                strType = "Outputs";
            }

            IParameter p = pset.GetParameter(paramID);

            if (null == p && bitfieldSize > 0)
            {
                p = pset.AddParameter(paramID, strType, AccessRight.ReadWrite, AccessRight.ReadWrite, channelType, "localTypes:TBitField" + bitfieldSize.ToString());
            }
            else if (null != p && bitfieldSize == 0)
            {
                pset.RemoveParameter(paramID);
            }
            else if (null != p && bitfieldSize > 0)
            {
                // check bit field structure
                int bits;
                // An existing parameter is rebuilt if any sub element is not a 1-bit base-type
                // element, or if the count of bits is not 4.
                if (!CheckBitElements(p, out bits) || bits != (int)bitfieldSize)
                {
                    pset.RemoveParameter(paramID);
                    p = pset.AddParameter(paramID, strType, AccessRight.ReadWrite, AccessRight.ReadWrite, channelType, "localTypes:TBitField" + bitfieldSize.ToString());
                }
            }

            // update bit names
            List<IOBits> list = channelType == ChannelType.Input ? IoConfig.GetInputBits(this) : IoConfig.GetOutputBits(this);
            // The index walks IoConfig.InputBits or OutputBits in step with the sub elements, so
            // that array needs at least as many entries as there are sub elements.
            var index = 0;
            foreach (IDataElement de in p.SubElements)
            {
                var bitConfig = channelType == ChannelType.Input ? IoConfig.InputBits[index++] : IoConfig.OutputBits[index++];

                string name = string.Empty;
                // Bits that IoConfig reports as used for this profile get their own name, and the
                // rest are labelled as unused.
                if (list.Contains(bitConfig))
                {
                    name = bitConfig.ToString();
                }
                else
                {
                    name = Strings.UnusedBit;
                }

                // Only elements whose visible name differs, and which support IDataElement4, are
                // renamed through a new string-table entry.
                if (de.VisibleName != name)
                {
                    IDataElement4 de4 = de as IDataElement4;
                    if (null != de4)
                    {
                        IStringRef sr = pset.StringTable.CreateStringRef(string.Empty, name, name);
                        de4.SetName(sr);
                    }
                }
            }

        }

        private bool CheckBitElements(IParameter p, out int bits)
        {
            bits = 0;

            if (null != p && p.HasSubElements)
            {
                uint bitsize = (uint)p.GetBitSize();
                foreach (IDataElement de in p.SubElements)
                {
                    IDataElement4 de4 = de as IDataElement4;
                    // The first sub element that is not a 1-bit base-type element resets the count
                    // to 0 and fails the check. A parameter without sub elements also fails.
                    if (null != de4 && de4.HasBaseType && de4.GetBitSize() == 1)
                    {
                        bits++;
                    }
                    else
                    {
                        bits = 0;
                        return false;
                    }
                }
                return true;
            }
            bits = 0;
            return false;
        }

        /// <summary>
        /// Maps 1..4 bits to the matching TBitField type name. Any other count gives null.
        /// </summary>
        private string GetBaseType(uint bits)
        {
            if (bits >= 1 && bits <= 4)
            {
                return "localTypes:TBitField" + bits.ToString();
            }
            return null;
        }

        /// <summary>
        /// Compares address, parameter and profile nibbles only; DeviceID and ObjectGuid are
        /// ignored.
        /// </summary>
        internal bool IsAsiConfigEqual(SlaveConfig config)
        {
            return Address == config.Address
                && IoCode == config.IoCode
                && IdCode0 == config.IdCode0
                && IdCode1 == config.IdCode1
                && IdCode2 == config.IdCode2
                && Parameter == config.Parameter;
        }

        /// <summary>
        /// Compares only the four profile nibbles, so slaves at different addresses can still
        /// match.
        /// </summary>
        internal bool IsProfileEqual(SlaveConfig config)
        {
            return IoCode == config.IoCode
                && IdCode0 == config.IdCode0
                && IdCode1 == config.IdCode1
                && IdCode2 == config.IdCode2;
        }

        internal bool CheckGenericDevice(IDeviceObject dev)
        {
            // The generic flag is read as boolean parameter 100 of the device's own parameter set,
            // not the host set used elsewhere.
            IParameterSet2 ps = dev.DeviceParameterSet as IParameterSet2;
            BooleanParameter bp = new ParameterSetAdapter(ps).ReadBool(100);
            bool bIsGeneric = bp.BooleanValue;
            return (bIsGeneric);
        }

        /// <summary>
        /// These IDs hold the bit-field parameters, and ID + 1 holds the byte assembly for the same
        /// direction.
        /// </summary>
        private static long InParamID = 1000;
        private static long OutParamID = 2000;
    }
}
