/*
 * Defines two short constants in Mot, Mou as 6 and Mov as 7.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Mot
	{
		public const short Mou = 6;
		public const short Mov = 7;
	}
}
