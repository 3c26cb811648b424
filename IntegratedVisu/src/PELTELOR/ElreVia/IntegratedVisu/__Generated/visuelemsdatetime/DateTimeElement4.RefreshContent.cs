/*
 * Refreshes a date/time calendar element on each call. It runs one-time grid setup, seeds the
 * calendar from the time source or the current timestamp, tracks day changes, syncs its enable
 * state with the parent, and re-measures month-name and fixed-text widths when a text checksum
 * changes. Calendar fields carry state between calls: Elapsed of 0 means unseeded, Total and
 * CachedDate hold the last source date, StartTicks holds the last checksum, and IsHeld blocks
 * re-measuring. Which of the two string buffers is used follows Commands.IsPaused.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public partial class DateTimeElement4 : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PositionedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC,  PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IShortProvider
	{
		/// <summary>
		/// Returns false on every path, since i is never assigned after its declaration.
		/// </summary>
		public override bool RefreshContent(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			bool i = false;
			long j = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues k = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues l = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
			long m = 0;
			short n = 0;
			char[] o;
			__Predefined.__IecString p = new __Predefined.__IecString();
			__Predefined.__IecString q = new __Predefined.__IecString();
			long r = 0;
			bool s = false;
			bool t = false;

			// Grid setup runs only on a refresh where IsInitialized is true; clearing the flag
			// afterwards makes later refreshes skip it.
			if ((this.IsInitialized) == true)
			{
				ComputeGridMetrics(GlobalContext);
				FillCellGrid(GlobalContext);
				InitializeCellGrid(GlobalContext);
				this.IsInitialized = false;
			}
			UpdateMaxYear(GlobalContext);
			// The time source is tried first. If it is absent or returns 0, SetNowTimestamp
			// supplies the value instead, and only a non-zero source value sets s so that today is
			// marked.
			if ((this.Calendar.Elapsed == 0))
			{
				j = 0;
				if ((this.TimeSource != f.Visuelembase.Constants2.NullObject))
				{
					j = GetCurrentTicks(GlobalContext);
					this.Calendar.Total = __Predefined.__ConversionFunctions.LWORD_TO_LDATE(j);
					this.CachedDate = __Predefined.__ConversionFunctions.LWORD_TO_LDATE(j);
				}
				if ((j == 0))
				{
					ConvertedIECCode.LongWrapper tmpWrapper = new ConvertedIECCode.LongWrapper(0);
					SetNowTimestamp(tmpWrapper,GlobalContext);
					j = tmpWrapper.value;
				}
				else
				{
					s = true;
				}
				// A non-zero j stops this block from running again; if the fallback also yields 0,
				// Elapsed stays 0 and the block repeats on the next refresh.
				this.Calendar.Elapsed = j;
				AssignCellTimes(j, GlobalContext);
				if ((s == true))
				{
					MarkTodayInCalendar(GlobalContext);
				}
			}
			ConvertedIECCode.LongWrapper tmpWrapper_1 = new ConvertedIECCode.LongWrapper(0);
			SetNowTimestamp(tmpWrapper_1,GlobalContext);
			j=tmpWrapper_1.value;
			// The timestamp is divided by 10^9 and then by 86400 to get a day index, so
			// 172,800,000,000,000 becomes 172,800 and then day 2; the date is recomputed only when
			// that index changes.
			j /= 1000000000;
			if ((j / 86400 != this.DateValue.Marker))
			{
				// The & 4294967295 keeps the marker within 32 bits.
				this.DateValue.Marker = __Predefined.__ConversionFunctions.ULINT_TO_UDINT(j / 86400) & 4294967295;
				SetDateFromTimestamp(this.DateValue, j, GlobalContext);
			}
			// Toggle is pushed to the parent and committed, and a deep copy is read back so this
			// element keeps its own copy; IsEnabled becomes the inverse of the returned flag.
			if ((this.Parent != f.Visuelembase.Constants2.NullObject))
			{
				this.Parent.Target = this.Toggle;
				this.Parent.Commit(GlobalContext);
				this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)Parent.Target.__getDeepCopy(GlobalContext);
				this.IsEnabled = !(this.Toggle.IsEnabled);
			}
			if ((this.TimeSource != f.Visuelembase.Constants2.NullObject))
			{
				m = __Predefined.__ConversionFunctions.LWORD_TO_LDATE(GetCurrentTicks(GlobalContext));
				// Acts only when the source date moved and is non-zero. A time change within the
				// same day only updates Total. A day change re-assigns cells and marks today,
				// unless m equals CachedDate, in which case t blocks both that and the Total
				// update.
				if (((__Predefined.__ConversionFunctions.LDATE_TO_LWORD(this.Calendar.Total) != __Predefined.__ConversionFunctions.LDATE_TO_LWORD(m)) && (__Predefined.__ConversionFunctions.LDATE_TO_LWORD(m) != 0)))
				{
					k = ToDateTimeValue(this.Calendar.Total, GlobalContext);
					l = ToDateTimeValue(m, GlobalContext);
					t = false;
					if (((k.Year != l.Year) || (k.Month != l.Month) || (k.Day != l.Day)))
					{
						if ((this.CachedDate == m))
						{
							t = true;
						}
						if ((t == false))
						{
							j = __Predefined.__ConversionFunctions.LDATE_TO_LWORD(m);
							AssignCellTimes(j, GlobalContext);
							MarkTodayInCalendar(GlobalContext);
							this.Calendar.Elapsed = j;
							this.CachedDate = m;
						}
					}
					if ((t == false))
					{
						this.Calendar.Total = m;
					}
				}
			}
			// Month 1 is written into the buffer chosen by IsPaused so the checksum can detect
			// changed month text; the length is scaled by ErrorCode and the result masked to 32
			// bits.
			if ((f.Visuelembase.Commands.IsPaused == true))
			{
				o = q.value;
				WriteMonthName(1, true, q.value, GlobalContext);
			}
			else
			{
				o = p.value;
				WriteMonthName(1, true, p.value, GlobalContext);
			}
			r = f.Visuelembase.ComputeChecksum(o, (f.Visuelembase.GetStringLength(o, GlobalContext) * f.Visuelembase.Commands.ErrorCode), GlobalContext) & 4294967295;
			// A new checksum clears IsHeld so widths are re-measured below, except on the first
			// value, while StartTicks is still 0.
			if ((r != this.Calendar.StartTicks))
			{
				if ((this.Calendar.StartTicks != 0))
				{
					this.Calendar.IsHeld = false;
				}
				this.Calendar.StartTicks = r ;
			}
			// Slots 0 to 11 of Buffer take the widths of months 1 to 12. LeadingSlot, HighlightRow
			// and HighlightColumn then take widths measured after the year text, DoubleSpaceText
			// and SpacedDashText are moved into the buffer.
			if (((this.Calendar.IsDirty == true) && (this.Calendar.IsHeld == false)))
			{
				if ((f.Visuelembase.Commands.IsPaused == true))
				{
					o = q.value;
				}
				else
				{
					o = p.value;
				}
				n = 1;
				while ((n <= 12))
				{
					if ((f.Visuelembase.Commands.IsPaused == true))
					{
						WriteMonthName(__Predefined.__ConversionFunctions.INT_TO_UINT(n), true, q.value, GlobalContext);
					}
					else
					{
						WriteMonthName(__Predefined.__ConversionFunctions.INT_TO_UINT(n), true, p.value, GlobalContext);
					}
					ConvertedIECCode.ShortWrapper tmpWrapper_2 = new ConvertedIECCode.ShortWrapper(0);
					ConvertedIECCode.ShortWrapper tmpWrapper_3 = new ConvertedIECCode.ShortWrapper(0);
					// Only the first width output is stored; the second is discarded.
					this.Measurer.MeasureStringApproximately(GetDayValues(GlobalContext), o, 0, Style.Element.Base.FaceName.GetString(), Style.Element.Base.Height, Style.Element.Base.Style, 0, tmpWrapper_2, tmpWrapper_3,GlobalContext);
					this.Calendar.Buffer[n - 1] = tmpWrapper_2.value;
					n = (short)(n + 1);
				}
				if ((f.Visuelembase.Commands.IsPaused == true))
				{
					q.__MOVE(__Predefined.__ConversionFunctions.INT_TO_STRING(2015));
				}
				else
				{
					p.__MOVE(__Predefined.__ConversionFunctions.INT_TO_STRING(2015));
				}
				ConvertedIECCode.ShortWrapper tmpWrapper_2_1 = new ConvertedIECCode.ShortWrapper(0);
				ConvertedIECCode.ShortWrapper tmpWrapper_3_1 = new ConvertedIECCode.ShortWrapper(0);
				this.Measurer.MeasureStringApproximately(GetDayValues(GlobalContext), o, 0, Style.Element.Base.FaceName.GetString(), Style.Element.Base.Height, Style.Element.Base.Style, 0, tmpWrapper_2_1, tmpWrapper_3_1,GlobalContext);
				this.Calendar.Buffer[this.LeadingSlot] = tmpWrapper_2_1.value;
				if ((f.Visuelembase.Commands.IsPaused == true))
				{
					q.__MOVE(__GlobalContext.DoubleSpaceText);
				}
				else
				{
					p.__MOVE(__GlobalContext.DoubleSpaceText);
				}
				ConvertedIECCode.ShortWrapper tmpWrapper_2_2 = new ConvertedIECCode.ShortWrapper(0);
				ConvertedIECCode.ShortWrapper tmpWrapper_3_2 = new ConvertedIECCode.ShortWrapper(0);
				this.Measurer.MeasureStringApproximately(GetDayValues(GlobalContext), o, 0, Style.Element.Base.FaceName.GetString(), Style.Element.Base.Height, Style.Element.Base.Style, 0, tmpWrapper_2_2, tmpWrapper_3_2,GlobalContext);
				this.Calendar.Buffer[this.HighlightRow] = tmpWrapper_2_2.value;
				if ((f.Visuelembase.Commands.IsPaused == true))
				{
					q.__MOVE(__GlobalContext.SpacedDashText);
				}
				else
				{
					p.__MOVE(__GlobalContext.SpacedDashText);
				}
				ConvertedIECCode.ShortWrapper tmpWrapper_2_3 = new ConvertedIECCode.ShortWrapper(0);
				ConvertedIECCode.ShortWrapper tmpWrapper_3_3 = new ConvertedIECCode.ShortWrapper(0);
				this.Measurer.MeasureStringApproximately(GetDayValues(GlobalContext), o, 0, Style.Element.Base.FaceName.GetString(), Style.Element.Base.Height, Style.Element.Base.Style, 0, tmpWrapper_2_3, tmpWrapper_3_3,GlobalContext);
				this.Calendar.Buffer[this.HighlightColumn] = tmpWrapper_2_3.value;
				// Setting IsHeld stops re-measuring on later refreshes until the checksum changes.
				this.Calendar.IsHeld = true;
			}
			return i;
		}
	 }
}
