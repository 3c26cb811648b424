/*
 * Holds a short and a long that initialization resets to zero; deep copies are made by copying
 * both fields into a new instance.
 */
using _3S.ElreVia;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu;
using _3S.ElreVia.IntegratedVisu.__Generated;
using _3S.ElreVia.VisuInterfaceExtensions;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelems {
public class Izi
{
	public short izj;
	public long agu;
	public Izi(IGlobalContext GlobalContext)
	{__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		// arm ignores both flags, reruns __init and returns false, so both fields end at zero.
		arm(false,false,GlobalContext);
	}
	public Izi(){;}

	public virtual void __init(IGlobalContext GlobalContext)
	{ 
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		izj = (short)0;
		agu = 0;
	}
	public virtual object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext __ctx = (__GlobalContext)GlobalContext;
		// The parameterless constructor skips arm, and __MOVE then overwrites both fields.
		Izi copy = new Izi();
		copy.__MOVE(this,GlobalContext);
		return copy;
	}
	public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
	{
		// A non-Izi obj throws InvalidCastException here.
		Izi source = (Izi)obj;
		this.izj = source.izj;
		this.agu = source.agu;
	}
	public virtual bool arm(bool dbb,bool baj,IGlobalContext GlobalContext)
	{ 
		__init(GlobalContext);
		bool ret = false;
	return ret;
	}
}
}
