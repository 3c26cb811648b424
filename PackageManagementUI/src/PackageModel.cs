/*
 * Supplies the tree table of installed packages. Refill groups the engine's installations by
 * package id, builds one root PackageNode per package with its versions sorted newest first, and
 * then orders the roots. Version rows are PackageVersionNode children, created only when versions
 * are displayed. Both node kinds read their cells through PackageVersionNode.Value, so a package
 * row shows exactly what its newest version row shows, and no cell is editable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.PackageManagement;

namespace PELTELOR.ElreVia.PackageManagementUI
{
	/// <summary>
	/// The installed packages, one row a package (name, newest version, vendor, installation date);
	/// with versions shown, its installed versions below it. Sorted by name (0) or by installation
	/// date (1), the newest first.
	/// </summary>
	internal class PackageModel : DefaultTreeTableModel
	{
		internal PackageModel()
		{
			AddColumn(Properties.Resources.NameColumn, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, true);
			AddColumn(Properties.Resources.VersionColumn, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			AddColumn(Properties.Resources.VendorColumn, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
			AddColumn(Properties.Resources.InstalledColumn, HorizontalAlignment.Left, LabelTreeTableViewRenderer.NormalString, TextBoxTreeTableViewEditor.TextBox, false);
		}

		internal void Refill(int nSortBy, bool bDisplayVersions)
		{
			// Existing rows are dropped first, so each refill rebuilds the tree from current data.
			ClearRootNodes();
			IEnumerable<IGrouping<Guid, IPackageInstallationInfo>> packages = Common.PackageEngine.GetInstalledPackages().GroupBy(i => i.Id);
			List<PackageNode> nodes = packages.Select(g => new PackageNode(g.OrderByDescending(i => i.Version).ToList(), bDisplayVersions)).ToList();
			// Sort 1 orders by the install time of each package's newest version, latest first;
			// any other value sorts by the displayed name, ignoring case.
			if (nSortBy == 1)
				nodes = nodes.OrderByDescending(n => n.Newest.Timestamp).ToList();
			else
				nodes = nodes.OrderBy(n => n.GetValue(0).ToString(), StringComparer.CurrentCultureIgnoreCase).ToList();
			foreach (PackageNode node in nodes)
				AddRootNode(node);
		}
	}

	internal class PackageNode : ITreeTableNode
	{
		private readonly List<PackageVersionNode> _versions;

		internal PackageNode(IList<IPackageInstallationInfo> versions, bool bDisplayVersions)
		{
			// The list must be non-empty and sorted by descending version, as Refill supplies it,
			// so the first entry is the newest.
			Newest = versions[0];
			// Without displayed versions the node has no children and shows as a leaf.
			_versions = bDisplayVersions ? versions.Select(v => new PackageVersionNode(this, v)).ToList() : new List<PackageVersionNode>();
		}

		internal IPackageInstallationInfo Newest { get; }

		internal Guid PackageId => Newest.Id;

		internal Version NewestVersion => Newest.Version;

		public int ChildCount => _versions.Count;

		public ITreeTableNode GetChild(int nIndex) => _versions[nIndex];

		/// <summary>
		/// Anything that is not one of this node's version nodes gives -1.
		/// </summary>
		public int GetIndex(ITreeTableNode node) => _versions.IndexOf(node as PackageVersionNode);

		public object GetValue(int nColumnIndex) => PackageVersionNode.Value(Newest, nColumnIndex);

		public bool HasChildren => _versions.Count > 0;

		public bool IsEditable(int nColumnIndex) => false;

		/// <summary>
		/// Package nodes are always roots.
		/// </summary>
		public ITreeTableNode Parent => null;

		public void SetValue(int nColumnIndex, object value)
		{
		}

		public void SwapChildren(int nIndex1, int nIndex2)
		{
			PackageVersionNode node = _versions[nIndex1];
			_versions[nIndex1] = _versions[nIndex2];
			_versions[nIndex2] = node;
		}
	}

	internal class PackageVersionNode : ITreeTableNode
	{
		private readonly PackageNode _parent;
		private readonly IPackageInstallationInfo _info;

		internal PackageVersionNode(PackageNode parent, IPackageInstallationInfo info)
		{
			_parent = parent;
			_info = info;
		}

		internal Version Version => _info.Version;

		internal static object Value(IPackageInstallationInfo info, int nColumnIndex)
		{
			switch (nColumnIndex)
			{
				// The name falls back to the id in braces; column 3 and any other index give the
				// install time in short date-time form.
				case 0: return Common.GetLocalizedString(info.Name) ?? info.Id.ToString("B");
				case 1: return info.Version.ToString();
				case 2: return Common.GetLocalizedString(info.Vendor) ?? string.Empty;
				default: return info.Timestamp.ToString("g");
			}
		}

		public int ChildCount => 0;

		public ITreeTableNode GetChild(int nIndex) => null;

		public int GetIndex(ITreeTableNode node) => -1;

		public object GetValue(int nColumnIndex) => Value(_info, nColumnIndex);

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
