/*
 * Defines two short constants in Mri, Mrj as 0 and Mrk as 1.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Mri
	{
		public const short Mrj = 0;
		public const short Mrk = 1;
	}
}
