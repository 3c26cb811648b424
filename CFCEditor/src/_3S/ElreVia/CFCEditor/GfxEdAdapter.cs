/*
 * Keeps a graphical cell control in step with a CFC implementation model. Model change events mark
 * items invalid, and Validate rebuilds the affected cells, lays them out, routes the connections
 * and flags pins whose connections collide. Cells are held in a dictionary keyed by model item id,
 * which is read by lookup, selection and group editing. Structural edits can be batched between
 * BeginUpdate(true) and EndUpdate(true), and Validate returns at once while that counter is above
 * zero, so invalidations pile up and are handled in one pass. Pixel coordinates convert to and
 * from a grid whose step comes from the measured font height.
 */
#region Using Directives

using System;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.Controls.Controls;
using PELTELOR.ElreVia.POUObject;
using PELTELOR.ElreVia.Utilities;

#endregion

namespace PELTELOR.ElreVia.CFCEditor
{
    internal partial class GfxEdAdapter : ICFCViewModel, IDisposable
    {		
        #region Private Methods

        /// <summary>
        /// Runs in a fixed order: size the canvas from the selected page, rebuild the invalid cells
        /// (or all of them), lay out, route, mark collisions, then restore the selection read
        /// before the rebuild. The early returns sit before the try block, so in those cases the
        /// pending invalid sets are kept for a later call.
        /// </summary>
        public void Validate()
        {
            // Returns at once when a pass is already running, so calls made from inside the pass
            // do not start a nested rebuild.
            if (_duringValidate)
                return;
            // While a structural update is open the pending ids stay queued; EndUpdate(true) calls
            // Validate again when the counter reaches zero.
            if (_updateCount > 0)
                return;
            try
            {
                // The flag is set inside the try block so the finally block always resets it, even
                // if the pass throws.
                _duringValidate = true;

                // Both batching calls are paired with EndUpdate and EndMultiSelection in the
                // finally block.
                Control.BeginUpdate();
                Control.BeginMultiSelection();

                // Painting and layout use the reduced model, while editor-mode routing is given
                // the routing model read on the next line.
                ICFCImplementationObject impl = Host.GetReducedImplementationObject(true);
                ICFCRoutingImplementationObject implOriginal = Host.RoutingImplementationObject;
                // Page geometry is only refreshed when exactly one page is selected. Otherwise the
                // previous size and margin stay in the fields, and no dangling-cell area is set.
                if (Host.SelectedPageIds != null && Host.SelectedPageIds.Length == 1)
                {
                    ICFCPage page = Host.ImplementationObject.Find(Host.SelectedPageIds[0]) as ICFCPage;
                    Debug.Assert(page != null);
                    _pageSize = page.Bounds.Size;
                    _pageMarginWidth = page.MarginWidth;
                    // Page size and margin are stored in grid units. Non-positive values fall back
                    // to the option defaults before they are scaled to pixels.
                    if (_pageSize.Width <= 0)
                        _pageSize.Width = OptionsHelper.DefaultPageWidth;
                    if (_pageSize.Height <= 0)
                        _pageSize.Height = OptionsHelper.DefaultPageHeight;
                    if (_pageMarginWidth <= 0)
                        _pageMarginWidth = OptionsHelper.DefaultMarginWidth;

                    // For example, a 100 x 80 page with margin 2 and GridSize 15 becomes 1500 x
                    // 1200 pixels with a 30 pixel margin.
                    _pageSize.Width *= GridSize;
                    _pageSize.Height *= GridSize;
                    _pageMarginWidth *= GridSize;

                    // The canvas adds one grid step on each side of the page (1530 x 1230 in the
                    // example), and that size is also its minimum.
                    Control.CanvasSize = new Size(_pageSize.Width + 2 * GridSize, _pageSize.Height + 2 * GridSize);
                    Control.MinimumCanvasSize = new Size(_pageSize.Width + 2 * GridSize, _pageSize.Height + 2 * GridSize);
                    Control.AutoUpdateCanvasSize = true;

                    // The area starts one margin in from the left and three grid rows down. It is
                    // two margins narrower and four rows shorter than the page, giving (30, 45,
                    // 1440, 1140) in the example.
                    Control.DanglingCellsArea = new DanglingCellsArea(new Rectangle(_pageMarginWidth, 3 * GridSize, _pageSize.Width - 2 * _pageMarginWidth, _pageSize.Height - 4 * GridSize), true);
                }
                else
                    Control.DanglingCellsArea = null;

                // The selection is read before cells are removed, because the rebuilt cells are
                // new objects. Select at the end reapplies it to the cells with matching ids.
                long[] selectedItems = SelectedItems;
                if (_allItemsAreInvalid)
                {
                    // remove all cells
                    foreach (GfxCell cell in _cells.Values)
                    {
                        // Each text cell first finishes any running edit and drops the four
                        // handlers AddCell attached, before the whole set is discarded.
                        if ((cell is CFCTextCell))
                        {
                            ((CFCTextCell)cell).EndEdit(true, false);
                            ((CFCTextCell)cell).AfterEdit -= OnTextCellAfterEdit;
                            ((CFCTextCell)cell).TextChanged -= OnTextCellTextChanged;
                            ((CFCTextCell)cell).BeforeEdit -= OnTextCellBeforeEdit;
                            ((CFCTextCell)cell).EditDone -= OnTextCellEditDone;
                        }

                    }
                    // The control and the id dictionary are cleared together, so lookups return no
                    // cell that has left the control.
                    Control.Cells.Clear();
                    _cells.Clear();

                    // add all cells
                    impl.Accept(new ElementPaintVisitor(this));
                    using (Graphics gfx = Control.CreateGraphics())
                    {
                        // Layout measures text in the same units GridSize uses; in print mode one
                        // page unit is a tenth of a millimetre.
                        if (PrintMode)
                        {
                            gfx.PageUnit = GraphicsUnit.Millimeter;
                            gfx.PageScale = 0.1f;
                        }
                        // Layout runs only after the paint visitor has created every cell, so it
                        // sees the complete set.
                        impl.Accept(new LayoutVisitor(this, gfx));
                    }
                }
                else
                {
                    // Partial rebuild: only the top-level elements touched by the invalid ids are
                    // recreated, plus every page.
                    IEnumerable<ICFCPage> pages = null;

                    Hashtable cellsToRemove = new Hashtable();
                    Hashtable fullInvalideElements = new Hashtable();
                    // Pages are collected here so they are repainted on every partial pass,
                    // whatever was invalidated.
                    if (impl.Items.OfType<ICFCPage>().Count() > 0)
                        pages = impl.Items.OfType<ICFCPage>();
                    foreach (long id in _invalidItems)
                    {
                        ICFCItem CFCItem = impl.Find(id);

                        // Each invalid id is lifted to its top-level model item by following
                        // owning lists, so a change to a pin or text rebuilds the whole element
                        // that owns it.
                        while (CFCItem != null && CFCItem.OwningList != null && CFCItem.OwningList.Owner is ICFCItem)
                            CFCItem = CFCItem.OwningList.Owner as ICFCItem;

                        // Find gfxCell
                        CFCCell cell = null;
                        // The id is also lifted through existing cells to their root cell. This
                        // covers items already gone from the model, which Find no longer returns
                        // but whose cells are still shown.
                        if (_cells.ContainsKey(id))
                            cell = (CFCCell)_cells[id];
                        while (cell != null && cell.Parent != null)
                            cell = (CFCCell)cell.Parent;

                        // The hashtables act as sets, so an element reached through several of its
                        // pins is collected once.
                        if (CFCItem != null || cell != null)
                        {
                            if (CFCItem != null)
                                fullInvalideElements[CFCItem.Id] = CFCItem.Id;

                            if (cell != null && !fullInvalideElements.ContainsKey(cell.ItemId))
                                fullInvalideElements[cell.ItemId] = cell.ItemId;
                        }

                        if (cell != null && cell != null)
                            cellsToRemove[cell.ItemId] = cell.ItemId;
                    }

                    // Each root cell is removed with all its descendants from both the dictionary
                    // and the control, so the paint visitor can add fresh cells under the same
                    // ids.
                    foreach (long id in cellsToRemove.Keys)
                    {
                        GfxCell parentCell = (GfxCell)_cells[id];
                        _cells.Remove(id);
                        Control.Cells.Remove(parentCell);

                        RemoveCells(parentCell.Cells);
                    }

                    // The paint visitor is limited to the collected top-level ids plus the page
                    // ids; the layout visitor below still runs over the whole model.
                    LHashSet<long> itemIds = new LHashSet<long>();
                    foreach (long id in fullInvalideElements.Keys)
                        itemIds.Add(id);

                    if (pages != null && pages.Count() > 0)
                    {
                        foreach (ICFCPage page in pages)
                            itemIds.Add(page.Id);
                    }

                    impl.Accept(new ElementPaintVisitor(this, itemIds));

                    using (Graphics gfx = Control.CreateGraphics())
                    {
                        if (PrintMode)
                        {
                            gfx.PageUnit = GraphicsUnit.Millimeter;
                            gfx.PageScale = 0.1f;
                        }
                        impl.Accept(new LayoutVisitor(this, gfx));
                    }

                }

                // Both branches build a new routing table from the model with a routing visitor,
                // and it replaces the previous table before any routing is done.
                if (PrintMode)
                {
                    Debug.Assert(_printImpl != null);

                    ConnectionRoutingVisitor routingVisitor = new ConnectionRoutingVisitor(this, null);
                    impl.Accept(routingVisitor);
                    _routingTable = routingVisitor.RoutingTable;

                    if (impl is ICFCRoutingImplementationObject)
                    {
                        // Print routing has no time limits and routes against the print model. It
                        // only runs when the reduced model is also a routing model.
                        _routingTable.RouteAllConnections(maximumRoutingTime: null,
                                                          maximumRoutingTimePerConnection: null,
                                                          implementationObject: _printImpl,
                                                          maxionumRoutingTimePerRoutingAttempt: null,
                                                          fixedRoutePageId: Common.GetSelectedPageId(this.Host),
                                                          invalideConnections: _invalidConnections);

                        OnRoutingDone(new CFCRoutingEventArgs(Host.ProjectHandle, Host.ObjectGuid));

                        CheckCollisionPins();
                    }
                }
                else
                {
                    ConnectionRoutingVisitor routingVisitor = new ConnectionRoutingVisitor(this, null);
                    impl.Accept(routingVisitor);
                    _routingTable = routingVisitor.RoutingTable;

                    // Editor routing is bounded. The whole pass must end by now plus the complex
                    // timespan, and each connection has its own limit. A per-attempt limit applies
                    // only while RoutingWithTimeout is set, and the finally block sets it back to
                    // true after every pass.
                    _routingTable.RouteAllConnections(maximumRoutingTime: DateTime.Now + MAXIMUM_COMPLEX_ROUTING_TIMESPAN,
                                                      maximumRoutingTimePerConnection: MAXIMUM_SINGLE_CONNECTION_ROUTING_TIMESPAN,
                                                      implementationObject: implOriginal,
                                                      maxionumRoutingTimePerRoutingAttempt: ((CFCEditor)this.Host).RoutingWithTimeout ? MAXIMUM_ADVANCED_ROUTING_TIMESPAN : (TimeSpan?)null,
                                                      fixedRoutePageId: Common.GetSelectedPageId(this.Host),
                                                      invalideConnections: _invalidConnections);

                    OnRoutingDone(new CFCRoutingEventArgs(Host.ProjectHandle, Host.ObjectGuid));
                 
                    // Both end pins of every connection reported as colliding are flagged.
                    // Connections or pin cells that cannot be found are skipped.
                    var collisionIds = _routingTable.GetCollisionConnectionIds();
                    if (collisionIds != null &&collisionIds.Count() > 0)
                    {
                        foreach (long id in collisionIds)
                        {
                            ICFCConnection connection = impl.Find(id) as ICFCConnection;
                            if (connection != null)
                            {
                                CFCPinCell cfcCellSource = GetCellForItem(connection.SourcePinId) as CFCPinCell;
                                if (cfcCellSource != null)
                                    cfcCellSource.IsCollisionDetected = true;

                                CFCPinCell cfcCellDestination = GetCellForItem(connection.DestinationPinId) as CFCPinCell;
                                if (cfcCellDestination != null)
                                    cfcCellDestination.IsCollisionDetected = true;
                            }
                        }
                    }
                }
                // Clears the flag on pins whose connections are no longer in the collision list,
                // including flags left over from earlier passes.
                CheckCollisionPins();
                // Reapplies the earlier selection without scrolling the view.
                Select(selectedItems, false);

                // The advanced routing advice appears only when a routing model exists, and at
                // most once while the adapter's flag stays set.
                if (Host.AdviseRoutingMode == AdviseToRoutingMode.AdviseUser && implOriginal != null && !_bAdviseUserDialogShownDuringValidate)
                {
                    Common.CheckUserForAdvancedRoutingExplicit();
                    _bAdviseUserDialogShownDuringValidate = true;
                }
            }
            finally
            {
                // Reset advanced routing wait again
                if (this.Host is CFCEditor)
                    ((CFCEditor)this.Host).RoutingWithTimeout = true;

                Control.EndUpdate();
                Control.EndMultiSelection();

                _duringValidate = false;

                // The pending sets are cleared even when the pass throws, so the ids it was given
                // are not retried by the next Validate.
                _invalidItems.Clear();
                _invalidConnections.Clear();
                _allItemsAreInvalid = false;

                CheckOverlappingPins();
            }
        }

        /// <summary>
        /// Scans the pin cells that are currently flagged and clears the flag on each one that no
        /// longer takes part in a colliding connection, using the table from the latest routing
        /// pass.
        /// </summary>
        private void CheckCollisionPins()
        {		
            var pinCells = _cells.Values.OfType<CFCPinCell>();

            var collisionsIds = _routingTable.GetCollisionConnectionIds();
            ICFCImplementationObject impl = Host.GetReducedImplementationObject(false);
            if (pinCells != null && pinCells.Count() > 0)
            {
                foreach (CFCPinCell pinGfxCell in pinCells.Where(p => p.IsCollisionDetected))
                {
                    // A pin id the reduced model cannot find directly is looked up by id in the
                    // Inputs, then the Outputs, of the element owning the cell's parent.
                    ICFCPin pin = impl.Find(pinGfxCell.ItemId) as ICFCPin;
                    if (pin == null)
                    {
                        ICFCElement parentElement = impl.Find(((CFCCell)pinGfxCell.Parent).ItemId) as ICFCElement;
                        if (parentElement != null)
                        {
                            if (parentElement.Inputs.IndexOf(pinGfxCell.ItemId) >= 0)
                                pin = parentElement.Inputs[parentElement.Inputs.IndexOf(pinGfxCell.ItemId)] as ICFCPin;
                            else if (parentElement.Outputs.IndexOf(pinGfxCell.ItemId) >= 0)
                                pin = parentElement.Outputs[parentElement.Outputs.IndexOf(pinGfxCell.ItemId)] as ICFCPin;
                        }
                    }

                    // A pin keeps its flag while any of its connections is still in the collision
                    // list. Pins that cannot be resolved keep their flag unchanged.
                    if (pin != null)
                    {
                        IList<ICFCConnection> connectionsCollisions = Common.GetAssociatedConnections(this.Host.GetReducedImplementationObject(false), pin);
                        if (!connectionsCollisions.Any(p => collisionsIds.Any(t => t == p.Id)))
                            pinGfxCell.IsCollisionDetected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Removes descendant cells from both the dictionary and the control, depth first. Cells
        /// that are not CFCCell are skipped together with their children.
        /// </summary>
        private void RemoveCells(GfxCellCollection cells)
        {
            foreach (GfxCell cell in cells)
            {
                CFCCell cfCell = cell as CFCCell;
                if (cfCell != null)
                {
                    _cells.Remove(cfCell.ItemId);
                    Control.Cells.Remove(cfCell);

                    if (cfCell.Cells != null && cfCell.Cells.Count > 0)
                        RemoveCells(cfCell.Cells);
                }
            }
        }

        /// <summary>
        /// Registers a cell under its item id, and a second cell with the same id replaces the
        /// first. Only the dictionary is updated here, not Control.Cells.
        /// </summary>
        public void AddCell(CFCCell cell)
        {
            if (cell == null)
                throw new ArgumentNullException("cell");

            _cells[cell.ItemId] = cell;

            // Text cells get the four handlers that the full rebuild in Validate detaches again.
            if (cell is CFCTextCell)
            {
                ((CFCTextCell)cell).BeforeEdit += OnTextCellBeforeEdit;
                ((CFCTextCell)cell).EditDone += OnTextCellEditDone;
                ((CFCTextCell)cell).AfterEdit += OnTextCellAfterEdit;
                ((CFCTextCell)cell).TextChanged += this.OnTextCellTextChanged;
            }
            else if (cell is CFCPinCell)
            {
                // Pin cells take their pen from the connections attached to the pin in the full
                // model, falling back to the default pen. An id with no pin in that model leaves
                // the pen as it was.
                ICFCPin pin = this.Host.ImplementationObject.Find(cell.ItemId) as ICFCPin;
                if (pin != null)
                {
                    IList<ICFCConnection> connections = Common.GetAssociatedConnections(this.Host.ImplementationObject, pin);

                    ((CFCPinCell)cell).Pen = GetPenForConnection(connections.Select(p => p.Id), null);

                    if (((CFCPinCell)cell).Pen == null)
                        ((CFCPinCell)cell).Pen = Common.PEN_DEFAULT;
                }
            }
        }

        /// <summary>
        /// Returns null both when no cell has the id and when the stored cell is not a GfxCell.
        /// </summary>
        public GfxCell GetCellForItem(long nItemId)
        {
            IGfxCell cell;
            _cells.TryGetValue(nItemId, out cell);
            return cell as GfxCell;
        }

        /// <summary>
        /// Returns the stored cell as it is, without the GfxCell filter of the public overload.
        /// </summary>
        IGfxCell ICFCViewModel.GetCellForItem(long itemId)
        {
            IGfxCell cell;
            _cells.TryGetValue(itemId, out cell);
            return cell;
        }

        /// <summary>
        /// Holds the table built by the most recent Validate pass.
        /// </summary>
        public RoutingTable RoutingTable
        {
            get { return _routingTable; }
        }

        public Point MousePositionOnUp
        {
            get { return _mousePosition; }
        }

        /// <summary>
        /// Pixel value set by Validate when a single page is selected; it keeps its last value
        /// otherwise.
        /// </summary>
        internal int PageMarginWidth
        {
            get { return _pageMarginWidth; }
        }

        /// <summary>
        /// Pixel size set by Validate when a single page is selected; it keeps its last value
        /// otherwise.
        /// </summary>
        internal Size PageSize
        {
            get { return _pageSize; }
        }

        #endregion

        #region ICFCViewModel Member

        /// <summary>
        /// Computed on first read while the cache is negative, then reused. The value is the
        /// measured height of a line of letters, digits and an underscore, plus two, in the same
        /// units Validate uses for layout. The control's own font is used when the attribute font
        /// matches the default font by name and size.
        /// </summary>
        public int GridSize
        {
            get
            {
                if (_cachedGridSize < 0)
                {
                    using (Graphics gfx = Control.CreateGraphics())
                    {
						if (PrintMode)
						{
							gfx.PageUnit = GraphicsUnit.Millimeter;
							gfx.PageScale = 0.1f;
						}
						
                        Font font;
                        if (Attrs.Font.Name == _cfcDefaultFont.Name && Attrs.Font.Size == _cfcDefaultFont.Size)
                            font = Control.Font;
                        else
                            font = Attrs.Font;
                        _cachedGridSize = gfx.MeasureString("abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789_", font).ToSize().Height + 2;
                    }
                }
                return _cachedGridSize;
            }
        }

        internal long? AddPinToComplexElementId
        {
            get { return _nAddPinToComplexElementId; }
            set { _nAddPinToComplexElementId = value; }
        }

        /// <summary>
        /// Integer division truncates toward zero. With GridSize 15, (47, 31) becomes (3, 2), and
        /// -7 becomes 0 rather than -1.
        /// </summary>
        public Rectangle PixelToGrid(Rectangle rect)
        {
            return new Rectangle(rect.X / GridSize, rect.Y / GridSize, rect.Width / GridSize, rect.Height / GridSize);
        }

        public Point PixelToGrid(Point point)
        {
            return new Point(point.X / GridSize, point.Y / GridSize);
        }

        public Size PixelToGrid(Size size)
        {
            return new Size(size.Width / GridSize, size.Height / GridSize);
        }

        /// <summary>
        /// Multiplies each component by the grid step, so a round trip drops the remainder: (47,
        /// 31) goes to (3, 2) and back to (45, 30).
        /// </summary>
        public Rectangle GridToPixel(Rectangle rect)
        {
            return new Rectangle(rect.X * GridSize, rect.Y * GridSize, rect.Width * GridSize, rect.Height * GridSize);
        }

        public Point GridToPixel(Point point)
        {
            return new Point(point.X * GridSize, point.Y * GridSize);
        }

        public Size GridToPixel(Size size)
        {
            return new Size(size.Width * GridSize, size.Height * GridSize);
        }

        public void Select(long nItemId, bool bEnsureVisible)
        {
            Select(new long[] { nItemId }, bEnsureVisible);
        }

        /// <summary>
        /// Adds matching cells to the selection without clearing cells that are already selected.
        /// The id array is sorted in place so each dictionary key can be found by binary search,
        /// and the caller's array comes back reordered. Ids with no cell are ignored, and scrolling
        /// happens only when at least one id matched.
        /// </summary>
        public void Select(long[] itemIds, bool bEnsureVisible)
        {
            try
            {
                if (itemIds == null)
                    throw new ArgumentNullException("itemIds");
                Control.BeginUpdate();
                Control.BeginMultiSelection();

                Array.Sort(itemIds);

                LList<GfxCell> selectedCells = new LList<GfxCell>();
                foreach (long nCellId in _cells.Keys)
                {
                    if (Array.BinarySearch<long>(itemIds, nCellId) >= 0)
                    {
                        GfxCell cfcCell = GetCellForItem(nCellId);
                        Debug.Assert(cfcCell != null);
                        cfcCell.Selected = true;
                        selectedCells.Add(cfcCell);
                    }
                }
                if (bEnsureVisible && selectedCells != null && selectedCells.Count > 0)
                    Control.EnsureVisible(selectedCells.ToArray());
            }
            finally
            {
                Control.EndUpdate();
                Control.EndMultiSelection();
            }
        }

        /// <summary>
        /// Selection changes are batched, and one SelectionChanged event is raised in the finally
        /// block with the resulting SelectedItems. The _bDuringSelectAll flag marks the batch while
        /// it runs.
        /// </summary>
        public void SelectAll()
        {
            try
            {
                _bDuringSelectAll = true;

                Control.BeginUpdate();
                Control.BeginMultiSelection();

                foreach (CFCCell cell in _cells.Values)
                {
                    // select only elements, not pins, not text elements, as text elements 
                    // cannot be dragged separately and pins make no sense for dragging
                    // (dragging a pin would cut all connections...)
                    if (cell is CFCBasicElementCell)
                        cell.Selected = true;
                }
            }
            finally
            {
                Control.EndUpdate();
                Control.EndMultiSelection();
                _bDuringSelectAll = false;
                Host.RaiseSelectionChanged(new CFCSelectionChangedEventArgs(SelectedItems));
            }
        }

        /// <summary>
        /// Ends any running edit in the selected text cells before the control drops the selection.
        /// </summary>
        public void DeselectAll()
        {
            foreach (GfxCell cell in Control.SelectedCells)
            {
                if (cell is CFCTextCell)
                    ((CFCTextCell)cell).EndEdit(false, false);
            }
            Control.DeselectAll();
        }

        /// <summary>
        /// Built only when the cache is null: the ids of all selected cells, sorted ascending. The
        /// same array is returned on later reads.
        /// </summary>
        public long[] SelectedItems
        {
            get
            {
                if (_cachedSelection == null)
                {
                    LList<long> selectedItems = new LList<long>();
                    foreach (long cellId in _cells.Keys)
                    {
                        GfxCell cell = GetCellForItem(cellId);
                        if (cell.Selected)
                            selectedItems.Add(cellId);
                    }
                    _cachedSelection = selectedItems.ToArray();
                    if (_cachedSelection != null)
                        Array.Sort<long>(_cachedSelection);
                }
                return _cachedSelection;
            }
        }

        /// <summary>
        /// Every call batches control painting, but only structural calls raise the counter that
        /// holds Validate back. Each BeginUpdate(true) therefore needs a matching EndUpdate(true).
        /// </summary>
        internal void BeginUpdate(bool structuralChanges)
        {
            Control.BeginUpdate();
            if (structuralChanges)
                _updateCount++;
        }

        internal void EndUpdate(bool structuralChanges)
        {
            if (structuralChanges)
            {
                // The counter does not go below zero, so an unmatched EndUpdate(true) validates
                // immediately.
                _updateCount = Math.Max(0, _updateCount - 1);
                if (_updateCount == 0)
                    Validate();
            }
            // Control.EndUpdate comes after Validate, so the rebuild happens while the control
            // update is still open.
            Control.EndUpdate();
        }

        /// <summary>
        /// Truncates each coordinate to a multiple of the grid step. With GridSize 15, (47, 31)
        /// becomes (45, 30), and -7 becomes 0.
        /// </summary>
        public Point SnapToGrid(Point point)
        {
            return new Point((point.X / GridSize) * GridSize, (point.Y / GridSize) * GridSize);
        }

        #endregion

        #region CFCImplObjEvent handling

        /// <summary>
        /// For each connection on the element, invalidates every owner level of the source pin with
        /// true and of the destination pin with false, then validates. While an update is open,
        /// that Validate returns early and the ids wait for EndUpdate(true).
        /// </summary>
        private void InvalidateBuddies(ICFCElement element)
        {
            IList<ICFCConnection> connections = Common.GetAssociatedConnections(Host.ImplementationObject, element);

            foreach (ICFCConnection connection in connections)
            {
                ICFCItem output = Host.ImplementationObject.Find(connection.SourcePinId);
                if (output != null)
                {
                    // The loop invalidates each owner on the way up. The call after it invalidates
                    // the top-level item again, or the pin itself when it has no item owner.
                    while (output != null && output.OwningList != null && output.OwningList.Owner is ICFCItem)
                    {
                        output = output.OwningList.Owner as ICFCItem;
                        Invalidate(output.Id, true);
                    }

                    Invalidate(output.Id, true);
                }

                ICFCItem input = Host.ImplementationObject.Find(connection.DestinationPinId);
                if (input != null)
                {
                    while (input != null && input.OwningList != null && input.OwningList.Owner is ICFCItem)
                    {
                        input = input.OwningList.Owner as ICFCItem;
                        Invalidate(input.Id, false);
                    }

                    Invalidate(input.Id, false);
                }
            }

            Validate();
        }

        /// <summary>
        /// The three item handlers share one pattern: invalidate every owner above the item, then
        /// the neighbours of a top-level element or the two pins of a connection, then the item
        /// itself, and validate. For an element, InvalidateBuddies runs its own Validate first, so
        /// the item's own id is handled in a second pass.
        /// </summary>
        internal void HandleItemAdded(CFCItemEventArgs e)
        {
            ICFCItem topLevelItem = e.Item;
            while (topLevelItem != null && topLevelItem.OwningList != null && topLevelItem.OwningList.Owner is ICFCItem)
            {
                topLevelItem = topLevelItem.OwningList.Owner as ICFCItem;
                Invalidate(topLevelItem.Id, false);
            }

            if (topLevelItem is ICFCElement)
            {
                InvalidateBuddies((ICFCElement)(topLevelItem));
            }
            else if (topLevelItem is ICFCConnection)
            {
                Invalidate(((ICFCConnection)(topLevelItem)).SourcePinId, false);
                Invalidate(((ICFCConnection)(topLevelItem)).DestinationPinId, false);
            }

            Invalidate(e.Item.Id, false);
            Validate();
        }

        /// <summary>
        /// Differs from the add and remove handlers only in passing true when it invalidates the
        /// pins of a changed connection.
        /// </summary>
        internal void HandleItemChanged(CFCItemChangedEventArgs e)
        {
            ICFCItem topLevelItem = e.Item;
            while (topLevelItem != null && topLevelItem.OwningList != null && topLevelItem.OwningList.Owner is ICFCItem)
            {
                topLevelItem = topLevelItem.OwningList.Owner as ICFCItem;
                Invalidate(topLevelItem.Id, false);
            }

            if (topLevelItem is ICFCElement)
            {
                InvalidateBuddies((ICFCElement)(topLevelItem));
            }
            else if (topLevelItem is ICFCConnection)
            {
                Invalidate(((ICFCConnection)(topLevelItem)).SourcePinId, true);
                Invalidate(((ICFCConnection)(topLevelItem)).DestinationPinId, true);
            }

            Invalidate(e.Item.Id, false);
            Validate();
        }

        /// <summary>
        /// Same steps as HandleItemAdded, with false for the pins of a removed connection.
        /// </summary>
        internal void HandleItemRemoved(CFCItemEventArgs e)
        {
            ICFCItem topLevelItem = e.Item;
            while (topLevelItem != null && topLevelItem.OwningList != null && topLevelItem.OwningList.Owner is ICFCItem)
            {
                topLevelItem = topLevelItem.OwningList.Owner as ICFCItem;
                Invalidate(topLevelItem.Id, false);
            }

            if (topLevelItem is ICFCElement)
            {
                InvalidateBuddies((ICFCElement)(topLevelItem));
            }
            else if (topLevelItem is ICFCConnection)
            {
                Invalidate(((ICFCConnection)(topLevelItem)).SourcePinId, false);
                Invalidate(((ICFCConnection)(topLevelItem)).DestinationPinId, false);
            }
            Invalidate(e.Item.Id, false);
            Validate();
        }

        /// <summary>
        /// handles the funky behaviour of the CFC Editor with already existing code fragments:
        /// They should be grouped as long as you type something but shouldn't be as long as you don't
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextCellBeforeEdit(object sender, CancelEventArgs e)
        {
            // groupming should only be done when typing but not when selecting
            if (sender is CFCTextCell)
                EnableGroupByCFCTextCell(sender as CFCTextCell, true);
        }

        /// <summary>
        /// Climbs from the text cell's parent to its root cell. When that root is an element whose
        /// model item belongs to a group, it sets GroupEnabled on the cells of every top-level item
        /// sharing that group id, skipping items that have no cell.
        /// </summary>
        private void EnableGroupByCFCTextCell(CFCTextCell textCell, bool bEnable)
        {
            GfxCell cell = textCell.Parent;
            while (cell != null && cell.Parent != null)
                cell = cell.Parent;

            if (cell != null && cell is CFCBasicElementCell)
            {
                // Get all elements with the same elementGroupId
                ICFCItem5 parentItem = Host.ImplementationObject.Find(((CFCBasicElementCell)cell).ItemId) as ICFCItem5;

                if (parentItem != null && parentItem.IsPartOfAGroup)
                {
                    var childs = Host.ImplementationObject.Items.OfType<ICFCItem5>();

                    foreach (long itemId in childs.Where<ICFCItem5>(item => item.ElementGroupId == parentItem.ElementGroupId).Select(p => p.Id))
                    {
                        CFCBasicElementCell elementCell = GetCellForItem(itemId) as CFCBasicElementCell;
                        if (elementCell != null)
                            elementCell.GroupEnabled = bEnable;
                    }
                }
            }
        }

        /// <summary>
        /// Turns off the grouping that OnTextCellBeforeEdit turned on.
        /// </summary>
        private void OnTextCellEditDone(object sender, EventArgs e)
        {
            if (sender is CFCTextCell)
                EnableGroupByCFCTextCell(sender as CFCTextCell, false);
        }

        /// <summary>
        /// Cancels the edit when the host's AttemptToModify returns false.
        /// </summary>
        private void OnTextCellAfterEdit(object sender, AfterEditCancelEventArgs e)
        {
            if (!Host.AttemptToModify())
                e.Cancel = true;
        }
        #endregion
    }		
}
