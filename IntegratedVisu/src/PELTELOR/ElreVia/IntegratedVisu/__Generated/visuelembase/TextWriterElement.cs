/*
 * Writes the date and time held in Time into a shared char buffer as text, one format code at a
 * time. GetText picks Buffer and Capacity from the global Commands state, resets Position and
 * Slots, and runs ParseFormat. OnCodeParsed sends codes 1 to 28 each to one Append* helper, and
 * characters passed to EmitChar are written as they are. Every write ends in AppendChar or
 * AppendString, which keep a 0 after the last character and drop whatever does not fit before
 * Capacity - 1. Slots and Active track whether a single date code carried an argument; in that
 * case GetText also writes a decimal duration through AppendDuration.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;


    
     
    public class TextWriterElement : DateTimeFormatElement , IBufferWriter {
        
        /// <summary>
        /// Read by every Append* helper; AppendDuration works on a deep copy of it.
        /// </summary>
        public SysTimeDate Time;
        
        /// <summary>
        /// Target array. GetText points it at one of the Commands buffers, and __MOVE shares the
        /// same array rather than copying it.
        /// </summary>
        public char[] Buffer;
        
        /// <summary>
        /// Write limit: writing stops once Position reaches Capacity - 1, which leaves the last
        /// usable index for the terminating 0.
        /// </summary>
        public short Capacity;
        
        /// <summary>
        /// Index of the next character to write; after every write the terminating 0 sits at this
        /// index.
        /// </summary>
        public short Position;
        
        /// <summary>
        /// Thirty per-code entries indexed by format code 0 to 29, each holding EmptyValue,
        /// FillValue or an argument stored by OnCodeParsed.
        /// </summary>
        public int[] Slots;
        
        /// <summary>
        /// Marks a slot that no code has touched since ClearSlots.
        /// </summary>
        public int EmptyValue;
        
        /// <summary>
        /// Marks a slot whose code came without an argument or was not a date code.
        /// </summary>
        public int FillValue;
        public TextWriterElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            Time = new SysTimeDate(GlobalContext);
            // With Capacity at 0, the checks in AppendChar and AppendString fail, so nothing is
            // written until GetText sets Buffer and Capacity.
            Capacity = 0;
            Position = 0;
            int[] __ARRAY_DIM = new int[1];
            // Thirty entries, matching the 0 to 29 loops in ClearSlots, OnCodeParsed and
            // AppendDuration.
            __ARRAY_DIM[0] = 30;
            this.Slots = __ArrayCopy.__CREATE_11(__ARRAY_DIM, GlobalContext);
            EmptyValue = 65535;
            FillValue = 65534;
        }
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            TextWriterElement temp = new TextWriterElement(GlobalContext);
            temp.__MOVE(this, GlobalContext);
            return temp;
        }
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            TextWriterElement source = ((TextWriterElement)(obj));
            Kind = source.Kind;
            Text = source.Text;
            TextLength = source.TextLength;
            Active = source.Active;
            StartIndex = source.StartIndex;
            EndIndex = source.EndIndex;
            __ArrayCopy.__MOVE(source.MonthNames, MonthNames, GlobalContext);
            __ArrayCopy.__MOVE(source.MonthAbbreviations, MonthAbbreviations, GlobalContext);
            MayThreeLetter.__MOVE(source.MayThreeLetter);
            __ArrayCopy.__MOVE(source.WeekdayAbbreviations, WeekdayAbbreviations, GlobalContext);
            __ArrayCopy.__MOVE(source.WeekdayNames, WeekdayNames, GlobalContext);
            // Time gets its own deep copy, while Buffer below is a plain array reference, so both
            // instances then write into the same char array.
            this.Time = ((SysTimeDate)(source.Time.__getDeepCopy(GlobalContext)));
            this.Buffer = source.Buffer;
            this.Capacity = source.Capacity;
            this.Position = source.Position;
            // Slots is moved into the array this instance created in __init.
            __ArrayCopy.__MOVE(source.Slots, this.Slots, GlobalContext);
            this.EmptyValue = source.EmptyValue;
            this.FillValue = source.FillValue;
        }
        public override bool Reset(bool retain, bool copy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        /// <summary>
        /// Code 12 writes Year modulo 100 without padding, 13 writes the same padded to two digits,
        /// and 14 writes the full year. For a Year of 1203 they give 3, 03 and 1203; other codes
        /// write nothing.
        /// </summary>
        public virtual void AppendYear(short code, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if ((code == 12)) {
                AppendInt(((Time.Year % 100)), GlobalContext);
            }
            else {
                if ((code == 13)) {
                    AppendPadded(((Time.Year % 100)), 2, GlobalContext);
                }
                else {
                    if ((code == 14)) {
                        AppendInt(Time.Year, GlobalContext);
                    }
                    else {
                    }
                }
            }
        }
        public virtual void AppendMonth(short code, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Code 4 takes the abbreviation from MonthAbbreviations at Month - 1, except month 5,
            // which goes through AppendBlank. Code 5 uses MonthNames for all twelve months,
            // including 5. Months outside 1 to 12 write nothing for either code.
            if ((code == 4)) {
                if (((Time.Month >= 1) 
                            && ((Time.Month <= 12) 
                            && (Time.Month != 5)))) {
                    AppendText(MonthAbbreviations[((int)((Time.Month - 1)))], GlobalContext);
                }
                else {
                    if ((Time.Month == 5)) {
                        AppendBlank(GlobalContext);
                    }
                }
            }
            else {
                if ((code == 5)) {
                    if (((Time.Month >= 1) 
                                && (Time.Month <= 12))) {
                        AppendText(MonthNames[((int)((Time.Month - 1)))], GlobalContext);
                    }
                }
                else {
                    // Codes 8 and 9 write the month number, 9 padded to two digits, so month 3
                    // gives 3 or 03.
                    if ((code == 8)) {
                        AppendInt(Time.Month, GlobalContext);
                    }
                    else {
                        if ((code == 9)) {
                            AppendPadded(Time.Month, 2, GlobalContext);
                        }
                        else {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sets all 30 slots to EmptyValue. GetText calls this before ParseFormat so that slot
        /// state from an earlier call does not carry over.
        /// </summary>
        public virtual void ClearSlots(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short i = 0;
            i = 0;
            for (; (i <= 29); i = ((short)((i + 1)))) {
                Slots[((int)(i))] = ((EmptyValue & 65535));
            }
        }
        public virtual void AppendDate(short code, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            // The code first goes through AdjustCode, and the branches below test the adjusted
            // value, not the one OnCodeParsed dispatched on.
            code = AdjustCode(code, GlobalContext);
            // Codes 17 and 18 write the hour after passing it through Visuelembase.fwn, while 15
            // and 16 write Time.Hour itself. The second code of each pair pads to two digits.
            if ((code == 17)) {
                AppendInt(__GlobalOperators.Visuelembase.fwn(Time.Hour, GlobalContext), GlobalContext);
            }
            else {
                if ((code == 18)) {
                    AppendPadded(__GlobalOperators.Visuelembase.fwn(Time.Hour, GlobalContext), 2, GlobalContext);
                }
                else {
                    if ((code == 15)) {
                        AppendInt(Time.Hour, GlobalContext);
                    }
                    else {
                        if ((code == 16)) {
                            AppendPadded(Time.Hour, 2, GlobalContext);
                        }
                        else {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Codes 6 and 7 write Day, 7 padded to two digits. Codes 10 and 11 write DayOfYear, 11
        /// padded to three, so day 45 of the year gives 045.
        /// </summary>
        public virtual void AppendTime(short code, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if ((code == 6)) {
                AppendInt(Time.Day, GlobalContext);
            }
            else {
                if ((code == 7)) {
                    AppendPadded(Time.Day, 2, GlobalContext);
                }
                else {
                    if ((code == 10)) {
                        AppendInt(Time.DayOfYear, GlobalContext);
                    }
                    else {
                        if ((code == 11)) {
                            AppendPadded(Time.DayOfYear, 3, GlobalContext);
                        }
                        else {
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Converts value with UINT_TO_STRING into a ten-character string and takes its length from
        /// Stringutils.eba, masked to 16 bits. It then appends that many characters one by one, so
        /// each one passes the AppendChar capacity check on its own.
        /// </summary>
        public virtual void AppendInt(int value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            __IecString str = new __IecString(10);
            int c = 0;
            int length = 0;
            str.__MOVE(__ConversionFunctions.UINT_TO_STRING(value));
            length = (__ConversionFunctions.DINT_TO_UINT(__GlobalOperators.Stringutils.eba(str.value, GlobalContext)) & 65535);
            c = 0;
            for (; (c <= (length - 1)); c = ((int)(((c + 1) & 65535)))) {
                AppendChar(((int)(((ushort)(str.getCharacter(((short)(c))))))), GlobalContext);
            }
        }
        public virtual void AppendDayName(short code, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            bool nul = false;
            // Integer division puts hours 0 to 11 on the A side and hours 12 and above on the P
            // side.
            nul = ((Time.Hour / 12) == 0);
            // Code 27 writes two letters, A or P followed by M; code 26 writes only the A or P.
            if ((code == 27)) {
                if (nul) {
                    AppendChar(((int)(((ushort)(__GlobalOperators.Visuelembase.CharCodes.CharUpperA)))), GlobalContext);
                }
                else {
                    AppendChar(((int)(((ushort)(__GlobalOperators.Visuelembase.CharCodes.CharUpperP)))), GlobalContext);
                }
                AppendChar(((int)(((ushort)(__GlobalOperators.Visuelembase.CharCodes.CharUpperM)))), GlobalContext);
            }
            else {
                if ((code == 26)) {
                    if (nul) {
                        AppendChar(((int)(((ushort)(__GlobalOperators.Visuelembase.CharCodes.CharUpperA)))), GlobalContext);
                    }
                    else {
                        AppendChar(((int)(((ushort)(__GlobalOperators.Visuelembase.CharCodes.CharUpperP)))), GlobalContext);
                    }
                }
                else {
                }
            }
        }
        /// <summary>
        /// Code 21 writes Time.Second and 22 pads it to two digits; other codes write nothing.
        /// </summary>
        public virtual void AppendHour(short code, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if ((code == 21)) {
                AppendInt(Time.Second, GlobalContext);
            }
            else {
                if ((code == 22)) {
                    AppendPadded(Time.Second, 2, GlobalContext);
                }
                else {
                }
            }
        }
        /// <summary>
        /// Characters handed to this override go through AppendChar and so obey the same capacity
        /// check.
        /// </summary>
        public override void EmitChar(int character, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            AppendChar(character, GlobalContext);
        }
        /// <summary>
        /// Passes this element to WriteMayLabel; AppendMonth uses this for month 5 under code 4.
        /// </summary>
        public virtual void AppendBlank(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            WriteMayLabel(this, GlobalContext);
        }
        public virtual void AppendChar(int character, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            char[] target;
            // Writes only while Position < Capacity - 1 and silently drops the character
            // otherwise. With Capacity 5, indexes 0 to 3 take characters and index 4 keeps the
            // final 0.
            if ((Position < (Capacity - 1))) {
                target = Buffer;
                target[Position] = ((char)(((ushort)((char)(((ushort)((character & 65535))))))));
                // A 0 follows each character, so the buffer stays terminated even if writing stops
                // here.
                target[Position + 1] = ((char)(((ushort)((0 & 65535)))));
                Position = ((short)(((Position + 1))));
            }
        }
        /// <summary>
        /// Codes 23, 24 and 25 write Millisecond, Microsecond and Nanosecond, each padded to three
        /// digits, so 5 becomes 005.
        /// </summary>
        public virtual void AppendMinute(short code, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if ((code == 23)) {
                AppendPadded(Time.Millisecond, 3, GlobalContext);
            }
            else {
                if ((code == 24)) {
                    AppendPadded(Time.Microsecond, 3, GlobalContext);
                }
                else {
                    if ((code == 25)) {
                        AppendPadded(Time.Nanosecond, 3, GlobalContext);
                    }
                    else {
                    }
                }
            }
        }
        public override void OnCodeParsed(short code, short argument, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short i = 0;
            bool undefined = false;
            // A date code with an argument is stored only if all 30 slots are still empty; then
            // Slots[code] gets the argument and Active turns true. If any slot is already used,
            // Active turns false and nothing is stored. code must lie in 0 to 29 to index Slots.
            if (((argument != -1) 
                        && IsDateCode(code, GlobalContext))) {
                undefined = true;
                i = 0;
                for (; (i <= 29); i = ((short)((i + 1)))) {
                    if ((Slots[((int)(i))] != EmptyValue)) {
                        undefined = false;
                        Active = false;
                        break;
                    }
                }
                if (undefined) {
                    Slots[((int)(code))] = ((__ConversionFunctions.INT_TO_WORD(argument) & 65535));
                    Active = true;
                }
            }
            else {
                // Any other call marks Slots[code] with FillValue and clears Active if a slot
                // holds a stored argument. Example: code 16 with argument 2 sets Active, and a
                // later code 20 without an argument clears it. So Active ends true only when the
                // argument-bearing date code is the only code seen since ClearSlots.
                Slots[((int)(code))] = ((FillValue & 65535));
                i = 0;
                for (; (i <= 29); i = ((short)((i + 1)))) {
                    if (((Slots[((int)(i))] != EmptyValue) 
                                && (Slots[((int)(i))] != FillValue))) {
                        Active = false;
                        break;
                    }
                }
            }
            // Each test below is a plain OR of the listed codes, and the ternaries add nothing.
            // Codes outside 1 to 28 write nothing.
            if ((!((((((code == 1) 
                            || (code == 2)) 
                            || (code == 3)) 
                            ? 1 
                            : 0) == 0)) 
                        ? true : false)) {
                AppendOffset(code, GlobalContext);
            }
            else {
                if ((!(((((((code == 4) 
                                || (code == 5)) 
                                || (code == 8)) 
                                || (code == 9)) 
                                ? 1 
                                : 0) == 0)) 
                            ? true : false)) {
                    AppendMonth(code, GlobalContext);
                }
                else {
                    if ((!(((((((code == 6) 
                                    || (code == 7)) 
                                    || (code == 10)) 
                                    || (code == 11)) 
                                    ? 1 
                                    : 0) == 0)) 
                                ? true : false)) {
                        AppendTime(code, GlobalContext);
                    }
                    else {
                        if ((!((((((code == 12) 
                                        || (code == 13)) 
                                        || (code == 14)) 
                                        ? 1 
                                        : 0) == 0)) 
                                    ? true : false)) {
                            AppendYear(code, GlobalContext);
                        }
                        else {
                            if ((!(((((((code == 15) 
                                            || (code == 16)) 
                                            || (code == 17)) 
                                            || (code == 18)) 
                                            ? 1 
                                            : 0) == 0)) 
                                        ? true : false)) {
                                AppendDate(code, GlobalContext);
                            }
                            else {
                                // Codes 19 and 20 go to AppendSecond, which writes Time.Minute;
                                // codes 21 and 22 go to AppendHour, which writes Time.Second.
                                if (((code == 19) 
                                            || (code == 20))) {
                                    AppendSecond(code, GlobalContext);
                                }
                                else {
                                    if (((code == 21) 
                                                || (code == 22))) {
                                        AppendHour(code, GlobalContext);
                                    }
                                    else {
                                        if ((!((((((code == 23) 
                                                        || (code == 24)) 
                                                        || (code == 25)) 
                                                        ? 1 
                                                        : 0) == 0)) 
                                                    ? true : false)) {
                                            AppendMinute(code, GlobalContext);
                                        }
                                        else {
                                            if (((code == 26) 
                                                        || (code == 27))) {
                                                AppendDayName(code, GlobalContext);
                                            }
                                            else {
                                                // Code 28 writes the UTC offset.
                                                if ((code == 28)) {
                                                    AppendTimeOfDay(code, GlobalContext);
                                                }
                                                else {
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Forwards text to AppendString, so the text is written whole or not at all.
        /// </summary>
        public virtual void Render(char[] text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            AppendString(text, GlobalContext);
        }
        /// <summary>
        /// Pads on the left with the CharCodes.CharDigitZero character up to width. Values already as wide as width
        /// or wider are written in full. Example: value 7 with width 2 gives one pad character and
        /// then "7".
        /// </summary>
        public virtual void AppendPadded(int value, int width, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            __IecString str = new __IecString(10);
            int c = 0;
            int length = 0;
            str.__MOVE(__ConversionFunctions.UINT_TO_STRING(value));
            length = (__ConversionFunctions.DINT_TO_UINT(__GlobalOperators.Stringutils.eba(str.value, GlobalContext)) & 65535);
            if ((length < width)) {
                c = 0;
                for (; ((c & 65535) 
                            <= (((int)((width - length)) & 65535) - 1)); c = ((int)(((c + 1) & 65535)))) {
                    AppendChar(((int)(((ushort)(__GlobalOperators.Visuelembase.CharCodes.CharDigitZero)))), GlobalContext);
                }
            }
            c = 0;
            for (; (c <= (length - 1)); c = ((int)(((c + 1) & 65535)))) {
                AppendChar(((int)(((ushort)(str.getCharacter(((short)(c))))))), GlobalContext);
            }
        }
        /// <summary>
        /// Copies text only if all of it plus the terminator fits, and otherwise writes nothing.
        /// With Capacity 10 and Position 4, a five-character text needs 4 + 5 &lt; 9 and is
        /// dropped, although five AppendChar calls would fit it at indexes 4 to 8.
        /// </summary>
        public virtual void AppendString(char[] text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            short length = 0;
            char[] ps, pd;
            short i = 0;
            // The length comes from Visuelembase.GetStringLength, not from the array size.
            length = __ConversionFunctions.DINT_TO_INT(__GlobalOperators.Visuelembase.GetStringLength(text, GlobalContext));
            if (((Position + length) 
                        < (Capacity - 1))) {
                ps = text;
                pd = Buffer;
                i = 0;
                for (; (i <= (length - 1)); i = ((short)((i + 1)))) {
                    pd[(Position + i)] = ((char)(((ushort)(((char)(((ushort)((ps[((int)(i))] & 65535)))))))));
                }
                // After the loop i equals length, so the 0 lands right after the copied text.
                pd[(Position + i)] = ((char)(((ushort)((0 & 65535)))));
                Position = ((short)(((Position + length))));
            }
        }
        public virtual void AppendSecond(short code, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if ((code == 19)) {
                AppendInt(Time.Minute, GlobalContext);
            }
            else {
                if ((code == 20)) {
                    AppendPadded(Time.Minute, 2, GlobalContext);
                }
                else {
                }
            }
        }
        /// <summary>
        /// Writes one duration as a decimal number. It takes the code of the first slot that holds
        /// a stored argument and uses that argument as the count of decimals. If no such slot is
        /// found, i ends at 30.
        /// </summary>
        public virtual void AppendDuration(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            short i = 0;
            SysTimeDate temp = new SysTimeDate(GlobalContext);
            ElementLayout layout = new ElementLayout(GlobalContext);
            double timeValue = 0f;
            __IecString str1 = new __IecString();
            __IecString str2 = new __IecString();
            short j = 0;
            short idx = 0;
            short nks = 0;
            double timeValue1 = 0f;
            double timeValue2 = 0f;
            double maxValue = 0f;
            // the numeric format has a value ? if so, find it.
            i = 0;
            for (; (i <= 29); i = ((short)((i + 1)))) {
                if (((Slots[((int)(i))] != EmptyValue) 
                            && (Slots[((int)(i))] != FillValue))) {
                    nks = __ConversionFunctions.WORD_TO_INT(Slots[((int)(i))]);
                    break;
                }
            }
            // Time is deep-copied and passed with layout to Visuelembase.fwq; layout.Duration is
            // read and anything written only when that call returns true.
            if (IsDateCode(i, GlobalContext)) {
                temp = ((SysTimeDate)(Time.__getDeepCopy(GlobalContext)));
                if (__GlobalOperators.Visuelembase.fwq(__GlobalOperators.Visuelembase.VariableNames.ScalarCodeThirtyTwo, temp, layout, GlobalContext)) {
                    // layout.Duration becomes nanoseconds as LREAL and is divided by nanoseconds
                    // per unit: 3.6E12 for hour codes, 6E10 for minute codes and 1E9 for second
                    // codes, then 1E6, 1000 and 1 for codes 23, 24 and 25. Any other code leaves
                    // timeValue at 0.
                    if (((i == 15) 
                                || ((i == 16) 
                                || ((i == 17) 
                                || (i == 18))))) {
                        timeValue = ((__ConversionFunctions.LTIME_TO_LREAL(layout.Duration) 
                                    / 3.6E12));
                    }
                    else {
                        if (((i == 19) 
                                    || (i == 20))) {
                            // minutes
                            timeValue = ((__ConversionFunctions.LTIME_TO_LREAL(layout.Duration) 
                                        / 6E10));
                        }
                        else {
                            if (((i == 21) 
                                        || (i == 22))) {
                                // seconds
                                timeValue = ((__ConversionFunctions.LTIME_TO_LREAL(layout.Duration) 
                                            / 1E9));
                            }
                            else {
                                if ((i == 23)) {
                                    // Millisekunden
                                    timeValue = ((__ConversionFunctions.LTIME_TO_LREAL(layout.Duration) 
                                                / 1E6));
                                }
                                else {
                                    if ((i == 24)) {
                                        // microseconds
                                        timeValue = ((__ConversionFunctions.LTIME_TO_LREAL(layout.Duration) 
                                                    / 1000));
                                    }
                                    else {
                                        if ((i == 25)) {
                                            // nanoseconds
                                            timeValue = __ConversionFunctions.LTIME_TO_LREAL(layout.Duration);
                                        }
                                        else {
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // timeValue1 holds the whole-number part as returned by LREAL_TO_LINT, and
                    // str1 holds its digits.
                    timeValue1 = __ConversionFunctions.LREAL_TO_LINT(timeValue);
                    str1.__MOVE(__ConversionFunctions.LINT_TO_STRING(__ConversionFunctions.LREAL_TO_LINT(timeValue1)));
                    // post decimal point value (analog to STRING(#__._) operator)
                    if ((nks > 0)) {
                        // maxValue becomes 10 to the power nks, for example 100 for two decimals.
                        maxValue = 1;
                        idx = 1;
                        for (; (idx <= nks); idx = ((short)((idx + 1)))) {
                            maxValue = (maxValue * 10);
                        }
                        timeValue2 = (timeValue - timeValue1);
                        timeValue2 = (timeValue2 * maxValue);
                        timeValue2 = (timeValue2 + 0.1);
                        timeValue2 = __ConversionFunctions.LREAL_TO_LINT(timeValue2);
                        // Adding maxValue keeps leading zeros. A fraction of 0.05 with two
                        // decimals gives 5, then 105, and the leading 1 is skipped when copying.
                        // For 1.25 the steps give 25, then 125, and finally the digits 25.
                        timeValue2 = (timeValue2 + maxValue);
                        str2.__MOVE(__ConversionFunctions.LINT_TO_STRING(__ConversionFunctions.LREAL_TO_LINT(timeValue2)));
                        // build complete time value string
                        j = __IecString.__LEN(str1);
                        // The dot is written at the end of str1, and each fraction digit is
                        // followed by a fresh terminator, so 1 and 125 become 1.25.
                        str1.setCharacter(j, __GlobalOperators.Visuelembase.CharCodes.CharDot);
                        j = ((short)((j + 1)));
                        idx = 1;
                        for (; (idx <= nks); idx = ((short)((idx + 1)))) {
                            // Index 0 of str2 is the 1 contributed by maxValue, so copying starts
                            // at index 1.
                            str1.setCharacter(j, str2.getCharacter(idx));
                            str1.setCharacter(((short)(((j + 1)))), 0);
                            j = ((short)(((j + 1))));
                        }
                    }
                    // copy to string buffer
                    idx = 0;
                    // The finished text goes through AppendChar one character at a time and is cut
                    // off at the capacity limit like any other write.
                    for (; (idx <= (__IecString.__LEN(str1) - 1)); idx = ((short)((idx + 1)))) {
                        AppendChar(((int)(((ushort)(str1.getCharacter(idx))))), GlobalContext);
                    }
                }
            }
        }
        /// <summary>
        /// Codes 1 and 2 write WeekdayAbbreviations or WeekdayNames at index DayOfWeek when it lies
        /// in 0 to 7. Code 3 writes DayOfWeek as a number.
        /// </summary>
        public virtual void AppendOffset(short code, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if ((code == 1)) {
                if (((Time.DayOfWeek >= 0) 
                            && (Time.DayOfWeek <= 7))) {
                    AppendText(WeekdayAbbreviations[((int)(Time.DayOfWeek))], GlobalContext);
                }
            }
            else {
                if ((code == 2)) {
                    if (((Time.DayOfWeek >= 0) 
                                && (Time.DayOfWeek <= 7))) {
                        AppendText(WeekdayNames[((int)(Time.DayOfWeek))], GlobalContext);
                    }
                }
                else {
                    if ((code == 3)) {
                        AppendInt(Time.DayOfWeek, GlobalContext);
                    }
                    else {
                    }
                }
            }
        }
        /// <summary>
        /// Writes Z when UtcOffset is 0. Otherwise it writes a sign and then the absolute offset
        /// split into hours and minutes, two digits each, so an offset of -330 gives -05:30.
        /// </summary>
        public virtual void AppendTimeOfDay(short code, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            int minutes = 0;
            if ((code == 28)) {
                if ((Time.UtcOffset == 0)) {
                    AppendChar(((int)(((ushort)(__GlobalOperators.Visuelembase.CharCodes.CharUpperZ)))), GlobalContext);
                }
                else {
                    if ((Time.UtcOffset > 0)) {
                        AppendChar(((int)(((ushort)(__GlobalOperators.Visuelembase.CharCodes.CharPlus)))), GlobalContext);
                    }
                    else {
                        AppendChar(((int)(((ushort)(__GlobalOperators.Visuelembase.CharCodes.CharMinus)))), GlobalContext);
                    }
                    minutes = System.Math.Abs(Time.UtcOffset);
                    AppendPadded(__ConversionFunctions.DINT_TO_UINT((minutes / 60)), 2, GlobalContext);
                    minutes = (minutes % 60);
                    AppendChar(((int)(((ushort)(__GlobalOperators.Visuelembase.CharCodes.CharColon)))), GlobalContext);
                    AppendPadded(__ConversionFunctions.DINT_TO_UINT(minutes), 2, GlobalContext);
                }
            }
            else {
            }
        }
        public override void OnReady(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        /// <summary>
        /// Fills the chosen buffer and returns that same array, not a copy.
        /// </summary>
        public virtual char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            char[] result = null;
            short i = 0;
            int character = 0;
            bool hasRange = false;
            // Uses Commands.StackBuffer, with Commands.CurrentIndex as capacity, when it differs
            // from Constants2.NullObject. Otherwise it uses Commands.SourceBuffer, with
            // Constants2.DefaultTimeout as capacity.
            if ((__GlobalOperators.Visuelembase.Commands.StackBuffer != __GlobalOperators.Visuelembase.Constants2.NullObject)) {
                this.Buffer = __GlobalOperators.Visuelembase.Commands.StackBuffer;
                this.Capacity = __GlobalOperators.Visuelembase.Commands.CurrentIndex;
            }
            else {
                this.Buffer = __GlobalOperators.Visuelembase.Commands.SourceBuffer;
                this.Capacity = __ConversionFunctions.WORD_TO_INT(__GlobalOperators.Visuelembase.Constants2.DefaultTimeout);
            }
            Position = 0;
            // Slots must be cleared before ParseFormat so that OnCodeParsed starts from all-empty
            // slots.
            ClearSlots(GlobalContext);
            Position = 0;
            ParseFormat(GlobalContext);
            // A range exists only when both StartIndex and EndIndex differ from -1.
            hasRange = (((StartIndex != -1) 
                        && (EndIndex != -1)) 
                        ? true : false);
            if (Active) {
                // Writes a 0 at Position and moves past it before the duration is added.
                AppendChar(0, GlobalContext);
                if (hasRange) {
                    // With a range, writing restarts at StartIndex, so the duration overwrites
                    // what was there.
                    Position = StartIndex;
                }
                AppendDuration(GlobalContext);
                if (hasRange) {
                    // Characters read through GetCharAt from EndIndex onward are appended until a
                    // 0 is read, so the text after the range follows the duration.
                    i = EndIndex;
                    character = (GetCharAt(i, GlobalContext) & 65535);
                    for (; (((ushort)(character)) 
                                != 0); ) {
                        AppendChar(character, GlobalContext);
                        i = ((short)(((i + 1))));
                        character = (GetCharAt(i, GlobalContext) & 65535);
                    }
                }
            }
            result = this.Buffer;
            return result;
        }
        /// <summary>
        /// Passes a copy of text made by __getDeepCopy, together with this element, to
        /// GetLanguageText.
        /// </summary>
        public virtual void AppendText(__IecString text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            text = ((__IecString)(text.__getDeepCopy()));
            this.GetLanguageText(text, this, GlobalContext);
        }
    }
}
