/*
 * Parses typed text against a date and time format and writes the result into an element value.
 * TryParse resets the shared state (HasError, TextPosition, Slots and the day limits) and then
 * runs ParseFormat. The EmitChar and OnCodeParsed overrides consume literal characters and field
 * codes from TextBuffer at TextPosition, and each field value is kept in Slots under its code,
 * with EmptyMarker meaning not typed. Once all input is consumed, ValidateAllFields checks that
 * fields typed more than once agree, BuildValue picks one value per date part, and StoreValue
 * merges those parts into the element's current value according to valueType. Failures only set
 * HasError, which TryParse tests between steps.
 */
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    /// <summary>
    /// Readers share parse state through public fields. TextPosition only moves forward as
    /// characters are consumed, except where ReadNumberField steps back over a non-digit. HasError
    /// stays set until TryParse or __init clears it.
    /// </summary>
    public class TimeInputParser : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeFormatElement {
        
        /// <summary>
        /// Input characters. TryParse assigns the caller's array here by reference rather than
        /// copying it.
        /// </summary>
        public char[] TextBuffer;
        
        /// <summary>
        /// Index of the next unread character in TextBuffer. Readers advance it, and after
        /// ParseFormat TryParse requires it to equal TextLength, so unread trailing input fails the
        /// parse.
        /// </summary>
        public short TextPosition;
        
        /// <summary>
        /// Character count of TextBuffer as returned by GetStringLength. ReadText, ReadCurrentChar
        /// and TryMatchText are bounded by it.
        /// </summary>
        public int TextLength;
        
        /// <summary>
        /// Value read for each field code, indexed by the code itself. EmptyMarker marks a code
        /// that was not seen in the input.
        /// </summary>
        public int[] Slots;
        
        /// <summary>
        /// Upper bound for the day field (codes 6 and 7), set by SetRange from valueType before
        /// parsing. A value of 100 or more also widens the day read to five digits.
        /// </summary>
        public int MaxLimit;
        
        /// <summary>
        /// Lower bound for the day field, which SetRange sets to 0 or 1.
        /// </summary>
        public int MinLimit;
        
        /// <summary>
        /// Failure flag, set only through MarkInvalid. OnCodeParsed and EmitChar return at once
        /// when it is set.
        /// </summary>
        public bool HasError;
        
        /// <summary>
        /// Holds 65535 after __init and means a field was not typed. ReadNumberField rejects
        /// numbers above 65534, so a parsed number cannot be mistaken for it.
        /// </summary>
        public int EmptyMarker;
        
        /// <summary>
        /// AmMarker and PmMarker are the values that ReadAmPmMarker stores for an AM or PM marker,
        /// 0 and 1 after __init. ReadHour12Field compares slot values against them.
        /// </summary>
        public int AmMarker;
        
        public int PmMarker;
        
        public TimeInputParser(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __FBContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // Reset runs __init, so a new instance starts with Slots allocated and the markers
            // set. TryParse fills Slots with EmptyMarker through ClearSlots before any field is
            // read.
            this.Reset(false, false, GlobalContext);
        }
        
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Base state is initialised first and this class's fields after it. HasError is
            // cleared here as well as in TryParse.
            base.__init(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __FBContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.TextPosition = ((short)(0));
            this.TextLength = ((int)(0));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeInputParser tmpObj = this;
            // One slot per field type code from 0 to 28, so OnCodeParsed can index Slots by code
            // directly.
            int[] slotRange = new int[] {
                    29};
            tmpObj.Slots = ((int[])(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_11(slotRange, GlobalContext)));
            this.MaxLimit = ((int)(0));
            this.MinLimit = ((int)(0));
            this.HasError = false;
            this.EmptyMarker = ((int)(65535));
            this.AmMarker = ((int)(0));
            this.PmMarker = ((int)(1));
        }
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __FBContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The new instance's constructor runs __init, and __MOVE then overwrites its state
            // with this one's.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeInputParser __tmp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeInputParser(GlobalContext);
            __tmp.__MOVE(this, GlobalContext);
            return __tmp;
        }
        
        /// <summary>
        /// Copies every field of obj into this instance, including the inherited index and month
        /// and weekday tables. TextBuffer is a plain reference assignment, so both instances read
        /// the same char array afterwards. Slots and the name tables are handed to
        /// __ArrayCopy.__MOVE together with this instance's arrays.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            TimeInputParser p = ((TimeInputParser)(obj));
            this.TextBuffer = p.TextBuffer;
            this.TextPosition = p.TextPosition;
            this.TextLength = p.TextLength;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(p.Slots, Slots, GlobalContext);
            this.MaxLimit = p.MaxLimit;
            this.MinLimit = p.MinLimit;
            this.HasError = p.HasError;
            this.EmptyMarker = p.EmptyMarker;
            this.AmMarker = p.AmMarker;
            this.PmMarker = p.PmMarker;
            this.StartIndex = p.StartIndex;
            this.EndIndex = p.EndIndex;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(p.MonthNames, MonthNames, GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(p.MonthAbbreviations, MonthAbbreviations, GlobalContext);
            this.MayThreeLetter.__MOVE(p.MayThreeLetter);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(p.WeekdayAbbreviations, WeekdayAbbreviations, GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(p.WeekdayNames, WeekdayNames, GlobalContext);
        }
        
        /// <summary>
        /// Ignores both flags, reinitialises everything through __init and returns false in every
        /// case.
        /// </summary>
        public override bool Reset(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Widens a two-digit year around the year held in Commands.Port2. A two-digit year above
        /// Port2's last two digits falls in the previous century; otherwise it falls in Port2's
        /// century. If Port2 is 2024, 30 gives 2000 + 30 - 100 = 1930 and 24 gives 2024. The result
        /// is masked to 16 bits.
        /// </summary>
        public virtual int WrapAroundCurrent(int twoDigitYear, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __FBContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            int result = 0;
            if ((twoDigitYear > (__FBContext.Visuelembase.Commands.Port2 % 100))) {
                result = ((int)((((twoDigitYear + ((__FBContext.Visuelembase.Commands.Port2 / 100) * 100)) - 100) & 65535)));
            }
            else {
                result = ((int)(((twoDigitYear + ((__FBContext.Visuelembase.Commands.Port2 / 100) * 100))
                            & 65535)));
            }
            return result;
        }
        
        /// <summary>
        /// Fetches textId's text for the current language into a fresh LanguageTextBuffer through
        /// GetLanguageText, then compares it with the input at TextPosition through TryMatchText.
        /// TextPosition is not moved; matchLength receives the text's length so that the caller can
        /// advance by it.
        /// </summary>
        public virtual bool TryMatchLanguageText(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString textId, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper matchLength, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            textId = textId.__getDeepCopy();
            bool result = false;
            LanguageTextBuffer textBuffer = new LanguageTextBuffer(GlobalContext);
            this.GetLanguageText(textId, textBuffer, GlobalContext);
            result = this.TryMatchText(textBuffer.hvc(GlobalContext), matchLength, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Merges the parsed fields into target, then, for valueType 7, bounds the merged result
        /// field by field. Once Day is 49 or more, Hour may not pass 17. At Hour 17, Minute may not pass
        /// 2; at Minute 2, Second may not pass 47; at Second 47, Millisecond may not pass 295. A lower field is
        /// checked only when the field above sits exactly at its limit. For example, 49/17/2/48
        /// fails and 49/17/1/59 passes.
        /// </summary>
        public virtual void ApplyLimits(short valueType, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate speichern = source;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate bestimmen = target;
            // CopyDefinedFields merges Millisecond, Second, Minute and Hour, and Day is merged
            // just below, so every parsed part reaches target before the bounds are checked.
            this.CopyDefinedFields(speichern, bestimmen, GlobalContext);
            if ((source.Day != EmptyMarker)) {
                target.Day = ((int)((source.Day & 65535L)));
            }
            // The bounds run only for valueType 7 and test target after the merge. A part that was
            // not typed keeps target's value and is still checked: Day 50 typed with Hour untyped
            // and target Hour 18 fails.
            if ((valueType == 7)) {
                if (!((target.Day < 49))) {
                    if ((target.Hour > 17)) {
                        this.MarkInvalid(GlobalContext);
                    }
                    else {
                        if ((target.Hour == 17)) {
                            if ((target.Minute > 2)) {
                                this.MarkInvalid(GlobalContext);
                            }
                            else {
                                if ((target.Minute == 2)) {
                                    if ((target.Second > 47)) {
                                        this.MarkInvalid(GlobalContext);
                                    }
                                    else {
                                        if ((target.Second == 47)) {
                                            if ((target.Millisecond > 295)) {
                                                this.MarkInvalid(GlobalContext);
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
        /// Works like TryMatchLanguageText, but the expected text comes from WriteMayLabel instead
        /// of a text id. ReadDateField uses it as the only way to match month 5 in the abbreviated
        /// form.
        /// </summary>
        public virtual bool TryMatchCurrent(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper matchLength, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            LanguageTextBuffer textBuffer = new LanguageTextBuffer(GlobalContext);
            this.WriteMayLabel(textBuffer, GlobalContext);
            result = this.TryMatchText(textBuffer.hvc(GlobalContext), matchLength, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Copies only the time-of-day parts that were typed; a part equal to EmptyMarker keeps
        /// target's value. For example, source Hour 9 with Minute empty, merged into target 14:30,
        /// gives Hour 9 and Minute 30. Day, Month, Year, Microsecond and Nanosecond are not touched
        /// here.
        /// </summary>
        public virtual void CopyDefinedFields(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if ((source.Millisecond != EmptyMarker)) {
                target.Millisecond = ((int)((source.Millisecond & 65535L)));
            }
            if ((source.Second != EmptyMarker)) {
                target.Second = ((int)((source.Second & 65535L)));
            }
            if ((source.Minute != EmptyMarker)) {
                target.Minute = ((int)((source.Minute & 65535L)));
            }
            if ((source.Hour != EmptyMarker)) {
                target.Hour = ((int)((source.Hour & 65535L)));
            }
        }
        
        /// <summary>
        /// Consumes count characters from TextPosition into a new IecString. If fewer than count
        /// characters remain, or count exceeds 81, it marks the input invalid and returns the
        /// string unfilled without moving TextPosition. Each character goes through WORD_TO_BYTE,
        /// so only its low byte is kept.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString ReadText(short count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            short Zug = ((short)(0));
            if ((((TextPosition + count) > TextLength) 
                        || (count > PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UINT_TO_INT(81))))
             {
                this.MarkInvalid(GlobalContext);
                return result;
            }
            Zug = ((short)(0));
            for (; (Zug <= (count - 1)); Zug++) {
                result.setCharacter(Zug, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(this.ReadCurrentChar(GlobalContext)));
                this.TextPosition++;
            }
            // After the loop Zug equals count, so the 0 terminator lands right after the last
            // character.
            result.setCharacter(Zug, 0);
            return result;
        }
        
        /// <summary>
        /// Converts the 12-hour field (slot 17, else slot 18) to 24-hour form using the AM/PM slot
        /// (27, else 26). AM turns 12 into 0, and PM adds 12 to 1 through 11, keeps 12 and rejects
        /// 0. For example, 7 with PM gives 19 and 12 with AM gives 0. Without a marker the hour is
        /// returned unchanged, and with no 12-hour field the result is EmptyMarker.
        /// </summary>
        public virtual int ReadHour12Field(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int hour = 0;
            int marker = 0;
            hour = this.FirstDefinedPair(17, 18, GlobalContext);
            if ((hour != EmptyMarker)) {
                marker = this.FirstDefinedPair(27, 26, GlobalContext);
                if ((marker == AmMarker)) {
                    if ((hour == 12)) {
                        hour = 0;
                    }
                }
                else {
                    if ((marker == PmMarker)) {
                        if ((hour == 0)) {
                            this.MarkInvalid(GlobalContext);
                        }
                        else {
                            if ((hour != 12)) {
                                hour = ((int)((((hour + 12L)) 
                                            & 65535)));
                            }
                        }
                    }
                }
            }
            return hour;
        }
        
        /// <summary>
        /// Code 21 reads up to two digits leniently. Code 22 reads through ReadDigitsStrict and
        /// must use exactly two characters. Both must give 0 to 59. Any other code marks the input
        /// invalid and returns 0, which still passes the range check.
        /// </summary>
        public virtual int ReadMinutesField(short fieldType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int result = 0;
            if ((fieldType == 21)) {
                result = ((int)((this.ReadDigits(2, GlobalContext) & 65535)));
            }
            else {
                if ((fieldType == 22)) {
                    result = ((int)((this.ReadDigitsStrict(2, true, GlobalContext) & 65535)));
                }
                else {
                    this.MarkInvalid(GlobalContext);
                }
            }
            this.CheckRange(result, 0, 59, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// StoreValue uses this for valueType ScalarCodeThirtyTwo. Because that code is passed on
        /// to ApplyLimits, the Day-based bounds there apply only if it equals 7; the merge of Day
        /// and the time parts always happens.
        /// </summary>
        public virtual void ApplyDeferredLimits(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __FBContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate speichern = source;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate bestimmen = target;
            this.ApplyLimits(__FBContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo, speichern, bestimmen, GlobalContext);
            // Beyond what ApplyLimits merges, Nanosecond and Microsecond are also copied when they were parsed.
            if ((source.Nanosecond != EmptyMarker)) {
                target.Nanosecond = ((int)((source.Nanosecond & 65535L)));
            }
            if ((source.Microsecond != EmptyMarker)) {
                target.Microsecond = ((int)((source.Microsecond & 65535L)));
            }
        }
        
        /// <summary>
        /// Lenient numeric read, with no leading-zero skipping and no fixed width, so it may stop
        /// early at a non-digit.
        /// </summary>
        public virtual int ReadDigits(short digitCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int result = 0;
            result = ((int)((this.ReadNumberField(digitCount, false, false, GlobalContext) & 65535)));
            return result;
        }
        
        /// <summary>
        /// Handles valueType 20. The date parts are merged and bounded first through ValidateYear,
        /// and the time parts are then merged by CopyDefinedFields with no bounds check.
        /// </summary>
        public virtual void CopyWithLimits(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate speichern = source;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate bestimmen = target;
            this.ValidateYear(speichern, bestimmen, GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate timeSource = source;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate timeTarget = target;
            this.CopyDefinedFields(timeSource, timeTarget, GlobalContext);
        }
        
        /// <summary>
        /// current is passed to jdg together with value and valueType. parsedParams is then merged
        /// into current by the rule for valueType, and the result goes to fwq.
        /// </summary>
        public virtual void StoreValue(short valueType, ElementLayout value, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate parsedParams, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __FBContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate current = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate speichern2 = current;
            __FBContext.Visuelembase.jdg(value, valueType, speichern2, GlobalContext);
            // Each branch merges a different subset of parts. Type 7 merges Day and time under the
            // Day-based bounds. ScalarCodeThirtyTwo adds Microsecond and Nanosecond. Type 20
            // merges date and time under the year bounds, 19 merges time only, and 18 merges date
            // only under the year bounds. None of the branches merges DayOfYear or DayOfWeek from
            // BuildValue.
            if ((valueType == 7)) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate source1 = parsedParams;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate target1 = current;
                this.ApplyLimits(valueType, source1, target1, GlobalContext);
            }
            else {
                if ((valueType == __FBContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo)) {
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate source2 = parsedParams;
                    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate target2 = current;
                    this.ApplyDeferredLimits(source2, target2, GlobalContext);
                }
                else {
                    if ((valueType == 20)) {
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate source3 = parsedParams;
                        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate target3 = current;
                        this.CopyWithLimits(source3, target3, GlobalContext);
                    }
                    else {
                        if ((valueType == 19)) {
                            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate source4 = parsedParams;
                            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate target4 = current;
                            this.CopyDefinedFields(source4, target4, GlobalContext);
                        }
                        else {
                            if ((valueType == 18)) {
                                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate source5 = parsedParams;
                                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate target5 = current;
                                this.ValidateYear(source5, target5, GlobalContext);
                            }
                            else {
                                // An unknown valueType marks the input invalid. fwq below still
                                // runs, on current without any merge.
                                this.MarkInvalid(GlobalContext);
                            }
                        }
                    }
                }
            }
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate mergedParams = current;
            ElementLayout targetValue = value;
            // A false return from fwq also fails the parse. TryParse reports success only if
            // HasError is still clear after this call.
            bool stored = __FBContext.Visuelembase.fwq(valueType, mergedParams, targetValue, GlobalContext);
            if ((stored == false)) {
                this.MarkInvalid(GlobalContext);
            }
        }
        
        /// <summary>
        /// Merges Day, Month and Year, then bounds the merged result. Year must lie from 1970 to 2106;
        /// at 2106, Month may be at most 2; at 2106 with Month 2, Day may be at most 7. For example,
        /// 2106/2/7 passes, while 2106/2/8 and 2106/3/1 fail. A year that was not typed is still
        /// checked, using the value already in target.
        /// </summary>
        public virtual void ValidateYear(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate source, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if ((source.Day != EmptyMarker)) {
                target.Day = ((int)((source.Day & 65535L)));
            }
            if ((source.Month != EmptyMarker)) {
                target.Month = ((int)((source.Month & 65535L)));
            }
            if ((source.Year != EmptyMarker)) {
                target.Year = ((int)((source.Year & 65535L)));
            }
            // The checks read target after the merge, so a part that was not typed is judged by
            // the value already in target. For example, typing only Year 2106 while target's Month
            // is 5 fails.
            if ((target.Year < 1970)) {
                this.MarkInvalid(GlobalContext);
            }
            else {
                if ((target.Year > 2106)) {
                    this.MarkInvalid(GlobalContext);
                }
                else {
                    if ((target.Year == 2106)) {
                        if ((target.Month > 2)) {
                            this.MarkInvalid(GlobalContext);
                        }
                        else {
                            if ((target.Month == 2)) {
                                if ((target.Day > 7)) {
                                    this.MarkInvalid(GlobalContext);
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// valueType 7 allows 0 to 49, ScalarCodeThirtyTwo allows 0 to 65534, and every other type allows 1 to
        /// 31. The ScalarCodeThirtyTwo limit stays one below EmptyMarker.
        /// </summary>
        public virtual int SetRange(short valueType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __FBContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            int result = 0;
            if ((valueType == 7)) {
                this.MinLimit = ((int)(0));
                this.MaxLimit = ((int)(49));
            }
            else {
                if ((valueType == __FBContext.Visuelembase.VariableNames.ScalarCodeThirtyTwo)) {
                    this.MinLimit = ((int)(0));
                    this.MaxLimit = ((int)(65534));
                }
                else {
                    this.MinLimit = ((int)(1));
                    this.MaxLimit = ((int)(31));
                }
            }
            // The result is always 0, and TryParse ignores it; the effect of the call is the two
            // limits.
            return result;
        }
        
        /// <summary>
        /// Does nothing in this class.
        /// </summary>
        public override void OnReady(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Matches one literal character of the format against the input. A mismatch marks the
        /// input invalid, and TextPosition advances by one whether or not the character matched.
        /// Nothing happens once HasError is set.
        /// </summary>
        public override void EmitChar(int expectedChar, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if (this.HasError) {
                return;
            }
            if ((expectedChar != this.ReadCurrentChar(GlobalContext))) {
                this.MarkInvalid(GlobalContext);
            }
            this.TextPosition++;
        }
        
        /// <summary>
        /// Inclusive on both ends: with min 1 and max 12, 1 and 12 pass while 0 and 13 fail. It
        /// only sets HasError, and the caller still returns the out-of-range number.
        /// </summary>
        public virtual void CheckRange(int number, int min, int max, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            if (((number < min) 
                        || (number > max))) {
                this.MarkInvalid(GlobalContext);
            }
        }
        
        /// <summary>
        /// Returns true only when ParseFormat succeeds, every input character is consumed, the
        /// fields agree and the value is stored without error. A null text returns false before any
        /// state is reset, so HasError and TextPosition keep their values from the previous call.
        /// </summary>
        public virtual bool TryParse(char[] text, short valueType, ElementLayout value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __FBContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate parsed = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate parsedResult = parsed;
            if ((text == __FBContext.Visuelembase.Constants2.NullObject)) {
                return result;
            }
            // State left by an earlier call is reset here. Slots must be emptied before reading,
            // because OnCodeParsed rejects a field whose slot already holds a different value.
            this.HasError = false;
            this.TextPosition = ((short)(0));
            this.TextBuffer = ((char[])(text));
            // TextLength is measured on the new buffer before any reader runs, because
            // ReadCurrentChar, ReadText and TryMatchText bound their reads by it.
            this.TextLength = ((int)(__FBContext.Visuelembase.GetStringLength(this.TextBuffer, GlobalContext)));
            this.ClearSlots(GlobalContext);
            // SetRange has to run before ParseFormat because ReadDayField takes its digit count
            // and bounds from MaxLimit and MinLimit.
            this.SetRange(valueType, GlobalContext);
            if ((this.ParseFormat(GlobalContext) == false)) {
                return result;
            }
            // Unread trailing input fails the parse: one extra character after the last field
            // leaves TextPosition one below TextLength.
            if ((this.TextPosition != this.TextLength)) {
                return result;
            }
            if (this.HasError) {
                return result;
            }
            // Consistency is checked only after every field has been read, so a part typed twice
            // is compared across its alternative codes as well as within one code.
            this.ValidateAllFields(GlobalContext);
            if (this.HasError) {
                return result;
            }
            // parsedResult now refers to the SysTimeDate created by BuildValue; the one made at
            // the start is not used further.
            parsedResult = this.BuildValue(GlobalContext);
            if (this.HasError) {
                return result;
            }
            ElementLayout valueArg = value;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate paramsArg = parsedResult;
            this.StoreValue(valueType, valueArg, paramsArg, GlobalContext);
            result = (this.HasError == false);
            return result;
        }
        
        /// <summary>
        /// Reads the character at TextPosition through GetWordAt, bounded by TextLength and masked
        /// to 16 bits. TextPosition is not advanced.
        /// </summary>
        public virtual int ReadCurrentChar(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int result = 0;
            result = ((int)((this.GetWordAt(this.TextBuffer, this.TextLength, this.TextPosition, GlobalContext) & 65535)));
            return result;
        }
        
        /// <summary>
        /// Sets all 29 slots, codes 0 to 28, to EmptyMarker. The bound of 28 must stay in step with
        /// the 29-element array created in __init.
        /// </summary>
        public virtual void ClearSlots(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short Zug = ((short)(0));
            Zug = ((short)(0));
            for (; (Zug <= 28); Zug++) {
                this.Slots[((int)(Zug))] = ((int)((this.EmptyMarker & 65535)));
            }
        }
        
        /// <summary>
        /// Reads the value for one field code at TextPosition with the reader for its group and
        /// records it in Slots under that code. Codes 1 to 3 and any code outside 4 to 27 mark the
        /// input invalid, and since Slots is indexed only when no error is set, such a code never
        /// touches the array. A code read twice must give the same value both times: 3 and 3 pass,
        /// while 3 and 4 fail.
        /// </summary>
        public override void OnCodeParsed(short fieldType, short value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int fieldValue = 0;
            if (this.HasError) {
                return;
            }
            if (((fieldType == 1) || (fieldType == 2) || (fieldType == 3))) {
                this.MarkInvalid(GlobalContext);
            }
            else {
                if (((fieldType == 4) || (fieldType == 5) || (fieldType == 8) || (fieldType == 9))) {
                    fieldValue = ((int)((this.ReadDateField(fieldType, GlobalContext) & 65535)));
                }
                else {
                    if (((fieldType == 6) || (fieldType == 7) || (fieldType == 10) || (fieldType == 11))) {
                        fieldValue = ((int)((this.ReadDayField(fieldType, GlobalContext) & 65535)));
                    }
                    else {
                        if (((fieldType == 12) || (fieldType == 13) || (fieldType == 14))) {
                            fieldValue = ((int)((this.ReadYearField(fieldType, GlobalContext) & 65535)));
                        }
                        else {
                            if (((fieldType == 15) || (fieldType == 16) || (fieldType == 17) || (fieldType == 18))) {
                                fieldValue = ((int)((this.ReadHoursField(fieldType, GlobalContext) & 65535)));
                            }
                            else {
                                if (((fieldType == 19) || (fieldType == 20))) {
                                    fieldValue = ((int)((this.ReadSecondsField(fieldType, GlobalContext) & 65535)));
                                }
                                else {
                                    if (((fieldType == 21) || (fieldType == 22))) {
                                        fieldValue = ((int)((this.ReadMinutesField(fieldType, GlobalContext) & 65535)));
                                    }
                                    else {
                                        if (((fieldType == 23) || (fieldType == 24) || (fieldType == 25))) {
                                            fieldValue = ((int)((this.ReadMillisecondsField(fieldType, GlobalContext) & 65535)));
                                        }
                                        else {
                                            if (((fieldType == 26) || (fieldType == 27))) {
                                                fieldValue = ((int)((this.ReadAmPmMarker(fieldType, GlobalContext) & 65535)));
                                            }
                                            else {
                                                this.MarkInvalid(GlobalContext);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // A value is dropped rather than stored when HasError is set, including when the
            // reader itself has just failed.
            if (!this.HasError) {
                if (((this.Slots[((int)(fieldType))] != this.EmptyMarker) 
                            && (this.Slots[((int)(fieldType))] != fieldValue))) {
                    this.MarkInvalid(GlobalContext);
                }
                else {
                    this.Slots[((int)(fieldType))] = ((int)((fieldValue & 65535)));
                }
            }
        }
        
        /// <summary>
        /// Returns the first set slot among the given codes, in argument order, or EmptyMarker if
        /// none is set. A code of 0 means no code and is skipped, so slot 0 is never read here. For
        /// example, FirstDefined(5, 8, 9, 4) with only slots 8 and 4 set returns slot 8.
        /// </summary>
        public virtual int FirstDefined(short field1, short field2, short field3, short field4, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int result = 0;
            if (((field1 != 0) 
                        && (this.Slots[((int)(field1))] != this.EmptyMarker))) {
                result = ((int)((this.Slots[((int)(field1))] & 65535)));
                return result;
            }
            if (((field2 != 0) 
                        && (this.Slots[((int)(field2))] != this.EmptyMarker))) {
                result = ((int)((this.Slots[((int)(field2))] & 65535)));
                return result;
            }
            if (((field3 != 0) 
                        && (this.Slots[((int)(field3))] != this.EmptyMarker))) {
                result = ((int)((this.Slots[((int)(field3))] & 65535)));
                return result;
            }
            if (((field4 != 0) 
                        && (this.Slots[((int)(field4))] != this.EmptyMarker))) {
                result = ((int)((this.Slots[((int)(field4))] & 65535)));
                return result;
            }
            result = ((int)((this.EmptyMarker & 65535)));
            return result;
        }
        
        /// <summary>
        /// Marks the input invalid when any set slot among the given codes differs from the first
        /// set one. Unset slots and 0 codes are ignored, so a single set slot or none always
        /// passes. For example, month by name in slot 5 as 3 and as a number in slot 8 as 4 fails.
        /// </summary>
        public virtual void CheckConsistency(short field1, short field2, short field3, short field4, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int[] fieldRange = new int[] {
                    4};
            short[] fields = ((short[])(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(fieldRange, GlobalContext)));
            int known = 0;
            short Zug = ((short)(0));
            fields[0] = field1;
            fields[1] = field2;
            fields[2] = field3;
            fields[3] = field4;
            // known starts as EmptyMarker, meaning that no set slot has been seen yet.
            known = ((int)((this.EmptyMarker & 65535)));
            Zug = ((short)(0));
            for (; (Zug <= 3); Zug++) {
                short field = fields[((int)(Zug))];
                if (((field != 0) 
                            && (this.Slots[((int)(field))] != this.EmptyMarker))) {
                    if ((known != this.EmptyMarker)) {
                        if ((known != this.Slots[((int)(field))])) {
                            this.MarkInvalid(GlobalContext);
                        }
                    }
                    else {
                        known = ((int)((this.Slots[((int)(field))] & 65535)));
                    }
                }
            }
        }
        
        /// <summary>
        /// Only forwards format to the inherited SetText; this class keeps no copy of it.
        /// </summary>
        public virtual void Initialize(char[] format, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.SetText(format, GlobalContext);
        }
        
        /// <summary>
        /// Chooses one value per part from Slots, preferring codes in the order given. Year takes
        /// slot 12, then 14, then 13. Month takes 5, 8, 9, then 4. Day takes 6, then 7. A part with
        /// no set slot stays EmptyMarker, which the merges in StoreValue treat as keeping the
        /// current value.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate BuildValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate(GlobalContext);
            result.Year = ((int)((this.FirstDefined(12, 14, 13, 0, GlobalContext) & 65535)));
            result.DayOfYear = ((int)((this.FirstDefinedPair(10, 11, GlobalContext) & 65535)));
            result.Month = ((int)((this.FirstDefined(5, 8, 9, 4, GlobalContext) & 65535)));
            result.DayOfWeek = ((int)((this.FirstDefined(2, 3, 1, 0, GlobalContext) & 65535)));
            result.Day = ((int)((this.FirstDefinedPair(6, 7, GlobalContext) & 65535)));
            // A 24-hour field wins over the 12-hour one. When both are present, the 12-hour value
            // as converted by ReadHour12Field must equal it: 14 with 2 PM passes, while 14 with 3
            // PM fails.
            result.Hour = ((int)((this.FirstDefinedPair(15, 16, GlobalContext) & 65535)));
            if ((result.Hour == this.EmptyMarker)) {
                result.Hour = ((int)((this.ReadHour12Field(GlobalContext) & 65535)));
            }
            else {
                if ((this.ReadHour12Field(GlobalContext) != this.EmptyMarker)) {
                    if ((result.Hour != this.ReadHour12Field(GlobalContext))) {
                        this.MarkInvalid(GlobalContext);
                    }
                }
            }
            result.Minute = ((int)((this.FirstDefinedPair(19, 20, GlobalContext) & 65535)));
            result.Second = ((int)((this.FirstDefinedPair(21, 22, GlobalContext) & 65535)));
            // Slots 23 to 25 are taken as they are, so Millisecond, Microsecond and Nanosecond stay EmptyMarker when not
            // typed.
            result.Millisecond = ((int)((this.Slots[23] & 65535)));
            result.Microsecond = ((int)((this.Slots[24] & 65535)));
            result.Nanosecond = ((int)((this.Slots[25] & 65535)));
            return result;
        }
        
        /// <summary>
        /// Codes 23 to 25 share this reader but keep separate slots, which BuildValue maps to Millisecond,
        /// Microsecond and Nanosecond.
        /// </summary>
        public virtual int ReadMillisecondsField(short fieldType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int result = 0;
            // Reads up to three digits leniently, bounded to 0 to 999. The body does not use
            // fieldType.
            result = ((int)((this.ReadDigits(3, GlobalContext) & 65535)));
            this.CheckRange(result, 0, 999, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Code 27 consumes two characters and accepts AM or PM, and code 26 consumes one and
        /// accepts A or P. ReadText consumes the characters before they are compared, so a mismatch
        /// still moves TextPosition. The result is AmMarker or PmMarker; anything else marks the
        /// input invalid and returns 0.
        /// </summary>
        public virtual int ReadAmPmMarker(short fieldType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __FBContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            int result = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString marker = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString amText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(2, "AM");
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString pmText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(2, "PM");
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString amShortText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "A");
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString pmShortText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(1, "P");
            if ((fieldType == 27)) {
                marker.__MOVE(this.ReadText(2, GlobalContext));
                if ((__FBContext.Visuelembase.CompareIecStrings(marker, amText, GlobalContext) == 0)) {
                    result = ((int)((this.AmMarker & 65535)));
                }
                else {
                    if ((__FBContext.Visuelembase.CompareIecStrings(marker, pmText, GlobalContext) == 0)) {
                        result = ((int)((this.PmMarker & 65535)));
                    }
                    else {
                        this.MarkInvalid(GlobalContext);
                    }
                }
            }
            else {
                if ((fieldType == 26)) {
                    marker.__MOVE(this.ReadText(1, GlobalContext));
                    if ((__FBContext.Visuelembase.CompareIecStrings(marker, amShortText, GlobalContext) == 0)) {
                        result = ((int)((this.AmMarker & 65535)));
                    }
                    else {
                        if ((__FBContext.Visuelembase.CompareIecStrings(marker, pmShortText, GlobalContext) == 0)) {
                            result = ((int)((this.PmMarker & 65535)));
                        }
                        else {
                            this.MarkInvalid(GlobalContext);
                        }
                    }
                }
                else {
                    this.MarkInvalid(GlobalContext);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Compares expected against the input at TextPosition without consuming it; the caller
        /// advances by matchLength. matchLength is set even when the match fails. Each character
        /// pair is compared after both pass through Stringutils.ToUpperChar.
        /// </summary>
        public virtual bool TryMatchText(char[] expected, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper matchLength, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __FBContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            bool result = false;
            short Zug = ((short)(0));
            matchLength.value = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_INT(__FBContext.Visuelembase.GetStringLength(expected, GlobalContext));
            // An expected text longer than the remaining input fails at once: with 3 characters
            // left, a 5-character name cannot match.
            if (((this.TextPosition + matchLength.value) > this.TextLength)) {
                return result;
            }
            Zug = ((short)(0));
            for (; (Zug <= (matchLength.value - 1)); Zug++) {
                // Reads from expected are bounded by matchLength, which is the expected text's own
                // length.
                if ((__FBContext.Stringutils.ToUpperChar((short)this.GetWordAt(this.TextBuffer, this.TextLength, ((short)((this.TextPosition + Zug))), GlobalContext), GlobalContext) 
                            != __FBContext.Stringutils.ToUpperChar((short)this.GetWordAt(expected, matchLength.value, Zug, GlobalContext), GlobalContext))) {
                    return result;
                }
            }
            result = true;
            return result;
        }
        
        /// <summary>
        /// Reads at most digitCount digits, up to 5, from TextPosition and returns their value. A
        /// non-digit after at least one character stops the read and is left unconsumed, while a
        /// non-digit as the first character marks the input invalid. With both skipLeadingZeros and
        /// requireExactCount set, the read must use exactly digitCount characters. Values above
        /// 65534 mark the input invalid.
        /// </summary>
        public virtual int ReadNumberField(short digitCount, bool skipLeadingZeros, bool requireExactCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __FBContext = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            int result = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString digits = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(5);
            short Zug = ((short)(0));
            short digitIndex = ((short)(0));
            int character = 0;
            long number = 0L;
            short startPosition = ((short)(0));
            bool strict = false;
            // digits holds at most five characters, so a larger count is refused before anything
            // is read.
            if ((digitCount > 5)) {
                this.MarkInvalid(GlobalContext);
                return result;
            }
            // strict keeps the caller's skipLeadingZeros, because the loop clears that flag at the
            // first character that is not a skipped zero.
            strict = skipLeadingZeros;
            startPosition = this.TextPosition;
            Zug = ((short)(0));
            for (; (Zug <= (digitCount - 1)); Zug++) {
                character = ((int)((this.ReadCurrentChar(GlobalContext) & 65535)));
                this.TextPosition++;
                // When skipping, each leading '0' is consumed and dropped. Without skipping, a '0'
                // as the first character returns 0 at once after consuming only that character,
                // and a later '0' falls through and is kept as a digit. For example, a strict
                // two-digit read of '07' gives 7 and uses two characters.
                if ((character == __FBContext.Visuelembase.CharCodes.CharDigitZero)) {
                    if (skipLeadingZeros) {
                        continue;
                    }
                    if ((Zug == 0)) {
                        result = 0;
                        return result;
                    }
                }
                skipLeadingZeros = false;
                if (((character >= __FBContext.Visuelembase.CharCodes.CharDigitZero) 
                            && (character <= __FBContext.Visuelembase.CharCodes.CharDigitNine))) {
                    digits.setCharacter(digitIndex, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.WORD_TO_BYTE(character));
                    digits.setCharacter((digitIndex + 1), 0);
                    digitIndex++;
                }
                else {
                    if ((Zug == 0)) {
                        this.MarkInvalid(GlobalContext);
                        return result;
                    }
                    // Steps back over the non-digit so that the next literal or field reader sees
                    // it. For example, '5:' with digitCount 2 yields 5 and leaves TextPosition on
                    // ':'.
                    this.TextPosition--;
                    break;
                }
            }
            // Width check for strict reads: '5:' with an exact two-digit count stops after one
            // character and fails here, while a lenient read accepts it.
            if ((strict 
                        && requireExactCount 
                        && (this.TextPosition != (startPosition + digitCount)))) {
                this.MarkInvalid(GlobalContext);
            }
            // The collected digits are converted as an unsigned number. With at most five digits
            // the value stays below 100000, and the check below keeps stored values under
            // EmptyMarker.
            number = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.STRING_TO_UDINT(digits) & 4294967295L);
            if ((number > 65534L)) {
                this.MarkInvalid(GlobalContext);
            }
            result = ((int)((PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.UDINT_TO_UINT(number) & 65535)));
            return result;
        }
        
        /// <summary>
        /// Two-code form of CheckConsistency; the 0 codes fill the unused places.
        /// </summary>
        public virtual void CheckPairConsistency(short field1, short field2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.CheckConsistency(field1, field2, 0, 0, GlobalContext);
        }
        
        /// <summary>
        /// Code 6 reads leniently and code 7 strictly, both bounded by MinLimit and MaxLimit from
        /// SetRange. When MaxLimit is 100 or more, as with the 65534 limit for ScalarCodeThirtyTwo,
        /// up to five digits are read; otherwise two. The wide strict read drops the exact-width
        /// rule, so '42' passes there.
        /// </summary>
        public virtual int ReadDayField(short fieldType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int result = 0;
            if ((fieldType == 6)) {
                if ((this.MaxLimit >= 100)) {
                    result = ((int)((this.ReadDigits(5, GlobalContext) & 65535)));
                }
                else {
                    result = ((int)((this.ReadDigits(2, GlobalContext) & 65535)));
                }
                this.CheckRange(result, this.MinLimit, this.MaxLimit, GlobalContext);
            }
            else {
                if ((fieldType == 7)) {
                    if ((this.MaxLimit >= 100)) {
                        result = ((int)((this.ReadDigitsStrict(5, false, GlobalContext) & 65535)));
                    }
                    else {
                        result = ((int)((this.ReadDigitsStrict(2, true, GlobalContext) & 65535)));
                    }
                    this.CheckRange(result, this.MinLimit, this.MaxLimit, GlobalContext);
                }
                else {
                    this.MarkInvalid(GlobalContext);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Reads a month. Code 5 matches full month names and code 4 abbreviations, trying months 1
        /// to 12 and advancing TextPosition by the matched length. Code 8 reads up to two digits
        /// leniently and code 9 two digits strictly; both must give 1 to 12. No match, or an
        /// unknown code, marks the input invalid and returns 0.
        /// </summary>
        public virtual int ReadDateField(short fieldType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int result = 0;
            short matchedLength = ((short)(0));
            int month = 0;
            if ((fieldType == 5)) {
                month = 1;
                // The loop stops at the first matching name, so when one month's text is a prefix
                // of another's, the earlier month wins.
                for (; (month <= 12); month = ((int)(((month + 1) & 65535)))) {
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper lengthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                    bool matched = this.TryMatchLanguageText(this.MonthNames[(month - 1)], lengthWrapper, GlobalContext);
                    matchedLength = lengthWrapper.value;
                    if (matched) {
                        this.TextPosition += matchedLength;
                        result = ((int)((month & 65535)));
                        return result;
                    }
                }
                this.MarkInvalid(GlobalContext);
            }
            else {
                if ((fieldType == 4)) {
                    month = 1;
                    for (; (month <= 12); month = ((int)(((month + 1) & 65535)))) {
                        PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper shortLengthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                        bool shortMatched = this.TryMatchLanguageText(this.MonthAbbreviations[(month - 1)], shortLengthWrapper, GlobalContext);
                        matchedLength = shortLengthWrapper.value;
                        // The fifth entry of MonthAbbreviations is never matched. Month 5 comes only from
                        // TryMatchCurrent, after the other eleven entries have failed.
                        if (((month != 5) 
                                    && shortMatched)) {
                            this.TextPosition += matchedLength;
                            result = ((int)((month & 65535)));
                            return result;
                        }
                    }
                    PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper currentLengthWrapper = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
                    bool currentMatched = this.TryMatchCurrent(currentLengthWrapper, GlobalContext);
                    matchedLength = currentLengthWrapper.value;
                    if (currentMatched) {
                        this.TextPosition += matchedLength;
                        result = 5;
                        return result;
                    }
                    this.MarkInvalid(GlobalContext);
                }
                else {
                    if ((fieldType == 8)) {
                        result = ((int)((this.ReadDigits(2, GlobalContext) & 65535)));
                        this.CheckRange(result, 1, 12, GlobalContext);
                    }
                    else {
                        if ((fieldType == 9)) {
                            result = ((int)((this.ReadDigitsStrict(2, true, GlobalContext) & 65535)));
                            this.CheckRange(result, 1, 12, GlobalContext);
                        }
                        else {
                            this.MarkInvalid(GlobalContext);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Code 19 reads leniently and code 20 strictly with an exact two-digit width, both bounded
        /// 0 to 59. Any other code marks the input invalid and returns 0, which still passes
        /// CheckRange.
        /// </summary>
        public virtual int ReadSecondsField(short fieldType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int result = 0;
            if ((fieldType == 19)) {
                result = ((int)((this.ReadDigits(2, GlobalContext) & 65535)));
            }
            else {
                if ((fieldType == 20)) {
                    result = ((int)((this.ReadDigitsStrict(2, true, GlobalContext) & 65535)));
                }
                else {
                    this.MarkInvalid(GlobalContext);
                }
            }
            this.CheckRange(result, 0, 59, GlobalContext);
            return result;
        }
        
        /// <summary>
        /// Returns field1's slot if set, else field2's, else EmptyMarker.
        /// </summary>
        public virtual int FirstDefinedPair(short field1, short field2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int result = 0;
            result = ((int)((this.FirstDefined(field1, field2, 0, 0, GlobalContext) & 65535)));
            return result;
        }
        
        /// <summary>
        /// First requires agreement within each group of codes for the same part: month, day, year,
        /// 12-hour, 24-hour, the 19/20 and 21/22 pairs, and the two AM/PM forms. When an AM/PM
        /// marker is present, it then requires some hour field, rejects a 24-hour value of 0, and
        /// with PM rejects a 24-hour value above 12. For example, 14 with PM fails and 12 with PM
        /// passes.
        /// </summary>
        public virtual void ValidateAllFields(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int hour = 0;
            this.CheckConsistency(5, 4, 8, 9, GlobalContext);
            this.CheckPairConsistency(6, 7, GlobalContext);
            this.CheckConsistency(12, 14, 13, 0, GlobalContext);
            this.CheckPairConsistency(17, 18, GlobalContext);
            this.CheckPairConsistency(15, 16, GlobalContext);
            this.CheckPairConsistency(19, 20, GlobalContext);
            this.CheckPairConsistency(21, 22, GlobalContext);
            this.CheckPairConsistency(27, 26, GlobalContext);
            if ((this.FirstDefinedPair(27, 26, GlobalContext) != this.EmptyMarker)) {
                if ((this.FirstDefined(15, 16, 17, 18, GlobalContext) == this.EmptyMarker)) {
                    this.MarkInvalid(GlobalContext);
                }
                if ((this.FirstDefinedPair(15, 16, GlobalContext) == 0)) {
                    this.MarkInvalid(GlobalContext);
                }
                hour = ((int)((this.FirstDefinedPair(15, 16, GlobalContext) & 65535)));
                // 1 is the value that PmMarker receives in __init.
                if ((this.FirstDefinedPair(27, 26, GlobalContext) == 1)) {
                    if (((hour != this.EmptyMarker) 
                                && (hour > 12))) {
                        this.MarkInvalid(GlobalContext);
                    }
                }
            }
        }
        
        /// <summary>
        /// Codes 17 and 18 are 12-hour fields bounded 0 to 12, and codes 15 and 16 are 24-hour
        /// fields bounded 0 to 23. In each pair the odd code reads leniently and the even one
        /// strictly with an exact width.
        /// </summary>
        public virtual int ReadHoursField(short fieldType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int result = 0;
            if ((fieldType == 17)) {
                result = ((int)((this.ReadDigits(2, GlobalContext) & 65535)));
                this.CheckRange(result, 0, 12, GlobalContext);
            }
            else {
                if ((fieldType == 18)) {
                    result = ((int)((this.ReadDigitsStrict(2, true, GlobalContext) & 65535)));
                    this.CheckRange(result, 0, 12, GlobalContext);
                }
                else {
                    if ((fieldType == 15)) {
                        result = ((int)((this.ReadDigits(2, GlobalContext) & 65535)));
                        this.CheckRange(result, 0, 23, GlobalContext);
                    }
                    else {
                        if ((fieldType == 16)) {
                            result = ((int)((this.ReadDigitsStrict(2, true, GlobalContext) & 65535)));
                            this.CheckRange(result, 0, 23, GlobalContext);
                        }
                        else {
                            this.MarkInvalid(GlobalContext);
                        }
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Reads with leading-zero skipping, and requireExactCount decides whether using fewer than
        /// digitCount characters fails.
        /// </summary>
        public virtual int ReadDigitsStrict(short digitCount, bool requireExactCount, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int result = 0;
            result = ((int)((this.ReadNumberField(digitCount, true, requireExactCount, GlobalContext) & 65535)));
            return result;
        }
        
        /// <summary>
        /// Only sets HasError. It never clears the flag and does not stop the current reader, so
        /// each caller decides whether to return.
        /// </summary>
        public virtual void MarkInvalid(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.HasError = true;
        }
        
        /// <summary>
        /// Codes 12 (lenient) and 13 (strict) read a two-digit year and widen it with
        /// WrapAroundCurrent. Code 14 reads up to four digits with no bound here. ValidateYear
        /// bounds the year only for the valueTypes whose StoreValue path calls it.
        /// </summary>
        public virtual int ReadYearField(short fieldType, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            int result = 0;
            if ((fieldType == 12)) {
                result = ((int)((this.ReadDigits(2, GlobalContext) & 65535)));
                this.CheckRange(result, 0, 99, GlobalContext);
                result = ((int)((this.WrapAroundCurrent(result, GlobalContext) & 65535)));
            }
            else {
                if ((fieldType == 13)) {
                    result = ((int)((this.ReadDigitsStrict(2, true, GlobalContext) & 65535)));
                    this.CheckRange(result, 0, 99, GlobalContext);
                    result = ((int)((this.WrapAroundCurrent(result, GlobalContext) & 65535)));
                }
                else {
                    if ((fieldType == 14)) {
                        result = ((int)((this.ReadDigits(4, GlobalContext) & 65535)));
                    }
                    else {
                        this.MarkInvalid(GlobalContext);
                    }
                }
            }
            return result;
        }
    }
}
