/*
 * Holds two short constants: hfv is 0 and Aep is 1.
 */
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	public class Aeo 
	{
		// Class variables
		public const short hfv = 0;
		public const short Aep = 1;
	}
}
