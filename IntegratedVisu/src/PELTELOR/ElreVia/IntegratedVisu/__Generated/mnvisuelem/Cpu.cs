/*
 * Holds a double, a short and a VisuPoint; __init resets the numbers to zero and creates a new
 * point, and the constructor runs it through arm. __getDeepCopy creates an initialized instance,
 * and __MOVE then replaces its point with a deep copy of the source's and copies the two numbers.
 * The copy therefore shares no VisuPoint with the source. alb and Update are virtual and empty
 * here.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem{
public partial class Cpu
{
	public double cpv;
	public short cpw;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ws;
	public Cpu(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		// arm is virtual, so an override in a subclass runs here, before the subclass constructor
		// body.
		arm(false, false, GlobalContext);
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		ws = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		cpv = 0.0;
		cpw = 0;
	}
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		Cpu __tmpCopy = new Cpu((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		// The constructor has already built a default VisuPoint, and __MOVE then replaces it with
		// a copy of the source's.
		__tmpCopy.__MOVE(this, GlobalContext);
		return __tmpCopy;
	}
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Cpu _obj = (Cpu)obj;
		ws = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_obj.ws.__getDeepCopy(GlobalContext);
		cpv = _obj.cpv;
		cpw = _obj.cpw;
	}
	/// <summary>
	/// The two flags are not read and the result is always false. Calling it again resets every
	/// field.
	/// </summary>
	public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool _returnVar = false;
		return _returnVar;
	}
	public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
	public virtual void Update(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4 bna, int cqa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	}
}
}
