using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Core.Objects;
using PELTELOR.ElreVia.ProjectCompare;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// One side of the CFC compare view: a read-only CFC editor on one version of the chart. The
	/// items that differ are shaded in the color of their difference; the selected difference is
	/// framed, and scrolling is passed on to the other side.
	/// </summary>
	internal class CFCViewer : UserControl, IEditor
	{
		private readonly bool _bLeft;
		private CFCEditor _editor;
		private CFCDiff _diff;
		private CFCViewer _buddy;
		private int _nSelectedElement = -1;
		private bool _bDirty;
		private readonly HashSet<long> _unshadedItemIds = new HashSet<long>();

		public CFCViewer(bool bLeft)
		{
			_bLeft = bLeft;
		}

		public int ProjectHandle { get; set; }

		public Guid ObjectGuid { get; set; }

		internal CFCEditor Editor
		{
			get { return _editor; }
		}

		internal GfxEdAdapter Adapter
		{
			get { return _editor != null ? (GfxEdAdapter)_editor.ViewModel : null; }
		}

		public event SelectedPageIdChangedEventHandler SelectedPageIdChanged;

		public event ScrollEventHandler VertScroll;

		internal void Initialize(CFCCompareWrapper wrapper)
		{
			_editor = new CFCEditor { Dock = DockStyle.Fill };
			_editor.Initialize(this, wrapper.ImplementationObjectProvider, wrapper.PageOriented, true);
			Controls.Clear();
			Controls.Add(_editor);
			GfxEdControl control = Adapter.Control;
			control.AdditionalPaint += OnPaintShadows;
			control.Scroll += (sender, e) =>
			{
				if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
					VertScroll?.Invoke(this, e);
			};
			_editor.SelectionChanged += (sender, e) =>
			{
				int[] pageIndices = _editor.SelectedPageIndices;
				if (pageIndices != null)
					SelectedPageIdChanged?.Invoke(this, new SelectedPageChangedEventArgs(pageIndices));
			};
		}

		internal void SetBuddyViewer(CFCViewer buddy)
		{
			_buddy = buddy;
		}

		internal void SetDiff(CFCDiff diff)
		{
			_diff = diff;
			_unshadedItemIds.Clear();
			Adapter?.Control.Invalidate();
		}

		/// <summary>Shows another version of the chart (the working copy after an accepted difference); the editor's
		/// Reload would fetch the first version from its provider again, so only the view is rebuilt.</summary>
		internal void SetImplementationObject(ICFCImplementationObject impl)
		{
			if (_editor == null)
				return;
			_editor.SetImplementationObject(impl);
			Adapter.Reload();
		}

		/// <summary>The item was taken over: it is shaded no longer.</summary>
		internal void RemoveShadowItem(ICFCItem item)
		{
			if (item != null)
				_unshadedItemIds.Add(item.Id);
			Adapter?.Control.Invalidate();
		}

		internal void DrawShadowElements()
		{
			Adapter?.Control.Invalidate();
		}

		internal void UpdateContent(bool bDirty)
		{
			_bDirty = bDirty;
			Adapter?.Reload();
		}

		/// <summary>The selected difference (its index in the compare), -1 for none.</summary>
		internal int SelectedElement
		{
			get { return _nSelectedElement; }
			set
			{
				_nSelectedElement = value;
				ICFCItem item = value >= 0 && _diff != null ? (_bLeft ? _diff.GetVirtualLeftItem(value) : _diff.GetVirtualRightItem(value)) : null;
				GfxCell cell = item != null ? Adapter.GetCellForItem(item.Id) : null;
				if (cell != null)
					Adapter.Control.EnsureVisible(cell);
				Adapter?.Control.Invalidate();
			}
		}

		/// <summary>The scroll position of the chart; before Initialize (in the designer's layout) there is none.</summary>
		internal Point ScrollPosition
		{
			get
			{
				Point p = Adapter?.Control.AutoScrollPosition ?? Point.Empty;
				return new Point(-p.X, -p.Y);
			}
			set
			{
				if (Adapter != null)
					Adapter.Control.AutoScrollPosition = value;
			}
		}

		private static Color ShadeOf(DiffState state)
		{
			switch (state)
			{
				case DiffState.LeftOnly: return Color.FromArgb(80, Color.LimeGreen);
				case DiffState.RightOnly: return Color.FromArgb(80, Color.Red);
				case DiffState.Modified: return Color.FromArgb(80, Color.Blue);
				default: return Color.Empty;
			}
		}

		/// <summary>Shades the cells of the items that differ; frames the selected difference.</summary>
		private void OnPaintShadows(object sender, PaintEventArgs e)
		{
			if (_diff == null)
				return;
			int nCount = _diff.GetVirtualItemCount();
			for (int i = 0; i < nCount; i++)
			{
				DiffState state = _diff.GetDiffState(i);
				ICFCItem item = _bLeft ? _diff.GetVirtualLeftItem(i) : _diff.GetVirtualRightItem(i);
				if (item == null || state == DiffState.Equal || _unshadedItemIds.Contains(item.Id))
					continue;
				GfxCell cell = Adapter.GetCellForItem(item.Id);
				if (cell == null)
					continue;
				using (Brush brush = new SolidBrush(ShadeOf(state)))
					e.Graphics.FillRectangle(brush, cell.AbsoluteBounds);
				if (i == _nSelectedElement)
					e.Graphics.DrawRectangle(Pens.Black, cell.AbsoluteBounds);
			}
		}

		#region IEditor: the viewer is the parent of its read-only editor

		public void SetObject(int nProjectHandle, Guid objectGuid)
		{
			ProjectHandle = nProjectHandle;
			ObjectGuid = objectGuid;
		}

		public void Reload()
		{
			_editor?.Reload();
		}

		public void Save(bool bCommit)
		{
		}

		#endregion
	}
}
