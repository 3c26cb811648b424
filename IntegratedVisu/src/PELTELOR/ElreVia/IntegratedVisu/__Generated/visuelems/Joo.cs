/*
 * Holds an array of visual elements, two short arrays and two short values; construction resets
 * them all through arm and __init, and copying goes through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
	using PELTELOR.ElreVia.ConvertedIECCode;

	public class Joo {
		public VisuGenerated.IVisualElementIEC[] ahx;
		public short[] jop;
		public short wn;
		public short[] joq;
		public short jor;

		public Joo(IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false,false,GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			ahx= null;
			jop= null;
			wn= 0;
			joq= null;
			jor= 0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Joo copy = new Joo(GlobalContext);
			// The new instance starts reset, then __MOVE overwrites it by assigning array
			// references, so the copy and the source share the same arrays.
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			Joo source = (Joo)obj;
			ahx  = source.ahx;
			jop  = source.jop;
			wn  = source.wn;
			joq  = source.joq;
			jor  = source.jor;
		}
		/// <summary>
		/// Ignores both flags, resets every field via __init and always returns false.
		/// </summary>
		public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext) {
			__init(GlobalContext);

			bool __l_antrVisuElems_bos_full = false;
			return __l_antrVisuElems_bos_full;
		}
	}
}
