/*
 * Exercises the generated visualisation's string, date-time, colour and time-range library code
 * through a global context built by Context(), the same way generated elements reach it. Each test
 * builds its own context, so no state is shared between tests. The date tests format one fixed
 * timestamp (2026-03-07 21:05:04.250) through a compiled pattern and compare the resulting text.
 * The string-editing tests run on 80-character buffers of both kinds, 16 and 17, and read them
 * back only up to the first NUL.
 */
using System.Linq;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using Xunit;

namespace ElreVia.Tests.IntegratedVisu
{
    /// <summary>
    /// The IEC string, time and colour library of the generated visualisation (__Stringutils, the
    /// stringutils formatters and the library functions of __GlobalContext), called as the generated
    /// elements call it: through the global context.
    /// </summary>
    public class StringUtilsTests
    {
        /// <summary>
        /// The global context with the libraries and the string utilities' holders, created and
        /// initialised in the order of __GlobalContext's constructor (__GlobalContext.Constructor.cs, which waits on the core).
        /// </summary>
        private static __GlobalContext Context()
        {
            __GlobalContext context = new __GlobalContext();
            context.Visuelembase = new __GlobalContext.__Visuelembase();
            context.Stringutils = new __GlobalContext.__Stringutils();
            context.Visufplot = new __GlobalContext.__Visufplot();
            context.Visuelemtrace = new __GlobalContext.__Visuelemtrace();
            // Both stringutils objects are built with the context after the four library holders
            // are assigned, and both are built before either __Init runs. __Standard is not
            // created here, so the test that calls ht assigns it itself.
            context.Stringutils.ObjectContainer = new ObjectContainer(context);
            context.Stringutils.FormatCodeRange = new FormatCodeRange(context);
            context.Stringutils.ObjectContainer.__Init(context);
            context.Stringutils.FormatCodeRange.__Init(context);
            return context;
        }

        /// <summary>
        /// The hour 21 is what the 12-hour tests turn into "09 PM", and the 250 milliseconds are
        /// what the "ms" placeholder writes.
        /// </summary>
        private static SystemTimeDateValues SaturdayEvening(__GlobalContext context)
        {
            SystemTimeDateValues value = new SystemTimeDateValues(context);
            value.Year = 2026; value.Month = 3; value.Day = 7;
            value.Hour = 21; value.Minute = 5; value.Second = 4; value.Milliseconds = 250;
            return value;
        }

        /// <summary>
        /// A new formatter is built for each call and has no data source, so only numeric
        /// placeholders are used with this helper; the three zero arguments are passed as the tests
        /// pass them.
        /// </summary>
        private static string DateTimeText(__GlobalContext context, string stPattern)
        {
            DateTimeFormatter formatter = new DateTimeFormatter(context);
            formatter.CompileFormat(new __IecString(stPattern), context);
            return formatter.FormatDateTime(SaturdayEvening(context), 0, 0, 0, context).GetString();
        }

        /// <summary>
        /// The bool result of FromString is dropped here, because every text the tests pass fits in
        /// 80 characters.
        /// </summary>
        private static CharBufferString Buffer(__GlobalContext context, long kind, string stText)
        {
            CharBufferString buffer = new CharBufferString(80, kind, context);
            buffer.FromString(stText, context);
            return buffer;
        }

        /// <summary>
        /// Characters after the first NUL are cut off, so the unused part of the buffer's capacity
        /// never shows up in the compared text.
        /// </summary>
        private static string Text(CharBufferString buffer, __GlobalContext context)
        {
            return new string(buffer.GetChars(context).TakeWhile(c => c != '\0').ToArray());
        }

        [Fact]
        public void DateTimePatternFormatsTheDateAndTheTime()
        {
            __GlobalContext context = Context();
            Assert.Equal("2026-03-07 21:05:04", DateTimeText(context, "yyyy-MM-dd HH:mm:ss"));
            // Traced: "yy" gives 26, "hh" turns hour 21 into 09, and "tt" adds PM.
            Assert.Equal("07/03/26 09:05:04 PM", DateTimeText(context, "dd/MM/yy hh:mm:ss tt"));
        }

        /// <summary>The day and month names of a text list, as the formatter's data source hands them.</summary>
        private class Names : IStringSource
        {
            /// <summary>
            /// Every method returns the same NUL-ended text whatever index it gets. The assertions
            /// below show "ddd" taking the Mid text, "dddd" the Left text, "MMM" the Right text and
            /// "MMMM" the text from the index.
            /// </summary>
            public char[] GetMidChars(int day, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { return "Sat\0".ToCharArray(); }
            public char[] GetLeftChars(int day, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { return "Saturday\0".ToCharArray(); }
            public char[] GetRightChars(int month, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { return "Mar\0".ToCharArray(); }
            public char[] GetCharsFromIndex(int month, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) { return "March\0".ToCharArray(); }
        }

        [Fact]
        public void DateTimePatternWritesTheDayAndMonthNamesOfItsSource()
        {
            __GlobalContext context = Context();
            DateTimeFormatter formatter = new DateTimeFormatter(context);
            // The data source is set before compiling. The second CompileFormat on the same
            // formatter replaces the pattern, and its single "d" writes 7 without the leading zero
            // that "dd" gives.
            formatter.SetDataSource(new Names(), context);
            formatter.CompileFormat(new __IecString("ddd dd MMM yyyy"), context);
            Assert.Equal("Sat 07 Mar 2026", formatter.FormatDateTime(SaturdayEvening(context), 0, 0, 0, context).GetString());
            formatter.CompileFormat(new __IecString("dddd, d MMMM"), context);
            Assert.Equal("Saturday, 7 March", formatter.FormatDateTime(SaturdayEvening(context), 0, 0, 0, context).GetString());
        }

        [Fact]
        public void PatternWithTooManyPlaceholdersGivesTheErrorText()
        {
            __GlobalContext context = Context();
            // 21 "ss" in a row: one more than the 20 segments a pattern holds
            Assert.Equal("Too many placeholders", DateTimeText(context, new string('s', 42)));
            // Forty 's' make exactly 20 "ss" segments, and each writes the seconds 04.
            Assert.Equal(string.Concat(Enumerable.Repeat("04", 20)), DateTimeText(context, new string('s', 40)));
        }

        [Fact]
        public void AlarmManagerFormatsTheDateAndTheTimeOfDay()
        {
            __GlobalContext context = Context();
            DateFormatter date = new DateFormatter(context);
            date.ParsePattern(new __IecString("dd.MM.yyyy"), context);
            Assert.Equal("07.03.2026", date.FormatDateTime(SaturdayEvening(context), context).GetString());
            TimeFormatter time = new TimeFormatter(context);
            time.SetFormat(new __IecString("HH:mm:ss.ms"), context);
            // FormatTime gets 0 as its second argument; with "ms" the result ends in the 250
            // milliseconds.
            Assert.Equal("21:05:04.250", time.FormatTime(SaturdayEvening(context), 0, context).GetString());
        }

        [Fact]
        public void InsertDeleteAndMidEditTheStringBufferInPlace()
        {
            __GlobalContext context = Context();
            __GlobalContext.__Stringutils strings = context.Stringutils;
            foreach (long kind in new long[] { 16, 17 }) // STRING, WSTRING
            {
                CharBufferString text = Buffer(context, kind, "Motor 1 stop");
                // "Motor 1 " is eight characters long, so the result shows the four characters
                // from position 9 ("stop") replaced by "run".
                strings.InsertString(text, Buffer(context, kind, "run"), 4, 9, context);
                Assert.Equal("Motor 1 run", Text(text, context));
                // Two characters are removed starting at position 6, the space before "1": "Motor
                // 1 run" becomes "Motor run".
                strings.DeleteString(text, 2, 6, context);
                Assert.Equal("Motor run", Text(text, context));
                // The position is the length plus one (9 + 1 = 10), so the text is appended right
                // after the last character.
                strings.AppendString(text, Buffer(context, kind, "!"), (short)(strings.GetLength(text, context) + 1), context);
                Assert.Equal("Motor run!", Text(text, context));
                CharBufferString part = new CharBufferString(80, kind, context);
                // Three characters starting at position 7 ("Motor run": r is the 7th) are copied
                // into part, and text is left unchanged.
                strings.MidString(text, 3, 7, part, context);
                Assert.Equal("run", Text(part, context));
            }
        }

        [Fact]
        public void FromStringTellsWhetherTheTextFitsTheBuffer()
        {
            __GlobalContext context = Context();
            foreach (long kind in new long[] { 16, 17 }) // STRING, WSTRING
            {
                // With a capacity of 4, three characters fit and FromString returns true. "Motor"
                // returns false but still leaves its first three characters in the buffer.
                Assert.True(new CharBufferString(4, kind, context).FromString("Mot", context));
                CharBufferString buffer = new CharBufferString(4, kind, context);
                Assert.False(buffer.FromString("Motor", context));
                Assert.Equal("Mot", Text(buffer, context));
            }
        }

        [Fact]
        public void FindGivesTheOneBasedPositionZeroForNoMatchAndMinusOneForNoString()
        {
            __GlobalContext context = Context();
            __GlobalContext.__Stringutils strings = context.Stringutils;
            // Positions are one-based: "ca" starts at 3. With a start of 3, the "bc" at 2 is
            // skipped and the one at 5 is found. A case mismatch gives 0, and a null pattern gives
            // -1.
            Assert.Equal(3, strings.FindString(new __IecString("abcabc"), new __IecString("ca"), 0, context));
            Assert.Equal(5, strings.FindString(new __IecString("abcabc"), new __IecString("bc"), 3, context));
            Assert.Equal(0, strings.FindString(new __IecString("abcabc"), new __IecString("CA"), 0, context));
            Assert.Equal(3, strings.FindIgnoreCase(new __IecString("abcabc"), new __IecString("CA"), 0, context));
            Assert.Equal(-1, strings.FindString(new __IecString("abcabc"), null, 0, context));
        }

        [Fact]
        public void UpperCaseTimeUnitsAndPlaceholdersOfTheElementBaseLibrary()
        {
            __GlobalContext context = Context();
            // The assertion keeps ä in lower case while the ASCII letters become upper case.
            Assert.Equal("MOTOR 1 ä", context.Visuelembase.ToUpperCase(new __IecString("Motor 1 ä"), context).GetString());
            Assert.True(context.Visuelembase.IsFormatPlaceholder(new __IecString("dddd"), context));
            Assert.False(context.Visuelembase.IsFormatPlaceholder(new __IecString("dddddd"), context));
            Assert.Equal(3000L, context.Visuelembase.SecondsToMilliseconds(3, context));
            // 1,999,999,999 ns gives 1 s, so the fraction is dropped rather than rounded.
            Assert.Equal(1L, context.Visuelembase.NanosecondsToSeconds(1999999999L, context));
        }

        [Fact]
        public void ColoursGetTheirAlphaByteAndAreLightenedOrDarkenedPerChannel()
        {
            __GlobalContext context = Context();
            Assert.Equal(0x80000000L, context.Visuelemtrace.TransparencyToAlpha(128, context));
            // 0x1FF still gives only 0xFF in the top byte, so nothing reaches the colour bytes.
            Assert.Equal(0xFF000000L, context.Visuelemtrace.TransparencyToAlpha(0x1FF, context));
            // When lightening, the alpha byte 0x12 is kept and each channel gains 0x40 up to 0xFF:
            // C0 becomes FF, 80 becomes C0, and 10 becomes 50.
            Assert.Equal(0x12FFC050L, context.Visufplot.AdjustColorBrightness(0x12C08010L, false, context));
            Assert.Equal(0x00020240L, context.Visufplot.AdjustColorBrightness(0x00400480L, true, context));
        }

        private static LongInterval Range(__GlobalContext context, long min, long max)
        {
            LongInterval range = new LongInterval(context);
            range.Min = min;
            range.Max = max;
            return range;
        }

        [Fact]
        public void TimeRangesStartEmptyAndOverlapWhenTheirEndsTouch()
        {
            __GlobalContext context = Context();
            // Range(5, 3) is not reported empty, so emptiness is not simply a minimum above the
            // maximum. Ranges that share the end 10 overlap, the gap between 10 and 11 does not,
            // and the empty range overlaps nothing.
            LongInterval empty = context.Visufplot.CreateEmptyTimeRange(context);
            Assert.True(context.Visufplot.IsEmptyTimeRange(empty, context));
            Assert.False(context.Visufplot.IsEmptyTimeRange(Range(context, 5, 3), context));
            Assert.True(context.Visufplot.TimeRangesOverlap(Range(context, 0, 10), Range(context, 10, 20), context));
            Assert.False(context.Visufplot.TimeRangesOverlap(Range(context, 0, 10), Range(context, 11, 20), context));
            Assert.False(context.Visufplot.TimeRangesOverlap(empty, Range(context, 0, 10), context));
        }

        [Fact]
        public void EmptyTextTestAndRightTakeWhatTheirCallersPass()
        {
            __GlobalContext context = Context();
            context.Standard = new __GlobalContext.__Standard();
            // IsTextEmpty takes the raw value of an __IecString, and null counts as empty too.
            Assert.True(context.Stringutils.IsTextEmpty(new __IecString(255, "").value, context));
            Assert.True(context.Stringutils.IsTextEmpty(null, context));
            Assert.False(context.Stringutils.IsTextEmpty(new __IecString(255, "Visu").value, context));
            // ht returns the rightmost characters: 4 of "Visu.Main" gives "Main". When the text is
            // shorter than the count, it comes back whole ("7").
            Assert.Equal("Main", context.Standard.ht(new __IecString("Visu.Main"), 4, context).GetString());
            Assert.Equal("7", context.Standard.ht(new __IecString("7"), 2, context).GetString());
        }
    }
}
