/*
 * Holds one boolean flag, kxf, cleared by __init. The context-taking constructor runs arm, which
 * reinitializes the flag and returns false regardless of its arguments; __getDeepCopy makes a
 * parameterless instance and copies the flag via __MOVE.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public class Kxe
	{
		public bool kxf;
		public Kxe(IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContext2 = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		public Kxe()
		{
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContext2 = (__GlobalContext)GlobalContext;
			kxf = false;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext GlobalContext2 = (__GlobalContext)GlobalContext;
			Kxe kxe = new Kxe();
			kxe.__MOVE(this, GlobalContext);
			return kxe;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException when obj is not a Kxe.
			Kxe kxe = (Kxe)obj;
			kxf = kxe.kxf;
		}
		public virtual bool arm(bool dqc, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
