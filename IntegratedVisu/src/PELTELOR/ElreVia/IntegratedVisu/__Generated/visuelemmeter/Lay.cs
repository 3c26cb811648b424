namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter {
	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using _visuelembase = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using __cmpvisuhandler = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
/// <summary>
/// Mode selects the source of the offsets: when it is 1, the meter reads them from Settings; otherwise it reads
/// them from the active style.
/// </summary>
public class MeterSource
{
	public short Mode;

	public ScaleSettings Settings;

	public MeterSource(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}

	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		Mode = 0;
		// Each MeterSource gets its own ScaleSettings instance, so two MeterSource objects never share Settings.
		Settings = new ScaleSettings(GlobalContext);
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		MeterSource copy = new MeterSource(GlobalContext);
		copy.__MOVE(this, GlobalContext);
		return copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		MeterSource source = (MeterSource)obj;
		Mode = source.Mode;
		// Settings is deep-copied so that later changes to the copy's offsets do not reach the source.
		Settings = (ScaleSettings)source.Settings.__getDeepCopy(GlobalContext);
	}

	public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}
}
}
