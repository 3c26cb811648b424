/*
 * Holds a short and a table of 256 VisuPoint entries. __init, run by the constructor through arm,
 * builds the table through __ArrayCopyMnVisuElements.__CREATE_0 and then fills every slot with a
 * new point. __MOVE copies the short and hands both tables to __ArrayCopyMnVisuElements.__MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.mnvisuelem{
public partial class Cso
{
	public short wn;
	public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint[] bhx;
	public Cso(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		arm(false, false, GlobalContext);
	}
	public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		wn = 0;
		Cso self = this;
		int index;
		int[] dimensions;
		{
			dimensions = new int[1];
			// This dimension and the loop bound below must stay equal. The loop writes indices 0
			// through 255 and would throw IndexOutOfRangeException if the created array were
			// shorter.
			dimensions[0] = 256;
			self.bhx = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopyMnVisuElements.__CREATE_0(dimensions, GlobalContext);
		}
		{
			for(index = 0;index <= 256-1;index += 1)
			{
				// Every slot gets its own VisuPoint, so no two entries share an object and none
				// stays null.
				bhx[index] = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
			}
		}
	}
	public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext _GlobalContext = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__GlobalContext)GlobalContext;
		Cso __tmpCopy = new Cso((PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext)(GlobalContext));
		__tmpCopy.__MOVE(this, GlobalContext);
		return __tmpCopy;
	}
	public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		Cso _obj = (Cso)obj;
		wn = _obj.wn;
		// The source table is the first argument and this instance's table the second. A fresh
		// instance from __getDeepCopy already holds 256 initialized points here.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopyMnVisuElements.__MOVE(_obj.bhx, bhx, GlobalContext);
	}
	/// <summary>
	/// Flags are ignored and false is returned. A call discards the table and builds a new one.
	/// </summary>
	public virtual bool arm(bool bwz, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool _returnVar = false;
		return _returnVar;
	}
}
}
