/*
 * Holds two int limits, a precision and three timings named in milliseconds, all set by the
 * constructor: LowLimit 50, HighLimit 100, Precision 3, RefreshMs 1000, and ResponseMs and
 * TimeoutMs 2000. __Init changes none of them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter;

using System.Security;
using System.Security.Permissions;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

public class MeterThresholds
{
	public int LowLimit;
	
	public int HighLimit;
	
	public short Precision;
	
	public short RefreshMs;
	
	public short ResponseMs;
	
	public short TimeoutMs;
	
	
	public MeterThresholds(IGlobalContext GlobalContext)
	{
		this.LowLimit = 50;
		this.HighLimit = 100;
		this.Precision = 3;
		this.RefreshMs = 1000;
		this.ResponseMs = 2000;
		this.TimeoutMs = 2000;
	}
	
	public void __Init(IGlobalContext GlobalContext)
	{
		__GlobalContext __gcontext = (__GlobalContext) GlobalContext;
	}
}
