/*
 * Backs a DynamicValue with an online variable that is registered by name for a visual element, so
 * the typed getters and setters read and write that variable's value as a double. Every getter and
 * setter first calls EnsureVariable, which registers and resumes the variable on first use. They
 * then act only when the variable reports IsGood; otherwise getters return 0 and setters write
 * nothing. ResolveType asks the variable for its type, which the base dispatchers cache in
 * TypeCode. CreateValue turns the name and the low word of DwordValue into a SysTimeDate through a
 * TextVariableElement, which ReadVariable then splits into parts.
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
    /// VariableName and VisualElement must be set before the first getter or setter runs, because
    /// EnsureVariable registers with whatever they hold at that moment.
    /// </summary>
    public class OnlineValue : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DynamicValue {
        
        /// <summary>
        /// __init sets this to null; EnsureVariable replaces it whenever it equals
        /// Constants2.NullObject.
        /// </summary>
        public IVisuOnlineVariable Variable;
        
        public string VariableName;
        
        public IVisualElementIEC VisualElement;
        
        // CONSTRUCTOR
        public OnlineValue(IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            
            // The base constructor has already run this override once through virtual dispatch, so
            // this call initialises the same fields a second time.
            this.ResetState(false, false, GlobalContext);
        }
        
        public override void __init(IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Variable = null;
            this.VariableName = "";
            this.VisualElement = null;
        }
        
        public override object __getDeepCopy(IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// Variable and VisualElement are copied as references, so a copy shares its source's
        /// registered variable instead of registering its own.
        /// </summary>
        public override void __MOVE(object obj, IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue)(obj));
            this.DwordValue = source.DwordValue;
            this.TypeCode = source.TypeCode;
            this.Variable = source.Variable;
            this.VariableName = source.VariableName;
            this.VisualElement = source.VisualElement;
        }
        
        public override bool ResetState(bool retain, bool copy, IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Converts through LDATEANDTIME_TO_LINT and writes the integer as a double. A double holds
        /// integers exactly only up to 2^53 in magnitude, so larger values are rounded when
        /// written.
        /// </summary>
        public override void SetFromLDateTime(long value, IGlobalContext GlobalContext) {
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = __ConversionFunctions.LDATEANDTIME_TO_LINT(value);
                this.Variable.WriteValueAsDouble(number, ((IGlobalContext)(GlobalContext)));
            }
        }
        
        /// <summary>
        /// Unlike the value accessors this does not check IsGood. It keeps the low 32 bits of the
        /// variable's checksum, so -1 becomes 4294967295.
        /// </summary>
        public override long GetChecksum(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            this.EnsureVariable(GlobalContext);
            result = (this.Variable.GetChecksum(((IGlobalContext)(GlobalContext))) & 4294967295);
            return result;
        }
        
        public override void SetFromLDate(long value, IGlobalContext GlobalContext) {
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = __ConversionFunctions.LDATE_TO_LINT(value);
                this.Variable.WriteValueAsDouble(number, ((IGlobalContext)(GlobalContext)));
            }
        }
        
        /// <summary>
        /// Reads the double, converts it to LINT with LREAL_TO_LINT and reinterprets the result as
        /// LDATEANDTIME.
        /// </summary>
        public override long GetAsLDateTime(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = this.Variable.GetValueAsDouble(((IGlobalContext)(GlobalContext)));
                result = __ConversionFunctions.LINT_TO_LDATEANDTIME(__ConversionFunctions.LREAL_TO_LINT(number));
            }
            return result;
        }
        
        /// <summary>
        /// Casts the double straight to long, which truncates toward zero; for example 1500.9 gives
        /// 1500 and -2.7 gives -2. GetAsTime, GetAsDate and GetAsDateTime read the value in the
        /// same way.
        /// </summary>
        public override long GetAsTimeOfDay(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = this.Variable.GetValueAsDouble(((IGlobalContext)(GlobalContext)));
                result = ((long)(number));
            }
            return result;
        }
        
        public override void SetFromLTimeOfDay(long value, IGlobalContext GlobalContext) {
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = __ConversionFunctions.LTIMEOFDAY_TO_LINT(value);
                this.Variable.WriteValueAsDouble(number, ((IGlobalContext)(GlobalContext)));
            }
        }
        
        public override long GetAsTime(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = this.Variable.GetValueAsDouble(((IGlobalContext)(GlobalContext)));
                result = ((long)(number));
            }
            return result;
        }
        
        public override long GetAsDate(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = this.Variable.GetValueAsDouble(((IGlobalContext)(GlobalContext)));
                result = ((long)(number));
            }
            return result;
        }
        
        /// <summary>
        /// Converts with LTIME_TO_LREAL rather than going through an LINT conversion before
        /// writing.
        /// </summary>
        public override void SetFromLTime(long value, IGlobalContext GlobalContext) {
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = __ConversionFunctions.LTIME_TO_LREAL(value);
                this.Variable.WriteValueAsDouble(number, ((IGlobalContext)(GlobalContext)));
            }
        }
        
        /// <summary>
        /// LREAL_TO_LTIME converts the double directly, the reverse of the conversion used in
        /// SetFromLTime.
        /// </summary>
        public override long GetAsLTime(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = this.Variable.GetValueAsDouble(((IGlobalContext)(GlobalContext)));
                result = __ConversionFunctions.LREAL_TO_LTIME(number);
            }
            return result;
        }
        
        /// <summary>
        /// Returns 29 whenever the variable is not good or does not implement IVisuOnlineVariable2.
        /// Because 29 is nonzero, the base dispatchers cache it in TypeCode and do not ask again
        /// until TypeCode returns to 0 or UpdateType runs.
        /// </summary>
        public override short ResolveType(IGlobalContext GlobalContext) {
            short result = ((short)(0));
            IVisuOnlineVariable2 typedVariable = null;
            this.EnsureVariable(GlobalContext);
            result = 29;
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                // Only IVisuOnlineVariable2 offers GetType with a context argument; for any other
                // implementation the as-cast yields null and the default stays.
                if ((typedVariable = (this.Variable as IVisuOnlineVariable2)) != null) {
                    result = typedVariable.GetType(((IGlobalContext)(GlobalContext)));
                }
            }
            return result;
        }
        
        /// <summary>
        /// The date, time, time-of-day and date-and-time setters cast the long straight to double,
        /// while the L-prefixed setters first pass it through a conversion function.
        /// </summary>
        public override void SetFromDate(long value, IGlobalContext GlobalContext) {
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = ((double)(value));
                this.Variable.WriteValueAsDouble(number, ((IGlobalContext)(GlobalContext)));
            }
        }
        
        public override long GetAsDateTime(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = this.Variable.GetValueAsDouble(((IGlobalContext)(GlobalContext)));
                result = ((long)(number));
            }
            return result;
        }
        
        public override long GetAsLDate(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = this.Variable.GetValueAsDouble(((IGlobalContext)(GlobalContext)));
                result = __ConversionFunctions.LINT_TO_LDATE(__ConversionFunctions.LREAL_TO_LINT(number));
            }
            return result;
        }
        
        public override void SetFromTime(long value, IGlobalContext GlobalContext) {
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = ((double)(value));
                this.Variable.WriteValueAsDouble(number, ((IGlobalContext)(GlobalContext)));
            }
        }
        
        public override void SetFromTimeOfDay(long value, IGlobalContext GlobalContext) {
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = ((double)(value));
                this.Variable.WriteValueAsDouble(number, ((IGlobalContext)(GlobalContext)));
            }
        }
        
        public override long GetAsLTimeOfDay(IGlobalContext GlobalContext) {
            long result = ((long)(0));
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = this.Variable.GetValueAsDouble(((IGlobalContext)(GlobalContext)));
                result = __ConversionFunctions.LINT_TO_LTIMEOFDAY(__ConversionFunctions.LREAL_TO_LINT(number));
            }
            return result;
        }
        
        /// <summary>
        /// Registers the variable lazily through EventHub.OnlineManager and resumes it. This runs only while
        /// Variable equals Constants2.NullObject, so afterwards the same instance is reused on every call.
        /// </summary>
        public virtual void EnsureVariable(IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // Resume is called only together with registration. A later change to VariableName or
            // VisualElement is not picked up once Variable differs from NullObject.
            if ((this.Variable == context.Visuelembase.Constants2.NullObject)) {
                this.Variable = context.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.VisualElement, this.VariableName, GlobalContext);
                this.Variable.Resume(GlobalContext);
            }
        }
        
        /// <summary>
        /// Builds a TextVariableElement from this value's owner, name and DwordValue, lets it
        /// register its variables and convert itself to a SysTimeDate. It returns a deep copy, so
        /// the caller does not share the element's object.
        /// </summary>
        public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate CreateValue(IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate value = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement element = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextVariableElement(GlobalContext);
            if (element != null) element.OwningElement = VisualElement;
            // The mask keeps bits 0..31, so a DwordValue of 4294967303 (2^32 + 7) gives RawValue
            // 7.
            element.RawValue = (this.DwordValue & 4294967295);
            element.VarText = VariableName;
            element.RegisterVariables(GlobalContext);
            value = element.ConvertToDateTime(GlobalContext);
            result = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.SysTimeDate)(value.__getDeepCopy(GlobalContext)));
            return result;
        }
        
        /// <summary>
        /// The base version decodes DwordValue; this one queries the variable and overwrites
        /// TypeCode even when it is already nonzero.
        /// </summary>
        public override void UpdateType(IGlobalContext GlobalContext) {
            this.TypeCode = this.ResolveType(GlobalContext);
        }
        
        public override void SetFromDateTime(long value, IGlobalContext GlobalContext) {
            double number = ((double)(0));
            this.EnsureVariable(GlobalContext);
            if (this.Variable.IsGood(((IGlobalContext)(GlobalContext)))) {
                number = ((double)(value));
                this.Variable.WriteValueAsDouble(number, ((IGlobalContext)(GlobalContext)));
            }
        }
    }
}
