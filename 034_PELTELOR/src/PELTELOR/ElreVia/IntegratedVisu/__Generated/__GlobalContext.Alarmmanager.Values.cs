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

            /// <summary>
            /// An alarm state's text from the manager's status text list (old name, as the alarm table's state
            /// column calls it; no line gives its body): the list that Messages names (StatusTypeName,
            /// "AlarmManager.TL_AlarmStatus"), the state number as the text id, in the current language. The
            /// state column (AlarmElement.3/.6, column 10) hands it the state as a BYTE and the element's text kind
            /// (16, the wide kind of its buffers), and takes wuv's text where this one is empty.
            /// </summary>
            public char[] wuu(short state, long kind, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext global = (__GlobalContext) GlobalContext;
                return global.Cmpdynamictext.DynamicTextGetTextW(Messages.StatusTypeName, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(state.ToString()), GlobalContext).value;
            }

            /// <summary>
            /// The generic text of an alarm state (old name, as the state column calls it where wuu finds no text;
            /// no line gives its body): the name of the state's value in the ALARMSTATE enumeration that
            /// __EnumValueLookup maps (0 Normal, 1 Pending, 2 Active, 3 WaitingForConfirmation, 4 ActiveAcknowledged,
            /// 5 InactiveUnacknowledged); any other value is NotDefined.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString wuv(short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                string[] names = { "Normal", "Pending", "Active", "WaitingForConfirmation", "ActiveAcknowledged", "InactiveUnacknowledged" };
                return new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(state >= 0 && state < names.Length ? names[state] : "NotDefined");
            }
        }
    }
}
