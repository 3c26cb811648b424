using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;

#pragma warning disable

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{

    /// <summary>
    /// Empty FB of type: TraceFbConfigHelper
    /// </summary>
    public class TraceFbConfigHelper
    		: PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper
    {

        /// <summary>
        /// Constructor for FB of type TraceFbConfigHelper
        /// </summary>
        public TraceFbConfigHelper(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // Reset calls an empty __init, so construction only checks the type of the context.
            Reset(false, false, GlobalContext);
        }


        /// <summary>
        /// Initilization for FB of type TraceFbConfigHelper
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
        }

        /// <summary>
        /// Creates an inherited deep copy of a FB of type TraceFbConfigHelper
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            TraceFbConfigHelper val = new TraceFbConfigHelper(GlobalContext);
            val.__MOVE(this, GlobalContext);
            return val;
        }
        
        /// <summary>
        /// Move the member variables of a FB of type TraceFbConfigHelper
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // This helper has no fields, so a move copies nothing. The cast still throws
            // InvalidCastException for an object of another type.
            TraceFbConfigHelper other = ((TraceFbConfigHelper)(obj));
        }

        /// <summary>
        /// Implementation of the FB of type TraceFbConfigHelper
        /// </summary>
        public virtual Boolean Reset(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            Boolean result = false;
            
            return result;
        }

        /// <summary>
        /// interface function of base block: VisuFbConfigurationHelper
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig FillVisuStructPlotConfig(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.ITraceMgrVariable traceVariable, IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // The object created here is replaced by the value returned on the next line. The
            // caller always receives that returned configuration, and a null from it would be
            // passed through.
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotConfig result = new PlotConfig(GlobalContext);
            result = oGlobalContext.Visuelemtrace.CreatePlotConfig(traceVariable, GlobalContext);
            return result;
        }
        /// <summary>
        /// interface function of base block: VisuFbConfigurationHelper
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig ConvertAxisSettings(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings axisSettings, Int16 axisIndex, Boolean flag, IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // This instance is likewise replaced by the returned axis configuration. axisIndex and
            // flag are passed through unchanged.
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig result = new PlotAxisConfig(GlobalContext);
            result = oGlobalContext.Visuelemtrace.tcf(axisSettings, axisIndex, flag, GlobalContext);
            return result;
        }

        /// <summary>
        /// interface function of base block: VisuFbConfigurationHelper
        /// </summary>
        public virtual void ClearHook(IGlobalContext GlobalContext)
        {
        }

    }
}
