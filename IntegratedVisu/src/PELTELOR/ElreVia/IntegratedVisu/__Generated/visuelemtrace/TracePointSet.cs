/*
 * Holds a fill color scheme and an element look, and can give them a starting state or hand out
 * independent copies of each. The constructor and Reset only build fresh default objects.
 * Initialize must be called separately to set the red color and the Timing values, and a later
 * Reset drops them again. CloneSource and CloneTiming return deep copies, so callers can change
 * the result without touching this set.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
    
    
    public class TracePointSet {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme Source;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook Timing;
        
        public TracePointSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            Source = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            Timing = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TracePointSet copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TracePointSet(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// Replaces both members with deep copies of the source's members. obj must be a
        /// TracePointSet or the cast throws InvalidCastException.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TracePointSet source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TracePointSet)(obj));
            Source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(source.Source.__getDeepCopy(GlobalContext)));
            Timing = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(source.Timing.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Ignores both flags and always returns false. It swaps in fresh Source and Timing
        /// objects, which undoes anything Initialize set.
        /// </summary>
        public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Not called by the constructor or by Reset, so these values hold only after an explicit
        /// call.
        /// </summary>
        public virtual void Initialize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            // Masking with 4294967295 keeps the low 32 bits of ColorArgbRed, so the value fits the
            // range of uint before the cast.
            this.Source.PrimaryColor = ((uint)((context.Visuelembase.Constants2.ColorArgbRed & 4294967295L)));
            // A later Reset replaces Timing with a fresh ElementLook, so these three settings are
            // lost.
            this.Timing.Version = 1;
            this.Timing.ValueA = 1L;
            this.Timing.ValueB = 0L;
        }
        
        /// <summary>
        /// Does nothing; both members stay as they are until Reset or __MOVE replaces them.
        /// </summary>
        public virtual void Cleanup(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Deep-copies Source into temp and then deep-copies temp into result. The objects created
        /// at declaration are replaced, and the returned scheme shares no reference with Source.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme CloneSource(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme temp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
            temp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(this.Source.__getDeepCopy(GlobalContext)));
            result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(temp)).__getDeepCopy(GlobalContext)));
            return result;
        }
        
        /// <summary>
        /// Works like CloneSource for Timing: the returned ElementLook is a deep copy, so edits to
        /// it leave this set's Timing unchanged.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook CloneTiming(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook temp = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
            temp = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(this.Timing.__getDeepCopy(GlobalContext)));
            result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(temp)).__getDeepCopy(GlobalContext)));
            return result;
        }
    }
}
