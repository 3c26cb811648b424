namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using _visuelembase = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using __cmpvisuhandler = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
/// <summary>
/// lac selects the source of the offsets: when it is 1, Lat reads them from laf; otherwise it reads
/// them from the active style.
/// </summary>
public class Lay
{
	public short lac;

	public Lan laf;

	public Lay(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}

	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		lac = 0;
		// Each Lay gets its own Lan instance, so two Lay objects never share laf.
		laf = new Lan(GlobalContext);
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		Lay copy = new Lay(GlobalContext);
		copy.__MOVE(this, GlobalContext);
		return copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		Lay source = (Lay)obj;
		lac = source.lac;
		// laf is deep-copied so that later changes to the copy's offsets do not reach the source.
		laf = (Lan)source.laf.__getDeepCopy(GlobalContext);
	}

	public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}
}
}
