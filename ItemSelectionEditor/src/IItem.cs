namespace PELTELOR.ElreVia.ItemSelectionEditor
{
	/// <summary>
	/// An item of a selection tree: its name, its parent and its children.
	/// </summary>
	public interface IItem
	{
		string Name { get; }

		IItem Parent { get; }

		int ChildCount { get; }

		IItem GetChildAt(int nIndex);
	}
}
