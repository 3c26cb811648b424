namespace PELTELOR.ElreVia.VisualElem
{
	/// <summary>The stored form of GlobalAssignType in GlobalFrameSelection; the two stay in step.</summary>
	public enum AssignType
	{
		Directly,
		Expression
	}
}
