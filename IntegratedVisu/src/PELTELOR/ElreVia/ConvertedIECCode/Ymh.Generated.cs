/*
 * Defines short constants Xse, qk, Ymi and Mou in Ymh as 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Ymh
	{
		public const short Xse = 0;
		public const short qk = 1;
		public const short Ymi = 2;
		public const short Mou = 3;
	}
}
