namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>
	/// Marks an element that lays itself out (frames, groups, tab controls, text editors). Nothing
	/// calls a member through it.
	/// </summary>
	public interface IElementLayout
	{
	}
}
