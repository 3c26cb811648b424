/*
 * Declares an internal class named Strings that has no members.
 */
namespace PELTELOR.ElreVia.CAMObject
{
	internal class Strings
	{
	}
}
