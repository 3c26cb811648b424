/*
 * Builds the look and the calendar data of a date picker element. UpdateStyles fills the Style
 * fields in one of two ways. When ChildIndex is 0 it looks each value up by key through the global
 * style commands; otherwise it copies the values from BackupSettings. After either path, and only
 * for KeyCode 10, it sets one more control color. FillCalendar and ToDateTimeValue both take a
 * 64-bit time counted from 1970-01-01 in nanoseconds and turn it into calendar fields.
 * WriteMonthName copies one of the month name strings held on __GlobalContext into a caller's
 * buffer.
 */
using systimertc = PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
using visuelembase = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
    /// <summary>
    ///  "ElemDatePicker" visualization element.
    /// </summary>
    /// <remarks>Class supports polymorphism by implementing IVisualElementIEC.</remarks>
    public partial class DateTimeElement4 : visuelembase.PositionedVisualElement,
        PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC
            , visuelembase.IShortProvider, visuelembase.IElementLayout, visuelembase.IElementLayoutHandler
    {
        /// <summary>
        /// Refreshes every color and font in Style, reading them either from keyed style lookups or
        /// from BackupSettings. The outcome depends on ChildIndex and KeyCode, so call it again
        /// whenever either of them or the style data behind the keys changes.
        /// </summary>
        public virtual void UpdateStyles(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if the context is not a __GlobalContext, so
            // callers must pass the concrete global context.
            var lGlobalContext = (__GlobalContext)GlobalContext;
            // tmp is handed to each lookup below through a wrapper and read back afterwards. Each
            // call therefore starts from the value the previous call left behind.
            long tmp = 0;
            // This single lFontProps instance is passed to every GetFontWithColor call in the
            // keyed branch.
            visuelembase.FontSettings lFontProps = new visuelembase.FontSettings(GlobalContext);
            // Read Theme
            if (this.ChildIndex == 0)
            {
                // THEME NOT SET => READ THEME COLORS BY COLOR KEYS
                {LongWrapper tmp_out = new LongWrapper();
                // The wrapper carries tmp into the call and its possibly changed value back out.
                // Reordering these blocks would change which value each lookup receives.
                tmp_out.value = tmp;
                    // The header font comes from the FontHeading style key combined with the
                    // header font color key. The result is cast through IVisuStructFont to
                    // FontSettings.
                    Style.Element.Base = (visuelembase.FontSettings)(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont)lGlobalContext.Visuelembase.Commands.Style.GetFontWithColor((lGlobalContext.Visuelembase.StyleKeys.FontHeading).GetString(), lFontProps, "Element-DatePicker-Header-FontColor", 4278190080, tmp_out, GlobalContext);
                tmp = tmp_out.value;
}
                {LongWrapper tmp_out = new LongWrapper();
                tmp_out.value = tmp;
                // Position.X and Position.Y hold colors here, not coordinates: the header arrow
                // color and the pressed-arrow color.
                Style.Element.Position.X = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-Header-ArrowColor", 4278190080, tmp_out, GlobalContext));
                tmp = tmp_out.value;
}
                {LongWrapper tmp_out = new LongWrapper();
                tmp_out.value = tmp;
                Style.Element.Position.Y = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-Header-ArrowPressedColor", 4278190080, tmp_out, GlobalContext));
                tmp = tmp_out.value;
}
                {LongWrapper tmp_out = new LongWrapper();
                tmp_out.value = tmp;
                // Element.Appearance.Size receives the header background color.
                Style.Element.Appearance.Size = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-Header-BackgroundColor", 4292137160, tmp_out, GlobalContext));
                tmp = tmp_out.value;
}
                {
// This wrapper is seeded through its constructor rather than by assigning value, but it carries
// tmp in and out exactly like the earlier blocks.
LongWrapper dummy0 = new LongWrapper(tmp);
                // The Hours group holds the CurrentDay styling: font with font color in Base,
                // frame color in Counter, back color in Ticks.
                Style.Layout.Hours.Base = (visuelembase.FontSettings)(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont)lGlobalContext.Visuelembase.Commands.Style.GetFontWithColor((lGlobalContext.Visuelembase.StyleKeys.FontStandard).GetString(), lFontProps, "Element-DatePicker-MainArea-CurrentDay-FontColor", 4278190080, dummy0, GlobalContext);
tmp = dummy0.value;
}
                {
LongWrapper dummy1 = new LongWrapper(tmp);
                Style.Layout.Hours.Counter = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-CurrentDay-FrameColor", 4278190080, dummy1, GlobalContext));
tmp = dummy1.value;
}
                {
LongWrapper dummy2 = new LongWrapper(tmp);
                Style.Layout.Hours.Ticks = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-CurrentDay-BackColor", 4294967295, dummy2, GlobalContext));
tmp = dummy2.value;
}
                {
LongWrapper dummy3 = new LongWrapper(tmp);
                // The Minutes group holds the SelectedDay styling, using the same
                // Base/Counter/Ticks layout as Hours.
                Style.Layout.Minutes.Base = (visuelembase.FontSettings)(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont)lGlobalContext.Visuelembase.Commands.Style.GetFontWithColor((lGlobalContext.Visuelembase.StyleKeys.FontStandard).GetString(), lFontProps, "Element-DatePicker-MainArea-SelectedDay-FontColor", 4278190080, dummy3, GlobalContext);
tmp = dummy3.value;
}
                {
LongWrapper dummy4 = new LongWrapper(tmp);
                Style.Layout.Minutes.Counter = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-SelectedDay-FrameColor", 4292137160, dummy4, GlobalContext));
tmp = dummy4.value;
}
                {
LongWrapper dummy5 = new LongWrapper(tmp);
                Style.Layout.Minutes.Ticks = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-SelectedDay-BackColor", 4292137160, dummy5, GlobalContext));
tmp = dummy5.value;
}
                {
LongWrapper dummy6 = new LongWrapper(tmp);
                // The Seconds group holds the CurrMonth styling: font, frame color and back color.
                Style.Layout.Seconds.Base = (visuelembase.FontSettings)(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont)lGlobalContext.Visuelembase.Commands.Style.GetFontWithColor((lGlobalContext.Visuelembase.StyleKeys.FontStandard).GetString(), lFontProps, "Element-DatePicker-MainArea-CurrMonth-FontColor", 4278190080, dummy6, GlobalContext);
tmp = dummy6.value;
}
                {
LongWrapper dummy7 = new LongWrapper(tmp);
                Style.Layout.Seconds.Counter = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-CurrMonth-FrameColor", 4294967295, dummy7, GlobalContext));
tmp = dummy7.value;
}
                {
LongWrapper dummy8 = new LongWrapper(tmp);
                Style.Layout.Seconds.Ticks = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-CurrMonth-BackColor", 4294967295, dummy8, GlobalContext));
tmp = dummy8.value;
}
                {
LongWrapper dummy9 = new LongWrapper(tmp);
                // The DayField group holds the OtherMonth styling, again as font, frame and back
                // color.
                Style.Layout.DayField.Base = (visuelembase.FontSettings)(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont)lGlobalContext.Visuelembase.Commands.Style.GetFontWithColor((lGlobalContext.Visuelembase.StyleKeys.FontStandard).GetString(), lFontProps, "Element-DatePicker-MainArea-OtherMonth-FontColor", 4291282887, dummy9, GlobalContext);
tmp = dummy9.value;
}
                {
LongWrapper dummy10 = new LongWrapper(tmp);
                Style.Layout.DayField.Counter = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-OtherMonth-FrameColor", 4294967295, dummy10, GlobalContext));
tmp = dummy10.value;
}
                {
LongWrapper dummy11 = new LongWrapper(tmp);
                Style.Layout.DayField.Ticks = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-OtherMonth-BackColor", 4294967295, dummy11, GlobalContext));
tmp = dummy11.value;
}
                {
LongWrapper dummy12 = new LongWrapper(tmp);
                // The SpinField group holds the HeaderDay styling. It has one more field than the
                // other groups: Timestamp holds the line color.
                Style.Layout.SpinField.Base = (visuelembase.FontSettings)(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont)lGlobalContext.Visuelembase.Commands.Style.GetFontWithColor((lGlobalContext.Visuelembase.StyleKeys.FontStandard).GetString(), lFontProps, "Element-DatePicker-MainArea-HeaderDay-FontColor", 4278190080, dummy12, GlobalContext);
tmp = dummy12.value;
}
                {
LongWrapper dummy13 = new LongWrapper(tmp);
                Style.Layout.SpinField.Counter = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-HeaderDay-FrameColor", 4294967295, dummy13, GlobalContext));
tmp = dummy13.value;
}
                {
LongWrapper dummy14 = new LongWrapper(tmp);
                Style.Layout.SpinField.Ticks = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-HeaderDay-BackColor", 4294967295, dummy14, GlobalContext));
tmp = dummy14.value;
}
                {
LongWrapper dummy15 = new LongWrapper(tmp);
                // dummy15 is reused for this lookup and the next two, so each of the three calls
                // sees the value left by the one before it. tmp only takes the value remaining
                // after the last of them.
                Style.Layout.SpinField.Timestamp = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-HeaderDay-LineColor", 4294967295, dummy15, GlobalContext));
                // Layout.Appearance holds the main area colors: background in Size and frame in
                // Counter.
                Style.Layout.Appearance.Size = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-Background-BackColor", 4294967295, dummy15, GlobalContext));
                Style.Layout.Appearance.Counter = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor("Element-DatePicker-MainArea-Background-FrameColor", 4292137160, dummy15, GlobalContext));
tmp = dummy15.value;
}
            }
            else
            {
                // THEME SET => READ GIVEN THEME COLORS
                Style.Element.Base = (visuelembase.FontSettings)this.BackupSettings.Element.Base.__getDeepCopy(GlobalContext);
                // This branch assigns the same set of Style fields as the keyed branch, field for
                // field. Whichever path runs, no Style field keeps a value from that set that was
                // left over from an earlier call. This branch never touches tmp.
                Style.Element.Position.X = (uint)BackupSettings.Element.Position.X;
                Style.Element.Position.Y = (uint)BackupSettings.Element.Position.Y;
                Style.Element.Appearance.Size = (uint)BackupSettings.Element.Appearance.Size;
                // Each font is deep-copied rather than assigned by reference, so later changes to
                // Style fonts do not alter BackupSettings, and the reverse.
                Style.Layout.Hours.Base = (visuelembase.FontSettings)BackupSettings.Layout.Hours.Base.__getDeepCopy(GlobalContext);
                Style.Layout.Hours.Counter = (uint)BackupSettings.Layout.Hours.Counter;
                Style.Layout.Hours.Ticks = (uint)BackupSettings.Layout.Hours.Ticks;
                Style.Layout.Minutes.Base = (visuelembase.FontSettings)BackupSettings.Layout.Minutes.Base.__getDeepCopy(GlobalContext);
                Style.Layout.Minutes.Counter = (uint)BackupSettings.Layout.Minutes.Counter;
                Style.Layout.Minutes.Ticks = (uint)BackupSettings.Layout.Minutes.Ticks;
                Style.Layout.Seconds.Base = (visuelembase.FontSettings)BackupSettings.Layout.Seconds.Base.__getDeepCopy(GlobalContext);
                Style.Layout.Seconds.Counter = (uint)BackupSettings.Layout.Seconds.Counter;
                Style.Layout.Seconds.Ticks = (uint)BackupSettings.Layout.Seconds.Ticks;
                Style.Layout.DayField.Base = (visuelembase.FontSettings)BackupSettings.Layout.DayField.Base.__getDeepCopy(GlobalContext);
                Style.Layout.DayField.Counter = (uint)BackupSettings.Layout.DayField.Counter;
                Style.Layout.DayField.Ticks = (uint)BackupSettings.Layout.DayField.Ticks;
                Style.Layout.SpinField.Base = (visuelembase.FontSettings)BackupSettings.Layout.SpinField.Base.__getDeepCopy(GlobalContext);
                Style.Layout.SpinField.Counter = (uint)BackupSettings.Layout.SpinField.Counter;
                Style.Layout.SpinField.Ticks = (uint)BackupSettings.Layout.SpinField.Ticks;
                Style.Layout.SpinField.Timestamp = (uint)BackupSettings.Layout.SpinField.Timestamp;
                Style.Layout.Appearance.Size = (uint)BackupSettings.Layout.Appearance.Size;
                Style.Layout.Appearance.Counter = (uint)BackupSettings.Layout.Appearance.Counter;
            }
            
            // The outer frame color is set only when KeyCode is 10, whichever branch ran above.
            // For any other KeyCode, Style.Element.Appearance.Counter keeps its earlier value.
            if (this.KeyCode == 10)
            {
                {LongWrapper tmp_out = new LongWrapper();
                // If the BackupSettings branch ran, tmp is still 0 here, because only the keyed
                // branch writes to it.
                tmp_out.value = tmp;
                // The color comes from the ElementControlColor style key, read through the same
                // GetColor call as the keyed branch, but without any Element-DatePicker prefix.
                Style.Element.Appearance.Counter = (uint)(lGlobalContext.Visuelembase.Commands.Style.GetColor(lGlobalContext.Visuelembase.StyleKeys.ElementControlColor.GetString(), 4288256409, tmp_out, GlobalContext));
                tmp = tmp_out.value;
}
            }
        }

        /// <summary>
        /// Turns a nanosecond count since 1970-01-01 into a SystemTimeDateValues holding only Year,
        /// Month and Day. The time-of-day part is dropped.
        /// </summary>
        public virtual systimertc.SystemTimeDateValues ToDateTimeValue(long timeValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            systimertc.SystemTimeDateValues result = new systimertc.SystemTimeDateValues(GlobalContext);
            systimertc.SystemTimeDateValues date = new systimertc.SystemTimeDateValues(GlobalContext);
            // Dividing by 100 turns nanoseconds into 100-nanosecond DateTime ticks, and the
            // 1970-01-01 ticks then shift the epoch. Example: 86,400,000,000,000 becomes
            // 864,000,000,000 ticks, which is one day, so the date is 1970-01-02. Integer division
            // drops any remainder below 100 ns. A sum outside DateTime's tick range makes the
            // constructor throw ArgumentOutOfRangeException.
            System.DateTime tmp = new System.DateTime(timeValue / 100 + (new System.DateTime(1970, 1, 1)).Ticks);
            date.Year = tmp.Year;
            date.Month = tmp.Month;
            date.Day = tmp.Day;
            // The caller gets a deep copy of date. Fields other than Year, Month and Day keep
            // whatever the SystemTimeDateValues constructor gave them.
            result = (systimertc.SystemTimeDateValues)date.__getDeepCopy(GlobalContext);
            return result;
        }

        /// <summary>
        /// Stores the client data on this element, then hands it to the base class. It returns
        /// false in every case.
        /// </summary>
        public override bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            var lResult = false;
            // Set pointer to diagram data
            this.Data = (visuelembase.ClientData2)clientData;
            // The cast throws InvalidCastException when clientData is not null and not a
            // ClientData2. Data is assigned before the base call runs.
            base.SetClientData((visuelembase.ClientData2)clientData, GlobalContext);
            return lResult;
        }

        /// <summary>
        /// Fills Calendar.Entries[index] with the layout of the month containing dateTime, a
        /// nanosecond count since 1970-01-01. Hour receives the weekday offset of the 1st, Month
        /// and Year the month and year, and Day the number of days in the month. It always returns
        /// false.
        /// </summary>
        public virtual bool FillCalendar(short index, long dateTime, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            var lResult = false;
            short lvDays, i;
            int lCurrDay, lCurrMonth, lCurrYear;
            long tmp;
            // Whole seconds since 1970: the division truncates, dropping the sub-second part,
            // before AddSeconds builds the date.
            tmp = dateTime / 1000000000L;
            System.DateTime dtTmp;
            dtTmp = new System.DateTime(1970, 1, 1);
            dtTmp = dtTmp.AddSeconds(tmp);
            // Moving back Day - 1 days lands on the 1st of the same month. For example, the 17th
            // moves back 16 days.
            dtTmp = dtTmp.AddDays(-(dtTmp.Day - 1));
            // DayOfWeek counts from Sunday = 0. The mapping makes Monday 0 and Sunday 6, giving
            // how many cells come before the 1st in a week that starts on Monday.
            if ((short)dtTmp.DayOfWeek == 0)
            {
                lvDays = 6;
            }
            else
            {
                lvDays = (short)((short)dtTmp.DayOfWeek - 1);
            }
            // lCurrYear receives the month and lCurrMonth the year. Each then lands in the entry
            // field matching its value, Month and Year respectively.
            lCurrYear = (short)dtTmp.Month;
            lCurrMonth = (short)dtTmp.Year;
            // index must be a valid position in Calendar.Entries. The four writes below all target
            // that same entry.
            this.Calendar.Entries[index].Hour = lvDays;
            this.Calendar.Entries[index].Month = (ushort)lCurrYear;
            this.Calendar.Entries[index].Year = (ushort)lCurrMonth;

            // Each pass remembers the current day and then steps one day forward. The loop breaks
            // on the first pass after the start at which the remembered day is 1, meaning the walk
            // has just left the month. Forty-one passes are more than any month needs, so the
            // break is always reached.
            for (i = 0; i <= 40; i++)
            {
                lCurrDay = dtTmp.Day;
                dtTmp = dtTmp.AddDays(1);
                // The i != 0 test skips the 1st the walk starts on. Example: February 2024 starts
                // on Thursday, so Hour = 3. At i = 28 the remembered day is 29, and at i = 29 it
                // is March 1, so Day = 29.
                if ((i != 0) & lCurrDay == 1)
                {
                    this.Calendar.Entries[index].Day = i;
                    break;
                }
            }
            return lResult;
        }

        /// <summary>
        /// Copies the name of month (1 = January through 12 = December) into buffer from position
        /// 0. It uses a full name when longNames is true and a short one otherwise. For a month
        /// outside 1..12 nothing is written.
        /// </summary>
        public virtual void WriteMonthName(int month, bool longNames, char[] buffer, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // length starts at 0 and is passed to AppendString through a ShortWrapper. Its updated
            // value is read back but not returned, so callers learn nothing about how many
            // characters were written.
            short length = 0;
            if (longNames)
            {
                // Full month names
                if (month == 1)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    // Each name is appended at offset 0 of buffer, so any earlier content at the
                    // start of the buffer is overwritten rather than extended.
                    this.Updater.AppendString(__GlobalContext.LongMonthJanuary, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 2)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.LongMonthFebruary, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 3)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.LongMonthMarch, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 4)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.LongMonthApril, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 5)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    // For May the long-name branch uses the MonthNameMay field, unlike the
                    // LongMonth fields used for the other months.
                    this.Updater.AppendString(__GlobalContext.MonthNameMay, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 6)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.LongMonthJune, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 7)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.LongMonthJuly, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 8)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.LongMonthAugust, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 9)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.LongMonthSeptember, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 10)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.LongMonthOctober, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 11)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.LongMonthNovember, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 12)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.LongMonthDecember, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
            }
            else
            {
                // Abbreviated month names
                if (month == 1)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    // Short names follow the same pattern: one ShortMonth field per month, written
                    // at buffer position 0.
                    this.Updater.AppendString(__GlobalContext.ShortMonthJan, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 2)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.ShortMonthFeb, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 3)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.ShortMonthMar, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 4)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.ShortMonthApr, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 5)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.ShortMonthMay, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 6)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.ShortMonthJun, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 7)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.ShortMonthJul, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 8)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.ShortMonthAug, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 9)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.ShortMonthSep, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 10)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.ShortMonthOct, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 11)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.ShortMonthNov, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
                else if (month == 12)
                {
                    {ShortWrapper length_out = new ShortWrapper(length);
                    this.Updater.AppendString(__GlobalContext.ShortMonthDec, buffer, 0, length_out, GlobalContext); length = length_out.value;}
                }
            }            
        }

        /// <summary>
        /// Always returns null without touching any element state, so callers must handle a null
        /// array.
        /// </summary>
        public virtual short[] GetDayValues(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short[] dayValues = null;
            return dayValues;
        }
    } // class DateTimeElement4
} // namespace
