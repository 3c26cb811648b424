/*
 * Holds two value records with a text each, and defines TraceValueRecord, a flat record of numeric
 * settings. Both types follow the same life cycle: the constructor calls Reset, Reset calls __init
 * to give every field a fresh default, and __getDeepCopy creates a new instance that __MOVE fills
 * from the source. TraceLimitPair deep-copies its records and moves its strings with the string's
 * own __MOVE, so a copy shares no TraceValueRecord with its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
    using __IecString = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString;
    
    
    public class TraceLimitPair {
        
        /// <summary>
        /// Both records are replaced rather than updated by __init and __MOVE, so a reference taken
        /// from here no longer belongs to this pair after either call.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceValueRecord LowerLimit;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceValueRecord UpperLimit;
        
        /// <summary>
        /// Both texts stay the same objects across __MOVE, which moves the source text into them.
        /// __init replaces them with new empty strings.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString LowerText;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString UpperText;
        
        public TraceLimitPair(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            LowerLimit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceValueRecord(GlobalContext);
            UpperLimit = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceValueRecord(GlobalContext);
            LowerText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
            UpperText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceLimitPair copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceLimitPair(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// Records get fresh deep copies. The two strings stay the same objects and receive the
        /// source text through __IecString.__MOVE.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceLimitPair source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceLimitPair)(obj));
            LowerLimit = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceValueRecord)(source.LowerLimit.__getDeepCopy(GlobalContext)));
            UpperLimit = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceValueRecord)(source.UpperLimit.__getDeepCopy(GlobalContext)));
            LowerText.__MOVE(source.LowerText);
            UpperText.__MOVE(source.UpperText);
        }
        
        /// <summary>
        /// Ignores both flags and always returns false. It resets both records and both texts
        /// through __init.
        /// </summary>
        public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
    
    /// <summary>
    /// Nine value fields and no object references, so a copy needs only field-by-field assignment.
    /// </summary>
    public class TraceValueRecord {
        
        public long Low;
        
        public long High;
        
        public long Step;
        
        public long Offset;
        
        public long Scale;
        
        public bool Enabled;
        
        public short Flags;
        
        public long Count;
        
        public short Mode;
        
        public TraceValueRecord(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        /// <summary>
        /// Leaves every field at the language default of 0 or false, which matches what __init
        /// sets. __getDeepCopy uses it to skip the Reset call, since __MOVE then overwrites every
        /// field.
        /// </summary>
        public TraceValueRecord() {
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            Low = 0L;
            High = 0L;
            Step = 0L;
            Offset = 0L;
            Scale = 0L;
            Enabled = false;
            Flags = ((short)(0));
            Count = 0L;
            Mode = ((short)(0));
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceValueRecord copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceValueRecord();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// Copies all nine fields. A field added to the class must be added here too, or copies
        /// keep its default value.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceValueRecord source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceValueRecord)(obj));
            Low = source.Low;
            High = source.High;
            Step = source.Step;
            Offset = source.Offset;
            Scale = source.Scale;
            Enabled = source.Enabled;
            Flags = source.Flags;
            Count = source.Count;
            Mode = source.Mode;
        }
        
        /// <summary>
        /// Ignores both flags and always returns false; zeroes every field through __init.
        /// </summary>
        public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
