/*
 * Applies the primary axis limits and then scales the Y axis of every diagram. SetAxisRanges walks
 * the axes, takes the first one whose type is 0, and sets its range from PrimaryAxisSettings. It
 * then hands that same range to the inherited ScaleDiagrams, which also gives the range to every
 * plot as its X range. All of its state is in the inherited fields. They are nulled by every
 * reset, so PrimaryAxisSettings and YAxisSettings must be assigned after construction and before
 * SetAxisRanges runs.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    /// <summary>
    /// Sets the primary axis from PrimaryAxisSettings and then scales each diagram's Y axis through
    /// ScaleDiagrams.
    /// </summary>
    public class AxisRangeScaler : MultiYAxisScaler, IAxisScaler
    {
        //constructor
        #region constructor
        public
        AxisRangeScaler(
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
            : base(GlobalContext)
        {
            // The cast throws InvalidCastException when GlobalContext is not the generated
            // __GlobalContext type, so construction needs that concrete context.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext
                __GlobalContext
                =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext
                ;
            // ResetState has already run once through the base constructor. This second call
            // repeats the same reset.
            ResetState(false, false, GlobalContext);
        }
        #endregion

        //methods
        #region methods
        public
        override
        void
        __init(
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            // The base __init nulls all five inherited fields and zeroes the count. This override
            // adds nothing, so after any reset the settings and additional axes must be assigned
            // again.
            base.__init(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext
                __GlobalContext
                =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext
                ;
        }
        //--------------------
        public
        override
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
            // The new instance runs ResetState twice, once from the base constructor and once from
            // its own. Its fields are then null until __MOVE overwrites them.
            AxisRangeScaler
                copy
                =
                new AxisRangeScaler(GlobalContext);
            // __MOVE assigns references, so the copy shares the axis arrays and settings objects
            // with this instance.
            copy
                .__MOVE(this, GlobalContext);
            return copy;
        }
        //--------------------
        public
        override
        void
        __MOVE(
                object obj,
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            // The cast throws InvalidCastException if obj is a plain MultiYAxisScaler rather than
            // an AxisRangeScaler.
            AxisRangeScaler
                source
                =
                (AxisRangeScaler)obj;
            // Copies the base fields by reference. It does not call base.__MOVE.
            AdditionalYAxes
            =
            source.AdditionalYAxes;
            AdditionalYAxisSettings
            =
            source.AdditionalYAxisSettings;
            AdditionalYAxisCount
            =
            source.AdditionalYAxisCount;
            PrimaryAxisSettings
            =
            source.PrimaryAxisSettings;
            YAxisSettings
            =
            source.YAxisSettings;
        }
        //--------------------
        public
        override
        bool
        ResetState(
                bool initRetains,
                bool inCopyCode,
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            // Both flags are ignored and the result is always false. The only effect is the field
            // reset done by __init.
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
        SetAxisRanges(
                        IPlotAxisEnumerable axes,
                        IPlotDiagramEnumerable diagrams,
                        PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            IPlotAxisEnumerator
                axisEnumerator
                =
                null
                ;
            IPlotAxis
                currentAxis
                =
                null
                ;
            IPlotAxis
                primaryAxis
                =
                null
                ;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval
                range
                =
                new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(GlobalContext);
            // Default range 0 to 10000, used when no axis of type 0 exists. In that case no axis
            // is set here, but the diagrams are still scaled with it.
            range.Start
            =
            0f;
            range.End
            =
            10000f;
            // A fresh enumerator is fetched and Reset before the first MoveNext, so the search
            // always starts at the first axis.
            axisEnumerator
            =
            axes
            .GetEnumerator((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            axisEnumerator
            .Reset((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            while(
                axisEnumerator
                .MoveNext((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)
            )
            {
                currentAxis
                =
                axisEnumerator
                .GetCurrent((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                // An axis type of 0 marks the primary axis. Axes of any other type are skipped
                // without being changed.
                if(
                    0
                    ==
                    currentAxis
                    .GetAxisType(
                        (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)
                        GlobalContext
                        )
                )
                {
                    primaryAxis
                    =
                    currentAxis;
                    // PrimaryAxisSettings is dereferenced only when a type-0 axis exists, and a
                    // null value throws NullReferenceException here. For example, min 0 and max 60
                    // give a range of 0 to 60.
                    range
                        .Start
                        =
                        (float)
                        PrimaryAxisSettings
                        .GetMinVal((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                    // Keeps row at or above Start. Min 50 with max 20 gives a range of 50 to 50.
                    range
                        .End
                        =
                        (float)
                        (
                            System
                            .Math
                            .Max(
                                (float)PrimaryAxisSettings.GetMinVal((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext),
                                (float)PrimaryAxisSettings.GetMaxVal((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)
                                )
                           );
                    // The object passed here is the same interval later given to ScaleDiagrams.
                    // That method works on a deep copy, so the scaling does not alter it.
                    primaryAxis
                        .SetRange(
                            (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval)range
                            ,(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext
                        );
                    // currentAxis and primaryAxis are the same object at this point, so tick
                    // spacing goes to the primary axis.
                    currentAxis
                        .SetUseTickMarkFixedDistance(
                            PrimaryAxisSettings
                            .IsTickMarkFixedSpacing((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)
                            ,(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext
                        );
                    // Only the first axis of type 0 is handled. Any later one is left unchanged.
                    break;
                }
            }
            // This runs whether or not a primary axis was found. For each diagram,
            // ComputeAxisRange calls GetMode on YAxisSettings, so YAxisSettings must be non-null
            // whenever diagrams yields at least one entry.
            ScaleDiagrams(diagrams,range,GlobalContext);
        }
        //--------------------
        public
        override
        void
        Cleanup(
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
        }
    }
    #endregion
}
