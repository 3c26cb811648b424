/*
 * Declares a second Vqw in the alarmmanager namespace with the same members and values as
 * ConvertedIECCode.Vqw; the two are distinct types, so editing one leaves the other unchanged.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
	public class Vqw
	{
		public const short Vqx = 255;
		public const short Scy = 0;
		public const short jxa = 2;
		public const short Vqy = 3;
		public const short Vqz = 4;
		public const short Vra = 5;
		public const short Vrb = 1;
	}
}
