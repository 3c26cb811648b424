/*
 * Defines short constants Wfy, Wfz and Wga in Wfx as 0, 1, 16.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Wfx
	{
		public const short Wfy = 0;
		public const short Wfz = 1;
		public const short Wga = 16;
	}
}
