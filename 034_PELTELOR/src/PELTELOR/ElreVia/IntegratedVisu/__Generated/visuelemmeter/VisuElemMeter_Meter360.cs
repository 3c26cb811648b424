namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{

	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	using _visuelembase = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using __cmpvisuhandler = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

/// <summary>
/// Holds six short settings; Lay embeds one as its laf. The defaults come from __init.
/// </summary>
public class Lan
{
	public short kzv;

	public short kzw;

	public short kzx;

	public short kzy;

	public short kzz;

	public short ua;

	public Lan(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}
	
	/// <summary>
	/// The parameterless constructor skips __init and leaves every field at 0. It is used only by
	/// __getDeepCopy, which overwrites all fields straight away.
	/// </summary>
	public Lan()
	{
	}

	/// <summary>
	/// These defaults mirror the style fallbacks read in Lat: 100, 50, 50 and 0 match
	/// NeedleMovement, LabelOffset, UnitOffset and OriginalOffset. kzw defaults to 51, while the
	/// ScaleMovement fallback is 49.
	/// </summary>
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		kzv = 100;
		kzw = 51;
		kzx = 50;
		kzy = 50;
		kzz = 50;
		ua = 0;
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		Lan copy = new Lan();
		copy.__MOVE(this, GlobalContext);
		return copy;
	}

	/// <summary>
	/// Copies all six fields by value; obj must be a Lan, otherwise the cast throws.
	/// </summary>
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		Lan source = (Lan)obj;
		kzv = source.kzv;
		kzw = source.kzw;
		kzx = source.kzx;
		kzy = source.kzy;
		kzz = source.kzz;
		ua = source.ua;
	}

	public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}
}

/// <summary>
/// Holds the values read by kxm, kwm, kwl, kxe and kxn. lav and law also feed the checksum in kil.
/// </summary>
public class Lau
{
	public short axh;

	public long kzn;

	public short lav;

	public short law;

	public bool kzt;

	public Lau(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}

	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		axh = 0;
		// All 32 bits are set by default, which kwm returns unchanged.
		kzn = (long)4294967295;
		// The defaults are 220 for lav and -40 for law.
		lav = 220;
		law = -40;
		kzt = false;
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		Lau copy = new Lau(GlobalContext);
		copy.__MOVE(this, GlobalContext);
		return copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		Lau source = (Lau)obj;
		axh = source.axh;
		kzn = source.kzn;
		lav = source.lav;
		law = source.law;
		kzt = source.kzt;
	}

	public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}
}
}
