/*
 * Turns an axis value into label text, kept in FormattedText and returned as its character array.
 * Zero yields ZeroText. With IsTimeFormat set, the value is formatted as a TIME; otherwise it is
 * scaled by 1000, rounded to a multiple of 1000 and formatted as an LTIME. Values outside the
 * checked integer range yield OverflowText. Converted text is cut to the part after its first '#',
 * and subclasses only choose IsTimeFormat.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    
    public class AxisValueFormatter : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter {
        
        public bool IsTimeFormat;
        
        /// <summary>
        /// Each TValueToStr call overwrites this buffer through __MOVE and returns its value array.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString FormattedText;
        
        public AxisValueFormatter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.InitializeState(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            this.IsTimeFormat = (bool)false;
            this.FormattedText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisValueFormatter __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisValueFormatter(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        
        /// <summary>
        /// The instance keeps its own FormattedText object and has __MOVE fill it from the source;
        /// obj must be an AxisValueFormatter or the cast throws.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisValueFormatter __typedSource = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisValueFormatter)(obj));
            this.IsTimeFormat = ((bool)(__typedSource.IsTimeFormat));
            this.FormattedText.__MOVE(__typedSource.FormattedText);
        }
        
        public virtual bool InitializeState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        public virtual void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual char[] TValueToStr(float value, float step, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper isWide, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            char[] TValueToStr = null;
            int minTime = int.MinValue;
            int maxTime = int.MaxValue;
            long maxLongTime = long.MaxValue;
            long minLongTime = long.MinValue;
            long timeValue = ((long)(0));
            long longTimeValue = ((long)(0));
            short hashPosition = ((short)(0)); // position of '#'
            short textLength = ((short)(0));
            long milliseconds = ((long)(0));
            long remainder = ((long)(0));
            bool outOfRange = false;
            // Zero is handled first and never reaches the range checks, but ZeroText still goes
            // through the '#' cut below.
            if ((0 == value)) {
                this.FormattedText.__MOVE(__GlobalContext.ZeroText);
            }
            else {
                if (this.IsTimeFormat) {
                    if (((((int)(minTime)) <= value) 
                                && (value <= ((int)(maxTime))))) {
                        // Converting the float to long drops any fraction toward zero before
                        // TIME_TO_STRING.
                        timeValue = ((long)(value));
                        this.FormattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.TIME_TO_STRING(timeValue));
                    }
                    else {
                        outOfRange = true;
                    }
                }
                else {
                    if (((((long)(minLongTime)) <= value) 
                                && (value <= ((long)(maxLongTime))))) {
                        // Example: 2.7 becomes 2700, and remainder 700 rounds it up to 3000, while
                        // 2.3 gives 2300 and rounds down to 2000. For negatives C# % keeps the
                        // sign: -2.7 gives remainder -700, which is below 500, so the result is
                        // -2000.
                        milliseconds = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_LINT(((float)((value * ((float)(1000))))));
                        remainder = ((milliseconds % 1000));
                        if ((remainder != 0)) {
                            if ((remainder < 500)) {
                                milliseconds = ((milliseconds - remainder));
                            }
                            else {
                                milliseconds = ((milliseconds + (1000 - remainder)));
                            }
                        }
                        longTimeValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LINT_TO_LTIME(milliseconds);
                        this.FormattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LTIME_TO_STRING(longTimeValue));
                    }
                    else {
                        outOfRange = true;
                    }
                }
            }
            if (outOfRange) {
                // Overflow text bypasses the '#' cut.
                this.FormattedText.__MOVE(__GlobalContext.OverflowText);
            }
            else {
                // find '#'
                hashPosition = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__FIND(this.FormattedText, "#");
                // chop text at '#'
                textLength = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(this.FormattedText);
                // A positive FIND result keeps only the characters after the first '#'. Example:
                // for "T#1s", FIND gives 2 and LEN 4, so RIGHT of 2 leaves "1s". Text without '#'
                // yields 0 and stays whole.
                if ((0 < hashPosition)) {
                    this.FormattedText.__MOVE(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__RIGHT(this.FormattedText, ((short)((((int)(textLength)) - ((int)(hashPosition)))))));
                }
            }
            TValueToStr = FormattedText.value;
            // isWide is set to false on every call, so callers always receive narrow text.
            isWide.value = false;
            return TValueToStr;
        }
    }
}
