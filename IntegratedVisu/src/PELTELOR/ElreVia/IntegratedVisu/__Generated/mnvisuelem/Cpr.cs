/*
 * Holds a VisuPoint, a short and a double that cqe stores and cpi zeroes, plus cqi, cqj and cqk,
 * which __init sets to 4000, 300 and 120000.0. These sit on top of the three Cpu objects and cqd
 * inherited from Cps. Construction runs arm, which runs __init. __getDeepCopy builds a fresh
 * instance and lets __MOVE overwrite every field from the source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem{
public partial class Cpr : Cps
{
	public short cqi;
	public short cqj;
	public double cqk;
	public short cqm;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint cql;
	public double cqn;
	/// <summary>
	/// arm is virtual, so the Cps constructor's own arm call already reaches this override. This
	/// second call runs __init again and builds new Cpu and VisuPoint objects with the same
	/// defaults.
	/// </summary>
	public Cpr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext): base(GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}
	public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// The base part runs first, creating the Cpu objects and zeroing cqd, before this class
		// sets its own fields.
		base.__init(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		cqi = 4000;
		cqj = 300;
		cqk = 120000.0;
		cql = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		cqm = 0;
		cqn = 0.0;
	}
	public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		Cpr __tmpCopy = new Cpr((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		__tmpCopy.__MOVE(this, GlobalContext);
		return __tmpCopy;
	}
	public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Cpr _obj = (Cpr)obj;
		// Inherited fields are copied here rather than through base.__MOVE. A field added to Cps
		// must also be added to this list, or copies of Cpr will keep its default.
		cpf = _obj.cpf;
		cpt = (Cpu)_obj.cpt.__getDeepCopy(GlobalContext);
		cqb = (Cpu)_obj.cqb.__getDeepCopy(GlobalContext);
		cqc = (Cpu)_obj.cqc.__getDeepCopy(GlobalContext);
		cqd = _obj.cqd;
		cqi = _obj.cqi;
		cqj = _obj.cqj;
		cqk = _obj.cqk;
		cql = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_obj.cql.__getDeepCopy(GlobalContext);
		cqm = _obj.cqm;
		cqn = _obj.cqn;
	}
	/// <summary>
	/// The flags are not read and the result is false on every call.
	/// </summary>
	public override bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool _returnVar = false;
		return _returnVar;
	}
	public override void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	public override void cqe(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Ced, short cqg, double cqh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// Ced is deep-copied and then copied again into cql, so cql never shares an object with
		// the caller's point.
		Ced = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Ced.__getDeepCopy(GlobalContext);
		cql = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Ced.__getDeepCopy(GlobalContext);
		cqm = cqg;
		cqn = cqh;
	}
	public override void cpi(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		// cql is zeroed in place rather than replaced. cqi, cqj and cqk are not reset.
		cql.X = 0;
		cql.Y = 0;
		cqm = 0;
		cqn = 0.0;
	}
}
}
