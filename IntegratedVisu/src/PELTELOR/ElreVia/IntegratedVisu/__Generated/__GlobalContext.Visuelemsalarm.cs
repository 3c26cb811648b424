namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The names of the acknowledge comment and user id columns, beside ColumnRemoteDevName and ColumnLatchName
        /// in __GlobalContext.cs, with their texts (AlarmElement.BuildAlarmMessage reads them).
        /// </summary>
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnCommentAckName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColCommentAck");
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnUserIdAckName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColUserIdAck");

        /// <summary>
        /// The alarm table library's globals. A holder field is named after its class, as those that the
        /// constructor creates are.
        /// </summary>
        public partial class __Visuelemsalarm
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableConstants AlarmTableConstants;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableCallCodes AlarmTableCallCodes;

            /// <summary>The last number that NextAlarmReadNumber gave out.</summary>
            private int requestNumber;

            /// <summary>
            /// A new number for a read of the alarm storage:
            /// AlarmElement.Update.cs' Update takes one whenever it starts a new read (TimeoutMs, RetryCount) and
            /// hands it to the host as CallData.Index with the read call, while a read still pending (IsLatched)
            /// repeats the number it has; so each call gives the next number, from 1, back to 1 after the DINT's
            /// last value.
            /// </summary>
            public int NextAlarmReadNumber(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                requestNumber = requestNumber == int.MaxValue ? 1 : requestNumber + 1;
                return requestNumber;
            }

            /// <summary>
            /// The number of text lines of the alarm in the table's row (row counted from the first visible row
            /// first), as a USINT. The table stores each
            /// alarm's span on the alarm with __setRowSpan (VisuElemsAlarm.UpdateRowSpans, from
            /// CalculateRequiredHeight); this reads it back. An alarm that keeps no span, or no alarm, takes one
            /// line: the callers multiply the row height by it (VisuElemsAlarm, AlarmTableColumn.GetRowElement) and
            /// count a row of more than one line as multi-line (AlarmElement.CalculateVisibleHeight).
            /// </summary>
            public byte GetAlarmRowLineCount(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData table, int row, int first, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStubSupportsMultiline alarm =
                    table.GetAlarmMetaObjectStub((short)row, (short)first, GlobalContext) as PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStubSupportsMultiline;
                short span = alarm == null ? (short)1 : alarm.__getRowSpan(GlobalContext);
                return (byte)(span < 1 ? 1 : span);
            }

            /// <summary>
            /// The number of rows that the scroll box shows: the rows that fit its page, but no more than there are
            /// items (AlarmScrollBox.UpdateScrollState calls it with the page size that it divided out of
            /// its height and the item count).
            /// </summary>
            public short vjf(short pageSize, int itemCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return (short)System.Math.Min((int)pageSize, itemCount);
            }
        }
    }
}
