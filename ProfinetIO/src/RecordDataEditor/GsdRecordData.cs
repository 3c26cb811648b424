/*
 * Wraps GSDML parameter record descriptions as RecordData objects by copying index, length and
 * transfer sequence from the description. The plain record fills its data buffer through
 * RecordDataFactory. The safety variant also keeps the description's CRC and uses a fixed 16-byte
 * buffer.
 */
using System;
using PELTELOR.ElreVia.ProfinetIO.Data;
using PELTELOR.ElreVia.ProfinetIO.GSDML;

namespace PELTELOR.ElreVia.ProfinetIO.RecordDataEditor
{
    /// <summary>
    /// A parameter record as described in the device description file.
    /// </summary>
    internal class GsdRecordData : RecordData
    {
        public ParameterRecordDataT recordDataItem;

        internal GsdRecordData(ParameterRecordDataT recordDataItem)
        {
            this.recordDataItem = recordDataItem;
            // If Index does not parse as a ushort, TryParse leaves index at 0 and no error is
            // raised.
            ushort.TryParse(recordDataItem.Index, out index);
            length = recordDataItem.Length;
            transferSequence = recordDataItem.TransferSequence;
            // The initial bytes are built by the factory from the same record description.
            data = RecordDataFactory.CreateRecordData(recordDataItem);
        }
    }

    /// <summary>
    /// A safety parameter record as described in the device description file.
    /// </summary>
    internal class GsdFRecordData : RecordData
    {
        public F_ParameterRecordDataT fRecordDataItem;
        public ushort f_ParamDescCRC;

        internal GsdFRecordData(F_ParameterRecordDataT fRecordDataItem)
        {
            this.fRecordDataItem = fRecordDataItem;
            f_ParamDescCRC = fRecordDataItem.F_ParamDescCRC;
            index = fRecordDataItem.Index;
            // Length and buffer size are fixed at 16 bytes rather than read from the description.
            length = 16;
            transferSequence = fRecordDataItem.TransferSequence;
            data = new byte[16];
        }
    }
}
