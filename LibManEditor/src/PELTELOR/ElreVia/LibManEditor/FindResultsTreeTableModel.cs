using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.LibManObject;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>
	/// The results of the find-library dialog: a row for each library found, below it the elements
	/// that match (a whole name first, then a part of a name, then a comment).
	/// </summary>
	internal class FindResultsTreeTableModel : AbstractTreeTableModel
	{
		private readonly ILibraryBrowser _browser;

		public FindResultsTreeTableModel(ILibraryBrowser browser)
		{
			_browser = browser;
			UnderlyingModel.AddColumn(string.Empty, HorizontalAlignment.Left, new FindResultsTreeTableNodeRenderer(), null, true);
		}

		/// <summary>Searches the browser (none: nothing is found) and adds the counts of libraries and elements found.</summary>
		public void Find(string stText, bool bMatchCase, bool bIncludeComments, string[] libraryFilter, ref int nNumLibraries, ref int nNumNodes)
		{
			UnderlyingModel.ClearRootNodes();
			if (_browser == null)
				return;
			StringComparison comparison = bMatchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
			foreach (IGrouping<string, ILibraryBrowserNode> library in _browser.Find(stText, bMatchCase, bIncludeComments, libraryFilter).GroupBy(n => n.Library))
			{
				FindResultsLibraryTreeTableNode libNode = new FindResultsLibraryTreeTableNode(library.Key);
				foreach (ILibraryBrowserNode node in library.OrderByDescending(n => string.Equals(n.Name, stText, comparison) ? FullTextSearchMatchType.Exact
					: n.Name.IndexOf(stText, comparison) >= 0 ? FullTextSearchMatchType.Partial : FullTextSearchMatchType.Comment))
					libNode.Children.Add(new FindResultsNodeTreeTableNode(libNode, node));
				UnderlyingModel.AddRootNode(libNode);
				nNumLibraries++;
				nNumNodes += libNode.Children.Count;
			}
		}
	}

	/// <summary>A library found, with the elements found in it.</summary>
	internal class FindResultsLibraryTreeTableNode : ITreeTableNode
	{
		public FindResultsLibraryTreeTableNode(string stName)
		{
			Name = stName;
		}

		/// <summary>The display name of the library.</summary>
		public string Name { get; }

		public System.Collections.Generic.List<FindResultsNodeTreeTableNode> Children { get; } = new System.Collections.Generic.List<FindResultsNodeTreeTableNode>();

		public int ChildCount => Children.Count;

		public ITreeTableNode GetChild(int nIndex) => Children[nIndex];

		public int GetIndex(ITreeTableNode node) => Children.IndexOf(node as FindResultsNodeTreeTableNode);

		public object GetValue(int nColumnIndex) => new FindResultsNodeData(Common.DetermineLibraryIcon(APEnvironment.ManagedLibraryMgr.FindLibrary(Name, out _)), Name, Color.Black, Color.Transparent, FontStyle.Bold);

		public bool HasChildren => Children.Count > 0;

		public bool IsEditable(int nColumnIndex) => false;

		public ITreeTableNode Parent => null;

		public void SetValue(int nColumnIndex, object value) => throw new InvalidOperationException("This node is read-only.");

		public void SwapChildren(int nIndex1, int nIndex2) => throw new InvalidOperationException("This node is read-only.");
	}

	/// <summary>What a row of the results shows: icon and text in their colours and font style.</summary>
	internal class FindResultsNodeData
	{
		public FindResultsNodeData(Icon icon, string stText, Color foreColor, Color backColor, FontStyle fontStyle)
		{
			Image = icon.ToBitmap();
			Text = stText;
			ForeColor = foreColor;
			BackColor = backColor;
			FontStyle = fontStyle;
		}

		public Image Image { get; }

		public string Text { get; }

		public Color ForeColor { get; }

		public Color BackColor { get; }

		public FontStyle FontStyle { get; }

		public override string ToString() => Text;
	}

	partial class FindResultsNodeTreeTableNode
	{
		private Icon GetIcon() => ICON_EMPTYSHEET;
	}
}
