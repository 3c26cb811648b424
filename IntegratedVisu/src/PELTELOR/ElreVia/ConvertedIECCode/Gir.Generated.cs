/*
 * Defines two short constants in Gir, Gis as 0 and Git as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Gir
	{
		public const short Gis = 0;
		public const short Git = 1;
	}
}
