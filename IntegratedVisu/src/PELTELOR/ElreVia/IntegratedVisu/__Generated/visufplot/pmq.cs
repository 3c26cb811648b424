/*
 * Pen that keeps a dashing value in pka, a 32-bit colour in pjz, and a Plz instance in pms that it
 * hands out as its brush. SetColor and ApplyConfig write the fields, and GetBrush pushes the
 * current colour into pms before returning it. A deep copy gets its own Plz, so copies do not
 * share a brush.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	public class Pmq : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPen {
		public short pka;
		public long pjz;
		public Plz pms;

		public Pmq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.pka = 0;
			this.pjz = 0L;
			// Each reset creates a fresh Plz, so after arm this pen no longer holds any brush it
			// handed out before.
			this.pms = new Plz(GlobalContext);
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Pmq i = new Pmq(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pmq f = (Pmq) obj;
			this.pka = f.pka;
			this.pjz = f.pjz;
			this.pms = (Plz) f.pms.__getDeepCopy(GlobalContext);
		}

		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool f = false;
			return f;
		}

		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}

		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush GetBrush(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IBrush f = null;
			// The colour is set on every call, so the brush reflects the latest SetColor. Callers
			// receive the same pms instance, not a copy.
			this.pms.SetColor(this.pjz, GlobalContext);
			f = this.pms;
			return f;
		}

		public virtual void SetDashing(short piy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.pka = piy;
		}

		public virtual void SetColor(long ane, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Only the low 32 bits are kept, so -1 is stored as 4294967295.
			this.pjz = ane & 0xFFFFFFFF;
		}

		public virtual void ApplyConfig(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPenConfig pmt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// pmt must be a Pjy, or the cast throws InvalidCastException.
			pmt = (Pjy) ((Pjy) pmt).__getDeepCopy(GlobalContext);
			this.SetColor(((Pjy) pmt).pjz, GlobalContext);
			this.SetDashing(((Pjy) pmt).pka, GlobalContext);
		}

		public virtual short GetDashing(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			short f = 0;
			f = this.pka;
			return f;
		}

		public virtual long GetColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			long f = 0L;
			f = this.pjz & 0xFFFFFFFF;
			return f;
		}
	}
}
