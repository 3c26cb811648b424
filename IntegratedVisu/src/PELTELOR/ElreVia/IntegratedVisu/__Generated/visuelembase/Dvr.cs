/*
 * Ten short values fixed by the constructor: 400, 20, 0, then -1 to -6, and -11. __Init changes
 * none of them.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	public class Dvr
	{
		public short dvs;

		public short dvt;

		public short dvu;

		public short dvq;

		public short dvv;

		public short dvw;

		public short dvx;

		public short dvy;

		public short dvz;

		public short dwa;

		public Dvr(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			dvs = 400;
			dvt = 20;
			dvu = 0;
			dvq = -1;
			dvv = -2;
			dvw = -3;
			dvx = -4;
			dvy = -5;
			dvz = -6;
			dwa = -11;
		}

		public void __Init(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
		}
	}
}
