/*
 * Uses the same six fields and copy scheme as Csf, but ane defaults to red. The gradient runs from
 * a colour read out of the MnVisuElements global instances to white. The constructor reaches
 * __init through arm, and __getDeepCopy with __MOVE copies the scalars and deep-copies the
 * GradientData.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem{
public partial class Csh
{
	public short rq;
	public short cjk;
	public long qv;
	public long ane;
	public bool ceo;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData cep;
	public Csh(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		rq = 1;
		cjk = 0;
		qv = _GlobalContext.Visuelembase.Constants2.ColorArgbSilver;
		ane = _GlobalContext.Visuelembase.Constants2.ColorArgbRed;
		ceo = true;
		cep = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		// GetGlobalInstances("MnVisuElements") must return a __GlobalContextMnVisuElements whose
		// Mnvisuelem.Cby is set. Any other type makes the cast throw InvalidCastException, and a
		// null result or null member throws NullReferenceException, either of which aborts
		// construction. The value is then masked to its low 32 bits, like Color2.
		cep.Color1 = ((__GlobalContextMnVisuElements)_GlobalContext.GetGlobalInstances("MnVisuElements")).Mnvisuelem.Cby.cbz&0xFFFFFFFFL;
		cep.Color2 = _GlobalContext.Visuelembase.Constants2.ColorWhite&0xFFFFFFFFL;
		cep.GradientType = 0;
		cep.ahw = 90;
	}
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		Csh __tmpCopy = new Csh((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		__tmpCopy.__MOVE(this, GlobalContext);
		return __tmpCopy;
	}
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Csh _obj = (Csh)obj;
		rq = _obj.rq;
		cjk = _obj.cjk;
		qv = _obj.qv;
		ane = _obj.ane;
		ceo = _obj.ceo;
		// The GradientData is deep-copied, so changing the copy's gradient leaves the source
		// unchanged.
		cep = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.GradientData)_obj.cep.__getDeepCopy(GlobalContext);
	}
	/// <summary>
	/// Flags are not read and false is returned on every call. A call replaces the GradientData
	/// with a freshly built one.
	/// </summary>
	public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool _returnVar = false;
		return _returnVar;
	}
}
}
