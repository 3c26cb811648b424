namespace PELTELOR.ElreVia.VisualElem
{
	/// <summary>
	/// The configuration of a "change shown frame" input action that selects a frame through a
	/// variable: assigned directly by its path or through an expression, with an index expression.
	/// </summary>
	public interface IGlobalFrameSelectionChange
	{
		GlobalAssignType Type { get; set; }

		string AssignDirectly { get; set; }

		string AssignExpression { get; set; }

		string IndexExpression { get; set; }
	}
}
