namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>A library that the full-text search of the find-library dialog found (its icons lie in this assembly's resources).</summary>
	internal class FullTextSearchLibraryResultTreeTableNode
	{
	}
}
