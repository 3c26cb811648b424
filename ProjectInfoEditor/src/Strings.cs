namespace PELTELOR.ElreVia.ProjectInfoEditor
{
	/// <summary>
	/// Names the strings of the project-information editor (Strings.resx), which the resource
	/// manager reads.
	/// </summary>
	internal class Strings
	{
	}
}
