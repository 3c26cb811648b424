/*
 * Declares two public short constants, holding zero and one respectively.
 */
using System.Windows.Forms;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class Mlf
	{
		public const short Mlg = 0;
		public const short ixv = (short)1;
	}
}
