/*
 * Writes an EDS export of a CANopen slave's object dictionary to the given stream. It loads the
 * slave parameters from the device connector, choosing the reader by the device's configuration
 * version. It returns false for devices that are not CANopen and when any step throws.
 */
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.DeviceObject;
using System;
using System.IO;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice.IDeviceEditorCANBusDevice
{
    [TypeGuidAttribute("{22D1C454-60BB-43C3-8414-4F036F8CC377}")]
    class SlaveEdsFileBuilder : ISlaveEDSFileBuilder
    {
        public bool GetEDSFileStream(int nProjectHandle, Guid slaveguid, Stream stream, string stFileName)
        {
            try
            {
                if (ConfigHelper.IsCANOpenDevice(nProjectHandle, slaveguid))
                {
                    IDeviceObject device = DeviceHelper.GetDeviceObject(APEnvironment.ObjectMgr.GetObjectToRead(nProjectHandle, slaveguid));
                    IConnector con = ConfigHelper.GetCANDeviceConnector( device);

                    Version configVersion = ConfigVersionManager.GetConfigVersion(device);
                    CANSlaveParameter param = new CANSlaveParameter(null);

                    if (configVersion != null && configVersion >= new Version(3, 5, 4, 0))
                    {
                        param.ReadConfig(con);
                    }
                    else
                    {
                        OldImplementation.ConfigHelperSimpleSlave.ReadConfig(con, param);
                    }

                    // The result of the export is passed through unchanged.
                    return param.OD.Export(stFileName, stream, param.stVendorName, param.stProductName, param.IsSafety);
                }

            }
            catch
            {
                // noop
            }
            return false;
        }
    }
}
