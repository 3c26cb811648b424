using System;
using System.Collections.Generic;
using System.Text;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Online;
using PELTELOR.ElreVia.ProfinetIO.PNStructures;

namespace PELTELOR.ElreVia.ProfinetIO.OnlineServices
{
    /// <summary>The answer to a record read or write: the record read, or the error (the PNIO status decoded, or why the service failed).</summary>
    internal class RecordDataReadResult
    {
        internal bool error;
        internal string errorMessage;
        internal byte[] recordData;
    }

    /// <summary>
    /// Reads and writes the records of a PROFINET IO device through the controller that runs the
    /// PROFINET controller (the topmost device above it): service group 0x2B, command 2 read or 3
    /// write (as RecordDataOperation numbers them); tag 1 the device's station name (in the answer the
    /// result, 0 done), tag 2 the record index, tag 3 the data (in the answer the record read, or tag 4
    /// the PNIO status of a refusal: error code, decode, code 1, code 2). Command 6 takes the alarms
    /// that the controller got from the device since the last call: in tag 3 per alarm the time (UTC
    /// ticks, 8 bytes), the length of its block (2 bytes) and the AlarmNotification block.
    /// </summary>
    internal class RecordDataService
    {
        internal const long PNIO_SERVICE_GROUP = 0x2B;
        private const int READ = 2, WRITE = 3, ALARMS = 6;
        private const int TAG_STATION = 1, TAG_INDEX = 2, TAG_DATA = 3, TAG_STATUS = 4;

        private readonly int _nProjectHandle;
        private readonly Guid _masterGuid;

        internal RecordDataService(int nProjectHandle, Guid masterGuid)
        {
            _nProjectHandle = nProjectHandle;
            _masterGuid = masterGuid;
        }

        internal RecordDataReadResult ReadRecordData(string stStation, ushort index) => Execute(READ, stStation, index, null);

        internal RecordDataReadResult WriteRecordData(string stStation, ushort index, byte[] data) => Execute(WRITE, stStation, index, data);

        /// <summary>The alarms that the controller got from the station since the last call; null if it was not reached (reported).</summary>
        internal List<AlarmNotification> ReadAlarms(string stStation)
        {
            RecordDataReadResult result = Execute(ALARMS, stStation, 0, null);
            if (result.error || result.recordData == null)
            {
                APEnvironment.MessageService.Error(stStation + ": " + result.errorMessage);
                return null;
            }
            List<AlarmNotification> alarms = new List<AlarmNotification>();
            for (int i = 0; i + 10 <= result.recordData.Length; i += 10 + BitConverter.ToUInt16(result.recordData, i + 8))
            {
                byte[] block = new byte[BitConverter.ToUInt16(result.recordData, i + 8)];
                Array.Copy(result.recordData, i + 10, block, 0, block.Length);
                alarms.Add(AlarmNotification.Read(new DateTime(BitConverter.ToInt64(result.recordData, i), DateTimeKind.Utc).ToLocalTime(), block));
            }
            return alarms;
        }

        private RecordDataReadResult Execute(int nCommand, string stStation, ushort index, byte[] data)
        {
            IOnlineDevice3 onlineDevice = SystemInstances.OnlineMgr.GetOnlineDevice(Config.ConfigController.GetPLCGuid(_nProjectHandle, _masterGuid)) as IOnlineDevice3;
            if (onlineDevice == null)
                return new RecordDataReadResult { error = true, errorMessage = "No online device" };
            onlineDevice.SharedConnect(this);
            try
            {
                ITaggedServiceWriter request = onlineDevice.CreateService(PNIO_SERVICE_GROUP, nCommand);
                request.AddDataTag(TAG_STATION, ContentAlignment.Align40).Write(Encoding.UTF8.GetBytes(stStation));
                request.AddDataTag(TAG_INDEX, ContentAlignment.Align40).Write(index);
                if (data != null)
                    request.AddDataTag(TAG_DATA, ContentAlignment.Align40).Write(data);
                RecordDataReadResult result = new RecordDataReadResult { error = true, errorMessage = "Station " + stStation + " not reached" };
                foreach (IServiceTagReader tag in onlineDevice.ExecuteService(request))
                {
                    if (tag.TagId == TAG_STATION)
                        result.error = tag.ReadUInt() != 0;
                    else if (tag.TagId == TAG_DATA)
                        result.recordData = tag.ReadBytes();
                    else if (tag.TagId == TAG_STATUS)
                    {
                        byte[] status = tag.ReadBytes();
                        result.error = true;
                        result.errorMessage = string.Format("PNIO status 0x{0:X2}{1:X2}{2:X2}{3:X2} ({4}, {5})", status[0], status[1], status[2], status[3], (ErrorCode)status[0], (ErrorDecode)status[1]);
                    }
                }
                return result;
            }
            catch (Exception e) when (e is InvalidOperationException || e is OnlineManagerException || e is System.Net.Sockets.SocketException || e is System.IO.IOException)
            {
                return new RecordDataReadResult { error = true, errorMessage = e.Message };
            }
            finally
            {
                onlineDevice.SharedDisconnect(this);
            }
        }
    }
}
