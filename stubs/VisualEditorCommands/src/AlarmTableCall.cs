// Stand-in for the runtime's alarm table element call (the host's link from the alarm table and banner elements to the
// controller's alarm manager; not in the tree): holds the active alarms that it is given, hands them to the elements in
// an active alarms data block that the generated code's object factory makes, and answers the message text of a row.
using System.Collections.Generic;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable;

namespace ElreVia.VisualEditorCommands
{
    public class AlarmTableCall : IComplexElementCall
    {
        private readonly List<ActiveAlarm> _alarms = new List<ActiveAlarm>();
        private readonly AlarmDataBlock _dataBlock;

        public AlarmTableCall(IGlobalContext context)
        {
            _dataBlock = (AlarmDataBlock)new __PublicObjectFactory().CreateInstance("visufbactivealarmsdatablock", context);
        }

        /// <summary>Raises an alarm; the latest stands first.</summary>
        public ActiveAlarm Raise(long lId, string stMessage, long lTimestamp)
        {
            ActiveAlarm alarm = new ActiveAlarm(lId, stMessage, lTimestamp);
            _alarms.Insert(0, alarm);
            return alarm;
        }

        public bool ElementCall(IVisualElementIEC pVisElement, IVisualisationIEC parentVis, long dwFlags, IGlobalContext globalContext)
        {
            return false;
        }

        /// <summary>Every call finds the alarms in the data block; the text call of the message column gets the message.</summary>
        public bool ElementCall(IVisualElementIEC pVisElement, IVisualisationIEC parentVis, object callParams, IGlobalContext globalContext)
        {
            AlarmTableElementCallParam param = (AlarmTableElementCallParam)callParams;
            Sxq codes = ((__GlobalContext)globalContext).Visuelemsalarm.Sxq;
            IAlarmMetaObjectStub3[] alarms = _alarms.ToArray();
            _dataBlock.SetAlarms(alarms, alarms.Length, globalContext);
            _dataBlock.SetRowCount(alarms.Length, globalContext);
            param.AlarmDataBlock = _dataBlock;
            if (param.CallType == codes.uzj && param.DataType == codes.vaa && param.AlarmMetaObjectStub is ActiveAlarm alarm)
                param.PstData = (alarm.Message + "\0").ToCharArray();
            return false;
        }

        public void PreprocessDynamicArray(ref object[] array)
        {
        }
    }

    /// <summary>An active alarm as the controller's alarm manager reports it.</summary>
    public class ActiveAlarm : IAlarmMetaObjectStub3
    {
        public ActiveAlarm(long lId, string stMessage, long lTimestamp)
        {
            Id = lId;
            Message = stMessage;
            Timestamp = lTimestamp;
        }

        public long Id { get; }
        public string Message { get; }
        public long Timestamp { get; }
        public bool IsAcknowledged { get; private set; }

        public string GetAlarmGroup(IGlobalContext globalContext) => "";
        public long GetID(IGlobalContext globalContext) => Id;
        public short GetState(IGlobalContext globalContext) => 1;
        public long GetChecksum(IGlobalContext globalContext) => Id ^ Timestamp ^ (IsAcknowledged ? 1 : 0);
        public void SetAcknowledge(bool acknowledge, IGlobalContext globalContext) => IsAcknowledged = acknowledge;
        public ITypedValue GetCurrentValue(IGlobalContext globalContext) => null;
        public long GetTimestampActive(IGlobalContext globalContext) => Timestamp;
        public long GetTimestampInactive(IGlobalContext globalContext) => 0;
        public long GetTimestampAcknowledge(IGlobalContext globalContext) => 0;
        public long GetTimestampLast(IGlobalContext globalContext) => Timestamp;
        public ITypedValue GetLatchVar1Value(IGlobalContext globalContext) => null;
        public ITypedValue GetLatchVar2Value(IGlobalContext globalContext) => null;
    }
}
