/*
 * Turns a series of plot points into screen polylines for a drawing context, with optional
 * limit-band colouring. Poo.Draw and Pqp.Draw both deep-copy the plot description, call ppe and
 * pnq, read the point count, configure the pen, reset the inherited buffer counter por, add
 * vertices through ppc and finish with ppa. Neither draws anything when the transform is not an
 * IVisuStructCSTransform2D2 or when there are no points. Poo.Draw also sorts each value into band
 * 0, 1 or 2 via pom and splits the line where it crosses the pko or pkl limit, using pps to
 * interpolate the crossing. Pph holds the band numbers, and Ppn treats positive infinity as the
 * null value that Poo.Draw skips.
 */
using System;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.VisuInterfaceExtensions;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visufplot
{
	
	/// <summary>
	/// Draws a polyline whose style follows the band each value falls in. Before every ppc call it
	/// sets the pen colour (pmu), the inherited pkw and pkv colour fields and the screen y in pou.
	/// </summary>
	public class Poo : Pop, Pld
	{
		/// <summary>
		/// The constructor calls arm, which only runs __init, so a new instance and a re-armed one
		/// are set up the same way.
		/// </summary>
		public Poo(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext _picGlobals = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		
		
		public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext _picGlobals = (__GlobalContext)GlobalContext;
		}
		
		
		/// <summary>
		/// Builds a fresh instance and then copies this one's fields into it with __MOVE.
		/// </summary>
		public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _picGlobals = (__GlobalContext)GlobalContext;
			Poo tmpCopy = new Poo(GlobalContext);
			tmpCopy.__MOVE(this, GlobalContext);
			return tmpCopy;
		}
		
		
		/// <summary>
		/// Copies pmp and pkw as deep copies and poq element by element through __ArrayCopy. Every
		/// other field is assigned directly from the source, which must be a Poo or the cast
		/// throws.
		/// </summary>
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Poo _picSourceInst = ((Poo)(obj));
			this.pll = _picSourceInst.pll;
			this.pmp = ((Pmq)(_picSourceInst.pmp.__getDeepCopy(GlobalContext)));
			this.pmu = _picSourceInst.pmu;
			this.pnn = _picSourceInst.pnn;
			this.pno = _picSourceInst.pno;
			this.pnp = _picSourceInst.pnp;
			__ArrayCopy.__MOVE(_picSourceInst.poq, this.poq, GlobalContext);
			this.por = _picSourceInst.por;
			this.aml = _picSourceInst.aml;
			this.pkp = _picSourceInst.pkp;
			this.pks = _picSourceInst.pks;
			this.pkv = _picSourceInst.pkv;
			this.pos = _picSourceInst.pos;
			this.pot = _picSourceInst.pot;
			this.pou = ((float)(_picSourceInst.pou));
			this.pkw = ((Pkx)(_picSourceInst.pkw.__getDeepCopy(GlobalContext)));
			this.pov = _picSourceInst.pov;
		}
		
		#region METHODS
		
		/// <summary>
		/// Re-runs __init and always returns false, the default bool.
		/// </summary>
		public override bool arm(bool dfq, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool __arm = default(bool);
			return __arm;
		}
		#endregion
		
		
		#region METHODS
		
		/// <summary>
		/// Finds the point on the line through pqi and pqj whose y (pig) equals cdl, used for a
		/// limit crossing. The factor is (cdl − pqi.pig) / delta.pig, scaled into delta by pqm and
		/// added to pqi by pql. Example: pqi.pig = 10, delta.pig = 20, cdl = 15 gives factor 0.25.
		/// Both inputs are copied first, so the caller's previous, point and crossing objects are
		/// never passed to the helpers.
		/// </summary>
		public virtual Pnu pps(Pnu pqi, Pnu pqj, float cdl, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _picGlobals = (__GlobalContext)GlobalContext;
			(pqi) = ((Pnu)(pqi.__getDeepCopy(GlobalContext)));
			(pqj) = ((Pnu)(pqj.__getDeepCopy(GlobalContext)));
			Pnu result = new Pnu(GlobalContext);
			Pnu delta = new Pnu(GlobalContext);
			float factor = 0;
			(delta) = ((Pnu)(_picGlobals.Visufplot.pqk(pqj, pqi, GlobalContext)));
			// If the two points share the same y, the factor stays 0 and the division by zero is
			// avoided; the result then comes from pqi with a zero-scaled delta.
			if (((delta.pig) != (0f)))
			{
				(factor) = ((float)((cdl - (pqi.pig)) / (delta.pig)));
			}
			(result) = ((Pnu)(_picGlobals.Visufplot.pql(pqi, _picGlobals.Visufplot.pqm(((float)(factor)), delta, GlobalContext), GlobalContext)));
			return result;
		}
		#endregion
		
		#region ACTIONS
		
		public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		#endregion
		
		
		/// <summary>
		/// Draws the band-coloured series. When the band changes between two kept points, it
		/// interpolates the pkl and/or pko crossings and ends the current run with ppa. It then
		/// draws any middle stretch in band-1 style and starts a new run at the last crossing, in
		/// the new band's colour.
		/// </summary>
		public virtual void Draw(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D ple, Pjv plf, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pjm, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _picGlobals = (__GlobalContext)GlobalContext;
			(plf) = ((Pjv)(plf.__getDeepCopy(GlobalContext)));
			VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2 transform;
			Pnu point = new Pnu(GlobalContext);
			Pnu lowerCrossing = new Pnu(GlobalContext);
			Pnu upperCrossing = new Pnu(GlobalContext);
			Pnu previous = new Pnu(GlobalContext);
			Pie screenPoint = new Pie(GlobalContext);
			Pie previousScreen = new Pie(GlobalContext);
			Pie upperScreen = new Pie(GlobalContext);
			Pie lowerScreen = new Pie(GlobalContext);
			Pie segmentStart = new Pie(GlobalContext);
			Pie lowerLimitScreen = new Pie(GlobalContext);
			Pie upperLimitScreen = new Pie(GlobalContext);
			Pie middleScreen = new Pie(GlobalContext);
			short range = 0;
			short previousRange = 0;
			int count = 0;
			int index = 0;
			int start = 0;
			VisuInterfaceExtensions.FPlot.IPlotData plotData = null;
			// ppe runs before plf.pjw is read, so the data source is taken only after ppe has seen
			// plf and the transform.
			this.ppe(plf, ple, GlobalContext);
			(plotData) = ((VisuInterfaceExtensions.FPlot.IPlotData)(plf.pjw));
			// Only the IVisuStructCSTransform2D2 form offers ApplyToPoint2. Any other transform
			// makes Draw return without drawing.
			if ((((transform = (ple as VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)) != null)))
			{
				// pnq is given the data source before GetCount and pns are used.
				this.pnq(plf.pjw, GlobalContext);
				(count) = ((int)(plf.pjw.GetCount(GlobalContext)));
				(point.pnv) = ((long)(0));
				(point.pig) = ((float)(plf.pko.irn));
				(lowerLimitScreen) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(point)), GlobalContext)));
				(point.pig) = ((float)(plf.pkl.irn));
				(upperLimitScreen) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(point)), GlobalContext)));
				// The midpoint of the two limits is only computed when both pko.pkn and pkl.pkn
				// are set. Example: limits 20 and 80 give (80 − 20) / 2 + 20 = 50, which is then
				// mapped to screen space.
				if ((((plf.pko.pkn)) & ((plf.pkl.pkn))))
				{
					(point.pig) = ((float)(((plf.pkl.irn) - (plf.pko.irn)) / 2f));
					(point.pig) = ((float)((point.pig) + (plf.pko.irn)));
					(middleScreen) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(point)), GlobalContext)));
				}
				// With zero points the pen is never configured and ppa is never called.
				if ((!((0 == (count)))))
				{
					// Applies the pen configuration once; the per-band colours set below override
					// only its colour.
					this.pmu.ApplyConfig(((VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)(plf.pjx)), GlobalContext);
					(start) = ((int)(0));
					(previous) = ((Pnu)(this.pns(start, GlobalContext)));
					// Skips leading points whose value is the positive-infinity null marker. The
					// non-short-circuit & still calls pns, so the index is clamped to count − 1.
					// Example: count 5 with points 0 and 1 null stops at start 2, then start
					// becomes 3 and previous is point 2. If all points are null, start ends at
					// count + 1 and the main loop never runs.
					for (; ((_picGlobals.Visufplot.Pls.ppo.ppk(((float)(previous.pig)), GlobalContext)) & ((start) < (count)));(previous) = ((Pnu)(this.pns(System.Math.Min(start, (count) - (1)), GlobalContext))))
					{
						(start) = ((int)((start) + (1)));
					}
					(start) = ((int)((start) + (1)));
					(previousScreen) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(previous)), GlobalContext)));
					(previousRange) = ((short)(_picGlobals.Visufplot.pom(((float)(previous.pig)), plf, GlobalContext)));
					// The first kept point's band picks the starting colour.
					this.pmu.SetColor(_picGlobals.Visufplot.poi(((short)(previousRange)), plf, GlobalContext), GlobalContext);
					// Band 1 takes its colours straight from plf. Other bands take the poi colour,
					// and pkv keeps the pen's lower 24 bits with the top byte of plf.pkv (masks
					// 0x00FFFFFF and 0xFF000000). The & 4294967295L keeps each value within 32
					// bits.
					if (((previousRange) == (1)))
					{
						(this.pkw).asp.agp = ((plf.pkw.asp.agp) & 4294967295L);
						(this.pkw).asp.qv = ((plf.pkw.asp.agp) & 4294967295L);
						(this.pkv) = ((plf.pkv) & 4294967295L);
					}
					else
					{
						(this.pkw).asp.agp = ((_picGlobals.Visufplot.poi(((short)(previousRange)), plf, GlobalContext)) & 4294967295L);
						(this.pkw).asp.qv = ((_picGlobals.Visufplot.poi(((short)(previousRange)), plf, GlobalContext)) & 4294967295L);
						(this.pkv) = ((this.pmu.GetColor(GlobalContext)) & 4294967295L);
						(this.pkv) = (((((this.pkv) & 16777215L) | ((plf.pkv) & 4278190080L))) & 4294967295L);
					}
					// Resets the inherited vertex counter so this run starts empty; Pqp.Draw reads
					// poq[por − 1] as the last stored vertex.
					this.por = 0;
					// The first kept point opens the polyline.
					this.ppc(piv, previousScreen, ((float)(previous.pig)), GlobalContext);
					// pou gets the screen y of the limit midpoint when both limits are enabled,
					// otherwise the pkl limit's y if pkl is enabled, otherwise the pko limit's y.
					// The same choice is repeated wherever the colour changes.
					if ((((plf.pko.pkn)) & ((plf.pkl.pkn))))
					{
						this.pou = ((float)(middleScreen.pig));
					}
					else
					{
						if ((plf.pkl.pkn))
						{
							this.pou = ((float)(upperLimitScreen.pig));
						}
						else
						{
							this.pou = ((float)(lowerLimitScreen.pig));
						}
					}
					(index) = ((int)(start));
					// Visits every point after the first kept one, up to count − 1.
					while (!((index) > ((count) - (1))))
					{
						(point) = ((Pnu)(this.pns(index, GlobalContext)));
						(screenPoint) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(point)), GlobalContext)));
						// A point closer on screen than Poe.pof to the last accepted point is
						// dropped, unless it is the final point. previousScreen is not advanced
						// for a dropped point, so the distance adds up until a point passes.
						if ((((_picGlobals.Visufplot.pob(_picGlobals.Visufplot.pmv(screenPoint, previousScreen, GlobalContext), GlobalContext)) < (_picGlobals.Visufplot.Poe.pof)) & ((((index) + (1)) < (count)))))
						{
						}
						else
						{
							// A null value takes the previous band, so it never starts a crossing.
							if (_picGlobals.Visufplot.Pls.ppo.ppk(((float)(point.pig)), GlobalContext))
							{
								(range) = ((short)(previousRange));
							}
							else
							{
								(range) = ((short)(_picGlobals.Visufplot.pom(((float)(point.pig)), plf, GlobalContext)));
							}
							// Staying in the same band just extends the current run.
							if (((previousRange) == (range)))
							{
								this.ppc(piv, screenPoint, ((float)(point.pig)), GlobalContext);
							}
							else
							{
								(segmentStart.pif) = ((float)(0));
								(segmentStart.pig) = ((float)(0));
								// From band 0, the line first meets the pkl limit. The run is
								// closed at that crossing, and segmentStart starts there unless a
								// second crossing moves it.
								if (((previousRange) == (0)))
								{
									(upperCrossing) = ((Pnu)(this.pps(previous, point, ((float)(plf.pkl.irn)), GlobalContext)));
									(upperScreen) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(upperCrossing)), GlobalContext)));
									this.ppc(piv, upperScreen, ((float)(point.pig)), GlobalContext);
									this.ppa(piv, GlobalContext);
									(segmentStart) = ((Pie)(upperScreen.__getDeepCopy(GlobalContext)));
									// A jump from band 0 to band 2 also crosses the pko limit.
									// That second crossing is interpolated between the first
									// crossing and the current point, so both lie on the same
									// line.
									if (((range) == (2)))
									{
										(lowerCrossing) = ((Pnu)(this.pps(upperCrossing, point, ((float)(plf.pko.irn)), GlobalContext)));
										(lowerScreen) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(lowerCrossing)), GlobalContext)));
										// The stretch between the two limits gets band-1 styling
										// from plf, is drawn as its own two-vertex run, and is
										// closed before the new band's colour is set.
										this.pmu.SetColor(_picGlobals.Visufplot.poi(((short)(1)), plf, GlobalContext), GlobalContext);
										(this.pkw).asp.agp = ((plf.pkw.asp.agp) & 4294967295L);
										(this.pkw).asp.qv = ((plf.pkw.asp.agp) & 4294967295L);
										(this.pkv) = ((plf.pkv) & 4294967295L);
										if ((((plf.pko.pkn)) & ((plf.pkl.pkn))))
										{
											this.pou = ((float)(middleScreen.pig));
										}
										else
										{
											if ((plf.pkl.pkn))
											{
												this.pou = ((float)(upperLimitScreen.pig));
											}
											else
											{
												this.pou = ((float)(lowerLimitScreen.pig));
											}
										}
										// The crossing vertices are passed with the current
										// point's value rather than with the crossing's own value.
										this.ppc(piv, upperScreen, ((float)(point.pig)), GlobalContext);
										this.ppc(piv, lowerScreen, ((float)(point.pig)), GlobalContext);
										this.ppa(piv, GlobalContext);
										(segmentStart) = ((Pie)(lowerScreen.__getDeepCopy(GlobalContext)));
									}
								}
								else
								{
									// Band 1 touches both limits. Moving to band 0 crosses pkl and
									// moving to band 2 crosses pko, with one crossing each.
									if (((previousRange) == (1)))
									{
										if (((range) == (0)))
										{
											(upperCrossing) = ((Pnu)(this.pps(previous, point, ((float)(plf.pkl.irn)), GlobalContext)));
											(upperScreen) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(upperCrossing)), GlobalContext)));
											this.ppc(piv, upperScreen, ((float)(point.pig)), GlobalContext);
											this.ppa(piv, GlobalContext);
											(segmentStart) = ((Pie)(upperScreen.__getDeepCopy(GlobalContext)));
										}
										else
										{
											if (((range) == (2)))
											{
												(lowerCrossing) = ((Pnu)(this.pps(previous, point, ((float)(plf.pko.irn)), GlobalContext)));
												(lowerScreen) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(lowerCrossing)), GlobalContext)));
												this.ppc(piv, lowerScreen, ((float)(point.pig)), GlobalContext);
												this.ppa(piv, GlobalContext);
												(segmentStart) = ((Pie)(lowerScreen.__getDeepCopy(GlobalContext)));
											}
										}
									}
									else
									{
										// From band 2, the line first meets pko. If it continues
										// into band 0, pkl is interpolated from that crossing, and
										// the middle stretch is drawn like the 0-to-2 case.
										if (((previousRange) == (2)))
										{
											(lowerCrossing) = ((Pnu)(this.pps(previous, point, ((float)(plf.pko.irn)), GlobalContext)));
											(lowerScreen) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(lowerCrossing)), GlobalContext)));
											this.ppc(piv, lowerScreen, ((float)(point.pig)), GlobalContext);
											this.ppa(piv, GlobalContext);
											(segmentStart) = ((Pie)(lowerScreen.__getDeepCopy(GlobalContext)));
											if (((range) == (0)))
											{
												(upperCrossing) = ((Pnu)(this.pps(lowerCrossing, point, ((float)(plf.pkl.irn)), GlobalContext)));
												(upperScreen) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(upperCrossing)), GlobalContext)));
												this.pmu.SetColor(_picGlobals.Visufplot.poi(((short)(1)), plf, GlobalContext), GlobalContext);
												(this.pkw).asp.agp = ((plf.pkw.asp.agp) & 4294967295L);
												(this.pkw).asp.qv = ((plf.pkw.asp.agp) & 4294967295L);
												(this.pkv) = ((plf.pkv) & 4294967295L);
												if ((((plf.pko.pkn)) & ((plf.pkl.pkn))))
												{
													this.pou = ((float)(middleScreen.pig));
												}
												else
												{
													if ((plf.pkl.pkn))
													{
														this.pou = ((float)(upperLimitScreen.pig));
													}
													else
													{
														this.pou = ((float)(lowerLimitScreen.pig));
													}
												}
												this.ppc(piv, upperScreen, ((float)(point.pig)), GlobalContext);
												this.ppc(piv, lowerScreen, ((float)(point.pig)), GlobalContext);
												this.ppa(piv, GlobalContext);
												(segmentStart) = ((Pie)(upperScreen.__getDeepCopy(GlobalContext)));
											}
										}
									}
								}
								// After any transition, the pen and pkw/pkv switch to the new
								// band, using the same rule as the first point.
								this.pmu.SetColor(_picGlobals.Visufplot.poi(((short)(range)), plf, GlobalContext), GlobalContext);
								if (((range) == (1)))
								{
									(this.pkw).asp.agp = ((plf.pkw.asp.agp) & 4294967295L);
									(this.pkw).asp.qv = ((plf.pkw.asp.agp) & 4294967295L);
									(this.pkv) = ((plf.pkv) & 4294967295L);
								}
								else
								{
									(this.pkw).asp.agp = ((_picGlobals.Visufplot.poi(((short)(range)), plf, GlobalContext)) & 4294967295L);
									(this.pkw).asp.qv = ((_picGlobals.Visufplot.poi(((short)(range)), plf, GlobalContext)) & 4294967295L);
									(this.pkv) = ((this.pmu.GetColor(GlobalContext)) & 4294967295L);
									(this.pkv) = (((((this.pkv) & 16777215L) | ((plf.pkv) & 4278190080L))) & 4294967295L);
								}
								if ((((plf.pko.pkn)) & ((plf.pkl.pkn))))
								{
									this.pou = ((float)(middleScreen.pig));
								}
								else
								{
									if ((plf.pkl.pkn))
									{
										this.pou = ((float)(upperLimitScreen.pig));
									}
									else
									{
										this.pou = ((float)(lowerLimitScreen.pig));
									}
								}
								// Each new run starts at the last crossing and goes to the current
								// point. If no branch above assigned segmentStart, it stays at (0,
								// 0).
								this.ppc(piv, segmentStart, ((float)(point.pig)), GlobalContext);
								this.ppc(piv, screenPoint, ((float)(point.pig)), GlobalContext);
							}
							(previous) = ((Pnu)(point.__getDeepCopy(GlobalContext)));
							(previousScreen) = ((Pie)(screenPoint.__getDeepCopy(GlobalContext)));
							(previousRange) = ((short)(range));
						}
						(index) = ((int)((index) + (1)));
					}
					// Closes the final run after the last point.
					this.ppa(piv, GlobalContext);
				}
			}
		}
	}
	
	/// <summary>
	/// Holds the band numbers 0, 1 and 2; these are the same values Poo.Draw compares pom results
	/// against.
	/// </summary>
	public class Pph
	{
		public Pph()
		{
		}
		
		#region CONSTANTS
		public const short gt = 0;
		public const short Ppi = 1;
		public const short ica = 2;
		#endregion
	}
	
	/// <summary>
	/// Marks missing values with positive infinity. GetNullValue produces that marker and ppk tests
	/// for it.
	/// </summary>
	public class Ppn
	{
		public Ppn(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _picGlobals = (__GlobalContext)GlobalContext;
			// As in Poo, construction goes through arm, which here only runs the empty __init.
			arm(false, false, GlobalContext);
		}
		
		
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _picGlobals = (__GlobalContext)GlobalContext;
		}
		
		
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _picGlobals = (__GlobalContext)GlobalContext;
			Ppn tmpCopy = new Ppn(GlobalContext);
			tmpCopy.__MOVE(this, GlobalContext);
			return tmpCopy;
		}
		
		
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Ppn _picSourceInst = ((Ppn)(obj));
		}
		
		#region METHODS
		
		/// <summary>
		/// Always returns false after __init.
		/// </summary>
		public virtual bool arm(bool dfq, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool __arm = default(bool);
			return __arm;
		}
		
		/// <summary>
		/// True only for positive infinity. NaN, negative infinity and finite values all return
		/// false.
		/// </summary>
		public virtual bool ppk(float dx, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool __ppk = default(bool);
			(__ppk) = ((bool)(((float.IsPositiveInfinity(dx)))));
			return __ppk;
		}
		
		/// <summary>
		/// 0 + infinity is still positive infinity, so this returns exactly the value ppk reports
		/// as null.
		/// </summary>
		public virtual float GetNullValue(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			float GetNullValue = default(float);
			(GetNullValue) = ((float)(0 + (float.PositiveInfinity)));
			return GetNullValue;
		}
		#endregion
		
		#region ACTIONS
		
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		#endregion
	}
	
	/// <summary>
	/// Draws the series as one polyline in the configured pen colour. It has no band handling and
	/// no leading skip of null values.
	/// </summary>
	public class Pqp : Pop, Pld
	{
		public Pqp(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext _picGlobals = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		
		
		public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext _picGlobals = (__GlobalContext)GlobalContext;
		}
		
		
		public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _picGlobals = (__GlobalContext)GlobalContext;
			Pqp tmpCopy = new Pqp(GlobalContext);
			tmpCopy.__MOVE(this, GlobalContext);
			return tmpCopy;
		}
		
		
		/// <summary>
		/// Field copy identical to Poo.__MOVE: pmp and pkw are deep-copied, poq is copied through
		/// __ArrayCopy and the rest are assigned directly.
		/// </summary>
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Pqp _picSourceInst = ((Pqp)(obj));
			this.pll = _picSourceInst.pll;
			this.pmp = ((Pmq)(_picSourceInst.pmp.__getDeepCopy(GlobalContext)));
			this.pmu = _picSourceInst.pmu;
			this.pnn = _picSourceInst.pnn;
			this.pno = _picSourceInst.pno;
			this.pnp = _picSourceInst.pnp;
			__ArrayCopy.__MOVE(_picSourceInst.poq, this.poq, GlobalContext);
			this.por = _picSourceInst.por;
			this.aml = _picSourceInst.aml;
			this.pkp = _picSourceInst.pkp;
			this.pks = _picSourceInst.pks;
			this.pkv = _picSourceInst.pkv;
			this.pos = _picSourceInst.pos;
			this.pot = _picSourceInst.pot;
			this.pou = ((float)(_picSourceInst.pou));
			this.pkw = ((Pkx)(_picSourceInst.pkw.__getDeepCopy(GlobalContext)));
			this.pov = _picSourceInst.pov;
		}
		
		#region METHODS
		
		public override bool arm(bool dfq, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool __arm = default(bool);
			return __arm;
		}
		#endregion
		
		#region ACTIONS
		
		public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		#endregion
		
		
		/// <summary>
		/// Adds the first point as a vertex. Each later point is added only if it has moved at
		/// least Poe.pof on screen (or is the last point) and differs from the last stored vertex
		/// by at least one unit in x or y.
		/// </summary>
		public virtual void Draw(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D ple, Pjv plf, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis pjm, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext _picGlobals = (__GlobalContext)GlobalContext;
			(plf) = ((Pjv)(plf.__getDeepCopy(GlobalContext)));
			VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2 transform;
			int count = 0;
			long penColor = 0;
			Pie previousScreen = new Pie(GlobalContext);
			int index = 0;
			VisuInterfaceExtensions.FPlot.IPlotData plotData = null;
			Pie screenPoint = new Pie(GlobalContext);
			Pnu point = new Pnu(GlobalContext);
			float deltaX = 0;
			float deltaY = 0;
			this.ppe(plf, ple, GlobalContext);
			(plotData) = ((VisuInterfaceExtensions.FPlot.IPlotData)(plf.pjw));
			if ((((transform = (ple as VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)) != null)))
			{
				this.pnq(plf.pjw, GlobalContext);
				(count) = ((int)(plf.pjw.GetCount(GlobalContext)));
				// An empty series is neither configured nor closed with ppa.
				if ((!((count == 0))))
				{
					this.pmu.ApplyConfig(((VisuInterfaceExtensions.FPlot.IVisuStructPenConfig)(plf.pjx)), GlobalContext);
					(penColor) = ((plf.pjx.pjz) & 4294967295L);
					// Empties the vertex buffer before index 0 is added, so poq[por − 1] below
					// refers to this draw's vertices.
					this.por = 0;
					(point) = ((Pnu)(this.pns(0, GlobalContext)));
					(previousScreen) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(point)), GlobalContext)));
					// Point 0 is always kept, and the loop starts at index 1.
					this.ppc(piv, previousScreen, ((float)(point.pig)), GlobalContext);
					(index) = ((int)(1));
					while (!((index) > ((count) - (1))))
					{
						(point) = ((Pnu)(this.pns(index, GlobalContext)));
						(screenPoint) = ((Pie)(((VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D2)transform).ApplyToPoint2(((VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector)(point)), GlobalContext)));
						// The non-short-circuit | evaluates both tests. The last point always
						// passes the distance filter, so the line reaches the end of the data.
						if ((((_picGlobals.Visufplot.pob(_picGlobals.Visufplot.pmv(screenPoint, previousScreen, GlobalContext), GlobalContext)) >= (_picGlobals.Visufplot.Poe.pof)) | ((((index) + (1)) >= (count)))))
						{
							// Measures the candidate against the last stored vertex, which can
							// differ from previousScreen. Example: a last vertex at (10, 20) and a
							// candidate at (10.4, 20.6) give deltas 0.4 and 0.6, so the candidate
							// is not added.
							if (((this.por) > (0)))
							{
								(deltaX) = ((float)(System.Math.Abs(screenPoint.pif - (this.poq[this.por - 1]).pif)));
								(deltaY) = ((float)(System.Math.Abs(screenPoint.pig - (this.poq[this.por - 1]).pig)));
							}
							// previousScreen still moves to the candidate even when it is not
							// stored, so the next distance test starts from it.
							if ((((((deltaX) >= (1d))) | ((((deltaY) >= (1d))) | ((this.por) == (0))))))
							{
								this.ppc(piv, screenPoint, ((float)(point.pig)), GlobalContext);
							}
							(previousScreen) = ((Pie)(screenPoint.__getDeepCopy(GlobalContext)));
						}
						(index) = ((int)((index) + (1)));
					}
					// Finishes the polyline once all points are processed.
					this.ppa(piv, GlobalContext);
				}
			}
		}
	}
}
