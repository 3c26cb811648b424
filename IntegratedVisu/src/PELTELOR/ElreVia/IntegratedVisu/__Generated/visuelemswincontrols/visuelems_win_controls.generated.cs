/*
 * Holds two 16-bit integer constants, zero and one; const values are copied into callers at
 * compile time.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class Nqg
	{
		public const System.Int16 Nqh = 0;
		public const System.Int16 kbf = 1;
	}
}
