/*
 * Builds and queries a two-level checkable tree of project archive contents, with category nodes
 * at the root and item nodes beneath them. InitializeSave fills it from the plug-in categories for
 * a project handle, and InitializeExtract fills it from a given list of archive items. SetCheck,
 * IsChecked and GetCheckedItems cast root children to ArchiveCategoryNode and their children to
 * ArchiveItemNode, so they rely on the tree those initializers build. Check state is stored only
 * on item nodes, and a category's state is derived from its children.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.ProjectArchive
{
	class ArchiveModel : DefaultTreeTableModel
	{
		/// <summary>
		/// Orders nodes by the label text of column 0, ordinal and case-insensitive, so "alpha"
		/// sorts before "Beta"; the cast throws if that cell is not IconLabelTreeTableViewCellData.
		/// </summary>
		class Comparer : System.Collections.IComparer
		{
			internal static readonly System.Collections.IComparer Singleton = new Comparer();

			public Comparer()
			{
			}

			#region IComparer Members

			public int Compare(object x, object y)
			{
				ITreeTableNode node1 = (ITreeTableNode) x;
				ITreeTableNode node2 = (ITreeTableNode) y;
				
				string s1 = ((IconLabelTreeTableViewCellData) node1.GetValue(0)).Label.ToString();
				string s2 = ((IconLabelTreeTableViewCellData) node2.GetValue(0)).Label.ToString();
				
				return string.Compare(s1, s2, StringComparison.OrdinalIgnoreCase);
			}

			#endregion
		}

		internal void InitializeSave(int nProjectHandle)
		{
			AddColumn(string.Empty, HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);

		    var componentManager = ComponentManager.Singleton;
            // Any exception while creating a provider or listing its ids drops that whole category
            // through the empty catch.
            foreach (Guid guid in componentManager.PlugInCache.GetTypesFast(typeof(IProjectArchiveCategory).FullName))
			{
				try
				{
                    IProjectArchiveCategory provider = (IProjectArchiveCategory)componentManager.CreateInstance(guid);
					ArchiveCategoryNode categoryNode = new ArchiveCategoryNode(this, provider);
					foreach (string id in provider.GetArchiveItemIds(nProjectHandle))
					{
						ArchiveItemNode itemNode = new ArchiveItemNode(categoryNode, id);
						categoryNode.AddItemNode(itemNode);
					}
					// Categories that yield no items are never added as roots.
					if (categoryNode.ChildCount == 0)
						continue;
					// Sets every item in the category to the provider's default selection.
					SetCheck(categoryNode, provider.SelectByDefault);
					AddRootNode(categoryNode);
				}
				catch
				{
				}
			}

			Sort(Sentinel, true, Comparer.Singleton);
		}

		internal void InitializeExtract(IEnumerable<IProjectArchiveItem> items)
		{
			AddColumn(string.Empty, HorizontalAlignment.Left, IconLabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);

			// Keyed by the category's type guid, so items of the same category share one node.
			LDictionary<Guid,ArchiveCategoryNode> categoryNodes = new LDictionary<Guid, ArchiveCategoryNode>();
			
			foreach (IProjectArchiveItem item in items)
			{
				ArchiveCategoryNode categoryNode;
				categoryNodes.TryGetValue(TypeGuidAttribute.FromObject(item.Category).Guid, out categoryNode);
				if (categoryNode == null)
				{
					categoryNode = new ArchiveCategoryNode(this, item.Category);
					categoryNodes[TypeGuidAttribute.FromObject(item.Category).Guid] = categoryNode;
					// The category is added before its items are checked below, so a category
					// whose items all fail the lookup still appears with no children.
					AddRootNode(categoryNode);
				}
				
				try
				{
					// The name is discarded; the call only filters out items the category cannot
					// resolve.
					item.Category.GetArchiveItemDisplayName(item.Id);
				}
				catch
				{
					continue;
				}

				System.Diagnostics.Debug.Assert(categoryNode != null);
				ArchiveItemNode itemNode = new ArchiveItemNode(categoryNode, item.Id);
				categoryNode.AddItemNode(itemNode);
				// Runs after each added item, resetting every item in the category to the default
				// again.
				SetCheck(categoryNode, item.Category.SelectByDefault);
			}

			Sort(Sentinel, true, Comparer.Singleton);
		}

		/// <summary>
		/// A category passes the value to all its items and raises a change per item, then one for
		/// its own row; an item raises its own change and its parent's, so the category row can
		/// redraw its derived state.
		/// </summary>
		internal void SetCheck(ITreeTableNode node, bool bCheck)
		{
			if (node == null)
				return;
			if (node is ArchiveCategoryNode)
			{
				ArchiveCategoryNode categoryNode = (ArchiveCategoryNode) node;
				for (int i=0; i < categoryNode.ChildCount; ++i)
				{
					ArchiveItemNode itemNode = (ArchiveItemNode) categoryNode.GetChild(i);
					itemNode.Checked = bCheck;
					RaiseChanged(new TreeTableModelEventArgs(categoryNode, i, itemNode));
				}
				RaiseChanged(new TreeTableModelEventArgs(Sentinel, Sentinel.GetIndex(categoryNode), categoryNode));
				return;
			}
			if (node is ArchiveItemNode)
			{
				ArchiveItemNode itemNode = (ArchiveItemNode) node;
				itemNode.Checked = bCheck;
				RaiseChanged(new TreeTableModelEventArgs(itemNode.Parent, itemNode.Parent.GetIndex(itemNode), itemNode));
				RaiseChanged(new TreeTableModelEventArgs(Sentinel, Sentinel.GetIndex(itemNode.Parent), itemNode.Parent));
			}
		}
		
		internal bool IsChecked(ITreeTableNode node)
		{
			if (node == null)
				return false;
			if (node is ArchiveCategoryNode)
			{
				ArchiveCategoryNode categoryNode = (ArchiveCategoryNode) node;
				for (int i=0; i < categoryNode.ChildCount; ++i)
				{
					ArchiveItemNode itemNode = (ArchiveItemNode) categoryNode.GetChild(i);
					if (! itemNode.Checked)
						return false;
				}
				// An empty category reports unchecked, not vacuously checked.
				return categoryNode.ChildCount > 0;
			}
			return node is ArchiveItemNode && ((ArchiveItemNode) node).Checked;
		}

		/// <summary>
		/// Walks categories and items in tree order and creates a new ProjectArchiveItem for each
		/// checked item.
		/// </summary>
		internal IEnumerable<IProjectArchiveItem> GetCheckedItems()
		{
			LList<IProjectArchiveItem> items = new LList<IProjectArchiveItem>();
			
			for (int ci=0; ci < Sentinel.ChildCount; ++ci)
			{
				ArchiveCategoryNode categoryNode = (ArchiveCategoryNode) Sentinel.GetChild(ci);

				for (int ii=0; ii < categoryNode.ChildCount; ++ii)
				{
					ArchiveItemNode itemNode = (ArchiveItemNode) categoryNode.GetChild(ii);

					if (itemNode.Checked)
					{
						ProjectArchiveItem item = new ProjectArchiveItem(categoryNode.Category, itemNode.Id);
						items.Add(item);
					}
				}
			}
			return items;
		}
	}
}
