/*
 * Declares the public class Gys, which holds no members.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
	public class Gys
	{
	}
}
