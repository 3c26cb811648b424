/*
 * Groups the item nodes of one archive category under a root row of the archive tree. The row
 * shows a check image, chosen by the model's IsChecked for this node, and the category text. Items
 * are appended by AddItemNode and can be reordered by SwapChildren. The node itself cannot be
 * edited and has no parent.
 */
using System.Collections.Generic;
using PELTELOR.ElreVia.Controls.Controls;

namespace PELTELOR.ElreVia.ProjectArchive
{
	/// <summary>
	/// A category of the archive tree with its items; it shows as checked when all its items are.
	/// </summary>
	internal class ArchiveCategoryNode : ITreeTableNode
	{
		private readonly ArchiveModel _model;
		private readonly List<ArchiveItemNode> _items = new List<ArchiveItemNode>();

		internal ArchiveCategoryNode(ArchiveModel model, IProjectArchiveCategory category)
		{
			_model = model;
			Category = category;
		}

		internal IProjectArchiveCategory Category { get; }

		internal void AddItemNode(ArchiveItemNode node)
		{
			_items.Add(node);
		}

		public int ChildCount => _items.Count;

		public ITreeTableNode GetChild(int nIndex) => _items[nIndex];

		/// <summary>
		/// A node of another type is cast to null and is looked up as null.
		/// </summary>
		public int GetIndex(ITreeTableNode node) => _items.IndexOf(node as ArchiveItemNode);

		/// <summary>
		/// The check state is computed by the model on each call; this node stores none.
		/// </summary>
		public object GetValue(int nColumnIndex) => new IconLabelTreeTableViewCellData(CheckImages.Get(_model.IsChecked(this)), Category.Text);

		public bool HasChildren => _items.Count > 0;

		public bool IsEditable(int nColumnIndex) => false;

		public ITreeTableNode Parent => null;

		public void SetValue(int nColumnIndex, object value)
		{
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
			ArchiveItemNode node = _items[nIndex1];
			_items[nIndex1] = _items[nIndex2];
			_items[nIndex2] = node;
		}
	}
}
