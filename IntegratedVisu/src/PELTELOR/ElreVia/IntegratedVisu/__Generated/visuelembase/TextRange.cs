/*
 * Extracts a slice of the element's Text around a pattern, then strips placeholder runs from it.
 * Start and End are set through the OnPatternStart and OnSegmentEnd overrides. BuildFormatted
 * reads them only after ParseFormat has succeeded, so the index calls made before that decide the
 * slice. Initialize only hands the text to SetText, and Reset returns Start and End to 0 through
 * __init.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;


    
     
    public class TextRange : DateTimeFormatElement {
        
        /// <summary>
        /// Index given to OnPatternStart; the copied slice begins three characters before it.
        /// </summary>
        public short Start;
        
        /// <summary>
        /// Index given to OnSegmentEnd; the copied slice ends one character after it.
        /// </summary>
        public short End;
        public TextRange(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            Reset(false, false, GlobalContext);
        }
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            Start = 0;
            End = 0;
        }
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            TextRange temp = new TextRange(GlobalContext);
            temp.__MOVE(this, GlobalContext);
            return temp;
        }
        /// <summary>
        /// Inherited scalars are assigned, and the name arrays go through __ArrayCopy.__MOVE into
        /// the arrays this instance already holds. Start and End are copied last.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            TextRange source = ((TextRange)(obj));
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
            Start = source.Start;
            End = source.End;
        }
        public override bool Reset(bool retain, bool copy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        
        public virtual void Initialize(char[] text, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            SetText(text, GlobalContext);
        }
        
        public virtual __IecString BuildFormatted(BoolWrapper tooLong, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext __GlobalOperators = ((__GlobalContext)(GlobalContext));
            __IecString result = new __IecString();
            short j = 0;
            __IecString source = null;
            __IecString[] FORMATS;
            short pos = 0;
            int maxLength = 0;
            int[] __ARRAY_DIM = new int[1];
            __ARRAY_DIM[0] = 3;
            FORMATS = __ArrayCopy.__CREATE_10(__ARRAY_DIM, GlobalContext);
            FORMATS[0] = new __IecString(5);
            FORMATS[1] = new __IecString(5);
            FORMATS[2] = new __IecString(5);
            FORMATS[0].__MOVE(new __IecString(5, /* ddddd */ "ddddd"));
            FORMATS[1].__MOVE(new __IecString(5, /* dddd */ "dddd"));
            FORMATS[2].__MOVE(new __IecString(5, /* ddd */ "ddd"));
            pos = 0;
            maxLength = 0;
            // If parsing fails, the empty result comes back at once and tooLong keeps whatever
            // value the caller set.
            if ((!ParseFormat(GlobalContext))) {
                return result;
            }
            // When End is below Start nothing is copied, and the stripping loop below runs on an
            // empty string.
            if (!(End < Start)) {
                maxLength = 81;
                // The slice spans End - Start + 5 characters, from Start - 3 to End + 1, and must
                // stay under 81 so that it and its terminator fit. Example: Start 10 and End 20
                // copy indexes 7 to 21, which is fifteen characters.
                if ((((End - Start) 
                            + (3 
                            + (1 + 1))) 
                            < __ConversionFunctions.UINT_TO_INT(maxLength))) {
                    j = ((short)((Start - 3)));
                    for (; (j <= (End + 1)); j = ((short)((j + 1)))) {
                        source = new __IecString(Text);
                        // Each character is capped at 255 before WORD_TO_BYTE and written at j -
                        // (Start - 3), so the slice lands in result from position 0.
                        result.setCharacter(((short)(((int)(j) 
                                        - (int)(__ConversionFunctions.INT_TO_INT((short)(Start - 3)))))), __ConversionFunctions.WORD_TO_BYTE(System.Math.Min(((int)(source.getCharacter(j))), 255)));
                    }
                    // After the loop j is End + 2, so this writes the terminating 0 right after
                    // the last copied character.
                    result.setCharacter(((short)(((int)(j) 
                                    - (int)(__ConversionFunctions.INT_TO_INT((short)(Start - 3)))))), 0);
                }
                else {
                    // A slice that is too long leaves result empty, sets tooLong, and passes Gd a
                    // message naming maxLength - 1, that is 80, together with
                    // Cmplog.EventFlags.FlagB.
                    tooLong.value = true;
                    __GlobalOperators.Visuelembase.Gd(new __IecString(43, /* Unexpectedly long format string used. Only  */ "Unexpectedly long format string used. Only "), __ConversionFunctions.UINT_TO_STRING((maxLength - 1)), new __IecString(26, /*  chars currently supported */ " chars currently supported"), __GlobalOperators.Cmplog.EventFlags.FlagB, GlobalContext);
                }
            }
            j = 0;
            // Patterns are removed longest first, because taking out ddd before ddddd would leave
            // a stray dd behind.
            for (; (j <= 2); j = ((short)((j + 1)))) {
                while (true) {
                    pos = __IecString.__FIND(result, FORMATS[((int)(j))]);
                    // __FIND returns 0 when the pattern is absent, which ends the inner loop;
                    // until then each occurrence is deleted one at a time.
                    if ((pos > 0)) {
                        result.__MOVE(__IecString.__DELETE(result, ((int)(pos)), ((int)(__IecString.__LEN(FORMATS[((int)(j))])))));
                    }
                    else {
                        break;
                    }
                }
            }
            return result;
        }
        
        /// <summary>
        /// Keeps the given index as End for BuildFormatted, with no range check.
        /// </summary>
        public override void OnSegmentEnd(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            End = index;
        }
        
        public override void OnReady(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public override void OnPatternStart(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Start = index;
        }
    }
}
