/*
 * Computes a 32-bit checksum over a chart element's state, fills drawing structures from settings,
 * draws per-axis items, and converts between stored pixel positions and per-curve and per-axis
 * values. The pixel positions ubi, ubj, ubk and ubl are shared by urp, urq and cs. urq places any
 * position still at -1000 in the middle of the area gxj.tou, applies pending ial offsets, moves
 * positions to follow changed axis values, and clamps them to that area. urp turns those positions
 * into values through utl and uls. -10000 marks an unused coordinate. Object references are tested
 * against E.yd before use.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public partial class Toa : __Generated.visuelembase.Fo, _3S.ElreVia.VisuGenerated.IClientManagerListener, __Generated.visuelembase.Df, _3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, _3S.ElreVia.VisuGenerated.IVisualElementIEC, _3S.ElreVia.VisuGenerated.IGenericAccess
	{
		/// <summary>
		/// Each step folds a part into the running checksum through VisuFctAddChecksum and masks
		/// with 4294967295 (0xFFFFFFFF), which keeps __out within unsigned 32-bit range. Parts
		/// equal to E.yd are skipped.
		/// </summary>
		public override long cs(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext) GlobalContext;
			
			//Declare output variable
			long __out = 0L;
			
			short i = 0;
			long l = 0L;
			long m = 0L;
			__Generated.visuelemxychart.Ufb pUAxis = null;
			__Generated.visuelemxychart.Ulz pCurve = null;
			__Generated.visuelemxychart.Uma pCurveChk = null;
			bool bShow = false;
			if((!((object) this.gin == __GlobalContext.Visuelembase.E.yd)))
			{
				__out = __GlobalContext.Visuelembase.VisuFctAddChecksum(__out, this.gin.cs(GlobalContext), GlobalContext) & 4294967295;
			}
			if((!((object) this.gie == __GlobalContext.Visuelembase.E.yd)))
			{
				__out = __GlobalContext.Visuelembase.VisuFctAddChecksum(__out, this.gie.cs(GlobalContext), GlobalContext) & 4294967295;
			}
			// tyn selects which parts count: with 0, only the UDINT value of tyr; with 1, the
			// non-local element, axis and curve data plus the per-curve change counters.
			if(this.tyn == 0)
			{
				if((!((object) this.tyr == __GlobalContext.Visuelembase.E.yd)))
				{
					l = this.tyr.GetValueUDINT(GlobalContext) & 4294967295;
					__out = __GlobalContext.Visuelembase.VisuFctAddChecksum(__out, l, GlobalContext) & 4294967295;
				}
			}
			if(this.tyn == 1)
			{
				if((!this.tra.IsElementVarLocal(GlobalContext)))
				{
					m = this.uoh(this.tyu, GlobalContext) & 4294967295;
					__out = __GlobalContext.Visuelembase.VisuFctAddChecksum(__out, m, GlobalContext) & 4294967295;
				}
				i = ((short) (0));
				// The axis loop includes tuh itself (tuh = 2 visits axes 0, 1 and 2), while the
				// curve loops stop at tuj - 1.
				while((!(i > this.tuh)))
				{
					if((!this.tra.IsAxisVarLocal(i, GlobalContext)))
					{
						pUAxis = (__Generated.visuelemxychart.Ufb) this.tra.GetPntWorkingDataAxis(i, GlobalContext);
						if((!((object) pUAxis == __GlobalContext.Visuelembase.E.yd)))
						{
							m = this.uts(pUAxis.ufc, GlobalContext) & 4294967295;
							__out = __GlobalContext.Visuelembase.VisuFctAddChecksum(__out, m, GlobalContext) & 4294967295;
						}
					}
					i++;
				}
				i = ((short) (0));
				while((!(i > this.tuj - 1)))
				{
					if((!this.tra.IsCurveVarLocal(i, GlobalContext)))
					{
						pCurve = (__Generated.visuelemxychart.Ulz) this.tra.GetPntWorkingDataCurve(i, GlobalContext);
						if((!((object) pCurve == __GlobalContext.Visuelembase.E.yd)))
						{
							m = this.unu(pCurve.ufc, GlobalContext) & 4294967295;
							__out = __GlobalContext.Visuelembase.VisuFctAddChecksum(__out, m, GlobalContext) & 4294967295;
						}
					}
					i++;
				}
				// With tyt equal to E.yd, the counters are always included.
				bShow = true;
				if((!((object) this.tyt == __GlobalContext.Visuelembase.E.yd)))
				{
					bShow = this.tyt.GetValueBOOL(GlobalContext);
				}
				if(bShow)
				{
					i = ((short) (0));
					while((!(i > this.tuj - 1)))
					{
						pCurve = (__Generated.visuelemxychart.Ulz) this.tra.GetPntWorkingDataCurve(i, GlobalContext);
						if((!((object) pCurve == __GlobalContext.Visuelembase.E.yd)))
						{
							// When usx gives a new value for a curve, its counter unp steps up and
							// wraps from 1001 back to 1 (999 → 1000 → 1). Feeding the counter into
							// the checksum makes the checksum change with each new usx result.
							l = this.usx(i, pCurve, GlobalContext);
							if((!(pCurve.uno == l)))
							{
								pCurve.uno = l;
								pCurve.unp = ((short) (pCurve.unp + 1));
								if((pCurve.unp > 1000))
								{
									pCurve.unp = ((short) (1));
								}
							}
							__out = __GlobalContext.Visuelembase.VisuFctAddChecksum(__out, __Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(pCurve.unp), GlobalContext) & 4294967295;
						}
						i++;
					}
				}
			}
			// Runs whatever tyn is, adding tqk of every curve that GetPntCurve returns.
			i = ((short) (0));
			while((!(i > this.tuj - 1)))
			{
				pCurveChk = (__Generated.visuelemxychart.Uma) this.tra.GetPntCurve(i, GlobalContext);
				if((!((object) pCurveChk == __GlobalContext.Visuelembase.E.yd)))
				{
					__out = __GlobalContext.Visuelembase.VisuFctAddChecksum(__out, __Generated.__Predefined.__ConversionFunctions.UINT_TO_UDINT(pCurveChk.tqk), GlobalContext) & 4294967295;
				}
				i++;
			}
			__out = __GlobalContext.Visuelembase.VisuFctAddChecksum(__out, this.gjs, GlobalContext);
			return __out;
		}
		
		/// <summary>
		/// Copies settings from uwm into fsh. Several 32-bit words are built as the low 24 bits of
		/// one source value plus a byte from urm in the top byte. For example, tuu = 0x123456 and
		/// tuv = 0x80 give agp = 0x80123456.
		/// </summary>
		public virtual void urh(__Generated.visufplot.Tzj fsh, Tut uwm, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext) GlobalContext;
			
			long dw = 0L;
			
			{
				dw = __Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(uwm.tuu) & 16777215 & 4294967295;
				
				fsh.asp.agp = (dw | this.urm(uwm.tuv, GlobalContext)) & 4294967295;
				
				// qv gets the same packed word as agp.
				fsh.asp.qv = fsh.asp.agp & 4294967295;

				dw = __Generated.__Predefined.__ConversionFunctions.DINT_TO_DWORD(uwm.tuw) & 16777215 & 4294967295;
				
				fsh.dca = (dw | this.urm(uwm.tux, GlobalContext)) & 4294967295;

				fsh.wr = uwm.wr;

				fsh.ws.vf = uwm.dcb;

				fsh.ws.vg = uwm.dcc;
				
				// Only tuy values 0, 1 and 2 are copied; any other value leaves fsh.tuy as it was.
				if(uwm.tuy == 0)
				{
					fsh.tuy = ((byte) (0));
				}
				else if( uwm.tuy == 1)
				{
					fsh.tuy = ((byte) (1));
				}
				else if( uwm.tuy == 2)
				{
					fsh.tuy = ((byte) (2));
				}
				else
				{
				}

				// asc is reset to 0 first, so it ends as 1 only when tva is false.
				fsh.asc = ((byte) (0));
				
				if((!uwm.tva))
				{
					fsh.asc = 1;
				}
				
				fsh.asd = uwm.asd;

				dw = uwm.tvb & 16777215 & 4294967295;
				
				// The top byte comes from the global ahd.twa rather than from uwm.
				fsh.tvb = (dw | this.urm(__GlobalContext.Visufplot.ahd.twa, GlobalContext)) & 4294967295;
			}
		}
		
		/// <summary>
		/// For axis vf, walks items 1..Jjz.uuo inclusive, using i - 1 as the array index. An item
		/// is drawn only when its ufn entry has bgs set and none of the four coordinates of tqg and
		/// tqh is -1.
		/// </summary>
		public virtual void urj(__Generated.visufplot.Ttj tzr, short vf, bool tzs, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext) GlobalContext;
			
			short i = 0;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em sTextSize = new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.Em(GlobalContext);
			short oy = 0;
			__Generated.visufplot.Ttj hdc = null;
			__Generated.visuelemxychart.Ufb pUAxis = null;
			
			i = ((short) (1));
			while((!(i > __GlobalContext.Visuelemxychart.Jjz.uuo)))
			{
				// Fetches the same axis vf on every pass; when it is E.yd, nothing is drawn for
				// any item.
				pUAxis = (__Generated.visuelemxychart.Ufb) this.tra.GetPntWorkingDataAxis(vf, GlobalContext);
				if((!((object) pUAxis == __GlobalContext.Visuelembase.E.yd)))
				{
					if(pUAxis.ufc.ufn[i - 1].bgs)
					{
						if(!(this.gxj.toz[vf].tqd[i - 1].tqg.vg == ((short) (-1))) & !(this.gxj.toz[vf].tqd[i - 1].tqh.vg == ((short) (-1))) & !(this.gxj.toz[vf].tqd[i - 1].tqg.vf == ((short) (-1))) & !(this.gxj.toz[vf].tqd[i - 1].tqh.vf == ((short) (-1))))
						{
							oy = this.usu(pUAxis.ufc.ufn[i - 1].uaz, GlobalContext);
							
							__GlobalContext.Visufplot.uay(tzr, this.gxj.toz[vf].tqd[i - 1].tqg, this.gxj.toz[vf].tqd[i - 1].tqh, this.gxj.toz[vf].tqd[i - 1].ane, this.gxj.toz[vf].tqd[i - 1].vi, oy, tzs, GlobalContext);
							// Text is painted only for items whose tqc entry has toh above 0. It
							// uses a context from ttw sized to the item's measured text.
							if(this.gxj.toz[vf].tqc[i - 1].toh > 0)
							{
								sTextSize = pUAxis.ull[i - 1].ulj.udq(GlobalContext);
								
								hdc = this.ttf.ttw(sTextSize, GlobalContext);
								
								pUAxis.ull[i - 1].ulj.Paint(hdc, tzs, GlobalContext);
							}
						}
					}
				}
				i++;
			}
		}
		
		/// <summary>
		/// Always returns false.
		/// </summary>
		public virtual bool urk(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool urk = false;
			
			bool fc = false;
			urk = fc;
			return urk;
		}
		
		/// <summary>
		/// Puts the low byte of uvy into the top byte of a 32-bit word.
		/// </summary>
		public virtual long urm(short uvy, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long urm = 0L;
			
			long dout = 0L;
			
			dout = __Generated.__Predefined.__ConversionFunctions.BYTE_TO_DWORD(uvy) & 4294967295;
			
			// Rotating left by 24 within 32 bits moves bits 0–7 to bits 24–31, and the mask
			// 4278190080 (0xFF000000) clears the rest. For example, uvy = 0x7F gives 0x7F000000.
			dout = __Generated.__Predefined.__Rotate.rol(dout, 24, 32) & 4278190080 & 4294967295;
			urm = dout & 4294967295;
			return urm;
		}
		
		/// <summary>
		/// Turns the stored pixel positions into values: first one X/Y pair for each curve through
		/// utl, then one for each axis through uls. A coordinate left at -10000 yields 0.
		/// </summary>
		public virtual void urp(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext) GlobalContext;
			
			short i = 0;
			float fVal = 0f;
			short sPixelX = 0;
			short sPixelY = 0;
			__Generated.visuelemxychart.Uma pCurve = null;
			__Generated.visuelemxychart.Ufd pUAxis = null;
			__Generated.visuelemxychart.Ulz pCurvePlot = null;
			__Generated.visuelemxychart.Ufb pUAxisPlot = null;
			_3S.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable oiA = null;
			
			i = ((short) (0));
			while((!(i > this.tuj - 1)))
			{
				sPixelX = ((short) (-10000));
				sPixelY = ((short) (-10000));
				pCurve = (__Generated.visuelemxychart.Uma) this.tra.GetPntCurve(i, GlobalContext);
				if((!((object) pCurve == __GlobalContext.Visuelembase.E.yd)))
				{
					// For curves, twy 1 uses only ubi for X, twy 2 uses ubi and ubk, and any other
					// value leaves both unused.
					if(this.tyu.twy == ((uint) (1)))
					{
						sPixelX = this.ubi;
					}
					else if( this.tyu.twy == ((uint) (2)))
					{
						sPixelX = this.ubi;
						sPixelY = this.ubk;
					}
					fVal = 0f;
					if(!(sPixelX == ((short) (-10000))))
					{
						fVal = (float) this.utl(i, sPixelX, GlobalContext);
					}
					// The X value is also written to variable 0 of the curve's working data unh
					// when that variable exists.
					pCurve.ufo = ((float) (fVal));
					{
						pCurvePlot = (__Generated.visuelemxychart.Ulz) this.tra.GetPntWorkingDataCurve(i, GlobalContext);
						if((!((object) pCurvePlot == __GlobalContext.Visuelembase.E.yd)))
						{
							oiA = pCurvePlot.unh.GetVariableItf(((short) (0)), GlobalContext);
							if((!((object) oiA == __GlobalContext.Visuelembase.E.yd)))
							{
								oiA.SetValueREAL(fVal, GlobalContext);
							}
						}
					}
					fVal = 0f;
					if(!(sPixelY == ((short) (-10000))))
					{
						fVal = (float) this.utl(i, sPixelY, GlobalContext);
					}
					pCurve.ufp = ((float) (fVal));
				}
				i++;
			}
			i = ((short) (0));
			// Axes run from 0 through tuh inclusive. Axis tui takes ubi/ubk. Every other axis
			// takes ubj/ubl, but only when txd is 1 or 2.
			while((!(i > this.tuh)))
			{
				sPixelX = ((short) (-10000));
				sPixelY = ((short) (-10000));
				pUAxis = (__Generated.visuelemxychart.Ufd) this.tra.GetPntAxis(i, GlobalContext);
				pUAxisPlot = (__Generated.visuelemxychart.Ufb) this.tra.GetPntWorkingDataAxis(i, GlobalContext);
				if((!((object) pUAxis == __GlobalContext.Visuelembase.E.yd) & !((object) pUAxisPlot == __GlobalContext.Visuelembase.E.yd)))
				{
					// Here any nonzero twy other than 1 sets both coordinates, unlike the curve
					// loop, which needs exactly 2.
					if(!(this.tyu.twy == ((uint) (0))))
					{
						if(i == this.tui)
						{
							if(this.tyu.twy == ((uint) (1)))
							{
								sPixelX = this.ubi;
							}
							else
							{
								sPixelX = this.ubi;
								sPixelY = this.ubk;
							}
						}
						else
						{
							if(this.tyu.txd == ((uint) (1)) | this.tyu.txd == ((uint) (2)))
							{
								if(this.tyu.twy == ((uint) (1)))
								{
									sPixelX = this.ubj;
								}
								else
								{
									sPixelX = this.ubj;
									sPixelY = this.ubl;
								}
							}
						}
					}
					fVal = 0f;
					if(!(sPixelX == ((short) (-10000))))
					{
						fVal = (float) this.uls(i, sPixelX, GlobalContext);
					}
					// The same value goes to both the axis and its working copy, so the change
					// check in urq sees no difference afterwards.
					pUAxis.ufo = ((float) (fVal));
					pUAxisPlot.ufo = ((float) (fVal));
					// Only axis tui publishes its X value through tys.
					if(i == this.tui)
					{
						{
							if((!((object) this.tys == __GlobalContext.Visuelembase.E.yd)))
							{
								this.tys.SetValueREAL((float) fVal, GlobalContext);
							}
						}
					}
					fVal = 0f;
					if(!(sPixelY == ((short) (-10000))))
					{
						fVal = (float) this.uls(i, sPixelY, GlobalContext);
					}
					pUAxis.ufp = ((float) (fVal));
					pUAxisPlot.ufp = ((float) (fVal));
				}
				i++;
			}
		}
		
		/// <summary>
		/// Keeps the pixel positions consistent. It first initializes unset ones and applies
		/// pending offsets, then follows changed axis values, then clamps everything to gxj.tou.
		/// Steps are skipped when twy is 0.
		/// </summary>
		public virtual void urq(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext) GlobalContext;
			
			short i = 0;
			__Generated.visuelemxychart.Ufd pUAxis = null;
			__Generated.visufplot.Ucl siObj = null;
			__Generated.visuelemxychart.Ufb pUAxisPlot = null;
			
			if(!(this.tyu.twy == ((uint) (0))))
			{
				// -1000 marks a position not yet set; it is placed at the middle. For example,
				// vn.vf = 100 with ttz = 400 gives 300, and ubm keeps that starting value.
				if(this.ubi == ((short) (-1000)))
				{
					this.ubi = ((short) ((this.gxj.tou.vn.vf + __GlobalContext.Visufplot.ttz(this.gxj.tou, GlobalContext) / 2)));
					this.ubm = this.ubi;
				}
				if(this.ubj == ((short) (-1000)))
				{
					this.ubj = ((short) ((this.gxj.tou.vo.vg - __GlobalContext.Visufplot.tua(this.gxj.tou, GlobalContext) / 2)));
					this.ubn = this.ubj;
				}
				if(this.ubk == ((short) (-1000)))
				{
					this.ubk = ((short) ((this.gxj.tou.vn.vf + __GlobalContext.Visufplot.ttz(this.gxj.tou, GlobalContext) / 2)));
					this.ubo = this.ubk;
				}
				if(this.ubl == ((short) (-1000)))
				{
					this.ubl = ((short) ((this.gxj.tou.vo.vg - __GlobalContext.Visufplot.tua(this.gxj.tou, GlobalContext) / 2)));
					this.ubp = this.ubl;
				}
			}
			// Offsets tyk/tyl go to the ubi/ubj pair when txi is 0 or twy is 1, otherwise to
			// ubk/ubl. tyl is subtracted. Both offsets are zeroed after ulq so that the next call
			// does not add them again.
			if((!((object) this.ial == __GlobalContext.Visuelembase.E.yd)))
			{
				if(!(this.ial.tyl == ((short) (0))) | !(this.ial.tyk == ((short) (0))))
				{
					if(!(this.tyu.twy == ((uint) (0))))
					{
						if(this.tyu.txi == ((uint) (0)) | this.tyu.twy == ((uint) (1)))
						{
							this.ubi = ((short) (this.ubi + this.ial.tyk));
							this.ubj = ((short) (this.ubj - this.ial.tyl));
						}
						else
						{
							this.ubk = ((short) (this.ubk + this.ial.tyk));
							this.ubl = ((short) (this.ubl - this.ial.tyl));
						}
						this.ulq(true, false, GlobalContext);
						this.ial.tyl = ((short) (0));
						this.ial.tyk = ((short) (0));
					}
				}
			}
			// Walks axes from tuh down to 0. When an axis value differs from its working copy, the
			// copy is updated and the positions are recomputed through ucn. Axis tuh moves
			// ubi/ubk; for a lower axis, ubj/ubl move only when txd is 1 or 2, and the loop then
			// stops.
			i = this.tuh;
			while((!(i < ((short) (0)))))
			{
				pUAxis = (__Generated.visuelemxychart.Ufd) this.tra.GetPntAxis(i, GlobalContext);
				pUAxisPlot = (__Generated.visuelemxychart.Ufb) this.tra.GetPntWorkingDataAxis(i, GlobalContext);
				if((!((object) pUAxis == __GlobalContext.Visuelembase.E.yd) & !((object) pUAxisPlot == __GlobalContext.Visuelembase.E.yd)))
				{
					if(!(pUAxisPlot.ufo == pUAxis.ufo) | !(pUAxisPlot.ufp == pUAxis.ufp))
					{
						pUAxisPlot.ufo = ((float) (pUAxis.ufo));
						pUAxisPlot.ufp = ((float) (pUAxis.ufp));
						{
							siObj = pUAxisPlot.uez;
							if((!((object) siObj == __GlobalContext.Visuelembase.E.yd)))
							{
								if(i == this.tuh)
								{
									this.ubi = siObj.ucn((float) (pUAxisPlot.ufo), GlobalContext);
									this.ubk = siObj.ucn((float) (pUAxisPlot.ufp), GlobalContext);
									this.ulq(true, false, GlobalContext);
								}
								else if( this.tyu.txd == ((uint) (1)) | this.tyu.txd == ((uint) (2)))
								{
									this.ubj = siObj.ucn((float) (pUAxisPlot.ufo), GlobalContext);
									this.ubl = siObj.ucn((float) (pUAxisPlot.ufp), GlobalContext);
									this.ulq(true, false, GlobalContext);
									// break leaves i on the current axis, so the next loop copies
									// values for it and every lower axis without moving any
									// position. Without a break, i ends at -1 and the next loop
									// does nothing.
									break;
								}
							}
						}
					}
				}
				i = ((short) (i - 1));
			}
			while((!(i < ((short) (0)))))
			{
				pUAxis = (__Generated.visuelemxychart.Ufd) this.tra.GetPntAxis(i, GlobalContext);
				pUAxisPlot = (__Generated.visuelemxychart.Ufb) this.tra.GetPntWorkingDataAxis(i, GlobalContext);
				if((!((object) pUAxis == __GlobalContext.Visuelembase.E.yd) & !((object) pUAxisPlot == __GlobalContext.Visuelembase.E.yd)))
				{
					pUAxisPlot.ufo = ((float) (pUAxis.ufo));
					pUAxisPlot.ufp = ((float) (pUAxis.ufp));
				}
				i = ((short) (i - 1));
			}
			// ubi is kept within [vn.vf, vo.vf - 1]; ubj, ubk and ubl are kept within the
			// inclusive bounds of their axis.
			if(!(this.tyu.twy == ((uint) (0))))
			{
				if((!(this.ubi > this.gxj.tou.vn.vf)))
				{
					this.ubi = this.gxj.tou.vn.vf;
				}
				if((!(this.ubi < this.gxj.tou.vo.vf)))
				{
					this.ubi = ((short) (this.gxj.tou.vo.vf - 1));
				}
				if(this.ubj < this.gxj.tou.vn.vg)
				{
					this.ubj = this.gxj.tou.vn.vg;
				}
				if(this.ubj > this.gxj.tou.vo.vg)
				{
					this.ubj = this.gxj.tou.vo.vg;
				}
				if(this.ubk < this.gxj.tou.vn.vf)
				{
					this.ubk = this.gxj.tou.vn.vf;
				}
				if(this.ubk > this.gxj.tou.vo.vf)
				{
					this.ubk = this.gxj.tou.vo.vf;
				}
				if(this.ubl < this.gxj.tou.vn.vg)
				{
					this.ubl = this.gxj.tou.vn.vg;
				}
				if(this.ubl > this.gxj.tou.vo.vg)
				{
					this.ubl = this.gxj.tou.vo.vg;
				}
			}
		}
		
		/// <summary>
		/// Returns point uvt of curve tqv as a deep copy. When an index is out of range or any
		/// needed data is E.yd, it returns a default Tqq with tqr = 0 and azb = null.
		/// </summary>
		public virtual __Generated.visuelemxychart.Tqq urr(short tqv, short uvt, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GlobalContext = (__GlobalContext) GlobalContext;
			
			var urr = new __Generated.visuelemxychart.Tqq(GlobalContext);
			var pCP = new __Generated.visuelemxychart.Tqq(GlobalContext);
			__Generated.visuelemxychart.Ulz pCPW = null;
			
			pCP.tqr = ((short) (0));
			pCP.azb = null;
			if(tqv >= ((short) (0)) & tqv <= this.tuj)
			{
				pCPW = (__Generated.visuelemxychart.Ulz) this.tra.GetPntWorkingDataCurve(tqv, GlobalContext);
				if((!((object) pCPW == __GlobalContext.Visuelembase.E.yd)))
				{
					// The point index must lie in 0..unj - 1 of the curve's working data.
					if(uvt >= ((short) (0)) & uvt < pCPW.unj)
					{
						if(!((object) this.gxj == __GlobalContext.Visuelembase.E.yd) & !(this.gxj.tpa == __GlobalContext.Visuelembase.E.yd) & !(this.gxj.tpa[tqv].tqn == __GlobalContext.Visuelembase.E.yd))
						{
							pCP = (__Generated.visuelemxychart.Tqq) this.gxj.tpa[tqv].tqn[uvt].__getDeepCopy(GlobalContext);
						}
					}
				}
			}
			// The result is always a fresh deep copy, so changes made by the caller never reach
			// gxj.tpa.
			urr = (__Generated.visuelemxychart.Tqq) pCP.__getDeepCopy(GlobalContext);
			return urr;
		}
	}
}
