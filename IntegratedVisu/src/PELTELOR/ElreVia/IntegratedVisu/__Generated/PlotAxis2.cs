/*
 * Lays out and draws one plot axis. DrawAxis reads configuration, position and range from a
 * provider and gets a tick step and count, either fixed from the configuration or from
 * ComputeTickStep. It then picks a calendar or linear scale and walks the scale's steps, issuing
 * marker, frame, rectangle, tick-label, text, axis-line and grid calls on the graphics object
 * before EndDraw. ComputeTickStep grows the step by factors from the configuration's label indices
 * until the division count fits the axis length, and records those factors in StepFactors.
 * StepSequence then refines the step again if too few divisions remain.
 */
using System;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    namespace visufplot
    {
        public class PlotAxis2 : object
        {
            /// <summary>
            /// Factors applied while coarsening the step in ComputeTickStep; cleared at the start
            /// of every call and then handed to StepSequence, so the list reflects only the last
            /// computation.
            /// </summary>
            public  UdintList StepFactors;
            public  UdintListEnumerator StepSequence;
            /// <summary>
            /// Upper bound on the division count in ComputeTickStep; __init sets 11 and
            /// SetMaxDivisions replaces it.
            /// </summary>
            public double MaxDivisions = (0.0);
            public bool UseMilliseconds;
            /// <summary>
            /// Minimum X gap between consecutive drawn labels when DrawAxis is not told to draw
            /// them all; with the default 0, a label is drawn whenever it lies strictly right of
            /// the last drawn one.
            /// </summary>
            public short MinLabelSpacing;
            
            /// <summary>
            /// Construction runs Configure, which resets every field through __init.
            /// </summary>
            public PlotAxis2(IGlobalContext GlobalContext) : base()
            {
                Configure(false,false,GlobalContext) /* Init-Methode aufrufen */;
            }
            public virtual void __init(IGlobalContext GlobalContext)
            {
                StepFactors = new visufplot.UdintList(GlobalContext);
                StepSequence = new visufplot.UdintListEnumerator(GlobalContext);
                MaxDivisions = (double)(11.0);
                UseMilliseconds = false;
                MinLabelSpacing = 0;
            }
            /// <summary>
            /// Copies by constructing a fresh instance and then overwriting its fields with __MOVE.
            /// </summary>
            public virtual object __getDeepCopy(IGlobalContext GlobalContext)
            {
                PlotAxis2 p = new PlotAxis2(GlobalContext);
                p.__MOVE(this, GlobalContext);
                return p;
            }
            public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
            {
                PlotAxis2 p = (PlotAxis2)obj;
                // Both lists are deep copied, so the copy and the source do not share factor
                // state.
                StepFactors = (UdintList)p.StepFactors.__getDeepCopy(GlobalContext);
                StepSequence = (UdintListEnumerator)p.StepSequence.__getDeepCopy(GlobalContext);
                MaxDivisions = p.MaxDivisions;
                UseMilliseconds = p.UseMilliseconds;
                MinLabelSpacing = p.MinLabelSpacing;
            }
            public virtual bool Configure( bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
            {
                
                __init(GlobalContext);
                bool Configure = false;
                return Configure;
            }
            public virtual void Refresh(IGlobalContext GlobalContext)
            {
            }
            /// <summary>
            /// Returns the tick step in the range's units and writes the subdivision count to
            /// stepCount. Example: axis kind 0 with length 600 gives 600/150 = 4 length-based
            /// divisions, raised to at least 3 and capped by MaxDivisions 11, so the step is
            /// coarsened while more than 4 divisions remain.
            /// </summary>
            public virtual long ComputeTickStep (long range, double length, PlotAxisConfig config, LongWrapper stepCount, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                // Works on a copy of config, so enumerating its index lists does not act on the
                // caller's object.
                config = (PlotAxisConfig)config.__getDeepCopy(GlobalContext);
                long ComputeTickStep = 0L;
                double rangeValue = (0.0);
                double spacing = (0.0);
                double divisions = (0.0);
                double factor = (0.0);
                double pixelsPerDivision = (0.0);
                double subFactor = (0.0);
                IUDINTEnumerator factorEnumerator = null;
                double limit = (0.0);
                long currentFactor = 0L;
                double minDivisions = (3.0);
                rangeValue = range;
                // Used in both loop guards: comparing the running factor against MaxValue divided
                // by the next multiplier keeps the product inside the double range.
                limit = double.MaxValue;
                spacing = config.Spacing;
                divisions = (double)(1.0) + context.Visufplot.soe((double)(rangeValue / spacing), GlobalContext) /* FUNCTION CALL */;
                StepFactors.Clear(GlobalContext) /* FUNCTION CALL */;
                factorEnumerator = (IUDINTEnumerator)config.LabelIndices.GetEnumerator(GlobalContext) /* FUNCTION CALL */;
                // MoveNext comes before the first GetCurrent, so the enumerator starts on the
                // first configured factor.
                factorEnumerator.MoveNext(GlobalContext) /* FUNCTION CALL */;
                factor = (double)(1.0);
                // Axis kind 0 allows one division per 150 length units, other kinds one per 50.
                if ((0 == config.AxisKind))
                {
                    pixelsPerDivision = (double)(150.0);
                }
                else
                {
                    pixelsPerDivision = (double)(50.0);
                }
                while ((divisions > Math.Min(MaxDivisions, Math.Max(minDivisions, (double)(length / pixelsPerDivision))) && (factor <= (double)(limit / (factorEnumerator.GetCurrent(GlobalContext) * spacing)))))
                {
                    // The mask keeps the factor in the unsigned 32-bit range.
                    currentFactor = factorEnumerator.GetCurrent(GlobalContext) & 0xFFFFFFFFL;
                    LongWrapper factorWrapper = new LongWrapper();
                    factorWrapper.value = currentFactor;
                    // The value read back from the wrapper after AddValue is the one used as the
                    // multiplier.
                    this.StepFactors.AddValue(factorWrapper, GlobalContext) /* FUNCTION CALL */;
                    currentFactor = factorWrapper.value;
                    factor = (double)(factor * currentFactor);
                    divisions = (double)(1.0) + context.Visufplot.soe((double)(rangeValue / (double)(spacing * factor)), GlobalContext) /* FUNCTION CALL */;
                    factorEnumerator.MoveNext(GlobalContext) /* FUNCTION CALL */;
                }
                // The second phase steps through the recorded coarsening factors together with the
                // configuration's tick indices; dividing spacing by the growing subFactor makes
                // ticks finer while fewer than 3 divisions remain.
                StepSequence.Initialize(StepFactors, config.TickIndices, GlobalContext);
                StepSequence.MoveNext(GlobalContext) /* FUNCTION CALL */;
                subFactor = (double)(1.0);
                while ((divisions < minDivisions && (subFactor <= (double)(limit / StepSequence.GetCurrent(GlobalContext)))))
                {
                    subFactor = (double)(subFactor * StepSequence.GetCurrent(GlobalContext));
                    divisions = (double)(1.0) + context.Visufplot.soe((double)(rangeValue / (double)(spacing / subFactor)), GlobalContext) /* FUNCTION CALL */;
                    StepSequence.MoveNext(GlobalContext) /* FUNCTION CALL */;
                }
                // At least 2 subdivisions are reported, taken from the sequence position where the
                // refining loop stopped.
                stepCount.value = Math.Max(2L, StepSequence.GetCurrent(GlobalContext)) & 0xFFFFFFFFL;
                // The step is spacing times the coarsening factor divided by the refining factor;
                // for example, spacing 10, factor 5 and subFactor 1 give 50.
                ComputeTickStep = __Predefined.__ConversionFunctions.LREAL_TO_LINT((double)(factor / subFactor * spacing));
                return ComputeTickStep;
            }
            public virtual bool IsEnabled( bool inCopyCode, IGlobalContext GlobalContext)
            {
                bool IsEnabled = false;
                return IsEnabled;
            }
            /// <summary>
            /// Does nothing when the axis length or range is zero, spacing is not positive, or
            /// limits is the null object; EndDraw is then skipped as well.
            /// </summary>
            public virtual  void DrawAxis (IPlotAxisConfigurationProvider provider, IPlotGraphicsExtended graphics, bool drawAllLabels, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                PlotAxisConfig config = null;
                PlotVector position = new PlotVector(GlobalContext);
                long range = 0L;
                AxisLimits limits = null;
                AxisLimits defaultLimits = null;
                PlotVector delta = new PlotVector(GlobalContext);
                long tickCount = 0L;
                long tickStep = 0L;
                double tickValue = (0.0);
                int stepCount = 0;
                PlotVector direction = new PlotVector(GlobalContext);
                int index = 0;
                PlotVector labelPosition = new PlotVector(GlobalContext);
                char[] labelText = null;
                bool labelFlag = false;
                short maximumClass = 0;
                IAxisValueFormatter2 formatter = null;
                bool hasFormatter = false;
                LinearTickScale linearScale = new LinearTickScale(GlobalContext);
                CalendarTickScale dateScale = new CalendarTickScale(GlobalContext);
                IPlotAxisScale scale = null;
                IPlotAxisScaleExtended extendedScale = null;
                float lastLabelX = 0f;
                bool drawLabel = false;
                long millisecondsPerSecond = 1000L;
                long secondLength = 1000L;
                long secondsPerMinute = 60L;
                long minutesPerHour = 60L;
                long hoursPerDay = 24L;
                long dayLength = (long)(hoursPerDay * minutesPerHour * secondsPerMinute * secondLength);
                config = (PlotAxisConfig)provider.GetConfiguration(GlobalContext);
                position = (PlotVector)provider.GetPos(GlobalContext);
                formatter = config.ValueFormatter as IAxisValueFormatter2;
                hasFormatter = (formatter != null);
                range = provider.GetRange2(GlobalContext);
                limits = config.Limits;
                defaultLimits = config.DefaultLimits;
                if ((provider.GetLength(GlobalContext) == 0f || range == 0 || config.Spacing <= 0f) || ((object)limits == context.Visuelembase.Constants2.NullObject))
                {
                    return ;
                }
                // Delta is scaled to one unit of range, so multiplying it by a value offset gives
                // a position offset.
                delta = context.Visufplot.VectorDivide((PlotVector)provider.GetDelta(GlobalContext), (float)range, GlobalContext) /* FUNCTION CALL */;
                // Fixed-distance axes take the count from Precision and the step from Step; all
                // other axes compute both from the axis length.
                if (provider.IsTickMarkFixedDistance(GlobalContext))
                {
                    tickCount = __Predefined.__ConversionFunctions.DINT_TO_UDINT(config.Precision) & 0xFFFFFFFFL;
                    tickStep = __Predefined.__ConversionFunctions.REAL_TO_LINT((float)config.Step);
                }
                else
                {
                    LongWrapper countWrapper = new LongWrapper(0L);
                    long computedStep = ComputeTickStep(range, provider.GetLength(GlobalContext), config, countWrapper, GlobalContext) /* FUNCTION CALL */;
                    tickCount = countWrapper.value;
                    tickStep = computedStep;
                }
                // The range is turned to seconds here, after the tick step is found, so the step
                // stays in the provider's own units. Only DrawMarker below sees the converted
                // range; the calendar-scale test scales it back to milliseconds.
                if (UseMilliseconds)
                {
                    range = range / millisecondsPerSecond;
                }
                // dayLength is 24·60·60·1000 = 86,400,000, so the calendar scale is chosen once
                // the range exceeds 15 days, which is 1,296,000,000 in milliseconds. With
                // UseMilliseconds the seconds value is multiplied back, without the remainder
                // dropped by the integer division above.
                if ((dayLength * (long)(15) < (UseMilliseconds ? range * millisecondsPerSecond : range)))
                {
                    scale = dateScale;
                    dateScale.UseMilliseconds = UseMilliseconds;
                }
                else
                {
                    scale = linearScale;
                    linearScale.UseMilliseconds = UseMilliseconds;
                }
                scale.Initialize(provider.GetMinVal2(GlobalContext), provider.GetMaxVal2(GlobalContext), tickStep, tickCount, GlobalContext) /* FUNCTION CALL */;
                // maximumClass stays 0 unless both an IAxisValueFormatter2 and an extended scale
                // are present; it is passed to DrawMarker either way.
                if (((object)formatter != context.Visuelembase.Constants2.NullObject) && ((extendedScale = scale as IPlotAxisScaleExtended) != null))
                {
                    maximumClass = extendedScale.GetMaximum(GlobalContext) /* FUNCTION CALL */;
                    formatter.SetTickMarkDistances(extendedScale.GetMinimum(GlobalContext) /* FUNCTION CALL */, maximumClass, GlobalContext);
                }
                stepCount = scale.GetStepCount(GlobalContext) /* FUNCTION CALL */;
                // Axis kind 0 points along +Y and other kinds along −X; this direction is used for
                // rectangles, the axis and grid lines, tick labels and text.
                if (0 == config.AxisKind)
                {
                    direction.X = (float)(0f);
                    direction.Y = (float)(1f);
                }
                else
                {
                    direction.X = (float)(-1f);
                    direction.Y = (float)(0f);
                }
                graphics.DrawMarker(maximumClass, tickStep, range, UseMilliseconds, GlobalContext) /* FUNCTION CALL */;
                // The axis line, like the grid lines after the loop, is drawn only when default
                // limits exist.
                if ((object)defaultLimits != context.Visuelembase.Constants2.NullObject)
                {
                    graphics.DrawAxisLine(scale, delta, direction, GlobalContext) /* FUNCTION CALL */;
                }
                for (index = 0; index <= stepCount - 1; index++)
                {
                    tickValue = scale.GetScaledValue(index, GlobalContext) /* FUNCTION CALL */;
                    // Position is the axis origin plus (tick value − minimum) × the per-unit
                    // delta.
                    labelPosition = context.Visufplot.VectorAdd(position, context.Visufplot.VectorMultiply((float)(tickValue - provider.GetMinVal2(GlobalContext)), delta, GlobalContext), GlobalContext) /* FUNCTION CALL */;
                    if (limits.IsLogarithmic)
                    {
                        graphics.DrawFrame(labelPosition, GlobalContext) /* FUNCTION CALL */;
                    }
                    graphics.FillRectangle(labelPosition, context.Visufplot.VectorAdd(labelPosition, context.Visufplot.VectorMultiply((float)limits.Padding, direction, GlobalContext), GlobalContext), GlobalContext) /* FUNCTION CALL */;
                    // The last step gets no tick label, so stepCount steps yield stepCount − 1
                    // DrawTickLabel calls.
                    if (((object)defaultLimits != context.Visuelembase.Constants2.NullObject) && (index + 1 != stepCount))
                    {
                        graphics.DrawTickLabel(index, scale, delta, direction, GlobalContext) /* FUNCTION CALL */;
                    }
                    if (config.IsVisible)
                    {
                        // Formatters implementing IAxisValueFormatter2 get double values plus the
                        // step index; all others get float values.
                        if (hasFormatter)
                        {
                            BoolWrapper flagWrapper = new BoolWrapper(false);
                            labelText = formatter.TValueToStr2(tickValue, (double)tickStep, index, flagWrapper, GlobalContext) /* FUNCTION CALL */;
                            labelFlag = flagWrapper.value;
                        }
                        else
                        {
                            BoolWrapper flagWrapper = new BoolWrapper(false);
                            labelText = config.ValueFormatter.TValueToStr((float)tickValue, (float)tickStep, flagWrapper, GlobalContext) /* FUNCTION CALL */;
                            labelFlag = flagWrapper.value;
                        }
                        // Label thinning example: with MinLabelSpacing 40 and labels at X 0, 30,
                        // 60 and 90, only those at 0 and 60 are drawn, because a gap above 40 is
                        // measured from the last drawn label. Only X is compared.
                        if (drawAllLabels)
                        {
                            drawLabel = true;
                        }
                        else if (index == 0)
                        {
                            lastLabelX = (float)labelPosition.X;
                            drawLabel = true;
                        }
                        else if (labelPosition.X - lastLabelX > MinLabelSpacing)
                        {
                            lastLabelX = (float)labelPosition.X;
                            drawLabel = true;
                        }
                        else
                        {
                            drawLabel = false;
                        }
                        if (drawLabel)
                        {
                            graphics.DrawText(labelText, labelFlag, labelPosition, direction, context.Visufplot.VectorNormalize(delta, GlobalContext), GlobalContext) /* FUNCTION CALL */;
                        }
                    }
                }
                if ((object)defaultLimits != context.Visuelembase.Constants2.NullObject)
                {
                    graphics.DrawGridLine(scale, delta, direction, GlobalContext) /* FUNCTION CALL */;
                }
                graphics.EndDraw(GlobalContext) /* FUNCTION CALL */;
            }
            /// <summary>
            /// The value caps the division count in later ComputeTickStep calls.
            /// </summary>
            public virtual void SetMaxDivisions (short maxDivisions, IGlobalContext GlobalContext)
            {
                MaxDivisions = (double)(maxDivisions);
            }
        }
    } /* ENDNAMESPACE visufplot */
} /* ENDNAMESPACE PELTELOR.ElreVia.IntegratedVisu.__Generated */
