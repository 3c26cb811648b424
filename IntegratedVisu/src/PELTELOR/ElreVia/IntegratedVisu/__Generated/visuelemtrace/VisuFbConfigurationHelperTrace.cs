/*
 * Turns trace axis settings into a plot axis configuration and supplies the lifecycle hooks that
 * its base Anr expects. The constructor calls arm, arm calls __init, and __init calls base.__init,
 * so every new instance is initialised before construction finishes. __getDeepCopy builds a fresh
 * instance and then calls __MOVE, which copies no state because the class declares no fields of
 * its own. ConvertAxisSettings2 hands the conversion to kms on the global context's Visuelemtrace
 * and then attaches the caller's value formatter to the result.
 */
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using System.Drawing.Drawing2D;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using global::PELTELOR.ElreVia.ConvertedIECCode.ElreViaVisu;
    using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;

    using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
    
    
    public class VisuFbConfigurationHelperTrace : Anr, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper2, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper
    {
        
        public VisuFbConfigurationHelperTrace(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : 
                base(GlobalContext)
        {
            // The cast throws InvalidCastException if GlobalContext is not a __GlobalContext, so
            // callers must pass the program's global context object.
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            // Both flags are false, and arm ignores them anyway; the call only serves to run
            // __init.
            this.arm(false, false, GlobalContext);
            
        }
        public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            base.__init(GlobalContext);
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
        }
        
        public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            VisuFbConfigurationHelperTrace copy = new VisuFbConfigurationHelperTrace(GlobalContext);
            // Because this class declares no fields, the copy takes no state from this object
            // here, and it ends up as initialised by its constructor.
            copy.__MOVE(this, GlobalContext);
            return copy;
        }
        public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            VisuFbConfigurationHelperTrace toMove = ((VisuFbConfigurationHelperTrace)(obj));
        }
        /// <summary>
        /// The flags are not read, and the result is always false.
        /// </summary>
        public override bool arm(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool ArmReturn = false;
            return ArmReturn;
        }
        public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
        }
        
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig ConvertAxisSettings2(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings axisSettings, short axisIndex, bool flag, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter valueFormatter, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext __global = ((__GlobalContext)(GlobalContext));
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig ConvertAxisSettings2Return = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Akw(GlobalContext);
            // kms builds the configuration from the settings, index and flag; the next line casts
            // its result to Akw to set joe, so a result that is not an Akw throws
            // InvalidCastException and a null result throws NullReferenceException.
            ConvertAxisSettings2Return = __global.Visuelemtrace.kms(axisSettings, axisIndex, flag, GlobalContext);
            ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Akw)(ConvertAxisSettings2Return)).joe = valueFormatter;
            return ConvertAxisSettings2Return;
        }
    }
}
