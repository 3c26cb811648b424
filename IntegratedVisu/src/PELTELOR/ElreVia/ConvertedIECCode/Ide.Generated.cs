/*
 * Defines long constants in Ide: Idf to Idm are the single bits 65536 to 8388608, and Idn is their
 * combined mask.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Ide
	{
		public const long gt = 0;
		public const long Idf = 65536;
		public const long Idg = 131072;
		public const long Idh = 262144;
		public const long Idi = 524288;
		public const long Idj = 1048576;
		public const long Idk = 2097152;
		public const long Idl = 4194304;
		public const long Idm = 8388608;
		/// <summary>
		/// Idn = 16711680 is the OR of the eight bits Idf through Idm (2^16 to 2^23), so value
		/// &amp; Idn keeps exactly those bits; Ido at 16777216 is the next bit above them.
		/// </summary>
		public const long Idn = 16711680;
		public const long Ido = 16777216;
	}
}
