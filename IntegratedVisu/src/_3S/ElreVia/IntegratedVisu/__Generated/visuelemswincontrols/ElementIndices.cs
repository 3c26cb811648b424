/*
 * Defines named short constants for the index values zero and one.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	public class ElementIndices
	{
		public const short First = 0;
		public const short Second = 1;
	}
}
