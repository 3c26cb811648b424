namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	/// <summary>
	/// Line plotter: gathers screen points in a buffer and draws them as one polygon, with optional
	/// fill down to a base line.
	/// </summary>
	public class Pop : Pnm {
		public PlotVector[] poq;
		public short por;
		public short aml;
		public short pkp;
		public short pks;
		public long pkv;
		public short pos;
		public bool pot;
		public float pou;
		public Pkx pkw;
		public short pov;

		public Pop(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Pop l = this;
			int i;
			int[] j = new int[1];
			// 101 slots: up to pov (98) points plus two slots for the closing fill corners at por
			// and por+1.
			j[0] = 101;
			l.poq = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(j, GlobalContext);
			i = 0;
			for (; i < 101; i++) {
				this.poq[i] = new PlotVector(GlobalContext);
			}
			this.por = 0;
			this.aml = 1;
			this.pkp = 0;
			this.pks = 0;
			this.pkv = 0L;
			this.pos = 0;
			this.pot = false;
			this.pou = 0F;
			this.pkw = new Pkx(GlobalContext);
			// Buffer limit; flushing at 98 leaves room for the two fill corners within 101 slots.
			this.pov = 98;
		}

		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Pop i = new Pop(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}

		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pop f = (Pop) obj;
			this.pll = f.pll;
			this.pmp = (Pmq) f.pmp.__getDeepCopy(GlobalContext);
			this.pmu = f.pmu;
			this.pnn = f.pnn;
			this.pno = f.pno;
			this.pnp = f.pnp;
			// The array is copied element by element into this object's own buffer of the same
			// size.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(f.poq, this.poq, GlobalContext);
			this.por = f.por;
			this.aml = f.aml;
			this.pkp = f.pkp;
			this.pks = f.pks;
			this.pkv = f.pkv;
			this.pos = f.pos;
			this.pot = f.pot;
			this.pou = f.pou;
			this.pkw = (Pkx) f.pkw.__getDeepCopy(GlobalContext);
			this.pov = f.pov;
		}

		public override bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool f = false;
			return f;
		}

		public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		public virtual void ppa(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4 i = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5 j = null;
			Plz k = new Plz(GlobalContext);
			float l = 0F;
			long m = 0L;
			short n = 0;
			// An empty buffer draws nothing; only this path resets por, so the buffer is emptied
			// only after drawing.
			if (this.por > 0) {
				if ((j = piv as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext5) != null) {
					// Fill only for pkp == 1: two extra points close the shape down to the base
					// line l.
					if (this.pkp == 1) {
						if (this.pot) {
							// Base line is pou when pot is set, otherwise the origin y pos from
							// ppe.
							l = this.pou;
						}
						else {
							l = this.pos;
						}
						m = this.pkv & 0xFFFFFFFF;
						// Corner points: below the last point, then below the first; the polygon
						// gets por+2 points.
						this.poq[this.por].X = this.poq[this.por - 1].X;
						this.poq[this.por].Y = l;
						this.poq[this.por + 1].X = this.poq[0].X;
						this.poq[this.por + 1].Y = l;
						if (this.pks == 1) {
							k.SetColor(m, GlobalContext);
							// pks 1 is a solid fill in colour pkv; pks 2 uses the gradient pkw.
							j.FillPolygon2(1, k, 0L, 0L, null, this.poq, (short) (this.por + 2), 1, true, GlobalContext);
						}
						else if (this.pks == 2) {
							k.SetColor(0L, GlobalContext);
							j.FillPolygon2(2, k, 0L, 5L, this.pkw, this.poq, (short) (this.por + 2), 1, true, GlobalContext);
						}
					}
				}
				if ((i = piv as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext4) != null) {
					// The fill is drawn first, so the line and markers end up on top of it.
					i.DrawPolygon2(this.pmu, this.poq, this.por, this.aml, GlobalContext);
				}
				else {
					piv.DrawPolygon(this.pmu, this.poq, this.por, GlobalContext);
				}
				n = 0;
				for (; !(n > this.por - 1); n++) {
					// Markers in the pen colour, one for each buffered point, without the two
					// corner points.
					this.pll.pli(piv, this.poq[n], this.pmu.GetColor(GlobalContext), GlobalContext);
				}
				this.por = 0;
			}
		}

		/// <summary>
		/// Adds one point; when ppk is true for ppj the buffer is flushed and the point is dropped,
		/// which breaks the line.
		/// </summary>
		public virtual void ppc(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IDrawContext piv, PlotVector pit, float ppj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			pit = (PlotVector) pit.__getDeepCopy(GlobalContext);
			bool i = false;
			i = !f.Visufplot.PlotElements.Legend.IsNullValue(ppj, GlobalContext);
			if (i) {
				// On a full buffer it is drawn, and the last point is carried over so the next
				// piece joins the one before it.
				if (this.por == this.pov) {
					this.ppa(piv, GlobalContext);
					this.poq[this.por] = (PlotVector) this.poq[this.pov - 1].__getDeepCopy(GlobalContext);
					this.por++;
				}
				this.poq[this.por] = (PlotVector) pit.__getDeepCopy(GlobalContext);
				this.por++;
			}
			else {
				this.ppa(piv, GlobalContext);
			}
		}

		public virtual void ppe(Pjv plf, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D ple, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			plf = (Pjv) plf.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D3 f = null;
			Pjp i = new Pjp(GlobalContext);
			// The config is read once here into fields that ppa uses while drawing.
			this.aml = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.USINT_TO_INT(plf.pkf);
			this.pkp = plf.pkp;
			this.pks = plf.pks;
			this.pkv = plf.pkv & 0xFFFFFFFF;
			this.pkw = (Pkx) plf.pkw.__getDeepCopy(GlobalContext);
			if (plf.pkc == 1) {
				// pot only changes when pkc is 1; otherwise the earlier value stays.
				this.pot = i.plq(plf, GlobalContext);
			}
			if ((f = ple as PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructCSTransform2D3) != null) {
				this.pos = f.GetOriginAxisY(GlobalContext);
			}
			else {
				// Without the extended transform the base line falls back to y 1000.
				this.pos = 1000;
			}
		}
	}
}
