/*
 * Defines short constants in Ory with gt as 0 and single bits 1 to 32, plus a static field Osf.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Ory
	{
		public const short gt = 0;
		public const short Orz = 1;
		public const short Osa = 2;
		public const short Osb = 4;
		public const short Osc = 8;
		public const short Osd = 16;
		public const short Ose = 32;
		/// <summary>
		/// Osf is static, not const: it can be reassigned at run time and cannot be a case label;
		/// its starting value 7 equals Orz | Osa | Osb.
		/// </summary>
		public static short Osf = 7;
	}
}
