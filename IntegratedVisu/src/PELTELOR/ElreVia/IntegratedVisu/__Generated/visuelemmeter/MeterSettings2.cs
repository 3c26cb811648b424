namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	using PELTELOR.ElreVia.ConvertedIECCode;

/// <summary>
/// The 90 and 180 degree meters' scale settings. The setter keys
/// land on these fields in MeterElement4 and MeterElement8 alike.
/// Orientation 0 to 3 turns the scale; only the low 32 bits of
/// Checksum are read.
/// </summary>
public class MeterSettings2
{
	public short Flags;

	public long Checksum;

	public short Orientation;

	public bool HideNeedle;

	public MeterSettings2(IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
	}

	public virtual void __init(IGlobalContext GlobalContext)
	{
		Flags = 0;
		Checksum = 0;
		Orientation = 0;
		HideNeedle = false;
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		MeterSettings2 copy = new MeterSettings2(GlobalContext);
		copy.__MOVE(this, GlobalContext);
		return copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		MeterSettings2 source = (MeterSettings2)obj;
		Flags = source.Flags;
		Checksum = source.Checksum;
		Orientation = source.Orientation;
		HideNeedle = source.HideNeedle;
	}
}
}
