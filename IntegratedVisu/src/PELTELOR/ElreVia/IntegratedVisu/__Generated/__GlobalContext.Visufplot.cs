namespace PELTELOR.ElreVia.IntegratedVisu.__Generated
{
    using PELTELOR.ElreVia.ConvertedIECCode;

    public partial class __GlobalContext
    {
        public __Visufplot Visufplot;

        /// <summary>
        /// The plot library's colour and time range functions, moved out of __GlobalContext.Visufplot.Drawing.cs
        /// (whose other members wait on the core); the field is moved here from __GlobalContext.Instances.cs.
        /// </summary>
        public partial class __Visufplot
        {
            /// <summary>Named after its class, as the holder fields that the constructor creates are.</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Poe Poe;

            /// <summary>
            /// AdjustColorBrightness moves each channel by 0x40, clamps it, and keeps the top byte
            /// unchanged. Each channel stays in its shifted position (red is color &amp; 0xFF0000),
            /// so the step and the limits are shifted too: 4194304 is 0x40 &lt;&lt; 16 and 16384 is
            /// 0x40 &lt;&lt; 8.
            /// </summary>
            public long AdjustColorBrightness(long color, bool darken, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                long result = 0L;
                int red = 0;
                int green = 0;
                int blue = 0;
                red = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT(color & 16711680L);
                green = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT(color & 65280L);
                blue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DWORD_TO_DINT(color & 255L);
                if (darken == false) {
                    // Lightening example: 0x00C08010 gives red 0xC0 + 0x40 = 0x100, clamped to
                    // 0xFF; green becomes 0xC0 and blue 0x50, so the result is 0x00FFC050.
                    red = (int)(red + 4194304);
                    green = (int)(green + 16384);
                    blue = (int)(blue + 64);
                    if (red > 16711680) {
                        red = 16711680;
                    }
                    if (green > 65280) {
                        green = 65280;
                    }
                    if (blue > 255) {
                        blue = 255;
                    }
                } else {
                    red = (int)(red - 4194304);
                    green = (int)(green - 16384);
                    blue = (int)(blue - 64);
                    // Darkening never goes below 2 per channel (131072 is 2 << 16, 512 is 2 << 8),
                    // so a channel at 0x40 ends at 2, not 0. Working in int lets the subtraction
                    // go negative before the clamp.
                    if (!(red > 131072)) {
                        red = 131072;
                    }
                    if (!(green > 512)) {
                        green = 512;
                    }
                    if (!(blue > 2)) {
                        blue = 2;
                    }
                }
                // The top byte is taken from the input unchanged. The result is masked back to 32
                // bits.
                result = (color & 4278190080L | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(red) | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(green) | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(blue)) & 4294967295L;
                return result;
            }

            /// <summary>
            /// CreateEmptyTimeRange returns the empty range. It is inverted on purpose, with Min =
            /// long.MaxValue and Max = long.MinValue, so the first min/max update with any real
            /// value replaces both ends.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval CreateEmptyTimeRange(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval range = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval(GlobalContext);
                long minValue = long.MinValue;
                long maxValue = long.MaxValue;
                // Min gets the largest value and Max the smallest. IsEmptyTimeRange checks for
                // exactly this pair, so the two must stay in step.
                range.Min = maxValue;
                range.Max = minValue;
                return range;
            }

            public bool TimeRangesOverlap(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval first, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                // TimeRangesOverlap works on deep copies, so the caller's intervals are never
                // changed.
                first = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval)(first.__getDeepCopy(GlobalContext));
                second = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval)(second.__getDeepCopy(GlobalContext));
                bool result = false;
                // Both ends are inclusive, so ranges that only touch overlap: [0,10] and [10,20]
                // give true. An empty range from CreateEmptyTimeRange gives false unless the other
                // range reaches the opposite long extreme.
                result = (second.Max >= first.Min & second.Min <= first.Max);
                return result;
            }

            /// <summary>
            /// Whether two REAL ranges share a value, both ends inclusive, as TimeRangesOverlap for LINT
            /// ranges: a trace's view against its recorded span; an empty range from
            /// EmptyInterval overlaps nothing.
            /// </summary>
            public bool Intersects(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval first, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                return second.End >= first.Start & second.Start <= first.End;
            }

            /// <summary>
            /// The plot's vector difference first - second (the arrow of
            /// VisuPlotAxis calls it on the line where PlotAxis calls pmv).
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector VectorSub(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector first, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
                result.X = first.X - second.X;
                result.Y = first.Y - second.Y;
                return result;
            }

            /// <summary>
            /// The vector sum first + second (VisuPlotAxis calls it on the line
            /// where PlotAxis calls pmi, and the cross markers draw from p - d to p + d with the pair).
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector VectorAdd(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector first, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
                result.X = first.X + second.X;
                result.Y = first.Y + second.Y;
                return result;
            }

            /// <summary>
            /// The vector scaled by factor (VisuPlotAxis maps a value onto the axis with
            /// VectorAdd(Position, VectorMultiply(fraction, delta))).
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector VectorMultiply(float factor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector vector, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
                result.X = factor * vector.X;
                result.Y = factor * vector.Y;
                return result;
            }

            /// <summary>
            /// The vector scaled by factor, in the vector-first order of VisuPlotAxis (VisuPlotAxis calls
            /// VectorAdd(Position, VectorScale(delta, fraction))).
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector VectorScale(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector vector, float factor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                return VectorMultiply(factor, vector, GlobalContext);
            }

            /// <summary>The vector divided by its length; a zero vector stays zero.</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector VectorNormalize(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector vector, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                float length = VectorLength(vector, GlobalContext);
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
                if (length != 0f) {
                    result.X = vector.X / length;
                    result.Y = vector.Y / length;
                }
                return result;
            }

            /// <summary>The scalar product: the projection of a point onto the axis direction.</summary>
            public float VectorDot(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector first, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                return first.X * second.X + first.Y * second.Y;
            }

            /// <summary>
            /// The rotation by angle radians (the axis arrow turns its head by +pi/7 and -pi/7),
            /// as the Matrix2x2 whose Apply gives (cos x - sin y, sin x + cos y).
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Matrix2x2 RotationMatrix(float angle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Matrix2x2 result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Matrix2x2(GlobalContext);
                result.Initialize(System.Math.Cos(angle), -System.Math.Sin(angle), System.Math.Sin(angle), System.Math.Cos(angle), GlobalContext);
                return result;
            }

            /// <summary>
            /// The vector shortened to maxLength where it is longer (VisuPlotAxis caps the arrow head
            /// at the length of the axis line with it); a shorter vector is returned unchanged.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector VectorLimitLength(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector vector, float maxLength, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                float length = VectorLength(vector, GlobalContext);
                if (length > maxLength && length > 0f) {
                    return VectorMultiply(maxLength / length, vector, GlobalContext);
                }
                return (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector)vector.__getDeepCopy(GlobalContext);
            }

            /// <summary>
            /// The vector divided by a scalar: PlotDiagram places its error text at the min corner
            /// plus VectorDivide(size, 2), the middle of the diagram; PlotAxis and the `_3S` PlotAxis take the screen vector of one value
            /// unit as VectorDivide(delta, range) and put each tick at Position plus (value - min) times it. On the arrow-head
            /// line the two copies call it too, where VisuPlotAxis calls VectorLimitLength.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector VectorDivide(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector vector, float divisor, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
                result.X = vector.X / divisor;
                result.Y = vector.Y / divisor;
                return result;
            }

            /// <summary>The length of a vector.</summary>
            public float VectorLength(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector vector, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                return (float)System.Math.Sqrt((double)vector.X * vector.X + (double)vector.Y * vector.Y);
            }

            /// <summary>
            /// The largest whole number not above value (qrd in PlotAxis is the same function): the axes
            /// count their ticks as 1 + soe(range / spacing).
            /// </summary>
            public double soe(double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                return System.Math.Floor(value);
            }

            /// <summary>
            /// The zone of a value against the plot's two warning bounds (pom in Pqr): 0 beyond
            /// LowerBound, the bound that ApplyWarningBounds fills with the maximum warning, 2 beyond UpperBound
            /// (the minimum), 1 between them or where a bound is not valid. The zone painters run only when
            /// CompareBounds holds, that is UpperBound.Value &lt;= LowerBound.Value.
            /// </summary>
            public short rlw(float value, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                if (config.LowerBound.Valid && value > config.LowerBound.Value) {
                    return 0;
                }
                if (config.UpperBound.Valid && value < config.UpperBound.Value) {
                    return 2;
                }
                return 1;
            }

            /// <summary>
            /// The pen colour of a zone (poi in Pqr): the bound's colour beyond it, the plot's
            /// own pen colour between the bounds.
            /// </summary>
            public long GetZonePenColor(short zone, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                if (zone == 0) {
                    return config.LowerBound.Stamp & 4294967295L;
                }
                if (zone == 2) {
                    return config.UpperBound.Stamp & 4294967295L;
                }
                return config.PenConfig.Color & 4294967295L;
            }

            /// <summary>
            /// The difference, sum and scaling of LINT/REAL data points: PlotLineSeries
            /// interpolates a bound crossing as rnv(start, rnw(factor, rnu(end, start))), as the renderers do
            /// with VectorAdd/VectorMultiply/VectorSub on screen points.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint rnu(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint first, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint(GlobalContext);
                result.XValue = first.XValue - second.XValue;
                result.YValue = first.YValue - second.YValue;
                return result;
            }

            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint rnv(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint first, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint(GlobalContext);
                result.XValue = first.XValue + second.XValue;
                result.YValue = first.YValue + second.YValue;
                return result;
            }

            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint rnw(float factor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.DataPoint(GlobalContext);
                result.XValue = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_LINT(factor * point.XValue);
                result.YValue = factor * point.YValue;
                return result;
            }

            /// <summary>The colour of the zone that a value lies in (the curve's marker colour).</summary>
            public long poh(float value, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotConfig config, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                return GetZonePenColor(rlw(value, config, GlobalContext), config, GlobalContext);
            }

            /// <summary>
            /// The empty value range that a min/max pass starts from: Start the largest REAL and End the
            /// smallest, so the first value sets both (PlotTraceData.AddSample tests value &lt; Start and End &lt; value),
            /// as CreateEmptyTimeRange does for LINT ranges.
            /// </summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval EmptyInterval(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval range = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(GlobalContext);
                range.Start = float.MaxValue;
                range.End = float.MinValue;
                return range;
            }

            /// <summary>The smallest range holding both ranges (the auto scaler merges each plot's Y extent).</summary>
            public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval rrc(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval first, PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval second, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval range = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(GlobalContext);
                range.Start = System.Math.Min(first.Start, second.Start);
                range.End = System.Math.Max(first.End, second.End);
                return range;
            }

            /// <summary>
            /// The width of a range, End - Start (the auto scaler adds 5 % of it on each side); 0 for an
            /// empty range (EmptyInterval's End lies below its Start), where the auto scaler falls back to -1..1.
            /// </summary>
            public float rrh(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                return range.End < range.Start ? 0f : range.End - range.Start;
            }

									/// <summary>
									/// Returns the config's Limits.Padding, converted from REAL to
									/// INT; GetConfig must return a PlotAxisConfig, as in qsp.
									/// </summary>
									public   short pzp(global::PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pus, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
									{

					short Mpi_INT = ((System.Int16)(0));

					global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig slope_type = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig(GlobalContext);global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisLimits config = new global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisLimits(GlobalContext);slope_type = ((global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotAxisConfig)(object)pus.GetConfig(GlobalContext));config = (global::PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.AxisLimits)(slope_type).Limits.__getDeepCopy(GlobalContext);Mpi_INT = ((System.Int16)(global::PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.REAL_TO_INT(((System.Single)((config).Padding)))));
return Mpi_INT;

									}

            /// <summary>
            /// Whether a value range holds no values, End below Start as EmptyInterval leaves it:
            /// SetRange then keeps the axis range, the auto scaler keeps the stored bounds, and its width (rrh) is 0.
            /// </summary>
            public bool IsInvalidInterval(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                return range.End < range.Start;
            }

            /// <summary>The same for a LINT range: Max below Min, as CreateEmptyTimeRange leaves it.</summary>
            public bool IsInvalidLongInterval(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                return range.Max < range.Min;
            }

            public bool IsEmptyTimeRange(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval range, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
                range = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.LongInterval)(range.__getDeepCopy(GlobalContext));
                bool result = false;
                long minValue = long.MinValue;
                long maxValue = long.MaxValue;
                // A range is empty only when it holds exactly the sentinel pair set by
                // CreateEmptyTimeRange. Any other inverted range, such as Min 5 and Max 3, is not
                // reported as empty.
                result = (maxValue == range.Min & minValue == range.Max);
                return result;
            }
        }
    }
}
