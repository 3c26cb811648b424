/*
 * Defines two short constants in Qln, Qlo as 0 and Qlp as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Qln
	{
		public const short Qlo = 0;
		public const short Qlp = 1;
	}
}
