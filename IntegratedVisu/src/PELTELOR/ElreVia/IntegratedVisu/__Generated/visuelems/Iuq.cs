/*
 * Holds two arrays and a short value, and can reset and copy them. The constructor and arm both go
 * through __init, so every new instance starts with null arrays and a zero count. __getDeepCopy
 * builds a fresh instance and then fills it through __MOVE.
 */
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public class Iuq {

		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] ahx;

		public short[] iur;

		public short wn;

		public Iuq(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __f = (__GlobalContext) GlobalContext;
			// arm ignores both flags and only calls __init.
			arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __f = (__GlobalContext) GlobalContext;
			ahx = null;
			iur = null;
			wn = (short)0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __f = (__GlobalContext) GlobalContext;
			Iuq _Iuq = new Iuq(GlobalContext);
			// __MOVE assigns the array references, so the copy shares the same arrays with this
			// instance.
			_Iuq.__MOVE(this, GlobalContext);
			return _Iuq;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// A non-Iuq obj throws InvalidCastException, and a null obj fails on the next line.
			Iuq __f = (Iuq) obj;
			ahx = __f.ahx;
			iur = __f.iur;
			wn = __f.wn;
		}
		public virtual bool arm(bool dbd, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__init(GlobalContext);
			// The result is always false.
			bool arm = false;
			return arm;
		}

	}

}
