namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	/// <summary>
	/// Two library calls of the alarm element, in the plainest form that their callers need.
	/// </summary>
	public partial class __GlobalContext
	{
		public partial class __Visuelemsalarm
		{
			/// <summary>
			/// Told the alarm table's sort column after the table took it from its message binding
			/// (AlarmTableElement's update, the one caller, hands it SelectionState.SortOrder and a fresh wrapper
			/// that it reads nothing from). It changes nothing.
			/// </summary>
			public void NotifySortColumn(short sortColumn, ShortWrapper result, IGlobalContext GlobalContext)
			{
			}
		}

		public partial class __Alarmmanager
		{
			/// <summary>
			/// An alarm's time stamp as text into the buffer (AlarmElement.DisplayState's GetDisplayText hands it,
			/// through AlarmElement.Navigation's RaiseAlarm, the time stamp of a time column (last, active, inactive, acknowledged)
			/// and the buffer whose text it then draws, where the other generations call swy/gqe(time stamp, buffer)),
			/// with the element's two translated texts, its date and time formats: the manager's DateFormatter and
			/// TimeFormatter (Messages) on them, or on the manager's DateFormat/TimeFormat where they are empty, as the
			/// trend's labels take the high-resolution time (milliseconds since 1970), date, a space, time.
			/// </summary>
			public void wwe(long timestamp, PELTELOR.ElreVia.VisuInterfaceExtensions.StringUtils.ICharBufferString text, __Predefined.__IecString caption, __Predefined.__IecString displayText, IGlobalContext GlobalContext)
			{
				PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues date = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
				((__GlobalContext) GlobalContext).Visufplot.VisuFctConvertHighResToDate(timestamp, date, GlobalContext);
				Messages.Converter.ParsePattern(caption.GetString().Length > 0 ? caption : Messages.DateFormat, GlobalContext);
				Messages.Buffer.SetFormat(displayText.GetString().Length > 0 ? displayText : Messages.TimeFormat, GlobalContext);
				text.FromString(Messages.Converter.FormatDateTime(date, GlobalContext).GetString() + " " + Messages.Buffer.FormatTime(date, 0, GlobalContext).GetString(), GlobalContext);
			}
		}
	}
}
