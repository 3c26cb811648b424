namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
	using PELTELOR.ElreVia.ConvertedIECCode;

/// <summary>
/// The label text and default checksum of Meter360Element and MeterElement10.
/// Only the low 32 bits of DefaultChecksum are read.
/// </summary>
public class LabelData
{
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString EmptyLabel;

	public long DefaultChecksum;

	public LabelData(IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
	}

	public virtual void __init(IGlobalContext GlobalContext)
	{
		EmptyLabel = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
		DefaultChecksum = 0;
	}

	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		LabelData copy = new LabelData(GlobalContext);
		copy.__MOVE(this, GlobalContext);
		return copy;
	}

	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		LabelData source = (LabelData)obj;
		EmptyLabel.__MOVE(source.EmptyLabel);
		DefaultChecksum = source.DefaultChecksum;
	}
}
}
