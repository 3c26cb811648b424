/*
 * Defines two short constants in Qer, Qes as 0 and qce as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Qer
	{
		public const short Qes = 0;
		public const short qce = 1;
	}
}
