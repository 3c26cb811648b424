/*
 * Draws the text, markers, value labels, background and frame of a positioned chart element, and
 * works out how many points and divisions a series spans. The methods share the element's fields:
 * cir holds the series points that cnu walks, and cnu takes its point count from cnt. cnt and cnv
 * read a series' index range from GetSeriesColor. Each method takes a fixed fallback when
 * Commands.IsRunning is false, so something can be drawn without live data. Rotated text is
 * handled by rotating the four corners of its rectangle before drawing.
 */
using System;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
	public partial class Cii : visuelembase.PositionedVisualElement,IVisualElementIECGenericAccess
	{
		/// <summary>
		/// Draws cfa in a rectangle above the element when cjn.cjx is 1, below it when cjn.cjx is
		/// 2, and in both places when cjn.cjx is 3; it always returns false.
		/// </summary>
		public virtual bool cnr(visuelembase.RenderTarget qp, Int16 cmr, char[] cfa, Boolean rh, IGlobalContext GlobalContext)
		{
			__GlobalContext __context = (__GlobalContext)GlobalContext;
			Boolean __retVal = false;
			cmpvisuhandler.VisuRectangle vn_local = new cmpvisuhandler.VisuRectangle(GlobalContext);
			visuelembase.ChildSlots cio_local = new visuelembase.ChildSlots(GlobalContext);
			visuelembase.ElementTransform agg_local = new visuelembase.ElementTransform(GlobalContext);
			cmpvisuhandler.VisuPoint __vvar0 = new cmpvisuhandler.VisuPoint(GlobalContext);
			// A null text skips all drawing, whatever cjx holds.
			if (((cfa) != (__context.Visuelembase.Constants2.NullObject)))
			{
				if (((cjn.cjx == 1) | (cjn.cjx == 3)))
				{
					// The box is centred on cmr with integer halving, so an odd width loses a
					// pixel: cmr 100 and cja 41 give X from 80 to 120.
					vn_local.TopLeft.X = (Int16)((cmr - ((Int16)((cja) / ((Int16)(2))))));
					// The upper box is cjb high and ends on the element's top edge cis.
					vn_local.TopLeft.Y = (Int16)((cis - ((Int16)(cjb))));
					vn_local.BottomRight.X = (Int16)((cmr + ((Int16)((cja) / ((Int16)(2))))));
					vn_local.BottomRight.Y = (Int16)(cis);
					__context.Visuelembase.SetRectangleCorners(vn_local.TopLeft, vn_local.BottomRight, cio_local, GlobalContext);
					if (((cjn.cka) != 0))
					{
						// The pivot is the rectangle's centre, so the rotated box keeps its place
						// around cmr.
						__vvar0.X = (Int16)((vn_local.TopLeft.X + ((Int16)(((vn_local.BottomRight.X - vn_local.TopLeft.X)) / ((Int16)(2))))));
						__vvar0.Y = (Int16)((vn_local.TopLeft.Y + ((Int16)(((vn_local.BottomRight.Y - vn_local.TopLeft.Y)) / ((Int16)(2))))));
						// The corners are turned by cka plus Position.Extra3. InteriorRotation is
						// then reset to cka minus Extra3 before drawing, so the value passed on
						// differs from the one used for the corners.
						agg_local.Effect.InteriorRotation = (Int16)((cjn.cka + Position.Extra3));
						agg_local.TransformPoints((Int16)(4), cio_local.Items, __vvar0, GlobalContext);
						agg_local.Effect.InteriorRotation = (Int16)((cjn.cka - Position.Extra3));
						// The extra biy flag is ORed in only on the rotated path.
						Data.GlobalData.ChartMath.DrawCharText(cio_local, cjn.rg, cfa, rh, (((((UInt32)(1)) | __ConversionFunctions.INT_TO_DWORD((Int16)(4)))) | __context.Visuelembase.Constants2.biy), true, Data, qp, GlobalContext);
					}
					else
					{
						Data.GlobalData.ChartMath.DrawCharText(cio_local, cjn.rg, cfa, rh, (((UInt32)(1)) | __ConversionFunctions.INT_TO_DWORD((Int16)(4))), true, Data, qp, GlobalContext);
					}
				}
				if (((cjn.cjx == 2) | (cjn.cjx == 3)))
				{
					vn_local.TopLeft.X = (Int16)((cmr - ((Int16)((cja) / ((Int16)(2))))));
					// The lower box starts cjb below cis + ciq, the element's bottom edge.
					vn_local.TopLeft.Y = (Int16)((cis + ciq));
					vn_local.BottomRight.X = (Int16)((cmr + ((Int16)((cja) / ((Int16)(2))))));
					vn_local.BottomRight.Y = (Int16)((cis + ciq + cjb));
					__context.Visuelembase.SetRectangleCorners(vn_local.TopLeft, vn_local.BottomRight, cio_local, GlobalContext);
					if (((cjn.cka) != 0))
					{
						__vvar0.X = (Int16)((vn_local.TopLeft.X + ((Int16)(((vn_local.BottomRight.X - vn_local.TopLeft.X)) / ((Int16)(2))))));
						__vvar0.Y = (Int16)((vn_local.TopLeft.Y + ((Int16)(((vn_local.BottomRight.Y - vn_local.TopLeft.Y)) / ((Int16)(2))))));
						agg_local.Effect.InteriorRotation = (Int16)((cjn.cka + Position.Extra3));
						agg_local.TransformPoints((Int16)(4), cio_local.Items, __vvar0, GlobalContext);
						agg_local.Effect.InteriorRotation = (Int16)((cjn.cka - Position.Extra3));
						Data.GlobalData.ChartMath.DrawCharText(cio_local, cjn.rg, cfa, rh, (((((UInt32)(1)) | __ConversionFunctions.INT_TO_DWORD((Int16)(4)))) | __context.Visuelembase.Constants2.biy), true, Data, qp, GlobalContext);
					}
					else
					{
						Data.GlobalData.ChartMath.DrawCharText(cio_local, cjn.rg, cfa, rh, (((UInt32)(1)) | __ConversionFunctions.INT_TO_DWORD((Int16)(4))), true, Data, qp, GlobalContext);
					}
				}
			}
			// The result is never set, so callers get false in every case.
			return __retVal;
		}
		
		/// <summary>
		/// Writes two fixed points into cir and draws them as a polyline, then returns their
		/// vertical gap minus one, never less than 1.
		/// </summary>
		public virtual Int16 cns(IGlobalContext GlobalContext)
		{
			Int16 __retVal = 0;
			visuelembase.PointList hv_local = new visuelembase.PointList(GlobalContext);
			cir[0].X = 1;
			cir[0].Y = 1;
			cir[1].X = 2;
			cir[1].Y = 2;
			hv_local.Count = 2;
			hv_local.Points = cir;
			Data.GlobalData.ChartMath.DrawPolyline(hv_local, GlobalContext);
			// With the values written above, 2 - 1 - 1 = 0, which the clamp lifts to 1.
			__retVal = (Int16)(((cir[1].Y - cir[0].Y) - 1));
			if (((__retVal) < 1))
			{
				__retVal = 1;
			}
			return __retVal;
		}
		
		/// <summary>
		/// Returns how many points series byr holds, from its index range while running and from
		/// cjf otherwise.
		/// </summary>
		public virtual Int16 cnt(Int16 byr, IGlobalContext GlobalContext)
		{
			__GlobalContext __context = (__GlobalContext)GlobalContext;
			Int16 __retVal = 0;
			Int16 bhc_local = 0;
			Int16 bhb_local = 0;
			visuelembase.ArrayAnalyzer cok_local = default(visuelembase.ArrayAnalyzer);
			Int16 cjd_local = 0;
			cok_local = GetSeriesColor(byr, false, GlobalContext);
			cjd_local = byr;
			if (((cki) != true))
			{
				cjd_local = -1;
			}
			// Without a running command the range is 0 to cjf - 2, so cjf 10 gives 9 points.
			if (((__context.Visuelembase.Commands.IsRunning) != true))
			{
				bhb_local = 0;
				bhc_local = (Int16)((cjf - 2));
			}
			else
			{
				if (((cok_local) != (__context.Visuelembase.Constants2.NullObject)))
				{
					// While running the range comes from the analyzer; if it is null both limits
					// stay 0.
					bhb_local = __ConversionFunctions.DINT_TO_INT(cok_local.IndexFrom);
					bhc_local = __ConversionFunctions.DINT_TO_INT(cok_local.IndexTo);
				}
			}
			// Equal limits, including both left at 0 when GetSeriesColor returns yd, yield 0 instead of 1, so
			// callers draw nothing.
			if (((bhc_local - bhb_local) != 0))
			{
				__retVal = (Int16)(((bhc_local - bhb_local) + 1));
			}
			else
			{
				__retVal = 0;
			}
			return __retVal;
		}
		
		/// <summary>
		/// For series byr, draws a small square at each point when its style cld is 4 or 5, and a
		/// formatted value label above or below each point when cdf.cdh is 2 or 1. Nothing is drawn
		/// unless cel[byr].cll is set, and it always returns false.
		/// </summary>
		public virtual Boolean cnu(Int16 byr, visuelembase.RenderTarget qp, IGlobalContext GlobalContext)
		{
			__GlobalContext __context = (__GlobalContext)GlobalContext;
			Boolean __retVal = false;
			cmpvisuhandler.VisuRectangle vn_local = new cmpvisuhandler.VisuRectangle(GlobalContext);
			cmpvisuhandler.VisuRectangle __vvar0 = new cmpvisuhandler.VisuRectangle(GlobalContext);
			visuelembase.ChildSlots clm_local = new visuelembase.ChildSlots(GlobalContext);
			visuelembase.FilledColorScheme hw_local = new visuelembase.FilledColorScheme(GlobalContext);
			float clb_local = 0F;
			Int16 cld_local = 0;
			float clc_local = 0F;
			float cli_local = 0F;
			float cll_local = 0F;
			Int16 clo_local = 0;
			__Predefined.__IecString clq_local = new __Predefined.__IecString();
			char[] clp_local;
			float clr_local = 0F;
			cmpvisuhandler.VisuPoint __vvar1 = new cmpvisuhandler.VisuPoint(GlobalContext);
			visuelembase.PointList __vvar2 = new visuelembase.PointList(GlobalContext);
			Int16 __vvar3 = 0;
			Int16 __vvar4 = 0;
			Boolean __vvar5 = false;
			float __vvar6 = 0F;
			float __vvar7 = 0F;
			visuelembase.ElementLook cls_local = new visuelembase.ElementLook(GlobalContext);
			visuelembase.GradientData clt_local = new visuelembase.GradientData(GlobalContext);
			cmpvisuhandler.VisuPoint __vvar8 = new cmpvisuhandler.VisuPoint(GlobalContext);
			Int64 __vvar9 = 0L;
			Int16 __vvar10 = 0;
			Int16 __vvar11 = 0;
			__Predefined.__IecString __vvar12 = new __Predefined.__IecString();
			Int16 __vvar13 = 0;
			Boolean __vvar14 = false;
			visuelembase.ArrayAnalyzer __vvar15 = default(visuelembase.ArrayAnalyzer);
			Int16 __vvar16 = 0;
			__vvar15 = GetSeriesColor(byr, false, GlobalContext);
			__vvar16 = byr;
			if (((ckw.cky.cel[byr].cll) == true))
			{
				// The point count comes from cnt, so the loop reads only the first cnt entries of
				// cir.
				__vvar2.Count = cnt(byr, GlobalContext);
				__vvar2.Points = cir;
				if (((cki) != true))
				{
					// When cki is false every series reads analyzer column 0; otherwise series byr
					// reads column byr + 1.
					__vvar16 = -1;
				}
				for (clo_local = 0; clo_local <= (__vvar2.Count - 1); clo_local++)
				{
					if (((ckw.cky.cel[byr].cld == 4) | (ckw.cky.cel[byr].cld == 5)))
					{
						if (((ckw.cky.cel[byr].cll) & (((ckw.cky.cel[byr].cld == 4) | (ckw.cky.cel[byr].cld == 5)))))
						{
							// The square spans 2 pixels either side of the point, a 4 × 4 box.
							clm_local.Items[0].X = (Int16)((cir[clo_local].X - 2));
							clm_local.Items[0].Y = (Int16)((cir[clo_local].Y - 2));
							clm_local.Items[1].X = (Int16)((cir[clo_local].X + 2));
							clm_local.Items[1].Y = (Int16)((cir[clo_local].Y - 2));
							clm_local.Items[2].X = (Int16)((cir[clo_local].X + 2));
							clm_local.Items[2].Y = (Int16)((cir[clo_local].Y + 2));
							clm_local.Items[3].X = (Int16)((cir[clo_local].X - 2));
							clm_local.Items[3].Y = (Int16)((cir[clo_local].Y + 2));
							Data.GlobalData.ChartMath.DrawRegionEdges(clm_local, (Int16)(2), cls_local, hw_local, true, Data, qp, GlobalContext);
						}
					}
					if (((cdf.cdh == 1) | (cdf.cdh == 2)))
					{
						if (((cdf.cdh) == 2))
						{
							// The label box ends 4 pixels above the point and is cjb high.
							clm_local.Items[0].X = (Int16)((cir[clo_local].X - ((Int16)((cja) / ((Int16)(2))))));
							clm_local.Items[0].Y = (Int16)((cir[clo_local].Y - cjb - 4));
							clm_local.Items[1].X = (Int16)((cir[clo_local].X + ((Int16)((cja) / ((Int16)(2))))));
							clm_local.Items[1].Y = (Int16)((cir[clo_local].Y - cjb - 4));
							clm_local.Items[2].X = (Int16)((cir[clo_local].X + ((Int16)((cja) / ((Int16)(2))))));
							clm_local.Items[2].Y = (Int16)((cir[clo_local].Y - 4));
							clm_local.Items[3].X = (Int16)((cir[clo_local].X - ((Int16)((cja) / ((Int16)(2))))));
							clm_local.Items[3].Y = (Int16)((cir[clo_local].Y - 4));
						}
						else
						{
							// The label box starts 6 pixels below the point and ends at cjb + 4,
							// so it is 2 pixels shorter than the upper box.
							clm_local.Items[0].X = (Int16)((cir[clo_local].X - ((Int16)((cja) / ((Int16)(2))))));
							clm_local.Items[0].Y = (Int16)(((cir[clo_local].Y + 4) + 2));
							clm_local.Items[1].X = (Int16)((cir[clo_local].X + ((Int16)((cja) / ((Int16)(2))))));
							clm_local.Items[1].Y = (Int16)(((cir[clo_local].Y + 4) + 2));
							clm_local.Items[2].X = (Int16)((cir[clo_local].X + ((Int16)((cja) / ((Int16)(2))))));
							clm_local.Items[2].Y = (Int16)((cir[clo_local].Y + cjb + 4));
							clm_local.Items[3].X = (Int16)((cir[clo_local].X - ((Int16)((cja) / ((Int16)(2))))));
							clm_local.Items[3].Y = (Int16)((cir[clo_local].Y + cjb + 4));
						}
						if (((__context.Visuelembase.Commands.IsRunning) == true))
						{
							// With cjp present, the row is shifted by its current value, so point
							// 0 shows row cjp instead of row 0.
							if (((cjn.cjp) != (__context.Visuelembase.Constants2.NullObject)))
							{
								if (((__vvar15) != (__context.Visuelembase.Constants2.NullObject)))
								{
									ShortWrapper __vvar17 = new ShortWrapper(((Int16)(0)));
									BoolWrapper __vvar18 = new BoolWrapper(false);
									// Example: byr 2 with cki set reads column 3. The two wrappers
									// receive extra outputs, which are copied out but not used for
									// drawing.
									float __vvar19= __vvar15.GetCellReal((Int16)((__vvar16 + 1)), (int)((clo_local + cjn.cjp.CurrentValue)), __vvar17, __vvar18, GlobalContext);
									__vvar13 = __vvar17.value;
									__vvar14 = __vvar18.value;
									clr_local = (float)__vvar19;
								}
								else
								{
									clr_local = 0F;
								}
							}
							else
							{
								if (((__vvar15) != (__context.Visuelembase.Constants2.NullObject)))
								{
									ShortWrapper __vvar20 = new ShortWrapper(((Int16)(0)));
									BoolWrapper __vvar21 = new BoolWrapper(false);
									float __vvar22= __vvar15.GetCellReal((Int16)((__vvar16 + 1)), (int)(((System.Int16)(clo_local))), __vvar20, __vvar21, GlobalContext);
									__vvar13 = __vvar20.value;
									__vvar14 = __vvar21.value;
									clr_local = (float)__vvar22;
								}
								else
								{
									clr_local = 0F;
								}
							}
						}
						else
						{
							// The preview value is ciy[clo] less (count − 1) × byr, so cnt 9, byr
							// 2 and ciy 20 give 20 − 16 = 4. cnt is called again on each pass.
							clr_local = (float)((ciy[clo_local] - ((cnt(byr, GlobalContext) - 1) * byr)));
						}
						// The value goes through a wrapper because SetVariable takes it by
						// reference, and the possibly changed value is read back.
						FloatWrapper __vvar23 = new FloatWrapper();
						__vvar23.value = clr_local;
						((visuelembase.FormatVariable)cco).SetVariable(__vvar23, GlobalContext);
						clr_local = (float)__vvar23.value;
						// When paused, the text is only measured with the cci format; otherwise it
						// is printed with the cch format. The flags are masked to their low 32
						// bits.
						if (((__context.Visuelembase.Commands.IsPaused) == true))
						{
							((visuelembase.FormatVariable)cco).PrintfText = cci.value;
							((visuelembase.FormatVariable)cco).TextFlags = ((__GlobalContextMnVisuElements)__context.GetGlobalInstances("MnVisuElements")).Mnvisuelem.Ceq.ces & 4294967295L;
							((visuelembase.FormatVariable)cco).Measure(cck.Caption, GlobalContext);
						}
						else
						{
							((visuelembase.FormatVariable)cco).PrintfText = cch.value;
							((visuelembase.FormatVariable)cco).TextFlags = ((__GlobalContextMnVisuElements)__context.GetGlobalInstances("MnVisuElements")).Mnvisuelem.Ceq.cer & 4294967295L;
							((visuelembase.FormatVariable)cco).Printf(cck.Caption, GlobalContext);
						}
						// The drawn label is whatever PrintfText holds after Measure or Printf
						// filled it.
						clp_local = ((visuelembase.FormatVariable)cco).PrintfText;
						Data.GlobalData.ChartMath.DrawCharText(clm_local, cdf.rg, clp_local, __context.Visuelembase.Commands.IsPaused, (((UInt32)(1)) | __ConversionFunctions.INT_TO_DWORD((Int16)(4))), true, Data, qp, GlobalContext);
					}
				}
			}
			return __retVal;
		}
		
		/// <summary>
		/// Returns the number of divisions from a start index to an end index for series byr. While
		/// running the result keeps the sign of the span.
		/// </summary>
		public virtual Int16 cnv(Int16 byr, IGlobalContext GlobalContext)
		{
			__GlobalContext __context = (__GlobalContext)GlobalContext;
			Int16 __retVal = 0;
			Int16 bhc_local = 0;
			// A start of 0 and end of 100 stay in force when neither cjp/cjq nor the range from
			// GetSeriesColor supplies a limit, giving 100 divisions.
			Int16 bhb_local = 100;
			visuelembase.ArrayAnalyzer cok_local = default(visuelembase.ArrayAnalyzer);
			Int16 cjd_local = 0;
			cok_local = GetSeriesColor(byr, false, GlobalContext);
			cjd_local = byr;
			if (((cki) != true))
			{
				cjd_local = -1;
			}
			// Without a running command the span is 0 to cjf - 1, and 1 is added, so cjf 10 gives
			// 10.
			if (((__context.Visuelembase.Commands.IsRunning) != true))
			{
				bhc_local = 0;
				bhb_local = (Int16)((cjf - 1));
			}
			else
			{
				// cjp and cjq each take precedence over the analyzer range for their own limit, so
				// one limit can come from each source.
				if (((cjn.cjp) != (__context.Visuelembase.Constants2.NullObject)))
				{
					bhc_local = cjn.cjp.CurrentValue;
				}
				else
				{
					if (((cok_local) != (__context.Visuelembase.Constants2.NullObject)))
					{
						bhc_local = __ConversionFunctions.DINT_TO_INT(cok_local.IndexFrom);
					}
				}
				if (((cjn.cjq) != (__context.Visuelembase.Constants2.NullObject)))
				{
					bhb_local = cjn.cjq.CurrentValue;
				}
				else
				{
					if (((cok_local) != (__context.Visuelembase.Constants2.NullObject)))
					{
						bhb_local = __ConversionFunctions.DINT_TO_INT(cok_local.IndexTo);
					}
				}
			}
			if (((bhb_local - bhc_local) != 0))
			{
				if (((__context.Visuelembase.Commands.IsRunning) != true))
				{
					__retVal = (Int16)(((bhb_local - bhc_local) + 1));
				}
				else
				{
					// A forward span returns its length. A reverse span gets one more step in the
					// negative direction: start 10 and end 4 give −7.
					if (((bhb_local - bhc_local) > 0))
					{
						__retVal = (Int16)(((bhb_local - bhc_local)));
					}
					else
					{
						__retVal = (Int16)((((bhb_local - bhc_local) - 1)));
					}
				}
			}
			else
			{
				__retVal = 0;
			}
			return __retVal;
		}
		
		/// <summary>
		/// Fills the element's rectangle and then draws its frame, so the frame lies over the fill;
		/// it always returns false.
		/// </summary>
		public virtual Boolean cnz(visuelembase.RenderTarget qp, IGlobalContext GlobalContext)
		{
			__GlobalContext __context = (__GlobalContext)GlobalContext;
			Boolean __retVal = false;
			visuelembase.PointList hv_local = new visuelembase.PointList(GlobalContext);
			cmpvisuhandler.VisuPoint[] ahu_local;
			visuelembase.FilledColorScheme agg_local;
			visuelembase.ElementLook cls_local;
			visuelembase.GradientData clt_local;
			cmpvisuhandler.VisuPoint __vvar0;
			cmpvisuhandler.VisuRectangle __vvar1;
			visuelembase.ChildSlots __vvar2;
			Int64 __vvar3;
			__Predefined.__IecString __vvar4;
			Int64 __vvar5;
			visuelembase.ElementLayer __vvar6;
			ahu_local = __Predefined.__ArrayCopyMnVisuElements.__CREATE_0(new System.Int32[]{4}, GlobalContext);
			ahu_local[0] = new cmpvisuhandler.VisuPoint(GlobalContext);
			ahu_local[1] = new cmpvisuhandler.VisuPoint(GlobalContext);
			ahu_local[2] = new cmpvisuhandler.VisuPoint(GlobalContext);
			ahu_local[3] = new cmpvisuhandler.VisuPoint(GlobalContext);
			agg_local = new visuelembase.FilledColorScheme(GlobalContext);
			cls_local = new visuelembase.ElementLook(GlobalContext);
			clt_local = new visuelembase.GradientData(GlobalContext);
			__vvar0 = new cmpvisuhandler.VisuPoint(GlobalContext);
			__vvar1 = new cmpvisuhandler.VisuRectangle(GlobalContext);
			__vvar2 = new visuelembase.ChildSlots(GlobalContext);
			__vvar3 = 0L;
			__vvar4 = new __Predefined.__IecString();
			__vvar5 = 0L;
			__vvar6 = new visuelembase.ElementLayer(GlobalContext);
			// Points 0 and 2 are the top-left (cit, cis) and bottom-right (cit + cip, cis + ciq)
			// corners that define the rectangle below.
			ahu_local[0].X = cit;
			ahu_local[0].Y = cis;
			ahu_local[1].X = (Int16)((cit + cip));
			ahu_local[1].Y = cis;
			ahu_local[2].X = (Int16)((cit + cip));
			ahu_local[2].Y = (Int16)((cis + ciq));
			ahu_local[3].X = (Int16)((cit + cip));
			ahu_local[3].Y = cis;
			hv_local.Count = 4;
			hv_local.Points = ahu_local;
			// The corners are deep-copied, so the rectangle does not share point objects with
			// ahu_local.
			__vvar1.TopLeft = (cmpvisuhandler.VisuPoint)ahu_local[0].__getDeepCopy(GlobalContext);
			__vvar1.BottomRight = (cmpvisuhandler.VisuPoint)ahu_local[2].__getDeepCopy(GlobalContext);
			__context.Visuelembase.SetRectangleCorners(__vvar1.TopLeft, __vvar1.BottomRight, __vvar2, GlobalContext);
			// The fill is skipped entirely when cjj is set. Otherwise a non-empty cdm takes
			// precedence over both colour fills.
			if (((cjh.cjj) != true))
			{
				if (((__Predefined.__IecString.__LEN(cjh.cdm)) > 0))
				{
					// Only the low 32 bits of Mask8192 are passed as the draw flags.
					__vvar3 = __context.Visuelembase.Constants2.Mask8192 & 4294967295L;
					__vvar4.__MOVE(cjh.cdm);
					Data.GlobalData.ChartMath.ry(new __Predefined.__IecString(Visualisation.GetNamespace(GlobalContext)), __vvar4, __vvar2, __vvar3, __vvar6, 0L, __vvar5, true, Data, qp, GlobalContext);
				}
				else
				{
					if (((cjh.ceo) == true))
					{
						// cep is deep-copied, so the locals set from it leave cjh unchanged; the
						// gradient centre and both colours come from that copy.
						clt_local = (visuelembase.GradientData)cjh.cep.__getDeepCopy(GlobalContext);
						__vvar0.X = clt_local.CenterX;
						__vvar0.Y = clt_local.CenterY;
						agg_local.SecondaryColor = clt_local.Color1 & 4294967295L;
						cls_local.ValueA = 0L;
						cls_local.ValueB = 5L;
						Data.GlobalData.ChartMath.atz(__vvar2, (Int16)(0), cls_local, agg_local, clt_local.Color2, clt_local.ahw, __vvar0, clt_local.GradientType, true, true, clt_local.UseTwoColors, clt_local.Brightness, clt_local.BrightColor, Data, qp, GlobalContext);
					}
					else
					{
						// Plain fill uses cjl as its only colour, with the same ValueA 0 and
						// ValueB 5 as the gradient path.
						cls_local.ValueA = 0L;
						cls_local.ValueB = 5L;
						agg_local.SecondaryColor = cjh.cjl & 4294967295L;
						Data.GlobalData.ChartMath.DrawRegionEdges(__vvar2, (Int16)(0), cls_local, agg_local, true, Data, qp, GlobalContext);
					}
				}
			}
			// A frame style of 5, the same value given as ValueB for the fills, suppresses the
			// frame; any other style is drawn in colour qv.
			if (((cjh.cjk) != 5))
			{
				cls_local.ValueA = 1L;
				cls_local.ValueB = cjh.cjk & 4294967295L;
				cls_local.Version = cjh.vi;
				agg_local.SecondaryColor = cjh.qv & 4294967295L;
				agg_local.PrimaryColor = cjh.qv & 4294967295L;
				Data.GlobalData.ChartMath.DrawRegionEdges(__vvar2, (Int16)(0), cls_local, agg_local, true, Data, qp, GlobalContext);
			}
			return __retVal;
		}
	}
}
