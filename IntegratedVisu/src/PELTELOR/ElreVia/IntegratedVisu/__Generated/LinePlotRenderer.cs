/*
 * Draws a series as a stepped line whose pen colour follows the zone each value falls into. Draw
 * skips leading null values, then walks the remaining points in order and thins out those closer
 * than a threshold on screen to the last kept one. For each kept point it draws a horizontal step
 * at the old Y and then a vertical rise to the new point. When the zone returned by
 * f.Visufplot.rlw changes between points, the rise is split at config.LowerBound and
 * config.UpperBound so that each piece is coloured for the zone it crosses. DrawSegment does the
 * per-piece null check and picks the scaled or plain line call.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
	namespace visufplot
	{
		using System;
		using PELTELOR.ElreVia.VisuInterfaceExtensions;
		using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
		using PELTELOR.ElreVia.ConvertedIECCode;
		using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
		
		#pragma warning disable 162
		
		
		public class LinePlotRenderer  : PlotSeriesBase,  IPlotDrawable
		{
			public LinePlotRenderer(IGlobalContext GlobalContext) : base(GlobalContext)
			{
				__GlobalContext f = (__GlobalContext)GlobalContext;
				this.Reset(false, false, GlobalContext);
			}
			
			
			public override void __init(IGlobalContext GlobalContext) 
			{
				base.__init(GlobalContext);
				__GlobalContext f = (__GlobalContext)GlobalContext;
			}
			
			
			public override Object __getDeepCopy(IGlobalContext GlobalContext) 
			{
				__GlobalContext f = (__GlobalContext)GlobalContext;
				LinePlotRenderer result = new LinePlotRenderer(GlobalContext);
				result.__MOVE(this, GlobalContext);
				return result;
			}
			
			
			/// <summary>
			/// OwnedPen is deep-copied; Pen, Data and ExtendedData are assigned directly from the
			/// source.
			/// </summary>
			public override void __MOVE(Object obj, IGlobalContext GlobalContext) 
			{
				LinePlotRenderer f = (LinePlotRenderer)obj;
				this.Owner = f.Owner;
				this.OwnedPen = (PlotPen)f.OwnedPen.__getDeepCopy(GlobalContext);
				this.Pen = f.Pen;
				this.Data = f.Data;
				this.ExtendedData = f.ExtendedData;
				this.UsesExtendedData = f.UsesExtendedData;
			}
			
			
			/// <summary>
			/// Ignores retain and coldStart, runs __init and always returns false.
			/// </summary>
			public override bool Reset(bool retain, bool coldStart, IGlobalContext GlobalContext) 
			{
				__init(GlobalContext);
				bool result = false;
				return result;
			}
			
			/// <summary>
			/// Draws one line from "from" to "to" only when both data Y values are non-null per
			/// Legend.IsNullValue; the DataPoint arguments serve only for that check. An
			/// IDrawContext4 gets DrawLine2 with the scale, and any other context gets DrawLine.
			/// </summary>
			public virtual void DrawSegment(IDrawContext drawContext, PlotVector from, PlotVector to, DataPoint fromPoint, DataPoint toPoint, short scale, IGlobalContext GlobalContext) {
				__GlobalContext f = (__GlobalContext)GlobalContext;
				from = (PlotVector)from.__getDeepCopy(GlobalContext);
				to = (PlotVector)to.__getDeepCopy(GlobalContext);
				fromPoint = (DataPoint)fromPoint.__getDeepCopy(GlobalContext);
				toPoint = (DataPoint)toPoint.__getDeepCopy(GlobalContext);
				IDrawContext4 drawContext4 = null;
				bool bothValid = ((!f.Visufplot.PlotElements.Legend.IsNullValue((float)fromPoint.YValue, GlobalContext) & !f.Visufplot.PlotElements.Legend.IsNullValue((float)toPoint.YValue, GlobalContext)));
				if ((bothValid && !(((drawContext4 = drawContext as IDrawContext4)) == null))) {
					drawContext4.DrawLine2(this.Pen, from, to, scale, GlobalContext);
				} else if (bothValid) {
					drawContext.DrawLine(this.Pen, from, to, GlobalContext);
				}
			}
			
			public override void Release(IGlobalContext GlobalContext) {
			}
			
			public virtual void Draw(IDrawContext drawContext, IVisuStructCSTransform2D transform, PlotConfig config, IPlotAxis axis, IGlobalContext GlobalContext) {
				__GlobalContext f = (__GlobalContext)GlobalContext;
				config = (PlotConfig)config.__getDeepCopy(GlobalContext);
				IVisuStructCSTransform2D2 transform2 = null;
				int count = 0;
				int index = 0;
				DataPoint point = new DataPoint(GlobalContext);
				PlotVector screenPoint = new PlotVector(GlobalContext);
				DataPoint previousPoint = new DataPoint(GlobalContext);
				PlotVector previousScreenPoint = new PlotVector(GlobalContext);
				DataPoint cornerPoint = new DataPoint(GlobalContext);
				PlotVector cornerScreenPoint = new PlotVector(GlobalContext);
				DataPoint segmentStartPoint = new DataPoint(GlobalContext);
				PlotVector segmentStartScreenPoint = new PlotVector(GlobalContext);
				DataPoint lowerPoint = new DataPoint(GlobalContext);
				PlotVector lowerScreenPoint = new PlotVector(GlobalContext);
				DataPoint upperPoint = new DataPoint(GlobalContext);
				PlotVector upperScreenPoint = new PlotVector(GlobalContext);
				short previousRange = 0;
				short range = 0;
				int firstIndex = 0;
				IDrawContext4 drawContext4 = null;
				bool hasDrawContext4 = false;
				short scale = 0;
				// Drawing happens only with an IVisuStructCSTransform2D2 transform and a non-empty
				// data set.
				if (!(((transform2 = transform as IVisuStructCSTransform2D2)) == null)) {
					this.BindData(config.Data, GlobalContext);
					hasDrawContext4 = !(((drawContext4 = drawContext as IDrawContext4) == null));
					scale = __ConversionFunctions.USINT_TO_INT(config.Scale);
					count = config.Data.GetCount(GlobalContext);
					if ((0 != count)) {
						this.Pen.ApplyConfig(config.PenConfig, GlobalContext);
						firstIndex = 0;
						previousPoint = this.GetPoint(firstIndex, GlobalContext);
						// Skips leading points whose Y is a null value. Afterwards firstIndex
						// moves one past the first usable point, which becomes the starting
						// previous point.
						while (((f.Visufplot.PlotElements.Legend.IsNullValue((float)previousPoint.YValue, GlobalContext) & (firstIndex < count)))) {
							firstIndex = (firstIndex + 1);
							previousPoint = this.GetPoint(firstIndex, GlobalContext);
						}
						firstIndex = (firstIndex + 1);
						previousScreenPoint = (PlotVector)transform2.ApplyToPoint2(previousPoint, GlobalContext);
						// The starting zone sets the pen colour, so the first marker and the first
						// step use that zone's colour.
						previousRange = f.Visufplot.rlw((float)previousPoint.YValue, config, GlobalContext);
						this.Pen.SetColor(f.Visufplot.GetZonePenColor(previousRange, config, GlobalContext), GlobalContext);
						this.Owner.DrawSeries(drawContext, previousScreenPoint, this.Pen.GetColor(GlobalContext), GlobalContext);
						index = firstIndex;
						while ((index <= (count - 1))) {
							point = this.GetPoint(index, GlobalContext);
							screenPoint = (PlotVector)transform2.ApplyToPoint2(point, GlobalContext);
							// Equivalent to this test: the distance to the last kept point is at
							// least f.Visufplot.Poe.pof, or this is the last point. Closer points
							// in between are skipped, and the previous values stay on the last
							// kept point.
							if (!((f.Visufplot.VectorLength(f.Visufplot.VectorSub(screenPoint, previousScreenPoint, GlobalContext), GlobalContext) < f.Visufplot.Poe.pof) & ((index + 1) < count))) {
								// A null current value keeps the previous zone, so no boundary
								// split is attempted for it, and DrawSegment then leaves out the
								// rise.
								if (f.Visufplot.PlotElements.Legend.IsNullValue((float)point.YValue, GlobalContext)) {
									range = previousRange;
								} else {
									range = f.Visufplot.rlw((float)point.YValue, config, GlobalContext);
								}
								// The corner carries the previous Y in both screen and data form,
								// so the horizontal step and the null check of the following rise
								// both refer to the previous value.
								cornerScreenPoint.X = (float)screenPoint.X;
								cornerScreenPoint.Y = (float)previousScreenPoint.Y;
								cornerPoint.YValue = (float)previousPoint.YValue;
								// The horizontal step is drawn here directly with the current pen
								// instead of through DrawSegment.
								if (hasDrawContext4) {
									drawContext4.DrawLine2(this.Pen, previousScreenPoint, cornerScreenPoint, scale, GlobalContext);
								} else {
									drawContext.DrawLine(this.Pen, previousScreenPoint, cornerScreenPoint, GlobalContext);
								}
								// Same zone: a single rise from the corner to the point, in the
								// current pen colour.
								if ((previousRange == range)) {
									this.DrawSegment(drawContext, cornerScreenPoint, screenPoint, cornerPoint, point, scale, GlobalContext);
								} else {
									// Zone change: the rise is cut at the bounds between the two
									// zones. Pieces before the last cut keep the previous zone's
									// colour, an in-between piece uses zone 1's colour, and the
									// final piece gets the new zone's colour. For example,
									// previousRange 0 and range 2 give corner to LowerBound in
									// zone 0 colour, LowerBound to UpperBound in zone 1 colour,
									// then UpperBound to the point in zone 2 colour.
									segmentStartPoint.YValue = 0;
									segmentStartScreenPoint.X = 0;
									segmentStartScreenPoint.Y = 0;
									if ((0 == previousRange)) {
										lowerPoint.XValue = point.XValue;
										lowerPoint.YValue = (float)config.LowerBound.Value;
										lowerScreenPoint = (PlotVector)transform2.ApplyToPoint2(lowerPoint, GlobalContext);
										this.DrawSegment(drawContext, cornerScreenPoint, lowerScreenPoint, cornerPoint, lowerPoint, scale, GlobalContext);
										segmentStartScreenPoint = (PlotVector)lowerScreenPoint.__getDeepCopy(GlobalContext);
										segmentStartPoint = (DataPoint)lowerPoint.__getDeepCopy(GlobalContext);
										if ((2 == range)) {
											upperPoint.XValue = point.XValue;
											upperPoint.YValue = (float)config.UpperBound.Value;
											upperScreenPoint = (PlotVector)transform2.ApplyToPoint2(upperPoint, GlobalContext);
											this.Pen.SetColor(f.Visufplot.GetZonePenColor(1, config, GlobalContext), GlobalContext);
											this.DrawSegment(drawContext, lowerScreenPoint, upperScreenPoint, lowerPoint, upperPoint, scale, GlobalContext);
											segmentStartScreenPoint = (PlotVector)upperScreenPoint.__getDeepCopy(GlobalContext);
											segmentStartPoint = (DataPoint)upperPoint.__getDeepCopy(GlobalContext);
										}
									} else if ((1 == previousRange)) {
										if ((0 == range)) {
											lowerPoint.XValue = point.XValue;
											lowerPoint.YValue = (float)config.LowerBound.Value;
											lowerScreenPoint = (PlotVector)transform2.ApplyToPoint2(lowerPoint, GlobalContext);
											this.DrawSegment(drawContext, cornerScreenPoint, lowerScreenPoint, cornerPoint, lowerPoint, scale, GlobalContext);
											segmentStartScreenPoint = (PlotVector)lowerScreenPoint.__getDeepCopy(GlobalContext);
											segmentStartPoint = (DataPoint)lowerPoint.__getDeepCopy(GlobalContext);
										} else if ((2 == range)) {
											upperPoint.XValue = point.XValue;
											upperPoint.YValue = (float)config.UpperBound.Value;
											upperScreenPoint = (PlotVector)transform2.ApplyToPoint2(upperPoint, GlobalContext);
											this.DrawSegment(drawContext, cornerScreenPoint, upperScreenPoint, cornerPoint, upperPoint, scale, GlobalContext);
											segmentStartScreenPoint = (PlotVector)upperScreenPoint.__getDeepCopy(GlobalContext);
											segmentStartPoint = (DataPoint)upperPoint.__getDeepCopy(GlobalContext);
										}
									} else if ((2 == previousRange)) {
										upperPoint.XValue = point.XValue;
										upperPoint.YValue = (float)config.UpperBound.Value;
										upperScreenPoint = (PlotVector)transform2.ApplyToPoint2(upperPoint, GlobalContext);
										this.DrawSegment(drawContext, cornerScreenPoint, upperScreenPoint, cornerPoint, upperPoint, scale, GlobalContext);
										segmentStartScreenPoint = (PlotVector)upperScreenPoint.__getDeepCopy(GlobalContext);
										segmentStartPoint = (DataPoint)upperPoint.__getDeepCopy(GlobalContext);
										if ((0 == range)) {
											lowerPoint.XValue = point.XValue;
											lowerPoint.YValue = (float)config.LowerBound.Value;
											lowerScreenPoint = (PlotVector)transform2.ApplyToPoint2(lowerPoint, GlobalContext);
											this.Pen.SetColor(f.Visufplot.GetZonePenColor(1, config, GlobalContext), GlobalContext);
											this.DrawSegment(drawContext, upperScreenPoint, lowerScreenPoint, upperPoint, lowerPoint, scale, GlobalContext);
											segmentStartScreenPoint = (PlotVector)lowerScreenPoint.__getDeepCopy(GlobalContext);
											segmentStartPoint = (DataPoint)lowerPoint.__getDeepCopy(GlobalContext);
										}
									}
									// The final piece starts at the last cut and ends at the
									// current point in the new zone's colour, which also stays on
									// the pen for the next step.
									this.Pen.SetColor(f.Visufplot.GetZonePenColor(range, config, GlobalContext), GlobalContext);
									this.DrawSegment(drawContext, segmentStartScreenPoint, screenPoint, segmentStartPoint, point, scale, GlobalContext);
								}
								// The marker uses the pen's current colour, that of the zone just
								// reached; the point then becomes the reference for the next
								// distance test and zone comparison.
								this.Owner.DrawSeries(drawContext, screenPoint, this.Pen.GetColor(GlobalContext), GlobalContext);
								previousPoint = (DataPoint)point.__getDeepCopy(GlobalContext);
								previousScreenPoint = (PlotVector)screenPoint.__getDeepCopy(GlobalContext);
								previousRange = range;
							}
							index = (index + 1);
						}
					}
				}
			}
		}
		#pragma warning restore 162
	}
}
