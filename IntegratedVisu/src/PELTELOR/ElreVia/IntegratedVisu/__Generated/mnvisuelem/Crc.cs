/*
 * Holds a short and three references: a BoolVariable and two OnlineVariableValue objects.
 * Construction and arm both reset them through __init. __getDeepCopy copies only the top level, so
 * the copy shares all three referenced objects with its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem{
public partial class Crc
{
	/// <summary>
	/// Holds a short defaulting to 10 and three references defaulting to null.
	/// </summary>
	public short crd;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable cre;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue crf;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue crg;
	public Crc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// The cast throws InvalidCastException unless the context is a __GlobalContext.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		crd = 10;
		cre = null;
		crf = null;
		crg = null;
	}
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		// The constructor has already reset the copy to crd 10 and null references. __MOVE then
		// overwrites all four fields.
		Crc __tmpCopy = new Crc((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		__tmpCopy.__MOVE(this, GlobalContext);
		return __tmpCopy;
	}
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// An obj of another type throws InvalidCastException here, and a null obj throws
		// NullReferenceException on the next line.
		Crc _obj = (Crc)obj;
		crd = _obj.crd;
		// References are copied, not deep-copied, so copy and source share the same objects.
		cre = _obj.cre;
		crf = _obj.crf;
		crg = _obj.crg;
	}
	public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// Always returns false after resetting every field.
		__init(GlobalContext);
		bool _returnVar = false;
		return _returnVar;
	}
}
}
