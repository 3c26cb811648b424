namespace _3S.ElreVia.CAMObject
{
	internal class Strings
	{
	}
}
