/*
 * Draws a series as a stepped line whose color changes with the band each point falls in. Draw
 * copies the config and draws nothing unless the transform implements IVisuStructCSTransform2D2.
 * It then binds the config's data and walks the points in order: it skips leading null points,
 * then for each later point draws a horizontal run at the previous height followed by a vertical
 * rise, drawn by pdp, to the new point. When the band returned by rlw changes, the rise is split
 * at LowerBound and UpperBound, and the pen is recolored per band through GetZonePenColor. Between
 * iterations Draw carries the previous raw point, the previous screen point, the previous band and
 * the shared Pen's current color.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	public class Pqr : PlotSeriesBase, IPlotDrawable
	{
		
		public Pqr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			Reset(false, false, GlobalContext);
			
		}
		
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			
		}
		
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			Pqr vLocalNew = new Pqr(GlobalContext);
			vLocalNew.__MOVE(this , GlobalContext);
			return vLocalNew;
		}
		
		/// <summary>
		/// OwnedPen is deep copied, while Owner, Pen, Data and ExtendedData are taken from the
		/// source by reference, so the copy draws through the same owner and reads the same data.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Pqr vFrom = ((Pqr)(obj));
			Owner = vFrom.Owner;
			OwnedPen = (PlotPen)(vFrom.OwnedPen.__getDeepCopy(GlobalContext));
			Pen = vFrom.Pen;
			Data = vFrom.Data;
			ExtendedData = vFrom.ExtendedData;
			UsesExtendedData = vFrom.UsesExtendedData;
		}
		
		/// <summary>
		/// Both flags are ignored; __init also runs base.__init, and false is always returned.
		/// </summary>
		public override bool Reset(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool vLocalRes = false;
			return vLocalRes;
		}
		
		/// <summary>
		/// Draws one segment from pqw to pqx. The two DataPoints serve only to check that both ends
		/// have non-null Y values, and vi is passed as the mode when the context offers DrawLine2.
		/// </summary>
		public virtual void pdp(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PlotVector pqw, PlotVector pqx, DataPoint pqy, DataPoint pqz, short vi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			pqw = ((PlotVector)(pqw.__getDeepCopy(GlobalContext)));
			pqx = ((PlotVector)(pqx.__getDeepCopy(GlobalContext)));
			pqy = ((DataPoint)(pqy.__getDeepCopy(GlobalContext)));
			pqz = ((DataPoint)(pqz.__getDeepCopy(GlobalContext)));
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4 vLocalDraw4Ref = default(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4);
			// The non-short-circuit & evaluates both null checks. If either Y is null, nothing is
			// drawn, which leaves a gap at a missing sample.
			if (( !__GlobalContextRef.Visufplot.PlotElements.Legend.IsNullValue(((float)(pqy.YValue)) , GlobalContext) & !__GlobalContextRef.Visufplot.PlotElements.Legend.IsNullValue(((float)(pqz.YValue)) , GlobalContext) )) {
				// A context without IDrawContext4 gets the plain DrawLine call, and the mode in vi
				// is dropped.
				if (( (vLocalDraw4Ref = (piv as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4)) == null )) {
					(piv).DrawLine(Pen , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(pqw)) , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(pqx)) , GlobalContext);
				}
				else {
					(vLocalDraw4Ref).DrawLine2(Pen , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(pqw)) , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(pqx)) , vi , GlobalContext);
				}
			}
		}
		
		public override void Release(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D ple, PlotConfig plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pjm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			// Draw works on its own copy of the config, but Data is still the caller's series
			// object.
			plf = ((PlotConfig)(plf.__getDeepCopy(GlobalContext)));
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2 vLocalCST2Ref = default(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2);
			int pointCount = 0;
			int pointIndex = 0;
			DataPoint rawPoint = new DataPoint(GlobalContext);
			PlotVector screenPoint = new PlotVector(GlobalContext);
			DataPoint prevRawPoint = new DataPoint(GlobalContext);
			PlotVector prevScreenPoint = new PlotVector(GlobalContext);
			DataPoint stepRawPoint = new DataPoint(GlobalContext);
			PlotVector stepScreenPoint = new PlotVector(GlobalContext);
			DataPoint bandRawPoint = new DataPoint(GlobalContext);
			PlotVector bandScreenPoint = new PlotVector(GlobalContext);
			DataPoint lowerRawPoint = new DataPoint(GlobalContext);
			PlotVector lowerScreenPoint = new PlotVector(GlobalContext);
			DataPoint upperRawPoint = new DataPoint(GlobalContext);
			PlotVector upperScreenPoint = new PlotVector(GlobalContext);
			short prevRange = 0;
			short range = 0;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData plotData = default(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData);
			int startIndex = 0;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4 vLocalDraw4Ref = default(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4);
			bool hasDraw4 = false;
			short drawMode = 0;
			plotData = plf.Data;
			// Without an IVisuStructCSTransform2D2 the method returns having drawn nothing,
			// because only ApplyToPoint2 maps data points to screen positions here.
			if (( (vLocalCST2Ref = (ple as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)) != null )) {
				// The config's data is bound before any GetPoint call below reads a point.
				BindData(plf.Data, GlobalContext);
				hasDraw4 = ( (vLocalDraw4Ref = (piv as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4)) != null );
				// drawMode goes to every DrawLine2 call and to pdp. The plain DrawLine path
				// ignores it.
				drawMode = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT(plf.Scale);
				pointCount = ((int)(plf.Data.GetCount(GlobalContext)));
				// An empty series draws nothing and leaves the pen untouched.
				if (( (0 != pointCount) )) {
					Pen.ApplyConfig(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)(plf.PenConfig)) , GlobalContext);
					startIndex = 0;
					// Leading points whose Y is the null value are skipped. For Y values of
					// infinity, infinity, 3 and 4, the first kept point is index 2 and the main
					// loop starts at index 3.
					prevRawPoint = GetPoint(startIndex , GlobalContext);
					{
						while (( __GlobalContextRef.Visufplot.PlotElements.Legend.IsNullValue(((float)(prevRawPoint.YValue)) , GlobalContext) & ( startIndex < pointCount ) )) {
							startIndex = ((int)((startIndex + 1)));
							prevRawPoint = GetPoint(startIndex , GlobalContext);
						}
					}
					// startIndex now points just past the first kept point, which becomes the
					// anchor for the first step.
					startIndex = ((int)((startIndex + 1)));
					prevScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(prevRawPoint)) , GlobalContext)));
					// The band code from rlw sets the pen color and decides whether a later rise
					// is split. Bands 0, 1 and 2 are handled below.
					prevRange = __GlobalContextRef.Visufplot.rlw(((float)(prevRawPoint.YValue)) , plf , GlobalContext);
					Pen.SetColor(__GlobalContextRef.Visufplot.GetZonePenColor(prevRange , plf , GlobalContext) , GlobalContext);
					// The first kept point goes to Owner.DrawSeries in its band's color.
					Owner.DrawSeries(piv , prevScreenPoint , Pen.GetColor(GlobalContext) , GlobalContext);
					pointIndex = startIndex;
					{
						while (( pointIndex <= ( pointCount - 1 ) )) {
							rawPoint = GetPoint(pointIndex , GlobalContext);
							screenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(rawPoint)) , GlobalContext)));
							// A point closer on screen than Poe.pof to the last drawn point is
							// skipped unless it is the final point. The anchor stays put, so
							// distance builds up: with a threshold of 2 and points in a row at
							// screen x 0, 1, 1.5 and 3, the points at 1 and 1.5 are skipped and
							// the one at 3 is drawn.
							if (( ( __GlobalContextRef.Visufplot.VectorLength(__GlobalContextRef.Visufplot.VectorSub(screenPoint , prevScreenPoint , GlobalContext) , GlobalContext) < __GlobalContextRef.Visufplot.Poe.pof ) && (( pointIndex + 1 ) < pointCount) )) {
							}
							else {
								// A null point keeps the previous band, so no boundary split is
								// computed for it, and pdp then draws no rise.
								if (__GlobalContextRef.Visufplot.PlotElements.Legend.IsNullValue(((float)(rawPoint.YValue)) , GlobalContext)) {
									range = prevRange;
								}
								else {
									range = __GlobalContextRef.Visufplot.rlw(((float)(rawPoint.YValue)) , plf , GlobalContext);
								}
								// The step's corner has the new point's screen X and the previous
								// point's screen Y. stepRawPoint carries the previous Y only so
								// that pdp can test it for null.
								stepScreenPoint.X = ((float)(screenPoint.X));
								stepScreenPoint.Y = ((float)(prevScreenPoint.Y));
								stepRawPoint.YValue = ((float)(prevRawPoint.YValue));
								// The horizontal run is drawn in the previous band's color,
								// because the pen has not yet been recolored for this point.
								if (hasDraw4)
									vLocalDraw4Ref.DrawLine2(Pen , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(prevScreenPoint)) , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(stepScreenPoint)) , drawMode , GlobalContext);
								else
									piv.DrawLine(Pen , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(prevScreenPoint)) , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(stepScreenPoint)) , GlobalContext);
								// When the band is unchanged, one rise goes from the corner to the
								// new point in the current color.
								if (( prevRange == range )) {
									pdp(piv , stepScreenPoint , screenPoint , stepRawPoint , rawPoint , drawMode , GlobalContext);
								}
								else {
									// The split start point is cleared, so each band change begins
									// from fresh values rather than from an earlier point's
									// boundary.
									bandRawPoint.YValue = 0f;
									bandScreenPoint.X = 0f;
									bandScreenPoint.Y = 0f;
									{
										// The branches treat the bands as ordered, with LowerBound
										// between 0 and 1 and UpperBound between 1 and 2, and each
										// boundary point takes the current point's X. For example,
										// take LowerBound 10 and UpperBound 40, and suppose rlw
										// puts a previous Y of 5 in band 0 and a new Y of 50 in
										// band 2. The rise is then drawn from 5 to 10 in band 0's
										// color, from 10 to 40 in band 1's color, and from 40 to
										// 50 in band 2's color.
										if (0 == prevRange)
										{
											lowerRawPoint.XValue = rawPoint.XValue;
											lowerRawPoint.YValue = ((float)(plf.LowerBound.Value));
											lowerScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(lowerRawPoint)) , GlobalContext)));
											pdp(piv , stepScreenPoint , lowerScreenPoint , stepRawPoint , lowerRawPoint , drawMode , GlobalContext);
											bandScreenPoint = ((PlotVector)(lowerScreenPoint.__getDeepCopy(GlobalContext)));
											bandRawPoint = ((DataPoint)(lowerRawPoint.__getDeepCopy(GlobalContext)));
											{
												// A jump from band 0 to band 2 passes through band
												// 1, so the middle piece gets band 1's color and the
												// last piece starts from the upper bound.
												if (( 2 == range )) {
													upperRawPoint.XValue = rawPoint.XValue;
													upperRawPoint.YValue = ((float)(plf.UpperBound.Value));
													upperScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(upperRawPoint)) , GlobalContext)));
													Pen.SetColor(__GlobalContextRef.Visufplot.GetZonePenColor(1 , plf , GlobalContext) , GlobalContext);
													pdp(piv , lowerScreenPoint , upperScreenPoint , lowerRawPoint , upperRawPoint , drawMode , GlobalContext);
													bandScreenPoint = ((PlotVector)(upperScreenPoint.__getDeepCopy(GlobalContext)));
													bandRawPoint = ((DataPoint)(upperRawPoint.__getDeepCopy(GlobalContext)));
												}
											}
										}
										else
										{
											// From band 1 the rise crosses only one bound: the
											// lower one when going to band 0, or the upper one
											// when going to band 2.
											if (1 == prevRange)
											{
												if (0 == range)
												{
													lowerRawPoint.XValue = rawPoint.XValue;
													lowerRawPoint.YValue = ((float)(plf.LowerBound.Value));
													lowerScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(lowerRawPoint)) , GlobalContext)));
													pdp(piv , stepScreenPoint , lowerScreenPoint , stepRawPoint , lowerRawPoint , drawMode , GlobalContext);
													bandScreenPoint = ((PlotVector)(lowerScreenPoint.__getDeepCopy(GlobalContext)));
													bandRawPoint = ((DataPoint)(lowerRawPoint.__getDeepCopy(GlobalContext)));
												}
												else
												{
													if (2 == range)
													{
														upperRawPoint.XValue = rawPoint.XValue;
														upperRawPoint.YValue = ((float)(plf.UpperBound.Value));
														upperScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(upperRawPoint)) , GlobalContext)));
														pdp(piv , stepScreenPoint , upperScreenPoint , stepRawPoint , upperRawPoint , drawMode , GlobalContext);
														bandScreenPoint = ((PlotVector)(upperScreenPoint.__getDeepCopy(GlobalContext)));
														bandRawPoint = ((DataPoint)(upperRawPoint.__getDeepCopy(GlobalContext)));
													}
												}
											}
											else
											{
												// A fall from band 2 first crosses the upper bound.
												// If the target is band 0, the piece down to the
												// lower bound is drawn in band 1's color.
												if (2 == prevRange)
												{
													upperRawPoint.XValue = rawPoint.XValue;
													upperRawPoint.YValue = ((float)(plf.UpperBound.Value));
													upperScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(upperRawPoint)) , GlobalContext)));
													pdp(piv , stepScreenPoint , upperScreenPoint , stepRawPoint , upperRawPoint , drawMode , GlobalContext);
													bandScreenPoint = ((PlotVector)(upperScreenPoint.__getDeepCopy(GlobalContext)));
													bandRawPoint = ((DataPoint)(upperRawPoint.__getDeepCopy(GlobalContext)));
													if (0 == range)
													{
														lowerRawPoint.XValue = rawPoint.XValue;
														lowerRawPoint.YValue = ((float)(plf.LowerBound.Value));
														lowerScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(lowerRawPoint)) , GlobalContext)));
														Pen.SetColor(__GlobalContextRef.Visufplot.GetZonePenColor(1 , plf , GlobalContext) , GlobalContext);
														pdp(piv , upperScreenPoint , lowerScreenPoint , upperRawPoint , lowerRawPoint , drawMode , GlobalContext);
														bandScreenPoint = ((PlotVector)(lowerScreenPoint.__getDeepCopy(GlobalContext)));
														bandRawPoint = ((DataPoint)(lowerRawPoint.__getDeepCopy(GlobalContext)));
													}
												}
											}
										}
									}
									// The last piece, from the final boundary crossed up to the
									// new point, gets the new band's color. That color also stays
									// on the pen for the DrawSeries call and the next horizontal
									// run.
									Pen.SetColor(__GlobalContextRef.Visufplot.GetZonePenColor(range , plf , GlobalContext) , GlobalContext);
									pdp(piv , bandScreenPoint , screenPoint , bandRawPoint , rawPoint , drawMode , GlobalContext);
								}
								Owner.DrawSeries(piv , screenPoint , Pen.GetColor(GlobalContext) , GlobalContext);
								// Copies are stored, so the anchor shares no object with the point
								// read in the next iteration.
								prevRawPoint = ((DataPoint)(rawPoint.__getDeepCopy(GlobalContext)));
								prevScreenPoint = ((PlotVector)(screenPoint.__getDeepCopy(GlobalContext)));
								prevRange = range;
							}
							// The index advances for skipped points too; only drawn points move
							// the anchor.
							pointIndex = ((int)((pointIndex + 1)));
						}
					}
				}
			}
		}
	}
}
