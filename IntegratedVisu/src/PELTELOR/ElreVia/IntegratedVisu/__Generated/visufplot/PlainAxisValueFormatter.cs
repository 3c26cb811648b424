/*
 * Configures an AxisValueFormatter for the non-time path: TValueToStr scales values by 1000,
 * rounds them to a multiple of 1000 and formats them as LTIME text.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
    
    public class PlainAxisValueFormatter : PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisValueFormatter {
        
        public PlainAxisValueFormatter(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            // The base constructor's InitializeState call already dispatches to this override, so
            // IsTimeFormat is false before this body runs. This second call repeats __init, which
            // creates a fresh FormattedText, and clears the flag again.
            this.InitializeState(false, false, GlobalContext);
        }
        
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
        }
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext __GLOBALCONTEXT = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlainAxisValueFormatter __deepCopy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlainAxisValueFormatter(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }
        
        /// <summary>
        /// Copies the same two fields as the base __MOVE; obj must be a PlainAxisValueFormatter or
        /// the cast throws InvalidCastException.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlainAxisValueFormatter __typedSource = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlainAxisValueFormatter)(obj));
            this.IsTimeFormat = ((bool)(__typedSource.IsTimeFormat));
            this.FormattedText.__MOVE(__typedSource.FormattedText);
        }
        
        /// <summary>
        /// Sets IsTimeFormat to false after __init, so every reset through InitializeState keeps
        /// this formatter on the LTIME path; the result is always false.
        /// </summary>
        public override bool InitializeState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            this.IsTimeFormat = (bool)false;
            return result;
        }
        
        public override void Reset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
    }
}
