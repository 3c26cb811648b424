/*
 * Holds a fixed buffer of 20 PlotInterval entries together with an index and a count, and resets
 * them together. The constructor calls Reset, which runs __init to zero both numbers and fill
 * every slot with a new PlotInterval. __getDeepCopy builds such a fresh instance and fills it
 * through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
    
    
    public class TraceSampleSet {
        
        /// <summary>
        /// SampleIndex and SampleCount both start at 0 after __init, and __MOVE copies them as
        /// plain values.
        /// </summary>
        public long SampleIndex;
        
        public long SampleCount;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval[] Samples;
        
        public TraceSampleSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            SampleIndex = 0L;
            SampleCount = 0L;
            int index;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet self = this;
            int[] dimensions = new int[1];
            // The buffer size is fixed at 20. The loop below uses the same bound, so both must
            // change together.
            dimensions[0] = 20;
            self.Samples = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_46(dimensions, GlobalContext);
            index = 0;
            // Gives each slot its own PlotInterval, so no entry is null after a reset.
            for (; (index < 20); index = (index + 1)) {
                this.Samples[index] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(GlobalContext);
            }
        }
        
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceSampleSet)(obj));
            SampleIndex = source.SampleIndex;
            SampleCount = source.SampleCount;
            // this.Samples is passed by value to __ArrayCopy.__MOVE, so this instance keeps its
            // own array object.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.Samples, this.Samples, GlobalContext);
        }
        
        public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
