/*
 * Provides a base for win-control elements: a ClientData reference, two colours, a priority and an
 * enabled flag. It also carries a set of virtual hooks that in this class either do nothing or
 * return false or 0. Construction runs ResetState, which runs the virtual __init, so the fields
 * start from the same defaults however the object is made. __getDeepCopy and __MOVE carry the same
 * five fields, so a field added to the class has to be added to __init and __MOVE as well to stay
 * in step.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
    using PELTELOR.ElreVia.IntegratedVisu.__Generated;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

    
    public class WinControlBase {
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData;
        public long ForeColor;
        public long BackColor;
        public short Priority;
        public bool IsEnabled;
        
        /// <summary>
        /// The cast result is not used; ResetState is what sets the fields. Because __init is
        /// virtual, an override in a derived type runs here before that type's own constructor body
        /// does.
        /// </summary>
        public WinControlBase(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            ResetState(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            ClientData = null;
            // These five values are the state that construction and ResetState put the control in.
            ForeColor = 0xFFFFFFFF;
            BackColor = 0xFF000000;
            Priority = 0;
            IsEnabled = false;
        }
        
        /// <summary>
        /// Builds a fresh WinControlBase, whose constructor already applies the defaults, then
        /// overwrites every field from this instance via __MOVE. ClientData is a reference, so the
        /// copy and the original share one ClientData object.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext globals = (__GlobalContext)(object)GlobalContext;
            WinControlBase copy = new WinControlBase(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// Casts obj to WinControlBase, so passing an unrelated type throws InvalidCastException.
        /// Fields are assigned one by one with no cloning of ClientData.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            WinControlBase source = (WinControlBase)obj;
            ClientData = source.ClientData;
            ForeColor = source.ForeColor;
            BackColor = source.BackColor;
            Priority = source.Priority;
            IsEnabled = source.IsEnabled;
        }
        
        /// <summary>
        /// Ignores both flags and always returns false; its only effect is re-running __init.
        /// </summary>
        public virtual bool ResetState(bool firstFlag, bool secondFlag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// The query hooks (IsActive, IsChecked, HasTextBinding, HasSecondaryText, GetShortValue,
        /// GetIndex) return false or 0 here, and the Read methods leave the wrapper they receive
        /// untouched. A caller holding the base type therefore sees an inactive, unchecked control
        /// with index 0.
        /// </summary>
        public virtual bool IsActive(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        public virtual void ReadActive(PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper activeValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual bool IsChecked(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// SetIndex, SetFlag, WriteInt, WriteBool and Refresh have empty bodies here, so values
        /// passed to them are dropped.
        /// </summary>
        public virtual void SetIndex(short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual bool HasTextBinding(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        public virtual void SetFlag(bool flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual void ReadShortValue(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper shortValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual void WriteInt(short value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual void ReadIndex(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper indexValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual void WriteBool(bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Stores the reference as given, null included, and returns false whatever was stored.
        /// </summary>
        public virtual bool SetClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            ClientData = clientData;
            return result;
        }
        
        public virtual void Refresh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        public virtual short GetShortValue(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            return result;
        }
        
        public virtual short GetIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            short result = 0;
            return result;
        }
        
        public virtual bool HasSecondaryText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            bool result = false;
            return result;
        }
        
        public virtual void ReadFlag(PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper flagValue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
}
