/*
 * Defines two short constants in Xnz, Xoa as 0 and Xob as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Xnz
	{
		public const short Xoa = 0;
		public const short Xob = 1;
	}
}
