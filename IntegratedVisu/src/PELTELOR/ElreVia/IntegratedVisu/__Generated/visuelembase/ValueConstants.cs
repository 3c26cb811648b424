/*
 * Holds DefaultStep, a long constant equal to 1.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{

	public class ValueConstants
	{
		public const long DefaultStep = (long)1;
	}
}
