namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	/// <summary>
	/// Two library calls of the alarm element that stand nowhere, under their old names (no line gives their
	/// readable names or bodies), written in the plainest form that their callers need.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelemsalarm
		{
			/// <summary>
			/// Told the alarm table's sort column after the table took it from its message binding (old name xiv;
			/// AlarmTableElement's update, the one caller, hands it SelectionState.SortOrder and a fresh wrapper
			/// that it reads nothing from). No line shows a work of it: it changes nothing.
			/// </summary>
			public void xiv(short sortColumn, ShortWrapper result, IGlobalContext GlobalContext)
			{
			}
		}

		public partial class __Alarmmanager
		{
			/// <summary>
			/// Told an alarm that an alarm element raises (old name wwe; AlarmElement.7's RaiseAlarm, the one caller,
			/// hands it the alarm id, the message text, its caption and its display text, and returns false
			/// whatever happens). No line shows where the alarm goes: it changes nothing.
			/// </summary>
			public void wwe(long alarmId, PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString text, __Predefined.__IecString caption, __Predefined.__IecString displayText, IGlobalContext GlobalContext)
			{
			}
		}
	}
}
