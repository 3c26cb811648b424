/*
 * Base class for Cpr that holds three Cpu objects and the int cqd on top of what Cpe holds. The
 * constructor calls arm, which re-runs __init. __init lets Cpe initialize first and then creates
 * new Cpu objects, so every arm call discards the previous ones. __getDeepCopy and __MOVE give
 * each copy its own Cpu objects through Cpu.__getDeepCopy, while cpf and cqd are assigned
 * directly.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem{
public class Cps : Cpe
{
	public Cpu cpt;
	public Cpu cqb;
	public Cpu cqc;
	public int cqd;
	public Cps(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext): base(GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		// arm is virtual, so for a Cpr this call runs Cpr.arm and therefore Cpr.__init, not only
		// this class's __init.
		arm(false, false, GlobalContext);
	}
	public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		base.__init(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		// Three separate instances are created, so changing one Cpu does not affect the others.
		cpt = new Cpu(GlobalContext);
		cqb = new Cpu(GlobalContext);
		cqc = new Cpu(GlobalContext);
		cqd = 0;
	}
	public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		Cps __tmpCopy = new Cps((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		__tmpCopy.__MOVE(this, GlobalContext);
		return __tmpCopy;
	}
	public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Cps _obj = (Cps)obj;
		cpf = _obj.cpf;
		// Each Cpu is deep-copied, so the copy and the source hold distinct objects. A null Cpu in
		// the source makes this call throw NullReferenceException.
		cpt = (Cpu)_obj.cpt.__getDeepCopy(GlobalContext);
		cqb = (Cpu)_obj.cqb.__getDeepCopy(GlobalContext);
		cqc = (Cpu)_obj.cqc.__getDeepCopy(GlobalContext);
		cqd = _obj.cqd;
	}
	/// <summary>
	/// Both flags are ignored and false is returned on every call.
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
	public virtual void cqe(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Ced, short cqg, double cqh, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Ced = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)Ced.__getDeepCopy(GlobalContext);
	}
	public override void cpj(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 bna, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint element;
		element = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
	}
}
}
