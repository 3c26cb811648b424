/*
 * Holds named short constants for dialog buttons, each on a separate bit so several can be ORed
 * into one mask.
 */
using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase { 
	public class VisuElemBase 
	{
		/// <summary>
		/// Empty is zero, so a mask equal to it holds no button.
		/// </summary>
		public const short Empty = 0;
		public const short Ok = 1;
		public const short Next = 2;
		public const short End = 4;
		public const short Previous = 8;
		public const short First = 16;
		public const short Last = 32;
		public const short Change = 64;
		public const short Cancel = 128;
		public const short Print = 256;
		public const short Dialog = 512;
	}
}
