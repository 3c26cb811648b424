/*
 * Holds one BoolVariable field, which __init sets to null and the constructor reaches through arm.
 * __getDeepCopy creates a new instance, and __MOVE assigns the field directly from the source, so
 * a copy of a fresh instance also holds null.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem{
public partial class Crm
{
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable cre;
	public Crm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		cre = null;
	}
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		Crm __tmpCopy = new Crm((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		__tmpCopy.__MOVE(this, GlobalContext);
		return __tmpCopy;
	}
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Crm _obj = (Crm)obj;
		// No __getDeepCopy call is made here, so a null source value is copied without error.
		cre = _obj.cre;
	}
	/// <summary>
	/// Flags are ignored. The result is false on every call, and the field returns to null.
	/// </summary>
	public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool _returnVar = false;
		return _returnVar;
	}
}
}
