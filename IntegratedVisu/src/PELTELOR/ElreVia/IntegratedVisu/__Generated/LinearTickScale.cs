/*
 * Computes tick placement for a linear plot axis. Initialize derives the first tick and the minor
 * spacing PixelScale from the minimum, step and tick count. The other methods read those fields to
 * count steps, find tick values and offsets, and sort step sizes into time-scale classes. The
 * constructor and __init reset PixelScale to zero, so Initialize must run before any method
 * divides or scales by it. Deep copies rebuild the object and then copy every field, PixelScale
 * included, rather than recomputing it.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    namespace visufplot
    {
        /// <summary>
        /// Ticks fall at whole multiples of TickStep within [MinValue, MaxValue]. PixelScale is the
        /// value spacing between minor ticks, TickStep / TickCount.
        /// </summary>
        public class LinearTickScale : TickScale, IPlotAxisScale, IPlotAxisScaleExtended
        {
            
            public double PixelScale = (0.0);
            
            public LinearTickScale(IGlobalContext GlobalContext) : base(GlobalContext)
            {
                // Configure runs __init, which first lets the base class reset its fields and then
                // zeroes PixelScale; its flags are not used.
                Configure(false,false,GlobalContext) /* Init-Methode aufrufen */;
            }
            public override void __init(IGlobalContext GlobalContext)
            {
                base.__init(GlobalContext);
                PixelScale = (double)(0.0);
            }
            public override object __getDeepCopy(IGlobalContext GlobalContext)
            {
                LinearTickScale p = new LinearTickScale(GlobalContext);
                p.__MOVE(this, GlobalContext);
                return p;
            }
            public override void __MOVE(object obj, IGlobalContext GlobalContext)
            {
                LinearTickScale p = (LinearTickScale)obj;
                TickStep = p.TickStep;
                MinValue = p.MinValue;
                MaxValue = p.MaxValue;
                TickCount = p.TickCount;
                FirstTick = p.FirstTick;
                UseMilliseconds = p.UseMilliseconds;
                // PixelScale is copied as stored and not recomputed from TickStep and TickCount,
                // so a copy keeps the source's spacing exactly.
                PixelScale = p.PixelScale;
            }
            public override bool Configure( bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
            {
                
                __init(GlobalContext);
                bool Configure = false;
                return Configure;
            }
            public virtual int GetDivisionCount (IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                int GetDivisionCount = 0;
                // Counts the minor divisions between the minimum and the first tick, passing the
                // quotient through context.Visufplot.soe before converting it to a whole number.
                // Example: min 130, first tick 150 and PixelScale 10 give 2. While PixelScale is
                // still 0, the double division yields infinity or NaN rather than throwing.
                GetDivisionCount = __Predefined.__ConversionFunctions.LREAL_TO_DINT(context.Visufplot.soe((double)(FirstTick - MinValue) / PixelScale, GlobalContext) /* FUNCTION CALL */);
                return GetDivisionCount;
            }
            public override void Refresh(IGlobalContext GlobalContext)
            {
            }
            public virtual short GetMinimum (IGlobalContext GlobalContext)
            {
                short GetMinimum = 0;
                long step = 0L;
                long millisecondsPerSecond = 1000L;
                step = TickStep;
                // The step is turned from milliseconds into the units ClassifyStep tests.
                if ((UseMilliseconds))
                {
                    step = (long)(step / millisecondsPerSecond);
                }
                // Example without milliseconds: a step of 15000 is at least 10000 but under 30000,
                // so the class is 5. With UseMilliseconds set, the same step becomes 15 and the
                // class is 2.
                GetMinimum = (short)(ClassifyStep((long)(step), GlobalContext) /* FUNCTION CALL */);
                return GetMinimum;
            }
            public virtual bool IsInside (PlotVector vector, IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                // The vector is deep-copied before use, so VectorLength works on a private copy
                // and the caller's vector stays as it was.
                vector = (PlotVector)vector.__getDeepCopy(GlobalContext);
                bool IsInside = false;
                // Visible only when the length of the vector scaled by the minor spacing reaches
                // at least 6.
                IsInside = (double)(Math.Abs(PixelScale)) * (double)(context.Visufplot.VectorLength(vector, GlobalContext)) >= 6.0;
                return IsInside;
            }
            public virtual int GetStepCount (IGlobalContext GlobalContext)
            {
                int GetStepCount = 0;
                double steps = (0.0);
                // Counts the whole steps that fit from the first tick to the maximum, plus one for
                // the first tick. The result is never below 1, even when the first tick lies
                // beyond the maximum. Example: first 150, max 480, step 50 give floor(6.6)+1 = 7.
                steps = (double)(MaxValue - FirstTick) / (double)((double)(TickStep));
                steps = (double)(Math.Floor((double)(steps)));
                GetStepCount = 1 + Math.Max(0, __Predefined.__ConversionFunctions.LREAL_TO_DINT((double)(steps)));
                return GetStepCount;
            }
            public override void Initialize (long minimum, long maximum, long step, long count, IGlobalContext GlobalContext)
            {
                double firstStep = (0.0);
                // The values derived below read MinValue, TickStep and TickCount after the base
                // call, so they follow whatever that call stored.
                base.Initialize(minimum, maximum, step, count, GlobalContext) /* FUNCTION CALL */;
                // The first tick is the smallest multiple of the step at or above the minimum.
                // Example: min 130 and step 50 give ceil(2.6) = 3, so the first tick is 150.
                firstStep = (double)((double)(MinValue) / (double)((double)(TickStep)));
                // Ceiling also moves negative minimums toward zero: min -130 and step 50 give
                // -2.6, ceiling -2 and a first tick of -100.
                firstStep = (double)(Math.Ceiling((double)(firstStep)));
                FirstTick = __Predefined.__ConversionFunctions.LREAL_TO_LINT((double)(firstStep * (double)(TickStep)));
                // TickCount passes through float before the division. Example: step 50 and count 5
                // give a spacing of 10. A count of 0 gives an infinite spacing rather than an
                // exception.
                PixelScale = (double)((double)(TickStep) / (double)((float)(TickCount)));
            }
            public virtual int GetTickPosition (int index, IGlobalContext GlobalContext)
            {
                int GetTickPosition = 0;
                GetTickPosition = __Predefined.__ConversionFunctions.UDINT_TO_INT(TickCount - 1L);
                return GetTickPosition;
            }
            public virtual short ClassifyStep (long step, IGlobalContext GlobalContext)
            {
                short ClassifyStep = 0;
                long secondLength = 1000L;
                long secondsPerMinute = 60L;
                long minutesPerHour = 60L;
                // With one second as 1000, a minute is 60000 and an hour 3600000; the thresholds
                // below are multiples of these.
                long minuteLength = (secondsPerMinute * secondLength);
                long hourLength = (minutesPerHour * minuteLength);
                // Maps a step to a class from 2 to 11, testing from coarsest to finest. The
                // thresholds are in milliseconds: above one hour is 11, exactly one hour is 10,
                // and anything under 500 is 2.
                if (hourLength < step)
                {
                    ClassifyStep = (short)(11);
                }
                else if (hourLength == step)
                {
                    ClassifyStep = (short)(10);
                }
                else if ((minuteLength * (long)(30) <= step))
                {
                    ClassifyStep = (short)(9);
                }
                else if ((minuteLength * (long)(10) <= step))
                {
                    ClassifyStep = (short)(8);
                }
                else if ((minuteLength <= step))
                {
                    // Example: 90000, that is 90 seconds, fails the 30-minute and 10-minute tests
                    // and gets 7 here, while 59999 falls through to 6.
                    ClassifyStep = (short)(7);
                }
                else if ((secondLength * (long)(30) <= step))
                {
                    ClassifyStep = (short)(6);
                }
                else if ((secondLength * (long)(10) <= step))
                {
                    ClassifyStep = (short)(5);
                }
                else if ((secondLength <= step))
                {
                    ClassifyStep = (short)(4);
                }
                else if (((long)(500) <= step))
                {
                    ClassifyStep = (short)(3);
                }
                else
                {
                    // Zero and negative steps also end here, with class 2.
                    ClassifyStep = (short)(2);
                }
                return ClassifyStep;
            }
            public virtual int GetPixelCount (IGlobalContext GlobalContext)
            {
                __GlobalContext context = (__GlobalContext)GlobalContext;
                int GetPixelCount = 0;
                int stepCount = 0;
                double lastValue = (0.0);
                stepCount = (int)(this.GetStepCount(GlobalContext) /* FUNCTION CALL */);
                // The last major tick is at index stepCount - 1. Example: first tick 150, max 480,
                // step 50 and spacing 10 give 7 steps, a last tick at 450, and (480 - 450) / 10 =
                // 3 minor divisions.
                lastValue = (double)(this.GetScaledValue(stepCount - 1, GlobalContext) /* FUNCTION CALL */);
                // Minor divisions left between the last major tick and the maximum.
                GetPixelCount = __Predefined.__ConversionFunctions.LREAL_TO_DINT(context.Visufplot.soe(((double)(MaxValue) - lastValue) / PixelScale, GlobalContext) /* FUNCTION CALL */);
                return GetPixelCount;
            }
            public virtual short GetMaximum (IGlobalContext GlobalContext)
            {
                short GetMaximum = 0;
                long millisecondsPerSecond = 1000L;
                // The class of the minor tick spacing, rounded to a whole number before
                // classifying.
                long scaledStep = __Predefined.__ConversionFunctions.LREAL_TO_LINT(PixelScale);
                if ((UseMilliseconds))
                {
                    scaledStep = (long)(scaledStep / millisecondsPerSecond);
                }
                GetMaximum = (short)(ClassifyStep((long)(scaledStep), GlobalContext) /* FUNCTION CALL */);
                return GetMaximum;
            }
            public virtual long GetScaledValue (int index, IGlobalContext GlobalContext)
            {
                
                long GetScaledValue = 0L;
                // Example: first tick 150 and step 50 give 450 at index 6; a negative index
                // reaches ticks below the first.
                GetScaledValue = (long)(FirstTick + (long)(__Predefined.__ConversionFunctions.DINT_TO_LINT(index)) * TickStep);
                return GetScaledValue;
            }
            public virtual long ComputeOffset (short position, int index, int steps, IGlobalContext GlobalContext)
            {
                long ComputeOffset = 0L;
                long tickValue = 0L;
                int stepCount = 0;
                if ((position == 0 /*first*/))
                {
                    // Position 0 reaches steps+1 minor divisions back from the first tick.
                    // Positions 1 and 2 reach forward from the given tick or the last tick. Any
                    // other position returns 0.
                    ComputeOffset = (long)(FirstTick - __Predefined.__ConversionFunctions.LREAL_TO_LINT((double)(steps + 1) * PixelScale));
                }
                else if ((position == 1 /*middle*/))
                {
                    tickValue = (long)(this.GetScaledValue((int)(index), GlobalContext) /* FUNCTION CALL */);
                    // Example: index 1 with first tick 150 and step 50 is tick 200; with steps 2
                    // and spacing 10 the result is 230.
                    ComputeOffset = (long)(tickValue + __Predefined.__ConversionFunctions.LREAL_TO_LINT((double)(steps + 1) * PixelScale));
                }
                else if ((position == 2 /*last*/))
                {
                    stepCount = (int)(this.GetStepCount(GlobalContext) /* FUNCTION CALL */);
                    // The index argument is overwritten here, so for the last position only the
                    // step count decides the tick.
                    index = (int)(stepCount - 1);
                    tickValue = (long)(this.GetScaledValue((int)(index), GlobalContext) /* FUNCTION CALL */);
                    // Example: 7 steps end at tick 450, so steps 2 and spacing 10 give 480.
                    ComputeOffset = (long)(tickValue + __Predefined.__ConversionFunctions.LREAL_TO_LINT((double)(steps + 1) * PixelScale));
                }
                return ComputeOffset;
            }
        }
    } /* ENDNAMESPACE visufplot */
} /* ENDNAMESPACE PELTELOR.ElreVia.IntegratedVisu.__Generated */
