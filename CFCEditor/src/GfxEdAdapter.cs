namespace PELTELOR.ElreVia.CFCEditor {
	using PELTELOR.ElreVia.Utilities;
	using PELTELOR.ElreVia.Core;
	using PELTELOR.ElreVia.Core.Objects;
	using PELTELOR.ElreVia.Core.LanguageModel;
	using PELTELOR.ElreVia.Core.Options;
	using PELTELOR.ElreVia.CFCObject;
	using PELTELOR.ElreVia.Controls.Controls;
	using PELTELOR.ElreVia.Controls.CommandBar;
	using System.Media;
	using PELTELOR.ElreVia.CFCEditor.RoutingMatrix;
	using System.Collections.Generic;
	using System;
	using System.Linq;
	using System.Drawing;
	using System.Windows.Forms;

	using PELTELOR.ElreVia.Controls;
	using PELTELOR.ElreVia.OnlineUI;

	internal partial class GfxEdAdapter : ICFCViewModel, IDisposable {
		#region private instance variables

		/// <summary>
		/// Mapping from Ids to cells.
		/// </summary>
		private LDictionary<long, IGfxCell> _cells = new LDictionary<long, IGfxCell>();

		/// <summary>
		/// the cached grid size during stream compression
		/// </summary>
		private int _cachedGridSize = -1;

		/// <summary>
		/// the Ids of all selected Items
		/// </summary>		
		private long[] _cachedSelection;

		/// <summary>
		/// the routing table
		/// </summary>
		private RoutingTable _routingTable;

		/// <summary>
		/// Contains all ids from ICFCItems that have to be revalidated
		/// </summary>
		private LHashSet<long> _invalidItems = new LHashSet<long>();

		/// <summary>
		/// Contains all Ids from ICFCConnections that have to be revalidated
		/// </summary>
		private LHashSet<long> _invalidConnections = new LHashSet<long>();

		/// <summary>
		/// The coordinates describing where cells must not be dragged to.
		/// </summary>
		private Rectangle _dragLimitRect;

		/// <summary>
		/// A flag indicating if the view model is currently within validate.
		/// </summary> 
		private bool _duringValidate;

		/// <summary>
		/// A flag indicating the update count.
		/// </summary> 
		private int _updateCount;

		/// <summary>
		/// True, if all items are invalid.
		/// </summary>
		private bool _allItemsAreInvalid;

		/// <summary>
		/// Used for NeighborCellHandler handling.
		/// </summary>
		private Rectangle _lastVisibleCanvas;

		/// <summary>
		/// ToolTipRectangle
		/// </summary>
		private Rectangle _toolTipRectangle = Rectangle.Empty;

		/// <summary>
		/// The current mouse position.
		/// </summary>
		private Point _currentMousePosition = Point.Empty;

		/// <summary>
		/// The current Hover position.
		/// </summary>
		private Point _currentHoverPosition = Point.Empty;

		/// <summary>
		/// ToolTipController
		/// </summary>
		private System.Windows.Forms.ToolTip _toolTip;

		/// <summary>
		/// Flag indicating if the mouse hovered the control.
		/// </summary>
		private bool _hovered;

		/// <summary>
		/// The time stamp of the mouse hover.
		/// </summary>
		private long _hoverStartTicks;

		/// <summary>
		/// Indicates if the control is visible.
		/// </summary>
		private bool _visible;

		/// <summary>
		/// Indicates whether visibility change notifications are enabled.
		/// </summary>
		private bool _visibilityChangeNotificationEnabled;

		/// <summary>
		/// The currently selected group (group id).
		/// </summary>
		private Guid? _nSelectedGroup;

		/// <summary>
		/// The currently added inputpin will be added to complex image
		/// </summary>
		private long? _nAddPinToComplexElementId;

		private bool _windowInFront;

		/// <summary>
		/// The page size: first dimension: width, second dimension: height.
		/// </summary>
		private Size _pageSize;

		/// <summary>
		/// The page margin width.
		/// </summary>
		private int _pageMarginWidth;

		/// <summary>
		/// The default context menu for routing.
		/// </summary>
		private CommandBarContextMenu _routingContextMenu;

		/// <summary>
		/// the ICFCLineSegment
		/// </summary>
		private ICFCLineSegment _lineSegment;

		/// <summary>
		/// the mouse position currently interpreted as a line
		/// </summary>
		private Point _mousePosition;

		/// <summary>
		/// The current collision connection Ids.
		/// </summary>
		private long[] _collisionIds;

		/// <summary>
		/// Indicates whether the rubber line is painted.
		/// </summary>
		private bool _bPaintRubberline = false;

		/// <summary>
		/// Contains the mapping of connections to the corresponding colors.
		/// </summary>
		private LDictionary<TypeClass, Color> _lineColors;

		/// <summary>
		/// Contains only the colors for routed connections
		/// </summary>
		private System.Collections.Hashtable _connectionColorTable;

		/// <summary>
		/// Last time scrolling / projekt load
		/// </summary>
		private DateTime? _scrollTime;

		/// <summary>
		/// discribe whether fresh all lines color
		/// </summary>
		private bool _bRefreshColors = false;

		private ICFCRoutingImplementationObject _printImpl;

		/// <summary>
		/// Indicates if the grid points are displayed or not.
		/// </summary>
		private bool _bShowGridPoints = false;

		/// <summary>
		/// Indicates if the user dialog that advises the user about the effects
		/// of the deletion of constants/system variables during validation 
		/// was shown during validation.
		/// </summary>
		private bool _bAdviseUserDialogShownDuringValidate = false;

		/// <summary>
		/// This flag is or-red to OptionsHelper.FontChanged during a continuous sequence 
		/// of events that have to reset and preserve the value of OptionsHelper.FontChanged  
		/// </summary>
		private bool _bFontChangedHandled = false;

		/// <summary>
		/// This field is needed to avoid displaying of a dialog twice:
		/// 11736: A cell was dragged out of the visible canvas area: input variable 
		/// wanted to move out of visual area, abort operaion with info box.
		/// </summary>
		private bool _bDuringSelectionChanged = false;

		/// <summary>
		/// This boolean is needed to avoid displaying of a dialog twice:
		/// 11736: A cell was dragged out of the visible canvas area: input variable 
		/// wanted to move out of visual area, abort operaion with info box.
		/// </summary>
		private bool _bDuringSelectAll = false;

		/// <summary>
		/// Indicates if we are currently inside of a drag and drop operation triggered from this editor instance.
		/// </summary>
		private static IHost s_dndSourceHost;

		private static Guid s_dndBeginDragObjectGuid;

		private static Guid s_dndEndDragObjectGuid;

		private static bool s_dndSnapToX = false;

		private static bool s_inOrOutputInMargin = false;

		#endregion

		#region internal instance variables

		/// <summary>
		/// occurs if the selection has been changed.
		/// </summary>
		internal event EventHandler<CFCRoutingEventArgs> RoutingCellChanged;

		#endregion

		/// <summary>
		/// Default font for CFC objects.
		/// </summary>
		private readonly Font _cfcDefaultFont = new Font(FontFamily.GenericSansSerif, 8.25f);

		public GfxEdAdapter(IHost host, GfxEdControl control, bool bPrintMode, bool bPaintRoutingButton, bool readOnly) {
			// Host and control are required; the control is cast to CFCGfxEdControl, so any other
			// GfxEdControl throws InvalidCastException.
			if (host == null) { throw new ArgumentNullException("host"); }
			if (control == null) { throw new ArgumentNullException("control"); }
			this.Host = host;
			this.Control = (CFCGfxEdControl)control;
			// attach event handlers
			this.Control.AdditionalPaint += new PaintEventHandler(this.OnAdditionalPaint);
			this.Control.AdditionalPaintBelow += new PaintEventHandler(this.OnAdditionalPaintBelow);
			this.Control.SelectionChanged += new EventHandler(this.OnSelectionChanged);
			this.Control.MouseDown += new MouseEventHandler(this.OnMouseDown);
			this.Control.MouseUp += new MouseEventHandler(this.OnMouseUp);
			this.Control.MouseMove += new MouseEventHandler(this.OnMouseMove);
			this.Control.MouseLeave += new EventHandler(this.OnMouseLeave);
			this.Control.KeyDown += new KeyEventHandler(this.OnKeyDown);
			this.Control.KeyPress += new KeyPressEventHandler(this.OnKeyPress);
			this.Control.DragDrop += new DragEventHandler(this.OnDragDrop);
			this.Control.NeighborCellHandler = new NeighborCellHandler(MyNeighborCellHandler);
			this.Control.DragEnter += new DragEventHandler(this.OnDragEnter);
			this.Control.DragOver += new DragEventHandler(this.OnDragOver);
			// Scroll gets two handlers: OnScroll and OnControlScroll, which records _scrollTime.
			this.Control.Scroll += new ScrollEventHandler(this.OnScroll);
			this.Control.SizeChanged += new EventHandler(this.OnSizeChanged);
			this.Control.PaintOverlay += new PaintEventHandler(this.OnPaintOverlay);
			this.Control.DoubleClick += new EventHandler(OnDoubleClick);
			this.Control.Scroll += OnControlScroll;
			this.Control.MouseWheel += OnControlMouseWheel;

			SystemInstances.OptionStorage.OptionChanged += OnOptionChanged;
			this.Attrs.AttributsChanged += OnAttributsChanged;

			this.PrintMode = bPrintMode;
			this.PaintRoutingButton = bPaintRoutingButton;
			this.ReadOnly = readOnly;
			this.CutExecutor = new CutExecutorImpl(this);
			this.CopyExecutor = new CopyExecutorImpl(this);
			this.PasteExecutor = new PasteExecutorImpl(this);
			this.DeleteExecutor = new DeleteExecutorImpl(this);
			this.NegateExecutor = new NegateExecutorImpl(this);
			this.ConnectSelectedPinsExecutor = new ConnectSelectedPinsExecutorImpl(this);
			this.EnEnoExecutor = new EnEnoExecutorImpl(this);
			this.SetResetRefExecutor = new SetResetRefExecutorImpl(this);
			this.MoveUpExecutor = new MoveUpExecutorImpl(this);
			this.MoveDownExecutor = new MoveDownExecutorImpl(this);
			this.SendToFrontExecutor = new SendToFrontExecutorImpl(this);
			this.SendToBackExecutor = new SendToBackExecutorImpl(this);
			this.OrderByDataFlowExecutor = new OrderByDataFlowExecutorImpl(this);
			this.OrderByTopologyExecutor = new OrderByTopologyExecutorImpl(this);
			this.EditWorkingSheetExecutor = new EditWorkingSheetExecutorImpl(this);
			this.EditPageSizeExecutor = new EditPageSizeExecutorImpl(this);
			this.SetExecutionOrderExecutor = new SetExecutionOrderExecutorImpl(this);
			this.EditParametersExecutor = new EditParametersExecutorImpl(this);
			this.ResetPinsExecutor = new ResetPinsExecutorImpl(this);
			this.RemoveUnusedPinsExecutor = new RemoveUnusedPinsExecutorImpl(this);
			this.ConnectionMarkExecutor = new ConnectionMarkExecutorImpl(this);
			this.SelectConnectedPinsExecutor = new SelectConnectedPinsExecutorImpl(this);
			this.AddInputPinToComplexElementExecutor = new AddInputPinToComplexElementExecutorImpl(this);
			this.AddOutputPinToComplexElementExecutor = new AddOutputPinToComplexElementExecutorImpl(this);
			_toolTip = new System.Windows.Forms.ToolTip();
			// -1 means no element is at the caret position.
			this.CurrentPositionId = -1;

			// Signature events are subscribed only when the language model manager supports them.
			// Every kind of signature change only refreshes _scrollTime.
			if (SystemInstances.LanguageModelMgr is ILanguageModelManager6)
			{
				((ILanguageModelManager6)SystemInstances.LanguageModelMgr).SignatureChanged +=OnLMMSignatureChanged;
				((ILanguageModelManager6)SystemInstances.LanguageModelMgr).SignatureInserted +=OnLMMSignatureChanged;
				((ILanguageModelManager6)SystemInstances.LanguageModelMgr).SignatureDeleted +=OnLMMSignatureChanged;
			}
			if (SystemInstances.ObjectMgr is IObjectManager6) {
				((IObjectManager6)SystemInstances.ObjectMgr).ProjectLoadFinished += new ProjectLoadFinishedEventHandler(OnObjectMgrProjectLoadFinished);
			}
			// Colours and box icon state are read before UpdateOptions so its ShowBoxIcon
			// comparison starts with no difference.
			_lineColors = OptionsHelper.LineColors;
			this.ShowBoxIcon = OptionsHelper.ShowBoxIcon;
			this.UpdateOptions();
		}

		/// <summary>
		/// Yields cells in drawing order by walking DrawingOrderMgr from First until End. The next
		/// id is fetched before yielding, so removing the current cell while enumerating does not
		/// break the walk. Ids in the order list without an entry in _cells are skipped.
		/// </summary>
		public IEnumerable<IGfxCell> Cells {
			get { // this implementation ensures that changes to the collection while enumerating
				  // do not lead to an exception.
				long nextId = DrawingOrderMgr.First;
				while (nextId != DrawingOrderMgr.End) {
					long currentId = nextId;
					// Must be read before the yield; if the caller removes currentId from the
					// drawing order, After(currentId) could no longer be resolved.
					nextId = this.DrawingOrderMgr.After(currentId);
					IGfxCell cell;
					if (this._cells.TryGetValue(currentId, out cell)) {
						yield return cell;
					}
				}
			}
		}

		public bool ShowBoxIcon { get; private set; }

		private void OnAttributsChanged(object sender, EventArgs e) {
			if (!this.Control.IsDisposed) {
				// Grid size and routing paths are reset only if the host permits modification;
				// otherwise the attribute change leaves the cache as is.
				if (this.Host.AttemptToModify()) {
					// -1 marks the cached grid size as unknown, so it is computed again on next
					// use.
					this._cachedGridSize = -1;
					// Routing paths are cleared before InvalidateAll so Validate routes every
					// connection again under the new attributes.
					this.Host.RoutingImplementationObject.RoutingPaths.Clear();
					this.InvalidateAll();
					this.Validate();
				}
			}
		}

		private void OnOptionChanged(object sender, OptionEventArgs e) {
			// Only changes to this editor's option key trigger an update. Events after the control
			// is disposed are ignored.
			if (e.OptionKey.Name == OptionsHelper.OptionKey.Name) {
				if (!this.Control.IsDisposed) {
					UpdateOptions();
				}
			}
		}

		private void UpdateOptions() {
			_bShowGridPoints = OptionsHelper.DisplayGrid;
			_lineColors = OptionsHelper.LineColors;
			// Tells the next paint to recompute all line colours from the new option values.
			_bRefreshColors = true;
			if (InlineMonitoring != null) {
				InlineMonitoring.Refill(this.Host, true);
				this.AdjustMonitoringArea();
			}
			// A change to the box icon setting changes cell geometry, so all routing is discarded
			// and rebuilt, but only if modification is allowed. If it is not, ShowBoxIcon keeps
			// its old value and a later option change retries.
			if (this.ShowBoxIcon != OptionsHelper.ShowBoxIcon) {
				if (this.Host.AttemptToModify()) {
					this.ShowBoxIcon = OptionsHelper.ShowBoxIcon;
					this.Host.RoutingImplementationObject.RoutingPaths.Clear();
					this.InvalidateAll();
					this.Validate();
				}
			}
			this.Attrs.Update();
			// Records the time of scrolling, option changes, project load and signature changes;
			// _scrollTime is set to now in each of these cases.
			this._scrollTime = DateTime.Now;
		}

		private void OnObjectMgrProjectLoadFinished(object sender, ProjectLoadFinishedEventArgs e) {
			this._scrollTime = DateTime.Now;
		}

		private void OnLMMSignatureChanged(object sender, SignatureChangedEventArgs e) {
			this._scrollTime = DateTime.Now;
		}

		private void OnControlMouseWheel(object sender, MouseEventArgs e) {
			this._scrollTime = DateTime.Now;
			AdjustMonitoringArea();
		}

		private void OnControlScroll(object sender, ScrollEventArgs e) {
			this._scrollTime = DateTime.Now;
		}

		private void OnDoubleClick(object sender, EventArgs e) {
			// Acts only while inline monitoring is active and preparing values online is enabled.
			// The mouse position is mapped from screen to client to canvas coordinates, then a
			// watch box is looked up there.
			if (InlineMonitoring != null && OptionsHelper.PrepareValuesOnline) {
				System.Drawing.Point p = this.Control.PointToClient(System.Windows.Forms.Control.MousePosition);
				System.Drawing.Point logPt = Control.PointToCanvas(p);
				WatchBox box = InlineMonitoring.GetWatchBoxAt(logPt);
				CFCEditor editor = this.Control.Parent as CFCEditor;
				// The control's parent must be a CFCEditor; otherwise the double click does
				// nothing.
				if (box != null && box.Item is ICFCElement && editor != null) {
					editor.PrepareValue((ICFCElement)box.Item);
				}
			}
		}

		private void OnPaintOverlay(object sender, PaintEventArgs e) {
			if (this.PaintRoutingButton) {
				// Sets the filter rectangle to the button bounds while the button is painted, and
				// clears it when the button is not shown.
				Control.FilterRect = this.ExplicitRoutingButtonBounds;
				Icon icon = ResourceHelper.LoadIcon(typeof(ExplictRoutingCommand), "PELTELOR.ElreVia.CFCEditor.Resources.ExplicitRoutingSmallBackground.ico");

				Brush color = null;

				// Recomputed on every overlay paint, so the button colour always reflects the
				// routing table as it stands at paint time. This assumes _routingTable is set
				// before the first overlay paint with PaintRoutingButton true.
				this._collisionIds = this._routingTable.GetCollisionConnectionIds().ToArray();
				// Green when no routed connection collides, red when at least one does. An empty
				// id list counts as no collision.
				if (this._collisionIds == null || this._collisionIds.Count() == 0) {
					color = Brushes.LightGreen;
				}
				else {
					color = Brushes.Red;
				}

				// The coloured fill is 2 pixels larger on every side than the button. For example,
				// a 20x20 button at (100,50) gets a 24x24 fill at (98,48), leaving a visible frame
				// around the flat button.
				e.Graphics.FillRectangle(color, this.ExplicitRoutingButtonBounds.X - 2, this.ExplicitRoutingButtonBounds.Y - 2, this.ExplicitRoutingButtonBounds.Width + 4, this.ExplicitRoutingButtonBounds.Height + 4);

				ControlPaint.DrawButton(e.Graphics, this.ExplicitRoutingButtonBounds, ButtonState.Flat);
				// Centres a 16x16 icon inside the button. For a 20-pixel-wide button the icon
				// starts 2 pixels in from the left edge.
				e.Graphics.DrawIcon(icon, this.ExplicitRoutingButtonBounds.Left + (this.ExplicitRoutingButtonBounds.Width - 16) / 2, this.ExplicitRoutingButtonBounds.Top + (this.ExplicitRoutingButtonBounds.Height - 16) / 2);
			}
			else {
				Control.FilterRect = null;
			}
		}

		/// <summary>
		/// Converts in the order screen, client, canvas pixels, grid; each step depends on the one
		/// before it.
		/// </summary>
		private Point GetGridPointMousePosition() {
			Point screenMousePos = System.Windows.Forms.Control.MousePosition;
			Point mousePos = Control.PointToClient(screenMousePos);
			Point pixelMousePos = Control.PointToCanvas(mousePos);
			Point gridMousePos = PixelToGrid(pixelMousePos);
			return gridMousePos;
		}
		#region internal properties

		internal IHost Host { get; private set; }

		internal CFCGfxEdControl Control { get; private set; }

		internal bool PaintRoutingButton { get; set; }

		internal bool ReadOnly { get; set; }

		/// <summary>
		/// Gets a value indicating whether CFC editor is in normal or 'print page' view(condition to read printer instance).
		/// </summary>
		internal bool PrintMode { get; private set; }

		internal ICommandExecutor CutExecutor { get; private set; }

		internal ICommandExecutor CopyExecutor { get; private set; }

		internal ICommandExecutor PasteExecutor { get; private set; }

		internal ICommandExecutor DeleteExecutor { get; private set; }

		internal ICommandExecutor NegateExecutor { get; private set; }

		internal ICommandExecutor ConnectSelectedPinsExecutor { get; private set; }

		internal ICommandExecutor EnEnoExecutor { get; private set; }

		internal ICommandExecutor<SetResetRef> SetResetRefExecutor { get; private set; }

		internal ICommandExecutor MoveUpExecutor { get; private set; }

		internal ICommandExecutor MoveDownExecutor { get; private set; }

		internal ICommandExecutor SendToFrontExecutor { get; private set; }

		internal ICommandExecutor SendToBackExecutor { get; private set; }

		internal ICommandExecutor OrderByDataFlowExecutor { get; private set; }

		internal ICommandExecutor OrderByTopologyExecutor { get; private set; }

		internal ICommandExecutor<object[]> EditWorkingSheetExecutor { get; private set; }

		internal ICommandExecutor<int[]> EditPageSizeExecutor { get; private set; }

		internal ICommandExecutor<int> SetExecutionOrderExecutor { get; private set; }

		internal ICommandExecutor EditParametersExecutor { get; private set; }

		internal ICommandExecutor ResetPinsExecutor { get; private set; }

		internal ICommandExecutor RemoveUnusedPinsExecutor { get; private set; }

		internal ICommandExecutor ConnectionMarkExecutor { get; private set; }

		internal ICommandExecutor SelectConnectedPinsExecutor { get; private set; }

		internal ICommandExecutor AddInputPinToComplexElementExecutor { get; private set; }

		internal ICommandExecutor AddOutputPinToComplexElementExecutor { get; private set; }

		internal InlineMonitoring InlineMonitoring { get; private set; }

		/// <summary>
		/// Gets the id of the symbol at the current carret position.
		/// -1 if no element is at the position
		/// </summary>
		internal long CurrentPositionId { get; private set; }

		#endregion


		#region internal methods

		internal void HandleCurrentImplementationObjectReplaced(ICFCImplementationObject implObj, bool changed) {
			// Only reacts when the implementation object actually changed and supports the
			// canvas-size interface.
			if (changed && implObj is ICFCImplementationObject2) {
				Control.AutoUpdateCanvasSize = ((ICFCImplementationObject2)implObj).AutoSizeCanvas;
				// A fixed canvas size is applied only when auto-sizing is off; otherwise the
				// control computes the size itself.
				if (!Control.AutoUpdateCanvasSize) {
					Control.CanvasSize = GridToPixel(((ICFCImplementationObject2)implObj).CanvasSize);
				}
			}
		}
		#endregion
		#region IViewModel Member

		public void Reload() {
			this.InvalidateAll();
			this.Validate();
			if (this.InlineMonitoring != null) {
				this.InlineMonitoring.Refill(this.Host, true);
				this.AdjustMonitoringArea();
			}

			// The font-change handling runs at most once per adapter. _bFontChangedHandled is set
			// whether or not collisions were found, so later reloads skip this block while
			// OptionsHelper.FontChanged stays true.
			if (OptionsHelper.FontChanged && !this._bFontChangedHandled) {
				if (this._routingTable != null) {
					IEnumerable<long> collisionIds = this._routingTable.GetCollisionConnectionIds();
					// Colliding connections are removed only if the host allows modification.
					// After removal, Validate runs so they get routed again with the new font
					// metrics.
					if (collisionIds != null && collisionIds.Count() > 0 && Host.AttemptToModify()) {
						ICFCConnection connection;
						foreach (long id in collisionIds) {
							connection = ((ICFCImplementationObject)this.Host.RoutingImplementationObject).Find(id) as ICFCConnection;
							if (connection != null) {
								Common.RemoveConnectionOutOfRoutingTable(this.Host.RoutingImplementationObject.RoutingPaths, connection, false);
							}
						}
						this.Validate();
						this._bFontChangedHandled = true;
					} else {
						// Marked handled even when there were no collisions or modification was
						// refused, so it is never retried.
						this._bFontChangedHandled = true;
					}
				}
			}
		}

		public void Save(bool bCommit) {
			// Ends any pending text edit in selected text cells before the canvas state is
			// written. Passing !bCommit discards the edit when not committing.
			foreach (GfxCell cell in this.Control.SelectedCells) {
				if (cell is CFCTextCell) {
					if (cell is CFCSynEdTextCell && this.Host is CFCEditor) {
						// SynEdit text cells are left in edit mode while the editor is updating
						// the language model. Other text cells always end their edit.
						if (!((CFCEditor)this.Host).MessageIndicationController.DuringUpdateLanguageModel) {
							((CFCTextCell)cell).EndEdit(!bCommit, false);
						}
					} else {
						((CFCTextCell)cell).EndEdit(!bCommit, false);
					}
				}
			}
			// Canvas size is stored in grid units, so it is converted from pixels here.
			// HandleCurrentImplementationObjectReplaced converts it back with GridToPixel.
			if (this.Host.ImplementationObject is ICFCImplementationObject2) {
				((ICFCImplementationObject2)this.Host.ImplementationObject).AutoSizeCanvas
					= this.Control.AutoUpdateCanvasSize;
				((ICFCImplementationObject2)this.Host.ImplementationObject).CanvasSize
					= this.PixelToGrid(this.Control.CanvasSize);
			}
		}

		/*
		 * Methods that handle the cache.
		 * */

		// all caches will be invalidated. That is the most time consuming opration
		public void InvalidateAll() {
			// Only sets a flag; the actual rebuild is deferred until Validate, so callers usually
			// follow this with Validate.
			this._allItemsAreInvalid = true;
		}

		// the cache for a specified item has to be invalidated.
		public void Invalidate(long nItemId, bool bInclConnections) {
			// Duplicate ids are harmless because a hash set is used.
			this._invalidItems.Add(nItemId);
			if (bInclConnections) {
				// Ids that do not resolve to an ICFCElement still mark the item invalid, but they
				// add no connections.
				ICFCElement item = this.Host.ImplementationObject.Find(nItemId)
					as ICFCElement;
				if (item != null) {
					IList<ICFCConnection> connections = Common.GetAssociatedConnections(Host.ImplementationObject, item);
					foreach (ICFCConnection connection in connections) {
						_invalidConnections.Add(connection.Id);
						IGfxCell cell;
						// we also have to revalidate all connections from that source.
						if (_cells.TryGetValue(connection.SourcePinId, out cell) && cell is GfxCell) {
							Point gridPos = this.PixelToGrid(((GfxCell)cell).AbsoluteLocation);
							IEnumerable<long> otherConnections = _routingTable.GetConnectionIds(gridPos.X, gridPos.Y);
							foreach (long connectionId in otherConnections) {
								_invalidConnections.Add(connectionId);
							}
						}
					}
				}
			}
		}
	#endregion
	}
}
