/*
 * Defines four Int16 constants, Bcr through Bcu, valued 0 to 3.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Bcq {
		public const System.Int16 Bcr = 0;
		public const System.Int16 Bcs = 1;
		public const System.Int16 Bct = 2;
		public const System.Int16 Bcu = 3;
	}
}
