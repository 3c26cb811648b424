/*
 * Draws a series as three-vertex polygons under each step, right-angled at the corner. Each
 * polygon joins the previous screen point, a corner at the new X and the previous Y, and the new
 * point. Like Pqr.Draw, it copies the config, needs an IVisuStructCSTransform2D2, binds the data,
 * and thins out points closer on screen than Poe.pof while always keeping the last one. The shared
 * poq array holds the polygon handed to the draw call, and pov gives its vertex count.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	
	public class Prb : PlotSeriesBase, IPlotDrawable
	{
		
		/// <summary>
		/// Allocated with three points in __init and overwritten with copies for every polygon
		/// drawn, so after Draw it holds the last polygon drawn.
		/// </summary>
		public PlotVector[] poq;
		
		/// <summary>
		/// Set to 3 in __init to match the length of poq, and passed with poq as the vertex count.
		/// </summary>
		public short pov;
		
		public Prb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			Reset(false, false, GlobalContext);
			
		}
		
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			poq = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(new int[] { 3}, GlobalContext);
			poq[0] = new PlotVector(GlobalContext);
			poq[1] = new PlotVector(GlobalContext);
			poq[2] = new PlotVector(GlobalContext);
			pov = 3;
		}
		
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			Prb vLocalNew = new Prb(GlobalContext);
			vLocalNew.__MOVE(this , GlobalContext);
			return vLocalNew;
		}
		
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Prb vFrom = ((Prb)(obj));
			Owner = vFrom.Owner;
			OwnedPen = (PlotPen)(vFrom.OwnedPen.__getDeepCopy(GlobalContext));
			Pen = vFrom.Pen;
			Data = vFrom.Data;
			ExtendedData = vFrom.ExtendedData;
			UsesExtendedData = vFrom.UsesExtendedData;
			// poq is moved through __ArrayCopy.__MOVE into this instance's own array, while Owner,
			// Pen, Data and ExtendedData are shared by reference.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(vFrom.poq , poq , GlobalContext);
			pov = vFrom.pov;
		}
		
		public override bool Reset(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool vLocalRes = false;
			return vLocalRes;
		}
		
		public override void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D ple, PlotConfig plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pjm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			plf = ((PlotConfig)(plf.__getDeepCopy(GlobalContext)));
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2 vLocalCST2Ref = default(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2);
			int pointCount = 0;
			int pointIndex = 0;
			long pointColor = 0;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData plotData = default(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData);
			PlotVector screenPoint = new PlotVector(GlobalContext);
			PlotVector prevScreenPoint = new PlotVector(GlobalContext);
			PlotVector cornerPoint = new PlotVector(GlobalContext);
			DataPoint rawPoint = new DataPoint(GlobalContext);
			DataPoint prevRawPoint = new DataPoint(GlobalContext);
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4 vLocalDraw4Ref = default(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4);
			bool hasDraw4 = false;
			short drawMode = 0;
			plotData = plf.Data;
			if (( (vLocalCST2Ref = (ple as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)) != null )) {
				BindData(plf.Data, GlobalContext);
				hasDraw4 = ( (vLocalDraw4Ref = (piv as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4)) != null );
				drawMode = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT(plf.Scale);
				pointCount = ((int)(plf.Data.GetCount(GlobalContext)));
				if (( (0 != pointCount) )) {
					Pen.ApplyConfig(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)(plf.PenConfig)) , GlobalContext);
					// The DrawSeries color is the config color cut to its low 32 bits, so a Color
					// of -16777216 gives 4278190080. The polygons use the pen set by ApplyConfig
					// instead.
					pointColor = plf.PenConfig.Color & 4294967295L;
					// Index 0 always goes to Owner.DrawSeries with no null check, and it serves as
					// the first anchor.
					prevRawPoint = GetPoint(0 , GlobalContext);
					prevScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(prevRawPoint)) , GlobalContext)));
					Owner.DrawSeries(piv , prevScreenPoint , pointColor , GlobalContext);
					pointIndex = 1;
					for (; (pointIndex <= ( pointCount - 1 )); pointIndex++) {
						rawPoint = GetPoint(pointIndex , GlobalContext);
						screenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(rawPoint)) , GlobalContext)));
						// A point is drawn when it is at least Poe.pof away from the anchor or is
						// the last point; closer points are skipped without moving the anchor.
						if (( ( __GlobalContextRef.Visufplot.VectorLength(__GlobalContextRef.Visufplot.VectorSub(screenPoint , prevScreenPoint , GlobalContext) , GlobalContext) >= __GlobalContextRef.Visufplot.Poe.pof ) || (( pointIndex + 1 ) >= pointCount) )) {
							cornerPoint.X = ((float)(screenPoint.X));
							cornerPoint.Y = ((float)(prevScreenPoint.Y));
							// Both ends must be non-null for the polygon and the DrawSeries call
							// to happen.
							if (( !__GlobalContextRef.Visufplot.PlotElements.Legend.IsNullValue(((float)(rawPoint.YValue)) , GlobalContext) & !__GlobalContextRef.Visufplot.PlotElements.Legend.IsNullValue(((float)(prevRawPoint.YValue)) , GlobalContext) )) {
								poq[0] = ((PlotVector)(prevScreenPoint.__getDeepCopy(GlobalContext)));
								poq[1] = ((PlotVector)(cornerPoint.__getDeepCopy(GlobalContext)));
								poq[2] = ((PlotVector)(screenPoint.__getDeepCopy(GlobalContext)));
								if (hasDraw4)
									vLocalDraw4Ref.DrawPolygon2(Pen , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])(poq)) , pov , drawMode , GlobalContext);
								else
									piv.DrawPolygon(Pen , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector[])(poq)) , pov , GlobalContext);
								Owner.DrawSeries(piv , screenPoint , pointColor , GlobalContext);
							}
							// The anchor moves even when a null end stopped the drawing, so the
							// polygon after a null point is skipped as well.
							prevScreenPoint = ((PlotVector)(screenPoint.__getDeepCopy(GlobalContext)));
							prevRawPoint = ((DataPoint)(rawPoint.__getDeepCopy(GlobalContext)));
						}
					}
				}
			}
		}
		
	}
}
