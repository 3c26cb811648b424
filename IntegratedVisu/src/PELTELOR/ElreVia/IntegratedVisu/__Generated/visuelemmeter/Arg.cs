/*
 * Wraps a single Arh instance and gives it the same construct, reset and copy routines as its
 * neighbours. Construction runs arm, which runs __init and allocates a new Arh, so kii is set as
 * soon as the constructor returns. __getDeepCopy first builds a fresh Arg, then __MOVE replaces
 * that Arg's kii with a deep copy of the source's kii.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Arg
	{
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			this.kii = new visuelemmeter.Arh(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			visuelemmeter.Arg copyInstance = new visuelemmeter.Arg(GlobalContext);
			copyInstance.__MOVE(this, GlobalContext);
			return copyInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			visuelemmeter.Arg derivedInstance = (visuelemmeter.Arg)obj;
			// kii is deep-copied rather than assigned, so the copy and the source never share one
			// Arh.
			this.kii = (visuelemmeter.Arh)derivedInstance.kii.__getDeepCopy(GlobalContext);
		}
		
		/// <summary>
		/// Both flags are ignored. Each call reinitialises the object, replacing kii with a new
		/// Arh, and always returns false.
		/// </summary>
		public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool FBInit = false;
			return FBInit;
		}

		public Arg(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public visuelemmeter.Arh kii;
	}
}
