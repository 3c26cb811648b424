/*
 * Holds one boolean flag, iyp; arm resets it through __init and always returns false, and
 * __getDeepCopy copies it into a fresh instance via __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems {
	using PELTELOR.ElreVia.ConvertedIECCode;



	public class Iyo {

		public bool iyp = false;

	    public Iyo(IGlobalContext GlobalContext) {
			__GlobalContext Global = (__GlobalContext)GlobalContext;

			arm(false, false, GlobalContext);
		}

	    public Iyo() { }

		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext Global = (__GlobalContext)GlobalContext;

			iyp = false;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext Global = (__GlobalContext)GlobalContext;

			// The parameterless constructor skips arm, so iyp keeps its default false until __MOVE
			// overwrites it.
			Iyo copy = new Iyo();
			copy.__MOVE(this, GlobalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			// The cast throws InvalidCastException when obj is not an Iyo.
			Iyo source = (Iyo)obj;

			iyp = source.iyp;
		}


		public virtual bool arm(bool firstFlag, bool secondFlag, IGlobalContext GlobalContext) {
			__init(GlobalContext);

			bool result = false;

			return result;
		}
	}

}
