/*
 * Pairs an archive category with one item id, the unit the extract dialog and command pass around.
 */
namespace PELTELOR.ElreVia.ProjectArchive
{
	internal class ProjectArchiveItem : IProjectArchiveItem
	{
		internal ProjectArchiveItem(IProjectArchiveCategory category, string stId)
		{
			Category = category;
			Id = stId;
		}

		public IProjectArchiveCategory Category { get; }

		public string Id { get; }
	}
}
