/*
 * Reads the configuration version parameter from a device's CAN connector or its CAN safety
 * connector and turns it into a Version. The parameter text is parsed as an IEC integer, and its
 * four bytes become major, minor, build and revision, most significant first. Any missing piece or
 * failure gives null.
 */
using System;
using System.Linq;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceObject;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    class ConfigVersionManager
    {
        public static Version GetConfigVersion(IDeviceObject device)
        {
            return ReadVersionParam(device, CANConstants.CAN_CONFIG_VERSION, false);
        }

        /// <summary>
        /// Reads the same parameter ID as GetConfigVersion; only the connector differs.
        /// </summary>
        public static Version GetSafetyConfigVersion(IDeviceObject device)
        {
            return ReadVersionParam(device, CANConstants.CAN_CONFIG_VERSION, true);
        }

        private static Version ReadVersionParam(IDeviceObject device, long lParamId, bool bSafety)
        {
            Version cfgVersion = null;
            object value = null;
            TypeClass valueType = default(TypeClass);
            // Any exception, such as a negative value that does not fit a uint, is swallowed and
            // leaves the result null.
            try
            {
                var converterFromIEC = APEnvironment.LanguageModelMgr.GetConverterFromIEC();
                if (device != null && device.Connectors != null && converterFromIEC != null)
                {
                    IConnector con = null;
                    if (bSafety)
                    {
                        con = ConfigHelper.GetCANDeviceSafetyConnector(device);
                    }
                    else
                    {
                        con = ConfigHelper.GetCANDeviceConnector(device);
                    }
                    if (con != null && con.HostParameterSet.Contains(lParamId))
                    {
                        IParameter para = con.HostParameterSet.GetParameter(lParamId);
                        converterFromIEC.GetInteger(para.Value, ref value, ref valueType);
                        // On a little-endian machine bytes[3] is the high byte, so 0x01020304
                        // becomes version 1.2.3.4.
                        byte[] bytes = BitConverter.GetBytes(Convert.ToUInt32(value));
                        if (bytes.Length == 4)
                        {
                            cfgVersion = new Version(bytes[3], bytes[2], bytes[1], bytes[0]);
                        }
                    }
                }
            }
            catch
            {
            }
            return cfgVersion;
        }
    }
}
