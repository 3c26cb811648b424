/*
 * Names four consecutive short indices, 0 to 3, which the constructor assigns in declaration
 * order. __Init leaves them untouched, so it neither resets nor checks them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

public class MeterIndexes
{
	public short First;
	
	public short Second;
	
	public short Third;
	
	public short Fourth;
	
	
	public MeterIndexes(IGlobalContext GlobalContext)
	{
		this.First = ((short) (0));
		this.Second = ((short) (1));
		this.Third = ((short) (2));
		this.Fourth = ((short) (3));
	}
	
	public void __Init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
	}
}
