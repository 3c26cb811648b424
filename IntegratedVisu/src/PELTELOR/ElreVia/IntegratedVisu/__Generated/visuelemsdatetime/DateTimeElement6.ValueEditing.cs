/*
 * Edits the date and time held in State.TimerState, plus State.Year and State.Month, one display
 * segment at a time. TrySetTime writes a typed value or parsed text into the segment chosen by an
 * item index. Increment steps the selected item's segment by one, wrapping or saturating per
 * field, and for codes 40 and 45 routes through TrySetTime. Both find the segment with
 * CountSelectedSegments, check its segment code against State.Style, and may clamp Day to the
 * month length; when the date moved, they recompute the derived date fields through
 * FillDateTimeStruct. GetCurrentValue supplies the year upper bound and also pushes it to the
 * footer.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;


namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

	public partial class DateTimeElement6 : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDialogLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IModelProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IShortProvider, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IReadyState, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{

		/// <summary>
		/// Returns true when the segment's field was written; for codes 40 to 42 it returns
		/// ShiftDay's own result. A refused value returns false without writing the field. Unlike
		/// Increment, this method never calls RefreshCellTexts or UpdateDisplay.
		/// </summary>
		public virtual bool TrySetTime(short itemIndex, int value, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// PROLOGUE
			__GlobalContext __defaultGlobContext = (__GlobalContext)GlobalContext;
			text=text.__getDeepCopy();

			bool result;
			short maxValue;
			short parsedIndex = 0;
			// Cleared by the weekday paths and by the four styles 7, 19, ScalarCodeThirtyTwo and
			// ScalarCodeThirtyFive, so Day is not forced back into the month length afterwards.
			bool clampDay = true;
			// Set only when Day, Month, Year or DayOfYear were written, and this triggers the
			// FillDateTimeStruct pass at the end; time-of-day edits leave it false.
			bool dateChanged = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateValues = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
			short segment;
			short style;
			// VAR_END
			
			result = false;
			// An item index of -1 means nothing is selected, so nothing is changed.
			if(itemIndex == -1)
			{
				return result;
			}
			// A -1 from CountSelectedSegments is treated as no matching segment and aborts with
			// false; otherwise the result indexes DataSource.Segments.
			segment = CountSelectedSegments(itemIndex, GlobalContext);
			if(segment == -1)
			{
				return result;
			}
			style = this.State.Style;
			// Codes 44 and 43 write Day, and the allowed range depends on the style.
			if(DataSource.Segments[segment].code == 44 || DataSource.Segments[segment].code == 43)
			{				
				// Styles 19 and ScalarCodeThirtyFive refuse Day edits outright.
				if(style == 19 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive)
				{
					result = false;
					return result;
				}
				else if(style == 7)
				{
					// For style 7, Day accepts 0 through 49 and is not checked against a month, so
					// dateChanged stays false.
					if(value >= 0 & value <= 49)
					{
						this.State.TimerState.Day = (ushort)value;
						result = true;
					}
				}
				else if(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo)
				{
					// For style ScalarCodeThirtyTwo, Day accepts the full ushort range 0 to 65535,
					// also without a date recompute.
					if(value >= 0 & value <= 65535)
					{
						this.State.TimerState.Day = (ushort)value;
						result = true;
					}
				}
				else
				{
					// Other styles need Day in 1 to the length of the current Month and Year; e.g.
					// with a 30-day result, 31 is refused and 30 accepted.
					maxValue = GetDaysInMonth(this.State.TimerState.Year, this.State.TimerState.Month, GlobalContext);
					if(value > 0 & value <= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(maxValue))
					{
						this.State.TimerState.Day = (ushort)value;
						dateChanged = true;
						result = true;
					}
				}
			}
			else if(DataSource.Segments[segment].code == 42 || DataSource.Segments[segment].code == 41)
			{
				// Codes 42 and 41 take the weekday as text. FindDayIndex resolves the name and
				// passes the index back through the wrapper's value; an unknown name returns
				// false.
				if(DataSource.Segments[segment].code == 42)
				{
					ShortWrapper longDayWrapper=new ShortWrapper(parsedIndex);
					bool longDayFound=FindDayIndex(text, 42, longDayWrapper, GlobalContext);
					parsedIndex=longDayWrapper.value;
					if(!longDayFound)
					{
						return result;
					}
				}
				else if(DataSource.Segments[segment].code == 41)
				{
					ShortWrapper shortDayWrapper=new ShortWrapper(parsedIndex);
					bool shortDayFound=FindDayIndex(text, 41, shortDayWrapper, GlobalContext);
					parsedIndex=shortDayWrapper.value;
					if(!shortDayFound)
					{
						return result;
					}
				}
				// The parsed index goes to ShiftDay, whose result becomes the return value;
				// dateChanged stays false, so this method does not recompute the derived fields on
				// this path.
				result = ShiftDay(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(parsedIndex), GlobalContext);
				clampDay = false;
			}
			else if(DataSource.Segments[segment].code == 40)
			{
				// Code 40 takes a numeric weekday and is refused for styles 19,
				// ScalarCodeThirtyFive, 7 and ScalarCodeThirtyTwo.
				if(style == 19 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive | style == 7 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo)
				{
					result = false;
					return result;
				}
				// The value reaches ShiftDay with no range check in this method.
				result = ShiftDay(value, GlobalContext);
				dateChanged = true;
				clampDay = false;
			}
			else if(DataSource.Segments[segment].code == 45)
			{
				if(style == 19 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive | style == 7 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo)
				{
					result = false;
					return result;
				}
				// Code 45 sets DayOfYear, bounded by GetDaysInYear: 1 to 366 in a leap year, 1 to
				// 365 otherwise.
				maxValue = GetDaysInYear(this.State.TimerState.Year, GlobalContext);
				if(value > 0 & value <= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(maxValue))
				{
					this.State.TimerState.DayOfYear = (ushort)value;
					IntWrapper wrapperDay = new IntWrapper(0);
					IntWrapper wrapperMonth = new IntWrapper(0);
					// Day and Month are derived from the new DayOfYear and returned through the
					// two wrappers, so all three agree before FillDateTimeStruct runs.
					GetMonthFromDayOfYear(this.State.TimerState.DayOfYear, this.State.TimerState.Year, wrapperDay, wrapperMonth, GlobalContext);
					this.State.TimerState.Day = wrapperDay.value;
					this.State.TimerState.Month = wrapperMonth.value;
					dateChanged = true;
					result = true;
				}
			}
			else if(DataSource.Segments[segment].code == 49 || DataSource.Segments[segment].code == 48 || DataSource.Segments[segment].code == 47 || DataSource.Segments[segment].code == 46)
			{
				if(style == 19 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive | style == 7 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo)
				{
					result = false;
					return result;
				}
				// Codes 47 and 46 parse a month name from the text via FindMonthIndex; codes 49
				// and 48 fall through to the numeric value.
				if(DataSource.Segments[segment].code == 47)
				{
					ShortWrapper longMonthWrapper=new ShortWrapper(parsedIndex);
					bool longMonthFound=FindMonthIndex(text, 47, longMonthWrapper, GlobalContext);
					parsedIndex=longMonthWrapper.value;
					if(!longMonthFound)
					{
						return result;
					}
				}
				else if(DataSource.Segments[segment].code == 46)
				{
					ShortWrapper shortMonthWrapper=new ShortWrapper(parsedIndex);
					bool shortMonthFound=FindMonthIndex(text, 46, shortMonthWrapper, GlobalContext);
					parsedIndex=shortMonthWrapper.value;
					if(!shortMonthFound)
					{
						return result;
					}
				}
				else
				{
					parsedIndex = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(value);
				}
				// Both paths share the 1 to 12 check; e.g. a parsed 0 or 13 is refused and leaves
				// Month unchanged.
				if(parsedIndex > 0 & parsedIndex <= 12)
				{
					this.State.TimerState.Month = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(parsedIndex);
					dateChanged = true;
					result = true;
				}
			}
			else if(DataSource.Segments[segment].code == 52 || DataSource.Segments[segment].code == 51 || DataSource.Segments[segment].code == 50)
			{
				if(style == 19 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive | style == 7 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo)
				{
					result = false;
					return result;
				}
				// The year upper bound comes from GetCurrentValue, which also calls
				// Host.Footer.SetMaxYear as a side effect; e.g. with 2105 the accepted range is
				// 1970 to 2105.
				maxValue = GetCurrentValue(GlobalContext);
				if(value >= 1970 & value <= PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(maxValue))
				{
					this.State.TimerState.Year = (ushort)value;
					dateChanged = true;
					result = true;
				}
			}
			else if(DataSource.Segments[segment].code == 63 || DataSource.Segments[segment].code == 62)
			{
				// Time-of-day codes are refused for styles 18 and ScalarCodeThirtyThree.
				if(style == 18 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyThree)
				{
					result = false;
					return result;
				}
				// Codes 63 and 62 take a 12-hour value and keep the current half of the day: with
				// Hour 15, 3 gives 15 and 12 gives 12; with Hour 9, 3 gives 3 and 12 gives 0.
				if(value >= 1 & value <= 12)
				{
					if(!(this.State.TimerState.Hour < 12))
					{
						if(value == 12)
						{
							this.State.TimerState.Hour = 12;
						}
						else
						{
							this.State.TimerState.Hour = (ushort)(value + 12);
						}
					}
					else
					{
						if(value == 12)
						{
							this.State.TimerState.Hour = 0;
						}
						else
						{
							this.State.TimerState.Hour = (ushort)value;
						}
					}
					result = true;
				}
			}
			else if(DataSource.Segments[segment].code == 61 || DataSource.Segments[segment].code == 60)
			{
				if(style == 18 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyThree)
				{
					result = false;
					return result;
				}
				// A 24-hour value is written directly, within 0 to 23.
				if(value >= 0 & value <= 23)
				{
					this.State.TimerState.Hour = (ushort)value;
					result = true;
				}
			}
			else if(DataSource.Segments[segment].code == 68 || DataSource.Segments[segment].code == 67)
			{
				if(style == 18 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyThree)
				{
					result = false;
					return result;
				}
				if(value >= 0 & value <= 59)
				{
					this.State.TimerState.Minute = (ushort)value;
					result = true;
				}
			}
			else if(DataSource.Segments[segment].code == 70 || DataSource.Segments[segment].code == 69)
			{
				if(style == 18 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyThree)
				{
					result = false;
					return result;
				}
				if(value >= 0 & value <= 59)
				{
					this.State.TimerState.Second = (ushort)value;
					result = true;
				}
			}
			else if(DataSource.Segments[segment].code == 64)
			{
				if(style == 18 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyThree)
				{
					result = false;
					return result;
				}
				// Code 64 writes Milliseconds, within 0 to 999.
				if(value >= 0 & value <= 999)
				{
					this.State.TimerState.Milliseconds = (ushort)value;
					result = true;
				}
			}
			else if(DataSource.Segments[segment].code == 65)
			{
				// Codes 65 and 66 are accepted only for styles ScalarCodeThirtyTwo,
				// ScalarCodeThirtyFour and ScalarCodeThirtyFive, and they write State.Year or
				// State.Month rather than TimerState fields.
				if(!(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo) & !(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFour) & !(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive))
				{
					result = false;
					return result;
				}
				if(value >= 0 & value <= 999)
				{
					this.State.Year = (ushort)value;
					result = true;
				}
			}
			else if(DataSource.Segments[segment].code == 66)
			{
				if(!(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo) & !(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFour) & !(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive))
				{
					result = false;
					return result;
				}
				if(value >= 0 & value <= 999)
				{
					this.State.Month = (ushort)value;
					result = true;
				}
			}
			else if(DataSource.Segments[segment].code == 71 || DataSource.Segments[segment].code == 72)
			{
				if(style == 18 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyThree)
				{
					result = false;
					return result;
				}
				// Codes 71 and 72 read the text. "A" or "AM" moves an hour of 12 or more back by
				// 12 (15 to 3), and "P" or "PM" moves a smaller hour forward (3 to 15). An hour
				// already in the requested half is kept. Any other text leaves result false.
				if(text.Equals((object)"A") | text.Equals((object)"AM"))
				{
					if(!(this.State.TimerState.Hour < 12))
					{
						this.State.TimerState.Hour = (ushort)(this.State.TimerState.Hour - 12);
					}
					result = true;
				}
				else
				{
					if(text.Equals((object)"P") | text.Equals((object)"PM"))
					{
						if(this.State.TimerState.Hour < 12)
						{
							this.State.TimerState.Hour = (ushort)(this.State.TimerState.Hour + 12);
						}
						result = true;
					}
				}
            }
			// These four styles skip the month-length clamp, because their Day ranges above are
			// not bounded by a month.
			if(style == 7 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo | style == 19 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive)
			{
				clampDay = false;
			}
			if(clampDay)
			{
				// Clamps Day after a Month or Year change: e.g. Day 31 becomes 30 when
				// GetDaysInMonth returns 30 for the new month.
				if(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(GetDaysInMonth(this.State.TimerState.Year, this.State.TimerState.Month, GlobalContext)) < this.State.TimerState.Day)
				{
					this.State.TimerState.Day = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(GetDaysInMonth(this.State.TimerState.Year, this.State.TimerState.Month, GlobalContext));
				}
			}
			if(dateChanged)
			{
				// Only Day, Month and Year are sent in. DayOfWeek and DayOfYear are read back from
				// FillDateTimeStruct, and so are Day, Month and Year, so any adjustment it makes
				// is kept.
				dateValues.Day = (ushort)this.State.TimerState.Day;
				dateValues.Month = (ushort)this.State.TimerState.Month;
				dateValues.Year = (ushort)this.State.TimerState.Year;
				FillDateTimeStruct(dateValues, GlobalContext);
				this.State.TimerState.Day = (ushort)dateValues.Day;
				this.State.TimerState.DayOfWeek = (ushort)dateValues.DayOfWeek;
				this.State.TimerState.DayOfYear = (ushort)dateValues.DayOfYear;
				this.State.TimerState.Month = (ushort)dateValues.Month;
				this.State.TimerState.Year = (ushort)dateValues.Year;
			}
			return result;
		}

		/// <summary>
		/// True only when the animation is not locked and its Element is the very same object as
		/// Owner4, compared by reference rather than by equality.
		/// </summary>
		public virtual bool IsOwnerActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool isActive;
			if(!this.Data.InputData.Animation.IsLocked)
			{
                isActive = ReferenceEquals(this.Data.InputData.Animation.Element, this.Owner4);
            }
			else
			{
				isActive = false;
			}
			return isActive;
        }

		/// <summary>
		/// Converts Position into slots, shrinks them with DeflateRegion and converts them back to
		/// a rectangle. Mode 10 passes -1 only in the last deflate argument; other modes pass it in
		/// the last two.
		/// </summary>
		public override PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// PROLOGUE
			__GlobalContext __defaultGlobContext = (__GlobalContext)GlobalContext;
	
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle rect;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots;
			// VAR_END
			
			rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			slots = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			__defaultGlobContext.Visuelembase.ShapeToRectangle(this.Position, slots, GlobalContext);
			if(this.Mode == 10)
			{
				__defaultGlobContext.Visuelembase.DeflateRegion(slots, 0, 0, 0, -1, GlobalContext);
			}
			else
			{
				__defaultGlobContext.Visuelembase.DeflateRegion(slots, 0, 0, -1, -1, GlobalContext);
			}
			rect = __defaultGlobContext.Visuelembase.RegionToRect(slots, GlobalContext);	
			return rect;
		}

		/// <summary>
		/// Always reports false and clears StaticStateSet, so this element keeps no static state.
		/// </summary>
		public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// PROLOGUE
			bool result;
			// VAR_END
			
			result = false;
			StaticStateSet = false;
			return result;
		}

		/// <summary>
		/// Builds a new VisuPoint on each call from the footer position's Extra1 and Extra2.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint GetVisuHandle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point;
			point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			point.X = this.Host.Footer.Position.Extra1;
			point.Y = this.Host.Footer.Position.Extra2;
			return point;
		}

		/// <summary>
		/// Because &amp; binds tighter than |, the test reads: divisible by 400, or divisible by 4
		/// but not by 100. So 2000 gives 366, 1900 gives 365 and 2024 gives 366.
		/// </summary>
		public virtual short GetDaysInYear(int year, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short days;
			short yearValue;
			yearValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(year);
			if(yearValue % 400 == 0 | yearValue % 4 == 0 & !(yearValue % 100 == 0))
			{
				days = 366;
			}
			else
			{
				days = 365;
			}
			return days;
		}

		/// <summary>
		/// Steps the selected segment by one. A refused style returns true without changing or
		/// refreshing anything. Otherwise the method refreshes the texts and display and returns
		/// true, even when ShiftDay returned false.
		/// </summary>
		public virtual bool Increment(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// PROLOGUE
			__GlobalContext __defaultGlobContext = (__GlobalContext)GlobalContext;

			bool result;
			bool clampDay = true;
			bool dateChanged = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateValues = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
			short segment;
			short style;
			// VAR_END
			
			result = false;
			if(this.State.SelectedItem == -1)
			{
				return result;
			}
			segment = CountSelectedSegments(this.State.SelectedItem, GlobalContext);
			if(segment == -1)
			{
				return result;
			}
			style = this.State.Style;
			if(DataSource.Segments[segment].code == 44 || DataSource.Segments[segment].code == 43)
			{				
				// Styles 19 and ScalarCodeThirtyFive ignore Day increments.
				if(style == 19 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive)
				{
					result = true;
					return result;
				}
				else if(style == 7)
				{
					// Style 7 stops at 49 instead of wrapping; ScalarCodeThirtyTwo likewise stops
					// at 65535 below.
					if(this.State.TimerState.Day < 49)
					{
						this.State.TimerState.Day = (ushort)(this.State.TimerState.Day + 1);
					}
				}
				else if(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo)
				{
					if(this.State.TimerState.Day < 65535)
					{
						this.State.TimerState.Day = (ushort)(this.State.TimerState.Day + 1);
					}
				}
				else
				{
					// Calendar Day wraps within the month as Day % days + 1, so 15 becomes 16 and
					// 31 in a 31-day month becomes 1.
					this.State.TimerState.Day = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Day) % GetDaysInMonth(this.State.TimerState.Year, this.State.TimerState.Month, GlobalContext) + 1));
					dateChanged = true;
				}
			}
			else if(DataSource.Segments[segment].code == 42 || DataSource.Segments[segment].code == 41)
			{
				// Weekday codes pass DayOfWeek + 1 to ShiftDay; its result is overwritten by the
				// final true.
				result = ShiftDay(this.State.TimerState.DayOfWeek + 1, GlobalContext);
			}
			else if(DataSource.Segments[segment].code == 40)
			{
				// Codes 40 and 45 reuse TrySetTime with the next weekday or day of year and empty
				// text, so its range and style checks and its own recompute apply. On refusal,
				// Increment returns true early without refreshing.
				result = TrySetTime(this.State.SelectedItem, this.State.TimerState.DayOfWeek + 1, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(0, ""), GlobalContext);
				if(!result)
				{
					result = true;
					return result;
				}
			}
			else if(DataSource.Segments[segment].code == 45)
			{
				result = TrySetTime(this.State.SelectedItem, this.State.TimerState.DayOfYear + 1, new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(0, ""), GlobalContext);
				if(!result)
				{
					result = true;
					return result;
				}
			}
			else if(DataSource.Segments[segment].code == 49 || DataSource.Segments[segment].code == 48 || DataSource.Segments[segment].code == 47 || DataSource.Segments[segment].code == 46)
			{
				if(style == 19 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive | style == 7 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo)
				{
					result = true;
					return result;
				}
				// Month wraps from 12 to 1, since 12 % 12 + 1 = 1, while 5 becomes 6.
				this.State.TimerState.Month = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Month) % 12 + 1));
				dateChanged = true;
			}
			else if(DataSource.Segments[segment].code == 52 || DataSource.Segments[segment].code == 51 || DataSource.Segments[segment].code == 50)
			{
				if(style == 19 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive | style == 7 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo)
				{
					result = true;
					return result;
				}
				// Year rises by one with no wrap and without the 1970 to GetCurrentValue bound
				// that TrySetTime applies.
				this.State.TimerState.Year = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Year) + 1));
				dateChanged = true;
			}
			else if(DataSource.Segments[segment].code == 63 || DataSource.Segments[segment].code == 62)
			{
				if(style == 18 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyThree)
				{
					result = true;
					return result;
				}
				// The 12-hour step stays in the same half of the day: 23 wraps to 12 and 11 to 0,
				// while other hours add one (14 to 15).
				if(this.State.TimerState.Hour == 23)
				{
					this.State.TimerState.Hour = 12;
				}
				else
				{
					if(this.State.TimerState.Hour == 11)
					{
						this.State.TimerState.Hour = 0;
					}
					else
					{
						this.State.TimerState.Hour = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Hour) + 1) % 24));
					}
				}
			}
			else if(DataSource.Segments[segment].code == 61 || DataSource.Segments[segment].code == 60)
			{
				if(style == 18 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyThree)
				{
					result = true;
					return result;
				}
				// The hour wraps modulo 24, so 23 becomes 0.
				this.State.TimerState.Hour = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Hour) + 1) % 24));
			}
			else if(DataSource.Segments[segment].code == 68 || DataSource.Segments[segment].code == 67)
			{
				if(style == 18 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyThree)
				{
					result = true;
					return result;
				}
				// Minutes wrap modulo 60, so 59 becomes 0; seconds below behave the same.
				this.State.TimerState.Minute = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Minute) + 1) % 60));
			}
			else if(DataSource.Segments[segment].code == 70 || DataSource.Segments[segment].code == 69)
			{
				if(style == 18 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyThree)
				{
					result = true;
					return result;
				}
				this.State.TimerState.Second = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Second) + 1) % 60));
			}
			else if(DataSource.Segments[segment].code == 64)
			{
				// Milliseconds are guarded by styles 18 and 20 here, and wrap at 1000.
				if(style == 18 | style == 20)
				{
					result = true;
					return result;
				}
				this.State.TimerState.Milliseconds = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Milliseconds) + 1) % 1000));
			}
			else if(DataSource.Segments[segment].code == 65)
			{
				if(!(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo) & !(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFour) & !(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive))
				{
					result = true;
					return result;
				}
				// State.Year and, below, State.Month wrap modulo 1000, so 999 becomes 0.
				this.State.Year = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.Year) + 1) % 1000));
			}
			else if(DataSource.Segments[segment].code == 66)
			{
				if(!(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo) & !(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFour) & !(style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFive))
				{
					result = true;
					return result;
				}
				this.State.Month = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.Month) + 1) % 1000));
			}
			else if(DataSource.Segments[segment].code == 71 || DataSource.Segments[segment].code == 72)
			{
				if(style == 18 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyThree)
				{
					result = true;
					return result;
				}
				// Adding 12 modulo 24 switches the half of the day: 9 becomes 21 and 21 becomes 9.
				this.State.TimerState.Hour = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT((short)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.State.TimerState.Hour) + 12) % 24));
            }
			// Unlike TrySetTime, only styles 7 and ScalarCodeThirtyTwo skip the clamp here.
			if(style == 7 | style == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo)
			{
				clampDay = false;
			}
			if(clampDay)
			{
				if(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(GetDaysInMonth(this.State.TimerState.Year, this.State.TimerState.Month, GlobalContext)) < this.State.TimerState.Day)
				{
					this.State.TimerState.Day = (ushort)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(GetDaysInMonth(this.State.TimerState.Year, this.State.TimerState.Month, GlobalContext));
				}
			}
			if(dateChanged)
			{
				dateValues.Day = (ushort)this.State.TimerState.Day;
				dateValues.Month = (ushort)this.State.TimerState.Month;
				dateValues.Year = (ushort)this.State.TimerState.Year;
				FillDateTimeStruct(dateValues, GlobalContext);
				this.State.TimerState.Day = (ushort)dateValues.Day;
				this.State.TimerState.DayOfWeek = (ushort)dateValues.DayOfWeek;
				this.State.TimerState.DayOfYear = (ushort)dateValues.DayOfYear;
				this.State.TimerState.Month = (ushort)dateValues.Month;
				this.State.TimerState.Year = (ushort)dateValues.Year;
			}
			// After every accepted step, the texts and display are refreshed from TimerState
			// together with State.Year and State.Month.
			RefreshCellTexts(this.State.TimerState, this.State.Year, this.State.Month, GlobalContext);
			UpdateDisplay(this.State.TimerState, this.State.Year, this.State.Month, GlobalContext);
			result = true;
			return result;
		}

	
		/// <summary>
		/// Computes the year bound used by TrySetTime: 2105 by default, or 2553 when an Animator
		/// exists and its type is ScalarCodeThirtyFour or ScalarCodeThirtyThree.
		/// </summary>
		public virtual short GetCurrentValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// PROLOGUE
			__GlobalContext __defaultGlobContext = (__GlobalContext)GlobalContext;

			short value;
			short valueType;
			// VAR_END
			
			CurrentValue = 0;
			// CurrentValue is set to 0 just above, so this branch runs on every call and the bound
			// is recomputed each time.
			if(this.CurrentValue == 0)
			{
				this.CurrentValue = 2105;
				if(!ReferenceEquals(this.Animator, __defaultGlobContext.Visuelembase.Constants2.NullObject))
				{
					// The Animator's type is asked for only while the commands are running;
					// otherwise the type is taken as 20.
					if(__defaultGlobContext.Visuelembase.Commands.IsRunning)
					{
						valueType = this.Animator.ResolveType(GlobalContext);
					}
					else
					{
						valueType = 20;
					}
					if(valueType == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyFour | valueType == __defaultGlobContext.Visuelembase.VariableNames.ScalarCodeThirtyThree)
					{
						this.CurrentValue = 2553;
					}
				}
			}
			// The bound is pushed to the footer through SetMaxYear on every call, then returned as
			// a short.
			this.Host.Footer.SetMaxYear(this.CurrentValue, GlobalContext);
			value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(this.CurrentValue);
			return value;
		}
	}
}
