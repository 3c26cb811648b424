namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	/// <summary>
	/// One data point with a LINT x (pnv) and a REAL y (pig).
	/// </summary>
	public class Pnu : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector {
		public long pnv;
		public float pig;

		public Pnu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		/// <summary>
		/// This constructor skips __init; __getDeepCopy uses it because __MOVE sets both fields
		/// anyway.
		/// </summary>
		public Pnu() {
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.pnv = 0L;
			this.pig = 0F;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Pnu i = new Pnu();
			i.__MOVE(this, GlobalContext);
			return i;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			Pnu f = (Pnu) obj;
			this.pnv = f.pnv;
			this.pig = f.pig;
		}

		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool f = false;
			return f;
		}

		public void Set_m_lix(long m_lix) {
			this.pnv = m_lix;
		}

		public void Set_m_ry(float m_ry) {
			this.pig = m_ry;
		}
	}
}
