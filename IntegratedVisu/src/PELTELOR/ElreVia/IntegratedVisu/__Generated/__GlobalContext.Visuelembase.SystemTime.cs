namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
	using PELTELOR.ElreVia.ConvertedIECCode;

	public partial class __GlobalContext
	{
		public partial class __Visuelembase
		{
			/// <summary>
			/// Reads the local system time into the date and time parts (the weekday numbered Monday 1 to Sunday 7, as
			/// AnalogClock.ReadSystemTime reads the same clock) and sets the status to 0. DateTimeElement6.Navigation opens the
			/// calendar of a time or time-of-day value on today's date with it, visuelemsdatetime_.cs shows today in an
			/// inactive date element, the date/time text's Initialize reads the clock with it; none checks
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

			/// <summary>
			/// The hour of a 24-hour clock on a 12-hour clock, 12 for 0 and 12 (TextWriterElement
			/// writes it for the format codes 17 and 18, beside the plain hour of codes 15 and 16 and the AM/PM
			/// marker of codes 26 and 27, which takes Hour / 12).
			/// </summary>
			public int fwn(int hour, IGlobalContext GlobalContext)
			{
				int result = hour % 12;
				return result == 0 ? 12 : result;
			}
		}
	}
}
