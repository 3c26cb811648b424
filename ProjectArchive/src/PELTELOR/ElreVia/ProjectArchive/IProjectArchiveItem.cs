namespace PELTELOR.ElreVia.ProjectArchive
{
	/// <summary>
	/// One item of a project archive: its id within its category.
	/// </summary>
	public interface IProjectArchiveItem
	{
		IProjectArchiveCategory Category { get; }

		string Id { get; }
	}
}
