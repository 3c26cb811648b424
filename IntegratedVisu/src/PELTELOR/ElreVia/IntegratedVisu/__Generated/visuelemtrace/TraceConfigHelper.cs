/*
 * Extends TraceFbConfigHelper without adding fields of its own. It adds ConvertAxisSettings2,
 * which turns trace axis settings into a plot axis configuration and attaches a value formatter.
 * Reset, __init and the constructor only reach into the base class, so all instance state lives
 * there.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
    
    
    public class TraceConfigHelper : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceFbConfigHelper, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper2, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper {
        
        /// <summary>
        /// Reset runs after the base constructor has finished, so __init and base.__init have run
        /// by the time the object is returned.
        /// </summary>
        public TraceConfigHelper(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            this.Reset(false, false, GlobalContext);
        }
        
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            base.__init(GlobalContext);
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
        }
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceConfigHelper copy = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceConfigHelper(GlobalContext);
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        
        /// <summary>
        /// Only casts obj, so it throws InvalidCastException for anything that is not a
        /// TraceConfigHelper. It neither copies a field nor calls base.__MOVE, so a copy from
        /// __getDeepCopy carries only the state its own constructor set up.
        /// </summary>
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceConfigHelper source = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.TraceConfigHelper)(obj));
        }
        
        /// <summary>
        /// Ignores both flags and always returns false; the work happens in __init, which forwards
        /// to the base class.
        /// </summary>
        public override bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
        
        /// <summary>
        /// Overrides ClearHook with an empty body and does not call the base version, so clearing
        /// does nothing at this level.
        /// </summary>
        public override void ClearHook(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
        }
        
        /// <summary>
        /// Gets the axis config from context.Visuelemtrace.tcf, passing axisSettings, axisIndex and
        /// flag through unchanged. It then sets ValueFormatter on the result to formatter and
        /// returns that same object.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig ConvertAxisSettings2(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings axisSettings, short axisIndex, bool flag, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter formatter, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
            __GlobalContext context = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig config = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig(GlobalContext);
            // The result must be a PlotAxisConfig. The next statement casts it to set
            // ValueFormatter, which throws InvalidCastException for any other
            // IVisuStructPlotAxisConfig and NullReferenceException if tcf returns null.
            config = context.Visuelemtrace.tcf(axisSettings, axisIndex, flag, GlobalContext);
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig)(config)).ValueFormatter = formatter;
            return config;
        }
    }
}
