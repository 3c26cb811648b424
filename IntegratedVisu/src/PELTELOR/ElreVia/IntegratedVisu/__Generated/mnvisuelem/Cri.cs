/*
 * Holds a BoolVariable and two OnlineVariableValue fields, all set to null by __init, which the
 * constructor runs through arm. __getDeepCopy builds a new instance, and __MOVE assigns the three
 * fields straight from the source with no __getDeepCopy call.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem{
public partial class Cri
{
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable cre;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue crj;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue crk;
	public Cri(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// The cast throws InvalidCastException if the context is not a __GlobalContext, so
		// construction needs that concrete type.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		// Every field starts null and has to be assigned before use. Copying an instance with null
		// fields still works, since __MOVE never dereferences them.
		cre = null;
		crj = null;
		crk = null;
	}
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		Cri __tmpCopy = new Cri((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		__tmpCopy.__MOVE(this, GlobalContext);
		return __tmpCopy;
	}
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Cri _obj = (Cri)obj;
		cre = _obj.cre;
		crj = _obj.crj;
		crk = _obj.crk;
	}
	/// <summary>
	/// Flags are ignored, false is returned, and all three fields go back to null.
	/// </summary>
	public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool _returnVar = false;
		return _returnVar;
	}
}
}
