/*
 * Defines two short constants in Obm, Obn as 0 and Obo as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Obm
	{
		public const short Obn = 0;
		public const short Obo = 1;
	}
}
