/*
 * Wraps one Ckz value. The constructor runs arm, whose __init gives cky a fresh Ckz. __getDeepCopy
 * makes a new instance, and __MOVE replaces that Ckz with a deep copy of the source's.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem
{
	///<summary> 
	///             The environment requested from visualization.
	///         </summary>
	public class Ckx // Declaration in Global Context
	{
		public Ckx(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		///<summary> 
		///             TRUE (once after restart)
		///         </summary>
		public Ckz cky; // Declaration in Global Context
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			cky = new Ckz(GlobalContext);
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			Ckx ret = new Ckx(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Ckx typeddestinationObj = (Ckx)obj;
			// Unlike Ckk, this copies cky through Ckz.__getDeepCopy, so each copy gets its own
			// Ckz, though that Ckz still shares the cel array. A null cky in the source throws
			// here.
			cky = (Ckz)typeddestinationObj.cky.__getDeepCopy(GlobalContext);
		}
		public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool return__ = false;
			return return__;
		}
	}
}
