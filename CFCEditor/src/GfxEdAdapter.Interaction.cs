using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
	/// <summary>
	/// The chart under the mouse and the keys: a click with a toolbox entry inserts it, a drag from
	/// a pin to a pin connects them, a drag of selected elements moves them; connections are
	/// painted along their routed paths (straight with one bend where none is routed yet).
	/// </summary>
	internal partial class GfxEdAdapter
	{
		private static readonly TimeSpan MAXIMUM_COMPLEX_ROUTING_TIMESPAN = TimeSpan.FromSeconds(10);
		private static readonly TimeSpan MAXIMUM_SINGLE_CONNECTION_ROUTING_TIMESPAN = TimeSpan.FromSeconds(1);
		private static readonly TimeSpan MAXIMUM_ADVANCED_ROUTING_TIMESPAN = TimeSpan.FromMilliseconds(200);
		private static readonly TimeSpan COLOR_TABLE_RECREATION_TIMESPAN = TimeSpan.FromMilliseconds(500);

		private int _nCollisionIndex;
		private Point? _mouseDownCanvas;
		private ICFCPin _dragSourcePin;
		private bool _bMovingSelection;

		internal Attrs Attrs { get; } = new Attrs();

		private DrawingOrder _drawingOrder;

		/// <summary>The order in which the cells are drawn: the order of the chart's items.</summary>
		internal DrawingOrder DrawingOrderMgr
		{
			get { return _drawingOrder ?? (_drawingOrder = new DrawingOrder(() => Host.ImplementationObject.Items)); }
		}

		/// <summary>The button (canvas coordinates, at the visible top left) that routes all connections.</summary>
		internal Rectangle ExplicitRoutingButtonBounds
		{
			get { return new Rectangle(4 - Control.AutoScrollPosition.X, 4 - Control.AutoScrollPosition.Y, 24, 24); }
		}

		private void OnRoutingDone(CFCRoutingEventArgs e)
		{
			RoutingCellChanged?.Invoke(this, e);
		}

		private void OnInlineMonitoringChanged(object sender, InlineMonitoringEventArgs e)
		{
			Control.Invalidate();
		}

		/// <summary>The pen of the first of the connections that has a color, else the given pen.</summary>
		internal Pen GetPenForConnection(IEnumerable<long> connectionIds, Pen defaultPen)
		{
			if (_connectionColorTable != null)
			{
				foreach (long id in connectionIds)
				{
					Pen pen = _connectionColorTable[id] as Pen;
					if (pen != null)
						return pen;
				}
			}
			return defaultPen;
		}

		/// <summary>The rectangle (pixels) of the part of the element's page: a side column, the body, or the whole page.</summary>
		internal Rectangle GetMarginRect(ICFCElement2 element, PageArea area)
		{
			Rectangle page = new Rectangle(Point.Empty, _pageSize);
			ICFCPage owningPage = element != null ? element.OwningPage : null;
			if (owningPage != null)
				page.Location = GridToPixel(owningPage.Bounds.Location);
			switch (area)
			{
				case PageArea.Left:
				case PageArea.Input:
					return new Rectangle(page.Left, page.Top, _pageMarginWidth, page.Height);
				case PageArea.Right:
				case PageArea.Output:
					return new Rectangle(page.Right - _pageMarginWidth, page.Top, _pageMarginWidth, page.Height);
				case PageArea.Page:
					return new Rectangle(page.Left + _pageMarginWidth, page.Top, page.Width - 2 * _pageMarginWidth, page.Height);
				default:
					return page;
			}
		}

		/// <summary>Selects the cells of the items of the group.</summary>
		internal void SelectGroup(Guid? group)
		{
			if (!group.HasValue)
				return;
			Control.BeginMultiSelection();
			try
			{
				foreach (ICFCItem5 item in Host.ImplementationObject.Items.OfType<ICFCItem5>().Where(i => i.ElementGroupId == group && !(i is ICFCConnection)))
				{
					GfxCell cell = GetCellForItem(item.Id);
					if (cell != null)
						cell.Selected = true;
				}
			}
			finally
			{
				Control.EndMultiSelection();
			}
		}

		/// <summary>The connections at a selected pin (or at a pin of a selected element).</summary>
		internal IEnumerable<ICFCConnection> GetSelectedConnections()
		{
			LHashSet<long> selected = new LHashSet<long>(SelectedItems);
			return Host.ImplementationObject.Items.OfType<ICFCConnection>()
				.Where(c => selected.Contains(c.SourcePinId) || selected.Contains(c.DestinationPinId)
					|| (c.SourcePin != null && c.SourcePin.OwningList != null && c.SourcePin.OwningList.Owner is ICFCItem && selected.Contains(((ICFCItem)c.SourcePin.OwningList.Owner).Id))
					|| (c.DestinationPin != null && c.DestinationPin.OwningList != null && c.DestinationPin.OwningList.Owner is ICFCItem && selected.Contains(((ICFCItem)c.DestinationPin.OwningList.Owner).Id)))
				.ToList();
		}

		/// <summary>Unlocks the routed paths of the connections, so that routing moves them again.</summary>
		internal void UnlockConnections(IEnumerable<ICFCConnection> connections)
		{
			ICFCConnectionPathTable3 table = Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths as ICFCConnectionPathTable3 : null;
			if (table == null || !Host.AttemptToModify())
				return;
			foreach (ICFCConnection connection in connections)
			{
				ICFCRoutingConnection2 path = table.GetConnection(connection.Id) as ICFCRoutingConnection2;
				if (path != null)
					path.IsLocked = false;
			}
			Control.Invalidate();
		}

		internal void CreateControlPoint(Point pointGrid)
		{
			if (Host.RoutingImplementationObject == null)
				return;
			IEnumerable<long> ids = _routingTable.GetConnectionIds(pointGrid.X, pointGrid.Y).ToList();
			if (ids.Any())
				Host.PerformAction(new CreateControlpointAction(Host, Host.RoutingImplementationObject, ids, pointGrid), true, false);
		}

		internal void RemoveControlPoint(Point pointGrid)
		{
			if (Host.RoutingImplementationObject == null)
				return;
			IEnumerable<long> ids = _routingTable.GetConnectionIds(pointGrid.X, pointGrid.Y).ToList();
			if (ids.Any())
				Host.PerformAction(new RemoveControlpointAction(Host, Host.RoutingImplementationObject, _routingTable, ids, pointGrid), true, false);
		}

		/// <summary>Selects the pins of the connections that run through the grid point.</summary>
		private void SelectConnection(Point pointGrid)
		{
			Control.BeginMultiSelection();
			try
			{
				DeselectAll();
				foreach (long id in _routingTable.GetConnectionIds(pointGrid.X, pointGrid.Y))
				{
					ICFCConnection connection = Host.ImplementationObject.Find(id) as ICFCConnection;
					GfxCell cell = connection != null ? GetCellForItem(connection.DestinationPinId) : null;
					if (cell != null)
						cell.Selected = true;
				}
			}
			finally
			{
				Control.EndMultiSelection();
			}
		}

		#region Mouse and keys

		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;
			Point pointCanvas = Control.PointToCanvas(e.Location);
			_mouseDownCanvas = pointCanvas;
			_dragSourcePin = null;
			_bMovingSelection = false;

			ItemType toolBoxItem = Host.SelectedToolBoxItem;
			if (toolBoxItem != ItemType.None && toolBoxItem != ItemType.Pointer && toolBoxItem != ItemType.ControlPoint && !ReadOnly)
			{
				ICFCText primaryText;
				long? id = toolBoxItem == ItemType.CustomToolBoxBlock
					? InsertNewCustomObject(Host.SelectedCustomToolBoxItem, e.Location, out primaryText)
					: InsertNewObject(toolBoxItem, e.Location, out primaryText);
				Host.SelectPointerTool();
				_mouseDownCanvas = null;
				if (id != null)
					SelectAndFocusNewlyInsertedId(id.Value);
				return;
			}

			GfxCell cell = Control.GetCellAt(pointCanvas);
			if (cell is CFCPinCell)
				_dragSourcePin = Host.ImplementationObject.Find(((CFCPinCell)cell).ItemId) as ICFCPin;
			else if (cell != null && !ReadOnly)
				_bMovingSelection = true;
		}

		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			_currentMousePosition = e.Location;
			if (_dragSourcePin != null && _mouseDownCanvas != null && e.Button == MouseButtons.Left)
			{
				_bPaintRubberline = true;
				Control.DrawRubberbandLine(_mouseDownCanvas.Value, Control.PointToCanvas(e.Location));
			}
		}

		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			Point pointCanvas = Control.PointToCanvas(e.Location);
			_mousePosition = PixelToGrid(pointCanvas);
			try
			{
				if (_mouseDownCanvas == null || e.Button != MouseButtons.Left)
					return;
				if (_dragSourcePin != null)
				{
					CFCPinCell target = Control.GetCellAt(pointCanvas) as CFCPinCell;
					ICFCPin targetPin = target != null ? Host.ImplementationObject.Find(target.ItemId) as ICFCPin : null;
					if (targetPin != null && targetPin != _dragSourcePin)
						ConnectPins(_dragSourcePin, targetPin);
				}
				else if (_bMovingSelection)
				{
					Point from = PixelToGrid(_mouseDownCanvas.Value);
					Point to = PixelToGrid(pointCanvas);
					Point offset = new Point(to.X - from.X, to.Y - from.Y);
					long[] selected = SelectedItems.Where(id => Host.ImplementationObject.Find(id) is ICFCElement).ToArray();
					if (offset != Point.Empty && selected.Length > 0)
						((ICFCViewModel)this).Move(selected, offset);
				}
			}
			finally
			{
				if (_bPaintRubberline)
				{
					_bPaintRubberline = false;
					Control.DrawRubberbandLine(pointCanvas, pointCanvas);
				}
				_mouseDownCanvas = null;
				_dragSourcePin = null;
				_bMovingSelection = false;
			}
		}

		/// <summary>Connects an output pin with an input pin that has no connection yet (either may be dragged from).</summary>
		private void ConnectPins(ICFCPin a, ICFCPin b)
		{
			ICFCPin source = a.Direction == PinDirection.Output ? a : b;
			ICFCPin destination = source == a ? b : a;
			if (source.Direction != PinDirection.Output || destination.Direction == PinDirection.Output
				|| Common.IsConnected(Host.ImplementationObject, destination) || !Host.AttemptToModify())
				return;
			ICFCConnection connection = (ICFCConnection)PELTELOR.ElreVia.Core.Components.ComponentManager.Singleton.CreateInstance(Common.GUID_CFCCONNECTION);
			connection.SourcePinId = source.Id;
			connection.DestinationPinId = destination.Id;
			Host.PerformAction(new AddAction(Host, connection, -1, true, false, RoutingPathsOrNull), true, false);
		}

		private void OnMouseLeave(object sender, EventArgs e)
		{
			_hovered = false;
			if (_toolTip != null)
				_toolTip.Hide(Control);
		}

		private void OnKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete && DeleteExecutor.Can() && !ReadOnly)
			{
				Host.PerformActions(DeleteExecutor, true, false);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.Escape && _mouseDownCanvas != null)
			{
				_mouseDownCanvas = null;
				_dragSourcePin = null;
				_bMovingSelection = false;
				e.Handled = true;
			}
		}

		private void OnSelectionChanged(object sender, EventArgs e)
		{
			_cachedSelection = null;
			if (!_bDuringSelectAll)
				Host.RaiseSelectionChanged(new CFCSelectionChangedEventArgs(SelectedItems));
		}

		#endregion

		#region Painting

		private void OnAdditionalPaintBelow(object sender, PaintEventArgs e)
		{
			if (!_bShowGridPoints)
				return;
			int grid = GridSize;
			Rectangle clip = e.ClipRectangle;
			for (int x = clip.Left - clip.Left % grid; x <= clip.Right; x += grid)
				for (int y = clip.Top - clip.Top % grid; y <= clip.Bottom; y += grid)
					e.Graphics.FillRectangle(Brushes.LightGray, x, y, 1, 1);
		}

		/// <summary>Paints each connection along its routed path, or from pin to pin with one vertical piece, in the
		/// colour of its data type; after a change of the options the colours are looked up again first.</summary>
		private void OnAdditionalPaint(object sender, PaintEventArgs e)
		{
			if (_bRefreshColors)
			{
				// Cleared first: the refill repaints the control, which comes here again. The scroll
				// that asked for it is served, so the timer asks no more until the next one.
				_bRefreshColors = false;
				_scrollTime = null;
				RefillConnectionColorTable(null, true);
			}
			ICFCConnectionPathTable3 table = Host.RoutingImplementationObject != null ? Host.RoutingImplementationObject.RoutingPaths as ICFCConnectionPathTable3 : null;
			foreach (ICFCConnection connection in Host.ImplementationObject.Items.OfType<ICFCConnection>())
			{
				Pen pen = GetPenForConnection(new[] { connection.Id }, Common.PEN_DEFAULT);
				ICFCRoutingConnection path = table != null ? table.GetConnection(connection.Id) : null;
				ICFCPoint[] points = path != null ? table.GetPoints(path) : new ICFCPoint[0];
				if (points.Length > 1)
				{
					e.Graphics.DrawLines(pen, points.Select(p => GridToPixel(p.ToPoint())).ToArray());
					continue;
				}
				GfxCell sourceCell = GetCellForItem(connection.SourcePinId);
				GfxCell destinationCell = GetCellForItem(connection.DestinationPinId);
				if (sourceCell == null || destinationCell == null)
					continue;
				Rectangle s = sourceCell.AbsoluteBounds;
				Rectangle d = destinationCell.AbsoluteBounds;
				Point start = new Point(s.Right, s.Top + s.Height / 2);
				Point end = new Point(d.Left, d.Top + d.Height / 2);
				int middle = (start.X + end.X) / 2;
				e.Graphics.DrawLines(pen, new[] { start, new Point(middle, start.Y), new Point(middle, end.Y), end });
			}
			PaintWatchBoxes(e.Graphics);
		}

		/// <summary>In online mode each watch box of a visible item shows its value above the item's cell; of two overlapping boxes one goes.</summary>
		private void PaintWatchBoxes(Graphics g)
		{
			if (InlineMonitoring == null)
				return;
			foreach (WatchBox box in InlineMonitoring.GetWatchBoxes())
			{
				GfxCell cell = GetCellForItem(box.Item.Id);
				if (cell == null)
					continue;
				Rectangle bounds = cell.AbsoluteBounds;
				box.Location = new Point(bounds.Left, bounds.Top - bounds.Height);
				if (!InlineMonitoring.CheckWatchboxOverlap(box))
					box.Paint(g, bounds.Height, OptionsHelper.MonitoringBackgroundColor);
			}
		}

		#endregion
	}

	/// <summary>The appearance of the CFC editor taken from its options: the font of its cells.</summary>
	internal class Attrs
	{
		private Font _font;

		internal static Font Font
		{
			get
			{
				string stFont = OptionsHelper.Font;
				if (string.IsNullOrEmpty(stFont))
					return SystemFonts.DefaultFont;
				try
				{
					return (Font)new FontConverter().ConvertFromInvariantString(stFont);
				}
				catch (Exception)
				{
					return SystemFonts.DefaultFont;
				}
			}
		}

		internal event AttributsChangedEventHanlder AttributsChanged;

		/// <summary>Reads the options again; tells the listeners when the font changed.</summary>
		internal void Update()
		{
			Font font = Font;
			if (_font != null && !_font.Equals(font))
				AttributsChanged?.Invoke(this, EventArgs.Empty);
			_font = font;
		}
	}

	/// <summary>The order in which the chart's cells are drawn: the order of its items, by id.</summary>
	internal class DrawingOrder
	{
		private readonly Func<ICFCItemList> _items;

		internal DrawingOrder(Func<ICFCItemList> items)
		{
			_items = items;
		}

		/// <summary>The id after the last one.</summary>
		internal long End
		{
			get { return long.MinValue; }
		}

		internal long First
		{
			get { return _items().Count > 0 ? _items()[0].Id : End; }
		}

		internal long After(long id)
		{
			ICFCItemList items = _items();
			int index = items.IndexOf(id);
			return index >= 0 && index + 1 < items.Count ? items[index + 1].Id : End;
		}
	}
}
