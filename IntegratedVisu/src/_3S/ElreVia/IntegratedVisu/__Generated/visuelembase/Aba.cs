/*
 * Defines two Int16 constants, eep as 0 and Dravevio as 1.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using _3S._3SLangStandard.Rtl;
	using VisuGenerated;
	public class Aba {
		public const System.Int16 eep = 0;
		public const System.Int16 Dravevio = 1;
	}
}
