/*
 * Holds four BoolVariable references that are null after construction, because the constructor
 * goes through arm to __init. __getDeepCopy makes a new Tcr and fills it through __MOVE, so the
 * copy is a separate object but refers to the same four targets. Tcp copies its Tcr this way, so
 * those targets stay shared between a Tcp and its copies.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// Four Fj references, all null after construction or arm.
	/// </summary>
	public  class Tcr
	{
		public Tcr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			// arm ignores both flags and clears all four references, so calling it again on a live
			// instance drops any targets assigned since.
			arm(false, false, GlobalContext);
		}

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable tcs;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable tct;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable tcu;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable tcv;

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			tcs=(null);
			tct=(null);
			tcu=(null);
			tcv=(null);
		}

		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			Tcr res = new Tcr(GlobalContext);
			res.__MOVE(this, GlobalContext);
			return res;
		}

		/// <summary>
		/// The references are copied as they are, so the copy points at the same Fj objects as the
		/// source.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when obj is not a Tcr; a null obj passes the
			// cast and fails on the first field read.
			Tcr localObj = (Tcr)(obj);
			tcs = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)(localObj.tcs);
			tct = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)(localObj.tct);
			tcu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)(localObj.tcu);
			tcv = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable)(localObj.tcv);
		}

		public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Always returns false after __init.
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
