/*
 * Forwards plot-scale updates to ScaleAxis in the Visuelemtrace part of the generated global
 * context, passing every argument through unchanged. The class holds no fields. Its lifecycle
 * methods therefore do no more than cast the context, check the source type and return false from
 * ResetState. All scaling decisions, such as how time and plotDataCount are used, are made by
 * ScaleAxis and not here.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    /// <summary>
    /// Has no state of its own. Copying and resetting do nothing beyond creating a new instance.
    /// </summary>
    public class OnlinePlotHelper : IVisuFbOnlineHelper
    {
        //constructor
        #region constructor
        public
        OnlinePlotHelper(
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            // The cast throws InvalidCastException when GlobalContext is not the generated
            // __GlobalContext type, so even construction needs that concrete context.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext
                __GlobalContext
                =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext
                ;
            // ResetState is virtual, so a subclass override already runs here, before the subclass
            // constructor body.
            ResetState(false, false, GlobalContext);
        }
        #endregion

        //methods
        #region methods
        public
        virtual
        void
        __init(
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext
                __GlobalContext
                =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext
                ;
        }
        //--------------------
        public
        virtual
        object
        __getDeepCopy(
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext
                __GlobalContext
                =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext
                ;
            // The new instance is fully independent, since there is no state to share. __MOVE
            // below only checks the source type.
            OnlinePlotHelper
                copy
                =
                new OnlinePlotHelper(GlobalContext);
            copy
                .__MOVE(this, GlobalContext);
            return copy;
        }
        //--------------------
        public
        virtual
        void
        __MOVE(
                object obj,
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            // Only checks the type. The cast throws InvalidCastException if obj is not an
            // OnlinePlotHelper, and there are no fields to copy.
            OnlinePlotHelper
                source
                =
                (OnlinePlotHelper)obj;
        }
        //--------------------
        public
        virtual
        bool
        ResetState(
                bool initRetains,
                bool inCopyCode,
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            // __init performs nothing but the context cast. The flags are ignored and the result
            // is always false.
            __init(GlobalContext);
            bool
                result
                =
                false
                ;
            return result;
        }
        //--------------------
        public
        virtual
        void
        Cleanup(
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
        }
        //--------------------
        public
        virtual
        void
        UpdatePlotScales(
                IAxisSettings graphSettings,
                IAxisSettings axisSettingY,
                long time,
                IVisuTracePlotData[] plotData,
                short plotDataCount,
                PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot plot,
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext
                GlobalContext
        )
        {
            // The concrete context type is needed to reach Visuelemtrace. Any other IGlobalContext
            // implementation makes this cast throw.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext
                __GlobalContext
                =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)
                GlobalContext
                ;
            // plotDataCount is passed on without being checked against the length of plotData
            // here. The caller must keep it within the array or rely on ScaleAxis to handle it.
            __GlobalContext
                .Visuelemtrace
                .ScaleAxis(
                    graphSettings,axisSettingY,time,plotData,plotDataCount,plot,GlobalContext
                    );
        }
    }
    #endregion
}
