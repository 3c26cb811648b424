/*
 * Holds seven public reference fields of unrelated types and returns each one through its own
 * getter, with no other logic. Construction runs arm, which runs __init, so every new instance
 * starts with all seven fields null. Apart from __init and __MOVE, this class has no method that
 * assigns the fields. __getDeepCopy creates a fresh instance and lets __MOVE copy the field
 * references into it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	using System.Windows.Forms;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.VisuInterfaceExtensions;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	public class Too : Top {
		public IStringApproxMeasurer2 sed;
		public short[] see;
		public IDrawContext tox;
		public visuelembase.VisualElement rsy;
		public ClientData2 rsz;
		public RenderTarget rta;
		public __IecString toy;

		public Too(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			arm(false, false, GlobalContext);
		}

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			sed = null;
			see = null;
			tox = null;
			rsy = null;
			rsz = null;
			rta = null;
			toy = null;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Too __res = new Too(GlobalContext);
			// __MOVE copies references, so the copy shares every referenced object with the
			// source, including the see array and the toy string; a change to the array's elements
			// shows through both.
			__res.__MOVE(this, GlobalContext);
			return __res;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Too from = (Too) obj;
			this.sed = from.sed;
			this.see = from.see;
			this.tox = from.tox;
			this.rsy = from.rsy;
			this.rsz = from.rsz;
			this.rta = from.rta;
			this.toy = from.toy;
		}

		/// <summary>
		/// Both flags are ignored and the result is always false; the only effect is that __init
		/// resets every field to null.
		/// </summary>
		public virtual bool arm(bool dtl, bool baj, IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool result = false;
			return result;
		}

		/// <summary>
		/// Does nothing.
		/// </summary>
		public virtual void alb(IGlobalContext GlobalContext) { }

		/// <summary>
		/// This getter and the six after it each return one field unchanged, so they return null
		/// until that field has been assigned.
		/// </summary>
		public virtual ClientData2 toq(IGlobalContext GlobalContext) {
			ClientData2 result = null;
			result = this.rsz;
			return result;
		}

		public virtual RenderTarget tor(IGlobalContext GlobalContext) {
			RenderTarget result = null;
			result = this.rta;
			return result;
		}

		public virtual short[] tos(IGlobalContext GlobalContext) {
			short[] result = null;
			result = this.see;
			return result;
		}

		public virtual __IecString GetNamespace(IGlobalContext GlobalContext) {
			__IecString result = null;
			result = this.toy;
			return result;
		}

		public virtual IStringApproxMeasurer2 tot(IGlobalContext GlobalContext) {
			IStringApproxMeasurer2 result = null;
			result = this.sed;
			return result;
		}

		public virtual IDrawContext tou(IGlobalContext GlobalContext) {
			IDrawContext result = null;
			result = this.tox;
			return result;
		}

		public virtual visuelembase.VisualElement tov(IGlobalContext GlobalContext) {
			visuelembase.VisualElement result = null;
			result = this.rsy;
			return result;
		}
	}
}
