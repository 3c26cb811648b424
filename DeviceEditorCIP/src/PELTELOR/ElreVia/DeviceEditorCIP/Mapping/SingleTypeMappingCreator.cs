/*
 * Creates a connector's channel mapping from the byte sizes of an EtherNet/IP connection rather
 * than from assembly parameters. Input channels are made for the bytes of uiTOSize, optionally
 * paired into WORD bit fields. Output channels are one BYTE bit field per byte of uiOTSize. IDs
 * are taken from the caller's counters, which are advanced as channels are added.
 */
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.DeviceEditorCIP.EtherNetIP;
using System;

namespace PELTELOR.ElreVia.DeviceEditorCIP.Mapping
{
    public class SingleTypeMappingCreator : BaseMappingCreator
    {
        #region [Variables]
        /// <summary>
        /// Defaults to BYTE, the only mode in which input bytes may be paired into WORD channels.
        /// </summary>
        ChannelMappingType _cmt = ChannelMappingType.BYTE;

        public ChannelMappingType MappingType
        {
            get { return _cmt; }
            set { _cmt = value; }
        }
        #endregion

        /// <summary>
        /// Create Channel mappings knowing input output size of the connection (BYTEs)
        /// </summary>
        /// <param name="connector">Current connector</param>
        /// <param name="connection">Current connection</param>
        /// <param name="lLastInputChannel">Last parameter Id of created input channels</param>
        /// <param name="lLastOutputChannel">Last parameter Id of created output channels</param>
        /// <param name="bCreateFillBytes">If script fills bit sizes to byte sizes</param>
        public override void CreateMapping(IConnector connector, EthernetIPConnection connection, ref long lLastInputChannel, ref long lLastOutputChannel, bool bCreateFillBytes)
        {
            string stName = "";
            string stType = "";
            string stBaseType = "";

            GenericDeviceOptions options = new GenericDeviceOptions();
            // The options decide whether input bytes must stay single BYTE channels.
            options.ReadGenericeDeviceOptions(connector);

                for (int i = 0; i < connection.uiTOSize; i++)
                {
                    // Names count from 1 using the low 16 bits of the current ID, e.g. ID
                    // 0x10010004 gives Input5.
                    stName = "Input" + (((uint)lLastInputChannel & 0xFFFF) + 1).ToString();
                    stType = string.Empty;
                    stBaseType = string.Empty;

                    if ((int)_cmt == (int)ChannelMappingType.BYTE)//Byte
                    {
                        // While at least two bytes remain, two bytes form one WORD channel and i
                        // skips the second byte. For example, uiTOSize 5 gives WORD, WORD, BYTE,
                        // which is three channels with three consecutive IDs.
                        if (i <= connection.uiTOSize - 2 && connection.uiTOSize >= 2 && !options._bOnlyByteChannels)
                        {
                            stType = "localTypes:TBitFieldWord";
                            stBaseType = "WORD";
                            i++;
                        }
                        else
                        {
                            stType = "localTypes:TBitFieldByte";
                            stBaseType = "BYTE";
                        }
                    }
                    else
                    {
                        stType = "localTypes:TBitFieldByte";
                        stBaseType = "BYTE";
                    }
                    // lLastInputChannel is used directly as the parameter ID and advances by one
                    // per channel, not per byte.
                    AddChannelMappingParameter(connector, lLastInputChannel, stBaseType, stType, stName, ChannelType.Input, AccessRight.ReadWrite, connection);
                    lLastInputChannel += 1;
                }

                // Outputs are always one BYTE channel per byte, whatever the mapping type or
                // options.
                for (int i = 0; i < connection.uiOTSize; i++)
                {
                    stName = "Output" + (((uint)lLastOutputChannel & 0xFFFF) + 1).ToString();
                    stType = string.Empty;
                    stBaseType = string.Empty;

                    stType = "localTypes:TBitFieldByte";
                    stBaseType = "BYTE";
                    AddChannelMappingParameter(connector, lLastOutputChannel, stBaseType, stType, stName, ChannelType.Output, AccessRight.ReadWrite, connection);
                    lLastOutputChannel += 1;
                }

        }
    }
    
}
