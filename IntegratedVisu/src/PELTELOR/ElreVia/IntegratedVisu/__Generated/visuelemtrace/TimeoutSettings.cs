/*
 * Holds one Timeout, which is 0 after construction and becomes 500 only once __Init runs.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class TimeoutSettings 
	{
		public long Timeout;
	
		public TimeoutSettings(IGlobalContext GlobalContext)
		{
		}
	
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Timeout = (long)500;
		}
	}
	
}
