/*
 * Groups six child records that __init creates fresh, and the constructor reaches __init through
 * arm. __getDeepCopy builds a new instance, and __MOVE then replaces each child with a deep copy
 * of the source's, so the copy shares no child with it.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime {
	     
	public class Ros
	{
		public Rot hzb;
		public Roy rox;
		public Rpd rpc;
		public Rpi rph;
		public Rpn rpm;
		public Ily ikr;
		public Ros(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			// arm and __init are virtual, so a subclass overriding either changes what the
			// constructor leaves in the fields.
			this.arm(false, false, GlobalContext);
		}
		
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			this.hzb = new Rot(GlobalContext);
			this.rox = new Roy(GlobalContext);
			this.rpc = new Rpd(GlobalContext);
			this.rph = new Rpi(GlobalContext);
			this.rpm = new Rpn(GlobalContext);
			this.ikr = new Ily(GlobalContext);
		}
		
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __Global = (__GlobalContext) GlobalContext;
			Ros __tmp = new Ros(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Ros __CPYSRC = (Ros) obj;
			// Every child of the source must be non-null, as each one's __getDeepCopy is called.
			this.hzb = (Rot) __CPYSRC.hzb.__getDeepCopy(GlobalContext);
			this.rox = (Roy) __CPYSRC.rox.__getDeepCopy(GlobalContext);
			this.rpc = (Rpd) __CPYSRC.rpc.__getDeepCopy(GlobalContext);
			this.rph = (Rpi) __CPYSRC.rph.__getDeepCopy(GlobalContext);
			this.rpm = (Rpn) __CPYSRC.rpm.__getDeepCopy(GlobalContext);
			this.ikr = (Ily) __CPYSRC.ikr.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool arm(bool cqm, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// cqm and baj are not read; the call rebuilds all six children and returns false.
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}
	}
}
