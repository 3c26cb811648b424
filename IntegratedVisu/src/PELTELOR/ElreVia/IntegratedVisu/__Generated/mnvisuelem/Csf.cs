/*
 * Holds two shorts, two long colour values, a bool and a GradientData. __init gives them defaults
 * from the Constants2 colour table in the global context, and the constructor runs it through arm.
 * __getDeepCopy builds a default instance, and __MOVE overwrites it, copying the scalars and
 * deep-copying the GradientData so the copy does not share it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem{
public partial class Csf
{
	public short rq;
	public short cjk;
	public long qv;
	public long ane;
	public bool ceo;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData cep;
	public Csf(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// The cast throws InvalidCastException for any other context type. __init needs the
		// concrete type to reach Visuelembase.Constants2.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		rq = 1;
		cjk = 0;
		qv = _GlobalContext.Visuelembase.Constants2.ColorArgbSilver;
		ane = _GlobalContext.Visuelembase.Constants2.ColorWhite;
		ceo = true;
		cep = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		// Masking with 0xFFFFFFFFL keeps only the low 32 bits of the long constant, so -1 would
		// become 4294967295. qv and ane above are stored unmasked.
		cep.Color1 = _GlobalContext.Visuelembase.Constants2.ColorArgbGray&0xFFFFFFFFL;
		cep.Color2 = _GlobalContext.Visuelembase.Constants2.ColorArgbSilver&0xFFFFFFFFL;
		cep.GradientType = 0;
		cep.ahw = 90;
	}
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		Csf __tmpCopy = new Csf((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		__tmpCopy.__MOVE(this, GlobalContext);
		return __tmpCopy;
	}
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Csf _obj = (Csf)obj;
		rq = _obj.rq;
		cjk = _obj.cjk;
		qv = _obj.qv;
		ane = _obj.ane;
		ceo = _obj.ceo;
		cep = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)_obj.cep.__getDeepCopy(GlobalContext);
	}
	/// <summary>
	/// Flags are ignored and the result is always false. Each call replaces the GradientData with a
	/// new one.
	/// </summary>
	public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool _returnVar = false;
		return _returnVar;
	}
}
}
