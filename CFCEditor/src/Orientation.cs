namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>The direction of a straight piece of a routed connection.</summary>
	internal enum Orientation
	{
		Horizontal,
		Vertical
	}
}
