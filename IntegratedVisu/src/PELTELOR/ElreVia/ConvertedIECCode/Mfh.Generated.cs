/*
 * Defines short constants kdh, Mfi and Mfj in Mfh as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Mfh
	{
		public const short kdh = 0;
		public const short Mfi = 1;
		public const short Mfj = 2;
	}
}
