namespace PELTELOR.ElreVia.LibManEditor.LibraryRepository
{
	/// <summary>A node that shows a library's icon, which the library icon provider may determine later; it is told when the icon is there.</summary>
	internal abstract class DelayedLoadingIconSupportingAbstractTreeTableNode
	{
		internal abstract void IconAvailable();
	}

	/// <summary>A node of a library in the repository's lists.</summary>
	internal abstract class AbstractLibraryNode : DelayedLoadingIconSupportingAbstractTreeTableNode
	{
	}
}
