/*
 * Defines short constants im, ip and Pob in Poa as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Poa
	{
		public const short im = 0;
		public const short ip = 1;
		public const short Pob = 2;
	}
}
