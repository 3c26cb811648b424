/*
 * Defines two short constants, Off as 0 and On as 1, and nothing else.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class TraceModes 
	{
		public const short Off = (short)0;
		public const short On = (short)1;
	
	}
	
}
