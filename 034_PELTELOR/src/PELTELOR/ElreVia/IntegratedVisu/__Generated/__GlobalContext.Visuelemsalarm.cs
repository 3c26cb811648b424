namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The names of the acknowledge comment and user id columns, beside ColumnRemoteDevName and ColumnLatchName
        /// in __GlobalContext.cs, with the texts that the _3S constructor gives them (AlarmElement.BuildAlarmMessage reads them).
        /// </summary>
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnCommentAckName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColCommentAck");
        public static readonly global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ColumnUserIdAckName = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((System.String) "ColUserIdAck");

        /// <summary>
        /// The alarm table library's globals. A holder field is named after its class, as those that the
        /// constructor creates are; the callers read these under the classes' old names.
        /// </summary>
        public partial class __Visuelemsalarm
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableConstants AlarmTableConstants;
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.Sxq Sxq;
        }
    }
}
