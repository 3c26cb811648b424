/*
 * Holds the same six fields as Csf and Csh. The defaults are a silver and a red colour, true, and
 * a gradient from red to white whose ahw is 0 rather than the 90 the other two use. The
 * constructor reaches __init through arm. Copies assign the scalars directly and deep-copy the
 * GradientData.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem{
public partial class Csj
{
	public short rq;
	public short cjk;
	public long qv;
	public long ane;
	public bool ceo;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData cep;
	public Csj(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// The cast throws InvalidCastException unless the context is a __GlobalContext, which
		// __init needs to reach Visuelembase.Constants2.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		rq = 1;
		cjk = 0;
		qv = _GlobalContext.Visuelembase.Constants2.ColorArgbSilver;
		ane = _GlobalContext.Visuelembase.Constants2.ColorArgbRed;
		ceo = true;
		cep = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		// Both gradient colours are masked to their low 32 bits, so a constant of -1 would be
		// stored as 4294967295. qv and ane keep the unmasked long values.
		cep.Color1 = _GlobalContext.Visuelembase.Constants2.ColorArgbRed&0xFFFFFFFFL;
		cep.Color2 = _GlobalContext.Visuelembase.Constants2.ColorWhite&0xFFFFFFFFL;
		cep.GradientType = 0;
		cep.ahw = 0;
	}
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		Csj __tmpCopy = new Csj((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		__tmpCopy.__MOVE(this, GlobalContext);
		return __tmpCopy;
	}
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Csj _obj = (Csj)obj;
		rq = _obj.rq;
		cjk = _obj.cjk;
		qv = _obj.qv;
		ane = _obj.ane;
		ceo = _obj.ceo;
		// Each copy gets its own GradientData, so edits to one instance's gradient stay local.
		cep = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)_obj.cep.__getDeepCopy(GlobalContext);
	}
	/// <summary>
	/// Flags are ignored and the result is always false. A call rebuilds the GradientData.
	/// </summary>
	public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool _returnVar = false;
		return _returnVar;
	}
}
}
