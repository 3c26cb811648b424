/*
 * Four named short constants with the values 0 to 3.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Dir
	{
		public const short Dis = 0;

		public const short aeu = 1;

		public const short Dit = 2;

		public const short Diu = 3;
	}
}
