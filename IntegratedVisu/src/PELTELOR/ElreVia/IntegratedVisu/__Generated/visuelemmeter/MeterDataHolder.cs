namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	using PELTELOR.ElreVia.ConvertedIECCode;

/// <summary>
/// The state that MeterElement5 keeps for its meters (its State).
/// The setter keys land on these fields in MeterElement4, MeterElement8 and MeterVisual alike.
/// NeedleAnimation stays null until CreateAnimationInstances
/// creates it, and a copy shares it, as the elements share their needle.
/// </summary>
public class MeterDataHolder
{
	public short Flags;

	public long Checksum;

	public short Mode;

	public MeterReading NeedleAnimation;

	public MeterDataHolder(IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
	}

	public virtual void __init(IGlobalContext GlobalContext)
	{
		Flags = 0;
		Checksum = 0;
		Mode = 0;
		NeedleAnimation = null;
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		MeterDataHolder copy = new MeterDataHolder(GlobalContext);
		copy.__MOVE(this, GlobalContext);
		return copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		MeterDataHolder source = (MeterDataHolder)obj;
		Flags = source.Flags;
		Checksum = source.Checksum;
		Mode = source.Mode;
		NeedleAnimation = source.NeedleAnimation;
	}
}
}
