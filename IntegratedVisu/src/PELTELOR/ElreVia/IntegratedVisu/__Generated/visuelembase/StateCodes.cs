/*
 * Short mode codes for none, read and write, numbered 0 to 2.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{

	public class StateCodes
	{
		public const short ModeNone = (short)0;
		public const short ModeRead = (short)1;
		public const short ModeWrite = (short)2;
	}
}
