/*
 * Presents the table columns held in elements.Columns as one scroll-list element, and forwards
 * nearly every per-column call, given a short column index, straight to that column, often
 * returning true whatever the column answered. Values the element exchanges with its client go
 * through clientHandler, and each write there is preceded by handing over the current Data.
 * CalculateVisibleRows divides the usable height of Bounds by ColumnCount2 to fill
 * VisibleRowCount, which HandleKeyAction combines with column 0's item count to move the highlight
 * or scroll. Construction runs Activate, which runs __init to build fresh owned parts;
 * __getDeepCopy builds such an instance and then overwrites it with __MOVE.
 */
using System;
using System.Collections;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols;
using System.Windows.Forms;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.Core;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{
	/// <summary>
	/// Column indexes given to the per-column methods go straight into elements.Columns with no
	/// range check, so an index outside the array throws from that method; only
	/// GetDynamicArrayElementGeneric catches this.
	/// </summary>
	public class ColumnsVisualElement : ScrollListElement, PELTELOR.ElreVia.VisuGenerated.IEmbeddedVisualElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess, PELTELOR.ElreVia.VisuGenerated.IDynamicArrayElementGetterProvider
	{
		/// <summary>
		/// The element this one reports to: GetOwner returns it, SetOwner replaces it, and
		/// ComputeHitMask forwards other events to it when it implements IElementLayoutHandler.
		/// __init clears it to null and __MOVE shares the source's reference.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC OwnerElement;

		/// <summary>
		/// Go-between for client-side values. SetClientFlag, CanScrollDown, AcceptPageInput,
		/// AcceptPageOutput, IsPageEnabled and PushClientError each call SetClientData(Data) before
		/// writing, while readers such as GetFlags, GetTopOffset and NeedsRedraw read it without
		/// that step. __MOVE gives the copy its own deep copy.
		/// </summary>
		public ValueWinControl clientHandler;

		/// <summary>
		/// Text style handed to every column in InitializeElement after that column's Initialize
		/// call. It is null after __init until SetParentBounds stores a caller's instance, which is
		/// kept by reference.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle parentBounds;

		/// <summary>
		/// Holds the column array Columns and the count ColumnCount that most loops here use;
		/// __init builds a new set and __MOVE deep-copies the source's.
		/// </summary>
		public ElementSet elements;

		/// <summary>
		/// Reset to null by __init and shared by reference in __MOVE; in this class it is otherwise
		/// read only by SetStaticState, where a non-null value counts as a bound reference.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue surface;

		/// <summary>
		/// Not touched by __init; __MOVE makes the copy point at the same array as the source.
		/// </summary>
		public char[] buffer;

		/// <summary>
		/// GetTextBuffer returns its Caption.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts textHolder;

		public ColumnsVisualElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext k = (__GlobalContext)GlobalContext;
			// Activate here only runs __init and returns false, so every new instance starts with
			// a fresh clientHandler, elements and textHolder and null owner, parent style and
			// surface. Because Activate is virtual, a subclass override would run from this
			// constructor before the subclass constructor body.
			Activate(false, false, GlobalContext);
		}

		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// base.__init runs first, then the fields below are reset; every call replaces
			// clientHandler, elements and textHolder with new instances, dropping whatever columns
			// were there before.
			base.__init(GlobalContext);
			__GlobalContext k = (__GlobalContext)GlobalContext;
			OwnerElement = null;
			clientHandler = new ValueWinControl(GlobalContext);
			parentBounds = null;
			elements = new ElementSet(GlobalContext);
			surface = null;
			textHolder = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
		}
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext k = (__GlobalContext)GlobalContext;

			// The constructor already runs __init and builds owned parts; __MOVE then overwrites
			// every field with copies of, or shared references to, this instance's values.
			ColumnsVisualElement i = new ColumnsVisualElement(GlobalContext);
			i.__MOVE(this, GlobalContext);
			return i;
		}
		/// <summary>
		/// Copies another ColumnsVisualElement into this one field by field. Fields assigned
		/// directly, such as Data, Owner, CallHandler, OwnerElement, parentBounds, surface and
		/// buffer, end up shared between both instances when they hold objects; the rest go through
		/// __getDeepCopy, ItemSlots through __ArrayCopy.__MOVE and SelectionModeLabel through its
		/// own __MOVE. An obj of another type throws InvalidCastException at the first cast, and a
		/// null obj throws NullReferenceException at the first field read, as does a null in any
		/// source field that is deep-copied.
		/// </summary>
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ColumnsVisualElement j = (ColumnsVisualElement)obj;
			this.Data = ((ColumnsVisualElement)obj).Data;
			this.Visualisation = ((ColumnsVisualElement)obj).Visualisation;
			this.Owner = ((ColumnsVisualElement)obj).Owner;
			this.Toggle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)((ColumnsVisualElement)obj).Toggle.__getDeepCopy(GlobalContext);
			this.Binding = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)((ColumnsVisualElement)obj).Binding.__getDeepCopy(GlobalContext);
			this.ElementBorder = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2)((ColumnsVisualElement)obj).ElementBorder.__getDeepCopy(GlobalContext);
			this.CachedRectangle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement)((ColumnsVisualElement)obj).CachedRectangle.__getDeepCopy(GlobalContext);
			this.Indicator = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)((ColumnsVisualElement)obj).Indicator.__getDeepCopy(GlobalContext);
			this.ContentElement = (WinControlElement)((ColumnsVisualElement)obj).ContentElement.__getDeepCopy(GlobalContext);
			this.EndColumn = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBase2)((ColumnsVisualElement)obj).EndColumn.__getDeepCopy(GlobalContext);
			this.ColumnCount = ((ColumnsVisualElement)obj).ColumnCount;
			this.ChildIndex = ((ColumnsVisualElement)obj).ChildIndex;
			this.SelectedPage = ((ColumnsVisualElement)obj).SelectedPage;
			this.HasScrollbar = ((ColumnsVisualElement)obj).HasScrollbar;
			this.HasChildUpdate = ((ColumnsVisualElement)obj).HasChildUpdate;
			this.BorderTop = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VariableLink)((ColumnsVisualElement)obj).BorderTop.__getDeepCopy(GlobalContext);
			this.BorderBottom = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VariableLink)((ColumnsVisualElement)obj).BorderBottom.__getDeepCopy(GlobalContext);
			this.BorderLeft = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VariableLink)((ColumnsVisualElement)obj).BorderLeft.__getDeepCopy(GlobalContext);
			this.BorderRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VariableLink)((ColumnsVisualElement)obj).BorderRight.__getDeepCopy(GlobalContext);
			this.HorizontalPageSize = ((ColumnsVisualElement)obj).HorizontalPageSize;
			this.ScrollOffset = ((ColumnsVisualElement)obj).ScrollOffset;
			this.ClipRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)((ColumnsVisualElement)obj).ClipRect.__getDeepCopy(GlobalContext);
			this.ContentEnd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)((ColumnsVisualElement)obj).ContentEnd.__getDeepCopy(GlobalContext);
			this.CallArgs = (TableCallParam)((ColumnsVisualElement)obj).CallArgs.__getDeepCopy(GlobalContext);
			this.Cursor = ((ColumnsVisualElement)obj).Cursor;
			this.ClientDataHandle = ((ColumnsVisualElement)obj).ClientDataHandle;
			this.SelectionState = ((ColumnsVisualElement)obj).SelectionState;
			this.AnchorRow = ((ColumnsVisualElement)obj).AnchorRow;
			this.AnchorColumn = ((ColumnsVisualElement)obj).AnchorColumn;
			this.AnchorPage = ((ColumnsVisualElement)obj).AnchorPage;
			this.ColumnLayout = (ValueWinControl)((ColumnsVisualElement)obj).ColumnLayout.__getDeepCopy(GlobalContext);
			this.IsMultiSelect = ((ColumnsVisualElement)obj).IsMultiSelect;
			this.CurrentRegion = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement)((ColumnsVisualElement)obj).CurrentRegion.__getDeepCopy(GlobalContext);
			this.ColumnOffset = ((ColumnsVisualElement)obj).ColumnOffset;
			this.RowOffset = ((ColumnsVisualElement)obj).RowOffset;
			this.Backdrop = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)((ColumnsVisualElement)obj).Backdrop.__getDeepCopy(GlobalContext);
			this.IsSorted = ((ColumnsVisualElement)obj).IsSorted;
			this.HasHeader = ((ColumnsVisualElement)obj).HasHeader;
			this.IsFiltered = ((ColumnsVisualElement)obj).IsFiltered;
			this.SelectedIndex = ((ColumnsVisualElement)obj).SelectedIndex;
			this.LastState = (TableCellState)((ColumnsVisualElement)obj).LastState.__getDeepCopy(GlobalContext);
			this.BackColor = ((ColumnsVisualElement)obj).BackColor;
			this.BorderColor = ((ColumnsVisualElement)obj).BorderColor;
			this.TextColor = ((ColumnsVisualElement)obj).TextColor;
			this.AccentColor = ((ColumnsVisualElement)obj).AccentColor;
			this.ElementData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)((ColumnsVisualElement)obj).ElementData.__getDeepCopy(GlobalContext);
			this.BorderStyle = ((ColumnsVisualElement)obj).BorderStyle;
			this.BorderWidth = ((ColumnsVisualElement)obj).BorderWidth;
			this.EndTicks = ((ColumnsVisualElement)obj).EndTicks;
			this.LastStamp = ((ColumnsVisualElement)obj).LastStamp;
			this.BytesRead = ((ColumnsVisualElement)obj).BytesRead;
			this.BytesWritten = ((ColumnsVisualElement)obj).BytesWritten;
			this.BytesSkipped = ((ColumnsVisualElement)obj).BytesSkipped;
			this.DefaultSelection = ((ColumnsVisualElement)obj).DefaultSelection;
			this.MaxRowHeight = ((ColumnsVisualElement)obj).MaxRowHeight;
			this.IsDisabled = ((ColumnsVisualElement)obj).IsDisabled;
			this.EditingIndex = ((ColumnsVisualElement)obj).EditingIndex;
			this.CellEditor = (Nop)((ColumnsVisualElement)obj).CellEditor.__getDeepCopy(GlobalContext);
			this.HasUnboundBindings = ((ColumnsVisualElement)obj).HasUnboundBindings;
			this.ParentIndex = ((ColumnsVisualElement)obj).ParentIndex;
			this.Owner5 = ((ColumnsVisualElement)obj).Owner5;
			this.Tooltip = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider)((ColumnsVisualElement)obj).Tooltip.__getDeepCopy(GlobalContext);
			this.ContextMenu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2)((ColumnsVisualElement)obj).ContextMenu.__getDeepCopy(GlobalContext);
			this.DragSource = ((ColumnsVisualElement)obj).DragSource;
			this.ItemSlotOne = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)((ColumnsVisualElement)obj).ItemSlotOne.__getDeepCopy(GlobalContext);
			this.ItemSlotTwo = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)((ColumnsVisualElement)obj).ItemSlotTwo.__getDeepCopy(GlobalContext);
			this.ItemHeightMetric = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)((ColumnsVisualElement)obj).ItemHeightMetric.__getDeepCopy(GlobalContext);
			this.ItemSlotFour = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)((ColumnsVisualElement)obj).ItemSlotFour.__getDeepCopy(GlobalContext);
			this.ItemSlotFive = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)((ColumnsVisualElement)obj).ItemSlotFive.__getDeepCopy(GlobalContext);
			this.ItemSlotSix = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)((ColumnsVisualElement)obj).ItemSlotSix.__getDeepCopy(GlobalContext);
			this.ItemSlotSeven = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)((ColumnsVisualElement)obj).ItemSlotSeven.__getDeepCopy(GlobalContext);
			this.ItemSlotEight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2)((ColumnsVisualElement)obj).ItemSlotEight.__getDeepCopy(GlobalContext);
			__ArrayCopy.__MOVE(((ColumnsVisualElement)obj).ItemSlots, this.ItemSlots, GlobalContext);
			this.ItemTemplate = ((ColumnsVisualElement)obj).ItemTemplate;
			this.IsTemplateLoaded = ((ColumnsVisualElement)obj).IsTemplateLoaded;
			this.CurrentValue = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement)((ColumnsVisualElement)obj).CurrentValue.__getDeepCopy(GlobalContext);
			this.LastUpdateTicks = ((ColumnsVisualElement)obj).LastUpdateTicks;
			this.SavedState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)((ColumnsVisualElement)obj).SavedState.__getDeepCopy(GlobalContext);
			this.HasSavedState = ((ColumnsVisualElement)obj).HasSavedState;
			this.IsDirty3 = ((ColumnsVisualElement)obj).IsDirty3;
			this.ZOrder = ((ColumnsVisualElement)obj).ZOrder;
			// SelectionModeLabel is moved in place through its own __MOVE rather than reassigned,
			// so this instance keeps its own label object.
			this.SelectionModeLabel.__MOVE(((ColumnsVisualElement)obj).SelectionModeLabel);
			this.CallHandler = ((ColumnsVisualElement)obj).CallHandler;
			this.ElementBinding = ((ColumnsVisualElement)obj).ElementBinding;
			this.DefaultIndex = ((ColumnsVisualElement)obj).DefaultIndex;
			this.ColumnCount2 = ((ColumnsVisualElement)obj).ColumnCount2;
			this.LastSelectedIndex = ((ColumnsVisualElement)obj).LastSelectedIndex;
			this.BaseState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)((ColumnsVisualElement)obj).BaseState.__getDeepCopy(GlobalContext);
			this.PointerState = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StyleSet)((ColumnsVisualElement)obj).PointerState.__getDeepCopy(GlobalContext);
			this.BoundsData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScaleState)((ColumnsVisualElement)obj).BoundsData.__getDeepCopy(GlobalContext);
			this.ClickBinding = ((ColumnsVisualElement)obj).ClickBinding;
			this.OverlayPen = ((ColumnsVisualElement)obj).OverlayPen;
			this.HelpElement = ((ColumnsVisualElement)obj).HelpElement;
			this.DataBinder = ((ColumnsVisualElement)obj).DataBinder;
			this.InputBinding = ((ColumnsVisualElement)obj).InputBinding;
			this.BaseRow = ((ColumnsVisualElement)obj).BaseRow;
			this.CurrentValue2 = ((ColumnsVisualElement)obj).CurrentValue2;
			this.VisibleRowCount = ((ColumnsVisualElement)obj).VisibleRowCount;
			this.IsSorting = ((ColumnsVisualElement)obj).IsSorting;
			this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)((ColumnsVisualElement)obj).Bounds.__getDeepCopy(GlobalContext);
			this.CachedParams = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)((ColumnsVisualElement)obj).CachedParams.__getDeepCopy(GlobalContext);
			this.BackgroundRect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)((ColumnsVisualElement)obj).BackgroundRect.__getDeepCopy(GlobalContext);
			this.BackgroundBrush = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)((ColumnsVisualElement)obj).BackgroundBrush.__getDeepCopy(GlobalContext);
			this.HasChanged = ((ColumnsVisualElement)obj).HasChanged;
			// This element's own fields follow: owner, parent style, surface and buffer are shared
			// references, while clientHandler, elements and textHolder become separate deep
			// copies, so the copy gets its own column set object.
			this.OwnerElement = j.OwnerElement;
			this.clientHandler = (ValueWinControl)j.clientHandler.__getDeepCopy(GlobalContext);
			this.parentBounds = j.parentBounds;
			this.elements = (ElementSet)j.elements.__getDeepCopy(GlobalContext);
			this.surface = j.surface;

			this.buffer = j.buffer;

			this.textHolder = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts)j.textHolder.__getDeepCopy(GlobalContext);

		}

		/// <summary>
		/// Resolves a dynamic-array path to one column for generic setters. The key is matched
		/// case-insensitively, so "Columns.Column" and "COLUMNS.COLUMN" both select
		/// elements.Columns[iIndex], and any other key yields null. A null key, a missing array or
		/// an index outside it raises an exception that is caught here, written to the console with
		/// the key, index and stack trace, and turned into a null result.
		/// </summary>
		public IGenericSetterProvider GetDynamicArrayElementGeneric(String key, int iIndex)
		{
			try
			{
				IGenericSetterProvider arrayElement = null;

				if (key.ToLowerInvariant().Equals("columns.column"))
				{
					arrayElement = elements.Columns[iIndex];
				}
				return arrayElement;
			}
			catch (Exception e)
			{
				Console.WriteLine("Index out of range: " + key + "[" + iIndex + "]");
				Console.WriteLine(e.StackTrace);
				return null;
			}
		}

		/// <summary>
		/// Nonzero means an error is in effect: GetTooltip then returns the converted error text
		/// for this code instead of the formatted tooltip. Starts at 0 and __init does not reset
		/// it.
		/// </summary>
		protected long errorCode = 0;

		/// <summary>
		/// Holds the last text passed to SetErrorText; __init leaves it as it is.
		/// </summary>
		protected String errorText = "???";

		/// <summary>
		/// These three hooks do nothing here and ignore their arguments; being virtual, a subclass
		/// can give them a body.
		/// </summary>
		public virtual void SetValuesGeneric(Hashtable values)
		{
		}

		public virtual void CreateAnimationInstances(Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public virtual void CreateMultipleUsageInstances(Hashtable values, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Passing 0 clears the error, so GetTooltip goes back to the formatted binding text.
		/// </summary>
		public void SetErrorState(long dwError)
		{
			errorCode = dwError;
		}

		public void SetErrorText(String stError)
		{
			errorText = stError;
		}

		/// <summary>
		/// Both flags are ignored. Each call re-runs __init, which nulls OwnerElement, parentBounds
		/// and surface and replaces the column set, so activating an element again drops its
		/// columns and owner. Always returns false.
		/// </summary>
		public override bool Activate(bool first, bool restart, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__init(GlobalContext);

			return false;
		}

		public override System.Int16 GetDefaultScrollPosition(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Always 0 in this class.
			System.Int16 retVal = 0;
			System.Int16 iPosition = 0;
			retVal = iPosition;
			return retVal;
		}

		/// <summary>
		/// Adds up a 32-bit checksum over one row of cells, but only while IsFocusable and
		/// NeedsRedraw both report true; &amp; does not short-circuit, so both are always asked.
		/// Otherwise the result is 0.
		/// </summary>
		public virtual long ComputeChecksum5(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long val = 0;
			System.Int16 iCalcText = 0;
			System.Int16 iOffset = 0;
			iCalcText = 0;
			__GlobalContext k = (__GlobalContext)GlobalContext;
			if (IsFocusable(GlobalContext) & NeedsRedraw(GlobalContext))
			{
				iCalcText = GetTopOffset(GlobalContext);
				// The row read is the client index from GetTopOffset minus CurrentValue2; with an
				// index of 5 and CurrentValue2 of 2, item 3 is read from every column 0 through
				// GetSelectedIndex inclusive.
				iOffset = (short)(iCalcText - CurrentValue2);
				for (short i = 0; i <= GetSelectedIndex(GlobalContext); i++)
				{
					// Each step feeds the running value and the cell's value to VisuFctAddChecksum
					// and keeps the low 32 bits, so val stays within 0..0xFFFFFFFF.
					val = k.Visuelembase.VisuFctAddChecksum(val, ReadCellValue(i, iOffset, GlobalContext), GlobalContext) & 0xFFFFFFFF;
				}
			}

			return val;
		}

		/// <summary>
		/// Gives the column deep copies of both styles, attaching style first and then setting
		/// actionStyle as its action handler, so the column receives copies rather than the
		/// caller's instances. Returns true without looking at what the column did.
		/// </summary>
		public override bool CloneStates(System.Int16 column, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle style, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle actionStyle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)style.__getDeepCopy(GlobalContext);
			actionStyle = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)actionStyle.__getDeepCopy(GlobalContext);

			System.Boolean retVal = false;
			elements.Columns[column].TryAttach(style, GlobalContext);
			elements.Columns[column].SetActionHandler(actionStyle, GlobalContext);
			retVal = true;
			return retVal;
		}
		/// <summary>
		/// Get the owner of this element.
		/// </summary>
		/// <returns>The owner.</returns>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC GetOwner(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Null until SetOwner or __MOVE sets an owner.
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC owner = null;
			owner = OwnerElement;
			return owner;
		}

		public override bool CanDrop(System.Int16 column, ValueWinControl target, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			// Returns true whatever TryMoveTo did.
			System.Boolean retVal = false;
			elements.Columns[column].TryMoveTo(target, GlobalContext);
			retVal = true;
			return retVal;
		}

		public override bool IsHitTestable(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			// The answer is the column's IsVisible.
			System.Boolean retVal = false;
			retVal = elements.Columns[column].IsVisible(GlobalContext);
			return retVal;
		}

		/// <summary>
		/// Requires every column to accept the child. At the first column that refuses,
		/// HasPendingEdit runs across all columns and false is returned; if all accept, or there
		/// are no columns, the result is true.
		/// </summary>
		public override bool IsHovered(System.Int16 child, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Boolean retVal = false;
			for (short i = 0; i <= elements.ColumnCount - 1; i++)
			{
				if (!elements.Columns[i].CanAcceptChildC(child, GlobalContext))
				{
					HasPendingEdit(GlobalContext);
					return false;
				}
			}
			retVal = true;
			return retVal;
		}

		public override long GetLayoutMask(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The mask is the background color from ComputeBackgroundColor, kept to its low 32
			// bits.
			long val = 0;

			long chksm = 0;
			chksm = ComputeBackgroundColor(GlobalContext) & 0xFFFFFFFF;

			val = chksm & 0xFFFFFFFF;
			return val;
		}

		public override System.Boolean IsSelectable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			// Always false in this class.
			System.Boolean retVal = false;
			System.Boolean xCom = false;
			xCom = false;
			retVal = xCom;
			return retVal;
		}

		public virtual System.Boolean SetClientFlag(System.Boolean flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Writes flag into clientHandler after handing it the current Data; always returns
			// true.
			System.Boolean retVal = false;

			clientHandler.SetClientData(Data, GlobalContext);
			clientHandler.SetFlag(flag, GlobalContext);
			retVal = true;
			return retVal;
		}

		public override bool HasLabel(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			// Gives the column a second offset built by CreateFrameBounds(false), then calls its
			// Update only when its tab index is above 0; a tab index of 0 or below skips the
			// update. Returns true either way.
			System.Boolean retVal = false;

			elements.Columns[column].SetSecondOffset(CreateFrameBounds(false, GlobalContext), GlobalContext);
			if (elements.Columns[column].GetTabIndex(GlobalContext) > 0)
			{
				elements.Columns[column].Update(GlobalContext);
			}
			retVal = true;

			return retVal;
		}

		public override System.Boolean HasScrollBar(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			// Always false in this class.
			System.Boolean retVal = false;
			System.Boolean xCom = false;
			xCom = false;
			retVal = xCom;
			return retVal;
		}

		public override System.Boolean HasSelection(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			// Always false here, so CalculateVisibleRows never takes ColumnCount2 off the height
			// for a selection unless a subclass overrides this.
			System.Boolean retVal = false;
			System.Boolean xCom = false;
			xCom = false;
			retVal = xCom;
			return retVal;
		}

		public override void ReplaceBounds(System.Int16 column, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The rect is deep-copied before it becomes the column's original rect, so the column
			// gets a copy and not the caller's object.
			rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy(GlobalContext);

			elements.Columns[column].SetOriginalRect(rect, GlobalContext);
		}

		public override bool CanSelectRange(System.Int16 column, System.Int16 count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			// Sets the column's ChildCount, which GetPreferredHeight reads back; returns true.
			System.Boolean retVal = false;

			elements.Columns[column].ChildCount = count;
			retVal = true;
			return retVal;
		}

		public override bool CanScrollDown(System.Boolean value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			// Writes value through WriteBool after SetClientData(Data); returns true.
			System.Boolean retVal = false;

			clientHandler.SetClientData(Data, GlobalContext);
			clientHandler.WriteBool(value, GlobalContext);
			retVal = true;
			return retVal;
		}

		/// <summary>
		/// Places ContentElement against the right edge of Bounds, but only when HasChildUpdate or
		/// IsSorting is set; otherwise nothing changes.
		/// </summary>
		public override void UpdateBorderFrames(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext k = (__GlobalContext)GlobalContext;
			System.Int16 iSelectListWidth = 0;

			iSelectListWidth = 0;

			// A BorderStyle of 8 lowers the Y below by one and adds one to Extra2.
			if (BorderStyle == 8)
			{
				iSelectListWidth = 1;
			}
			if (HasChildUpdate || IsSorting)
			{
				// Example with BorderStyle not 8: top-right corner at (200, 10), bottom-right Y
				// 110, top-left Y 10 and LastSelectedIndex 16 give Y 11, Extra2 97, X 185 and
				// Extra1 15; with BorderStyle 8 they become Y 10 and Extra2 98.
				ContentElement.Position.Y = (Int16)(Bounds.Items[(int)k.Visuelembase.Constants2.CornerTopRight].Y + 1 - iSelectListWidth);
				ContentElement.Position.Extra2 = (Int16)(Bounds.Items[(int)k.Visuelembase.Constants2.CornerBottomRight].Y - Bounds.Items[(int)k.Visuelembase.Constants2.CornerTopLeft].Y - 3 + iSelectListWidth);
				ContentElement.Position.X = (short)(Bounds.Items[(int)k.Visuelembase.Constants2.CornerTopRight].X - LastSelectedIndex + 1);
				ContentElement.Position.Extra1 = (short)(LastSelectedIndex - 1);
				// The content element is marked modified before Initialize runs with the current
				// Visualisation.
				ContentElement.SetModified(true, GlobalContext);
				ContentElement.Initialize(Visualisation, GlobalContext);
			}
		}

		public override bool HasElements(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext k = (__GlobalContext)GlobalContext;

			bool retVal = false;
			// True only when the column array is not the NullObject constant and
			// elements.ColumnCount is positive; CalculateVisibleRows uses it before reading column
			// 0's item count.
			retVal = (elements.Columns != k.Visuelembase.Constants2.NullObject && elements.ColumnCount > 0);
			return retVal;
		}
		public virtual char[] GetTextBuffer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			char[] val = null;
			char[] stText = textHolder.Caption;
			val = stText;
			return val;
		}

		public override System.Int16 GetFlags(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 retVal = 0;
			// The short value currently in clientHandler; no SetClientData is done before the
			// read.
			retVal = clientHandler.GetShortValue(GlobalContext);
			return retVal;
		}

		public override System.Boolean AcceptPageInput(System.Int16 value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Boolean retVal = false;

			// Writes value through WriteInt after SetClientData(Data); returns true.
			clientHandler.SetClientData(Data, GlobalContext);
			clientHandler.WriteInt(value, GlobalContext);
			retVal = true;
			return retVal;
		}

		public override System.Boolean AcceptPageOutput(System.Int16 value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Boolean retVal = false;

			// Writes value through SetIndex after SetClientData(Data), the same write
			// PushClientError makes; returns true.
			clientHandler.SetClientData(Data, GlobalContext);
			clientHandler.SetIndex(value, GlobalContext);
			retVal = true;
			return retVal;
		}

		public override bool SetRowState(System.Int16 column, System.Boolean focused, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			// Stores the focus flag on the column, which CanScrollTo reads back; returns false
			// even though the flag was set.
			System.Boolean retVal = false;
			elements.Columns[column].IsFocused = focused;
			return retVal;
		}

		/// <summary>
		/// Divides the usable height by ColumnCount2 to count rows. With old set it returns that
		/// count, raised by one for a partial row and capped by column 0's item count; with old
		/// clear it stores that capped count in VisibleRowCount and returns the rounded-down count
		/// uncapped. Example: Y from 10 to 112, no scrollbar flag, page origin Y 0 and ColumnCount2
		/// 20 give a height of 100, so 5 rows with no remainder; with 3 items VisibleRowCount
		/// becomes 3 and 5 is returned. A height of 105 gives 5 with HasHeader set, so the capped
		/// count uses 6.
		/// </summary>
		public override System.Int16 CalculateVisibleRows(System.Boolean old, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext k = (__GlobalContext)GlobalContext;

			System.Int16 val = 0;

			System.Int16 iScrollBar = 0;
			System.Int16 iSelectableAreaHeight = 0;
			System.Int16 iNumberVisibleRowsInScroll = 0;
			System.Int16 iCount = 0;

			// A zero ColumnCount2 is replaced with 1 and kept, so the division below cannot divide
			// by zero; a negative value is left as it is.
			if (ColumnCount2 == 0)
			{
				ColumnCount2 = 1;
			}
			// The usable height is bottom-right Y minus top-left Y minus 2.
			iScrollBar = (short)(Bounds.Items[(int)k.Visuelembase.Constants2.CornerBottomRight].Y - 2 - Bounds.Items[(int)k.Visuelembase.Constants2.CornerTopLeft].Y);
			if (HasSelection(GlobalContext))
			{
				iScrollBar = (short)(iScrollBar - ColumnCount2);
			}
			// LastSelectedIndex is taken off the height only when old is clear and HasScrollbar is
			// set; UpdateScrollBarVisibility clears that flag.
			if (HasScrollbar && !old)
			{
				iScrollBar = (short)(iScrollBar - LastSelectedIndex);
			}
			iSelectableAreaHeight = iScrollBar;
			iNumberVisibleRowsInScroll = (short)((iSelectableAreaHeight + GetPageOriginY(GlobalContext)) / ColumnCount2);
			// HasHeader is written on every call in both modes and records whether a partial row
			// remains.
			HasHeader = ((iSelectableAreaHeight + GetPageOriginY(GlobalContext)) % ColumnCount2 != 0);
			val = iNumberVisibleRowsInScroll;
			if (HasHeader)
			{
				iNumberVisibleRowsInScroll++;
			}
			// Without columns the cap is 0, so the capped count is 0 however much height there is.
			if (!HasElements(GlobalContext))
			{
				iCount = 0;

			}
			else
			{
				iCount = GetItemSpacing(0, GlobalContext);
			}
			if (old)
			{
				val = Math.Min(iNumberVisibleRowsInScroll, iCount);
				return val;
			}
			else
			{
				// VisibleRowCount is what HandleKeyAction compares the highlight against before
				// scrolling down.
				VisibleRowCount = Math.Min(iNumberVisibleRowsInScroll, iCount);
				return val;
			}
		}

		public override System.Boolean IsFocusable(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Boolean retVal = false;
			// True when clientHandler reports a secondary text; together with NeedsRedraw it gates
			// ComputeChecksum5.
			retVal = clientHandler.HasSecondaryText(GlobalContext);
			return retVal;
		}

		public override System.Boolean IsDirty(System.Boolean flag, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			// Ignores flag and always returns false.
			return false;
		}

		public override System.Boolean IsPageEnabled(System.Boolean readOnly, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Boolean retVal = false;

			// Writes readOnly through SetFlag after SetClientData(Data), like SetClientFlag;
			// returns true.
			clientHandler.SetClientData(Data, GlobalContext);
			clientHandler.SetFlag(readOnly, GlobalContext);
			retVal = true;
			return retVal;
		}

		/// <summary>
		/// The default result is LevelOne. A StatusNine event is handled through RenderRange,
		/// StatusSixteen keeps the default, and any other event goes to OwnerElement when it
		/// implements IElementLayoutHandler, otherwise keeping the default. eventParam and source
		/// are used only when forwarding, and every result is kept to its low 32 bits.
		/// </summary>
		public override long ComputeHitMask(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState previousState, long eventCode, long eventParam, System.Int16[] positions, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC source, System.Int16 posX, System.Int16 posY, System.Int16 depth, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext k = (__GlobalContext)GlobalContext;
			long retHandled = 0;
			System.Int16 iOldYPos = 0;
			Boolean bHandled = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler fbUpDownArrowControl = null;
			retHandled = k.Visuelembase.Constants.LevelOne & 0xFFFFFFFF;
			if (eventCode == k.Visuelembase.Constants.StatusNine)
			{
				retHandled = RenderRange(clientData, state, previousState, positions, posX, posY, depth, GlobalContext) & 0xFFFFFFFF;
			}
			else
			{
				if (eventCode == k.Visuelembase.Constants.StatusSixteen)
				{
				}
				else
				{
					if ((fbUpDownArrowControl = OwnerElement as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler) != null)
					{
						retHandled = fbUpDownArrowControl.ComputeHitMask(clientData, state, previousState, eventCode, eventParam, positions, source, posX, posY, depth, GlobalContext) & 0xFFFFFFFF;
					}
				}
			}
			return retHandled;
		}

		public override bool IsSameState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle parameters, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Boolean retVal = false;
			// Stores a deep copy of parameters as CachedParams, which GetOwnerLink hands out;
			// always returns false whatever was cached before.
			CachedParams = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle)parameters.__getDeepCopy(GlobalContext);
			return retVal;
		}

		public override bool IsCellVisible(System.Int16 column, System.Int16 zOrder, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Boolean retVal = false;

			// Returns true whatever TrySetZOrder did.
			elements.Columns[column].TrySetZOrder(zOrder, GlobalContext);
			retVal = true;
			return retVal;
		}
		/// <summary>
		/// Sets the owner of this element.
		/// </summary>
		public virtual System.Boolean SetOwner(PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC owner, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Stores the reference as given, so null clears the owner; always returns false.
			System.Boolean retVal = false;
			OwnerElement = owner;
			return retVal;
		}

		public override System.Boolean CanMovePage(System.Int16 column, System.Int64 handle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Boolean retVal = false;
			// Paints the column with handle only when GetItemHeight, the column's tab index, is
			// above 0; otherwise returns false without painting. SetStaticState sets that tab
			// index to ColumnCount2 for each column when there is no CallHandler.
			if (GetItemHeight(column, GlobalContext) > 0)
			{
				retVal = elements.Columns[column].Paint(handle, GlobalContext);
			}
			return retVal;
		}

		public override System.Boolean IsDirty2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			// Always false in this class.
			System.Boolean retVal = false;
			System.Boolean xCom = false;
			xCom = false;
			retVal = xCom;
			return retVal;
		}

		public override System.Boolean IsReadOnly2(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Boolean retVal = false;
			// Reports the column's UseTemplate flag.
			retVal = elements.Columns[column].UseTemplate;
			return retVal;
		}

		public override Int16 GetPageOffset(System.Int16 column, System.Int16 count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Int16 retVal = 0;

			// Sets the column's ItemCount, which GetItemSpacing reads back; always returns 0.
			elements.Columns[column].ItemCount = count;
			return retVal;
		}

		public override System.Int16 GetItemCount2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Int16 retVal = 0;
			System.Int16 iSel = 0;

			// Counts columns in the set, not the inherited ColumnCount field; NewBoundsCopy uses
			// it to reach the last column.
			iSel = elements.ColumnCount;
			retVal = iSel;
			return retVal;
		}

		public override bool SetSelectionPending(System.Int16 column, System.Int16 tabIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// The tab index set here is what GetItemHeight returns and what gates CanMovePage and
			// RenderElement; returns true.
			elements.Columns[column].TrySetTabIndex(tabIndex, GlobalContext);
			retVal = true;
			return retVal;
		}

		public override System.Int16 GetPageSize(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 retVal = 0;
			// Returns the column's TextAlignment.
			retVal = elements.Columns[column].TextAlignment;
			return retVal;
		}

		public override bool UpdateScrollBarVisibility(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Always clears HasScrollbar and hides EndColumn, so later CalculateVisibleRows calls
			// stop taking LastSelectedIndex off the height; returns false.
			HasScrollbar = false;
			EndColumn.SetVisible(HasScrollbar, GlobalContext);
			return retVal;
		}

		public override IWinControl GetItemAt(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			IWinControl retVal = null;
			// The column itself, as an IWinControl.
			retVal = elements.Columns[column];
			return retVal;
		}

		public override bool IsSelectable(System.Int16 column, System.Int16 item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Answer comes from the column's IsChildSelectable for item.
			retVal = elements.Columns[column].IsChildSelectable(item, GlobalContext);
			return retVal;
		}

		public override bool IsRowFocusable(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Always false for every column.
			retVal = false;
			return retVal;
		}

		public override System.Int16 GetElementSpacing(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 retVal = 0;
			System.Int16 iSpacing = 0;
			// Always 2 in this class.
			iSpacing = 2;
			retVal = iSpacing;
			return retVal;
		}

		public override bool CanScrollTo(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Returns the focus flag SetRowState stored.
			retVal = elements.Columns[column].IsFocused;
			return retVal;
		}

		/// <summary>
		/// Builds bounds for child item of column 0, widened on the right to the last column's
		/// frame for the same item but not past the X of Bounds point 1.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots NewBoundsCopy(System.Int16 item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots retVal = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] children = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots itemBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			System.Int16 iCount = 0;
			System.Int16 iRight = 0;
			VisuRectangle rcItem = new VisuRectangle(GlobalContext);
			// The children always come from column 0, and item is not checked against that array,
			// so an item outside it throws.
			children = elements.Columns[0].GetChildren2(GlobalContext);
			itemBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)children[item].CurrentRect.__getDeepCopy(GlobalContext);
			iRight = Bounds.Items[1].X;
			iCount = GetItemCount2(GlobalContext);
			rcItem = CreateDrawContext((short)(iCount - 1), item, GlobalContext);
			// Example: with Bounds.Items[1].X at 300 and the last column's frame ending at 320,
			// points 1 and 2 of the result get X 300; a frame ending at 280 gives 280. Point 2
			// copies point 1's X so both share the same right X.
			itemBounds.Items[1].X = Math.Min(iRight, rcItem.BottomRight.X);
			itemBounds.Items[2].X = itemBounds.Items[1].X;
			retVal = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)itemBounds.__getDeepCopy(GlobalContext);
			return retVal;
		}

		public override System.Int16 GetItemSpacing(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 retVal = 0;
			// Returns the column's ItemCount as set by GetPageOffset; CalculateVisibleRows and
			// HandleKeyAction use column 0's as the item total.
			retVal = elements.Columns[column].ItemCount;
			return retVal;
		}

		public override bool CheckCellHit(System.Int16 column, System.Int16 value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// The result is whatever TrySetOpacity returns.
			retVal = elements.Columns[column].TrySetOpacity(value, GlobalContext);
			return retVal;
		}

		public override bool CanSelectRow2(System.Int16 column, System.Boolean locked, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Returns true whatever TrySetLocked did.
			elements.Columns[column].TrySetLocked(locked, GlobalContext);
			retVal = true;
			return retVal;
		}

		public override bool CanStartDrag(System.Int16 column, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The colors are deep-copied before TrySetStyle, so the column gets a copy; returns
			// true.
			colors = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)colors.__getDeepCopy(GlobalContext);
			System.Boolean retVal = false;
			elements.Columns[column].TrySetStyle(colors, GlobalContext);
			retVal = true;
			return retVal;
		}

		public override bool SetFrameSnapshot(System.Int16 column, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots rect, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The rect is deep-copied before TrySetCursor, whose answer is returned.
			rect = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)rect.__getDeepCopy(GlobalContext);
			System.Boolean retVal = false;
			retVal = elements.Columns[column].TrySetCursor(rect, GlobalContext);
			return retVal;
		}

		/// <summary>
		/// Does nothing; nothing built by Activate is released here.
		/// </summary>
		public override void Deactivate(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}

		public override System.Int16 GetMinimumX(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 retVal = 0;
			System.Int16 iTop = 0;
			// The client index, the same value GetTopOffset returns.
			iTop = GetTopOffset(GlobalContext);
			retVal = iTop;
			return retVal;
		}

		public override bool HasSubItems(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext k = (__GlobalContext)GlobalContext;
			System.Boolean retVal = false;
			// True when the column's Children is not the NullObject constant.
			retVal = elements.Columns[column].Children != k.Visuelembase.Constants2.NullObject;
			return retVal;
		}

		public override bool IsHovered(System.Int16 column, System.Int16 item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext k = (__GlobalContext)GlobalContext;
			System.Boolean retVal = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.VisualElement[] children = null;
			// Reports whether child item of the column has a ChoiceState other than the NullObject
			// constant; an item outside the children array throws.
			children = elements.Columns[column].GetChildren2(GlobalContext);
			retVal = (object)children[item].ChoiceState != k.Visuelembase.Constants2.NullObject;
			return retVal;
		}

		public override System.Int16 GetZeroOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 retVal = 0;
			System.Int16 iOffset = 0;
			// Always 0 in this class.
			iOffset = 0;
			retVal = iOffset;
			return retVal;
		}

		public override char[] GetRowText(System.Int16 column, System.Int16 item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			char[] retVal = null;
			// Ignores column and item, so every cell shows the element's tooltip.
			retVal = GetTooltip(GlobalContext);
			return retVal;
		}

		public override long ReadCellValue(System.Int16 column, System.Int16 item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long retVal = 0;
			// The column's base length for item, kept to its low 32 bits; ComputeChecksum5 calls
			// this with its loop counter as the column.
			retVal = elements.Columns[column].GetBaseLength(item, GlobalContext) & 0xFFFFFFFF;
			return retVal;
		}

		public override PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC GetElementInstance(System.Int16 column, System.Int16 item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC retVal = null;
			// Returns null for an item below 0 or at or past the column's child count, so with 4
			// children item 4 gives null. & does not short-circuit, so GetChildCount is still
			// called for a negative item; the column index itself is not checked.
			if (0 <= item & item < elements.Columns[column].GetChildCount(GlobalContext))
			{
				retVal = elements.Columns[column].GetCell(item, GlobalContext);
			}
			return retVal;
		}

		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle GetOwnerLink(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle retVal = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle parameters = null;
			// Returns the object IsSameState last cached, the same instance rather than a copy.
			parameters = CachedParams;
			retVal = parameters;
			return retVal;
		}

		public override char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext k = (__GlobalContext)GlobalContext;
			char[] retVal = null;
			// The tooltip is always formatted from ClickBinding and Binding.Hint first; a nonzero
			// errorCode then replaces it with the converted text for that code.
			retVal = k.Visuelembase.FormatTooltip(ClickBinding, Binding.Hint, GlobalContext);
			if (errorCode != 0)
			{
				retVal = k.Visuelembase.Visu_FctGetErrorTextConverted(errorCode, GlobalContext);
			}
			return retVal;
		}

		public override bool HasPendingEdit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Calls HasPendingChildren on every column in the set and ignores their answers;
			// returns true, even with no columns.
			for (short i = 0; i <= elements.ColumnCount - 1; i++)
			{
				elements.Columns[i].HasPendingChildren(GlobalContext);
			}
			retVal = true;
			return retVal;
		}

		public override bool CanStartDrag(System.Int16 column, System.Int16 enabled, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Returns true whatever TrySetEnabled did.
			elements.Columns[column].TrySetEnabled(enabled, GlobalContext);
			retVal = true;
			return retVal;
		}

		public override System.Int16 GetSelectedIndex2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Always 0, so HandleKeyAction looks up highlighted items in column 0.
			System.Int16 retVal = 0;
			return retVal;
		}

		public override bool RenderElement(System.Int16 column, long handle, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Like CanMovePage, acts only when the column's tab index is above 0, here returning
			// TrySetWidth's answer for handle; otherwise false.
			if (GetItemHeight(column, GlobalContext) > 0)
			{
				retVal = elements.Columns[column].TrySetWidth(handle, GlobalContext);
			}
			return retVal;
		}

		public override System.Int16 GetTopOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 retVal = 0;
			// The current client index; ComputeChecksum5 and GetMinimumX build on it.
			retVal = clientHandler.GetIndex(GlobalContext);
			return retVal;
		}

		public virtual long ComputeBackgroundColor(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext k = (__GlobalContext)GlobalContext;
			long val = 0;
			long dwDefaultColor = 4293454056;
			// Asks the style commands for the color under the ElementBackgroundColor key with
			// dwDefaultColor as the default argument, and keeps the low 32 bits.
			val = k.Visuelembase.Commands.Style.GetColor(k.Visuelembase.StyleKeys.ElementBackgroundColor.GetString(), dwDefaultColor, (PELTELOR.ElreVia.ConvertedIECCode.LongWrapper)null, GlobalContext) & 0xFFFFFFFF;
			return val;
		}

		public override bool NeedsRedraw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			System.Boolean xActive = false;
			// Whether clientHandler reports itself active.
			xActive = clientHandler.IsActive(GlobalContext);
			retVal = xActive;
			return retVal;
		}

		public override OwnershipState CreateRowState(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			OwnershipState retVal = new OwnershipState(GlobalContext);
			// Returns a deep copy of the column's Ownership, so the caller gets its own object.
			retVal = (OwnershipState)elements.Columns[column].Ownership.__getDeepCopy(GlobalContext);
			return retVal;
		}

		/// <summary>
		/// HasUnboundBindings ends up true only when OverlayPen, surface, HelpElement, DataBinder
		/// and ClickBinding all equal the NullObject constant; | evaluates every test. Always
		/// returns false.
		/// </summary>
		public override bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext k = (__GlobalContext)GlobalContext;
			System.Boolean retVal = false;
			System.Boolean xHasCallHandler = false;
			System.Int16 iRowCount = 0;
			if ((object)OverlayPen != k.Visuelembase.Constants2.NullObject | (object)surface != k.Visuelembase.Constants2.NullObject | (object)HelpElement != k.Visuelembase.Constants2.NullObject | (object)DataBinder != k.Visuelembase.Constants2.NullObject | (object)ClickBinding != k.Visuelembase.Constants2.NullObject)
			{
				HasUnboundBindings = false;
			}
			else
			{
				HasUnboundBindings = true;
			}
			// ContentElement gets its static setup before the columns are touched.
			ContentElement.SetStaticState(GlobalContext);
			xHasCallHandler = (object)CallHandler != k.Visuelembase.Constants2.NullObject;
			// Without a CallHandler the row count comes from ComputeRowCount through a wrapper
			// starting at 0; with one, no row count is computed or applied.
			if (!xHasCallHandler)
			{
				PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper rowCount = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)0);
				ComputeRowCount(rowCount, GlobalContext);
				iRowCount = rowCount.value;
			}
			if (elements.Columns != k.Visuelembase.Constants2.NullObject)
			{
				// The loop bound is the inherited ColumnCount field, not elements.ColumnCount.
				// Example: ColumnCount 3, no CallHandler, ComputeRowCount giving 10 and
				// ColumnCount2 20: all three columns get border false, tab index 20 and ChildCount
				// 10. With a CallHandler each only gets border true.
				for (short i = 0; i <= ColumnCount - 1; i++)
				{
					elements.Columns[i].TrySetBorder(xHasCallHandler, GlobalContext);
					if (!xHasCallHandler)
					{
						elements.Columns[i].TrySetTabIndex(ColumnCount2, GlobalContext);
						elements.Columns[i].ChildCount = iRowCount;
					}
				}
			}
			return retVal;
		}

		public override bool CanSelectRow(System.Int16 column, System.Boolean border, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Returns true whatever TrySetBorder did.
			elements.Columns[column].TrySetBorder(border, GlobalContext);
			retVal = true;
			return retVal;
		}

		public virtual void PushClientError(System.Int16 value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Same write as AcceptPageOutput without a result: SetClientData(Data), then
			// SetIndex(value).
			clientHandler.SetClientData(Data, GlobalContext);
			clientHandler.SetIndex(value, GlobalContext);
		}

		public override bool IsRangeValid(System.Int16 column, System.Int16 height, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Returns true whatever TrySetHeight did.
			elements.Columns[column].TrySetHeight(height, GlobalContext);
			retVal = true;
			return retVal;
		}

		public override void SetElementRenderData(System.Int16 column, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Passes clientData to the column as given.
			elements.Columns[column].SetClientData(clientData, GlobalContext);
		}

		public override System.Int16 GetScrollStep(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Always 0 in this class.
			System.Int16 retVal = 0;
			return retVal;
		}

		public override VisuRectangle CreateDrawContext(System.Int16 column, System.Int16 item, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			VisuRectangle retVal = new VisuRectangle(GlobalContext);
			// The frame for item comes from the column's CreateRenderFrameFor; NewBoundsCopy uses
			// it with the last column.
			retVal = elements.Columns[column].CreateRenderFrameFor(item, GlobalContext);
			return retVal;
		}

		public override bool CanExpand(System.Int16 column, System.Int16 top, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Returns true whatever TrySetTop did.
			elements.Columns[column].TrySetTop(top, GlobalContext);
			retVal = true;
			return retVal;
		}

		/// <summary>
		/// Reads the active flag from clientHandler into value through a temporary wrapper. A
		/// non-null value seeds the wrapper and receives the result; a null value is allowed,
		/// ReadActive still runs on a fresh wrapper, and the result is dropped. Always returns
		/// true.
		/// </summary>
		public virtual bool SyncClientBool(PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper xActive = new PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper();
			if (null != (Object)value)
			{
				xActive.value = value.value;
			}
			clientHandler.ReadActive(xActive, GlobalContext);
			if (null != (Object)value)
			{
				value.value = xActive.value;
			}
			retVal = true;
			return retVal;
		}

		public override System.Int16 GetPreferredHeight(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 retVal = 0;
			// Returns the column's ChildCount, as set by CanSelectRange or SetStaticState.
			retVal = elements.Columns[column].ChildCount;
			return retVal;
		}

		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement GetLayout(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ButtonElement retVal = null;
			// The column's GetChildren result, typed as a ButtonElement.
			retVal = elements.Columns[column].GetChildren(GlobalContext);
			return retVal;
		}

		public override void InitializeElement(System.Int16 column, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, long param1, long param2, long param3, long param4, bool flag1, bool flag2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Initializes the column with all passed parameters, then gives it parentBounds as
			// selected text style; that is null unless SetParentBounds ran since the last __init.
			elements.Columns[column].Initialize(visualisation, param1, param2, param3, param4, flag1, flag2, GlobalContext);
			elements.Columns[column].SetSelectedTextStyle(parentBounds, GlobalContext);
		}

		public override void NotifyResize(System.Int16 target, System.Int16 source, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Overwrites column target with a deep copy of column source, dropping the old target
			// object from the array; with equal indexes the column is replaced by a copy of
			// itself.
			elements.Columns[target] = (TableColumn)elements.Columns[source].__getDeepCopy(GlobalContext);
		}

		public virtual bool SetParentBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle bounds, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Stored by reference without copying; always returns false.
			parentBounds = bounds;
			return retVal;
		}

		public override bool HasPendingChanges(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			// Whether clientHandler reports a text binding.
			retVal = clientHandler.HasTextBinding(GlobalContext);
			return retVal;
		}

		public override System.Int16 GetOffsetStep(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Int16 retVal = 0;
			// Returns the column's SlotCount.
			retVal = elements.Columns[column].SlotCount;
			return retVal;
		}

		public override bool ValidateCell(System.Int16 column, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The look is deep-copied before TrySetMargin, so the column gets a copy; returns
			// true.
			look = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)look.__getDeepCopy(GlobalContext);
			System.Boolean retVal = false;
			elements.Columns[column].TrySetMargin(look, GlobalContext);
			retVal = true;
			return retVal;
		}

		public override bool IsItemActive(System.Int16 column, System.Boolean focusable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.Boolean retVal = false;
			focusable = false;
			elements.Columns[column].SetFocusable(focusable, GlobalContext);
			retVal = false;
			return retVal;
		}

		public override bool IsRefreshNeeded(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Always false in this class.
			System.Boolean retVal = false;
			System.Boolean xCom = false;
			xCom = false;
			retVal = xCom;
			return retVal;
		}

		public override System.Int16 GetNoPageIndex(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Int16 retVal = 0;

			// Returns column 0's MaxVisibleRows, or -1 when the set has no columns.
			System.Int16 iVisibleElements = 0;
			if (elements.ColumnCount > 0)
			{
				iVisibleElements = elements.Columns[0].MaxVisibleRows;
			}
			else
			{
				iVisibleElements = -1;
			}
			retVal = (short)iVisibleElements;
			return retVal;
		}

		public override System.Int16 GetLabelOffset(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Int16 retVal = 0;

			// Always 1 in this class.
			System.Int16 iMinIDToRegister = 0;
			iMinIDToRegister = 1;
			retVal = iMinIDToRegister;
			return retVal;
		}

		public override System.Int16 GetItemHeight(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Int16 retVal = 0;

			// Returns the column's tab index as set through SetSelectionPending or SetStaticState;
			// CanMovePage and RenderElement act only when it is above 0.
			retVal = elements.Columns[column].GetTabIndex(GlobalContext);
			return retVal;
		}

		/// <summary>
		/// Reads the client index into value the same way SyncClientBool reads the active flag:
		/// non-null value seeds and receives the result, null is allowed and the result dropped.
		/// </summary>
		public virtual void SyncClientShort(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper nfh = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper();
			if (null != (Object)value)
			{
				nfh.value = value.value;
			}
			clientHandler.ReadIndex(nfh, GlobalContext);
			if (null != (Object)value)
			{
				value.value = nfh.value;
			}
		}

		public override bool IsRowLocked(System.Int16 column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool val = false;
			// Returns the column's HasTextOverride flag.
			val = elements.Columns[column].HasTextOverride;
			return val;
		}

		public override System.Boolean SetHighlight(System.Int16 column, System.Boolean visible, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

			System.Boolean retVal = false;

			// Returns true whatever SetVisible did.
			elements.Columns[column].SetVisible(visible, GlobalContext);
			retVal = true;
			return retVal;
		}

		/// <summary>
		/// Moves the highlight one row per arrow key and returns Handled, NotHandled or Repeat. At
		/// the top (row 0, scroll top 0) VkUp is consumed and nothing moves; at the bottom (scroll
		/// top plus highlight equal to the last item of column 0) VkDown is consumed. Moving past
		/// the first or last visible row scrolls by one and returns Repeat instead of moving the
		/// highlight.
		/// </summary>
		public virtual long HandleKeyAction(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState previousState, long eventCode, long eventParam, System.Int16 posX, System.Int16 posY, System.Int16 depth, System.Int16 highlightIndex, System.Boolean forceUpdate, PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper selectedIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext k = (__GlobalContext)GlobalContext;
			long retValue = 0;
			System.Int16 iPos = 0;
			System.Int16 iItemToHighlightNext = 0;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC pVisualElementIEC = null;
			System.Int16 iMul = 0;
			long visuKeyHandlerResult = k.Visuelembase.Constants.LevelZero;
			System.Int16 iItemToHighlight = 0;
			VisuRectangle rcItem = new VisuRectangle(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots fl = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
			// When ShouldRedraw is false the result is LevelOne straight away, and focus is
			// refreshed below only if forceUpdate is set.
			if (ShouldRedraw(GlobalContext))
			{
				iItemToHighlight = highlightIndex;
				// GetSelectedIndex2 returns 0 here, so the item is looked up in column 0; an item
				// out of range gives null and the region update is skipped.
				pVisualElementIEC = GetElementInstance(GetSelectedIndex2(GlobalContext), iItemToHighlight, GlobalContext);
				if (pVisualElementIEC != k.Visuelembase.Constants2.NullObject)
				{
					rcItem = (VisuRectangle)pVisualElementIEC.GetSurroundingRect(GlobalContext);
					// The item's surrounding rect becomes a region in fl, is passed to
					// EnumerateElements on the client's ChartMath, and is stored as a rect in
					// state.TempStore.
					k.Visuelembase.SetRectangleCorners(rcItem.TopLeft, rcItem.BottomRight, fl, GlobalContext);
					ChildSlots kl = (ChildSlots)fl;
					clientData.GlobalData.ChartMath.EnumerateElements(kl, GlobalContext);
					state.TempStore = k.Visuelembase.RegionToRect((ChildSlots)fl, GlobalContext);
				}
				// With forceUpdate set no key is interpreted; the focus refresh below still runs
				// for the unchanged highlight.
				if (!forceUpdate)
				{
					// Keys are interpreted only when StatesEqual matches state and previousState
					// at this position and depth; otherwise the result stays LevelZero and focus
					// is refreshed without a move.
					if (k.Visuelembase.StatesEqual(state, previousState, posX, posY, depth, GlobalContext))
					{
						// Item count of column 0; its last item is the bottom limit. With a scroll top
						// of 3 and 7 items, the highlight stops at row 3 (3 + 3 = 6).
						iMul = GetItemSpacing(0, GlobalContext);
						// At the very top only StatusSix yields LevelOne; StatusFive leaves
						// LevelZero, so focus is refreshed on item 0 without moving.
						if (eventCode == k.Visuelembase.Constants.StatusSix | eventCode == k.Visuelembase.Constants.StatusFive)
						{
							//VK_UP, VK_LEFT
							if (iItemToHighlight == 0 & GetFirstVisibleRow(GlobalContext) == 0)
							{
								if (eventCode == k.Visuelembase.Constants.StatusSix)
								{
									visuKeyHandlerResult = k.Visuelembase.Constants.LevelOne & 0xFFFFFFFF;
								}
							}
							else
							{
								if (iItemToHighlight == 0 & GetFirstVisibleRow(GlobalContext) > 0)
								{
									// Highlight on the first visible row with rows above it:
									// SetItemHeight gets the first visible row minus one, the
									// highlight index stays the same and LevelFive is returned.
									SetItemHeight((System.Int16)(GetFirstVisibleRow(GlobalContext) - 1), GlobalContext);
									visuKeyHandlerResult = k.Visuelembase.Constants.LevelFive & 0xFFFFFFFF;
									// repities key handling
								}
								else
								{
									if (iItemToHighlight > 0)
									{
										iItemToHighlight--;
									}
								}
							}
						}
						else
						{
							// Codes other than StatusFive to StatusEight leave the result
							// LevelZero, so focus is refreshed without a move.
							if (eventCode == k.Visuelembase.Constants.StatusEight || eventCode == k.Visuelembase.Constants.StatusSeven)
							{
								//VK_DOWN, VK_RIGHT
								if (GetFirstVisibleRow(GlobalContext) + iItemToHighlight == iMul - 1)
								{
									// Reached when first visible row plus highlight equals the
									// last item index; only StatusEight gives LevelOne, while
									// StatusSeven leaves LevelZero and refocuses the same item.
									if (eventCode == k.Visuelembase.Constants.StatusEight)
									{
										visuKeyHandlerResult = k.Visuelembase.Constants.LevelOne & 0xFFFFFFFF;
									}
								}
								else
								{
									//combo box has scrolled down and high light is on last element-> scroll down one more
									if (iItemToHighlight == VisibleRowCount - 1)
									{
										// Highlight on the last visible row, VisibleRowCount minus
										// one: with 10 items, 5 visible rows, first visible row 2
										// and highlight 4, SetItemHeight gets 3 and LevelFive is
										// returned.
										SetItemHeight((System.Int16)(GetFirstVisibleRow(GlobalContext) + 1), GlobalContext);
										visuKeyHandlerResult = k.Visuelembase.Constants.LevelFive & 0xFFFFFFFF;
										// repities key handling
									}
									else
									{
										// Otherwise the highlight moves down one row within the
										// visible rows.
										iItemToHighlight++;
									}
								}
							}
							else
							{
							}
						}
					}
				}
			}
			else
			{
				visuKeyHandlerResult = k.Visuelembase.Constants.LevelOne & 0xFFFFFFFF;
			}

			// LevelZero, LevelFive or forceUpdate all refresh focus: first on the whole element's
			// surrounding rect, then on the highlighted item one level deeper, with the item's
			// position from GetItemPosition used for both coordinates.
			if ((visuKeyHandlerResult == k.Visuelembase.Constants.LevelZero) || (visuKeyHandlerResult == k.Visuelembase.Constants.LevelFive) || forceUpdate)
			{
				k.Visuelembase.SetFocusedItem(Data, previousState, (VisuRectangle)this.GetSurroundingRect(GlobalContext), posX, posY, depth, GlobalContext);
				iPos = GetItemPosition(0, iItemToHighlight, GlobalContext);
				// The caller's wrapper receives the new highlight index, so selectedIndex must not
				// be null here.
				selectedIndex.value = iItemToHighlight;
				pVisualElementIEC = GetElementInstance(GetSelectedIndex2(GlobalContext), iItemToHighlight, GlobalContext);
				if (pVisualElementIEC != k.Visuelembase.Constants2.NullObject)
				{

					k.Visuelembase.SetFocusedElement(Data, previousState, (VisuRectangle)pVisualElementIEC.GetSurroundingRect(GlobalContext), iPos, iPos, (System.Int16)(depth + 1), this, GlobalContext);
				}
				else
				{
					// This also replaces a LevelFive from scrolling.
					visuKeyHandlerResult = k.Visuelembase.Constants.LevelOne & (uint)0xFFFFFFFF; //thats very important since the item has already highlighted
				}
			}
			// The final result is kept to its low 32 bits.
			retValue = visuKeyHandlerResult & 0xFFFFFFFF;
			return retValue;
		}
	}
}
