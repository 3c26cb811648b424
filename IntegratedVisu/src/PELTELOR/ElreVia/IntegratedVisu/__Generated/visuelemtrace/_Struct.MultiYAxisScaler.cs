/*
 * Fits the Y axes of plot diagrams. ScaleDiagrams walks each diagram, hands any additional Y axes
 * (with this object) to the Visuelemtrace helpers, then lets ComputeAxisRange fit the main Y axis
 * from YAxisSettings. ComputeAxisRange gives every plot the X range. When the settings' mode is 0
 * it gathers the Y extent of visible plots, pads it and keeps it within float range; otherwise it
 * uses the stored min and max. It then writes the result to the axis and back into the settings.
 * Additional axes and their settings sit in two parallel arrays plus a count, set by
 * SetAdditionalYAxes and searched by FindAxisSettings.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
    /// <summary>
    /// Every method takes the global context as its last parameter and casts it to the concrete
    /// __GlobalContext where it needs the Visufplot or Visuelemtrace helpers.
    /// </summary>
    public class MultiYAxisScaler : IAxisScalerSupportsMultipleYAxes
    {
        //fields
        #region fields
        public IPlotAxis[] AdditionalYAxes;
        /// <summary>
        /// Parallel to AdditionalYAxes: the settings at index i belong to the axis at index i,
        /// which is how FindAxisSettings pairs them.
        /// </summary>
        public IAxisSettings[] AdditionalYAxisSettings;
        /// <summary>
        /// Number of valid entries in the two arrays; FindAxisSettings only looks at indices 0 to
        /// count-1, so both arrays need at least this many elements.
        /// </summary>
        public short AdditionalYAxisCount;
        public IAxisSettings PrimaryAxisSettings;
        /// <summary>
        /// Settings for each diagram's main Y axis. It must be assigned before ScaleDiagrams runs,
        /// because ComputeAxisRange calls GetMode on it in every case and a null value throws
        /// NullReferenceException.
        /// </summary>
        public IAxisSettings YAxisSettings;
        #endregion

        //constructor
        #region constructor
        public
        MultiYAxisScaler(
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext
                __GlobalContext
                =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext
                ;
            // Sets every field to null or zero through __init; the flag ResetState returns is not
            // used.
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
            AdditionalYAxes
            =
            null;
            AdditionalYAxisSettings
            =
            null;
            AdditionalYAxisCount
            =
            0;
            PrimaryAxisSettings
            =
            null;
            YAxisSettings
            =
            null;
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
            // The copy is built with the same context and then takes over all fields through
            // __MOVE. Arrays and settings objects are assigned by reference, so the copy and the
            // original share them.
            MultiYAxisScaler
                copy
                =
                new MultiYAxisScaler(GlobalContext);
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
            // A null obj passes the cast but fails with NullReferenceException at the first field
            // read; an object of another type throws InvalidCastException here.
            MultiYAxisScaler
                source
                =
                (MultiYAxisScaler)obj;
            // Plain reference assignment: afterwards both objects point to the same arrays, so an
            // element changed through one is seen through the other.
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
        virtual
        bool
        ResetState(
                bool initRetains,
                bool inCopyCode,
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            // Only resets the fields; initRetains and inCopyCode do not change what happens, and
            // the result is always false.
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
        ScaleDiagrams(
                IPlotDiagramEnumerable diagrams,
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval totalRange,
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext
                __GlobalContext
                =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext
                ;
            // Works on a deep copy of the caller's interval, so the object handed to
            // PlotAdditionalYAxes and ComputeAxisRange is not the caller's instance.
            totalRange
                =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval)
                totalRange
                .__getDeepCopy(GlobalContext)
                ;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator
                diagramEnumerator
                =
                null
                ;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram
                diagram
                =
                null
                ;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerable
                plots
                =
                null
                ;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerator
                plotEnumerator
                =
                null
                ;
            diagramEnumerator
                =
                diagrams
                .GetEnumerator((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)
                ;
            // Reset is called before the first MoveNext, so the walk begins at the start of the
            // diagram sequence.
            diagramEnumerator
                .Reset((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            while(
                diagramEnumerator
                .MoveNext((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)
            )
            {
                diagram
                =
                diagramEnumerator
                .GetCurrent((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                // When HasAdditionalYAxes holds for a diagram, PlotAdditionalYAxes is given this scaler and the range before the
                // diagram's own Y axis is scaled below. The main Y-axis scaling then still runs
                // for that diagram.
                if(
                    __GlobalContext
                    .Visuelemtrace
                    .HasAdditionalYAxes(diagram,GlobalContext)
                )
                {
                    __GlobalContext
                        .Visuelemtrace
                        .PlotAdditionalYAxes(diagram,this,totalRange,GlobalContext);
                }
                // A fresh enumerator over this diagram's plots is passed to ComputeAxisRange,
                // which resets it before use.
                plots
                =
                diagram
                .GetPlots((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                plotEnumerator
                =
                plots
                .GetEnumerator((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                // Every diagram's main Y axis uses the same YAxisSettings. includeAllPlots is
                // false, so plots for which HasYAxis holds are left out of the data range.
                ComputeAxisRange(
                    diagram
                    .GetAxisY((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)
                    ,YAxisSettings
                    ,plotEnumerator
                    ,totalRange
                    ,false
                    ,GlobalContext
                    );
            }
        }
        //--------------------
        public
        virtual
        IAxisSettings
        FindAxisSettings(
                IPlotAxis axis,
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            // Linear search that compares each stored axis with == (reference identity for
            // interface types) and returns the settings at the first matching index; with no match
            // or a count of 0 it returns null. Example: with count 2 and axis equal to
            // AdditionalYAxes[1], index 0 misses, index becomes 1, found turns true and
            // AdditionalYAxisSettings[1] is returned.
            IAxisSettings
                result
                =
                null
                ;
            bool
                found
                =
                false
                ;
            short
                index
                =
                0
                ;
            // Both operands are plain bools, so the non-short-circuit & still ends the loop once
            // index reaches the count or a match is found.
            while(
                index < AdditionalYAxisCount & !found
            )
            {
                found
                =
                AdditionalYAxes[index] == axis;
                if(
                    found
                )
                {
                    result
                    =
                    AdditionalYAxisSettings[index];
                }
                else
                {
                    // Index only advances on a miss, so after a hit it still points at the matched
                    // entry when the loop exits.
                    index
                    =
                    (short)(index+1);
                }
            }
            return result;
        }
        //--------------------
        public
        virtual
        void
        SetAdditionalYAxes(
                IPlotAxis[] axes,
                IAxisSettings[] settings,
                short count,
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            // Stores the caller's arrays themselves, not copies; count must not exceed either
            // array's length, or FindAxisSettings indexes past the end.
            AdditionalYAxes
            =
            axes;
            AdditionalYAxisSettings
            =
            settings;
            AdditionalYAxisCount
            =
            count;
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
        ComputeAxisRange(
                IPlotAxis axis,
                IAxisSettings axisSettings,
                IPlotEnumerator plotEnumerator,
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval totalRange,
                bool includeAllPlots,
                PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext
        )
        {
            PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext
                __GlobalContext
                =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext
                ;
            // Deep copy again, so SetXRange on each plot receives this local interval rather than
            // the caller's object.
            totalRange
                =
                (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval)
                totalRange
                .__getDeepCopy(GlobalContext)
                ;
            IPlot
                plot
                =
                null
                ;
            PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot2
                plot2
                =
                null
                ;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval
                resultRange
                =
                new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval
                plotRange
                =
                new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(GlobalContext);
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval
                dataRange
                =
                new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(GlobalContext);
            bool
                visible
                =
                false
                ;
            float
                margin
                =
                0f
                ;
            float
                minValue
                =
                0f
                ;
            float
                maxValue
                =
                0f
                ;
            float
                center
                =
                0f
                ;
            float
                lowerLimit
                =
                0f
                ;
            float
                upperLimit
                =
                0f
                ;
            bool
                included
                =
                false
                ;
            IAxisView
                axisView
                =
                null
                ;
            // The limits are the widest float values, so the Max and Min clamping below only keeps
            // Start - margin and End + margin inside the float range.
            upperLimit
                =
                float.MaxValue;
            lowerLimit
                =
                float.MinValue;
            // dataRange begins as the interval from EmptyInterval and only changes through rrc,
            // for plots that pass the checks below.
            dataRange
                =
                __GlobalContext
                .Visufplot
                .EmptyInterval(GlobalContext);
            plotEnumerator
                .Reset((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
            while(
                plotEnumerator
                .MoveNext((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)
            )
            {
                plot
                =
                plotEnumerator
                .GetCurrent((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                // Every plot gets the shared X range whatever the axis mode; only mode 0 also
                // reads Y data.
                plot
                .SetXRange(
                    (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval)totalRange
                    ,(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext
                );
                // Y data are gathered only when the settings' mode is 0 (the value of
                // AxisModes.ModeAuto); for other modes the loop only sets X ranges.
                if(
                    0
                    ==
                    axisSettings
                    .GetMode((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)
                )
                {
                    // Plots that do not implement IPlot2 have no visibility query and count as
                    // visible.
                    plot2
                    =
                    plot
                    as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot2;
                    if(
                        plot2
                        !=
                        null
                    )
                    {
                        visible
                        =
                        plot2
                        .IsVisible((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                    }
                    else
                    {
                        visible
                        =
                        true;
                    }
                    included
                    =
                    true;
                    // When includeAllPlots is true, every visible plot counts, whether or not
                    // HasYAxis holds for it.
                    if(
                        !includeAllPlots
                    )
                    {
                        included
                        =
                        !
                        __GlobalContext
                        .Visuelemtrace
                        .HasYAxis(plot,GlobalContext);
                    }
                    if(
                        visible
                        &included
                    )
                    {
                        plotRange
                        =
                        (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval)
                        plot
                        .ComputeMinMaxY((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                        // A plot range whose Start is greater than its End is skipped, so it never
                        // feeds into dataRange.
                        if(
                            plotRange
                            .Start <= plotRange.End
                        )
                        {
                            dataRange
                            =
                            __GlobalContext
                            .Visufplot
                            .rrc(dataRange,plotRange,GlobalContext);
                        }
                    }
                }
            }
            // resultRange is replaced here, and its Start and End are overwritten below in both
            // branches.
            resultRange
                =
                __GlobalContext
                .Visufplot
                .EmptyInterval(GlobalContext);
            // Auto range needs mode 0 and a valid dataRange. A non-zero mode, or mode 0 with no
            // usable plot data, falls through to the stored min and max of the settings.
            if(
                0
                ==
                axisSettings
                .GetMode((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)
                &
                !
                __GlobalContext
                .Visufplot
                .IsInvalidInterval(dataRange,GlobalContext)
            )
            {
                // When rrh gives 0, the margin is 1 if Start is 0, otherwise half of |Start|
                // (Start 4 gives margin 2, so 4..4 becomes 2..6). Otherwise the margin is 5% of
                // rrh (rrh 20 gives margin 1, so Start 10 and End 30 become 9 and 31).
                if(
                    0f
                    ==
                    __GlobalContext
                    .Visufplot
                    .rrh(dataRange,GlobalContext)
                )
                {
                    if(
                        0f
                        ==
                        dataRange
                        .Start
                    )
                    {
                        margin
                        =
                        1f;
                    }
                    else
                    {
                        margin
                        =
                        (float)(System.Math.Abs(dataRange.Start) * 0.5f);
                    }
                }
                else
                {
                    margin
                    =
                    (float)
                    (
                        __GlobalContext.Visufplot.rrh(dataRange,GlobalContext)
                        * 0.05f
                        );
                }
                // Max against float.MinValue here and Min against float.MaxValue below keep each
                // padded bound a finite float even when the margin would push it past the float
                // range.
                minValue
                =
                (float)
                (
                    System
                    .Math
                    .Max(
                        lowerLimit,
                        dataRange
                        .Start - margin
                    )
                );
                maxValue
                =
                (float)
                (
                    System
                    .Math
                    .Min(
                        upperLimit,
                        dataRange
                        .End + margin
                        )
                );
                // Tests whether maxValue - minValue would exceed about float.MaxValue, written as
                // -min > MaxValue - max so the difference itself is never formed. If so, the range
                // is recentred and cut to just under float.MaxValue wide: min -3e38 and max 3e38
                // give center 0 and become roughly -1.7e38 and 1.7e38.
                if(
                    0f
                    -
                    minValue
                    >
                    0.999999999999998
                    *
                    upperLimit
                    -
                    maxValue
                )
                {
                    // Halving each bound before adding keeps the sum in range even for bounds near
                    // the float limits.
                    center
                    =
                    (float)
                    (
                        minValue
                        /
                        2d
                        +
                        maxValue
                        /
                        2d
                        );
                    minValue
                        =
                        (float)
                        (
                            center
                            -
                            0.999999999999999
                            *
                            upperLimit
                            /
                            2d
                            );
                    maxValue
                        =
                        (float)
                        (
                            center
                            +
                            0.999999999999999
                            *
                            upperLimit
                            /
                            2d
                            );
                }
            }
            else
            {
                // Stored values are used as given, but maxValue is raised to minValue if it is
                // lower: min 10 and max 5 give the range 10..10. Because the end of this method
                // writes the result back into the settings, mode 0 with no valid data reuses the
                // previous range.
                minValue
                =
                (float)
                axisSettings
                .GetMinVal((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
                maxValue
                =
                (float)
                (
                    System
                    .Math
                    .Max(
                        (float)axisSettings.GetMinVal((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext),
                        (float)axisSettings.GetMaxVal((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext)
                        )
                   );
            }
            resultRange
                .Start
                =
                (float)
                minValue;
            resultRange
                .End
                =
                (float)
                maxValue;
            // Only settings that also implement IAxisView can override the result; for any other
            // settings the range computed above is used.
            axisView
                =
                axisSettings
                 as IAxisView;
            if(
                axisView
                !=
                null
            )
            {
                // Without auto-scale, the computed range is replaced completely with the axis
                // view's own configuration.
                if(
                    !axisView.IsAutoScale(GlobalContext)
                )
                {
                    resultRange
                        =
                        axisView.GetAxisConfig(GlobalContext);
                }
            }
            // The final range goes both to the axis and back into the settings, so after this call
            // the stored min and max match what the axis shows.
            axis
                .SetRange(
                    (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval)resultRange
                    ,(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext
                );
            axisSettings
                .SetMinVal(
                    (float)resultRange.Start
                    ,(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext
                );
            axisSettings
                .SetMaxVal(
                    (float)resultRange.End
                    ,(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext
                );
            // Tick spacing is copied from the settings on every call, independent of the range
            // mode.
            axis
                .SetUseTickMarkFixedDistance(
                    axisSettings
                    .IsTickMarkFixedSpacing(
                        (PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext
                        )
                    ,(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext
                );
        }
        #endregion
    }
}
