/*
 * Defines four short constants in Zfx, Zfy to pdm, as 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Zfx
	{
		public const short Zfy = 0;
		public const short Zfz = 1;
		public const short Zga = 2;
		public const short pdm = 3;
	}
}
