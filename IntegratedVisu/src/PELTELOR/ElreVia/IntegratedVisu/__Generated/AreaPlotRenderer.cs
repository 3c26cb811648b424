/*
 * Fills the area of a series as a stepped outline, where each kept data point is joined to the
 * previous one by a right triangle whose corner takes the new point's X and the old point's Y.
 * Draw walks the bound data in index order and converts each point to screen space. It thins out
 * points that lie closer than a threshold to the last kept one, fills each triangle through the
 * draw context, and asks Owner to mark the point. The three-element Points buffer is allocated in
 * __init and overwritten for every triangle, so the constructor or Reset must have run before
 * Draw.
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
		
		
		public class AreaPlotRenderer  : PlotSeriesBase,  IPlotDrawable
		{
			/// <summary>
			/// Reused triangle buffer: __init fills it with three PlotVector instances, and Draw
			/// replaces all three elements before each fill.
			/// </summary>
			public PlotVector[] Points;
			/// <summary>
			/// Number of Points entries handed to the polygon calls; __init sets it to 3.
			/// </summary>
			public short PointCount;
			
			/// <summary>
			/// Reset runs __init, so a new renderer already owns its three-point buffer.
			/// </summary>
			public AreaPlotRenderer(IGlobalContext GlobalContext) : base(GlobalContext)
			{
				__GlobalContext f = (__GlobalContext)GlobalContext;
				this.Reset(false, false, GlobalContext);
			}
			
			
			public override void __init(IGlobalContext GlobalContext) 
			{
				base.__init(GlobalContext);
				__GlobalContext f = (__GlobalContext)GlobalContext;
				this.Points = __ArrayCopy.__CREATE_44(new int[] {3}, GlobalContext);
				this.Points[0] = new PlotVector(GlobalContext);
				this.Points[1] = new PlotVector(GlobalContext);
				this.Points[2] = new PlotVector(GlobalContext);
				this.PointCount = ((short)(3));
			}
			
			
			public override Object __getDeepCopy(IGlobalContext GlobalContext) 
			{
				__GlobalContext f = (__GlobalContext)GlobalContext;
				AreaPlotRenderer result = new AreaPlotRenderer(GlobalContext);
				// The fresh instance already has its own Points buffer from the constructor, and
				// __MOVE passes that buffer to __ArrayCopy.__MOVE as the target.
				result.__MOVE(this, GlobalContext);
				return result;
			}
			
			
			public override void __MOVE(Object obj, IGlobalContext GlobalContext) 
			{
				AreaPlotRenderer f = (AreaPlotRenderer)obj;
				this.Owner = f.Owner;
				// OwnedPen gets its own copy through __getDeepCopy, while Pen, Data and
				// ExtendedData are assigned directly from the source.
				this.OwnedPen = (PlotPen)f.OwnedPen.__getDeepCopy(GlobalContext);
				this.Pen = f.Pen;
				this.Data = f.Data;
				this.ExtendedData = f.ExtendedData;
				this.UsesExtendedData = f.UsesExtendedData;
				__ArrayCopy.__MOVE(f.Points, Points, GlobalContext);
				this.PointCount = f.PointCount;
			}
			
			
			/// <summary>
			/// Ignores retain and coldStart, rebuilds the point buffer through __init and always
			/// returns false.
			/// </summary>
			public override bool Reset(bool retain, bool coldStart, IGlobalContext GlobalContext) 
			{
				__init(GlobalContext);
				bool result = false;
				return result;
			}
			
			public override void Release(IGlobalContext GlobalContext) {
			}
			
			public virtual void Draw(IDrawContext drawContext, IVisuStructCSTransform2D transform, PlotConfig config, IPlotAxis axis, IGlobalContext GlobalContext) {
				__GlobalContext f = (__GlobalContext)GlobalContext;
				config = (PlotConfig)config.__getDeepCopy(GlobalContext);
				IVisuStructCSTransform2D2 transform2 = null;
				int count = 0;
				int index = 0;
				long color = 0;
				PlotVector screenPoint = new PlotVector(GlobalContext);
				PlotVector previousScreenPoint = new PlotVector(GlobalContext);
				PlotVector cornerScreenPoint = new PlotVector(GlobalContext);
				DataPoint point = new DataPoint(GlobalContext);
				DataPoint previousPoint = new DataPoint(GlobalContext);
				IDrawContext4 drawContext4 = null;
				bool hasDrawContext4 = false;
				short scale = 0;
				// Nothing is drawn unless the transform also implements IVisuStructCSTransform2D2,
				// and nothing past binding the data happens when the count is 0.
				if (!(((transform2 = transform as IVisuStructCSTransform2D2)) == null)) {
					this.BindData(config.Data, GlobalContext);
					hasDrawContext4 = !(((drawContext4 = drawContext as IDrawContext4) == null));
					scale = __ConversionFunctions.USINT_TO_INT(config.Scale);
					count = config.Data.GetCount(GlobalContext);
					if ((0 != count)) {
						this.Pen.ApplyConfig(config.PenConfig, GlobalContext);
						// The mask keeps only the low 32 bits of the pen colour.
						color = (config.PenConfig.Color & 4294967295L);
						previousPoint = this.GetPoint(0, GlobalContext);
						previousScreenPoint = (PlotVector)transform2.ApplyToPoint2(previousPoint, GlobalContext);
						this.Owner.DrawSeries(drawContext, previousScreenPoint, color, GlobalContext);
						for (index = 1; (index <= (count - 1)); index++) {
							point = this.GetPoint(index, GlobalContext);
							screenPoint = (PlotVector)transform2.ApplyToPoint2(point, GlobalContext);
							// A point is kept when it lies at least f.Visufplot.Poe.pof away on
							// screen from the last kept point, or when it is the final point. For
							// example, with count 3 and point 1 too close, point 1 is skipped and
							// the triangle runs from point 0 to point 2.
							if (((f.Visufplot.VectorLength(f.Visufplot.VectorSub(screenPoint, previousScreenPoint, GlobalContext), GlobalContext) >= f.Visufplot.Poe.pof) | ((index + 1) >= count))) {
								cornerScreenPoint.X = (float)screenPoint.X;
								cornerScreenPoint.Y = (float)previousScreenPoint.Y;
								// The triangle is filled only when neither Y value is a null value
								// per Legend.IsNullValue. Otherwise the gap stays open, but the
								// current point still becomes the new previous point below.
								if ((!f.Visufplot.PlotElements.Legend.IsNullValue((float)point.YValue, GlobalContext) & !f.Visufplot.PlotElements.Legend.IsNullValue((float)previousPoint.YValue, GlobalContext))) {
									this.Points[0] = (PlotVector)previousScreenPoint.__getDeepCopy(GlobalContext);
									this.Points[1] = (PlotVector)cornerScreenPoint.__getDeepCopy(GlobalContext);
									this.Points[2] = (PlotVector)screenPoint.__getDeepCopy(GlobalContext);
									
									// An IDrawContext4 gets the fill together with config.Scale;
									// any other context falls back to DrawPolygon without it.
									if (hasDrawContext4) {
										drawContext4.DrawPolygon2(this.Pen, this.Points, this.PointCount, scale, GlobalContext);
									} else {
										drawContext.DrawPolygon(this.Pen, this.Points, this.PointCount, GlobalContext);
									}
									this.Owner.DrawSeries(drawContext, screenPoint, color, GlobalContext);
								}
								previousScreenPoint = (PlotVector)screenPoint.__getDeepCopy(GlobalContext);
								previousPoint = (DataPoint)point.__getDeepCopy(GlobalContext);
							}
						}
					}
				}
			}
		}
		#pragma warning restore 162
	}
}
