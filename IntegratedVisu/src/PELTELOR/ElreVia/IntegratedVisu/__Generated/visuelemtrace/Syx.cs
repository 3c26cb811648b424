/*
 * Holds two long values and a fixed array of 20 Qrq objects; the context constructor runs __init
 * through arm, which zeroes the longs and creates and fills all 20 slots. __getDeepCopy builds
 * such a fully initialised instance before calling __MOVE, because __MOVE writes into the existing
 * syy array rather than replacing it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public  class Syx
	{
		public Syx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			arm(false, false, GlobalContext);
		}

		public long sbk;
		public long sbl;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Qrq[] syy;

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			sbk=(0);
			sbl=(0);
			syy =PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_44(new int[1]{20},GlobalContext);
			int index = 0;
			// Each of the 20 slots gets its own new Qrq, so no two slots refer to the same object.
			while((index < 20))
			{
				syy[index] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Qrq(GlobalContext);
				index++;
			}
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Syx localObj = (Syx)(obj);
			sbk = localObj.sbk;
			sbl = localObj.sbl;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(localObj.syy,syy,GlobalContext);
		}

		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		    __GlobalContext __globalContext = ((__GlobalContext)(GlobalContext));
			Syx res = new Syx(GlobalContext);
			res.__MOVE(this, GlobalContext);
			return res;
		}

		/// <summary>
		/// Ignores both flags, reinitialises through __init and returns false.
		/// </summary>
		public virtual bool arm(bool dod, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
