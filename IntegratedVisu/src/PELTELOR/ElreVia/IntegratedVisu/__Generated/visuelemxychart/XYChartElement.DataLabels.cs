/*
 * Paints an XY chart's overlays: alternating background bands behind a focus curve, level lines
 * with their text labels, and two pairs of cursor positions kept inside the plot. All of this
 * works from the per-axis working data that DataProvider hands out and from the shared ChartState.
 * ChartState's TooltipHandle rectangle serves as the plot bounds, and its AxisSettings arrays
 * receive line end points and label sizes. LayoutDataLabels writes line end points back into
 * ChartState and passes each label's rectangle, font and angle to that level's text object.
 * SyncAxes turns axis Padding and Margin values and pending style moves into cursor pixels and
 * calls UpdateAxisLayout when anything moved. InitializeRange resets chart state when ShowLegend
 * is set, and the small getters return copies or fixed values.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public partial class XYChartElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RectangleElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3,  PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess 
	{
		/// <summary>
		/// Paints alternating horizontal bands behind the curve named by AxisConfig.FocusName,
		/// spanning the width of the active axis plot area. It only runs for background type 4, a
		/// non-empty focus name and two different band colours (MinTime and MaxTime); with equal
		/// colours the bands could not be told apart.
		/// </summary>
		public virtual void DrawCurves(PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, bool drawFlag, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			short axisIndex = (short)0;
			short curveIndex = (short)0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement focusPlot = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement activePlot = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData workingData = null;
			bool first = false;
			double position = 0.0;
			double origin = 0.0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle band = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			short lastPosition = (short)0;
			short currentPosition = (short)0;
			long color = 0L;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle activeArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle focusArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			double lastValue = 0.0;
			double value = 0.0;
			double delta = 0.0;
			double maxDelta = 0.0;
			short stripe = (short)0;
			// The last term compares the two band colours, MinTime and MaxTime. Every later step
			// assumes they differ.
			if (((this.AxisConfig.BackgroundType == (short)4) & !this.AxisConfig.FocusName.Equals("")) & !(this.MinTime == this.MaxTime)) {
				// FindCurveIndex looks the focus curve up by its name, and GetCurveAxisIndex gives
				// the axis index that curve belongs to. The code treats -1 from that second call
				// as no axis, and then nothing is painted.
				curveIndex = this.FindCurveIndex(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.AxisConfig.FocusName), GlobalContext);
				axisIndex = this.GetCurveAxisIndex(curveIndex, GlobalContext);
				if (!(axisIndex == -1)) {
					// Two plots are needed. The focus axis plot supplies the band positions along
					// Y, and the active axis plot supplies the horizontal span. Either one stays
					// null when its working data is NullObject.
					workingData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)this.DataProvider.GetPntWorkingDataAxis((short)axisIndex,GlobalContext);
					if (!(workingData == globals.Visuelembase.Constants2.NullObject)) {
						focusPlot = workingData.CurrentPlotSettings;
					}
					workingData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)this.DataProvider.GetPntWorkingDataAxis((short)this.ActiveAxisIndex,GlobalContext);
					if (!(workingData == globals.Visuelembase.Constants2.NullObject)) {
						activePlot = workingData.CurrentPlotSettings;
					}
					// Both plots must exist. GetEventHandler(1) is read from each as a rectangle:
					// the active one gives the band width, and the focus one gives the top edge of
					// the closing band drawn after the loop.
					if (!(focusPlot == globals.Visuelembase.Constants2.NullObject) & !(activePlot == globals.Visuelembase.Constants2.NullObject)) {
						activeArea = activePlot.GetEventHandler((short)1, GlobalContext);
						focusArea = focusPlot.GetEventHandler((short)1, GlobalContext);
						band.TopLeft.X = activeArea.TopLeft.X;
						band.BottomRight.X = activeArea.BottomRight.X;
						// With AutoScaleEnabled the band is pulled in by one pixel on each side,
						// so a plot area from X 10 to 200 gives a band from 11 to 199.
						if (this.AutoScaleEnabled) {
							band.TopLeft.X = (short)((short)(band.TopLeft.X + (short)1));
							band.BottomRight.X = (short)((short)(band.BottomRight.X - (short)1));
						}
						// First pass over the focus plot positions. ComputeValue gets first set on
						// the opening call only, and a result of -1 or below ends the sequence.
						// The largest drop between consecutive positions is kept in maxDelta: for
						// positions 300, 260 and 230 the drops are 40 and 30, so maxDelta is 40.
						// Rising steps never count, because maxDelta starts at 0.
						first = true;
						do {
							value = focusPlot.ComputeValue(first, true, GlobalContext);
							if (value <= -1.0) {
								break;
							}
							if (first) {
								lastValue = value;
								first = false;
							} else {
								delta = lastValue - value;
								if (delta > maxDelta) {
									maxDelta = delta;
								}
								lastValue = value;
							}
						}
						while (true);
						// origin is the focus plot's ScaleValue for 0, the reference from which
						// band parity is counted below.
						origin = focusPlot.ScaleValue(0f, GlobalContext);
						// The second pass restarts the same sequence with first set again.
						// lastPosition begins at the active area's top Y, and the cap below moves
						// it one pixel up before the first band can be drawn.
						lastPosition = activeArea.TopLeft.Y;
						first = true;
						// Colour state starts as MinTime. Only MaxTime bands are painted; MinTime bands
						// show the background that is already there.
						color = (long)(this.MinTime & 4294967295L);
						do {
							position = focusPlot.ComputeValue(first, true, GlobalContext);
							if (position <= -1.0) {
								break;
							}
							// Each position is converted to a short pixel row. The first one only
							// primes the loop and draws nothing.
							currentPosition = (short)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(position);
							if (first) {
								first = false;
							} else {
								// Apart from the first, a position above the top of TooltipHandle
								// ends the pass.
								if ((int)currentPosition < (int)this.ChartState.TooltipHandle.TopLeft.Y) {
									break;
								}
								// lastPosition, the band's lower edge, is capped at one less than
								// the active area's top Y.
								if (!((int)lastPosition < (int)activeArea.TopLeft.Y)) {
									lastPosition = (short)((int)activeArea.TopLeft.Y - (int)((short)1));
								}
								// A band needs its upper edge (currentPosition) strictly smaller
								// than its lower edge (lastPosition). Otherwise the step is
								// skipped, and lastPosition is kept for the next position.
								if (!((int)lastPosition > (int)currentPosition)) {
									continue;
								}
								// Band parity comes from dividing the distance from origin by
								// maxDelta, converting the result to an integer and taking it
								// modulo 2. With origin 400 and maxDelta 40, position 360 gives 1
								// and MaxTime, while position 320 gives 2 and MinTime. Abs is
								// needed because C# % keeps the sign of the dividend, so a
								// position past origin can give -1. With maxDelta 0 the colour is
								// left as it was.
								if (!(maxDelta == 0)) {
									lastValue = origin - position;
									value = lastValue / maxDelta;
									stripe = (short)PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.LREAL_TO_INT(value);
									stripe %= (short)2;
									if (System.Math.Abs(stripe) == (int)1) {
										color = (long)(this.MaxTime & 4294967295L);
									} else {
										color = (long)(this.MinTime & 4294967295L);
									}
								}
								// A MaxTime band fills the rows from currentPosition down to
								// lastPosition, and the same value is passed for both colour
								// arguments.
								if (color == this.MaxTime) {
									band.TopLeft.Y = currentPosition;
									band.BottomRight.Y = lastPosition;
									globals.Visufplot.DrawConnectorLine(paintContext,band,(short)1,color,color,null,drawFlag,GlobalContext);
								}
								// The next band starts where this one ended.
								lastPosition = currentPosition;
							}
						}
						while (true);
						// When the pass ends on a MinTime band, one more MaxTime band is painted.
						// It runs from one pixel above the focus area's top down to the last
						// converted position.
						if (color == this.MinTime) {
							color = (long)(this.MaxTime & 4294967295L);
							band.TopLeft.Y = (short)((int)focusArea.TopLeft.Y - (int)((short)1));
							band.BottomRight.Y = (short)currentPosition;
							globals.Visufplot.DrawConnectorLine(paintContext,band,(short)1,color,color,null,drawFlag,GlobalContext);
						}
					}
				}
			}
			return;
		}
		/// <summary>
		/// For every axis and every enabled level, computes the level line's end points in
		/// ChartState.AxisSettings[axis].Series[level - 1] and its label rectangle. It then passes
		/// text, font, colours, corners and angle to the level's text object. While isActiveAxis is
		/// false a level becomes a horizontal line at its Value; otherwise it becomes a vertical
		/// line.
		/// </summary>
		public virtual void LayoutDataLabels(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			short axisIndex = (short)0;
			short level = (short)0;
			bool isActiveAxis = false;
			short charWidth = (short)0;
			short lineHeight = (short)0;
			bool rotated = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle labelRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			long flags = 0L;
			short labelLength = (short)0;
			short labelThickness = (short)0;
			short lengthPadding = (short)0;
			short thicknessPadding = (short)0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuRotatableText labelText = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement plot = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots corners = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings font = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint swap = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			bool visible = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData workingData = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle activeArea = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			// The active axis plot area supplies activeArea, whose top Y bounds the horizontal
			// lines below. If that axis has working data but no plot, nothing is laid out at all.
			workingData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XYChartElement)this).DataProvider.GetPntWorkingDataAxis((short)this.ActiveAxisIndex,GlobalContext);
			if (workingData != globals.Visuelembase.Constants2.NullObject) {
				plot = workingData.CurrentPlotSettings;
				if (plot == globals.Visuelembase.Constants2.NullObject) {
					return;
				}
				activeArea = plot.GetEventHandler((short)1, GlobalContext);
			}
			// Axis indices run from 0 to AxisCount inclusive. Axes without working data or without
			// a plot are skipped.
			axisIndex = (short)0;
			do {
				if ((int)axisIndex > (int)this.AxisCount) {
					break;
				}
				workingData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)this.DataProvider.GetPntWorkingDataAxis((short)axisIndex,GlobalContext);
				if (workingData != globals.Visuelembase.Constants2.NullObject) {
					plot = workingData.CurrentPlotSettings;
					if (plot == globals.Visuelembase.Constants2.NullObject) {
						axisIndex = (short)((int)axisIndex + (int)1);
						continue;
					}
					// isActiveAxis picks which of the two layout branches below handles the
					// levels.
					if (axisIndex == this.ActiveAxisIndex) {
						isActiveAxis = true;
					}
					level = (short)1;
					// Levels are 1-based, up to ChartSizeLimits.MinWidth. Every per-level array is indexed with
					// level - 1.
					do {
						if ((int)level > (int)globals.Visuelemxychart.ChartSizeLimits.MinWidth) {
							break;
						}
						// Disabled levels skip the layout, but they still reach the base-element
						// copy at the end of the loop body.
						if (workingData.VisuSettings.Levels[(int)level - 1].IsEnabled) {
							charWidth = (short)0;
							lineHeight = (short)0;
							rotated = false;
							// Width is the measured line height. With Width <= 0 the label has no size
							// and is never marked visible.
							if ((int)this.ChartState.AxisSettings[(int)axisIndex].Points[(int)level - 1].Width > 0) {
								// Points holds the measured text size, with Height read as the
								// character width and Width as the line height. For 90 and 270
								// degree rotation, both values pass through the ChartMath helpers
								// before use.
								charWidth = this.ChartState.AxisSettings[(int)axisIndex].Points[(int)level - 1].Height;
								lineHeight = this.ChartState.AxisSettings[(int)axisIndex].Points[(int)level - 1].Width;
								if (((int)workingData.VisuSettings.Levels[(int)level - 1].LabelRotation == 90) | ((int)workingData.VisuSettings.Levels[(int)level - 1].LabelRotation == 270)) {
									rotated = true;
									lineHeight = (short)Data.GlobalData.ChartMath.ForwardIndex(lineHeight,GlobalContext);
									charWidth = (short)Data.GlobalData.ChartMath.ForwardCount(charWidth,GlobalContext);
									lineHeight = (short)Data.GlobalData.ChartMath.ForwardCode(lineHeight,GlobalContext);
									charWidth = (short)Data.GlobalData.ChartMath.ForwardLimit(charWidth,GlobalContext);
								}
							}
							// Label length is charWidth * (1 + Row). Example: charWidth 7 and Row
							// 5 give 42 pixels.
							labelLength = (short)((int)charWidth + (int)((int)charWidth * (int)this.ChartState.AxisSettings[(int)axisIndex].Points[(int)level - 1].Row));
							// Unrotated, the label's length runs along Y and its thickness along
							// X, with 2 pixels of padding on the thickness. Rotated, the text
							// extent becomes the thickness and the line height becomes the length,
							// and the padding moves to the length.
							labelThickness = (short)lineHeight;
							lengthPadding = (short)0;
							thicknessPadding = (short)2;
							if (rotated) {
								labelThickness = (short)((int)charWidth + (int)((int)charWidth * (int)this.ChartState.AxisSettings[(int)axisIndex].Points[(int)level - 1].Row));
								labelLength = (short)lineHeight;
								lengthPadding = (short)2;
								thicknessPadding = (short)0;
							}
							// visible is set only when a label rectangle is computed, and it
							// decides whether the text object is configured.
							visible = false;
							if (!isActiveAxis) {
								// For a horizontal line, GetIndexAt maps the level's Value to a
								// pixel row. A row above TooltipHandle's top or below activeArea's
								// top is stored as -1, which later suppresses the label.
								this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y = (short)plot.GetIndexAt((float)workingData.VisuSettings.Levels[(int)level - 1].Value,GlobalContext);
								if ((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y < (int)this.ChartState.TooltipHandle.TopLeft.Y | (int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y > (int)activeArea.TopLeft.Y) {
									this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y = (short)-1;
								}
								// The line runs across TooltipHandle from its left edge to one
								// pixel short of its right edge. With AutoScaleEnabled it is
								// pulled in one more pixel on each side.
								this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MaxPoint.Y = (short)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y;
								this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X = (short)this.ChartState.TooltipHandle.TopLeft.X;
								this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MaxPoint.X = (short)((int)this.ChartState.TooltipHandle.BottomRight.X - (int)((short)1));
								if (this.AutoScaleEnabled) {
									this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X + (int)((short)1));
									this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MaxPoint.X = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MaxPoint.X - (int)((short)1));
								}
								// A label needs a measured size (Width > 0) and a row on the plot.
								if ((int)this.ChartState.AxisSettings[(int)axisIndex].Points[(int)level - 1].Width > 0) {
									if (!((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y == -1)) {
										// Level Position 0 centres the label on the line: row 120
										// and labelLength 42 give rows 99 to 141.
										// VisuSettings.Position 2 puts the label at the left end
										// and starts the line labelThickness + 4 pixels further
										// right. Any other value puts it at the right end and ends
										// the line that much sooner.
										if ((int)workingData.VisuSettings.Levels[(int)level - 1].Position == 0) {
											labelRect.TopLeft.Y = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y - (int)((int)labelLength / 2));
											labelRect.BottomRight.Y = (short)((int)labelRect.TopLeft.Y + (int)labelLength + (int)lengthPadding);
											if ((int)workingData.VisuSettings.Position == 2) {
												labelRect.TopLeft.X = (short)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X;
												labelRect.BottomRight.X = (short)((int)labelRect.TopLeft.X + (int)labelThickness + (int)thicknessPadding);
												this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X + (int)labelThickness + (int)((short)4));
											} else {
												// Example: MaxPoint.X 500 and labelThickness 12 give
												// a line end of 484 and a label from 486 to 500,
												// including the 2 pixel padding.
												this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MaxPoint.X = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MaxPoint.X - (int)labelThickness - (int)((short)4));
												labelRect.TopLeft.X = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MaxPoint.X + (int)((short)2));
												labelRect.BottomRight.X = (short)((int)labelRect.TopLeft.X + (int)labelThickness + (int)thicknessPadding);
											}
										}
										// Position 1 puts the label above the line with a 4 pixel
										// gap: row 120 and labelLength 42 give rows 74 to 116. The
										// line keeps its full length here.
										if ((int)workingData.VisuSettings.Levels[(int)level - 1].Position == 1) {
											labelRect.TopLeft.Y = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y - (int)labelLength - (int)((short)4));
											labelRect.BottomRight.Y = (short)((int)labelRect.TopLeft.Y + (int)labelLength + (int)lengthPadding);
											if ((int)workingData.VisuSettings.Position == 2) {
												labelRect.TopLeft.X = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X + (int)((short)2));
												labelRect.BottomRight.X = (short)((int)labelRect.TopLeft.X + (int)lineHeight + (int)thicknessPadding);
											} else {
												labelRect.TopLeft.X = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MaxPoint.X - (int)lineHeight - (int)((short)2));
												labelRect.BottomRight.X = (short)((int)labelRect.TopLeft.X + (int)lineHeight + (int)thicknessPadding);
											}
										}
										// Position 2 mirrors Position 1 below the line, with the
										// label's bottom edge labelLength + 4 pixels under the
										// row.
										if ((int)workingData.VisuSettings.Levels[(int)level - 1].Position == 2) {
											labelRect.BottomRight.Y = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y + (int)labelLength + (int)((short)4));
											labelRect.TopLeft.Y = (short)((int)labelRect.BottomRight.Y - (int)labelLength - (int)lengthPadding);
											if ((int)workingData.VisuSettings.Position == 2) {
												labelRect.TopLeft.X = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X + (int)((short)2));
												labelRect.BottomRight.X = (short)((int)labelRect.TopLeft.X + (int)lineHeight + (int)thicknessPadding);
											} else {
												labelRect.TopLeft.X = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MaxPoint.X - (int)lineHeight - (int)((short)2));
												labelRect.BottomRight.X = (short)((int)labelRect.TopLeft.X + (int)lineHeight + (int)thicknessPadding);
											}
										}
										// The label is moved back inside TooltipHandle vertically,
										// and after a shift it is labelLength tall without the
										// padding. Example: bottom 130 with a TooltipHandle bottom
										// of 120 becomes 120, with top 78 for length 42.
										if ((int)labelRect.BottomRight.Y > (int)this.ChartState.TooltipHandle.BottomRight.Y) {
											labelRect.BottomRight.Y = (short)this.ChartState.TooltipHandle.BottomRight.Y;
											labelRect.TopLeft.Y = (short)((int)labelRect.BottomRight.Y - (int)labelLength);
										}
										if (!((int)labelRect.TopLeft.Y > (int)this.ChartState.TooltipHandle.TopLeft.Y)) {
											labelRect.TopLeft.Y = (short)this.ChartState.TooltipHandle.TopLeft.Y;
											labelRect.BottomRight.Y = (short)((int)labelRect.TopLeft.Y + (int)labelLength);
										}
										visible = true;
									}
								}
							} else {
								// For a vertical line, GetIndexAt maps Value to a pixel column,
								// stored as -1 when it falls outside TooltipHandle's left and
								// right edges. The line runs from two pixels below TooltipHandle's
								// top down to its bottom.
								this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X = (short)plot.GetIndexAt((float)workingData.VisuSettings.Levels[(int)level - 1].Value,GlobalContext);
								if ((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X < (int)this.ChartState.TooltipHandle.TopLeft.X | (int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X > (int)this.ChartState.TooltipHandle.BottomRight.X) {
									this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X = (short)-1;
								}
								this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MaxPoint.X = (short)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X;
								this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y = (short)((int)this.ChartState.TooltipHandle.TopLeft.Y + (int)((short)2));
								this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MaxPoint.Y = (short)this.ChartState.TooltipHandle.BottomRight.Y;
								if ((int)this.ChartState.AxisSettings[(int)axisIndex].Points[(int)level - 1].Width > 0) {
									if (!((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X == -1)) {
										// Position 0 places the label at the top of the line,
										// centred on its column. The line then starts labelLength
										// + 4 pixels lower, so it does not run through the text.
										if ((int)workingData.VisuSettings.Levels[(int)level - 1].Position == 0) {
											labelRect.TopLeft.Y = (short)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y;
											labelRect.BottomRight.Y = (short)((int)labelRect.TopLeft.Y + (int)labelLength + (int)lengthPadding);
											labelRect.TopLeft.X = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X - (int)((int)labelThickness / 2));
											labelRect.BottomRight.X = (short)((int)labelRect.TopLeft.X + (int)labelThickness + (int)thicknessPadding);
											this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y + (int)labelLength + (int)((short)4));
										}
										// Position 3 places the label left of the line with a 4
										// pixel gap. Position 4 places it to the right, with its
										// right edge labelThickness + 4 pixels past the column.
										if ((int)workingData.VisuSettings.Levels[(int)level - 1].Position == 3) {
											labelRect.TopLeft.Y = (short)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y;
											labelRect.BottomRight.Y = (short)((int)labelRect.TopLeft.Y + (int)labelLength + (int)lengthPadding);
											labelRect.TopLeft.X = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X - (int)labelThickness - (int)((short)4));
											labelRect.BottomRight.X = (short)((int)labelRect.TopLeft.X + (int)labelThickness + (int)thicknessPadding);
										}
										if ((int)workingData.VisuSettings.Levels[(int)level - 1].Position == 4) {
											labelRect.TopLeft.Y = (short)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.Y;
											labelRect.BottomRight.Y = (short)((int)labelRect.TopLeft.Y + (int)labelLength + (int)lengthPadding);
											labelRect.BottomRight.X = (short)((int)this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].MinPoint.X + (int)labelThickness + (int)((short)4));
											labelRect.TopLeft.X = (short)((int)labelRect.BottomRight.X - (int)labelThickness - (int)thicknessPadding);
										}
										// A label that crosses TooltipHandle's right or left edge
										// is pinned to that edge.
										if ((int)labelRect.BottomRight.X > (int)this.ChartState.TooltipHandle.BottomRight.X) {
											labelRect.BottomRight.X = (short)this.ChartState.TooltipHandle.BottomRight.X;
											labelRect.TopLeft.X = (short)((int)labelRect.BottomRight.X - (int)labelLength);
										}
										if (!((int)labelRect.TopLeft.X > (int)this.ChartState.TooltipHandle.TopLeft.X)) {
											labelRect.TopLeft.X = (short)this.ChartState.TooltipHandle.TopLeft.X;
											labelRect.BottomRight.X = (short)((int)labelRect.TopLeft.X + (int)labelLength);
										}
										visible = true;
									}
								}
							}
						}
						if (visible) {
							// The point's own font is used unless its FaceName is empty, in which
							// case the axis style at AxisStyleIndex is used instead. Deep copies
							// keep later changes to the label from reaching either source.
							font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)this.ChartState.AxisSettings[(int)axisIndex].Points[(int)level - 1].Font.__getDeepCopy(GlobalContext);
							if (font.FaceName.Equals((object)"")) {
								font = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)this.AxisStyles[(int)this.AxisStyleIndex].__getDeepCopy(GlobalContext);
							}
							// The flags value is 1 | 4, which is 5, masked to 32 bits.
							flags = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD((short)1) | PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_DWORD((short)4)) & 4294967295L;
							// The label text Glyphs is passed in and read back after Release,
							// so ChartState keeps whatever value the text helper leaves in it.
							workingData.SeriesHolders[(int)level - 1].Series.Text = this.ChartState.AxisSettings[(int)axisIndex].Points[(int)level - 1].Glyphs;
							workingData.SeriesHolders[(int)level - 1].Series.Style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FontSettings)font.__getDeepCopy(GlobalContext);
							workingData.SeriesHolders[(int)level - 1].Series.Flags = (long)flags;
							workingData.SeriesHolders[(int)level - 1].Series.Release(GlobalContext);
							this.ChartState.AxisSettings[(int)axisIndex].Points[(int)level - 1].Glyphs = workingData.SeriesHolders[(int)level - 1].Series.Text;
							// This part runs only when the holder has a text object. Colour slot 1
							// takes the series Timestamp and slot 2 takes MinTime, and rotation is
							// locked before the corners and angle are set.
							labelText = workingData.SeriesHolders[(int)level - 1].SeriesRef;
							if (!(labelText == globals.Visuelembase.Constants2.NullObject)) {
								labelText.SetColor((short)1, this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].Timestamp, GlobalContext);
								labelText.SetColor((short)2, this.MinTime, GlobalContext);
								labelText.SetRotationLocked((bool)true,GlobalContext);
								// Corners are built from labelRect and, for rotated labels, cycled
								// one step. For 270 degrees, bottom-left takes bottom-right,
								// bottom-right takes top-right, top-right takes top-left, and
								// top-left takes the saved bottom-left.
								globals.Visuelembase.SetRectangleCorners(labelRect.TopLeft,labelRect.BottomRight,corners,GlobalContext);
								if ((int)workingData.VisuSettings.Levels[(int)level - 1].LabelRotation == 270) {
									swap = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corners.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
									corners.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corners.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
									corners.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corners.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
									corners.Items[(int)globals.Visuelembase.Constants2.CornerTopRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corners.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
									corners.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)swap.__getDeepCopy(GlobalContext);
								}
								// For 90 degrees the cycle runs the other way: bottom-left takes
								// top-left, top-left takes top-right, top-right takes
								// bottom-right, and bottom-right takes the saved bottom-left. Each
								// move is a deep copy, so no two slots share a point.
								if ((int)workingData.VisuSettings.Levels[(int)level - 1].LabelRotation == 90) {
									swap = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corners.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft].__getDeepCopy(GlobalContext);
									corners.Items[(int)globals.Visuelembase.Constants2.CornerBottomLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corners.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
									corners.Items[(int)globals.Visuelembase.Constants2.CornerTopLeft] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corners.Items[(int)globals.Visuelembase.Constants2.CornerTopRight].__getDeepCopy(GlobalContext);
									corners.Items[(int)globals.Visuelembase.Constants2.CornerTopRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)corners.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
									corners.Items[(int)globals.Visuelembase.Constants2.CornerBottomRight] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)swap.__getDeepCopy(GlobalContext);
								}
								labelText.SetBaseElement(corners,GlobalContext);
								// Only 90 and 270 are passed on as angles; any other rotation
								// value sets the angle to 0.
								if (((int)workingData.VisuSettings.Levels[(int)level - 1].LabelRotation == 90) | ((int)workingData.VisuSettings.Levels[(int)level - 1].LabelRotation == 270)) {
									labelText.SetAngle(workingData.VisuSettings.Levels[(int)level - 1].LabelRotation,GlobalContext);
								} else {
									labelText.SetAngle((byte)0,GlobalContext);
								}
							}
						}
						// The base element is stored back whenever a text object exists, even when
						// the label was not laid out in this pass, and IsVisible marks the entry as set.
						if (!(workingData.SeriesHolders[(int)level - 1].SeriesRef == globals.Visuelembase.Constants2.NullObject)) {
							this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].ElementBase = workingData.SeriesHolders[(int)level - 1].SeriesRef.GetBaseElement(GlobalContext);
							this.ChartState.AxisSettings[(int)axisIndex].Series[(int)level - 1].IsVisible = (bool)true;
						}
						level = (short)((int)level + (int)1);
					}
					while (true);
				}
				axisIndex = (short)((int)axisIndex + (int)1);
			}
			while (true);
			return;
		}
		/// <summary>
		/// Walks the client manager's clients and returns ChartState as soon as a pass finds
		/// ListenerHandle not -1 and ShowLegend set. Otherwise it returns null.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartState FindActiveClient(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartState result = null;
			short iteration = (short)0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 client = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartState state = null;
			result = null;
			// The manager's iteration value is saved before BeginIteration and given back to
			// RestoreIteration after the loop. The early break also reaches that restore.
			iteration = (short)((PELTELOR.ElreVia.VisuGenerated.IClientManager)globals.Visuelembase.Commands.ClientManager).SaveIteration(GlobalContext);
			((PELTELOR.ElreVia.VisuGenerated.IClientManager)globals.Visuelembase.Commands.ClientManager).BeginIteration(GlobalContext);
			client = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)((PELTELOR.ElreVia.VisuGenerated.IClientManager)globals.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
			// The loop ends when GetNextClient returns NullObject.
			while (!(client == globals.Visuelembase.Constants2.NullObject)) {
				if (!(this.ListenerHandle == -1)) {
					// The runtime has a single client, and its chart state is ChartState.
					state = this.ChartState;
					if (!(state == globals.Visuelembase.Constants2.NullObject)) {
						if (state.ShowLegend) {
							result = state;
							break;
						}
					}
				}
				client = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)((PELTELOR.ElreVia.VisuGenerated.IClientManager)globals.Visuelembase.Commands.ClientManager).GetNextClient(GlobalContext);
			}
			((PELTELOR.ElreVia.VisuGenerated.IClientManager)globals.Visuelembase.Commands.ClientManager).RestoreIteration(iteration,GlobalContext);
			return result;
		}
		/// <summary>
		/// Resets label, reversal, offset and grid state and stores the range, but only when
		/// ChartState.ShowLegend is set after SetActiveClient has run. When it is not set, only
		/// that call takes effect.
		/// </summary>
		public virtual void InitializeRange(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.TextPair range, IGlobalContext GlobalContext)
		{
			range = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.TextPair)range.__getDeepCopy(GlobalContext);
			short index = (short)0;
			this.SetActiveClient((bool)true,GlobalContext);
			if (this.ChartState.ShowLegend) {
				this.ChartState.LabelStep = (short)1;
				index = (short)0;
				// IsReversed is cleared for axes 0 to AxisCount inclusive.
				do {
					if ((int)index > (int)this.AxisCount) {
						break;
					}
					this.ChartState.AxisSettings[(int)index].IsReversed = (bool)false;
					index = (short)((int)index + (int)((short)1));
				}
				while (true);
				// Both label offsets and both grid steps start from DefaultValue.
				this.ChartState.LabelOffsetX = (short)this.DefaultValue;
				this.ChartState.LabelOffsetY = (short)this.DefaultValue;
				this.ChartState.GridStepX = (short)this.DefaultValue;
				this.ChartState.GridStepY = (short)this.DefaultValue;
				// InputSegment and BottomPanel each get their own further copy, so neither shares
				// an object with the other or with the caller.
				this.InputSegment = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.TextPair)range.__getDeepCopy(GlobalContext);
				this.BottomPanel = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.TextPair)range.__getDeepCopy(GlobalContext);
				// IsInitialized is set only after ShiftHistory returns.
				this.ShiftHistory(GlobalContext);
				this.IsInitialized = (bool)true;
			}
			return;
		}
		/// <summary>
		/// Keeps the two cursor pairs in ChartState, OffsetX/OffsetY and DeltaX/DeltaY, consistent
		/// with the plot. It gives unset values default positions, applies pending moves held in
		/// the style data, converts changed axis Padding and Margin to pixels, and clamps every set
		/// value to TooltipHandle. If anything moved, it calls UpdateAxisLayout and sets IsFrozen.
		/// </summary>
		public virtual void SyncAxes(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			short index = (short)0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings axisSettings = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement plot = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData workingData = null;
			bool changed = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartStyle style = null;
			// style is the element's data block from DataProvider. Its AxisColor and AxisStyle
			// fields are read as pending Y and X moves.
			style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartStyle)this.DataProvider.GetPntData(GlobalContext);
			changed = (bool)false;
			// A value equal to MinValue counts as unset. With TooltipHandle 400 wide starting at X
			// 100, an unset OffsetX becomes 300, and OffsetY is put halfway up from the bottom
			// edge. An extent of 1 or less leaves the value unset.
			if ((int)this.AxisConfig.CursorEnabled != (int)((short)0)) {
				if (!(this.ChartState.OffsetX != this.MinValue) & (int)globals.Visufplot.GetHorizontalExtent(this.ChartState.TooltipHandle,GlobalContext) > (int)((short)1)) {
					this.ChartState.OffsetX = (short)((int)this.ChartState.TooltipHandle.TopLeft.X + (int)((int)globals.Visufplot.GetHorizontalExtent(this.ChartState.TooltipHandle,GlobalContext) / (short)2));
				}
				if (!(this.ChartState.OffsetY != this.MinValue) & (int)globals.Visufplot.GetVerticalExtent(this.ChartState.TooltipHandle,GlobalContext) > (int)((short)1)) {
					this.ChartState.OffsetY = (short)((int)this.ChartState.TooltipHandle.BottomRight.Y - (int)((int)globals.Visufplot.GetVerticalExtent(this.ChartState.TooltipHandle,GlobalContext) / (short)2));
				}
				// DeltaX sits half plus a tenth of the width from the left: 400 / 2 + 400 / 10 =
				// 240, so X 340 for a left edge of 100. DeltaY sits the same distance up from the
				// bottom.
				if (!(this.ChartState.DeltaX != this.MinValue) & (int)globals.Visufplot.GetHorizontalExtent(this.ChartState.TooltipHandle,GlobalContext) > (int)((short)1)) {
					index = (short)((int)globals.Visufplot.GetHorizontalExtent(this.ChartState.TooltipHandle,GlobalContext) / (int)((short)2) + (int)((int)globals.Visufplot.GetHorizontalExtent(this.ChartState.TooltipHandle,GlobalContext) / (short)10));
					this.ChartState.DeltaX = (short)((int)this.ChartState.TooltipHandle.TopLeft.X + (int)index);
				}
				if (!(this.ChartState.DeltaY != this.MinValue) & (int)globals.Visufplot.GetVerticalExtent(this.ChartState.TooltipHandle,GlobalContext) > (int)((short)1)) {
					index = (short)((int)globals.Visufplot.GetVerticalExtent(this.ChartState.TooltipHandle,GlobalContext) / (int)((short)2) + (int)((int)globals.Visufplot.GetVerticalExtent(this.ChartState.TooltipHandle,GlobalContext) / (short)10));
					this.ChartState.DeltaY = (short)((int)this.ChartState.TooltipHandle.BottomRight.Y - (int)index);
				}
			}
			if (!(style == globals.Visuelembase.Constants2.NullObject)) {
				// Pending moves apply only while CursorEnabled is non-zero. With CursorMode 0 or
				// CursorEnabled 1 they move the Offset pair, otherwise the Delta pair. X grows by
				// AxisStyle and Y shrinks by AxisColor, so AxisStyle 5 and AxisColor 3 take (300,
				// 250) to (305, 247). Both fields are then zeroed, so a move is applied once; with
				// CursorEnabled 0 they stay pending.
				if (!(style.AxisColor == (short)0) | !(style.AxisStyle == (short)0)) {
					if ((int)this.AxisConfig.CursorEnabled != (int)((short)0)) {
						if (((int)this.AxisConfig.CursorMode == (int)((short)0)) | ((int)this.AxisConfig.CursorEnabled == (int)((short)1))) {
							this.ChartState.OffsetX = (short)((int)this.ChartState.OffsetX + (int)style.AxisStyle);
							this.ChartState.OffsetY = (short)((int)this.ChartState.OffsetY - (int)style.AxisColor);
						} else {
							this.ChartState.DeltaX = (short)((int)this.ChartState.DeltaX + (int)style.AxisStyle);
							this.ChartState.DeltaY = (short)((int)this.ChartState.DeltaY - (int)style.AxisColor);
						}
						changed = (bool)true;
						style.AxisColor = (short)0;
						style.AxisStyle = (short)0;
					}
				}
			}
			// Axes are checked from AxisCount down to 0, and only those whose working Padding or
			// Margin differ from the settings are updated. The axis at AxisCount sets OffsetX and
			// DeltaX from its plot. A lower axis sets OffsetY and DeltaY only for CursorType 1 or
			// 2, and the first such axis ends the loop.
			index = (short)this.AxisCount;
			do {
				if ((int)index < (int)((short)0)) {
					break;
				}
				axisSettings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings)this.DataProvider.GetPntAxis((short)index,GlobalContext);
				workingData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)this.DataProvider.GetPntWorkingDataAxis((short)index,GlobalContext);
				if (!((axisSettings == globals.Visuelembase.Constants2.NullObject) | (workingData == globals.Visuelembase.Constants2.NullObject))) {
					if (!(workingData.Padding == axisSettings.Padding) | !(workingData.Margin == axisSettings.Margin)) {
						workingData.Padding = (float)axisSettings.Padding;
						workingData.Margin = (float)axisSettings.Margin;
						plot = workingData.CurrentPlotSettings;
						if (!(plot == globals.Visuelembase.Constants2.NullObject)) {
							if ((int)index == (int)this.AxisCount) {
								this.ChartState.OffsetX = (short)plot.GetIndexAt((float)workingData.Padding,GlobalContext);
								this.ChartState.DeltaX = (short)plot.GetIndexAt((float)workingData.Margin,GlobalContext);
								changed = (bool)true;
							} else if (((int)this.AxisConfig.CursorType == 1) | ((int)this.AxisConfig.CursorType == 2)) {
								this.ChartState.OffsetY = (short)plot.GetIndexAt((float)workingData.Padding,GlobalContext);
								this.ChartState.DeltaY = (short)plot.GetIndexAt((float)workingData.Margin,GlobalContext);
								changed = (bool)true;
								break;
							}
						}
					}
				}
				index = (short)((int)index - (int)((short)1));
			}
			while (true);
			// After a complete first loop, index is -1 and this loop does nothing. After the
			// break, it copies Padding and Margin for that axis and every lower one without moving
			// any cursor value.
			do {
				if ((int)index < (int)((short)0)) {
					break;
				}
				axisSettings = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings)this.DataProvider.GetPntAxis((short)index,GlobalContext);
				workingData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)this.DataProvider.GetPntWorkingDataAxis((short)index,GlobalContext);
				if (!((axisSettings == globals.Visuelembase.Constants2.NullObject) | (workingData == globals.Visuelembase.Constants2.NullObject))) {
					workingData.Padding = (float)axisSettings.Padding;
					workingData.Margin = (float)axisSettings.Margin;
				}
				index = (short)((int)index - (int)((short)1));
			}
			while (true);
			// Every set value is clamped to TooltipHandle: OffsetX to left through right - 1, and
			// the others to the full edges. Example: OffsetX 520 with a right edge of 500 becomes
			// 499.
			if ((int)this.AxisConfig.CursorEnabled != (int)((short)0)) {
				if (!(this.ChartState.OffsetX == this.MinValue)) {
					if (!((int)this.ChartState.OffsetX > (int)this.ChartState.TooltipHandle.TopLeft.X)) {
						this.ChartState.OffsetX = (short)this.ChartState.TooltipHandle.TopLeft.X;
						changed = (bool)true;
					}
					if (!((int)this.ChartState.OffsetX < (int)this.ChartState.TooltipHandle.BottomRight.X)) {
						this.ChartState.OffsetX = (short)((int)this.ChartState.TooltipHandle.BottomRight.X - (int)((short)1));
						changed = (bool)true;
					}
				}
				if (!(this.ChartState.OffsetY == this.MinValue)) {
					if ((int)this.ChartState.OffsetY < (int)this.ChartState.TooltipHandle.TopLeft.Y) {
						this.ChartState.OffsetY = (short)this.ChartState.TooltipHandle.TopLeft.Y;
						changed = (bool)true;
					}
					if ((int)this.ChartState.OffsetY > (int)this.ChartState.TooltipHandle.BottomRight.Y) {
						this.ChartState.OffsetY = (short)this.ChartState.TooltipHandle.BottomRight.Y;
						changed = (bool)true;
					}
				}
				if (!(this.ChartState.DeltaX == this.MinValue)) {
					if ((int)this.ChartState.DeltaX < (int)this.ChartState.TooltipHandle.TopLeft.X) {
						this.ChartState.DeltaX = (short)this.ChartState.TooltipHandle.TopLeft.X;
						changed = (bool)true;
					}
					if ((int)this.ChartState.DeltaX > (int)this.ChartState.TooltipHandle.BottomRight.X) {
						this.ChartState.DeltaX = (short)this.ChartState.TooltipHandle.BottomRight.X;
						changed = (bool)true;
					}
				}
				if (!(this.ChartState.DeltaY == this.MinValue)) {
					if ((int)this.ChartState.DeltaY < (int)this.ChartState.TooltipHandle.TopLeft.Y) {
						this.ChartState.DeltaY = (short)this.ChartState.TooltipHandle.TopLeft.Y;
						changed = (bool)true;
					}
					if ((int)this.ChartState.DeltaY > (int)this.ChartState.TooltipHandle.BottomRight.Y) {
						this.ChartState.DeltaY = (short)this.ChartState.TooltipHandle.BottomRight.Y;
						changed = (bool)true;
					}
				}
			}
			// UpdateAxisLayout runs only when a value was moved by style, axis or clamp steps, and
			// IsFrozen is then set. The defaults from the first block do not set changed on their
			// own.
			if (changed) {
				this.UpdateAxisLayout(GlobalContext);
				this.ChartState.IsFrozen = (bool)true;
			}
			return;
		}
		/// <summary>
		/// Always returns false.
		/// </summary>
		public virtual bool NeedsRedraw(IGlobalContext GlobalContext)
		{
			bool result = (bool)false;
			result = (bool)false;
			return result;
		}
		/// <summary>
		/// Returns a deep copy of ChartState.SeriesSettings[curveIndex].Segments[segmentIndex].
		/// When an index is out of range or data is missing, it returns an empty segment with Count
		/// 0 and null Values.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment GetCurveSegment(short curveIndex, short segmentIndex, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment segment = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData curve = null;
			segment.Count = (int)0;
			segment.Values = null;
			// curveIndex may run from 0 to CurveCount inclusive, and segmentIndex must be below
			// the curve's SampleCount.
			if ((((int)curveIndex >= (int)((short)0)) & ((int)curveIndex <= (int)this.CurveCount))) {
				curve = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)this.DataProvider.GetPntWorkingDataCurve((short)curveIndex,GlobalContext);
				if (curve != globals.Visuelembase.Constants2.NullObject) {
					if ((((int)segmentIndex >= (int)((short)0)) & ((int)segmentIndex < (int)curve.SampleCount))) {
						if (((this.ChartState != globals.Visuelembase.Constants2.NullObject) & (this.ChartState.SeriesSettings != globals.Visuelembase.Constants2.NullObject)) & (this.ChartState.SeriesSettings[(int)curveIndex].Segments != globals.Visuelembase.Constants2.NullObject)) {
							segment = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment)this.ChartState.SeriesSettings[(int)curveIndex].Segments[(int)segmentIndex].__getDeepCopy(GlobalContext);
						}
					}
				}
			}
			// The copy lets callers change the result without touching ChartState.
			result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveSegment)segment.__getDeepCopy(GlobalContext);
			return result;
		}
		/// <summary>
		/// Returns 0 for any axis.
		/// </summary>
		public virtual long GetAxisOffset(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings axis, IGlobalContext GlobalContext)
		{
			long result = (long)0L;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings settings = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings(GlobalContext);
			long offset = (long)0L;
			offset = (long)0L;
			result = (long)(offset & 4294967295L);
			return result;
		}
	}
}
