// Stand-in for the runtime's alarm table element call (the host's link from the alarm table and banner elements to the
// controller's alarm manager; not in the tree): holds the active alarms that it is given, hands them to the elements in
// an active alarms data block that the generated code's object factory makes, and answers the message text of a row and
// the display options of an alarm's state; an alarm that the table acknowledges is acknowledged here.
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__PublicAccess;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces;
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

        /// <summary>The alarm classes' display options (fonts, colours) of an alarm state; a state without them is drawn in
        /// the table's own colours.</summary>
        public Dictionary<short, AlarmDisplayOptions> StateOptions { get; } = new Dictionary<short, AlarmDisplayOptions>();

        /// <summary>Raises an alarm of a class; the latest stands first.</summary>
        public ActiveAlarm Raise(long lId, string stMessage, long lTimestamp, string stClass = "")
        {
            ActiveAlarm alarm = new ActiveAlarm(lId, stMessage, lTimestamp, stClass);
            _alarms.Insert(0, alarm);
            return alarm;
        }

        public bool ElementCall(IVisualElementIEC pVisElement, IVisualisationIEC parentVis, long dwFlags, IGlobalContext globalContext)
        {
            return false;
        }

        /// <summary>Every call finds the alarms in the data block; the text call of the message column gets the message, the
        /// display options call (data type AlarmTableCallCodes.uzz) the options of the alarm's state.</summary>
        public bool ElementCall(IVisualElementIEC pVisElement, IVisualisationIEC parentVis, object callParams, IGlobalContext globalContext)
        {
            AlarmTableElementCallParam param = (AlarmTableElementCallParam)callParams;
            AlarmTableCallCodes codes = ((__GlobalContext)globalContext).Visuelemsalarm.AlarmTableCallCodes;
            IAlarmMetaObjectStub3[] alarms = _alarms.ToArray();
            _dataBlock.SetAlarms(alarms, alarms.Length, globalContext);
            _dataBlock.SetRowCount(alarms.Length, globalContext);
            param.AlarmDataBlock = _dataBlock;
            if (param.CallType == codes.uzj && param.DataType == codes.vaa && param.AlarmMetaObjectStub is ActiveAlarm alarm)
                param.PstData = (alarm.Message + "\0").ToCharArray();
            if (param.CallType == codes.uzj && param.DataType == codes.uzz && param.AlarmMetaObjectStub != null)
            {
                AlarmDisplayOptions options;
                StateOptions.TryGetValue(param.AlarmMetaObjectStub.GetState(globalContext), out options);
                param.DisplayOptions = options;
            }
            return false;
        }

        public void PreprocessDynamicArray(ref object[] array)
        {
        }
    }

    /// <summary>An active alarm as the controller's alarm manager reports it: active (2) until a table acknowledges it
    /// (SetAcknowledged, on the selected row's call and on each row's of the visible or all rows), then active acknowledged
    /// (4, ALARMSTATE's values).</summary>
    public class ActiveAlarm : IAlarmMetaObjectStub3, IAlarmInstance
    {
        public ActiveAlarm(long lId, string stMessage, long lTimestamp, string stClass)
        {
            Id = lId;
            Message = stMessage;
            Timestamp = lTimestamp;
            Class = stClass;
        }

        public long Id { get; }
        public string Message { get; }
        public long Timestamp { get; }
        public string Class { get; }
        public bool IsAcknowledged { get; private set; }

        public string GetAlarmGroup(IGlobalContext globalContext) => "";
        public long GetID(IGlobalContext globalContext) => Id;
        public short GetState(IGlobalContext globalContext) => IsAcknowledged ? (short)4 : (short)2;
        public long GetChecksum(IGlobalContext globalContext) => Id ^ Timestamp ^ (IsAcknowledged ? 1 : 0);
        public void SetAcknowledge(bool acknowledge, IGlobalContext globalContext) => IsAcknowledged = acknowledge;
        public ITypedValue GetCurrentValue(IGlobalContext globalContext) => null;
        public long GetTimestampActive(IGlobalContext globalContext) => Timestamp;
        public long GetTimestampInactive(IGlobalContext globalContext) => 0;
        public long GetTimestampAcknowledge(IGlobalContext globalContext) => 0;
        public long GetTimestampLast(IGlobalContext globalContext) => Timestamp;
        public ITypedValue GetLatchVar1Value(IGlobalContext globalContext) => null;
        public ITypedValue GetLatchVar2Value(IGlobalContext globalContext) => null;
        public __IecString GetLabel(IGlobalContext globalContext) => new __IecString(Class);
        public void SetAcknowledged(bool acknowledged, IGlobalContext globalContext) => IsAcknowledged = true;

        // Not called by the table.
        long IAlarmInstance.GetCreated(IGlobalContext globalContext) => throw new NotSupportedException();
        bool IAlarmInstance.IsWithin(long timestamp, IGlobalContext globalContext) => throw new NotSupportedException();
        long IAlarmInstance.GetLastTime(IGlobalContext globalContext) => throw new NotSupportedException();
        bool IAlarmInstance.HasTimestamp(long timestamp, IGlobalContext globalContext) => throw new NotSupportedException();
        long IAlarmInstance.GetDuration(IGlobalContext globalContext) => throw new NotSupportedException();
        bool IAlarmInstance.MatchesName(__IecString name, IGlobalContext globalContext) => throw new NotSupportedException();
        bool IAlarmInstance.Matches(long id, IGlobalContext globalContext) => throw new NotSupportedException();
        void IAlarmBase.SetPriority(short priority, IGlobalContext globalContext) => throw new NotSupportedException();
        void IAlarmBase.SetName(__IecString name, IGlobalContext globalContext) => throw new NotSupportedException();
        __IecString IAlarmBase.GetDescription(IGlobalContext globalContext) => throw new NotSupportedException();
        bool IAlarmBase.IsActive(IGlobalContext globalContext) => throw new NotSupportedException();
        void IAlarmBase.Reset(IGlobalContext globalContext) => throw new NotSupportedException();
        __IecString IAlarmBase.GetText(IGlobalContext globalContext) => throw new NotSupportedException();
        void IAlarmBase.SetText(__IecString text, IGlobalContext globalContext) => throw new NotSupportedException();
        short IAlarmBase.GetSeverity(IGlobalContext globalContext) => throw new NotSupportedException();
        bool IAlarmBase.IsLatched(IGlobalContext globalContext) => throw new NotSupportedException();
        void IAlarmBase.SetValue(ITypedValue value, IGlobalContext globalContext) => throw new NotSupportedException();
        void IAlarmBase.SetGroup(__IecString group, IGlobalContext globalContext) => throw new NotSupportedException();
        __IecString IAlarmBase.GetGroup(IGlobalContext globalContext) => throw new NotSupportedException();
    }
}
