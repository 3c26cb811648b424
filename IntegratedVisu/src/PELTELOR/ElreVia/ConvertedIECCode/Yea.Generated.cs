/*
 * Defines two short constants in Yea, Fqh as 0 and Fqi as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Yea
	{
		public const short Fqh = 0;
		public const short Fqi = 1;
	}
}
