/*
 * Declares Lyj as a public class that has no members.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Lyj
	{
	}
}
