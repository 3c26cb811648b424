namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    public partial class __GlobalContext
    {
        public partial class __Alarmmanager
        {
            /// <summary>The manager's change stamp, as AlarmElement.Navigation reads it (see AlarmChangeStamp).</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmChangeStamp AlarmChangeStamp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.AlarmChangeStamp();

            /// <summary>
            /// An alarm's value (current value or latch variable) as text, written into buffer by the manager's
            /// format set (the alarm table's cells call it): the _3S
            /// ExpandValueTokens formats a value on its own through Formats.FormatSet (the _3S constructor creates
            /// Formats on the line where this one creates Messages, and FormatSet is the Config of
            /// AlarmManagerData), with the same value and buffer arguments.
            /// </summary>
            public char[] GetAlarmValueText(PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.ITypedValue value, PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString buffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                return Messages.Config.FormatValueText(value, buffer, GlobalContext);
            }

            /// <summary>
            /// An alarm state's text from the manager's status text list (the alarm table's state column calls it):
            /// the list that Messages names (StatusTypeName,
            /// "AlarmManager.TL_AlarmStatus"), the state number as the text id, in the current language. The
            /// state column (AlarmElement.DisplayState/.AlarmRows, column 10) hands it the state as a BYTE and the element's text kind
            /// (16, the wide kind of its buffers), and takes GetGenericAlarmStateText's text where this one is empty.
            /// </summary>
            public char[] GetAlarmStateText(short state, long kind, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext global = (__GlobalContext) GlobalContext;
                return global.Cmpdynamictext.DynamicTextGetTextW(Messages.StatusTypeName, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(state.ToString()), GlobalContext).value;
            }

            /// <summary>
            /// The generic text of an alarm state (the state column calls it where GetAlarmStateText finds no text):
            /// the name of the state's value in the ALARMSTATE enumeration that
            /// __EnumValueLookup maps (0 Normal, 1 Pending, 2 Active, 3 WaitingForConfirmation, 4 ActiveAcknowledged,
            /// 5 InactiveUnacknowledged); any other value is NotDefined.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetGenericAlarmStateText(short state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                string[] names = { "Normal", "Pending", "Active", "WaitingForConfirmation", "ActiveAcknowledged", "InactiveUnacknowledged" };
                return new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(state >= 0 && state < names.Length ? names[state] : "NotDefined");
            }

            /// <summary>
            /// Splits the manager's time pattern into its specifiers (aalarmmanager.jno calls it):
            /// jno fills the specifier texts and codes 60 to 65 on the lines where
            /// TimeFormatter fills its nodes, and calls this in the form in which TimeFormatter calls
            /// Stringutils.SplitDateTimePattern (pattern, nodes, 1 + last code - first code, items, at most jpb items, the count);
            /// so it is SplitDateTimePattern over the manager's own records, Amz (code jfd, text jns) and Akm (code jfd, one-based
            /// start jfe, length jff, as jpf reads them).
            /// </summary>
            public short SplitAlarmTimePattern(PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString pattern, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Amz[] specs, short specCount, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager.Akm[] items, sbyte maxItems, PELTELOR.ElreVia.ConvertedIECCode.SbyteWrapper count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
            {
                __GlobalContext global = (__GlobalContext) GlobalContext;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode[] nodes = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode[specs.Length];
                for (int index = 0; index < specs.Length; index++)
                {
                    nodes[index] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatNode(GlobalContext);
                    nodes[index].code = specs[index].jfd;
                    nodes[index].text = specs[index].jns;
                }
                PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[] tokens = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken[items.Length];
                for (int index = 0; index < items.Length; index++)
                {
                    tokens[index] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.FormatToken(GlobalContext);
                }
                short status = global.Stringutils.SplitDateTimePattern(pattern, nodes, specCount, tokens, maxItems, count, GlobalContext);
                for (int index = 0; index < count.value; index++)
                {
                    items[index].jfd = tokens[index].code;
                    items[index].jfe = tokens[index].startIndex;
                    items[index].jff = tokens[index].length;
                }
                return status;
            }
        }
    }
}
