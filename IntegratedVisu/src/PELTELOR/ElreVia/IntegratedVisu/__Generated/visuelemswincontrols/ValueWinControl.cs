/*
 * A window control whose getters return the fields that its setters and read methods last wrote,
 * with no outside variable behind them. Construction and ResetState both run __init, which resets
 * the base state and zeroes all four fields. __getDeepCopy builds a fresh instance and then copies
 * every field over with __MOVE. ActiveFlag is written by SetFlag and ReadActive and read by
 * IsActive. FlagValue is written only by ReadFlag and read by IsChecked. IndexValue is written by
 * SetIndex or ReadIndex and read by GetIndex.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    
    /// <summary>
    /// Keeps every value in local fields instead of controller variables, so reads return whatever
    /// was last stored.
    /// </summary>
    public class ValueWinControl : WinControlBase {
        public short ShortValue;
        public short IndexValue;
        public bool FlagValue;
        public bool ActiveFlag;
        
        public ValueWinControl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            // The cast throws InvalidCastException when the context is not a __GlobalContext, so
            // construction requires that concrete type.
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            // Calling ResetState here leaves a new control with zeroed values, false flags and
            // base state reset by base.__init.
            ResetState(false, false, GlobalContext);
        }
        
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The base state is reset first, then the four local values; every later ResetState
            // call goes through here too.
            base.__init(GlobalContext);
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            ShortValue = 0;
            IndexValue = 0;
            FlagValue = false;
            ActiveFlag = false;
        }
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            // The new instance starts zeroed by its constructor, and __MOVE then overwrites every
            // field with this control's values.
            ValueWinControl copy = new ValueWinControl(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// Every field is copied explicitly, including the base fields, so any field added to
        /// WinControlBase has to be added here as well.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            ValueWinControl source = (ValueWinControl)obj;
            ClientData = source.ClientData;
            ForeColor = source.ForeColor;
            BackColor = source.BackColor;
            Priority = source.Priority;
            IsEnabled = source.IsEnabled;
            ShortValue = source.ShortValue;
            IndexValue = source.IndexValue;
            FlagValue = source.FlagValue;
            ActiveFlag = source.ActiveFlag;
        }
        
        public override bool ResetState(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Both flags are ignored and the result is always false; the only effect is the full
            // reset done by __init.
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        
        public override bool IsActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            result = this.ActiveFlag;
            return result;
        }
        
        public override bool IsChecked(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            result = this.FlagValue;
            return result;
        }
        
        public override void SetIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // SetIndex and ReadIndex share IndexValue, so the later of the two calls decides what
            // GetIndex returns. For example, SetIndex(3) followed by ReadIndex with a wrapper
            // holding 7 leaves GetIndex at 7.
            IndexValue = index;
        }
        
        /// <summary>
        /// The flag is stored in ActiveFlag, which IsActive returns. It is not stored in FlagValue,
        /// which IsChecked returns.
        /// </summary>
        public override void SetFlag(bool flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            ActiveFlag = flag;
        }
        
        public override void ReadShortValue(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper shortValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // Only the wrapper's current value is copied, so later changes to the wrapper are not
            // picked up.
            ShortValue = shortValue.value;
        }
        
        public override void ReadIndex(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper indexValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            IndexValue = indexValue.value;
        }
        
        /// <summary>
        /// Nothing happens here, since every getter already reads its field directly and nothing
        /// needs to be fetched.
        /// </summary>
        public override void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public override short GetShortValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            result = ShortValue;
            return result;
        }
        
        public override short GetIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            result = IndexValue;
            return result;
        }
        
        public override void ReadFlag(PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper flagValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // A null wrapper throws NullReferenceException here, as it does in the other Read
            // methods.
            FlagValue = flagValue.value;
        }
        
        public override void ReadActive(PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper activeValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // ReadActive and SetFlag both write ActiveFlag, so whichever runs last decides what
            // IsActive returns.
            ActiveFlag = activeValue.value;
        }
    }
}
