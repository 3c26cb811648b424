namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	public class Pqr : Pnm, Pld
	{
		
		public Pqr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
			: base(GlobalContext)
		{
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
			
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
		
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Pqr vFrom = ((Pqr)(obj));
			pll = vFrom.pll;
			pmp = (Pmq)(vFrom.pmp.__getDeepCopy(GlobalContext));
			pmu = vFrom.pmu;
			pnn = vFrom.pnn;
			pno = vFrom.pno;
			pnp = vFrom.pnp;
		}
		
		public override bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool vLocalRes = false;
			return vLocalRes;
		}
		
		public virtual void pdp(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PlotVector pqw, PlotVector pqx, Pnu pqy, Pnu pqz, short vi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			pqw = ((PlotVector)(pqw.__getDeepCopy(GlobalContext)));
			pqx = ((PlotVector)(pqx.__getDeepCopy(GlobalContext)));
			pqy = ((Pnu)(pqy.__getDeepCopy(GlobalContext)));
			pqz = ((Pnu)(pqz.__getDeepCopy(GlobalContext)));
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4 vLocalDraw4Ref = default(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4);
			if (( !__GlobalContextRef.Visufplot.Pls.ppo.ppk(((float)(pqy.pig)) , GlobalContext) & !__GlobalContextRef.Visufplot.Pls.ppo.ppk(((float)(pqz.pig)) , GlobalContext) )) {
				if (( (vLocalDraw4Ref = (piv as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4)) == null )) {
					(piv).DrawLine(pmu , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(pqw)) , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(pqx)) , GlobalContext);
				}
				else {
					(vLocalDraw4Ref).DrawLine2(pmu , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(pqw)) , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(pqx)) , vi , GlobalContext);
				}
			}
		}
		
		public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public virtual void Draw(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D ple, Pjv plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pjm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContextRef = ((__GlobalContext)(GlobalContext));
			plf = ((Pjv)(plf.__getDeepCopy(GlobalContext)));
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2 vLocalCST2Ref = default(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2);
			int pointCount = 0;
			int pointIndex = 0;
			Pnu rawPoint = new Pnu(GlobalContext);
			PlotVector screenPoint = new PlotVector(GlobalContext);
			Pnu prevRawPoint = new Pnu(GlobalContext);
			PlotVector prevScreenPoint = new PlotVector(GlobalContext);
			Pnu stepRawPoint = new Pnu(GlobalContext);
			PlotVector stepScreenPoint = new PlotVector(GlobalContext);
			Pnu bandRawPoint = new Pnu(GlobalContext);
			PlotVector bandScreenPoint = new PlotVector(GlobalContext);
			Pnu lowerRawPoint = new Pnu(GlobalContext);
			PlotVector lowerScreenPoint = new PlotVector(GlobalContext);
			Pnu upperRawPoint = new Pnu(GlobalContext);
			PlotVector upperScreenPoint = new PlotVector(GlobalContext);
			short prevRange = 0;
			short range = 0;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData plotData = default(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData);
			int startIndex = 0;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4 vLocalDraw4Ref = default(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4);
			bool hasDraw4 = false;
			short drawMode = 0;
			plotData = plf.pjw;
			if (( (vLocalCST2Ref = (ple as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)) != null )) {
				pnq(plf.pjw, GlobalContext);
				hasDraw4 = ( (vLocalDraw4Ref = (piv as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4)) != null );
				drawMode = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT(plf.pkf);
				pointCount = ((int)(plf.pjw.GetCount(GlobalContext)));
				if (( (0 != pointCount) )) {
					pmu.ApplyConfig(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)(plf.pjx)) , GlobalContext);
					startIndex = 0;
					prevRawPoint = pns(startIndex , GlobalContext);
					{
						while (( __GlobalContextRef.Visufplot.Pls.ppo.ppk(((float)(prevRawPoint.pig)) , GlobalContext) & ( startIndex < pointCount ) )) {
							startIndex = ((int)((startIndex + 1)));
							prevRawPoint = pns(startIndex , GlobalContext);
						}
					}
					startIndex = ((int)((startIndex + 1)));
					prevScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(prevRawPoint)) , GlobalContext)));
					prevRange = __GlobalContextRef.Visufplot.pom(((float)(prevRawPoint.pig)) , plf , GlobalContext);
					pmu.SetColor(__GlobalContextRef.Visufplot.poi(prevRange , plf , GlobalContext) , GlobalContext);
					pll.pli(piv , prevScreenPoint , pmu.GetColor(GlobalContext) , GlobalContext);
					pointIndex = startIndex;
					{
						while (( pointIndex <= ( pointCount - 1 ) )) {
							rawPoint = pns(pointIndex , GlobalContext);
							screenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(rawPoint)) , GlobalContext)));
							if (( ( __GlobalContextRef.Visufplot.VectorLength(__GlobalContextRef.Visufplot.VectorSub(screenPoint , prevScreenPoint , GlobalContext) , GlobalContext) < __GlobalContextRef.Visufplot.Poe.pof ) && (( pointIndex + 1 ) < pointCount) )) {
							}
							else {
								if (__GlobalContextRef.Visufplot.Pls.ppo.ppk(((float)(rawPoint.pig)) , GlobalContext)) {
									range = prevRange;
								}
								else {
									range = __GlobalContextRef.Visufplot.pom(((float)(rawPoint.pig)) , plf , GlobalContext);
								}
								stepScreenPoint.X = ((float)(screenPoint.X));
								stepScreenPoint.Y = ((float)(prevScreenPoint.Y));
								stepRawPoint.pig = ((float)(prevRawPoint.pig));
								if (hasDraw4)
									vLocalDraw4Ref.DrawLine2(pmu , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(prevScreenPoint)) , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(stepScreenPoint)) , drawMode , GlobalContext);
								else
									piv.DrawLine(pmu , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(prevScreenPoint)) , ((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector)(stepScreenPoint)) , GlobalContext);
								if (( prevRange == range )) {
									pdp(piv , stepScreenPoint , screenPoint , stepRawPoint , rawPoint , drawMode , GlobalContext);
								}
								else {
									bandRawPoint.pig = 0f;
									bandScreenPoint.X = 0f;
									bandScreenPoint.Y = 0f;
									{
										if (0 == prevRange)
										{
											lowerRawPoint.pnv = rawPoint.pnv;
											lowerRawPoint.pig = ((float)(plf.pkl.irn));
											lowerScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(lowerRawPoint)) , GlobalContext)));
											pdp(piv , stepScreenPoint , lowerScreenPoint , stepRawPoint , lowerRawPoint , drawMode , GlobalContext);
											bandScreenPoint = ((PlotVector)(lowerScreenPoint.__getDeepCopy(GlobalContext)));
											bandRawPoint = ((Pnu)(lowerRawPoint.__getDeepCopy(GlobalContext)));
											{
												if (( 2 == range )) {
													upperRawPoint.pnv = rawPoint.pnv;
													upperRawPoint.pig = ((float)(plf.pko.irn));
													upperScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(upperRawPoint)) , GlobalContext)));
													pmu.SetColor(__GlobalContextRef.Visufplot.poi(1 , plf , GlobalContext) , GlobalContext);
													pdp(piv , lowerScreenPoint , upperScreenPoint , lowerRawPoint , upperRawPoint , drawMode , GlobalContext);
													bandScreenPoint = ((PlotVector)(upperScreenPoint.__getDeepCopy(GlobalContext)));
													bandRawPoint = ((Pnu)(upperRawPoint.__getDeepCopy(GlobalContext)));
												}
											}
										}
										else
										{
											if (1 == prevRange)
											{
												if (0 == range)
												{
													lowerRawPoint.pnv = rawPoint.pnv;
													lowerRawPoint.pig = ((float)(plf.pkl.irn));
													lowerScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(lowerRawPoint)) , GlobalContext)));
													pdp(piv , stepScreenPoint , lowerScreenPoint , stepRawPoint , lowerRawPoint , drawMode , GlobalContext);
													bandScreenPoint = ((PlotVector)(lowerScreenPoint.__getDeepCopy(GlobalContext)));
													bandRawPoint = ((Pnu)(lowerRawPoint.__getDeepCopy(GlobalContext)));
												}
												else
												{
													if (2 == range)
													{
														upperRawPoint.pnv = rawPoint.pnv;
														upperRawPoint.pig = ((float)(plf.pko.irn));
														upperScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(upperRawPoint)) , GlobalContext)));
														pdp(piv , stepScreenPoint , upperScreenPoint , stepRawPoint , upperRawPoint , drawMode , GlobalContext);
														bandScreenPoint = ((PlotVector)(upperScreenPoint.__getDeepCopy(GlobalContext)));
														bandRawPoint = ((Pnu)(upperRawPoint.__getDeepCopy(GlobalContext)));
													}
												}
											}
											else
											{
												if (2 == prevRange)
												{
													upperRawPoint.pnv = rawPoint.pnv;
													upperRawPoint.pig = ((float)(plf.pko.irn));
													upperScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(upperRawPoint)) , GlobalContext)));
													pdp(piv , stepScreenPoint , upperScreenPoint , stepRawPoint , upperRawPoint , drawMode , GlobalContext);
													bandScreenPoint = ((PlotVector)(upperScreenPoint.__getDeepCopy(GlobalContext)));
													bandRawPoint = ((Pnu)(upperRawPoint.__getDeepCopy(GlobalContext)));
													if (0 == range)
													{
														lowerRawPoint.pnv = rawPoint.pnv;
														lowerRawPoint.pig = ((float)(plf.pkl.irn));
														lowerScreenPoint = ((PlotVector)(vLocalCST2Ref.ApplyToPoint2(((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(lowerRawPoint)) , GlobalContext)));
														pmu.SetColor(__GlobalContextRef.Visufplot.poi(1 , plf , GlobalContext) , GlobalContext);
														pdp(piv , upperScreenPoint , lowerScreenPoint , upperRawPoint , lowerRawPoint , drawMode , GlobalContext);
														bandScreenPoint = ((PlotVector)(lowerScreenPoint.__getDeepCopy(GlobalContext)));
														bandRawPoint = ((Pnu)(lowerRawPoint.__getDeepCopy(GlobalContext)));
													}
												}
											}
										}
									}
									pmu.SetColor(__GlobalContextRef.Visufplot.poi(range , plf , GlobalContext) , GlobalContext);
									pdp(piv , bandScreenPoint , screenPoint , bandRawPoint , rawPoint , drawMode , GlobalContext);
								}
								pll.pli(piv , screenPoint , pmu.GetColor(GlobalContext) , GlobalContext);
								prevRawPoint = ((Pnu)(rawPoint.__getDeepCopy(GlobalContext)));
								prevScreenPoint = ((PlotVector)(screenPoint.__getDeepCopy(GlobalContext)));
								prevRange = range;
							}
							pointIndex = ((int)((pointIndex + 1)));
						}
					}
				}
			}
		}
	}
}
