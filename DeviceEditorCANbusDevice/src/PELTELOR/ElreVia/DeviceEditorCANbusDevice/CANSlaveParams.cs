using System.Collections.Generic;
using PELTELOR.ElreVia.Core.LanguageModel;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.IoRanges;
using PELTELOR.ElreVia.DeviceEditorCANbusDevice.OldImplementation;

namespace PELTELOR.ElreVia.DeviceEditorCANbusDevice
{
    /// <summary>
    /// The settings of a simple slave of the first configuration (identity, I/O and SDO ranges)
    /// that the old EDS export and range forms read; their sizes are counted as the simple
    /// slave's dictionary counts them (SimpleSlaveODCreator).
    /// </summary>
    public class CANSlaveParams
    {
        public string stProductName;
        public string stVendorName;
        public uint uiVendorNumber;
        public uint uiProductNumber;
        public uint uiRevisionNumber;
        public uint uiDeviceType;
        public List<IoRange> liIoRange = new List<IoRange>();
        public List<SDOParameter> liSdoRange = new List<SDOParameter>();

        public static uint GetNumberBytesTxPdos(List<IoRange> liIoRange)
        {
            return SimpleSlaveODCreator.GetNumberBytesTxPdos(liIoRange.ConvertAll<IoRangeBase>(range => range));
        }

        public static uint GetNumberBytesRxPdos(List<IoRange> liIoRange)
        {
            return SimpleSlaveODCreator.GetNumberBytesRxPdos(liIoRange.ConvertAll<IoRangeBase>(range => range));
        }

        /// <summary>What the one range takes of the PDOs of its direction.</summary>
        public static uint CalcNumberIoRange(IoRange ioRange)
        {
            List<IoRange> liIoRange = new List<IoRange>() { ioRange };
            return ioRange.IOType == IORangeEnum.Input ? GetNumberBytesTxPdos(liIoRange) : GetNumberBytesRxPdos(liIoRange);
        }

        public static uint GetNumberSDOInput(List<SDOParameter> liSdoRange)
        {
            return SimpleSlaveODCreator.GetNumberSDOInput(liSdoRange);
        }

        public static uint GetNumberSDOOutput(List<SDOParameter> liSdoRange)
        {
            return SimpleSlaveODCreator.GetNumberSDOOutput(liSdoRange);
        }

        public static TypeClass GetClassDataType(string stDatatype)
        {
            return Safety.CompilerHelper.GetClassDataType(stDatatype);
        }
    }
}
