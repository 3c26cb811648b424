namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        public partial class __Alarmmanager
        {
            /// <summary>
            /// An alarm's value (current value or latch variable) as text, written into buffer by the manager's
            /// format set (old name, as the alarm table's cells call it; no line gives its body): the _3S
            /// ExpandValueTokens formats a value on its own through Formats.FormatSet (the _3S constructor creates
            /// Formats on the line where this one creates Messages, and FormatSet is the Config of
            /// AlarmManagerData), with the same value and buffer arguments.
            /// </summary>
            public char[] wjs(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue value, PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString buffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return Messages.Config.FormatValueText(value, buffer, GlobalContext);
            }
        }
    }
}
