/*
 * Holds one boolean flag and one Apm instance, and provides the construct, reset and copy routines
 * that Arg relies on. The constructor calls arm, which calls __init to clear kij to false and
 * allocate a new Apm, so jtw is set before any copy reads it. Arg's __MOVE deep-copies Arh, which
 * in turn deep-copies jtw, so the copies share no nested objects.
 */
#pragma warning disable 109
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
	using PELTELOR.ElreVia.IntegratedVisu.__Generated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuinterfaces;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	using PELTELOR.ElreVia.ConvertedIECCode;
	public class Arh
	{
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			this.kij = false;
			this.jtw = new visuelemmeter.Apm(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			visuelemmeter.Arh copyInstance = new visuelemmeter.Arh(GlobalContext);
			copyInstance.__MOVE(this, GlobalContext);
			return copyInstance;
		}

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			visuelemmeter.Arh derivedInstance = (visuelemmeter.Arh)obj;
			this.kij = derivedInstance.kij;
			// jtw is deep-copied for the same reason; kij is a value type and is copied directly.
			this.jtw = (visuelemmeter.Apm)derivedInstance.jtw.__getDeepCopy(GlobalContext);
		}
		
		/// <summary>
		/// Calling arm again discards the current jtw and resets kij to false, because __init
		/// always allocates anew.
		/// </summary>
		public virtual bool arm(bool bug, bool baj, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool FBInit = false;
			return FBInit;
		}

		public Arh(IGlobalContext GlobalContext)
		{
			__GlobalContext glctx = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		public bool kij;
		public visuelemmeter.Apm jtw;
	}
}
