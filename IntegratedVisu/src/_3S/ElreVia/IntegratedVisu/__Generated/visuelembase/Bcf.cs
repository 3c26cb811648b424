/*
 * Defines eleven Int16 constants, numbered 0 to 10 in declaration order, with bhh as 0 and
 * Initialize as 1; there are no other members.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Bcf {
		public const System.Int16 bhh = 0;
		public const System.Int16 Initialize = 1;
		public const System.Int16 Bcg = 2;
		public const System.Int16 Bch = 3;
		public const System.Int16 Bci = 4;
		public const System.Int16 Bcj = 5;
		public const System.Int16 Bck = 6;
		public const System.Int16 Bcl = 7;
		public const System.Int16 Bcm = 8;
		public const System.Int16 Bcn = 9;
		public const System.Int16 Bco = 10;
	}
}
