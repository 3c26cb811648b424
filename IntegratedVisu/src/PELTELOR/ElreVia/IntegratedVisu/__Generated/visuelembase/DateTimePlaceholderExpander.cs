/*
 * Expands the first %t[...] date and time placeholder in a character template into an output
 * buffer, using the time snapshot in gas plus gav and gaw for microseconds and nanoseconds.
 * Initialize or Initialize2 must run first: they store the template in enz, its length in eoa, and
 * load the time values. eom then scans the template through eog, copies the text before the
 * marker, hands each letter inside the brackets to a formatter, and appends the rest of the
 * template once the closing bracket is reached. Each formatter counts a run of repeated letters
 * and writes digits, names or the raw run through gbp and gbw, both of which respect the capacity
 * in gax and keep the output NUL-terminated. gbk walks the same grammar without writing and only
 * reports which time fields appear. The bool results are always false; progress travels only
 * through the ShortWrapper and BoolWrapper arguments.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public class DateTimePlaceholderExpander
    {
        /// <summary>
        /// Template being expanded. Every character read goes through eog, and gbw copies literal
        /// stretches straight out of it. Initialize, Initialize2 and __MOVE assign the array
        /// reference rather than copying its contents.
        /// </summary>
        public char[] enz = default;
        /// <summary>
        /// Template length as measured when the template is stored. eog returns 0 for any index
        /// beyond it, and eom uses eoa - index to size the trailing copy after the placeholder.
        /// </summary>
        public short eoa = default;
        /// <summary>
        /// Date and time snapshot read by the formatters through Year, Month, Day, Hour, Minute,
        /// Second, Milliseconds, DayOfWeek and DayOfYear. Initialize2 fills it from a
        /// DateTimeVariable, and Initialize hands it to gci.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues gas = default;
        /// <summary>
        /// Microsecond value written for the 'us' field. Initialize2 masks it to 16 bits, and
        /// Initialize leaves it untouched.
        /// </summary>
        public int gav = default;
        /// <summary>
        /// Nanosecond value written for the 'ns' field. Initialize2 masks it to 16 bits, and
        /// Initialize leaves it untouched.
        /// </summary>
        public int gaw = default;
        /// <summary>
        /// Output capacity checked by gbp and gbw: a write, including its NUL terminator, is made
        /// only when every index it touches is below this value. eom and gbf load it from
        /// Commands.CurrentIndex or from Constants2.DefaultTimeout.
        /// </summary>
        public short gax = default;
        /// <summary>
        /// Substitute that eog returns for template characters above 255. Only its low byte is
        /// used, and __init sets it to 255.
        /// </summary>
        public short eob = default;
        /// <summary>
        /// Construction delegates to arm, which runs __init. enz keeps its default until Initialize
        /// or Initialize2 stores a template.
        /// </summary>
        public DateTimePlaceholderExpander(IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            arm(false, false, GlobalContext);
        }
        /// <summary>
        /// Resets the length, the time snapshot, the sub-second values and the capacity, and sets
        /// the substitute byte. enz is not cleared here, so a reused instance keeps its old
        /// template reference.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            eoa = (short)0;
            gas = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
            gav = (int)0;
            gaw = (int)0;
            gax = (short)0;
            eob = (short)255;
        }
        /// <summary>
        /// Builds a fresh instance and fills it through __MOVE. The result gets its own gas but
        /// refers to the same template array.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            var _Result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimePlaceholderExpander(GlobalContext);
            _Result.__MOVE(this, GlobalContext);
            return _Result;
        }
        /// <summary>
        /// obj must be a DateTimePlaceholderExpander, because the cast throws otherwise. Scalars
        /// and the enz reference are assigned directly, while gas is duplicated through its own
        /// __getDeepCopy so that later time updates on one instance do not reach the other.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            var other = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimePlaceholderExpander) obj;
            enz = other.enz;
            eoa = other.eoa;
            gas = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues) other.gas.__getDeepCopy(GlobalContext);
            gav = other.gav;
            gaw = other.gaw;
            gax = other.gax;
            eob = other.eob;
        }
        /// <summary>
        /// The two bool parameters are not read; the call only runs __init and returns false.
        /// </summary>
        public virtual bool arm(bool cqm, bool baj, IGlobalContext GlobalContext)
        {
            __init(GlobalContext);
            bool _RETVAL = false;
            return _RETVAL;
        }
        #region Actions (Internal methods) && Methods

        /// <summary>
        /// Handles a run of 't' letters. On entry mm points at the first 't'. One 't' writes A or
        /// P, two write AM or PM, and a longer run is copied literally from the template. Example:
        /// with Hour 15, 15 / 12 is 1, so 'tt' writes PM; with Hour 9, 9 / 12 is 0, so it writes
        /// AM.
        /// </summary>
        public virtual bool WriteAmPm(char[] qa, ShortWrapper mm, ShortWrapper gbg, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            bool _RETVAL = false;
            short startIndex = 0;
            short count = 1;
            startIndex = mm.value;
            mm.value = (short)(mm.value + 1);
            while (eog(mm.value, GlobalContext) ==  __CurrentContext.Visuelembase.CharCodes.CharLowerT)
            {
                count = (short)(count + 1);
                mm.value = (short)(mm.value + 1);
            }

            // Stepping back leaves mm on the last 't' of the run. eom then adds one before reading
            // again; without this step the first character after the run would be skipped.
            mm.value = (short)(mm.value - 1);
            if (count == 1)
            {
                if (gas.Hour / 12 == 0)
                {
                    gbp(qa, __CurrentContext.Visuelembase.CharCodes.CharUpperA, gbg, GlobalContext);
                }
                else
                {
                    gbp(qa, __CurrentContext.Visuelembase.CharCodes.CharUpperP, gbg, GlobalContext);
                }
            }
            else if (count == 2)
            {
                if (gas.Hour / 12 == 0)
                {
                    gbp(qa, __CurrentContext.Visuelembase.CharCodes.CharUpperA, gbg, GlobalContext);
                    gbp(qa, __CurrentContext.Visuelembase.CharCodes.CharUpperM, gbg, GlobalContext);
                }
                else
                {
                    gbp(qa, __CurrentContext.Visuelembase.CharCodes.CharUpperP, gbg, GlobalContext);
                    gbp(qa, __CurrentContext.Visuelembase.CharCodes.CharUpperM, gbg, GlobalContext);
                }
            }
            else
            {
                // A run of three or more letters matches no pattern, so count characters starting
                // at startIndex are copied unchanged, and 'ttt' stays 'ttt'.
                gbw(enz, qa, count, startIndex, gbg, GlobalContext);
            }
            return _RETVAL;
        }
        

        /// <summary>
        /// Formats the year from a run of 'y' letters, with the same cursor convention as
        /// WriteAmPm. Run lengths 1, 2 and 4 write the short form, the zero-padded short form and
        /// the full year. A run of 3 writes nothing, and longer runs are copied literally.
        /// </summary>
        public virtual bool gbc(char[] qa, ShortWrapper mm, ShortWrapper gbg, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            bool _RETVAL = false;
            short startIndex = 0;
            short count = 1;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString shortText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            short textLength = 0;
            short shortLength = 0;
            short index = 0;
            startIndex = mm.value;
            mm.value = (short)(mm.value + 1);
            while (eog(mm.value, GlobalContext) == __CurrentContext.Visuelembase.CharCodes.CharLowerY)
            {
                count = (short)(count + 1);
                mm.value = (short)(mm.value + 1);
            }

            mm.value = (short)(mm.value - 1);
            // text holds the full year as unpadded digits; for example, year 2024 gives '2024'.
            text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(gas.Year));
            textLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Stringutils.eba(text.value, GlobalContext));
            // shortText takes the result of Standard.ht applied to text with 2, and the next two
            // lines normalise it.
            shortText.__MOVE(__CurrentContext.Standard.ht(text, 2, GlobalContext));
            // Round trip through an integer: if shortText were '07', index becomes 7 and shortText
            // becomes '7'. Any leading zero is dropped, and the two-letter case below puts it
            // back.
            index = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_INT(shortText);
            shortText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(index));
            shortLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Stringutils.eba(shortText.value, GlobalContext));
            if (count == 1)
            {
                index = 0;
                for(; !(index > shortLength - 1); index++)
                {
                    gbp(qa, (short)shortText.getCharacter(index), gbg, GlobalContext);
                }
            }
            else if (count == 2)
            {
                // Only one pad digit is added, so a one-character short form such as '7' becomes
                // '07'.
                if (shortLength == 1)
                {
                    gbp(qa, __CurrentContext.Visuelembase.CharCodes.CharDigitZero, gbg, GlobalContext);
                }

                index = 0;
                for(; !(index > shortLength - 1); index++)
                {
                    gbp(qa, (short)shortText.getCharacter(index), gbg, GlobalContext);
                }
            }
            else if (count == 3)
            {
                // Exactly three 'y' letters consume the letters and write no output; mm still sits
                // on the last 'y'.
                return _RETVAL;
            }
            else if (count == 4)
            {
                index = 0;
                for(; !(index > textLength - 1); index++)
                {
                    gbp(qa, (short)(text.getCharacter(index)), gbg, GlobalContext);
                }
            }
            else
            {
                gbw(enz, qa, count, startIndex, gbg, GlobalContext);
            }
            return _RETVAL;
        }
        

        /// <summary>
        /// Formats the day of the year from a run of 'j' letters. A single 'j' writes the plain
        /// number, and 'jjj' pads it with leading zeros to three digits. Every other run length,
        /// including 'jj', is copied from the template unchanged.
        /// </summary>
        public virtual bool gbd(char[] qa, ShortWrapper mm, ShortWrapper gbg, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            bool _RETVAL = false;
            short startIndex = 0;
            short count = 1;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            short textLength = 0;
            short index = 0;
            startIndex = mm.value;
            mm.value = (short)(mm.value + 1);
            while (eog(mm.value, GlobalContext) == __CurrentContext.Visuelembase.CharCodes.CharLowerJ)
            {
                count = (short)(count + 1);
                mm.value = (short)(mm.value + 1);
            }

            mm.value = (short)(mm.value - 1);
            // DayOfYear becomes unpadded digits, so day 45 gives '45' and textLength 2.
            text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(gas.DayOfYear));
            textLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Stringutils.eba(text.value, GlobalContext));
            if (count == 1)
            {
                index = 0;
                for(; !(index > textLength - 1); index++)
                {
                    gbp(qa, (short)(text.getCharacter(index)), gbg, GlobalContext);
                }
            }
            else if (count == 3)
            {
                index = 0;
                // The loop writes 3 - textLength zeros. Day 45 has length 2, so the loop runs for
                // index 0 only and the output is '045'. Day 200 has length 3, the bound becomes
                // -1, and no zero is written.
                for(; !(index > 3 - textLength - 1); index++)
                {
                    gbp(qa, __CurrentContext.Visuelembase.CharCodes.CharDigitZero, gbg, GlobalContext);
                }

                index = 0;
                for(; !(index > textLength - 1); index++)
                {
                    gbp(qa, (short)(text.getCharacter(index)), gbg, GlobalContext);
                }
            }
            else
            {
                gbw(enz, qa, count, startIndex, gbg, GlobalContext);
            }
            return _RETVAL;
        }
        

        /// <summary>
        /// Handles any character inside the brackets that is not a field letter, and reports the
        /// end of the placeholder through eoj. A closing bracket ends the placeholder unless it
        /// sits between two quote characters. A doubled quote writes one quote, a single quote
        /// starts literal text that runs to the next quote, and any other character is written as
        /// is.
        /// </summary>
        public virtual bool gbe(char[] qa, ShortWrapper mm, ShortWrapper gbg, BoolWrapper eoj, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            bool _RETVAL = false;
            short startIndex = 0;
            short ch = 0;
            // eog already returns values from 0 to 255, so the mask only keeps ch in that range as
            // a short.
            ch = (short)((eog(mm.value, GlobalContext) & 255));
            if (ch == __CurrentContext.Visuelembase.CharCodes.CharBracketClose)
            {
                // The three tests use the non-short-circuit &, so both neighbours are read even
                // when mm is not below eoa. eog returns 0 past the end, which only makes the quote
                // comparisons fail.
                if (mm.value < eoa & eog((short)(mm.value - 1), GlobalContext) ==  __CurrentContext.Visuelembase.CharCodes.CharQuote & eog((short)(mm.value + 1), GlobalContext) ==  __CurrentContext.Visuelembase.CharCodes.CharQuote)
                {
                    gbp(qa, ch, gbg, GlobalContext);
                }
                else
                {
                    // Steps past the bracket so that eom copies the template tail starting after
                    // it. With ']' at index 13, mm becomes 14.
                    mm.value = (short)(mm.value + 1);
                    eoj.value = true;
                }
            }
            else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharQuote)
            {
                // Doubled quote: the second quote is consumed and a single quote is written.
                if (eog((short)(mm.value + 1), GlobalContext) ==  __CurrentContext.Visuelembase.CharCodes.CharQuote)
                {
                    mm.value = (short)(mm.value + 1);
                    gbp(qa, ch, gbg, GlobalContext);
                }
                else
                {
                    // Skips the opening quote, then scans to the next quote or to the 0 that eog
                    // returns at the end. The characters in between are copied as one block, and
                    // mm is left on the closing quote so that the caller's increment skips it.
                    // Example: for 'abc' with the opening quote at 10, startIndex is 11, the scan
                    // stops at 14, and 3 characters are copied.
                    mm.value = (short)(mm.value + 1);
                    startIndex = mm.value;
                    while (!(eog(mm.value, GlobalContext) == 0) & !(eog(mm.value, GlobalContext) == __CurrentContext.Visuelembase.CharCodes.CharQuote))
                    {
                        mm.value = (short)(mm.value + 1);
                    }

                    gbw(enz, qa, (short)(mm.value - startIndex), startIndex, gbg, GlobalContext);
                    // No closing quote was found before the template end, so the placeholder is
                    // treated as finished there.
                    if (eog(mm.value, GlobalContext) == 0)
                    {
                        eoj.value = true;
                    }
                }
            }
            else
            {
                // Separators such as ':' or spaces inside the brackets reach this branch and are
                // written through unchanged, so in 'HH:mm' the colon is copied between the two
                // fields.
                gbp(qa, ch, gbg, GlobalContext);
            }
            return _RETVAL;
        }
        

        /// <summary>
        /// Stores the template. Only when both the template and us differ from NullObject does it
        /// measure the template and fill gas, gav and gaw from us.ConvertToDateTime. Each value is
        /// masked to its low 16 bits. Otherwise enz is still replaced, but eoa and the time fields
        /// keep their earlier values.
        /// </summary>
        public virtual void Initialize2(char[] gcf, DateTimeVariable us, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            // The ConvertToDateTime result replaces this instance before it is ever read.
            SysTimeDate st_time = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate(GlobalContext);
            enz = gcf;
            if (!(enz == __CurrentContext.Visuelembase.Constants2.NullObject) & !((object)us ==  __CurrentContext.Visuelembase.Constants2.NullObject))
            {
                eoa = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Visuelembase.GetStringLength(enz, GlobalContext));
                st_time = us.ConvertToDateTime(GlobalContext);
                gas.Year = st_time.Year & 65535;
                gas.Month = st_time.Month & 65535;
                gas.Day = st_time.Day & 65535;
                gas.Hour = st_time.Hour & 65535;
                gas.Minute = st_time.Minute & 65535;
                gas.Second = st_time.Second & 65535;
                gas.Milliseconds = st_time.Millisecond & 65535;
                gas.DayOfWeek = st_time.DayOfWeek & 65535;
                gas.DayOfYear = st_time.DayOfYear & 65535;
                // Precision finer than milliseconds is stored in gav and gaw, which eom passes to
                // gbl for the 'us' and 'ns' fields.
                gav = st_time.Microsecond & 65535;
                gaw = st_time.Nanosecond & 65535;
            }
        }
        

        /// <summary>
        /// Loads the output capacity gax by the same rule eom applies at its start:
        /// Commands.CurrentIndex when a StackBuffer exists, otherwise DefaultTimeout converted
        /// through WORD_TO_INT.
        /// </summary>
        public virtual void gbf(IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            if (!(__CurrentContext.Visuelembase.Commands.StackBuffer == __CurrentContext.Visuelembase.Constants2.NullObject))
            {
                gax = __CurrentContext.Visuelembase.Commands.CurrentIndex;
            }
            else
            {
                gax = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_INT( __CurrentContext.Visuelembase.Constants2.DefaultTimeout));
            }
        }
        

        /// <summary>
        /// Scans the template the way eom does but writes nothing, only reporting which time fields
        /// appear. gcg is set for 's', 'ms', 'us' and 'ns', and gch is set for an 'm' that is not
        /// followed by 's'. Both flags are only ever set to true, so callers must clear them before
        /// the call.
        /// </summary>
        public virtual bool gbk(BoolWrapper gcg, BoolWrapper gch, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            bool _RETVAL = false;
            short index = 0;
            short formatStart = 0;
            short nextChar = 0;
            short ch = 0;
            bool inFormat = false;
            bool done = false;
            if (enz == __CurrentContext.Visuelembase.Constants2.NullObject)
            {
                return _RETVAL;
            }
            else
            {
                // eog returns 0 past the template end, so 0 ends this loop and each lookahead
                // below.
                ch = (short)((eog(index, GlobalContext) & 255));
                while (ch != 0)
                {
                    if (!(inFormat))
                    {
                        if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharPercent)
                        {
                            ch = (short)((eog((short)(index + 1), GlobalContext) & 255));
                            if (ch == 0)
                            {
                                return _RETVAL;
                            }

                            // '%%' is an escaped percent: the extra increment skips the second '%'
                            // so that it cannot start a marker.
                            if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharPercent)
                            {
                                index = (short)(index + 1);
                            }
                            else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerT)
                            {
                                ch = (short)((eog((short)(index + 2), GlobalContext) & 255));
                                if (ch == 0)
                                {
                                    return _RETVAL;
                                }

                                if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharBracketOpen)
                                {
                                    // index moves onto the '[' and formatStart records the first
                                    // character inside the brackets.
                                    index = (short)(index + 2);
                                    formatStart = (short)(index + 1);
                                    inFormat = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Once inFormat is set it stays set, and done is never set in this method,
                        // so every later character up to the template end is tested against the
                        // field letters.
                        ch = (short)((eog(index, GlobalContext) & 255));
                        if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerD)
                        {
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerJ)
                        {
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharUpperM)
                        {
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerY)
                        {
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerG)
                        {
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerH)
                        {
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharUpperH)
                        {
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerM)
                        {
                            // 'm' followed by 's' means milliseconds, and the extra increment
                            // consumes the 's' so it is not handled a second time. A lone 'm'
                            // marks minutes.
                            nextChar = (short)((eog((short)(index + 1), GlobalContext) & 255));
                            if (nextChar ==  __CurrentContext.Visuelembase.CharCodes.CharLowerS)
                            {
                                gcg.value = true;
                                index = (short)(index + 1);
                            }
                            else
                            {
                                gch.value = true;
                            }
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerU)
                        {
                            // 'u' counts only when followed by 's'; a lone 'u' sets no flag.
                            nextChar = (short)((eog((short)(index + 1), GlobalContext) & 255));
                            if (nextChar ==  __CurrentContext.Visuelembase.CharCodes.CharLowerS)
                            {
                                gcg.value = true;
                                index = (short)(index + 1);
                            }
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerN)
                        {
                            // 'n' counts only when followed by 's'; a lone 'n' sets no flag.
                            nextChar = (short)((eog((short)(index + 1), GlobalContext) & 255));
                            if (nextChar ==  __CurrentContext.Visuelembase.CharCodes.CharLowerS)
                            {
                                gcg.value = true;
                                index = (short)(index + 1);
                            }
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerS)
                        {
                            gcg.value = true;
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerT)
                        {
                        }

                        if (done)
                        {
                            return _RETVAL;
                        }
                    }

                    index = (short)(index + 1);
                    ch = (short)((eog(index, GlobalContext) & 255));
                }

                return _RETVAL;
            }
        }
        

        /// <summary>
        /// Stores the template and, when it differs from NullObject, measures it and passes the
        /// shared gas instance to gci. The formatters then read whatever values gas holds. gav and
        /// gaw are not touched, so 'us' and 'ns' show the values left by an earlier Initialize2 or
        /// by __init.
        /// </summary>
        public virtual void Initialize(char[] qa, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            enz = qa;
            if (!(enz ==  __CurrentContext.Visuelembase.Constants2.NullObject))
            {
                eoa = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Visuelembase.GetStringLength(enz, GlobalContext));
                PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues timer = gas;
                __CurrentContext.Visuelembase.gci(timer, GlobalContext);
            }
        }
        

        /// <summary>
        /// Shared formatter for numeric fields: the run letter arrives as ecu and the value as gcj.
        /// eom uses it for minutes, seconds, milliseconds, microseconds and nanoseconds. One letter
        /// writes the plain number, two letters pad a single digit with a leading zero, and longer
        /// runs are copied literally. Example: value 5 writes 5 for 's', 05 for 'ss' and sss for
        /// 'sss'.
        /// </summary>
        public virtual bool gbl(char[] qa, int gcj, short ecu, ShortWrapper mm, ShortWrapper gbg, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            bool _RETVAL = false;
            short startIndex = 0;
            short count = 1;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            short textLength = 0;
            short index = 0;
            startIndex = mm.value;
            mm.value = (short)(mm.value + 1);
            // For 'ms', 'us' and 'ns' the run letter is the first letter and the next character is
            // 's'. The run length is therefore always 1 and those values are written unpadded, and
            // eom skips the 's' itself afterwards.
            while (eog(mm.value, GlobalContext) == ecu)
            {
                count = (short)(count + 1);
                mm.value = (short)(mm.value + 1);
            }

            mm.value = (short)(mm.value - 1);
            text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(gcj));
            textLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Stringutils.eba(text.value, GlobalContext));
            if (count == 1)
            {
                index = 0;
                for(; !(index > textLength - 1); index++)
                {
                    gbp(qa, (short)(text.getCharacter(index)), gbg, GlobalContext);
                }
            }
            else if (count == 2)
            {
                if (textLength == 1)
                {
                    gbp(qa, __CurrentContext.Visuelembase.CharCodes.CharDigitZero, gbg, GlobalContext);
                }

                index = 0;
                for(; !(index > textLength - 1); index++)
                {
                    gbp(qa, (short)(text.getCharacter(index)), gbg, GlobalContext);
                }
            }
            else
            {
                gbw(enz, qa, count, startIndex, gbg, GlobalContext);
            }
            return _RETVAL;
        }
        

        /// <summary>
        /// Formats day fields from a run of 'd' letters. Lengths 1 and 2 give the day of the month,
        /// plain or padded to two digits. Lengths 3 and 4 give the short and long weekday names
        /// through gbs, 5 gives the numeric DayOfWeek, and longer runs are copied literally.
        /// </summary>
        public virtual bool gbm(char[] qa, ShortWrapper mm, ShortWrapper gbg, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            bool _RETVAL = false;
            short startIndex = 0;
            short count = 1;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            short textLength = 0;
            short index = 0;
            startIndex = mm.value;
            mm.value = (short)(mm.value + 1);
            while (eog(mm.value, GlobalContext) == __CurrentContext.Visuelembase.CharCodes.CharLowerD)
            {
                count = (short)(count + 1);
                mm.value = (short)(mm.value + 1);
            }

            mm.value = (short)(mm.value - 1);
            text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(gas.Day));
            textLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Stringutils.eba(text.value, GlobalContext));
            if (count == 1)
            {
                index = 0;
                for(; !(index > textLength - 1); index++)
                {
                    gbp(qa, (short)(text.getCharacter(index)), gbg, GlobalContext);
                }
            }
            else if (count == 2)
            {
                if (textLength == 1)
                {
                    gbp(qa, __CurrentContext.Visuelembase.CharCodes.CharDigitZero, gbg, GlobalContext);
                }

                index = 0;
                for(; !(index > textLength - 1); index++)
                {
                    gbp(qa, (short)(text.getCharacter(index)), gbg, GlobalContext);
                }
            }
            else if (count == 3)
            {
                // DayOfWeek 0 and 7 both map to Sunday. A value outside 0 to 7 writes nothing but
                // still consumes the letters.
                if (gas.DayOfWeek == 0)
                {
                    gbs(__GlobalContext.ShortDaySun, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 1)
                {
                    gbs(__GlobalContext.ShortDayMon, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 2)
                {
                    gbs(__GlobalContext.ShortDayTue, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 3)
                {
                    gbs(__GlobalContext.ShortDayWed, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 4)
                {
                    gbs(__GlobalContext.ShortDayThu, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 5)
                {
                    gbs(__GlobalContext.ShortDayFri, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 6)
                {
                    gbs(__GlobalContext.ShortDaySat, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 7)
                {
                    gbs(__GlobalContext.ShortDaySun, qa, 0, gbg, GlobalContext);
                }
                else
                {
                    ;
                }
            }
            else if (count == 4)
            {
                // Long names use the same mapping as the short ones, with both 0 and 7 giving
                // Sunday.
                if (gas.DayOfWeek == 0)
                {
                    gbs(__GlobalContext.LongDaySunday, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 1)
                {
                    gbs(__GlobalContext.LongDayMonday, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 2)
                {
                    gbs(__GlobalContext.LongDayTuesday, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 3)
                {
                    gbs(__GlobalContext.LongDayWednesday, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 4)
                {
                    gbs(__GlobalContext.LongDayThursday, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 5)
                {
                    gbs(__GlobalContext.LongDayFriday, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 6)
                {
                    gbs(__GlobalContext.LongDaySaturday, qa, 0, gbg, GlobalContext);
                }
                else if (gas.DayOfWeek == 7)
                {
                    gbs(__GlobalContext.LongDaySunday, qa, 0, gbg, GlobalContext);
                }
                else
                {
                    ;
                }
            }
            else if (count == 5)
            {
                // text is reused for the weekday number, so DayOfWeek 3 writes '3'.
                text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(gas.DayOfWeek));
                textLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Stringutils.eba(text.value, GlobalContext));
                index = 0;
                for(; !(index > textLength - 1); index++)
                {
                    gbp(qa, (short)(text.getCharacter(index)), gbg, GlobalContext);
                }
            }
            else
            {
                gbw(enz, qa, count, startIndex, gbg, GlobalContext);
            }
            return _RETVAL;
        }
        

        /// <summary>
        /// Formats the hour. gck selects 12-hour mode with runs of 'h'; otherwise 24-hour mode with
        /// runs of 'H' is used. The loop matches only the letter gck selects, so a mixed 'hH' is
        /// read as a one-letter 'h' run followed by a separate 'H' field. Lengths 1 and 2 write the
        /// number plain or padded, and longer runs are copied literally.
        /// </summary>
        public virtual bool gbo(char[] qa, bool gck, ShortWrapper mm, ShortWrapper gbg, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            bool _RETVAL = false;
            short startIndex = 0;
            short hour = 0;
            short count = 1;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            short textLength = 0;
            short index = 0;
            startIndex = mm.value;
            mm.value = (short)(mm.value + 1);
            while (eog(mm.value, GlobalContext) == (gck ? __CurrentContext.Visuelembase.CharCodes.CharLowerH : __CurrentContext.Visuelembase.CharCodes.CharUpperH))
            {
                count = (short)(count + 1);
                mm.value = (short)(mm.value + 1);
            }

            mm.value = (short)(mm.value - 1);
            hour = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(gas.Hour);
            if (gck)
            {
                // In 12-hour mode, 15 becomes 3, and both 0 and 12 become 12.
                hour = (short)__CurrentContext.Visuelembase.fwn(hour, GlobalContext);
            }

            // The text is built after the 12-hour adjustment, so padding applies to the adjusted
            // value. Hour 15 with 'hh' writes '03', and with 'HH' writes '15'.
            text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_STRING(hour));
            textLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Stringutils.eba(text.value, GlobalContext));
            if (count == 1)
            {
                index = 0;
                for(; !(index > textLength - 1); index++)
                {
                    gbp(qa, (short)(text.getCharacter(index)), gbg, GlobalContext);
                }
            }
            else if (count == 2)
            {
                if (textLength == 1)
                {
                    gbp(qa, __CurrentContext.Visuelembase.CharCodes.CharDigitZero, gbg, GlobalContext);
                }

                index = 0;
                for(; !(index > textLength - 1); index++)
                {
                    gbp(qa, (short)(text.getCharacter(index)), gbg, GlobalContext);
                }
            }
            else
            {
                gbw(enz, qa, count, startIndex, gbg, GlobalContext);
            }
            return _RETVAL;
        }
        

        /// <summary>
        /// Appends one character at output position mm, writes a NUL after it and advances mm, so
        /// the buffer stays terminated after every call. Both slots must lie below gax. With gax
        /// 10, mm 8 writes at 8 and 9 and advances to 9, while mm 9 fails the check: the character
        /// is dropped and mm is unchanged. A buffer equal to NullObject also receives nothing.
        /// </summary>
        public virtual bool gbp(char[] qa, short gcc, ShortWrapper mm, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            bool _RETVAL = false;
            if (qa ==  __CurrentContext.Visuelembase.Constants2.NullObject)
            {
                return _RETVAL;
            }
            else if (mm.value + 2 > gax)
            {
                return _RETVAL;
            }
            else
            {
                // Only the low 16 bits of gcc are kept for the stored char.
                qa[mm.value] = (char)((ushort)(gcc & 65535 ));
                qa[mm.value + 1]= '\0';
                mm.value = (short)(mm.value + 1);
                return _RETVAL;
            }
        }
        

        /// <summary>
        /// Writes a day or month name. fsa is called with Commands.SystemName and the name; a
        /// result with a length above zero is copied, otherwise the name itself is copied. Both
        /// copies go through gbw with their full length, so a name that would pass gax is dropped
        /// as a whole instead of being cut short.
        /// </summary>
        public virtual bool gbs(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString fim, char[] fin, short gcd, ShortWrapper gce, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            bool _RETVAL = false;
            char[] localized = null;
            short sourceLength = 0;
            short localizedLength = 0;
            // sourceLength is measured before the lookup and is used only for the fallback copy.
            sourceLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Stringutils.eba(fim.value, GlobalContext));
            localized = __CurrentContext.Visuelembase.fsa(__CurrentContext.Visuelembase.Commands.SystemName.value, fim.value, GlobalContext);
            localizedLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Visuelembase.GetStringLength(localized, GlobalContext));
            if (localizedLength > 0)
            {
                gbw(localized, fin, localizedLength, 0, gce, GlobalContext);
            }
            else
            {
                gbw(fim.value, fin, sourceLength, 0, gce, GlobalContext);
            }
            return _RETVAL;
        }
        

        /// <summary>
        /// Main expansion. Returns null when enz equals NullObject, returns enz itself when no
        /// complete %t[...] placeholder is found, and otherwise returns the output buffer. It
        /// copies the text before '%', sends each letter inside the brackets to its formatter, and
        /// appends the template tail when gbe reports the closing bracket. Only the first
        /// placeholder is expanded; any later one is copied as plain text within the tail.
        /// </summary>
        public virtual char[] eom(ShortWrapper eon, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            char[] _RETVAL = null;
            short index = 0;
            short outLength = 0;
            short formatStart = 0;
            short ch = 0;
            short nextChar = 0;
            bool inFormat = false;
            bool done = false;
            char[] buffer = null;
            if (enz == __CurrentContext.Visuelembase.Constants2.NullObject)
            {
                return _RETVAL;
            }
            else
            {
                // Output goes to Commands.StackBuffer when present, with CurrentIndex as capacity;
                // otherwise it goes to SourceBuffer, with DefaultTimeout converted as capacity.
                // gbp and gbw both read gax, so it has to be set before the first write.
                if (!(__CurrentContext.Visuelembase.Commands.StackBuffer ==  __CurrentContext.Visuelembase.Constants2.NullObject))
                {
                    buffer = __CurrentContext.Visuelembase.Commands.StackBuffer;
                    gax = __CurrentContext.Visuelembase.Commands.CurrentIndex;
                }
                else
                {
                    buffer = __CurrentContext.Visuelembase.Commands.SourceBuffer;
                    gax = (short)(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_INT( __CurrentContext.Visuelembase.Constants2.DefaultTimeout));
                }

                ch = (short)((eog(index, GlobalContext) & 255));
                while (ch != 0)
                {
                    if (!(inFormat))
                    {
                        if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharPercent)
                        {
                            // The character after '%' decides the case: '%%' is skipped as an
                            // escape, '%t[' opens a placeholder, and anything else is passed over.
                            ch = (short)((eog((short)(index + 1), GlobalContext) & 255));
                            if (ch == 0)
                            {
                                // A '%' at the very end leaves nothing to expand, so the template
                                // is returned as it is.
                                _RETVAL = enz;
                                return _RETVAL;
                            }

                            if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharPercent)
                            {
                                index = (short)(index + 1);
                            }
                            else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerT)
                            {
                                ch = (short)((eog((short)(index + 2), GlobalContext) & 255));
                                if (ch == 0)
                                {
                                    // '%t' at the very end cannot be followed by a bracket, so the
                                    // template is returned as it is.
                                    _RETVAL = enz;
                                    return _RETVAL;
                                }

                                if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharBracketOpen)
                                {
                                    // Example: in 'Time %t[HH:mm] end', '%' is at 5 and '[' at 7.
                                    // index becomes 7 and formatStart 8, and the prefix copy takes
                                    // index - 2 = 5 characters, 'Time ', from position 0.
                                    index = (short)(index + 2);
                                    formatStart = (short)(index + 1);
                                    inFormat = true;
                                    ShortWrapper prefixLength = new ShortWrapper(outLength);
                                    gbw(enz, buffer, (short)(index - 2), 0, prefixLength, GlobalContext);
                                    outLength = prefixLength.value;
                                }
                            }
                        }
                    }
                    else
                    {
                        ch = (short)((eog(index, GlobalContext) & 255));
                        if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerD)
                        {
                            // Formatters take ShortWrapper cursors, so each local is wrapped
                            // before the call and read back after it. index ends on the last
                            // letter the formatter consumed, and outLength on the next free output
                            // slot.
                            ShortWrapper indexRef = new ShortWrapper(index);
                            ShortWrapper lengthRef = new ShortWrapper(outLength);
                            gbm(buffer, indexRef, lengthRef, GlobalContext);
                            index = indexRef.value;
                            outLength = lengthRef.value;
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerJ)
                        {
                            ShortWrapper indexRef = new ShortWrapper(index);
                            ShortWrapper lengthRef = new ShortWrapper(outLength);
                            gbd(buffer, indexRef, lengthRef, GlobalContext);
                            index = indexRef.value;
                            outLength = lengthRef.value;
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharUpperM)
                        {
                            ShortWrapper indexRef = new ShortWrapper(index);
                            ShortWrapper lengthRef = new ShortWrapper(outLength);
                            gcb(buffer, indexRef, lengthRef, GlobalContext);
                            index = indexRef.value;
                            outLength = lengthRef.value;
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerY)
                        {
                            ShortWrapper indexRef = new ShortWrapper(index);
                            ShortWrapper lengthRef = new ShortWrapper(outLength);
                            gbc(buffer, indexRef, lengthRef, GlobalContext);
                            index = indexRef.value;
                            outLength = lengthRef.value;
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerG)
                        {
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerH)
                        {
                            ShortWrapper indexRef = new ShortWrapper(index);
                            ShortWrapper lengthRef = new ShortWrapper(outLength);
                            gbo(buffer, true, indexRef, lengthRef, GlobalContext);
                            index = indexRef.value;
                            outLength = lengthRef.value;
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharUpperH)
                        {
                            ShortWrapper indexRef = new ShortWrapper(index);
                            ShortWrapper lengthRef = new ShortWrapper(outLength);
                            gbo(buffer, false, indexRef, lengthRef, GlobalContext);
                            index = indexRef.value;
                            outLength = lengthRef.value;
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerM)
                        {
                            // 'ms' selects milliseconds and 'm' alone selects minutes. After the
                            // milliseconds call index is on the 'm', so the extra increment moves
                            // it onto the 's', and the loop's own increment then moves past it.
                            nextChar = (short)((eog((short)(index + 1), GlobalContext) & 255));
                            if (nextChar ==  __CurrentContext.Visuelembase.CharCodes.CharLowerS)
                            {
                                ShortWrapper indexRef = new ShortWrapper(index);
                                ShortWrapper lengthRef = new ShortWrapper(outLength);
                                gbl(buffer, gas.Milliseconds, ch, indexRef, lengthRef, GlobalContext);
                                index = indexRef.value;
                                outLength = lengthRef.value;
                                index = (short)(index + 1);
                            }
                            else
                            {
                                ShortWrapper indexRef = new ShortWrapper(index);
                                ShortWrapper lengthRef = new ShortWrapper(outLength);
                                gbl(buffer, gas.Minute, ch, indexRef, lengthRef, GlobalContext);
                                index = indexRef.value;
                                outLength = lengthRef.value;
                            }
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerU)
                        {
                            // A 'u' without a following 's' writes nothing and is dropped; 'us'
                            // writes gav and consumes the 's' the same way as 'ms'.
                            nextChar = (short)((eog((short)(index + 1), GlobalContext) & 255));
                            if (nextChar ==  __CurrentContext.Visuelembase.CharCodes.CharLowerS)
                            {
                                ShortWrapper indexRef = new ShortWrapper(index);
                                ShortWrapper lengthRef = new ShortWrapper(outLength);
                                gbl(buffer, gav, ch, indexRef, lengthRef, GlobalContext);
                                index = indexRef.value;
                                outLength = lengthRef.value;
                                index = (short)(index + 1);
                            }
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerN)
                        {
                            // An 'n' without a following 's' writes nothing and is dropped; 'ns'
                            // writes gaw and consumes the 's'.
                            nextChar = (short)((eog((short)(index + 1), GlobalContext) & 255));
                            if (nextChar ==  __CurrentContext.Visuelembase.CharCodes.CharLowerS)
                            {
                                ShortWrapper indexRef = new ShortWrapper(index);
                                ShortWrapper lengthRef = new ShortWrapper(outLength);
                                gbl(buffer, gaw, ch, indexRef, lengthRef, GlobalContext);
                                index = indexRef.value;
                                outLength = lengthRef.value;
                                index = (short)(index + 1);
                            }
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerS)
                        {
                            ShortWrapper indexRef = new ShortWrapper(index);
                            ShortWrapper lengthRef = new ShortWrapper(outLength);
                            gbl(buffer, gas.Second, ch, indexRef, lengthRef, GlobalContext);
                            index = indexRef.value;
                            outLength = lengthRef.value;
                        }
                        else if (ch ==  __CurrentContext.Visuelembase.CharCodes.CharLowerT)
                        {
                            ShortWrapper indexRef = new ShortWrapper(index);
                            ShortWrapper lengthRef = new ShortWrapper(outLength);
                            WriteAmPm(buffer, indexRef, lengthRef, GlobalContext);
                            index = indexRef.value;
                            outLength = lengthRef.value;
                        }
                        else
                        {
                            // Every other character, including quotes and the closing bracket,
                            // goes to gbe, which is the only place done can become true.
                            ShortWrapper indexRef = new ShortWrapper(index);
                            ShortWrapper lengthRef = new ShortWrapper(outLength);
                            BoolWrapper doneRef = new BoolWrapper(done);
                            gbe(buffer, indexRef, lengthRef, doneRef, GlobalContext);
                            index = indexRef.value;
                            outLength = lengthRef.value;
                            done = doneRef.value;
                        }

                        if (done)
                        {
                            // Empty placeholder: for '%t[]', formatStart is 3 and ']' is at 3, so
                            // gbe leaves index at 4. That is not greater than 4, and the literal
                            // '%t[]' is written back instead of nothing.
                            if (!(index > formatStart + 1))
                            {
                                ShortWrapper lengthRef1 = new ShortWrapper(outLength);
                                gbp(buffer, __CurrentContext.Visuelembase.CharCodes.CharPercent, lengthRef1, GlobalContext);
                                outLength = lengthRef1.value;
                                ShortWrapper lengthRef2 = new ShortWrapper(outLength);
                                gbp(buffer, __CurrentContext.Visuelembase.CharCodes.CharLowerT, lengthRef2, GlobalContext);
                                outLength = lengthRef2.value;
                                ShortWrapper lengthRef3 = new ShortWrapper(outLength);
                                gbp(buffer, __CurrentContext.Visuelembase.CharCodes.CharBracketOpen, lengthRef3, GlobalContext);
                                outLength = lengthRef3.value;
                                ShortWrapper lengthRef4 = new ShortWrapper(outLength);
                                gbp(buffer, __CurrentContext.Visuelembase.CharCodes.CharBracketClose, lengthRef4, GlobalContext);
                                outLength = lengthRef4.value;
                            }

                            ShortWrapper restLength = new ShortWrapper(outLength);
                            // Copies the template tail that follows the bracket. Continuing the
                            // example, ']' is at 13, index is 14 and eoa is 18, so the 4
                            // characters ' end' are appended. If the tail would pass gax, gbw
                            // appends nothing and the output ends at the placeholder.
                            gbw(enz, buffer, (short)(eoa - index), index, restLength, GlobalContext);
                            outLength = restLength.value;
                            _RETVAL = buffer;
                            return _RETVAL;
                        }
                    }

                    index = (short)(index + 1);
                    ch = (short)((eog(index, GlobalContext) & 255));
                }

                // Reached when the scan hits the template end without a closing bracket or without
                // any marker. enz is returned, and anything already written to the buffer is
                // ignored.
                _RETVAL = enz;
                return _RETVAL;
            }
        }
        

        #endregion
        
        #region Actions (Internal methods) && Methods
        
        /// <summary>
        /// Copies uq characters from fim, starting at gcd, into fin starting at gce, then writes a
        /// NUL and advances gce by uq. The copy is all or nothing: either array equal to
        /// NullObject, a uq of zero or less, or a terminator that would reach gax means nothing is
        /// written. Example: with gax 20 and gce 15, a uq of 4 fills 15 to 18 and puts the NUL at
        /// 19, while a uq of 5 would need index 20 and is skipped.
        /// </summary>
        public virtual bool gbw(char[] fim, char[] fin, short uq, short gcd, ShortWrapper gce, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            bool _RETVAL = false;
            char[] source, target = null;
            short index = 0;
            if (fim ==  __CurrentContext.Visuelembase.Constants2.NullObject | fin == __CurrentContext.Visuelembase.Constants2.NullObject)
            {
                return _RETVAL;
            }
            else if (!(uq > 0))
            {
                return _RETVAL;
            }
            else if (gce.value + uq + 1 > gax)
            {
                return _RETVAL;
            }
            else
            {
                source = fim;
                target = fin;
                index = 0;
                for (; !(index > uq - 1); index++)
                {
                    target[gce.value + index]= (char)((ushort)(source[gcd + index] & 65535));
                }

                // After the loop index equals uq, so the NUL lands just after the copied block.
                // gce stops on it, and the next write overwrites the terminator.
                target[gce.value + index]= '\0';
                gce.value = (short)(gce.value + uq);
                return _RETVAL;
            }
        }
        

        /// <summary>
        /// Formats the month from a run of 'M' letters. Lengths 1 and 2 give the number, plain or
        /// padded. Lengths 3 and 4 give the short and long names through gbs, and longer runs are
        /// copied literally. For the name forms, a month outside 1 to 12 writes nothing.
        /// </summary>
        public virtual bool gcb(char[] qa, ShortWrapper mm, ShortWrapper gbg, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            bool _RETVAL = false;
            short startIndex = 0;
            short count = 1;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString text = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            short textLength = 0;
            short index = 0;
            bool matched = false;
            short savedLength = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString literal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            startIndex = mm.value;
            mm.value = (short)(mm.value + 1);
            while (eog(mm.value, GlobalContext) == __CurrentContext.Visuelembase.CharCodes.CharUpperM)
            {
                count = (short)(count + 1);
                mm.value = (short)(mm.value + 1);
            }

            mm.value = (short)(mm.value - 1);
            // Month 3 gives '3', which 'M' writes as is and 'MM' pads to '03'.
            text.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_STRING(gas.Month));
            textLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Stringutils.eba(text.value, GlobalContext));
            if (count == 1)
            {
                index = 0;
                for(; !(index > textLength - 1); index++)
                {
                    gbp(qa, (short)(text.getCharacter(index)), gbg, GlobalContext);
                }
            }
            else if (count == 2)
            {
                if (textLength == 1)
                {
                    gbp(qa, __CurrentContext.Visuelembase.CharCodes.CharDigitZero, gbg, GlobalContext);
                }

                index = 0;
                for(; !(index > textLength - 1); index++)
                {
                    gbp(qa, (short)(text.getCharacter(index)), gbg, GlobalContext);
                }
            }
            else if (count == 3)
            {
                if (gas.Month == 1)
                {
                    gbs(__GlobalContext.ShortMonthJan, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 2)
                {
                    gbs(__GlobalContext.ShortMonthFeb, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 3)
                {
                    gbs(__GlobalContext.ShortMonthMar, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 4)
                {
                    gbs(__GlobalContext.ShortMonthApr, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 5)
                {
                    // May is the only month with a second step. savedLength records where the name
                    // starts. If, after ShortMonthMay is written, the output's total length is
                    // exactly savedLength + 11, the output is copied into copy via ffh,
                    // DeleteChars is applied with savedLength + 1, and the result is compared with
                    // ShortMonthMay.
                    savedLength = gbg.value;
                    gbs(__GlobalContext.ShortMonthMay, qa, 0, gbg, GlobalContext);
                    if (11 + savedLength == PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__CurrentContext.Visuelembase.GetStringLength(qa, GlobalContext)))
                    {
                        matched = false;
                        // The size passed to ffh is (gbg.value + 1) * 2; with gbg at 12 it is 26.
                        __CurrentContext.Stringutils.ffh(copy.value, (gbg.value + 1) * 2, qa, GlobalContext);
                        __CurrentContext.Stringutils.DeleteChars(copy.value, (short)(savedLength + 1), 0, GlobalContext);
                        literal.__MOVE(__GlobalContext.ShortMonthMay);
                        if (0 == __CurrentContext.Stringutils.CompareChars(literal.value, copy.value, GlobalContext))
                        {
                            matched = true;
                        }

                        if (matched)
                        {
                            // Rewinding gbg makes gbs start at the recorded position, so
                            // MonthNameMay replaces the short name instead of following it.
                            gbg.value = savedLength;
                            gbs(__GlobalContext.MonthNameMay, qa, 0, gbg, GlobalContext);
                        }
                    }
                }
                else if (gas.Month == 6)
                {
                    gbs(__GlobalContext.ShortMonthJun, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 7)
                {
                    gbs(__GlobalContext.ShortMonthJul, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 8)
                {
                    gbs(__GlobalContext.ShortMonthAug, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 9)
                {
                    gbs(__GlobalContext.ShortMonthSep, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 10)
                {
                    gbs(__GlobalContext.ShortMonthOct, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 11)
                {
                    gbs(__GlobalContext.ShortMonthNov, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 12)
                {
                    gbs(__GlobalContext.ShortMonthDec, qa, 0, gbg, GlobalContext);
                }
                else
                {
                    ;
                }
            }
            else if (count == 4)
            {
                if (gas.Month == 1)
                {
                    gbs(__GlobalContext.LongMonthJanuary, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 2)
                {
                    gbs(__GlobalContext.LongMonthFebruary, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 3)
                {
                    gbs(__GlobalContext.LongMonthMarch, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 4)
                {
                    gbs(__GlobalContext.LongMonthApril, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 5)
                {
                    // The four-letter form of May uses MonthNameMay, the same value the
                    // three-letter branch can switch to.
                    gbs(__GlobalContext.MonthNameMay, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 6)
                {
                    gbs(__GlobalContext.LongMonthJune, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 7)
                {
                    gbs(__GlobalContext.LongMonthJuly, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 8)
                {
                    gbs(__GlobalContext.LongMonthAugust, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 9)
                {
                    gbs(__GlobalContext.LongMonthSeptember, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 10)
                {
                    gbs(__GlobalContext.LongMonthOctober, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 11)
                {
                    gbs(__GlobalContext.LongMonthNovember, qa, 0, gbg, GlobalContext);
                }
                else if (gas.Month == 12)
                {
                    gbs(__GlobalContext.LongMonthDecember, qa, 0, gbg, GlobalContext);
                }
                else
                {
                    ;
                }
            }
            else
            {
                gbw(enz, qa, count, startIndex, gbg, GlobalContext);
            }
            return _RETVAL;
        }
        
        #endregion
        
        #region Actions (Internal methods) && Methods
        public virtual void alb(IGlobalContext GlobalContext)
        {
        }
        /// <summary>
        /// Reads template character mm as a byte value. Returns 0 when enz equals NullObject or mm
        /// is past eoa, and every scanning loop in this class treats that 0 as its end marker.
        /// Characters above 255 become the low byte of eob, which is 255 after __init; all others
        /// go through WORD_TO_BYTE.
        /// </summary>
        public virtual short eog(short mm, IGlobalContext GlobalContext)
        {
            var __CurrentContext = (__GlobalContext) GlobalContext;
            short _RETVAL = 0;
            if (enz ==  __CurrentContext.Visuelembase.Constants2.NullObject)
            {
                return _RETVAL;
            }
            else if (mm > eoa)
            {
                return _RETVAL;
            }
            else
            {
                char[] text = enz;
                if (text[mm] > 255)
                {
                    _RETVAL = (short)((eob & 255));
                }
                else
                {
                    _RETVAL = (short)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(text[mm]) & 255));
                }

                return _RETVAL;
            }
        }
        
        #endregion
    }
}
