/*
 * Defines short constants in Vqw covering 0 to 5 out of declaration order, plus Vqx at 255.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Vqw
	{
		public const short Vqx = 255;
		public const short Scy = 0;
		public const short jxa = 2;
		public const short Vqy = 3;
		public const short Vqz = 4;
		public const short Vra = 5;
		/// <summary>
		/// Vrb holds 1 even though it is listed last, after the members at 2 to 5.
		/// </summary>
		public const short Vrb = 1;
	}
}
