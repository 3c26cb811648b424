/*
 * Defines four short status codes, numbered 0 through 3, as named constants.
 */
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase { 
	public class VisuConstants 
	{
		public const short Normal = 0;
		public const short Abort = 1;
		public const short Cancel = 2;
		public const short NeedData = 3;
	}
}
