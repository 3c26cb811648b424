/*
 * Defines two Int16 constants, 0 and 1, and has no other members.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelem3dpath {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Bat {
		public const System.Int16 Bau = 0;
		public const System.Int16 Bav = 1;
	}
}
