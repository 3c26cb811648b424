/*
 * Defines four short constants in Zzv, lby to Zzy, as 0 to 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Zzv
	{
		public const short lby = 0;
		public const short Zzw = 1;
		public const short Zzx = 2;
		public const short Zzy = 3;
	}
}
