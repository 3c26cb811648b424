/*
 * Defines short constants awz as 0 and axa as 1, matching Pof's members.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Lrj
	{
		public const short awz = 0;
		public const short axa = 1;
	}
}
