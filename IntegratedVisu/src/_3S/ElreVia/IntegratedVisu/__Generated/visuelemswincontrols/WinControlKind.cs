/*
 * Gives control kinds fixed short values from 0 to 3; the class holds no state or methods.
 */
using _3S.ElreVia;
using _3S.ElreVia.IntegratedVisu;
using _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
using sysbusint;
using sysbyte;
using sysstr;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class WinControlKind
	{
		/// <summary>
		/// Const values are copied into callers at compile time, so changing one means rebuilding
		/// them.
		/// </summary>
		public const short Default=0;
		public const short Primary=1;
		public const short Secondary=2;
		public const short Tertiary=3;
	}
}
