/*
 * Compares the library references of two library manager objects. The factory accepts any
 * ILibManObject type and reads both objects. The viewer pairs their references by name into rows,
 * listed left and right and marked red where they differ. The row list and the ListView items
 * share their indices, which selection, navigation, the properties dialog and the counts all rely
 * on. Nothing is ever taken over: the accept operations throw, Finish does nothing and the viewer
 * is never dirty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia.Core.Components;
using PELTELOR.ElreVia.LibManObject;
using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.LibManEditor
{
	/// <summary>Makes the compare view of two library managers (the project compare's, batch "compare LEFT RIGHT").</summary>
	[TypeGuid("{693CE777-2572-4085-B1B1-9337C1AC7F23}")]
	public class LibManDiffViewerFactory : IEmbeddedDiffViewerFactory
	{
		public bool AcceptsObjectType(Type objectType, Type[] embeddedObjectTypes) => typeof(ILibManObject).IsAssignableFrom(objectType);

		public IEmbeddedDiffViewer Create(int nLeftProjectHandle, Guid leftObjectGuid, int nRightProjectHandle, Guid rightObjectGuid, bool bIgnoreWhitespace, bool bIgnoreComments, bool bIgnoreProperties, string stLeftLabel, string stRightLabel) =>
			new LibManDiffViewer((ILibManObject)APEnvironment.ObjectMgr.GetObjectToRead(nLeftProjectHandle, leftObjectGuid).Object, stLeftLabel,
				(ILibManObject)APEnvironment.ObjectMgr.GetObjectToRead(nRightProjectHandle, rightObjectGuid).Object, stRightLabel);
	}

	/// <summary>
	/// The references of two library managers side by side, paired by name: on one side only, or on both
	/// with the same or with other properties. A row of a reference on both sides opens the properties
	/// diff (double-click). It shows the differences and takes none over.
	/// </summary>
	internal class LibManDiffViewer : IEmbeddedDiffViewer
	{
		private readonly ILibManObject _left, _right;
		private readonly ListView _list = new ListView { View = View.Details, FullRowSelect = true, MultiSelect = false, HideSelection = false, Dock = DockStyle.Fill };
		/// <summary>
		/// One entry per ListView item, in the same order. Key is the left reference and Value the
		/// right one, with null where that side lacks it.
		/// </summary>
		private readonly List<(ILibManItem Key, ILibManItem Value, bool Differs)> _rows = new List<(ILibManItem Key, ILibManItem Value, bool Differs)>();

		public LibManDiffViewer(ILibManObject left, string stLeftLabel, ILibManObject right, string stRightLabel)
		{
			_left = left;
			_right = right;
			LeftLabel = stLeftLabel;
			RightLabel = stRightLabel;
			_list.Columns.Add(stLeftLabel, 260);
			_list.Columns.Add(stRightLabel, 260);
			_list.DoubleClick += (s, e) => ShowProperties();
			UpdateContents(false);
		}

		/// <summary>What the properties diff shows of a reference, to tell a changed one.</summary>
		private static string Properties(ILibManItem item)
		{
			ExtendedLibManItemAttributes attributes = ExtendedLibManItemAttributes.CreateFromItem(item);
			// Two references count as equal when their namespace, placeholder default resolution,
			// attribute flags and parameter values all render the same, joined with '|'.
			return string.Join("|", item.Namespace, (item as IPlaceholderLibManItem)?.DefaultResolution, attributes.PublishSymbolsInContainer, attributes.QualifiedOnly, attributes.Optional,
				attributes.HideWhenReferencedAsDependency, attributes.SystemLibrary, LibManPropertiesDiffViewer.GetParameterValuesString(item));
		}

		/// <summary>A row of the references of both sides, with whether they differ.</summary>
		private static (ILibManItem Key, ILibManItem Value, bool Differs) Row(ILibManItem left, ILibManItem right) => (left, right, left == null || right == null || Properties(left) != Properties(right));

		/// <summary>The properties diff of the selected row (a reference on both sides).</summary>
		internal void ShowProperties()
		{
			// Nothing opens without a selection, or for a row that is missing on either side.
			if (_list.SelectedIndices.Count == 0 || _rows[_list.SelectedIndices[0]].Key == null || _rows[_list.SelectedIndices[0]].Value == null)
				return;
			using (LibManPropertiesDiffViewer viewer = new LibManPropertiesDiffViewer())
			{
				viewer.Initialize(_rows[_list.SelectedIndices[0]].Key, LeftLabel, _rows[_list.SelectedIndices[0]].Value, RightLabel);
				viewer.ShowDialog(_list);
			}
		}

		public Control EmbeddedControl => _list;

		public Control[] Panes => new Control[] { _list };

		public string LeftLabel { get; }

		public string RightLabel { get; }

		public void UpdateContents(bool bOpposeChanges)
		{
			ILibManItem[] left = _left.GetAllLibraries(false), right = _right.GetAllLibraries(false);
			_rows.Clear();
			// Rows follow the left order, and each left reference is paired with the first right
			// one of exactly the same name. Right-only references are appended after them. For
			// example, left A, B and right B, C give rows A|-, B|B and -|C, where A and C always
			// differ.
			_rows.AddRange(left.Select(l => Row(l, right.FirstOrDefault(r => r.Name == l.Name))));
			_rows.AddRange(right.Where(r => left.All(l => l.Name != r.Name)).Select(r => Row(null, r)));
			_list.Items.Clear();
			foreach ((ILibManItem Key, ILibManItem Value, bool Differs) row in _rows)
				_list.Items.Add(new ListViewItem(new[] { row.Key?.Name ?? string.Empty, row.Value?.Name ?? string.Empty }) { ForeColor = row.Differs ? System.Drawing.Color.Red : _list.ForeColor });
		}

		public void Finish(bool bCommit)
		{
		}

		public bool IsDirty() => false;

		private int Current => _list.SelectedIndices.Count > 0 ? _list.SelectedIndices[0] : -1;

		private int NextDifferent(int nFrom, int nStep)
		{
			// The search starts one step past nFrom, so with no selection (-1) the forward search
			// begins at row 0. A result of -1 means there is no differing row in that direction.
			for (int i = nFrom + nStep; i >= 0 && i < _rows.Count; i += nStep)
				if (_rows[i].Differs)
					return i;
			return -1;
		}

		private void Select(int nRow)
		{
			_list.SelectedIndices.Clear();
			_list.SelectedIndices.Add(nRow);
			_list.EnsureVisible(nRow);
		}

		public bool CanNextDiff => NextDifferent(Current, 1) >= 0;

		public void NextDiff() => Select(NextDifferent(Current, 1));

		/// <summary>
		/// Without a selection there is no previous difference.
		/// </summary>
		public bool CanPreviousDiff => Current >= 0 && NextDifferent(Current, -1) >= 0;

		public void PreviousDiff() => Select(NextDifferent(Current, -1));

		public bool CanAcceptBlock => false;

		public void AcceptBlock() => throw new NotSupportedException();

		public bool CanAcceptSingle => false;

		public void AcceptSingle() => throw new NotSupportedException();

		public bool CanAcceptProperties => false;

		public void AcceptProperties() => throw new NotSupportedException();

		public bool CanOpposeChanges => false;

		public bool CanHandleIgnoreWhitespace => false;

		public bool CanHandleIgnoreComments => false;

		public bool CanHandleIgnoreProperties => false;

		/// <summary>
		/// Rows only on the left count as additions and rows only on the right as deletions.
		/// Changes are rows on both sides whose properties differ.
		/// </summary>
		public int AdditionsCount => _rows.Count(r => r.Value == null);

		public int DeletionsCount => _rows.Count(r => r.Key == null);

		public int ChangesCount => _rows.Count(r => r.Key != null && r.Value != null && r.Differs);
	}
}
