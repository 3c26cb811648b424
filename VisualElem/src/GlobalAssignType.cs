namespace PELTELOR.ElreVia.VisualElem
{
	/// <summary>How a globally changed frame is assigned: by a variable path or by an expression.</summary>
	public enum GlobalAssignType
	{
		Directly,
		Expression
	}
}
