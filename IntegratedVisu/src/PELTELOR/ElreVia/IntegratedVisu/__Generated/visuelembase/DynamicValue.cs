/*
 * Holds a value tagged with a numeric type code and converts it between date and time encodings.
 * Every typed getter here returns 0 and every setter does nothing, so a subclass supplies the
 * actual storage. GetAsLWord, GetAsDWord, GetVisuTypeId and ProcessValue share one pattern: if
 * TypeCode is 0 they first ask ResolveType and store its answer, then branch on the code to pick
 * the matching getter, conversion or setter. Execute and ProcessValue carry a set of time parts
 * through the visualisation context into an ElementLayout and write one chosen layout field back
 * through a setter. ReadVariable goes the other way and splits CreateValue's result into time
 * parts.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
    using System;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.VisuGenerated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using System.Windows.Forms;
    /// <summary>
    /// Instances are copied field by field: __getDeepCopy builds a fresh DynamicValue and lets
    /// __MOVE copy both fields into it. A subclass that adds fields therefore has to override both
    /// methods; overriding only __MOVE would still produce a base-typed copy.
    /// </summary>
    public class DynamicValue {
        
        /// <summary>
        /// Read here only by UpdateType, which converts it into TypeCode; __init sets it to 0.
        /// </summary>
        public long DwordValue;
        
        /// <summary>
        /// Selects the branch in every dispatching method. 0 means not yet known and triggers
        /// ResolveType on the next dispatching call, while any nonzero value is used as it stands.
        /// </summary>
        public short TypeCode;
        
        // CONSTRUCTOR
        public DynamicValue(IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            
            // ResetState is virtual, so when a subclass is constructed this call already runs the
            // subclass override, and through it the subclass __init, before the subclass
            // constructor body executes.
            this.ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.DwordValue = ((long)(0));
            this.TypeCode = ((short)(0));
        }
        
        public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicValue copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicValue(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if obj is not a DynamicValue or a subclass of it.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicValue source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicValue)(obj));
            this.DwordValue = source.DwordValue;
            this.TypeCode = source.TypeCode;
        }
        
        /// <summary>
        /// Ignores retain and copy: every call reinitialises through __init and reports false.
        /// </summary>
        public virtual bool ResetState(bool retain, bool copy, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// The base getters from here on return 0 regardless of TypeCode or DwordValue, so on a
        /// plain DynamicValue every dispatch path yields 0.
        /// </summary>
        public virtual long GetChecksum(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        public virtual long GetAsTime(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        public virtual long GetAsDate(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        /// <summary>
        /// Picks the getter that matches TypeCode and passes its result through the matching LWORD
        /// conversion; for example TypeCode 18 reads GetAsDate and applies DATE_TO_LWORD. Codes
        /// that match no branch fall into the empty else and return 0.
        /// </summary>
        public virtual long GetAsLWord(IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            long result = ((long)(0));
            // The resolved code is stored so later calls skip ResolveType. If ResolveType itself
            // returns 0, as the base version does, resolution is repeated on every call.
            if ((this.TypeCode == ((short)(0)))) {
                this.TypeCode = this.ResolveType(GlobalContext);
            }
            if ((this.TypeCode == ((short)(7)))) {
                result = __ConversionFunctions.TIME_TO_LWORD(this.GetAsTime(GlobalContext));
            }
            else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyTwo)) {
                result = __ConversionFunctions.LTIME_TO_LWORD(this.GetAsLTime(GlobalContext));
            }
            else if ((this.TypeCode == ((short)(18)))) {
                result = __ConversionFunctions.DATE_TO_LWORD(this.GetAsDate(GlobalContext));
            }
            else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyThree)) {
                result = __ConversionFunctions.LDATE_TO_LWORD(this.GetAsLDate(GlobalContext));
            }
            else if ((this.TypeCode == ((short)(20)))) {
                result = __ConversionFunctions.DATEANDTIME_TO_LWORD(this.GetAsDateTime(GlobalContext));
            }
            else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyFour)) {
                result = __ConversionFunctions.LDATEANDTIME_TO_LWORD(this.GetAsLDateTime(GlobalContext));
            }
            else if ((this.TypeCode == ((short)(19)))) {
                result = __ConversionFunctions.TIMEOFDAY_TO_LWORD(this.GetAsTimeOfDay(GlobalContext));
            }
            else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyFive)) {
                result = __ConversionFunctions.LTIMEOFDAY_TO_LWORD(this.GetAsLTimeOfDay(GlobalContext));
            }
            else {
            }
            return result;
        }
        
        /// <summary>
        /// Works on a deep copy of timeValues before handing it to ProcessValue, so the caller's
        /// instance is not the one passed onward.
        /// </summary>
        public virtual void Execute(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues timeValues, int microsecond, int nanosecond, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, short typeId, IGlobalContext GlobalContext) {
            timeValues = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(timeValues.__getDeepCopy(GlobalContext)));
            this.ProcessValue(timeValues, microsecond, nanosecond, GlobalContext);
        }
        
        /// <summary>
        /// The base setters are empty, so the writes made by ProcessValue are discarded unless a
        /// subclass overrides them.
        /// </summary>
        public virtual void SetFromTimeOfDay(long value, IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Uses the same dispatch as GetAsLWord, but each converted value is masked with 4294967295
        /// so that only the low 32 bits remain. For example a conversion result of 4294967301 (2^32
        /// + 5) comes back as 5, and every result lies in 0..4294967295.
        /// </summary>
        public virtual long GetAsDWord(IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            long result = ((long)(0));
            if ((this.TypeCode == ((short)(0)))) {
                this.TypeCode = this.ResolveType(GlobalContext);
            }
            if ((this.TypeCode == ((short)(7)))) {
                result = (__ConversionFunctions.TIME_TO_DWORD(this.GetAsTime(GlobalContext)) & 4294967295);
            }
            else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyTwo)) {
                result = (__ConversionFunctions.LTIME_TO_DWORD(this.GetAsLTime(GlobalContext)) & 4294967295);
            }
            else if ((this.TypeCode == ((short)(18)))) {
                result = (__ConversionFunctions.DATE_TO_DWORD(this.GetAsDate(GlobalContext)) & 4294967295);
            }
            else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyThree)) {
                result = (__ConversionFunctions.LDATE_TO_DWORD(this.GetAsLDate(GlobalContext)) & 4294967295);
            }
            else if ((this.TypeCode == ((short)(20)))) {
                result = (__ConversionFunctions.DATEANDTIME_TO_DWORD(this.GetAsDateTime(GlobalContext)) & 4294967295);
            }
            else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyFour)) {
                result = (__ConversionFunctions.LDATEANDTIME_TO_DWORD(this.GetAsLDateTime(GlobalContext)) & 4294967295);
            }
            else if ((this.TypeCode == ((short)(19)))) {
                result = (__ConversionFunctions.TIMEOFDAY_TO_DWORD(this.GetAsTimeOfDay(GlobalContext)) & 4294967295);
            }
            else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyFive)) {
                result = (__ConversionFunctions.LTIMEOFDAY_TO_DWORD(this.GetAsLTimeOfDay(GlobalContext)) & 4294967295);
            }
            else {
            }
            return result;
        }
        
        public virtual void SetFromDate(long value, IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Maps TypeCode to a second numbering: 18 gives 19, 20 gives 20, 7 gives 18 and 19 gives
        /// 21. The context codes ScalarCodeThirtyThree, ScalarCodeThirtyFour, ScalarCodeThirtyFive
        /// and ScalarCodeThirtyTwo give 46, 47, 48 and 37, and any other code gives 0.
        /// </summary>
        public virtual long GetVisuTypeId(IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            long result = ((long)(0));
            if ((this.TypeCode == ((short)(0)))) {
                this.TypeCode = this.ResolveType(GlobalContext);
            }
            // The first matching test wins, so the branch order decides the result if a
            // context-defined code ever equals one of the literal codes.
            if ((this.TypeCode == ((short)(18)))) {
                result = 19;
            }
            else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyThree)) {
                result = 46;
            }
            else if ((this.TypeCode == ((short)(20)))) {
                result = 20;
            }
            else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyFour)) {
                result = 47;
            }
            else if ((this.TypeCode == ((short)(7)))) {
                result = 18;
            }
            else if ((this.TypeCode == ((short)(19)))) {
                result = 21;
            }
            else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyFive)) {
                result = 48;
            }
            else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyTwo)) {
                result = 37;
            }
            else {
            }
            return result;
        }
        
        public virtual void SetFromLTimeOfDay(long value, IGlobalContext GlobalContext) {
        }
        
        public virtual long GetAsLDate(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        public virtual void SetFromLDateTime(long value, IGlobalContext GlobalContext) {
        }
        
        public virtual void SetFromTime(long value, IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Passes timeValues plus the microsecond and nanosecond parts to context.Visuelembase.fwv,
        /// which fills a fresh ElementLayout. One layout field, chosen by TypeCode, is then stored
        /// through the matching setter; for example code 18 passes layout.Rotation to SetFromDate.
        /// Codes outside the eight listed skip fwv and change nothing.
        /// </summary>
        public virtual void ProcessValue(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues timeValues, int microsecond, int nanosecond, IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // A second deep copy, so fwv never receives the caller's instance even when
            // ProcessValue is called directly rather than through Execute.
            timeValues = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)(timeValues.__getDeepCopy(GlobalContext)));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout layout = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout(GlobalContext);
            if ((this.TypeCode == ((short)(0)))) {
                this.TypeCode = this.ResolveType(GlobalContext);
            }
            // The tests are joined with the non-short-circuit | operator, so all eight
            // comparisons, including the context lookups, are evaluated. The outcome is the same
            // as with ||.
            if (((this.TypeCode == ((short)(18))) 
                        | (this.TypeCode == ((short)(20))) 
                        | (this.TypeCode == ((short)(7))) 
                        | (this.TypeCode == ((short)(19))) 
                        | (this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyTwo) 
                        | (this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyFour) 
                        | (this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyFive) 
                        | (this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyThree))) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues values = timeValues;
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayout target = layout;
                // target refers to the same ElementLayout object as layout, so the branches below
                // read what fwv wrote into it.
                context.Visuelembase.fwv(microsecond, nanosecond, this.TypeCode, values, target, GlobalContext);
                if ((this.TypeCode == ((short)(18)))) {
                    this.SetFromDate(layout.Rotation, GlobalContext);
                }
                else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyThree)) {
                    this.SetFromLDate(layout.Shift, GlobalContext);
                }
                else if ((this.TypeCode == ((short)(20)))) {
                    this.SetFromDateTime(layout.Scale, GlobalContext);
                }
                else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyFour)) {
                    this.SetFromLDateTime(layout.Spacing, GlobalContext);
                }
                else if ((this.TypeCode == ((short)(7)))) {
                    this.SetFromTime(layout.Opacity, GlobalContext);
                }
                else if ((this.TypeCode == ((short)(19)))) {
                    this.SetFromTimeOfDay(layout.Delay, GlobalContext);
                }
                else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyFive)) {
                    this.SetFromLTimeOfDay(layout.Extent, GlobalContext);
                }
                else if ((this.TypeCode == context.Visuelembase.VariableNames.ScalarCodeThirtyTwo)) {
                    this.SetFromLTime(layout.Duration, GlobalContext);
                }
                else {
                }
            }
        }
        
        /// <summary>
        /// The base returns 0, which leaves TypeCode unresolved and makes the dispatchers ask again
        /// on every call; overrides supply the real code.
        /// </summary>
        public virtual short ResolveType(IGlobalContext GlobalContext) {
            short result = ((short)(0));
            return result;
        }
        
        /// <summary>
        /// The base returns a newly constructed SysTimeDate; overrides build one from their own
        /// data.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate CreateValue(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate value = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable variable = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DateTimeVariable(GlobalContext);
            return result;
        }
        
        public virtual long GetAsDateTime(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        /// <summary>
        /// Obtains a SysTimeDate from CreateValue, then lets DateTimeToParts fill timeValues and the
        /// microsecond and nanosecond wrappers from it.
        /// </summary>
        public virtual void ReadVariable(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues timeValues, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper microsecond, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper nanosecond, IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate value = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate(GlobalContext);
            // CreateValue is virtual, so in a subclass its override decides what gets decoded
            // here.
            value = this.CreateValue(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate source = value;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues values = timeValues;
            // DateTimeToParts writes into timeValues and the two IntWrapper outputs. values is the
            // caller's own object rather than a copy, so the caller sees the results.
            context.Visuelembase.DateTimeToParts(source, values, microsecond, nanosecond, GlobalContext);
        }
        
        public virtual long GetAsTimeOfDay(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        public virtual long GetAsLDateTime(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        public virtual long GetAsLTimeOfDay(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        public virtual void SetFromLTime(long value, IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Derives TypeCode from DwordValue via DWORD_TO_INT instead of calling ResolveType,
        /// overwriting any code cached earlier.
        /// </summary>
        public virtual void UpdateType(IGlobalContext GlobalContext) {
            this.TypeCode = __ConversionFunctions.DWORD_TO_INT(this.DwordValue);
        }
        
        public virtual void SetFromDateTime(long value, IGlobalContext GlobalContext) {
        }
        
        public virtual long GetAsLInt(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
        
        public virtual void SetFromLDate(long value, IGlobalContext GlobalContext) {
        }
        
        public virtual long GetAsLTime(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            return result;
        }
    }
}
