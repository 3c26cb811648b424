/*
 * A leaf row of the archive tree for one item id of a category. It shows a check image from
 * Checked and the name that the parent's category gives the id. It has no children and cannot be
 * edited, and SetValue and SwapChildren do nothing.
 */
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.ProjectArchive
{
	/// <summary>
	/// An item of the archive tree, named by its category.
	/// </summary>
	internal class ArchiveItemNode : ITreeTableNode
	{
		private readonly ArchiveCategoryNode _parent;

		internal ArchiveItemNode(ArchiveCategoryNode parent, string stId)
		{
			_parent = parent;
			Id = stId;
		}

		internal string Id { get; }

		/// <summary>
		/// Set from outside; this node reads it only to pick its check image.
		/// </summary>
		internal bool Checked { get; set; }

		public int ChildCount => 0;

		public ITreeTableNode GetChild(int nIndex) => null;

		public int GetIndex(ITreeTableNode node) => -1;

		public object GetValue(int nColumnIndex) => new IconLabelTreeTableViewCellData(CheckImages.Get(Checked), _parent.Category.GetArchiveItemDisplayName(Id));

		public bool HasChildren => false;

		public bool IsEditable(int nColumnIndex) => false;

		public ITreeTableNode Parent => _parent;

		public void SetValue(int nColumnIndex, object value)
		{
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
		}
	}
}
