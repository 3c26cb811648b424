/*
 * Defines three short constants with the values 0, 1 and 2.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot {
	public class Pok {
		public const short bhi = 0;
		public const short Pol = 1;
		public const short bhj = 2;

		public Pok() {
		}
	}
}
