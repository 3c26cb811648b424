namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Reads the local system time into the date and time parts (the weekday numbered Monday 1 to Sunday 7, as
			/// AnalogClock.ReadSystemTime reads the same clock) and sets the status to 0. DateTimeElement6.3 opens the
			/// calendar of a time or time-of-day value on today's date with it, visuelemsdatetime_.cs shows today in an
			/// inactive date element (old name jll), the date/time text's Initialize reads the clock with it; none checks
			/// the status.
			/// </summary>
			public void GetSystemTime(systimertc.SystemTimeDateValues target, ShortWrapper status, IGlobalContext GlobalContext)
			{
				System.DateTime now = System.DateTime.Now;
				target.Year = now.Year;
				target.Month = now.Month;
				target.Day = now.Day;
				target.Hour = now.Hour;
				target.Minute = now.Minute;
				target.Second = now.Second;
				target.Milliseconds = now.Millisecond;
				target.DayOfWeek = ((int)now.DayOfWeek == 0) ? 7 : (int)now.DayOfWeek;
				target.DayOfYear = now.DayOfYear;
				status.value = 0;
			}
		}
	}
}
