/*
 * Turns numeric trend time-axis values into label text for a plot axis. TValueToStr2 splits the
 * value into a timestamp and an optional microsecond part and converts the timestamp to date
 * fields, in UTC or local time. It then builds the label either as a span-style string
 * (BuildTrendLabel) or through date and time format strings (BuildTimeText and FormatTimeText).
 * The result is written into the shared formattedText field. SetTickMarkDistances, SetTickMask and
 * the other setters configure which date and time parts appear. BuildTrendLabel carries
 * lastTickValue from one call to the next, so labels must be formatted in axis order starting at
 * labelIndex 0.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    public class TrendTimeFormatter : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.ITrendTimeAxisValueFormatter2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.ITrendTimeAxisValueFormatter, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter
    {
        /// <summary>
        /// When true, TValueToStr2 treats the incoming value as microseconds and splits off the
        /// last three digits. BuildTrendLabel then also considers and prints a microsecond part.
        /// </summary>
        public bool useMicroseconds;
        
        /// <summary>
        /// True (the __init default) prints calendar dates as day.month.year. False prints elapsed
        /// spans such as "2h30m", with year, month and day shifted to start at zero.
        /// </summary>
        public bool absoluteTimestamps;
        
        /// <summary>
        /// Last major distance passed to SetTickMarkDistances. Only values 1 to 17 change the masks
        /// and tickCode.
        /// </summary>
        public short tickMarkMajor;
        
        /// <summary>
        /// Last minor distance passed to SetTickMarkDistances. It is stored only and does not
        /// affect the masks.
        /// </summary>
        public short tickMarkMinor;
        
        /// <summary>
        /// Per-unit flags, indexed by the Year..MicrosecondIndex fields, that choose which parts
        /// appear on a label. This mask is used for labelIndex 0, for labels whose tracked unit
        /// changed, and always when tickCode tracks no unit.
        /// </summary>
        public bool[] tickMaskPrimary;
        
        /// <summary>
        /// Reduced per-unit flags used by BuildTrendLabel for a label whose tracked unit value
        /// equals that of the previous label. Repeated higher-order parts can then be left out.
        /// </summary>
        public bool[] tickMaskSecondary;
        
        /// <summary>
        /// Selects which date field BuildTrendLabel compares between labels: 17 year, 14 month, 12
        /// day, 10 hour, 7 minute, 4 second, 2 millisecond. Any other value, including the 0 set
        /// for majorDistance 17, disables the comparison.
        /// </summary>
        public short tickCode;
        
        /// <summary>
        /// Tracked unit value of the previously built span label, masked to 16 bits. It is compared
        /// with the next label's value to pick the primary or secondary mask, and is set to 0 when
        /// no unit is tracked.
        /// </summary>
        public int lastTickValue;
        
        /// <summary>
        /// Output buffer shared by BuildTrendLabel, BuildTimeText and TValueToStr2. Each build
        /// clears or overwrites it, so only the latest label is held.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString formattedText;
        
        /// <summary>
        /// Adds "\r\n" between the date part and the time part: in span labels after the date
        /// parts, and in BuildTimeText instead of a single space.
        /// </summary>
        public bool useLineBreak;
        
        /// <summary>
        /// When true, TValueToStr2 uses BuildTrendLabel; when false, it uses the dateFormat and
        /// timeFormat strings through BuildTimeText.
        /// </summary>
        public bool useSpanFormat;
        
        /// <summary>
        /// Forces UTC conversion in TValueToStr2. UTC is also used when
        /// glob_context.Visuelembase.Dex.dey is set.
        /// </summary>
        public bool useUtcTimestamps;
        
        /// <summary>
        /// Format text for the date part in BuildTimeText. It is wrapped as "%t[...]" by
        /// FormatTimeText and skipped when glob_context.Stringutils.eba does not return a value
        /// above zero for it.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString dateFormat;
        
        /// <summary>
        /// Format text for the time part in BuildTimeText. It is handled like dateFormat but
        /// appended after the separator.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString timeFormat;
        
        /// <summary>
        /// Year through MicrosecondIndex hold the array positions 0 to 7 used for the mask, value
        /// and nonZero arrays. They are copied by __MOVE, and any change must keep them inside the
        /// 8-slot arrays and in this order, because BuildTrendLabel counts down from the smallest
        /// unit toward Year.
        /// </summary>
        public short Year;
        
        public short Month;
        
        public short Day;
        
        public short Hour;
        
        public short Minute;
        
        public short Second;
        
        public short Millisecond;
        
        public short MicrosecondIndex;
        
        /// <summary>
        /// Runs Prepare, which calls __init, so every field holds its default before the object is
        /// used. The cast throws InvalidCastException if GlobalContext is not a __GlobalContext.
        /// </summary>
        public TrendTimeFormatter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext glob_context = (__GlobalContext)GlobalContext;
            this.Prepare(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Resets all configuration and state to defaults: absolute timestamps on, every other flag
        /// off, empty strings, fresh 8-slot masks, and fixed unit indexes 0 to 7. Calling it again
        /// discards any settings made through the setters.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext glob_context = (__GlobalContext)GlobalContext;
            this.useMicroseconds = false;
            this.absoluteTimestamps = true;
            this.tickMarkMajor = 0;
            this.tickMarkMinor = 0;
            // Both masks are created with dimension 8 to match the eight unit indexes. The masks
            // show nothing until SetTickMask or SetTickMarkDistances sets some entries.
            this.tickMaskPrimary = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_4(new int[] {
                        8}, GlobalContext);
            this.tickMaskSecondary = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_4(new int[] {
                        8}, GlobalContext);
            this.tickCode = 0;
            this.lastTickValue = 0;
            this.formattedText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.useLineBreak = false;
            this.useSpanFormat = false;
            this.useUtcTimestamps = false;
            this.dateFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.timeFormat = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            this.Year = ((short)(0));
            this.Month = ((short)(1));
            this.Day = ((short)(2));
            this.Hour = ((short)(3));
            this.Minute = ((short)(4));
            this.Second = ((short)(5));
            this.Millisecond = ((short)(6));
            this.MicrosecondIndex = ((short)(7));
        }
        
        /// <summary>
        /// Builds a new instance, whose constructor runs __init, and then overwrites every field
        /// from this one with __MOVE. The copy therefore carries the current masks, strings and
        /// lastTickValue.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext glob_context = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TrendTimeFormatter __DeepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TrendTimeFormatter(GlobalContext);
            __DeepCopy.__MOVE(this, GlobalContext);
            return __DeepCopy;
        }
        
        /// <summary>
        /// Copies all fields from another TrendTimeFormatter into this one. Masks and strings are
        /// copied into this object's existing arrays and string objects rather than sharing the
        /// source's. Passing an object of another type throws InvalidCastException at the cast.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            TrendTimeFormatter f = (TrendTimeFormatter)obj;
            this.useMicroseconds = f.useMicroseconds;
            this.absoluteTimestamps = f.absoluteTimestamps;
            this.tickMarkMajor = f.tickMarkMajor;
            this.tickMarkMinor = f.tickMarkMinor;
            // Array Datentyp
            // Array Referenztyp
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.tickMaskPrimary, this.tickMaskPrimary, GlobalContext);
            // Array Datentyp
            // Array Referenztyp
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.tickMaskSecondary, this.tickMaskSecondary, GlobalContext);
            this.tickCode = f.tickCode;
            this.lastTickValue = f.lastTickValue;
            this.formattedText.__MOVE(f.formattedText);
            this.useLineBreak = f.useLineBreak;
            this.useSpanFormat = f.useSpanFormat;
            this.useUtcTimestamps = f.useUtcTimestamps;
            this.dateFormat.__MOVE(f.dateFormat);
            this.timeFormat.__MOVE(f.timeFormat);
            this.Year = f.Year;
            this.Month = f.Month;
            this.Day = f.Day;
            this.Hour = f.Hour;
            this.Minute = f.Minute;
            this.Second = f.Second;
            this.Millisecond = f.Millisecond;
            this.MicrosecondIndex = f.MicrosecondIndex;
        }
        
        /// <summary>
        /// Reinitialises through __init and always returns false. Both flag arguments are ignored.
        /// </summary>
        public virtual bool Prepare(bool firstCall, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            return default(bool);
        }
        
        /// <summary>
        /// Builds one mask from the eight flags and copies it into both the primary and the
        /// secondary mask, so span labels show the same parts whatever tickCode matches. A later
        /// SetTickMarkDistances call with a major distance from 1 to 17 overwrites both masks.
        /// </summary>
        public virtual void SetTickMask(bool showYear, bool showMonth, bool showDay, bool showHour, bool showMinute, bool showSecond, bool showMillisecond, bool showMicrosecond, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            bool[] mask = default(bool[]);
            mask = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_4(new int[] {
                        8}, GlobalContext);
            mask[((int)(this.Year))] = showYear;
            mask[((int)(this.Month))] = showMonth;
            mask[((int)(this.Day))] = showDay;
            mask[((int)(this.Hour))] = showHour;
            mask[((int)(this.Minute))] = showMinute;
            mask[((int)(this.Second))] = showSecond;
            mask[((int)(this.Millisecond))] = showMillisecond;
            mask[((int)(this.MicrosecondIndex))] = showMicrosecond;
            // The same local mask is copied into both fields, so the two masks start out equal and
            // do not share storage with each other.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(mask, this.tickMaskPrimary, GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(mask, this.tickMaskSecondary, GlobalContext);
        }
        
        /// <summary>
        /// Formats one date or time part through a TimerElement. The format is wrapped as "%t[" +
        /// format + "]", so "F" becomes "%t[F]". The text is converted to a wide string and written
        /// together with dateTime, microseconds and dateInfo. The timer's text is then read back
        /// and narrowed again. The format and dateTime are replaced by copies at the start, and a
        /// new TimerElement is created on each call.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormatTimeText(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString format, PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateTime, long microseconds, short dateInfo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            format = format.__getDeepCopy();
            dateTime = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(dateTime.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
            result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimerElement timer = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimerElement);
            timer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimerElement(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString wideText = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
            wideText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString timerText = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
            
            // Adds the "%t[" prefix first and the closing "]" next, so the caller's format ends up
            // enclosed in the brackets.
            format.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT("%t[", format));
            format.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(format, "]"));
            wideText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_WSTRING(format));
            timer.WriteTimer(wideText.value, dateTime, microseconds, dateInfo, GlobalContext);
            timerText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(timer.GetText(GlobalContext));
            wideText.__MOVE(timerText);
            result.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WSTRING_TO_STRING(wideText));
            return result;
        }
        
        /// <summary>
        /// Stored flag read by TValueToStr2 when it chooses between UTC and local date conversion.
        /// </summary>
        public virtual void SetUtcTimestamps(bool utc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.useUtcTimestamps = utc;
        }
        
        /// <summary>
        /// Switches BuildTrendLabel between calendar output (true) and elapsed-span output (false).
        /// </summary>
        public virtual void SetAbsoluteTimestamps(bool absolute, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.absoluteTimestamps = absolute;
        }
        
        /// <summary>
        /// Returns the default value for char[] and leaves handled untouched.
        /// </summary>
        public virtual char[] TValueToStr(float value, float range, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper handled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            char[] result = default(char[]);
            return result;
        }
        
        /// <summary>
        /// Builds a span-style label in formattedText from the date fields. It picks the primary or
        /// secondary mask from tickCode and lastTickValue, finds the smallest non-zero unit, and
        /// appends only the unit parts that are allowed by the mask and, in relative mode, are
        /// non-zero. It finishes by storing this label's tracked value for the next call.
        /// </summary>
        public virtual void BuildTrendLabel(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateTime, long microseconds, int labelIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // Works on a copy of dateTime, so the caller's object is not changed here.
            dateTime = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(dateTime.__getDeepCopy(GlobalContext)));
            int tickValue = default(int);
            tickValue = 0;
            int[] values = default(int[]);
            values = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_11(new int[] {
                        8}, GlobalContext);
            short lastUnit = default(short);
            lastUnit = 0;
            bool hasTickValue = default(bool);
            hasTickValue = false;
            bool[] mask = default(bool[]);
            mask = null;
            bool[] nonZero = default(bool[]);
            nonZero = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_4(new int[] {
                        8}, GlobalContext);
            
            // Assumed true and cleared in the final else when tickCode names no tracked unit.
            hasTickValue = true;
            
            if (this.tickCode == 17)
            {
                tickValue = dateTime.Year & 65535;
            }
            else if (this.tickCode == 14)
            {
                tickValue = dateTime.Month & 65535;
            }
            else if (this.tickCode == 12)
            {
                tickValue = dateTime.Day & 65535;
            }
            else if (this.tickCode == 10)
            {
                tickValue = dateTime.Hour & 65535;
            }
            else if (this.tickCode == 7)
            {
                tickValue = dateTime.Minute & 65535;
            }
            else if (this.tickCode == 4)
            {
                tickValue = dateTime.Second & 65535;
            }
            else if (this.tickCode == 2)
            {
                tickValue = dateTime.Milliseconds & 65535;
            }
            else
            {
                hasTickValue = false;
            }
            
            if (hasTickValue)
            {
                // Uses the primary mask for the first label, or whenever the tracked unit differs
                // from the previous label's. For example, with tickCode 10, labels at 14:00 and
                // 14:10 give the primary mask for the first label and the secondary mask for the
                // second, because both hours are 14.
                if (labelIndex == 0 | !(this.lastTickValue == tickValue))
                {
                    mask = this.tickMaskPrimary;
                }
                else
                {
                    mask = this.tickMaskSecondary;
                }
            }
            else
            {
                // With no tracked unit there is nothing to compare, so every label uses the
                // primary mask.
                mask = this.tickMaskPrimary;
            }
            
            // Each date field is masked to 16 bits before it is stored in its slot.
            values[((int)(this.Year))] = dateTime.Year & 65535;
            values[((int)(this.Month))] = dateTime.Month & 65535;
            values[((int)(this.Day))] = dateTime.Day & 65535;
            values[((int)(this.Hour))] = dateTime.Hour & 65535;
            values[((int)(this.Minute))] = dateTime.Minute & 65535;
            values[((int)(this.Second))] = dateTime.Second & 65535;
            values[((int)(this.Millisecond))] = dateTime.Milliseconds & 65535;
            // The microsecond count is converted with LINT_TO_UINT and masked to 16 bits.
            values[((int)(this.MicrosecondIndex))] = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_UINT(microseconds) & 65535;
            
            // Sets the smallest unit the trailing-zero scan may start from: microseconds only when
            // they are enabled, otherwise milliseconds.
            if (this.useMicroseconds)
            {
                lastUnit = this.MicrosecondIndex;
            }
            else
            {
                lastUnit = this.Millisecond;
            }
            
            // Relative mode turns the calendar date into elapsed counts by subtracting 1970 from
            // the year and 1 from month and day. For example, year 1970, month 1, day 1 becomes 0,
            // 0, 0. A negative result wraps within 16 bits because of the mask.
            if (!this.absoluteTimestamps)
            {
                values[((int)(this.Year))] = (values[((int)(this.Year))] - 1970) & 65535;
                values[((int)(this.Month))] = (values[((int)(this.Month))] - 1) & 65535;
                values[((int)(this.Day))] = (values[((int)(this.Day))] - 1) & 65535;
            }
            
            // Walks lastUnit down past trailing zero units, stopping at Year. For example,
            // 14:10:00.000 with milliseconds as the smallest unit stops at Minute, because second
            // and millisecond are 0. Parts finer than the stop point are then left out.
            while (lastUnit > this.Year & values[((int)(lastUnit))] == 0)
            {
                lastUnit--;
            }
            
            // In absolute mode every part counts as present, so zero hours or minutes still print
            // when allowed by the mask and lastUnit. In relative mode only non-zero parts qualify.
            if (this.absoluteTimestamps)
            {
                nonZero[((int)(this.Year))] = true;
                nonZero[((int)(this.Month))] = true;
                nonZero[((int)(this.Day))] = true;
                nonZero[((int)(this.Hour))] = true;
                nonZero[((int)(this.Minute))] = true;
                nonZero[((int)(this.Second))] = true;
                nonZero[((int)(this.Millisecond))] = true;
                nonZero[((int)(this.MicrosecondIndex))] = true;
            }
            else
            {
                nonZero[((int)(this.Year))] = !(values[((int)(this.Year))] == 0);
                nonZero[((int)(this.Month))] = !(values[((int)(this.Month))] == 0);
                nonZero[((int)(this.Day))] = !(values[((int)(this.Day))] == 0);
                nonZero[((int)(this.Hour))] = !(values[((int)(this.Hour))] == 0);
                nonZero[((int)(this.Minute))] = !(values[((int)(this.Minute))] == 0);
                nonZero[((int)(this.Second))] = !(values[((int)(this.Second))] == 0);
                nonZero[((int)(this.Millisecond))] = !(values[((int)(this.Millisecond))] == 0);
                nonZero[((int)(this.MicrosecondIndex))] = !(values[((int)(this.MicrosecondIndex))] == 0);
            }
            
            // Clears the buffer so that each label starts empty.
            this.formattedText.__MOVE(__GlobalContext.EmptyText);
            
            // Absolute dates print as day, month and year, each followed by "." or a final space
            // and controlled by the mask only. Example: 5, 3, 2024 with all three enabled gives
            // "5.3.2024 ".
            if (this.absoluteTimestamps)
            {
                if (mask[((int)(this.Day))])
                {
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(values[((int)(this.Day))]));
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, "."));
                }
                
                if (mask[((int)(this.Month))])
                {
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(values[((int)(this.Month))])));
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, "."));
                }
                
                if (mask[((int)(this.Year))])
                {
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(values[((int)(this.Year))])));
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, " "));
                }
            }
            else
            {
                // Relative dates print as year, month and day with the suffixes "y", "M" and "d",
                // and only when the mask allows the part and its value is non-zero.
                if (mask[((int)(this.Year))] & nonZero[((int)(this.Year))])
                {
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(values[((int)(this.Year))])));
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, "y"));
                }
                
                if (mask[((int)(this.Month))] & nonZero[((int)(this.Month))])
                {
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(values[((int)(this.Month))])));
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, "M"));
                }
                
                if (mask[((int)(this.Day))] & nonZero[((int)(this.Day))])
                {
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(values[((int)(this.Day))])));
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, "d"));
                }
            }
            
            // The line break is appended even when no date part was written.
            if (this.useLineBreak)
            {
                this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, "\r\n"));
            }
            
            // Hour through millisecond parts need lastUnit at or past their index, the mask flag
            // and nonZero. For example, in relative mode 1970-based values 0, 0, 0, 2 hours and 30
            // minutes, with zero seconds and zero milliseconds, give lastUnit Minute and the text
            // "2h30m".
            if (lastUnit >= this.Hour & mask[((int)(this.Hour))] & nonZero[((int)(this.Hour))])
            {
                this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(values[((int)(this.Hour))])));
                this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, "h"));
            }
            
            if (lastUnit >= this.Minute & mask[((int)(this.Minute))] & nonZero[((int)(this.Minute))])
            {
                this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(values[((int)(this.Minute))])));
                this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, "m"));
            }
            
            if (lastUnit >= this.Second & mask[((int)(this.Second))] & nonZero[((int)(this.Second))])
            {
                this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(values[((int)(this.Second))])));
                this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, "s"));
            }
            
            if (lastUnit >= this.Millisecond & mask[((int)(this.Millisecond))] & nonZero[((int)(this.Millisecond))])
            {
                this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(values[((int)(this.Millisecond))])));
                this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, "ms"));
            }
            
            // The microsecond part is considered only when microseconds are enabled, and it then
            // uses the same three conditions as the other time parts.
            if (this.useMicroseconds)
            {
                if (lastUnit >= this.MicrosecondIndex & mask[((int)(this.MicrosecondIndex))] & nonZero[((int)(this.MicrosecondIndex))])
                {
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(values[((int)(this.MicrosecondIndex))])));
                    this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, "us"));
                }
            }
            
            // Records this label's tracked value for the next call's mask choice; this is 0 when
            // tickCode tracks no unit.
            this.lastTickValue = tickValue & 65535;
        }
        
        /// <summary>
        /// Maps a major distance to label masks and a tracked unit. Values 1 to 3 show every unit,
        /// 4 to 6 show up to seconds, 7 to 9 up to minutes, 10 and 11 up to hours, 12 to 16 up to
        /// days, and 17 the year only. Other values store the distances but leave the masks and
        /// tickCode as they were. The method always returns 0.
        /// </summary>
        public virtual short SetTickMarkDistances(short majorDistance, short minorDistance, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            short result = default(short);
            result = 0;
            
            this.tickMarkMajor = majorDistance;
            this.tickMarkMinor = minorDistance;
            
            if (majorDistance == 17)
            {
                this.tickMaskPrimary[((int)(this.Year))] = true;
                this.tickMaskPrimary[((int)(this.Month))] = false;
                this.tickMaskPrimary[((int)(this.Day))] = false;
                this.tickMaskPrimary[((int)(this.Hour))] = false;
                this.tickMaskPrimary[((int)(this.Minute))] = false;
                this.tickMaskPrimary[((int)(this.Second))] = false;
                this.tickMaskPrimary[((int)(this.Millisecond))] = false;
                this.tickMaskPrimary[((int)(this.MicrosecondIndex))] = false;
            }
            else if (majorDistance == 16 || majorDistance == 15 || majorDistance == 14 || majorDistance == 13 || majorDistance == 12)
            {
                this.tickMaskPrimary[((int)(this.Year))] = true;
                this.tickMaskPrimary[((int)(this.Month))] = true;
                this.tickMaskPrimary[((int)(this.Day))] = true;
                this.tickMaskPrimary[((int)(this.Hour))] = false;
                this.tickMaskPrimary[((int)(this.Minute))] = false;
                this.tickMaskPrimary[((int)(this.Second))] = false;
                this.tickMaskPrimary[((int)(this.Millisecond))] = false;
                this.tickMaskPrimary[((int)(this.MicrosecondIndex))] = false;
            }
            else if (majorDistance == 11 || majorDistance == 10)
            {
                this.tickMaskPrimary[((int)(this.Year))] = true;
                this.tickMaskPrimary[((int)(this.Month))] = true;
                this.tickMaskPrimary[((int)(this.Day))] = true;
                this.tickMaskPrimary[((int)(this.Hour))] = true;
                this.tickMaskPrimary[((int)(this.Minute))] = false;
                this.tickMaskPrimary[((int)(this.Second))] = false;
                this.tickMaskPrimary[((int)(this.Millisecond))] = false;
                this.tickMaskPrimary[((int)(this.MicrosecondIndex))] = false;
            }
            else if (majorDistance == 9 || majorDistance == 8 || majorDistance == 7)
            {
                this.tickMaskPrimary[((int)(this.Year))] = true;
                this.tickMaskPrimary[((int)(this.Month))] = true;
                this.tickMaskPrimary[((int)(this.Day))] = true;
                this.tickMaskPrimary[((int)(this.Hour))] = true;
                this.tickMaskPrimary[((int)(this.Minute))] = true;
                this.tickMaskPrimary[((int)(this.Second))] = false;
                this.tickMaskPrimary[((int)(this.Millisecond))] = false;
                this.tickMaskPrimary[((int)(this.MicrosecondIndex))] = false;
            }
            else if (majorDistance == 6 || majorDistance == 5 || majorDistance == 4)
            {
                this.tickMaskPrimary[((int)(this.Year))] = true;
                this.tickMaskPrimary[((int)(this.Month))] = true;
                this.tickMaskPrimary[((int)(this.Day))] = true;
                this.tickMaskPrimary[((int)(this.Hour))] = true;
                this.tickMaskPrimary[((int)(this.Minute))] = true;
                this.tickMaskPrimary[((int)(this.Second))] = true;
                this.tickMaskPrimary[((int)(this.Millisecond))] = false;
                this.tickMaskPrimary[((int)(this.MicrosecondIndex))] = false;
            }
            else if (majorDistance == 3 || majorDistance == 2 || majorDistance == 1)
            {
                this.tickMaskPrimary[((int)(this.Year))] = true;
                this.tickMaskPrimary[((int)(this.Month))] = true;
                this.tickMaskPrimary[((int)(this.Day))] = true;
                this.tickMaskPrimary[((int)(this.Hour))] = true;
                this.tickMaskPrimary[((int)(this.Minute))] = true;
                this.tickMaskPrimary[((int)(this.Second))] = true;
                this.tickMaskPrimary[((int)(this.Millisecond))] = true;
                this.tickMaskPrimary[((int)(this.MicrosecondIndex))] = true;
            }
            
            // Each secondary mask keeps only the finer parts that change between neighbouring
            // labels. For example, distances 4 to 6 keep minute and second, and distances 12 to 16
            // keep month and day.
            if (majorDistance == 17)
            {
                this.tickMaskSecondary[((int)(this.Year))] = true;
                this.tickMaskSecondary[((int)(this.Month))] = false;
                this.tickMaskSecondary[((int)(this.Day))] = false;
                this.tickMaskSecondary[((int)(this.Hour))] = false;
                this.tickMaskSecondary[((int)(this.Minute))] = false;
                this.tickMaskSecondary[((int)(this.Second))] = false;
                this.tickMaskSecondary[((int)(this.Millisecond))] = false;
                this.tickMaskSecondary[((int)(this.MicrosecondIndex))] = false;
            }
            else if (majorDistance == 16 || majorDistance == 15 || majorDistance == 14 || majorDistance == 13 || majorDistance == 12)
            {
                this.tickMaskSecondary[((int)(this.Year))] = false;
                this.tickMaskSecondary[((int)(this.Month))] = true;
                this.tickMaskSecondary[((int)(this.Day))] = true;
                this.tickMaskSecondary[((int)(this.Hour))] = false;
                this.tickMaskSecondary[((int)(this.Minute))] = false;
                this.tickMaskSecondary[((int)(this.Second))] = false;
                this.tickMaskSecondary[((int)(this.Millisecond))] = false;
                this.tickMaskSecondary[((int)(this.MicrosecondIndex))] = false;
            }
            else if (majorDistance == 11 || majorDistance == 10)
            {
                this.tickMaskSecondary[((int)(this.Year))] = false;
                this.tickMaskSecondary[((int)(this.Month))] = false;
                this.tickMaskSecondary[((int)(this.Day))] = false;
                this.tickMaskSecondary[((int)(this.Hour))] = true;
                this.tickMaskSecondary[((int)(this.Minute))] = false;
                this.tickMaskSecondary[((int)(this.Second))] = false;
                this.tickMaskSecondary[((int)(this.Millisecond))] = false;
                this.tickMaskSecondary[((int)(this.MicrosecondIndex))] = false;
            }
            else if (majorDistance == 9 || majorDistance == 8 || majorDistance == 7)
            {
                this.tickMaskSecondary[((int)(this.Year))] = false;
                this.tickMaskSecondary[((int)(this.Month))] = false;
                this.tickMaskSecondary[((int)(this.Day))] = false;
                this.tickMaskSecondary[((int)(this.Hour))] = true;
                this.tickMaskSecondary[((int)(this.Minute))] = true;
                this.tickMaskSecondary[((int)(this.Second))] = false;
                this.tickMaskSecondary[((int)(this.Millisecond))] = false;
                this.tickMaskSecondary[((int)(this.MicrosecondIndex))] = false;
            }
            else if (majorDistance == 6 || majorDistance == 5 || majorDistance == 4)
            {
                this.tickMaskSecondary[((int)(this.Year))] = false;
                this.tickMaskSecondary[((int)(this.Month))] = false;
                this.tickMaskSecondary[((int)(this.Day))] = false;
                this.tickMaskSecondary[((int)(this.Hour))] = false;
                this.tickMaskSecondary[((int)(this.Minute))] = true;
                this.tickMaskSecondary[((int)(this.Second))] = true;
                this.tickMaskSecondary[((int)(this.Millisecond))] = false;
                this.tickMaskSecondary[((int)(this.MicrosecondIndex))] = false;
            }
            else if (majorDistance == 3 || majorDistance == 2 || majorDistance == 1)
            {
                this.tickMaskSecondary[((int)(this.Year))] = false;
                this.tickMaskSecondary[((int)(this.Month))] = false;
                this.tickMaskSecondary[((int)(this.Day))] = false;
                this.tickMaskSecondary[((int)(this.Hour))] = false;
                this.tickMaskSecondary[((int)(this.Minute))] = false;
                this.tickMaskSecondary[((int)(this.Second))] = true;
                this.tickMaskSecondary[((int)(this.Millisecond))] = true;
                this.tickMaskSecondary[((int)(this.MicrosecondIndex))] = true;
            }
            
            // Sets the unit compared between labels: 17 gives 0 (no comparison), 12 to 16 give
            // month (14), 7 to 11 give day (12), 4 to 6 give hour (10), 2 and 3 give minute (7),
            // and 1 gives millisecond (2).
            if (majorDistance == 17)
            {
                this.tickCode = 0;
            }
            else if (majorDistance == 16 || majorDistance == 15 || majorDistance == 14 || majorDistance == 13 || majorDistance == 12)
            {
                this.tickCode = 14;
            }
            else if (majorDistance == 11 || majorDistance == 10)
            {
                this.tickCode = 12;
            }
            else if (majorDistance == 9 || majorDistance == 8 || majorDistance == 7)
            {
                this.tickCode = 12;
            }
            else if (majorDistance == 6 || majorDistance == 5 || majorDistance == 4)
            {
                this.tickCode = 10;
            }
            else if (majorDistance == 3 || majorDistance == 2)
            {
                this.tickCode = 7;
            }
            else if (majorDistance == 1)
            {
                this.tickCode = 2;
            }
            return result;
        }
        
        /// <summary>
        /// Converts the axis value to a label. The value is rounded to LINT and, when microseconds
        /// are on, split so that 1234567 gives timestamp 1234 and microseconds 567. The timestamp
        /// is converted to date fields, in UTC or local time, and the label is built by the span or
        /// format-string path into formattedText. handled is always set to false.
        /// </summary>
        public virtual char[] TValueToStr2(double value, double range, int labelIndex, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper handled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext glob_context = (__GlobalContext)GlobalContext;
            char[] result = default(char[]);
            long timestamp = default(long);
            timestamp = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateTime = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues);
            dateTime = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
            long microseconds = default(long);
            microseconds = 0;
            bool useUtc = default(bool);
            useUtc = false;
            short dateInfo = default(short);
            dateInfo = 0;
            
            timestamp = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_LINT(value);
            // result is assigned from formattedText.value before the new label is built and is
            // returned unchanged at the end.
            result = this.formattedText.value;
            handled.value = false;
            
            if (this.useMicroseconds)
            {
                microseconds = timestamp % 1000L;
                timestamp = timestamp / 1000L;
            }
            
            // Either the formatter's own UTC flag or glob_context.Visuelembase.Dex.dey selects the
            // UTC conversion.
            if (this.useUtcTimestamps | glob_context.Visuelembase.Dex.dey)
            {
                useUtc = true;
            }
            
            if (useUtc)
            {
                glob_context.Visufplot.VisuFctConvertHighResToUtc(timestamp, dateTime, GlobalContext);
                // The UTC path always passes dateInfo 0 to the format-string path.
                dateInfo = 0;
            }
            else
            {
                // The local conversion returns its date information through a ShortWrapper, which
                // is then copied back into dateInfo for BuildTimeText.
                PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper dateInfoWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper(dateInfo);
                glob_context.Visufplot.VisuFctConvertHighResToDate(timestamp, dateTime, dateInfoWrapper, GlobalContext);
                dateInfo = dateInfoWrapper.value;
            }
            
            // Span labels do not use dateInfo. Format-string labels do not use the tick masks or
            // lastTickValue.
            if (this.useSpanFormat)
            {
                this.BuildTrendLabel(dateTime, microseconds, labelIndex, GlobalContext);
            }
            else
            {
                this.BuildTimeText(dateTime, microseconds, dateInfo, labelIndex, GlobalContext);
            }
            return result;
        }
        
        /// <summary>
        /// Stored flag read by TValueToStr2 to split off microseconds and by BuildTrendLabel to
        /// print the microsecond part.
        /// </summary>
        public virtual void SetMicroseconds(bool enable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.useMicroseconds = enable;
        }
        
        /// <summary>
        /// Sets the separator style, chooses span or format-string labels, and copies both format
        /// texts into the existing dateFormat and timeFormat strings.
        /// </summary>
        public virtual void SetDateTimeFormattingOptions(bool lineBreak, bool spanFormat, string dateFormatText, string timeFormatText, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.useLineBreak = lineBreak;
            this.useSpanFormat = spanFormat;
            this.dateFormat.__MOVE(dateFormatText);
            this.timeFormat.__MOVE(timeFormatText);
        }
        
        /// <summary>
        /// Builds formattedText as the date part, a separator, and the time part. Each part comes
        /// from FormatTimeText and is skipped when glob_context.Stringutils.eba does not return a
        /// value above zero for its format. The separator ("\r\n" or a space) is always appended,
        /// so an empty date format makes the text start with it.
        /// </summary>
        public virtual void BuildTimeText(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dateTime, long microseconds, short dateInfo, int labelIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext glob_context = (__GlobalContext)GlobalContext;
            dateTime = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(dateTime.__getDeepCopy(GlobalContext)));
            
            // Starts the text either from the formatted date or from __GlobalContext.EmptyText, so
            // any earlier label is replaced.
            if (glob_context.Stringutils.eba(this.dateFormat.value, GlobalContext) > 0)
            {
                this.formattedText.__MOVE(this.FormatTimeText(this.dateFormat, dateTime, microseconds, dateInfo, GlobalContext));
            }
            else
            {
                this.formattedText.__MOVE(__GlobalContext.EmptyText);
            }
            
            if (this.useLineBreak)
            {
                this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, "\r\n"));
            }
            else
            {
                this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, " "));
            }
            
            // The time part is formatted from the same dateTime, microseconds and dateInfo as the
            // date part.
            if (glob_context.Stringutils.eba(this.timeFormat.value, GlobalContext) > 0)
            {
                this.formattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__CONCAT(this.formattedText, this.FormatTimeText(this.timeFormat, dateTime, microseconds, dateInfo, GlobalContext)));
            }
        }
        
        /// <summary>
        /// Does nothing; labels are built only when TValueToStr2 is called.
        /// </summary>
        public virtual void OnUpdate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
    }
}
