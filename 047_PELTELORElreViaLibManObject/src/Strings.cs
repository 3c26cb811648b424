namespace PELTELOR.ElreVia.LibManObject
{
	/// <summary>
	/// Names the strings of the library manager (Strings.resx), which the resource manager reads.
	/// </summary>
	internal class Strings
	{
	}
}
