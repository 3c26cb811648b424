namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{

	using System;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.VisuGenerated;
	using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

	using _visuelembase = PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using __cmpvisuhandler = PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

/// <summary>
/// Holds six short settings; MeterSource embeds one as its Settings. The defaults come from __init.
/// </summary>
public class ScaleSettings
{
	public short NeedleMovement;

	public short ScaleMovement;

	public short ScaleLength;

	public short LabelOffset;

	public short UnitOffset;

	public short OriginalOffset;

	public ScaleSettings(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}
	
	/// <summary>
	/// The parameterless constructor skips __init and leaves every field at 0. It is used only by
	/// __getDeepCopy, which overwrites all fields straight away.
	/// </summary>
	public ScaleSettings()
	{
	}

	/// <summary>
	/// These defaults mirror the style fallbacks read in Lat: 100, 50, 50 and 0 match
	/// NeedleMovement, LabelOffset, UnitOffset and OriginalOffset. ScaleMovement defaults to 51, while the
	/// ScaleMovement fallback is 49.
	/// </summary>
	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		NeedleMovement = 100;
		ScaleMovement = 51;
		ScaleLength = 50;
		LabelOffset = 50;
		UnitOffset = 50;
		OriginalOffset = 0;
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		ScaleSettings copy = new ScaleSettings();
		copy.__MOVE(this, GlobalContext);
		return copy;
	}

	/// <summary>
	/// Copies all six fields by value; obj must be a ScaleSettings, otherwise the cast throws.
	/// </summary>
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		ScaleSettings source = (ScaleSettings)obj;
		NeedleMovement = source.NeedleMovement;
		ScaleMovement = source.ScaleMovement;
		ScaleLength = source.ScaleLength;
		LabelOffset = source.LabelOffset;
		UnitOffset = source.UnitOffset;
		OriginalOffset = source.OriginalOffset;
	}

	public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}
}

/// <summary>
/// Holds the values read by kxm, kwm, kwl, kxe and kxn. StartAngle and EndAngle also feed the checksum in kil.
/// </summary>
public class ScaleData
{
	public short Flags;

	public long StartChecksum;

	public short StartAngle;

	public short EndAngle;

	public bool HideNeedle;

	public ScaleData(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}

	public virtual void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		Flags = 0;
		// All 32 bits are set by default, which kwm returns unchanged.
		StartChecksum = (long)4294967295;
		// The defaults are 220 for StartAngle and -40 for EndAngle.
		StartAngle = 220;
		EndAngle = -40;
		HideNeedle = false;
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext context = (__GlobalContext)GlobalContext;
		ScaleData copy = new ScaleData(GlobalContext);
		copy.__MOVE(this, GlobalContext);
		return copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		ScaleData source = (ScaleData)obj;
		Flags = source.Flags;
		StartChecksum = source.StartChecksum;
		StartAngle = source.StartAngle;
		EndAngle = source.EndAngle;
		HideNeedle = source.HideNeedle;
	}

	public virtual bool arm(bool dfq, bool baj, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool result = false;
		return result;
	}
}
}
