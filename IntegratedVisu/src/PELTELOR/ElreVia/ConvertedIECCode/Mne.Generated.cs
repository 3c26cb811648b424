/*
 * Defines short constants im, ip, hr, ht in Mne as 0, 1, 2, 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Mne
	{
		public const short im = 0;
		public const short ip = 1;
		public const short hr = 2;
		public const short ht = 3;
	}
}
