namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        /// <summary>
        /// The alarm manager library's globals. A holder field is named after its class, as those that the
        /// constructor creates are.
        /// </summary>
        public partial class __Alarmmanager
        {
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Ama Ama;

            /// <summary>
            /// A collection's title or key (a STRING) as the wide text of buffer, whose characters it returns (old
            /// name, as AlarmElement.GetDisplayText calls it for the columns 12 and 13): the other piece of the alarm
            /// element (AlarmElement.AlarmRows.cs) runs the same columns inline, initialising a text of kind 17 on the
            /// string's characters and copying it into the buffer.
            /// </summary>
            public char[] wvd(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString buffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString wide = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString(0, 17L, GlobalContext);
                wide.Initialize(text.value, 17L, GlobalContext);
                buffer.Copy(wide, GlobalContext);
                return buffer.chars;
            }
        }
    }
}
