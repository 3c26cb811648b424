/*
 * Defines short constants in Wet: Vlk as 0, Weu to Wfg as 40 to 52, Wfh to Wfu as 60 to 73, and
 * Vly as 255.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Wet
	{
		public const short Vlk = 0;
		public const short Weu = 40;
		public const short Wev = 41;
		public const short Wew = 42;
		public const short Wex = 43;
		public const short Wey = 44;
		public const short Wez = 45;
		public const short Wfa = 46;
		public const short Wfb = 47;
		public const short Wfc = 48;
		public const short Wfd = 49;
		public const short Wfe = 50;
		public const short Wff = 51;
		public const short Wfg = 52;
		/// <summary>
		/// Values 53 to 59 lie between the two runs and match no member; Wfh starts the second run
		/// at 60.
		/// </summary>
		public const short Wfh = 60;
		public const short Wfi = 61;
		public const short Wfj = 62;
		public const short Wfk = 63;
		public const short Wfl = 64;
		public const short Wfm = 65;
		public const short Wfn = 66;
		public const short Wfo = 67;
		public const short Wfp = 68;
		public const short Wfq = 69;
		public const short Wfr = 70;
		public const short Wfs = 71;
		public const short Wft = 72;
		public const short Wfu = 73;
		/// <summary>
		/// Vly at 255 is the largest value and sits apart from both runs.
		/// </summary>
		public const short Vly = 255;
	}
}
