/*
 * Binds a control to up to four online variables, each chosen by a name field: two are read and
 * written as integers and two are written as booleans. Setting a name registers nothing by itself.
 * The first call to WriteInt, SetFlag, SetIndex, WriteBool, GetShortValue or GetIndex runs
 * EnsureRegistered, which decides from the names which bindings exist, registers them with the
 * online manager and resumes them. After that, each access reads or writes a bound variable only
 * while it reports IsGood; otherwise it does nothing or returns 0. ResetState clears bindings and
 * names through __init.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    public class OnlineVariableControl : WinControlBase {
        public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable IntValueVariable;
        public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable SecondIntVariable;
        public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable BoolValueVariable;
        public PELTELOR.ElreVia.VisuGenerated.IVisuOnlineVariable SecondBoolVariable;
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC VisualElement;
        public bool HasIntValue;
        public bool HasSecondIntValue;
        public bool HasBoolValue;
        public bool HasSecondBoolValue;
        /// <summary>
        /// Once true, EnsureRegistered skips its body, so names changed afterwards are ignored
        /// until ResetState or __init clears this flag, which also clears the names.
        /// </summary>
        public bool IsRegistered;
        /// <summary>
        /// IntVariableName feeds GetShortValue and WriteInt, SecondIntVariableName feeds GetIndex
        /// and SetIndex, BoolVariableName feeds WriteBool, and SecondBoolVariableName feeds
        /// SetFlag; an empty name leaves that binding off.
        /// </summary>
        public string IntVariableName;
        public string SecondIntVariableName;
        public string BoolVariableName;
        public string SecondBoolVariableName;
        
        public OnlineVariableControl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
            base(GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            ResetState(false, false, GlobalContext);
        }
        
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            IntValueVariable = null;
            SecondIntVariable = null;
            BoolValueVariable = null;
            SecondBoolVariable = null;
            VisualElement = null;
            HasIntValue = false;
            HasSecondIntValue = false;
            HasBoolValue = false;
            HasSecondBoolValue = false;
            IsRegistered = false;
            // All four names start empty, so a control whose names are never set registers nothing
            // and both getters return 0.
            IntVariableName = "";
            SecondIntVariableName = "";
            BoolVariableName = "";
            SecondBoolVariableName = "";
        }
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            OnlineVariableControl copy = new OnlineVariableControl(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            OnlineVariableControl source = (OnlineVariableControl)obj;
            // References are copied, including the registered variables and IsRegistered, so a
            // copy of a registered control does not register again and writes to the same online
            // variables as its source.
            ClientData = source.ClientData;
            ForeColor = source.ForeColor;
            BackColor = source.BackColor;
            Priority = source.Priority;
            IsEnabled = source.IsEnabled;
            IntValueVariable = source.IntValueVariable;
            SecondIntVariable = source.SecondIntVariable;
            BoolValueVariable = source.BoolValueVariable;
            SecondBoolVariable = source.SecondBoolVariable;
            VisualElement = source.VisualElement;
            HasIntValue = source.HasIntValue;
            HasSecondIntValue = source.HasSecondIntValue;
            HasBoolValue = source.HasBoolValue;
            HasSecondBoolValue = source.HasSecondBoolValue;
            IsRegistered = source.IsRegistered;
            IntVariableName = source.IntVariableName;
            SecondIntVariableName = source.SecondIntVariableName;
            BoolVariableName = source.BoolVariableName;
            SecondBoolVariableName = source.SecondBoolVariableName;
        }
        
        public override bool ResetState(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Both flags are ignored and the result is always false; the effect is the full reset
            // by __init, which drops the variable references and clears IsRegistered.
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        
        public override void WriteInt(short value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            EnsureRegistered(GlobalContext);
            // The && order matters: IsGood is called only when HasIntValue is true, because
            // IntValueVariable stays null for an unbound name. The value is sent as the string
            // from INT_TO_STRING.
            if ((this.HasIntValue && this.IntValueVariable.IsGood(GlobalContext))) {
                this.IntValueVariable.WriteValueAsString(__ConversionFunctions.INT_TO_STRING(value).GetString(), GlobalContext);
            }
        }
        
        public override bool HasTextBinding(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            // A name counts as bound only when it is not the NullObject reference and is not
            // empty; because the reference test comes first, Equals is never called on that
            // object.
            result = ((object)(this.IntVariableName) != globals.Visuelembase.Constants2.NullObject) 
                        && (!this.IntVariableName.Equals(""));
            return result;
        }
        
        public override void SetFlag(bool flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            EnsureRegistered(GlobalContext);
            // SetFlag writes the second bool variable; BoolValueVariable is written only by
            // WriteBool.
            if ((this.HasSecondBoolValue && this.SecondBoolVariable.IsGood(GlobalContext))) {
                this.SecondBoolVariable.WriteValueAsString(__ConversionFunctions.BOOL_TO_STRING(flag).GetString(), GlobalContext);
            }
        }
        
        public override void SetIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            EnsureRegistered(GlobalContext);
            if ((this.HasSecondIntValue && this.SecondIntVariable.IsGood(GlobalContext))) {
                this.SecondIntVariable.WriteValueAsString(__ConversionFunctions.INT_TO_STRING(index).GetString(), GlobalContext);
            }
        }
        
        public override void WriteBool(bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            EnsureRegistered(GlobalContext);
            if ((this.HasBoolValue && this.BoolValueVariable.IsGood(GlobalContext))) {
                this.BoolValueVariable.WriteValueAsString(__ConversionFunctions.BOOL_TO_STRING(value).GetString(), GlobalContext);
            }
        }
        
        /// <summary>
        /// Empty: values move only inside the getters and setters, and each of them registers on
        /// first use.
        /// </summary>
        public override void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual void EnsureRegistered(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            // Example: IntVariableName is "Main.speed" and the other three names are empty. Then
            // HasIntValue becomes true and the other flags false, RegisterVariable runs once with
            // VisualElement and that name, the result is resumed, and IsRegistered becomes true. A
            // later WriteBool then does nothing.
            if ((this.IsRegistered == false)) {
                // The two int flags come from the virtual HasTextBinding and HasSecondaryText, so
                // overriding those changes which int variables get registered; the bool flags use
                // the same test inline.
                this.HasIntValue = this.HasTextBinding(GlobalContext);
                this.HasSecondIntValue = this.HasSecondaryText(GlobalContext);
                this.HasBoolValue = ((object)(this.BoolVariableName) != globals.Visuelembase.Constants2.NullObject) 
                            && (!this.BoolVariableName.Equals(""));
                this.HasSecondBoolValue = ((object)(this.SecondBoolVariableName) != globals.Visuelembase.Constants2.NullObject) 
                            && (!this.SecondBoolVariableName.Equals(""));
                if (this.HasIntValue) {
                    this.IntValueVariable = globals.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.VisualElement, this.IntVariableName, GlobalContext);
                    this.IntValueVariable.Resume(GlobalContext);
                }
                if (this.HasSecondIntValue) {
                    this.SecondIntVariable = globals.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.VisualElement, this.SecondIntVariableName, GlobalContext);
                    this.SecondIntVariable.Resume(GlobalContext);
                }
                if (this.HasBoolValue) {
                    this.BoolValueVariable = globals.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.VisualElement, this.BoolVariableName, GlobalContext);
                    this.BoolValueVariable.Resume(GlobalContext);
                }
                if (this.HasSecondBoolValue) {
                    this.SecondBoolVariable = globals.Visuelembase.EventHub.OnlineManager.RegisterVariable(this.VisualElement, this.SecondBoolVariableName, GlobalContext);
                    this.SecondBoolVariable.Resume(GlobalContext);
                }
                // Set only after every bound name has been registered; if RegisterVariable or
                // Resume throws, IsRegistered stays false and the next access tries every
                // registration again.
                this.IsRegistered = true;
            }
        }
        
        public override short GetShortValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            double rawValue = 0;
            EnsureRegistered(GlobalContext);
            // Returns 0 both for an unbound name and for a variable that is not IsGood, so a 0
            // result does not show which case occurred; otherwise the double goes through
            // LREAL_TO_INT.
            if ((this.HasIntValue && this.IntValueVariable.IsGood(GlobalContext))) {
                rawValue = this.IntValueVariable.GetValueAsDouble(GlobalContext);
                result = __ConversionFunctions.LREAL_TO_INT(rawValue);
            }
            return result;
        }
        
        public override short GetIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            double rawValue = 0;
            EnsureRegistered(GlobalContext);
            // Same rule as GetShortValue, applied to SecondIntVariable, which SetIndex writes.
            if ((this.HasSecondIntValue && this.SecondIntVariable.IsGood(GlobalContext))) {
                rawValue = this.SecondIntVariable.GetValueAsDouble(GlobalContext);
                result = __ConversionFunctions.LREAL_TO_INT(rawValue);
            }
            return result;
        }
        
        public override bool HasSecondaryText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            bool result = false;
            result = ((object)(this.SecondIntVariableName) != globals.Visuelembase.Constants2.NullObject) 
                        && (!this.SecondIntVariableName.Equals(""));
            return result;
        }
    }
}
