/*
 * Converts a project's PROFINET controller configuration into the process data objects (PDOs) and
 * CoE init commands (SDOs) of an EL6631 terminal. CreateProfile looks up the PNIOConfig for the
 * device's single sub object and writes one master init SDO. It then walks every slave that still
 * exists: it adds an output PDO and an input PDO whose submodule entries are chunked by AddOutputs
 * and AddInputs, a per-slave parameter SDO, and plug SDOs built from CreateModuleConfig records.
 * Fixed status and control PDOs come last. Results accumulate in two shared instance lists that
 * each call clears and refills, and the object returns itself as the profile.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.DeviceObject;
using PELTELOR.ElreVia.EthercatModularDevice;
using PELTELOR.ElreVia.ProfinetIO.Commands;
using PELTELOR.ElreVia.ProfinetIO.Config;
using PELTELOR.ElreVia.ProfinetIO.Data;
using PELTELOR.ElreVia.Utilities;
using Communication = PELTELOR.ElreVia.ProfinetIO.Commands.Communication;
using DeviceParams = PELTELOR.ElreVia.ProfinetIO.Data.DeviceParams;

namespace PELTELOR.ElreVia.ProfinetIO.EL6631
{
    [global::PELTELOR.ElreVia.Core.Components.TypeGuidAttribute("{B09389A5-592C-4C2A-82B3-AE0EF19FDBE6}")]
    class EL6631Profinet : IModularDeviceProfileFactory, IModularDeviceProfile
    {
        /// <summary>
        /// Filled by CreateProfile and exposed through PDOList. Each call clears this list instead
        /// of replacing it, so references taken from an earlier call see the new contents.
        /// </summary>
        List<IPDO> _liPDOs = new List<IPDO>();
        /// <summary>
        /// Filled by CreateProfile and exposed through SDOList, in creation order: the master SDO
        /// first, then each slave's parameter SDO followed by its plug SDOs.
        /// </summary>
        List<ISDO> _liSDOs = new List<ISDO>();

        //Determine Length of bit streams in bits => 1Bit==1Byte
        uint GetBitSize(ISDO sdo)
        {
            // Octet strings have no fixed width, so the size comes from the buffer: the 368-byte
            // master init buffer gives 368*8 = 2944 bits.
            if (sdo.Type == EthercatType.OctetStr)
            {
                return (uint) (sdo.Data.Length*8);
            }
            // Every other type is sized by the scalar switch below.
            return GetBitSize(sdo.Type);
        }

        /// <summary>
        /// Maps only the fixed-width scalar types used here to their bit widths. Bool and Bit1 both
        /// give 1.
        /// </summary>
        uint GetBitSize(EthercatType ethercatType)
        {
            switch (ethercatType)
            {
                case EthercatType.Bool:
                    return 1;
                case EthercatType.Bit1:
                    return 1;
                case EthercatType.Uint8:
                    return 8;
                case EthercatType.Uint16:
                    return 16;
                case EthercatType.Uint32:
                    return 32;
            }
            // Any type not listed, including an OctetStr passed here directly, throws and aborts
            // the profile build.
            throw new System.Exception("Unkown datatype");
        }

        /// <summary>
        /// Appends a variable-length block for an ordinary (virtual or physical) submodule. The
        /// block is a 30-byte header, then one entry per record: index, length, transferSequence
        /// and padding as 2-byte fields, followed by the data padded to a multiple of 4. Example: a
        /// record of length 5 rounds up to (5+3)/4*4 = 8, so padding is 3, the entry takes 8+8 = 16
        /// bytes, and the whole block is 30+16 = 46 bytes.
        /// </summary>
        internal void CreateVirtualSubmodule(LList<byte> liConfigdata, Submodule subModule)
        {
            //Add Module Record
            uint uiBufferLength = (uint) 30;
            //Add Required Data length
            foreach (RecordData recordData in subModule.recordData)
            {
                //index+sequence+length+pad
                uiBufferLength += 2 + 2 + 2 + 2;
                //length of data in 4 bytes
                uiBufferLength += (((recordData.length + 3)/4)*4);
            }
            //RecordCnt+Header+Data
            byte[] data = new byte[uiBufferLength];
            // The record count goes at offset 0. Its byte width follows the type of
            // recordDataCount, and the rest of the header stays zero.
            System.BitConverter.GetBytes(subModule.recordDataCount).CopyTo(data, 0);

            // Records start at offset 30, directly after the 30-byte header; the header bytes after
            // the record count stay zero.
            uint uiPos = 30;
            // This loop writes exactly the records the size loop above counted, so uiPos ends at
            // the end of the buffer.
            foreach (RecordData recordData in subModule.recordData)
            {
                //a virtual module extra record entry
                System.BitConverter.GetBytes(recordData.index).CopyTo(data, (int) uiPos);
                uiPos += 2;
                // Length is narrowed to 16 bits here. The padding computed below uses the
                // unnarrowed value.
                System.BitConverter.GetBytes((ushort) recordData.length).CopyTo(data, (int) uiPos);
                uiPos += 2;
                System.BitConverter.GetBytes(recordData.transferSequence).CopyTo(data, (int) uiPos);
                uiPos += 2;
                //calculate necessary padding
                ushort padding = (ushort) (((recordData.length + 3)/4)*4 - recordData.length);
                System.BitConverter.GetBytes(padding).CopyTo(data, (int) uiPos);
                uiPos += 2;
                // The whole data array is copied at the entry's data offset. The padding bytes
                // after it are left as the buffer's initial zeros.
                recordData.data.CopyTo(data, (int) uiPos);
                // Advancing by length plus padding makes every entry's data part a multiple of
                // four bytes long.
                uiPos += recordData.length + padding;
            }
            // The finished block follows the 28-byte record that CreateModuleConfig has already
            // appended to the same list.
            liConfigdata.AddRange(data);
        }

        /// <summary>
        /// Appends a fixed 28-byte block for a port submodule. Offsets are 0 max Rx delay, 2 max Tx
        /// delay, 4 option flags, 6 MAU type, 10 peer station and port ID, and 14 cable delay.
        /// Everything else stays zero.
        /// </summary>
        internal void CreatePortSubmodule(LDictionary<string, int> dictStationNames, LList<byte> liConfigdata,
            Submodule subModule)
        {
            //data= maxRxDelay(2)maxTxDelay(2)Opt(2)MAUType(2)Reserved(2)
            //  PeerStationPortID(4)CableDelay(2)
            byte[] data = new byte[28];
            // Null-conditional access means a submodule without port or port info still produces
            // the block, just with zeros in offsets 0 to 5.
            if (subModule?.port?.portInfo != null)
            {
                System.BitConverter.GetBytes(subModule.port.portInfo.MaxPortRxDelay).CopyTo(data, 0);
                System.BitConverter.GetBytes(subModule.port.portInfo.MaxPortTxDelay).CopyTo(data, 2);
                // Flag bits: 0x1 deactivation supported, 0x2 power budget control, 0x4 ring port
                // configurable, 0x8 default ring port. For example, deactivation plus default ring
                // port gives 0x0009.
                ushort uiOptions = 0;
                if (subModule.port.portInfo.PortDeactivationSupported)
                {
                    uiOptions |= (0x0001);
                }
                if (subModule.port.portInfo.PowerBudgetControlSupported)
                {
                    uiOptions |= (0x0002);
                }
                if (subModule.port.portInfo.SupportsRingportConfig)
                {
                    uiOptions |= (0x0004);
                }
                if (subModule.port.portInfo.IsDefaultRingport)
                {
                    uiOptions |= (0x0008);
                }
                System.BitConverter.GetBytes(uiOptions).CopyTo(data, 4);
            }

            // MAU type, peer ID and cable delay are written only when a peer port is configured.
            if (subModule?.port?.peerPort != null)
            {
                System.BitConverter.GetBytes(subModule.port.peerPort.MAUType).CopyTo(data, 6);
                // A peer port number of 0 leaves the 4-byte peer ID at offset 10 all zero.
                if (subModule.port.PeerPortNr > 0)
                {
                    // The low 16 bits hold the peer port number and the high 16 bits hold the
                    // peer's deviceIndex plus one. Example: port 2 on a station with deviceIndex 0
                    // gives 0x00010002.
                    uint uiPeerStationPortID = subModule.port.PeerPortNr & 0xFFFF;

                    //Stationnumber
                    int iStationNr;
                    // dictStationNames is the station-name-to-deviceIndex map that CreateProfile
                    // builds over all slaves. If the name is unknown, the high half stays 0 and
                    // only the port number is written.
                    if (dictStationNames.TryGetValue(subModule.port.PeerStationName, out iStationNr))
                    {
                        uiPeerStationPortID |= (uint) (((iStationNr + 1) & 0xFFFF) << 16);
                    }
                    System.BitConverter.GetBytes(uiPeerStationPortID).CopyTo(data, 10);
                }
                // Integer division truncates: a CableDelay of 20 becomes 3. The result is then
                // narrowed to 16 bits.
                int cableDelay = subModule.port.peerPort.CableDelay/6;
                System.BitConverter.GetBytes((ushort) cableDelay).CopyTo(data, 14);
            }
            liConfigdata.AddRange(data);
        }

        /// <summary>
        /// Appends a 32-byte interface block whose only non-zero field is the RT class at offset 0.
        /// The caller takes that class from the slave's parameters, or 0 if none exist.
        /// </summary>
        internal void CreateInterfaceSubmodule(LList<byte> liConfigdata, Submodule subModule, ushort uiRtClass)
        {
            byte[] data = new byte[32];
            System.BitConverter.GetBytes(uiRtClass).CopyTo(data, 0);
            liConfigdata.AddRange(data);
        }

        /// <summary>
        /// Appends one 28-byte submodule record followed by its type-specific block, which is the
        /// interface, port or virtual layout chosen by subslot number. The record holds api, slot,
        /// subslot, module and submodule ident numbers, input and output lengths, a reference
        /// number and a properties word. uiReference is shared by all calls for one slave; it
        /// starts at 0 and advances by one per record, so records are numbered in the order
        /// CreateProfile visits submodules.
        /// </summary>
        internal void CreateModuleConfig(LDictionary<string, int> dictStationNames, LList<byte> liConfigdata,
            ConfigManager configManager, Submodule subModule, Module module, ushort uiRtClass, ref ushort uiReference)
        {
            byte[] data = new byte[28];
            System.BitConverter.GetBytes(subModule.api).CopyTo(data, 0);
            System.BitConverter.GetBytes((uint) module.slotNumber).CopyTo(data, 4);
            System.BitConverter.GetBytes(subModule.subslotNumber).CopyTo(data, 6);
            System.BitConverter.GetBytes(module.identNr).CopyTo(data, 8);
            System.BitConverter.GetBytes(subModule.identNr).CopyTo(data, 12);
            // The I/O lengths are written unscaled, while the PDO code multiplies the same
            // GetIOLength values by 8.
            uint uiInLen = (uint) configManager.GetIOLength(subModule.inputInfos);
            uint uiOutLen = (uint) configManager.GetIOLength(subModule.outputInfos);
            System.BitConverter.GetBytes(uiInLen).CopyTo(data, 16);
            System.BitConverter.GetBytes(uiOutLen).CopyTo(data, 20);
            System.BitConverter.GetBytes(uiReference).CopyTo(data, 24);
            uiReference++;
            // This starting value never survives, because the chain below ends in an else that
            // assigns in every remaining case.
            ushort uiProperties = 0x0001;
            // Classification order matters. Subslot 0x8000 is the interface, anything above it is
            // a port, and only below 0x8000 does zero input and zero output length mean the MRPD
            // case. Example: subslot 0x8001 gives 0x0004 and a port block.
            if (subModule.subslotNumber == 0x8000)
            {
                //InterfaceSubmodule
                uiProperties = 0x0002;
            }
            else if (subModule.subslotNumber > 0x8000)
            {
                //PortSubmodule
                uiProperties = 0x0004;
            }
            else if (uiInLen == 0 && uiOutLen == 0)
            {
                //MRPD-Submodule
                uiProperties = 0x0008;
            }
            else
            {
                //virtual and physical submodule
                uiProperties = 0x0010;
            }
            System.BitConverter.GetBytes(uiProperties).CopyTo(data, 26);
            liConfigdata.AddRange(data);

            // This uses the same subslot test as the properties word, so the appended block always
            // matches the type written at offset 26. The total is 28+32 = 60 bytes for an
            // interface, 28+28 = 56 for a port, and 28 plus the virtual block otherwise.
            if (subModule.subslotNumber == 0x8000)
            {
                CreateInterfaceSubmodule(liConfigdata, subModule, uiRtClass);
            }
            else if (subModule.subslotNumber > 0x8000)
            {
                CreatePortSubmodule(dictStationNames, liConfigdata, subModule);
            }
            else
            {
                CreateVirtualSubmodule(liConfigdata, subModule);
            }
        }


        /// <summary>
        /// Adds input entries for one submodule to the slave's input PDO. lInLength is in bits,
        /// since the caller multiplies the configured length by 8. Entries are cut into chunks of
        /// at most 240 bits, and each chunk takes the next value of the shared iSubModule counter
        /// as its sub-index. Example: 600 bits starting at counter 3 give entries of 240, 240 and
        /// 120 bits at sub-indices 3, 4 and 5, and the counter ends at 6.
        /// </summary>
        internal void AddInputs(PDO pdo, Submodule submodule, long lInLength, uint uiSlaveIndex, ref int iSubModule)
        {
            bool physical = false;

            // With a physical input description, one extra bit is added per sub channel, and
            // entries move from object 0x6001 to 0x6003 within the slave's 16-index block.
            if (submodule.inputPS != null)
            {
                lInLength += submodule.inputPS.subChannels.Count;
                physical = true;
            }

            // A length of zero adds no entry and leaves the counter unchanged, so submodules
            // without inputs consume no sub-index.
            while (lInLength > 0)
            {
                long lInLengthSubmodule = System.Math.Min(lInLength, 240);
                var objMappedReg2 = new DictionaryObject();
                if (physical)
                {
                    // uiSlaveIndex*16 gives each slave its own block of 16 object indices. Slave 2
                    // uses 0x6023 here, or 0x6021 in the branch below.
                    objMappedReg2.Index = (0x6003 + (uiSlaveIndex*16));
                }
                else
                {
                    objMappedReg2.Index = (0x6001 + (uiSlaveIndex*16));
                }
                objMappedReg2.SubIndex = (ushort) iSubModule;
                objMappedReg2.Name = ("Input Data Submodule " + iSubModule);
                // BitSize carries the chunk width even though the type is Uint8, so one entry can
                // describe up to 240 bits.
                objMappedReg2.BitSize = (uint) lInLengthSubmodule;
                objMappedReg2.Type = EthercatType.Uint8;
                pdo.Entries.Add(objMappedReg2);
                iSubModule++;
                lInLength -= lInLengthSubmodule;
            }
        }

        /// <summary>
        /// Output counterpart of AddInputs. It uses the same bit lengths, 240-bit chunking and
        /// shared sub-index counter, but writes objects 0x7001, or 0x7003 when a physical output
        /// description adds its sub channel bits.
        /// </summary>
        internal void AddOutputs(PDO pdo, Submodule submodule, long lOutLength, uint uiSlaveIndex, ref int iSubModule)
        {
            bool physical = false;

            if (submodule.outputPS != null)
            {
                lOutLength += submodule.outputPS.subChannels.Count;
                physical = true;
            }

            // Example: 16 bits with no physical description give a single 16-bit entry at 0x7001 +
            // slave*16.
            while (lOutLength > 0)
            {
                long lOutLengthSubmodule = System.Math.Min(lOutLength, 240);
                var objMappedReg2 = new DictionaryObject();
                if (physical)
                {
                    objMappedReg2.Index = (0x7003 + (uiSlaveIndex*16));
                }
                else
                {
                    objMappedReg2.Index = (0x7001 + (uiSlaveIndex*16));
                }
                objMappedReg2.SubIndex = (ushort) iSubModule;
                objMappedReg2.Name = ("Output Data Submodule " + iSubModule);
                objMappedReg2.BitSize = (uint) lOutLengthSubmodule;
                objMappedReg2.Type = EthercatType.Uint8;
                pdo.Entries.Add(objMappedReg2);
                iSubModule++;
                lOutLength -= lOutLengthSubmodule;
            }
        }

        /// <summary>
        /// Rebuilds the whole profile from the current project and returns this instance, which
        /// also exposes the lists. The order is: master SDO, then per existing slave the output
        /// PDO, input PDO, parameter SDO and plug SDOs, then the fixed status and control PDOs.
        /// uiSDOCnt numbers the SDO names across the whole call.
        /// </summary>
        public IModularDeviceProfile CreateProfile(DeviceObject.IDeviceObject device)
        {
            _liPDOs.Clear();
            _liSDOs.Clear();

            // The device must have exactly one sub object, which is read as the PROFINET IO
            // object. Otherwise the profile is returned with both lists empty.
            if ((device == null) || (device.MetaObject == null) || (device.MetaObject.SubObjectGuids.Length != 1))
            {
                return this;
            }

            #region Get PNIOConfig

            IMetaObject obProfinetIO = APEnvironment.ObjectMgr.GetObjectToRead(
                device.MetaObject.ProjectHandle, device.MetaObject.SubObjectGuids[0]);
            PNIOConfig pnIOConfig = APEnvironment.ConfigController.FindPNConfigByDevice(
                device.MetaObject.ProjectHandle, obProfinetIO.ObjectGuid);
            // Without a controller configuration nothing is generated, so the lists stay empty,
            // just as they do after the check above.
            if ((pnIOConfig == null) || (pnIOConfig.masterConfig == null))
            {
                return this;
            }

            #endregion

            #region Add Control and Init Parameters (SDOs)

            uint uiSDOCnt = 0;

            // The master init command at 0xF800 is written as one complete-access octet string. In
            // its 368-byte buffer, offset 0 holds the length field (15), 2 the command, 4 the
            // station name, 244 and 246 the frame ID and frame type, 248 and 250 the UDP ports,
            // 252, 256 and 260 the configured IP, mask and gateway, 264 the current IP, and 276
            // the slave count.
            var sdoInitCmds = new SDO
            {
                Index = 0xF800,
                IsCompleteAccess = true,
                SubIndex = 0,
                Name = "EL6631 CoE Init Cmd " + uiSDOCnt
            };
            uiSDOCnt++;
            sdoInitCmds.Type = EthercatType.OctetStr;
            byte[] data = new byte[368];
            ushort useLength = 15;
            ushort useCommand = 1; //1=Write Default Station Address;2= Write Default Interface Params

            byte[] bufUseLength = System.BitConverter.GetBytes(useLength);
            byte[] bufUseCommand = System.BitConverter.GetBytes(useCommand);
            bufUseLength.CopyTo(data, 0);
            bufUseCommand.CopyTo(data, 2);

            //Set Station Address
            if (!string.IsNullOrEmpty(pnIOConfig.masterConfig.StationName))
            {
                // The name is lower-cased and cut to 240 characters, so its ASCII bytes fit
                // between offset 4 and the frame ID at 244. Encoding.ASCII writes one byte per
                // character.
                string strStationName = pnIOConfig.masterConfig.StationName.ToLowerInvariant();
                if (strStationName.Length > 240)
                {
                    strStationName = strStationName.Substring(0, 240);
                }
                byte[] bufStationName = System.Text.Encoding.ASCII.GetBytes(strStationName);
                bufStationName.CopyTo(data, 4);
            }
            // Every connector of the PROFINET IO object is checked. When several carry a frame ID
            // or frame type, the last parsable value wins, and empty or non-numeric values leave
            // the bytes zero.
            foreach (IConnector connector in
                ((IDeviceObject) obProfinetIO.Object).Connectors)
            {
                IParameter param = connector.HostParameterSet.GetParameter((long) IoExtApiParams.FrameId);
                ushort usFrameId;
                if ((param != null) && !string.IsNullOrEmpty(param.Value) && ushort.TryParse(param.Value, out usFrameId))
                {
                    byte[] bufFrameID = System.BitConverter.GetBytes(usFrameId);
                    bufFrameID.CopyTo(data, 244);
                }
                param = connector.HostParameterSet.GetParameter((long) IoExtApiParams.FrameType);
                ushort usFrameTyp;
                if ((param != null) && !string.IsNullOrEmpty(param.Value) && ushort.TryParse(param.Value, out usFrameTyp))
                {
                    byte[] bufFrameTyp = System.BitConverter.GetBytes(usFrameTyp);
                    bufFrameTyp.CopyTo(data, 246);
                }
            }
            //set switch udp ports
            ushort udpDcp = 60000;
            // The DCP and RPC ports are fixed values, written at 248 and 250 as little-endian
            // 16-bit numbers on the usual platforms.
            byte[] bufudpDcp = System.BitConverter.GetBytes(udpDcp);
            bufudpDcp.CopyTo(data, 248);
            ushort udpRpc = 61000;
            byte[] bufudpRpc = System.BitConverter.GetBytes(udpRpc);
            bufudpRpc.CopyTo(data, 250);

            // Each address array is copied at its full length to 252, 256 and 260, four bytes
            // apart. A missing address leaves its bytes zero.
            if (pnIOConfig.masterConfig.IPAddress != null)
            {
                pnIOConfig.masterConfig.IPAddress.CopyTo(data, 252);
            }
            if (pnIOConfig.masterConfig.SubnetMask != null)
            {
                pnIOConfig.masterConfig.SubnetMask.CopyTo(data, 256);
            }
            if (pnIOConfig.masterConfig.DefaultGateway != null)
            {
                pnIOConfig.masterConfig.DefaultGateway.CopyTo(data, 260);
            }

            // The current address comes from the module address of the device's IOMODULE
            // connectors, and the last one read wins. It stays 0 if none is found.
            uint uiIpAdress = 0;
            IDeviceObject dO =
                APEnvironment.ObjectMgr.GetObjectToRead(
                    device.MetaObject.ProjectHandle, device.MetaObject.ObjectGuid).Object as IDeviceObject;
            if (dO != null)
            {
                foreach (IConnector connector in dO.Connectors)
                {
                    // Any exception thrown here, including one from a connector that is not an
                    // IIoProvider, is swallowed. uiIpAdress then keeps its previous value.
                    try
                    {
                        if (connector.ModuleType == (int) PNIOConst.ModuleType.IOMODULE)
                        {
                            uint tmpAdd;
                            (connector as IIoProvider).GetModuleAddress(out tmpAdd, out uiIpAdress);
                        }
                    }
                    catch
                    {
                        // if no value was found in the hostparameterset then just ignore this and just use the default value
                    }
                }
            }

            //set current IP to 192.168.x.y taken from the module address
            data[264] = 192;
            data[265] = 168;
            // Only the low 16 bits of the module address are used. Example: 0x0105 gives
            // 192.168.1.5.
            data[266] = (byte) ((uiIpAdress >> 8) & 0xff);
            data[267] = (byte) (uiIpAdress & 0xff);
            // Bytes 268 to 271 are fixed at 1, 1, 255, 255 regardless of configuration.
            data[268] = 1;
            data[269] = 1;
            data[270] = 255;
            data[271] = 255;

            // This counts every configured slave, including ones the loop below skips because
            // their object no longer exists.
            byte[] numberOfSlaves = System.BitConverter.GetBytes((ushort) pnIOConfig.slaveDevices.Count);
            numberOfSlaves.CopyTo(data, 276);

            sdoInitCmds.Data = data;
            // The bit size is 368*8 = 2944, from the buffer length.
            sdoInitCmds.BitSize = GetBitSize(sdoInitCmds);
            _liSDOs.Add(sdoInitCmds);

            #endregion 

            // iSlaveCnt counts only slaves that are actually processed. It selects the PDO indices
            // 0x1600+n and 0x1A00+n and the object blocks 0x6000, 0x7000 and 0x8000 + n*16, so
            // skipped slaves leave no gaps.
            uint iSlaveCnt = 0;
            // The map is filled over all slaves before any port block is built, so a port can name
            // a peer that appears later in the list. With duplicate station names, the later
            // slave's index overwrites the earlier one.
            var stationNames = new LDictionary<string, int>();
            foreach (SlaveConfig slave in pnIOConfig.slaveDevices)
            {
                stationNames[slave.StationName] = slave.deviceIndex;
            }
            foreach (SlaveConfig slave in pnIOConfig.slaveDevices)
            {
                // A slave whose project object is gone contributes no PDOs, no SDOs and no slave
                // number.
                if (APEnvironment.ObjectMgr.ExistsObject(slave.projectHandle, slave.guid))
                {
                    #region Slave Output

                    // The output PDO starts with a 16-bit BoxCtrl word at sub-index 1 of 0x7000 +
                    // n*16. The submodule entries follow at 0x7001 or 0x7003.
                    var pdoSlaveOutput = new PDO();
                    string strDeviceName = slave.deviceName;
                    pdoSlaveOutput.IsMandatory = true;
                    pdoSlaveOutput.IsFixed = false;
                    pdoSlaveOutput.Index = (ushort) (0x1600 + iSlaveCnt);
                    pdoSlaveOutput.SubIndex = 0;
                    pdoSlaveOutput.Name = (strDeviceName + "_Out");
                    pdoSlaveOutput.IOType = EthercatPDOType.MappedOutput;
                    _liPDOs.Add(pdoSlaveOutput);

                    var objMappedReg = new DictionaryObject();
                    objMappedReg.Index = (0x7000 + (iSlaveCnt*16));
                    objMappedReg.SubIndex = 1;
                    objMappedReg.Name = (strDeviceName + "_BoxCtrl");
                    objMappedReg.BitSize = 16;
                    objMappedReg.Type = EthercatType.Uint16;
                    pdoSlaveOutput.Entries.Add(objMappedReg);

                    //Add internal modules
                    int iSubModule = 1;
                    ConfigManager configManager = APEnvironment.ConfigController.ConfigManager;
                    foreach (Submodule subModule in slave.internalSubmodules)
                    {
                        // The configured length is multiplied by 8 because AddOutputs works in
                        // bits.
                        long lOutLength = configManager.GetIOLength(subModule.outputInfos) * 8;
                        AddOutputs(pdoSlaveOutput, subModule, lOutLength, (uint) iSlaveCnt, ref iSubModule);
                    }

                    foreach (SubmoduleConfig subModule in slave.submoduleDevices)
                    {
                        long lOutLength = configManager.GetIOLength(subModule.submodule.outputInfos) * 8;
                        AddOutputs(pdoSlaveOutput, subModule.submodule, lOutLength, (uint) iSlaveCnt, ref iSubModule);
                    }
                     //Add modules external submodules
                    foreach (ModuleConfig module in slave.moduleDevices)
                    {
                        foreach (Submodule subModule in module.internalSubmodules)
                        {
                            long lOutLength = configManager.GetIOLength(subModule.outputInfos) * 8;
                            AddOutputs(pdoSlaveOutput, subModule, lOutLength, (uint) iSlaveCnt, ref iSubModule);
                        }

                        foreach (SubmoduleConfig subModule in module.submoduleDevices)
                        {
                            long lOutLength = configManager.GetIOLength(subModule.submodule.outputInfos) * 8;
                            AddOutputs(pdoSlaveOutput, subModule.submodule, lOutLength, (uint) iSlaveCnt, ref iSubModule);
                        }
                    }


                    #endregion

                    #region Slave Input

                    // The input PDO begins with two 16-bit status words, BoxState and BoxDiag, at
                    // sub-indices 1 and 2 of 0x6000 + n*16.
                    var pdoSlaveInput = new PDO();
                    pdoSlaveInput.Index = (ushort) (0x1A00 + iSlaveCnt);
                    pdoSlaveInput.IsMandatory = true;
                    pdoSlaveInput.IsFixed = false;
                    pdoSlaveInput.SubIndex = 0;
                    pdoSlaveInput.Name = (strDeviceName + "_In");
                    pdoSlaveInput.IOType = EthercatPDOType.MappedInput;
                    _liPDOs.Add(pdoSlaveInput);

                    var objMappedRegIn = new DictionaryObject();
                    objMappedRegIn.Index = (0x6000 + (iSlaveCnt*16));
                    objMappedRegIn.SubIndex = 1;
                    objMappedRegIn.Name = (strDeviceName + "_BoxState");
                    objMappedRegIn.BitSize = 16;
                    objMappedRegIn.Type = EthercatType.Uint16;
                    pdoSlaveInput.Entries.Add(objMappedRegIn);

                    objMappedRegIn = new DictionaryObject();
                    objMappedRegIn.Index = (0x6000 + (iSlaveCnt*16));
                    objMappedRegIn.SubIndex = 2;
                    objMappedRegIn.Name = (strDeviceName + "_BoxDiag");
                    objMappedRegIn.BitSize = 16;
                    objMappedRegIn.Type = EthercatType.Uint16;
                    pdoSlaveInput.Entries.Add(objMappedRegIn);

                    //Add internal modules
                    iSubModule = 1;
                    // The sub-index counter was reset to 1 just above, so input numbering is
                    // independent of the output entries.
                    foreach (Submodule subModule in slave.internalSubmodules)
                    {
                        long lInLength = configManager.GetIOLength(subModule.inputInfos)*8;
                        AddInputs(pdoSlaveInput, subModule, lInLength, (uint) iSlaveCnt, ref iSubModule);
                    }

                    foreach (SubmoduleConfig subModule in slave.submoduleDevices)
                    {
                        long lInLength = configManager.GetIOLength(subModule.submodule.inputInfos)*8;
                        AddInputs(pdoSlaveInput, subModule.submodule, lInLength, (uint) iSlaveCnt, ref iSubModule);
                    }
                        //Add modules external submodules
                    foreach (ModuleConfig module in slave.moduleDevices)
                    {
                        foreach (Submodule subModule in module.internalSubmodules)
                        {
                            long lInLength = configManager.GetIOLength(subModule.inputInfos)*8;
                            AddInputs(pdoSlaveInput, subModule, lInLength, (uint) iSlaveCnt, ref iSubModule);
                        }

                        foreach (SubmoduleConfig subModule in module.submoduleDevices)
                        {
                            long lInLength = configManager.GetIOLength(subModule.submodule.inputInfos)*8;
                            AddInputs(pdoSlaveInput, subModule.submodule, lInLength, (uint) iSlaveCnt, ref iSubModule);
                        }
                    }

                    #endregion

                    #region Add Control and Init Parameters (SDOs)

                    // The per-slave parameter SDO at 0x8000 + n*16 uses a 356-byte buffer. The
                    // length field at offset 0 holds 58, and the station name goes at 2, leaving
                    // 240 bytes before the device ID at 242.
                    sdoInitCmds = new SDO();
                    sdoInitCmds.Index = (ushort) (0x8000 + iSlaveCnt*16);
                    sdoInitCmds.IsCompleteAccess = true;
                    sdoInitCmds.SubIndex = 0;
                    sdoInitCmds.Name = ("EL6631 CoE Init Cmd " + uiSDOCnt);
                    uiSDOCnt++;
                    sdoInitCmds.Type = EthercatType.OctetStr;
                    data = new byte[356];

                    useLength = 24 + 34;

                    bufUseLength = System.BitConverter.GetBytes(useLength);
                    bufUseLength.CopyTo(data, 0);

                    // Without slaveCom, the name and address fields stay zero.
                    if (slave.slaveCom != null)
                    {
                        //Set Station Name
                        string strStationName = slave.slaveCom.StationName.ToLowerInvariant();
                        // As with the master name, the slave name is cut to 240 characters so it
                        // ends before the device ID at offset 242.
                        if (strStationName.Length > 240)
                        {
                            strStationName = strStationName.Substring(0, 240);
                        }
                        byte[] bufStationName = System.Text.Encoding.ASCII.GetBytes(strStationName);
                        bufStationName.CopyTo(data, 2);
                        
                        // The IP address is written twice, at 250 (after the identifier 0x100A at
                        // 248) and at 260. Bytes 254 and 255 are then set to 1, which overwrites
                        // whatever the first copy put there.
                        if (slave.slaveCom.IPAddress != null)
                        {
                            slave.slaveCom.IPAddress.CopyTo(data, 260);
                            //Set Device Identification for setting ip address
                            ushort uDevideAddress = 0x100A;
                            byte[] bufuDevideAddress = System.BitConverter.GetBytes(uDevideAddress);
                            bufuDevideAddress.CopyTo(data, 248);

                            //Set IP  and Setup the last 2 dynamic digits
                            slave.slaveCom.IPAddress.CopyTo(data, 250);
                            data[254] = 1;
                            data[255] = 1;
                        }
                        if (slave.slaveCom.SubnetMask != null)
                        {
                            slave.slaveCom.SubnetMask.CopyTo(data, 264);
                        }
                        if (slave.slaveCom.DefaultGateway != null)
                        {
                            slave.slaveCom.DefaultGateway.CopyTo(data, 268);
                        }
                    }

                    // Without slaveParams, every field from the device ID at 242 onward stays
                    // zero, and the RT class further down falls back to 0.
                    if (slave.slaveParams != null)
                    {
                        //uimanufacturerdevicedID and VendorID
                        byte[] bufuDevideID = System.BitConverter.GetBytes(slave.slaveParams.deviceID);
                        bufuDevideID.CopyTo(data, 242);
                        byte[] bufuVendorID = System.BitConverter.GetBytes(slave.slaveParams.vendorID);
                        bufuVendorID.CopyTo(data, 244);

                        ushort uAR_Properties;
                        byte[] bufAR_Properties;
                        // Offset 256 is written only when multiple write is supported; otherwise
                        // it stays 0.
                        if (slave.slaveParams.MultipleWriteSupported)
                        {
                            //Multiple write
                            uAR_Properties = 32;
                            bufAR_Properties = System.BitConverter.GetBytes(uAR_Properties);
                            bufAR_Properties.CopyTo(data, 256);
                        }
                        //Slot count
                        ushort uSlotCount = 1;
                        byte[] bufuSlotCount = System.BitConverter.GetBytes(uSlotCount);
                        bufuSlotCount.CopyTo(data, 258);

                        //AR Properties (Device Access, Setup Type)
                        ushort uDeviceAccessType = 0xc000;
                        byte[] bufDeviceAccessType = System.BitConverter.GetBytes(uDeviceAccessType);
                        bufDeviceAccessType.CopyTo(data, 272);

                        //Object UUID Local Index
                        byte[] bufObjectUUID = System.BitConverter.GetBytes(slave.slaveParams.ObjectUUID_LocalIndex);
                        bufObjectUUID.CopyTo(data, 274);

                        //Device State
                        ushort uDevState = 0x0;
                        byte[] bufDevState = System.BitConverter.GetBytes(uDevState);
                        bufDevState.CopyTo(data, 276);

                        //Alarm State
                        ushort uAlarmState = 0x1;
                        byte[] bufAlarmState = System.BitConverter.GetBytes(uAlarmState);
                        bufAlarmState.CopyTo(data, 278);

                        //State flag
                        ushort uStateFlag = 0x1;
                        byte[] bufStateFlag = System.BitConverter.GetBytes(uStateFlag);
                        bufStateFlag.CopyTo(data, 280);

                        //Run-Up Flag
                        ushort uRunUpFlag = 0x1;
                        byte[] bufRunUpFlag = System.BitConverter.GetBytes(uRunUpFlag);
                        bufRunUpFlag.CopyTo(data, 282);

                        //Submodule Block List exists for 1 api and additionally for each module
                        ushort uSubmodBlockCount = (ushort) (slave.moduleDevices.Count + 1);
                        byte[] bufSubmodBlockCount = System.BitConverter.GetBytes(uSubmodBlockCount);
                        bufSubmodBlockCount.CopyTo(data, 284);

                        //Submodule block count
                        ushort uSubmodCount = (ushort) slave.internalSubmodules.Count;
                        // The total covers the slave's own lists and both lists of every module,
                        // accumulated in 16 bits. Example: 2 internal submodules, 1 device and a
                        // module with 3 give 6.
                        uSubmodCount += (ushort) slave.submoduleDevices.Count;
                            //count external modules
                        foreach (ModuleConfig externalModule in slave.moduleDevices)
                        {
                            uSubmodCount += (ushort) externalModule.internalSubmodules.Count;
                            uSubmodCount += (ushort) externalModule.submoduleDevices.Count;
                        }

                        byte[] bufuSubmodCount = System.BitConverter.GetBytes(uSubmodCount);
                        bufuSubmodCount.CopyTo(data, 286);

                        //Port Submodule Block Count
                        ushort uPortCount = 0;
                        // Ports are counted as subslots above 0x8000 in the slave's own lists
                        // only. Submodule devices with a null submodule are skipped in the second
                        // loop.
                        foreach (Submodule subModule in slave.internalSubmodules)
                        {
                            if (subModule.subslotNumber > 0x8000)
                            {
                                uPortCount++;
                            }
                        }
                         foreach (SubmoduleConfig subModule in slave.submoduleDevices)
                        {
                            if ((subModule.submodule != null) && (subModule.submodule.subslotNumber > 0x8000))
                            {
                                uPortCount++;
                            }
                        }
                        byte[] bufuPortCount = System.BitConverter.GetBytes(uPortCount);
                        bufuPortCount.CopyTo(data, 288);


                        //SendClock 2-10ms
                        //184-192
                        byte[] bufSendClock = System.BitConverter.GetBytes(slave.slaveParams.SendClock);
                        // SendClock and ReductionRatio are copied from the configuration, with
                        // widths set by their declared types.
                        bufSendClock.CopyTo(data, 308);

                        //Reductionratio 600 (noted in 2^x)
                        //254-192
                        byte[] bufReductionRatio = System.BitConverter.GetBytes(slave.slaveParams.ReductionRatio);
                        bufReductionRatio.CopyTo(data, 310);

                        //WDFactor
                        ushort uWD_Factor = 1;
                        byte[] bufWD_Factor = System.BitConverter.GetBytes(uWD_Factor);
                        bufWD_Factor.CopyTo(data, 312);

                        //Watchdog 3 or 1(must be smaller than the connection timeout of scanner (eg. 5 with 5s)
                        ushort uWatchdog = slave.slaveParams.WatchdogInterval;
                        // With the watchdog disabled, the configured interval is replaced by the
                        // fixed value 3.
                        if (!slave.slaveParams.WatchdogEnabled)
                        {
                            uWatchdog = 3; //set as high as possible 
                        }
                        byte[] bufWatchdog = System.BitConverter.GetBytes(uWatchdog);
                        bufWatchdog.CopyTo(data, 314);
                    }

                    sdoInitCmds.Data = data;
                    // The bit size is 356*8 = 2848.
                    sdoInitCmds.BitSize = GetBitSize(sdoInitCmds);
                    _liSDOs.Add(sdoInitCmds);

                    //Add Modules
                    //Generate Module Setup
                        //SubnetModule Interface 1
                        //SubnetModule Interface 2
                        //Modules and SubModules
                    var liModuleConfigs = new LList<LList<byte>>();

                    // Reference numbers restart at 0 for each slave and run across all of its
                    // records in traversal order.
                    ushort uiReference = 0;
                    // A missing slaveParams gives RT class 0. The class is written only into
                    // interface blocks.
                    ushort uiRtClass = (ushort) (slave.slaveParams?.RTClass ?? 0);
                    //Internal modules -> ok
                    foreach (Submodule submodule in slave.internalSubmodules)
                    {
                        // Each submodule's record goes into its own list so the records can be
                        // grouped into SDOs afterwards. The slave's own submodules use
                        // slave.module for slot and ident numbers.
                        var liModuleConfig = new LList<byte>();
                        //create ModuleConfigs and insert it there
                        CreateModuleConfig(stationNames, liModuleConfig, configManager, submodule, slave.module,
                            uiRtClass, ref uiReference);
                        liModuleConfigs.Add(liModuleConfig);
                    }

                     foreach (SubmoduleConfig subModules in slave.submoduleDevices)
                    {
                        var liModuleConfig = new LList<byte>();
                        //create ModuleConfigs and insert it there
                        CreateModuleConfig(stationNames, liModuleConfig, configManager, subModules.submodule, slave.module,
                            uiRtClass, ref uiReference);
                        liModuleConfigs.Add(liModuleConfig);
                    } 

                   
                    //add external modules
                    foreach (ModuleConfig externalModule in slave.moduleDevices)
                    {
                        // Submodules under an external module take that module's slot and ident
                        // number instead of the slave's.
                        foreach (Submodule submodule in externalModule.internalSubmodules)
                        {
                            var liModuleConfig = new LList<byte>();
                            //create ModuleConfigs and insert it there
                            CreateModuleConfig(stationNames, liModuleConfig, configManager, submodule,
                                externalModule.module, uiRtClass, ref uiReference);
                            liModuleConfigs.Add(liModuleConfig);
                        }
                        foreach (SubmoduleConfig submodule in externalModule.submoduleDevices)
                        {
                            var liModuleConfig = new LList<byte>();
                            //create ModuleConfigs and insert it there
                            CreateModuleConfig(stationNames, liModuleConfig, configManager, submodule.submodule,
                                externalModule.module, uiRtClass, ref uiReference);
                            liModuleConfigs.Add(liModuleConfig);
                        }
                    }
                       

                    //split and iterate configcom
                    uint uiPlugSDOCnt = 0;
                    uint i;
                    // Records are packed into SDOs of at most 17 each. Example: 40 records give
                    // chunks of 17, 17 and 6, at indices 0x8002, 0x8003 and 0x8004 plus n*16. A
                    // slave with no submodules gets no plug SDO.
                    for (i = 0; i < liModuleConfigs.Count; i += 17)
                    {
                        uint iLast = (uint) System.Math.Min(liModuleConfigs.Count, i + 17);
                        uint uiDatLen = 0;
                        for (uint cnt = i; cnt < iLast; cnt++)
                        {
                            uiDatLen += (uint) liModuleConfigs[(int) cnt].Count;
                        }

                        // The buffer is the sum of the chunk's record sizes plus a 2-byte leading
                        // field.
                        data = new byte[uiDatLen + 2];
                        //Plugvalues
                        useLength = (ushort) ((iLast - i)*15);
                        bufUseLength = System.BitConverter.GetBytes(useLength);
                        bufUseLength.CopyTo(data, 0);
                        uint uiPos = 2;
                        for (uint cnt = i; cnt < iLast; cnt++)
                        {
                            // Records are concatenated back to back in traversal order, and their
                            // sizes differ by submodule type.
                            liModuleConfigs[(int) cnt].CopyTo(data, (int) uiPos);
                            uiPos += (uint) liModuleConfigs[(int) cnt].Count;
                        }

                        //create module
                        //0x8002 as start index
                        sdoInitCmds = new SDO();
                        // Plug SDOs for a slave start at 0x8002 within its block and count upward
                        // with uiPlugSDOCnt.
                        sdoInitCmds.Index = (ushort) (0x8002 + iSlaveCnt*16 + uiPlugSDOCnt);
                        sdoInitCmds.SubIndex = 0;
                        sdoInitCmds.IsCompleteAccess = true;
                        sdoInitCmds.Type = EthercatType.OctetStr;
                        sdoInitCmds.Name = ("EL6631 CoE Init Cmd " + uiSDOCnt);
                        uiSDOCnt++;
                        sdoInitCmds.Data = data;
                        sdoInitCmds.BitSize = GetBitSize(sdoInitCmds);
                        _liSDOs.Add(sdoInitCmds);
                        uiPlugSDOCnt++;
                    }

                    // The slave number advances only after an existing slave has been fully
                    // processed.
                    iSlaveCnt++;

                    #endregion
                }
            }

            #region Add Control and Init Parameters (PDOS)

            //Get Slave States
            var protocolState = new PDO();
            // The fixed status and control PDOs are added after all slaves, even when none exist,
            // but not after the early returns. 0x1BFE maps DevState, PnIoError and PnIoDiag from
            // 0xF100 sub-indices 1 to 3.
            protocolState.IsMandatory = true;
            protocolState.IsFixed = false;
            protocolState.Index = 0x1BFE;
            protocolState.SubIndex = 0;
            protocolState.Name = ("PnIoProtocolState");
            protocolState.IOType = EthercatPDOType.MappedInput;
            _liPDOs.Add(protocolState);

            var fieldBusState = new DictionaryObject();
            fieldBusState.Index = 0xF100;
            fieldBusState.SubIndex = 1;
            fieldBusState.Name = ("DevState");
            fieldBusState.BitSize = 16;
            fieldBusState.Type = EthercatType.Uint16;
            protocolState.Entries.Add(fieldBusState);

            fieldBusState = new DictionaryObject();
            fieldBusState.Index = 0xF100;
            fieldBusState.SubIndex = 2;
            fieldBusState.Name = ("PnIoError");
            fieldBusState.BitSize = 16;
            fieldBusState.Type = EthercatType.Uint16;
            protocolState.Entries.Add(fieldBusState);

            fieldBusState = new DictionaryObject();
            fieldBusState.Index = 0xF100;
            fieldBusState.SubIndex = 3;
            fieldBusState.Name = ("PnIoDiag");
            fieldBusState.BitSize = 16;
            fieldBusState.Type = EthercatType.Uint16;
            protocolState.Entries.Add(fieldBusState);

            // 0x1BFF is the second fixed input PDO. It carries a single 16-bit word from 0xF101:1.
            var ecatState = new PDO();
            ecatState.IsMandatory = true;
            ecatState.IsFixed = false;
            ecatState.Index = 0x1BFF;
            ecatState.SubIndex = 0;
            ecatState.Name = ("ECatState");
            ecatState.IOType = EthercatPDOType.MappedInput;
            _liPDOs.Add(ecatState);

            var ecatState1 = new DictionaryObject();
            ecatState1.Index = 0xF101;
            ecatState1.SubIndex = 1;
            ecatState1.Name = ("ECatState");
            ecatState1.BitSize = 16;
            ecatState1.Type = EthercatType.Uint16;
            ecatState.Entries.Add(ecatState1);

            //Control Plc communication
            var plcState = new PDO();
            // 0x17FE is a fixed output PDO with one 16-bit control word at 0xF200:1.
            plcState.IsMandatory = true;
            plcState.IsFixed = false;
            plcState.Index = 0x17FE;
            plcState.SubIndex = 0;
            plcState.Name = "PnIoProtocolCtrl";
            plcState.IOType = EthercatPDOType.MappedOutput;
            _liPDOs.Add(plcState);

            var deviceControl = new DictionaryObject();
            deviceControl.Index = 0xF200;
            deviceControl.SubIndex = 1;
            deviceControl.Name = "DevCtrl";
            deviceControl.BitSize = 16;
            deviceControl.Type = EthercatType.Uint16;
            plcState.Entries.Add(deviceControl);

            // 0x17FF is the last fixed output PDO, mapping 0xF201:1.
            var ecatCtrl = new PDO();
            ecatCtrl.IsMandatory = true;
            ecatCtrl.IsFixed = false;
            ecatCtrl.Index = 0x17FF;
            ecatCtrl.SubIndex = 0;
            ecatCtrl.Name = "ECatCtrl";
            ecatCtrl.IOType = EthercatPDOType.MappedOutput;
            _liPDOs.Add(ecatCtrl);

            var ecatCtrl1 = new DictionaryObject();
            ecatCtrl1.Index = 0xF201;
            ecatCtrl1.SubIndex = 1;
            ecatCtrl1.Name = "ECatCtrl";
            ecatCtrl1.BitSize = 16;
            ecatCtrl1.Type = EthercatType.Uint16;
            ecatCtrl.Entries.Add(ecatCtrl1);

            #endregion
            // The factory and the profile are the same object, so a later CreateProfile call
            // changes what earlier callers see through PDOList and SDOList.
            return this;
        }

        /// <summary>
        /// Returns the live list that CreateProfile fills, not a copy.
        /// </summary>
        public List<IPDO> PDOList
        {
            get { return _liPDOs; }
        }

        /// <summary>
        /// Returns the live SDO list, in creation order.
        /// </summary>
        public List<ISDO> SDOList
        {
            get { return _liSDOs; }
        }
    }
}
