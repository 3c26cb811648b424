/*
 * Declares the public class Evr with no members of its own.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Evr
	{
	}
}
