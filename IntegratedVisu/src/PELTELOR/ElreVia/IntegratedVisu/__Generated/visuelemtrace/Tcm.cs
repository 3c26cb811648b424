/*
 * Holds two __IecString values, tcn and tco, which __init creates empty when the context
 * constructor runs arm.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public  class Tcm
	{
		public Tcm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}

		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tcn;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString tco;

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			tcn=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(@""));
			tco=(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(@""));
		}

		/// <summary>
		/// Builds an initialised instance first, because __MOVE writes into the existing tcn and
		/// tco objects instead of replacing them.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			Tcm res = new Tcm(GlobalContext);
			res.__MOVE(this, GlobalContext);
			return res;
		}

		/// <summary>
		/// obj is cast to Tcm, so passing any other type throws InvalidCastException.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Tcm localObj = (Tcm)(obj);
			tcn.__MOVE(localObj.tcn) ;
			tco.__MOVE(localObj.tco) ;
		}

		/// <summary>
		/// Ignores both flags, recreates both strings through __init and returns false.
		/// </summary>
		public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
