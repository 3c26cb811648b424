/*
 * Defines four Int16 constants, numbered 0 to 3 in declaration order, and has no other members.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Baj {
		public const System.Int16 Bak = 0;
		public const System.Int16 Bal = 1;
		public const System.Int16 Bam = 2;
		public const System.Int16 Ban = 3;
	}
}
