/*
 * Holds a flag rol and a Bpw reference rom; the constructor reaches __init through arm, which sets
 * rol to true and rom to null, and __getDeepCopy fills a new instance through __MOVE.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	
	public class Rok
	{
		public bool rol;
		public Bpw rom;
		public Rok(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.rol = true;
			this.rom = null;
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			Rok __tmp = new Rok(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Rok __CPYSRC = (Rok) obj;
			this.rol = __CPYSRC.rol;
			// rom is assigned, not deep-copied, so the copy shares the source's Bpw object.
			this.rom = __CPYSRC.rom;
		}
		
		public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// cqm and baj are not read: the call resets both fields and returns false.
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
