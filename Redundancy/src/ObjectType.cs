namespace PELTELOR.ElreVia.Redundancy
{
	/// <summary>
	/// The kind of object that a non-redundant area names.
	/// </summary>
	public enum ObjectType
	{
		POU,
		GVL
	}
}
