/*
 * Defines two short constants in Yzt, aet as 0 and Yzu as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Yzt
	{
		public const short aet = 0;
		public const short Yzu = 1;
	}
}
