/*
 * Defines short constants uen, Text and Zoe in Zod as 0, 1, 2.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Zod
	{
		public const short uen = 0;
		public const short Text = 1;
		public const short Zoe = 2;
	}
}
