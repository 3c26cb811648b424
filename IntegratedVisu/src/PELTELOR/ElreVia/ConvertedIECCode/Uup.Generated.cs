/*
 * Defines short constants in Uup in three numbered runs: uuo to Uva at 0 to 13 with 5 left out,
 * Uvb to Uvj at 102 to 110, and Uvk to Uvt at 201 to 210.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Uup
	{
		public const short uuo = 0;
		public const short Uuq = 1;
		public const short Uur = 2;
		public const short Uus = 3;
		public const short Uut = 4;
		/// <summary>
		/// No member holds 5; the values step from Uut at 4 to Uuu at 6, so 5 matches no name here.
		/// </summary>
		public const short Uuu = 6;
		public const short Uuv = 7;
		public const short Uuw = 8;
		public const short Uux = 9;
		public const short ei = 10;
		public const short Uuy = 11;
		public const short Uuz = 12;
		public const short Uva = 13;
		/// <summary>
		/// Xaz reuses the names Uuq to Uva with other numbers, e.g. Uur is 2 here and 1 in Xaz, so
		/// the class name decides the value.
		/// </summary>
		public const short Uvb = 102;
		public const short Uvc = 103;
		public const short Uvd = 104;
		public const short Uve = 105;
		public const short Uvf = 106;
		public const short Uvg = 107;
		public const short Uvh = 108;
		public const short Uvi = 109;
		public const short Uvj = 110;
		public const short Uvk = 201;
		public const short Uvl = 202;
		public const short Uvm = 203;
		public const short Uvn = 204;
		public const short Uvo = 205;
		public const short Uvp = 206;
		public const short Uvq = 207;
		public const short Uvr = 208;
		public const short Uvs = 209;
		public const short Uvt = 210;
	}
}
