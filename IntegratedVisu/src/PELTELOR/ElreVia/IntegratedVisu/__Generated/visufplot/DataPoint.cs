/*
 * Holds a plain value. Both constructors leave XValue and YValue at zero, and a deep copy copies
 * both fields into a new instance.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	/// <summary>
	/// One data point with a LINT x (XValue) and a REAL y (YValue).
	/// </summary>
	public class DataPoint : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector {
		public long XValue;
		public float YValue;

		/// <summary>
		/// arm zeroes both fields through __init, and the false it returns is ignored.
		/// </summary>
		public DataPoint(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		/// <summary>
		/// __getDeepCopy uses this constructor. It skips arm, which would only zero the fields that
		/// __MOVE then overwrites.
		/// </summary>
		public DataPoint() {
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.XValue = 0L;
			this.YValue = 0F;
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			DataPoint i = new DataPoint();
			i.__MOVE(this, GlobalContext);
			return i;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			DataPoint f = (DataPoint) obj;
			this.XValue = f.XValue;
			this.YValue = f.YValue;
		}

		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool f = false;
			return f;
		}

		/// <summary>
		/// Both setters assign directly, with no range check on either value.
		/// </summary>
		public void Set_m_lix(long m_lix) {
			this.XValue = m_lix;
		}

		public void Set_m_ry(float m_ry) {
			this.YValue = m_ry;
		}
	}
}
