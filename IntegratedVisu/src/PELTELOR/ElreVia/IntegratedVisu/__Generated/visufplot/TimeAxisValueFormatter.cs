/*
 * Configures an AxisValueFormatter for the time path: TValueToStr casts values within the int
 * range to long and formats them with TIME_TO_STRING.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    
    public class TimeAxisValueFormatter : PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisValueFormatter {
        
        public TimeAxisValueFormatter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The base constructor's InitializeState call already dispatches to this override, so
            // IsTimeFormat is true before this body runs. This second call repeats __init and sets
            // the flag again.
            this.InitializeState(false, false, GlobalContext);
        }
        
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
        }
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TimeAxisValueFormatter __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TimeAxisValueFormatter(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        
        /// <summary>
        /// Copies the same two fields as the base __MOVE; obj must be a TimeAxisValueFormatter or
        /// the cast throws InvalidCastException.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TimeAxisValueFormatter __typedSource = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.TimeAxisValueFormatter)(obj));
            this.IsTimeFormat = ((bool)(__typedSource.IsTimeFormat));
            this.FormattedText.__MOVE(__typedSource.FormattedText);
        }
        
        public override bool InitializeState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            // This must follow __init, which resets IsTimeFormat to false; in the other order the
            // formatter would take the LTIME path instead.
            this.IsTimeFormat = (bool)true;
            return result;
        }
        
        public override void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
}
