namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
	public partial class __GlobalContext {
		public partial class __Visufplot {
			public bool DrawSquareMarker(visufplot.IVisuPaintContext host, cmpvisuhandler.VisuPoint center, short size, long color, short lineWidth, short lineStyle, bool drawFlag, ConvertedIECCode.IGlobalContext GlobalContext) {
				var ctx = (__GlobalContext)GlobalContext;
				// Deep copy, so the caller's point is never changed by this method.
				center = (cmpvisuhandler.VisuPoint)center.__getDeepCopy(GlobalContext);
				var result = false;
				visuelembase.VisualElement element = null;
				var style = new visuelembase.ElementLook(GlobalContext);
				var colors = new visuelembase.FilledColorScheme(GlobalContext);
				var slots = new visuelembase.ChildSlots(GlobalContext);
				var drawn = false;
				var offset = new cmpvisuhandler.VisuPoint(GlobalContext);
				// A size of zero or below draws nothing and returns false.
				if (size > 0) {
					element = host.GetPen(GlobalContext);
					if (!(element == ctx.Visuelembase.Constants2.NullObject)) {
						var position = (cmpvisuhandler.VisuPoint)center;
						element.OnVisualChanged(position, GlobalContext);
						offset.X = size;
						offset.Y = 0;
						size = offset.X;
						// Corners are center ± size in the order apr, aps, apt, apu, so the side
						// is 2 * size. For example, center (100,50) and size 3 give (97,47),
						// (103,47), (103,53), (97,53). The short casts wrap when a corner passes
						// ±32767.
						slots.Items[ctx.Visuelembase.Constants2.CornerTopLeft].X = (short)(center.X - size);
						slots.Items[ctx.Visuelembase.Constants2.CornerTopLeft].Y = (short)(center.Y - size);
						slots.Items[ctx.Visuelembase.Constants2.CornerTopRight].X = (short)(center.X + size);
						slots.Items[ctx.Visuelembase.Constants2.CornerTopRight].Y = (short)(center.Y - size);
						slots.Items[ctx.Visuelembase.Constants2.CornerBottomRight].X = (short)(center.X + size);
						slots.Items[ctx.Visuelembase.Constants2.CornerBottomRight].Y = (short)(center.Y + size);
						slots.Items[ctx.Visuelembase.Constants2.CornerBottomLeft].X = (short)(center.X - size);
						slots.Items[ctx.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(center.Y + size);
						colors.SecondaryColor = color & 4294967295L;
						colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
						style.ValueB = lineStyle & 4294967295L;
						style.Version = lineWidth;
						style.ValueA = 1;
						drawn = element.bop(slots, 2, style, colors, drawFlag, host.GetSurface(GlobalContext), host.GetBrush(GlobalContext), false, GlobalContext);
					}
				}
				result = drawn;
				return result;
			}
			public bool DrawPixel(visufplot.IVisuPaintContext host, cmpvisuhandler.VisuPoint point, long color, bool drawFlag, ConvertedIECCode.IGlobalContext GlobalContext) {
				var ctx = (__GlobalContext)GlobalContext;
				point = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
				var result = false;
				visuelembase.VisualElement element = null;
				var style = new visuelembase.ElementLook(GlobalContext);
				var colors = new visuelembase.FilledColorScheme(GlobalContext);
				var slots = new visuelembase.ChildSlots(GlobalContext);
				// Builds a square from the point to point + 1 on both axes. For example, (10,20)
				// gives (10,20), (11,20), (11,21), (10,21).
				slots.Items[ctx.Visuelembase.Constants2.CornerTopLeft] = (cmpvisuhandler.VisuPoint)point.__getDeepCopy(GlobalContext);
				slots.Items[ctx.Visuelembase.Constants2.CornerTopRight].X = (short)(point.X + 1);
				slots.Items[ctx.Visuelembase.Constants2.CornerTopRight].Y = point.Y;
				slots.Items[ctx.Visuelembase.Constants2.CornerBottomRight].X = (short)(point.X + 1);
				slots.Items[ctx.Visuelembase.Constants2.CornerBottomRight].Y = (short)(point.Y + 1);
				slots.Items[ctx.Visuelembase.Constants2.CornerBottomLeft].X = point.X;
				slots.Items[ctx.Visuelembase.Constants2.CornerBottomLeft].Y = (short)(point.Y + 1);
				colors.SecondaryColor = color & 4294967295L;
				colors.PrimaryColor = colors.SecondaryColor & 4294967295L;
				style.ValueB = 5;
				style.Version = 1;
				style.ValueA = 0;
				element = host.GetPen(GlobalContext);
				if (!(element == ctx.Visuelembase.Constants2.NullObject)) {
					result = element.DrawRegionEdges(slots, 0, style, colors, drawFlag, host.GetSurface(GlobalContext), host.GetBrush(GlobalContext), GlobalContext);
				} else {
					result = false;
				}
				return result;
			}
			public void FillRectBounds(visuelembase.Rect rect, visuelembase.ChildSlots slots, ConvertedIECCode.IGlobalContext GlobalContext) {
				var ctx = (__GlobalContext)GlobalContext;
				rect = (visuelembase.Rect)rect.__getDeepCopy(GlobalContext);
				var bottomRight = new cmpvisuhandler.VisuPoint(GlobalContext);
				var topLeft = new cmpvisuhandler.VisuPoint(GlobalContext);
				topLeft.X = rect.Left;
				topLeft.Y = rect.Top;
				// The right and bottom edges are inclusive. For example, Left 10 and Width 4 give
				// a right edge of 13. A width or height of 0 puts that edge one before the start.
				bottomRight.X = (short)(rect.Left + rect.Width - 1);
				bottomRight.Y = (short)(rect.Top + rect.Height - 1);
				ctx.Visuelembase.SetRectangleCorners(topLeft, bottomRight, slots, GlobalContext);
			}
			public bool AreRectPointsEqual(visuelembase.ChildSlots first, visuelembase.ChildSlots second, ConvertedIECCode.IGlobalContext GlobalContext) {
				var result = false;
				short index = 0;
				var equal = true;
				index = 0;
				// Compares slots 0 to 3 by raw index and stops at the first differing coordinate.
				while (!(index > 3)) {
					if (!(first.Items[index].X == second.Items[index].X) | !(first.Items[index].Y == second.Items[index].Y)) {
						equal = false;
						break;
					}
					index++;
				}
				result = equal;
				return result;
			}
			public bool IsRectPointsEmpty(visuelembase.ChildSlots slots, ConvertedIECCode.IGlobalContext GlobalContext) {
				var result = false;
				short index = 0;
				var empty = true;
				index = 0;
				// True only when all four slots have both coordinates equal to zero.
				while (!(index > 3)) {
					if (!(slots.Items[index].X == 0) | !(slots.Items[index].Y == 0)) {
						empty = false;
						break;
					}
					index++;
				}
				result = empty;
				return result;
			}
		}
		public partial class __Visuelemtrace {
			public visuelemtrace.PlotAxisHelper PlotAxisHelper;
			public visuelemtrace.TraceRangeHelper TraceRangeHelper;
			public visuelemtrace.TraceColorHelper TraceColorHelper;
			public bool HasExtraYAxes(VisuInterfaceExtensions.FPlot.IPlotDiagram diagram, ConvertedIECCode.IGlobalContext GlobalContext) {
				var result = false;
				VisuInterfaceExtensions.FPlot.IPlotDiagram3 diagram3 = null;
				// A diagram that does not implement IPlotDiagram3 is reported as having no extra
				// axes.
				if ((diagram3 = diagram as VisuInterfaceExtensions.FPlot.IPlotDiagram3) != null) {
					result = diagram3.HasAdditionalYAxes(GlobalContext);
				}
				return result;
			}
			public void DrawAdditionalYAxes(VisuInterfaceExtensions.FPlot.IPlotDiagram diagram, visuelemtrace.MultiYAxisScaler scaler, visufplot.PlotInterval range, ConvertedIECCode.IGlobalContext GlobalContext) {
				var ctx = (__GlobalContext)GlobalContext;
				// The deep copy means ComputeAxisRange works on a private range, never the
				// caller's.
				range = (visufplot.PlotInterval)range.__getDeepCopy(GlobalContext);
				VisuInterfaceExtensions.FPlot.IPlotAxisEnumerator axes = null;
				VisuInterfaceExtensions.FPlot.IPlotAxis axis = null;
				VisuInterfaceExtensions.Trace.IAxisSettings settings = null;
				VisuInterfaceExtensions.FPlot.IPlotEnumerator plots = null;
				VisuInterfaceExtensions.FPlot.IPlotDiagram3 diagram3 = null;
				VisuInterfaceExtensions.FPlot.IPlotAxisHasPlotData axisWithData = null;
				if ((diagram3 = diagram as VisuInterfaceExtensions.FPlot.IPlotDiagram3) != null) {
					axes = diagram3.GetAdditionalYAxes(GlobalContext);
					axes.Reset(GlobalContext);
					while (axes.MoveNext(GlobalContext)) {
						axis = axes.GetCurrent(GlobalContext);
						// Axes without plot data, or without settings found by the scaler, are
						// skipped.
						if ((axisWithData = axis as VisuInterfaceExtensions.FPlot.IPlotAxisHasPlotData) != null) {
							plots = axisWithData.GetPlotEnumerator(GlobalContext);
							settings = scaler.FindAxisSettings(axis, GlobalContext);
							if (!(settings == ctx.Visuelembase.Constants2.NullObject)) {
								scaler.ComputeAxisRange(axis, settings, plots, range, true, GlobalContext);
							}
						}
					}
				}
			}
			public visufplot.PlotInterval GetCombinedTimeRange(int timeSpan, VisuInterfaceExtensions.Trace.IVisuTracePlotData[] plotData, short plotCount, ConvertedIECCode.IGlobalContext GlobalContext) {
				var ctx = (__GlobalContext)GlobalContext;
				var result = new visufplot.PlotInterval(GlobalContext);
				var combined = new visufplot.PlotInterval(GlobalContext);
				var current = new visufplot.PlotInterval(GlobalContext);
				short index = 0;
				// Starts from pta and merges each plot's time range with ptb. With a plotCount of
				// zero, the pta range is returned as is. plotData must hold at least plotCount
				// entries.
				combined = ctx.Visufplot.EmptyInterval(GlobalContext);
				index = 0;
				while (!(index > plotCount - 1)) {
					current = (visufplot.PlotInterval)(object)plotData[index].GetTimeRange(timeSpan, GlobalContext);
					combined = ctx.Visufplot.rrc(combined, current, GlobalContext);
					index++;
				}
				result = (visufplot.PlotInterval)combined.__getDeepCopy(GlobalContext);
				return result;
			}
			public void ScaleAxisRange(VisuInterfaceExtensions.Trace.IAxisSettings sourceAxis, VisuInterfaceExtensions.Trace.IAxisSettings targetAxis, long timeSpan, VisuInterfaceExtensions.Trace.IVisuTracePlotData[] plotData, short plotCount, VisuInterfaceExtensions.FPlot.IVisuFbFPlot fPlot, ConvertedIECCode.IGlobalContext GlobalContext) {
				var ctx = (__GlobalContext)GlobalContext;
				var range = new visufplot.PlotInterval(GlobalContext);
				var axisRange = 0f;
				var start = 0f;
				var visibleShare = 0.975f;
				if (sourceAxis.GetMode(GlobalContext) == 0) {
					range = ctx.Visuelemtrace.GetCombinedTimeRange(__Predefined.__ConversionFunctions.UDINT_TO_DINT(timeSpan), plotData, plotCount, GlobalContext);
					// Mode 0 keeps the combined data range unless pth reports 0, in which case the
					// axis's own min and max are used.
					if (0f == ctx.Visufplot.rrh(range, GlobalContext)) {
						range.Start = sourceAxis.GetMinVal(GlobalContext);
						range.End = sourceAxis.GetMaxVal(GlobalContext);
					}
				} else if (sourceAxis.GetMode(GlobalContext) == 1) {
					// Mode 1 passes -1 as the time span instead of the caller's timeSpan.
					range = ctx.Visuelemtrace.GetCombinedTimeRange(-1, plotData, plotCount, GlobalContext);
					axisRange = sourceAxis.GetRange(GlobalContext);
					// Falls back to a fixed 0..range window when pth reports 0 for the combined
					// data, or when the data max has not yet reached the configured range.
					if (0f == ctx.Visufplot.rrh(range, GlobalContext) | range.End < axisRange) {
						range.Start = 0;
						range.End = sourceAxis.GetRange(GlobalContext);
					} else {
						// The window ends at the newest data value and spans 97.5% of the
						// configured range. For example, a max of 1000 and a range of 200 give min
						// 805, and SetRange below then stores 195 rather than 200.
						start = range.End - axisRange * visibleShare;
						range.Start = start;
					}
				} else if (sourceAxis.GetMode(GlobalContext) == 2) {
					range.Start = sourceAxis.GetMinVal(GlobalContext);
					range.End = sourceAxis.GetMaxVal(GlobalContext);
				}
				// Raises max to at least min, so the range written to the target axis is never
				// negative. A mode other than 0, 1 or 2 writes the freshly constructed PlotInterval
				// unchanged.
				range.End = (float)(System.Math.Max(range.Start, range.End));
				targetAxis.SetMinVal(range.Start, GlobalContext);
				targetAxis.SetMaxVal(range.End, GlobalContext);
				targetAxis.SetRange(range.End - range.Start, GlobalContext);
				fPlot.ScaleAxes(GlobalContext);
			}
			public void ApplyWarningSettings(VisuInterfaceExtensions.Trace.ITraceMgrVariable variable, visufplot.PlotBound maxWarning, visufplot.PlotBound minWarning, ConvertedIECCode.IGlobalContext GlobalContext) {
				var ctx = (__GlobalContext)GlobalContext;
				// Either warning argument may be the yd constant, and that one is left untouched.
				if (!(maxWarning == ctx.Visuelembase.Constants2.NullObject)) {
					maxWarning.Valid = variable.IsActivateMaxWarning(GlobalContext);
					maxWarning.Value = variable.GetMaxWarningArea(GlobalContext);
					maxWarning.Stamp = __Predefined.__ConversionFunctions.DINT_TO_DWORD(variable.GetMaxColor(GlobalContext)) & 4294967295L;
				}
				if (!(minWarning == ctx.Visuelembase.Constants2.NullObject)) {
					minWarning.Valid = variable.IsActivateMinWarning(GlobalContext);
					minWarning.Value = variable.GetMinWarningArea(GlobalContext);
					minWarning.Stamp = __Predefined.__ConversionFunctions.DINT_TO_DWORD(variable.GetMinColor(GlobalContext)) & 4294967295L;
				}
			}
			public long ToAlphaBits(short transparency, ConvertedIECCode.IGlobalContext GlobalContext) {
				var result = 0L;
				var bits = 0L;
				bits = __Predefined.__ConversionFunctions.INT_TO_DWORD(transparency) & 4294967295L;
				// Moves the low 8 bits of transparency into the top byte and clears the rest. For
				// example, 128 gives 0x80000000, and 300 (0x12C) keeps only 0x2C, giving
				// 0x2C000000.
				bits = __Predefined.__Rotate.rol(bits, 24, 32) & 4278190080L & 4294967295L;
				result = bits & 4294967295L;
				return result;
			}
			public void ApplyGradientSettings(visufplot.GradientColor gradient, VisuInterfaceExtensions.Trace.IVisuStructTraceGradientColor2 colorSettings, ConvertedIECCode.IGlobalContext GlobalContext) {
				var ctx = (__GlobalContext)GlobalContext;
				var color = 0L;
				// Masks to the low 24 bits, so any top byte from the settings is replaced by the
				// alpha from ToAlphaBits.
				color = __Predefined.__ConversionFunctions.DINT_TO_DWORD(colorSettings.GetColor1(GlobalContext)) & 16777215L & 4294967295L;
				gradient.Source.SecondaryColor = (color | ctx.Visuelemtrace.ToAlphaBits(colorSettings.GetTranspColor1(GlobalContext), GlobalContext)) & 4294967295L;
				gradient.Source.PrimaryColor = gradient.Source.SecondaryColor & 4294967295L;
				color = __Predefined.__ConversionFunctions.DINT_TO_DWORD(colorSettings.GetColor2(GlobalContext)) & 16777215L & 4294967295L;
				gradient.StartColor = (color | ctx.Visuelemtrace.ToAlphaBits(colorSettings.GetTranspColor2(GlobalContext), GlobalContext)) & 4294967295L;
				gradient.Steps = colorSettings.GetAngle(GlobalContext);
				gradient.Handler.X = colorSettings.GetCenterX(GlobalContext);
				gradient.Handler.Y = colorSettings.GetCenterY(GlobalContext);
				// A gradient type other than 0, 1 or 2 leaves pkf at whatever value it already
				// held.
				if (colorSettings.GetGradientType(GlobalContext) == 0) {
					gradient.Offset = 0;
				} else if (colorSettings.GetGradientType(GlobalContext) == 1) {
					gradient.Offset = 1;
				} else if (colorSettings.GetGradientType(GlobalContext) == 2) {
					gradient.Offset = 2;
				}
				gradient.Angle = 0;
				// asc is 1 only when the two-colour option is off.
				if (!colorSettings.GetUseTwoColors(GlobalContext)) {
					gradient.Angle = 1;
				}
				gradient.Direction = colorSettings.GetBrightness(GlobalContext);
				color = colorSettings.GetColorBrightness(GlobalContext) & 16777215 & 4294967295;
				gradient.EndColor = (color | ctx.Visuelemtrace.ToAlphaBits(ctx.Visufplot.ColorPalette.OpaqueAlpha, GlobalContext)) & 4294967295L;
			}
		}
	}
}
