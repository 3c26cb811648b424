/*
 * Holds a short and an Iuc, reset through arm and __init and copied through __getDeepCopy and
 * __MOVE.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
public class Iud
{
	public short isy;
	public Iuc itb;
	public Iud(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext f = (__GlobalContext)((object)GlobalContext);
		// Construction goes through arm, whose __init zeroes isy and creates a fresh itb.
		arm(false, false, GlobalContext);
	}

	public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext f = (__GlobalContext)((object)GlobalContext);
		isy = (short)0;
		itb = new Iuc(GlobalContext);
	}

	public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__GlobalContext f = (__GlobalContext)((object)GlobalContext);
		Iud tmp = new Iud(GlobalContext);
		tmp.__MOVE(this, GlobalContext);
		return tmp;
	}

	public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Iud f = (Iud)obj;
		isy = f.isy;
		// Deep-copying itb means the two objects never share it, so changing one leaves the other
		// unchanged.
		itb = (Iuc)f.itb.__getDeepCopy(GlobalContext);
	}

	public virtual bool arm(bool crm, bool baj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// Both flags go unused: arm only resets the fields and returns false.
		__init(GlobalContext);
		bool ret = default(bool);
		return ret;
	}
}

}
