using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// The references of a library manager as a tree table: name (with the state of the library it
	/// resolves to), namespace and effective version; below each reference the references of its
	/// library.
	/// </summary>
	internal class LibraryTreeModel : AbstractTreeTableModel
	{
		public const int COLUMN_NAME = 0;
		public const int COLUMN_NAMESPACE = 1;
		public const int COLUMN_EFFECTIVE_VERSION = 2;

		public LibraryTreeModel()
		{
			UnderlyingModel.AddColumn(Strings.ColumnName, HorizontalAlignment.Left, LibraryNameTreeTableViewRenderer.Singleton, LibraryNameTreeTableViewEditor.Singleton, true);
			UnderlyingModel.AddColumn(Strings.ColumnNamespace, HorizontalAlignment.Left, new LibraryNamespaceTreeTableViewRenderer(this), null, false);
			UnderlyingModel.AddColumn(Strings.ColumnEffectiveVersion, HorizontalAlignment.Left, new LibraryEffectiveVersionTreeTableViewRenderer(this), null, false);
		}

		/// <summary>Shows the references of the library manager anew.</summary>
		public void Fill(ILibManObject lmo)
		{
			UnderlyingModel.ClearRootNodes();
			for (int i = 0; i < lmo.Count; i++)
				UnderlyingModel.AddRootNode(new LibraryTreeNode(null, lmo[i], new HashSet<string>()));
			UnderlyingModel.Sort(Sentinel, false, LibraryTreeNodeComparer.Instance);
		}
	}

	/// <summary>A library reference in the tree: the library it resolves to and its state.</summary>
	internal class LibraryTreeNode : ITreeTableNode
	{
		private readonly HashSet<string> _path;
		private List<LibraryTreeNode> _children;
		private readonly LibraryTreeNodeData _data;

		public LibraryTreeNode(LibraryTreeNode parent, ILibManItem item, HashSet<string> path)
		{
			Parent = parent;
			Item = item;
			_path = path;
			Library = (item as IManagedLibManItem)?.ManagedLibrary ?? (item as IPlaceholderLibManItem)?.EffectiveResolution;
			IManagedLibrary6 signed = Library as IManagedLibrary6;
			LibraryState state;
			if (Library == null)
				state = (item as IExtendedLibManItemAttributes5)?.Optional == true ? LibraryState.UnavailableOptional : LibraryState.Unavailable;
			else if (signed != null && signed.SupportsVerification)
				state = !signed.IsVerified() ? LibraryState.Tampered : signed.Certificate != null ? LibraryState.SignedWithCertificate : LibraryState.SignedLegacy;
			else
				state = LibraryState.Available;
			string stVersion = Library?.Version?.ToString() ?? Strings.Unresolved;
			string stText = item is IPlaceholderLibManItem ph ? ph.PlaceholderName + " = " + (Library?.DisplayName ?? ph.DefaultResolution) : item.Name;
			LibraryInfo info = new LibraryInfo(Library?.DisplayName ?? item.Name, state, stText, stVersion, null,
				(item as IPlaceholderLibManItem4)?.RedirectedResolution == true, false);
			// A library is marked for its own fault first, else for a fault below it.
			info.ErrorState = state == LibraryState.Unavailable ? LibraryErrorState.Error : state == LibraryState.Tampered ? LibraryErrorState.Tampered
				: Children.Any(c => c._data.Info.ErrorState != LibraryErrorState.NoError) ? LibraryErrorState.DependencyError : LibraryErrorState.NoError;
			info.AtLeastOneUnsignedDependency = Children.Any(c => !(c.Library is IManagedLibrary6 l && l.SupportsVerification && l.Certificate != null));
			_data = new LibraryTreeNodeData(info, item.SystemLibrary, false, Common.UsesUntrustedSelfSignedCertificate(Library), signed?.IsCertificateExpired == true);
		}

		public ILibManItem Item { get; }

		/// <summary>The library that the reference resolves to, or null.</summary>
		public IManagedLibrary Library { get; }

		public bool SystemLibrary => Item.SystemLibrary;

		public LibraryTreeNodeData GetNodeData() => _data;

		/// <summary>A placeholder's version tells how it was resolved; no other cell has a tool tip.</summary>
		public string GetToolTipText(int nColumnIndex) =>
			nColumnIndex == LibraryTreeModel.COLUMN_EFFECTIVE_VERSION ? (Item as IPlaceholderLibManItem4)?.ResolutionInfo : null;

		/// <summary>The references of the library (a library already above this one is not shown again).</summary>
		private List<LibraryTreeNode> Children
		{
			get
			{
				if (_children == null)
				{
					_children = new List<LibraryTreeNode>();
					if (Library != null && !_path.Contains(Library.DisplayName))
					{
						HashSet<string> path = new HashSet<string>(_path) { Library.DisplayName };
						foreach (ILibManItem dependency in Item.GetDependencies() ?? new ILibManItem[0])
							_children.Add(new LibraryTreeNode(this, dependency, path));
					}
				}
				return _children;
			}
		}

		public int ChildCount => Children.Count;

		public ITreeTableNode GetChild(int nIndex) => Children[nIndex];

		public int GetIndex(ITreeTableNode node) => Children.IndexOf((LibraryTreeNode)node);

		public object GetValue(int nColumnIndex)
		{
			switch (nColumnIndex)
			{
				case LibraryTreeModel.COLUMN_NAME: return _data;
				case LibraryTreeModel.COLUMN_NAMESPACE: return Item.Namespace;
				default: return _data.Info.EffectiveVersion;
			}
		}

		public bool HasChildren => ChildCount > 0;

		public bool IsEditable(int nColumnIndex) => false;

		public ITreeTableNode Parent { get; }

		public void SetValue(int nColumnIndex, object value)
		{
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
			LibraryTreeNode node = Children[nIndex1];
			Children[nIndex1] = Children[nIndex2];
			Children[nIndex2] = node;
		}
	}
}
