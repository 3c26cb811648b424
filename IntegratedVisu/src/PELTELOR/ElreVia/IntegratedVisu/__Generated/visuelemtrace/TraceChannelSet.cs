/*
 * Holds three FlagState values as one resettable record. The constructor calls Reset, and Reset
 * calls __init to build a fresh FlagState for each channel. __getDeepCopy creates a new instance
 * and fills it through __MOVE, which deep-copies each channel so the copy shares no FlagState with
 * its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
    
    
    public class TraceChannelSet {
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlagState FirstChannel;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlagState SecondChannel;
        
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlagState ThirdChannel;
        
        /// <summary>
        /// Construction goes through Reset, so a new instance starts with all three channels set
        /// rather than null.
        /// </summary>
        public TraceChannelSet(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            FirstChannel = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlagState(GlobalContext);
            SecondChannel = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlagState(GlobalContext);
            ThirdChannel = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlagState(GlobalContext);
        }
        
        /// <summary>
        /// Creating the copy already builds three default FlagState objects via Reset, and __MOVE
        /// then replaces them with copies of the source's channels.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceChannelSet copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceChannelSet(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// Assigns deep copies rather than the source's references, so later edits to either set do
        /// not reach the other. obj must be a TraceChannelSet or the cast throws
        /// InvalidCastException.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceChannelSet source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceChannelSet)(obj));
            FirstChannel = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlagState)(source.FirstChannel.__getDeepCopy(GlobalContext)));
            SecondChannel = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlagState)(source.SecondChannel.__getDeepCopy(GlobalContext)));
            ThirdChannel = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FlagState)(source.ThirdChannel.__getDeepCopy(GlobalContext)));
        }
        
        /// <summary>
        /// Ignores both flags and always returns false. Its only effect is to replace all three
        /// channels with new FlagState objects, so objects a caller still holds are no longer part
        /// of this set.
        /// </summary>
        public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
