/*
 * Holds a pair of ElementState4 corners, szy and szz. The constructor runs arm, which runs __init
 * to allocate two new corners. __getDeepCopy builds such an instance and then has __MOVE overwrite
 * both corners with the copies returned by the source corners' __getDeepCopy.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// Pair of ElementState4 corners, start and end; copies are always deep.
	/// </summary>
	public  class Szx
	{
		public Szx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 szy;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 szz;

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			szy=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext));
			szz=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4(GlobalContext));
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			// The corners that res gets from its constructor are replaced at once by __MOVE.
			Szx res = new Szx(GlobalContext);
			res.__MOVE(this, GlobalContext);
			return res;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when obj is not an Szx.
			Szx localObj = (Szx)(obj);
			// Each corner is deep-copied, so changing the copy never moves the source box.
			szy = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4)(localObj.szy.__getDeepCopy(GlobalContext));
			szz = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4)(localObj.szz.__getDeepCopy(GlobalContext));
		}

		/// <summary>
		/// dod and baj are never read, and the result is always false, so a call only reallocates
		/// both corners through __init.
		/// </summary>
		public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
