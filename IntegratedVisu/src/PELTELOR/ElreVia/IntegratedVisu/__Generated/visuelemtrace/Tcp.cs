/*
 * Bundles one Tcr, one Tcx and a single BoolVariable reference. The constructor calls arm, which
 * calls __init, so a new instance gets fresh Tcr and Tcx objects whose own references are all
 * null. __getDeepCopy builds such an instance and then overwrites every field from the source
 * through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// Holder of a Tcr, a Tcx and one Fj reference; the Fj starts out null.
	/// </summary>
	public  class Tcp
	{
		public Tcp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			// The dod and baj flags are not read; arm only calls __init and returns false.
			arm(false, false, GlobalContext);
		}

		public Tcr tcq;
		public Tcx tcw;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable tdb;

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			tcq=(new Tcr(GlobalContext));
			tcw=(new Tcx(GlobalContext));
			tdb=(null);
		}

		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			// The constructor has already created Tcr and Tcx objects here, and __MOVE then
			// replaces them with copies of the source's.
			Tcp res = new Tcp(GlobalContext);
			res.__MOVE(this, GlobalContext);
			return res;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Tcp localObj = (Tcp)(obj);
			// The two holders are deep-copied while tdb is shared by reference.
			tcq = (Tcr)(localObj.tcq.__getDeepCopy(GlobalContext));
			tcw = (Tcx)(localObj.tcw.__getDeepCopy(GlobalContext));
			// A null tdb passes the cast and is copied as null.
			tdb = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)(localObj.tdb);
		}

		public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
