/*
 * Holds a small record of two long values and two short values, with the same lifecycle as the
 * other generated records in this code. The context constructor zeroes all four fields through
 * Reset and __init. __MOVE copies all four fields from another instance, and __getDeepCopy pairs a
 * bare instance with __MOVE to build an independent copy. All fields are value types, so instances
 * never share state.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	using PELTELOR.ElreVia.ConvertedIECCode;
    public class ElementState2 {
        
        public long Ticks;
        
        public long Stamp;
        
        public short Row;
        
        public short Column;
        
        
        /// <summary>
        /// Sets all four fields to zero through Reset. The parameterless constructor leaves them at
        /// their default values, which are also zero.
        /// </summary>
        public ElementState2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // The cast throws InvalidCastException for a context that is not a __GlobalContext,
            // before any field is reset.
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        
        public ElementState2() :
                base() {
        }
        
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Ticks = 0;
            this.Stamp = 0;
            this.Row = 0;
            this.Column = 0;
        }
        
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // Uses the parameterless constructor, since __MOVE overwrites every field.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementState2 copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementState2();
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // A source of another type throws InvalidCastException. A null source passes the cast
            // and then throws NullReferenceException on the first field read.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementState2 source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementState2)(obj));
            this.Ticks = source.Ticks;
            this.Stamp = source.Stamp;
            this.Row = source.Row;
            this.Column = source.Column;
        }
        
        
        /// <summary>
        /// Always returns false, and the retain and copy-code flags are ignored.
        /// </summary>
        public virtual bool Reset(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            // __init is virtual, so a subclass override runs here as well, even when Reset is
            // reached from this class's constructor.
            this.__init(GlobalContext);
            bool result = default(bool);
            return result;
        }
    }
}
