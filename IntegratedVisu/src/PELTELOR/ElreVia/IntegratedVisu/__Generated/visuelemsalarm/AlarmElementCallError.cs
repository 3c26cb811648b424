/*
 * Carries the error reported for an alarm element call: a numeric code, a method and an action,
 * plus an optional character array of extra detail. Construction runs Reset, which runs __init and
 * zeroes the three numbers. __getDeepCopy makes a fresh object and fills it with __MOVE, and each
 * Set_ method assigns one field.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
    public class AlarmElementCallError : PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IVisuStructAlarmElementCallError {
        public long ErrorCode;
        public short ErrorMethod;
        public short ErrorAction;
        /// <summary>
        /// __init never assigns this array, so it is null on a new object and keeps whatever it
        /// held across a later Reset.
        /// </summary>
        public char[] AdditionalErrorInfo;
        // Methods
        public AlarmElementCallError(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            Reset(false, false, GlobalContext);
        }
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException for any context that is not a __GlobalContext,
            // although GCont is not used afterwards.
            __GlobalContext GCont = (__GlobalContext)GlobalContext;
            this.ErrorCode = 0;
            this.ErrorMethod = 0;
            this.ErrorAction = 0;
        }
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext GCont = (__GlobalContext)GlobalContext;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementCallError localObj = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementCallError(GlobalContext);
            // The new object has already passed through __init, so __MOVE only has to overwrite;
            // after it returns, every field equals the source's.
            localObj.__MOVE(this, GlobalContext);
            return localObj;
        }
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // A null obj throws NullReferenceException on the first field read, and an object of
            // another type throws InvalidCastException.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementCallError orgObj = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElementCallError)(obj));
            this.ErrorCode = orgObj.ErrorCode;
            this.ErrorMethod = orgObj.ErrorMethod;
            this.ErrorAction = orgObj.ErrorAction;
            // Array assignment copies the reference, so the copy and the source share one char
            // array, and writing into it through either object changes both.
            this.AdditionalErrorInfo = orgObj.AdditionalErrorInfo;
        }
        public void Set_udierrcode(long udierrcode) {
            this.ErrorCode = udierrcode;
        }
        public void Set_ierrormethod(short ierrormethod) {
            this.ErrorMethod = ierrormethod;
        }
        public void Set_ierroraction(short ierroraction) {
            this.ErrorAction = ierroraction;
        }
        /// <summary>
        /// Stores the caller's array itself, not a copy of it.
        /// </summary>
        public void Set_psadditionalerrorinfo(char[] psadditionalerrorinfo) {
            this.AdditionalErrorInfo = psadditionalerrorinfo;
        }
        public virtual bool Reset(bool optionA, bool optionB, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            // rc stays default(bool), so Reset returns false in every case.
            bool rc = default(bool);
            return rc;
        }
    }
}
