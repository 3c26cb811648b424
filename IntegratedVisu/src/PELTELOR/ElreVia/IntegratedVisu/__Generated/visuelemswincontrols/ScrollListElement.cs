/*
 * Holds the state of a scrollable list element in public fields, gives them their starting values
 * in __init, and copies them with __MOVE and __getDeepCopy. The constructor calls Activate, which
 * runs __init, so a new instance starts with the defaults below. Three short fields can also be
 * read and written by string key through GetValueAsDouble and WriteValueAsDouble. The scrolling
 * methods act through the shared Cursor object: they change its values first and then call helpers
 * such as GetOffsetStep, AcceptPageInput, MoveCursor and CalculateVisibleRows, which read those
 * new values.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
{

	using System;
	using System.Runtime.CompilerServices;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase ;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined ;
	using PELTELOR.ElreVia.VisuGenerated ;

	public partial class ScrollListElement : StatefulVisualElement, IVisualElementIEC2, IElementLayoutHandler, IElementCheck, IItemHandler, IElementHost, IItemsAcceptor, ISubscriber, IAlarmScrollable, PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner	{
		
		
		#region VAR: Input variables
		public ElementTexts Binding;
		
		public ElementFlags2 ElementBorder;
		
		public ZoomableElement CachedRectangle;
		
		public FilledColorScheme Indicator;
		
		public WinControlElement ContentElement;
		
		public ElementBase2 EndColumn;
		
		public short ColumnCount;
		
		public short ChildIndex;
		
		public short SelectedPage;
		
		public bool HasScrollbar;
		
		public bool HasChildUpdate;
		
		public VariableLink BorderTop;
		
		public VariableLink BorderBottom;
		
		public VariableLink BorderLeft;
		
		public VariableLink BorderRight;
		
		/// <summary>
		/// Starts at 1 in __init and can be read or written under the key "m_ihorizontalpagesize".
		/// </summary>
		public short HorizontalPageSize;
		
		/// <summary>
		/// Starts at 1 in __init and is read and written under the key "m_iverticalpagesize", not
		/// under a name of its own.
		/// </summary>
		public short ScrollOffset;
		
		public ChildSlots ClipRect;
		
		public ChildSlots ContentEnd;
		
		public TableCallParam CallArgs;
		
		/// <summary>
		/// Shared scroll state that the scrolling methods read and write. Its scroll values are
		/// changed in place, and __MOVE hands the same object to a copy.
		/// </summary>
		public ScrollableVariableOwner Cursor;
		
		/// <summary>
		/// Starts at -1, as do AnchorRow, AnchorColumn, AnchorPage, EditingIndex and ParentIndex.
		/// </summary>
		public int ClientDataHandle;
		
		public ElementListHolder SelectionState;
		
		public int AnchorRow;
		
		public int AnchorColumn;
		
		public int AnchorPage;
		
		public ValueWinControl ColumnLayout;
		
		public bool IsMultiSelect;
		
		public ZoomableElement CurrentRegion;
		
		public short ColumnOffset;
		
		public short RowOffset;
		
		public ChildSlots Backdrop;
		
		public bool IsSorted;
		
		public bool HasHeader;
		
		public bool IsFiltered;
		
		public short SelectedIndex;
		
		public TableCellState LastState;
		
		public long BackColor;
		
		public long BorderColor;
		
		public long TextColor;
		
		public long AccentColor;
		
		public TextStyle ElementData;
		
		public short BorderStyle;
		
		public long BorderWidth;
		
		public long EndTicks;
		
		public long LastStamp;
		
		public long BytesRead;
		
		public long BytesWritten;
		
		public long BytesSkipped;
		
		public short DefaultSelection;
		
		public short MaxRowHeight;
		
		public bool IsDisabled;
		
		public int EditingIndex;
		
		public Nop CellEditor;
		
		public bool HasUnboundBindings;
		
		public int ParentIndex;
		
		/// <summary>
		/// Set to this instance in __init. __MOVE copies the source's reference, so a copy's Owner5
		/// points at the source object, not at the copy.
		/// </summary>
		public IElementLayoutHandler Owner5;
		
		public ScrollValueProvider Tooltip;
		
		public ValueRecord2 ContextMenu;
		
		public IItemsSink DragSource;
		
		public ElementLayer2 ItemSlotOne;
		
		public ElementLayer2 ItemSlotTwo;
		
		public ElementLayer2 ItemHeightMetric;
		
		public ElementLayer2 ItemSlotFour;
		
		public ElementLayer2 ItemSlotFive;
		
		public ElementLayer2 ItemSlotSix;
		
		public ElementLayer2 ItemSlotSeven;
		
		public ElementLayer2 ItemSlotEight;
		
		/// <summary>
		/// Eight entries, filled in __init from __getDeepCopy of ItemSlotOne through ItemSlotEight
		/// in that order, so entry 2 comes from ItemHeightMetric.
		/// </summary>
		public IPaintable[] ItemSlots;
		
		public IObserver ItemTemplate;
		
		public bool IsTemplateLoaded;
		
		public ZoomableElement CurrentValue;
		
		public long LastUpdateTicks;
		
		public ShapePoint SavedState;
		
		public bool HasSavedState;
		
		/// <summary>
		/// Starts as true in __init, unlike the other flags here.
		/// </summary>
		public bool IsDirty3;
		
		public int ZOrder;
		
		public __IecString SelectionModeLabel;
		#endregion VAR: Input variables
		
		#region VAR: Inner variables
		public IComplexElementCall CallHandler;
		
		public OnlineVariableValue ElementBinding;
		
		public short DefaultIndex;
		
		/// <summary>
		/// Starts at 20 and is the divisor in AdvanceByItems, so a value of 0 there would raise a
		/// DivideByZeroException.
		/// </summary>
		public short ColumnCount2;
		
		/// <summary>
		/// Starts at -1 in __init.
		/// </summary>
		public short LastSelectedIndex;
		
		public ShapePoint BaseState;
		
		public StyleSet PointerState;
		
		public ScaleState BoundsData;
		
		public TextVariableElement ClickBinding;
		
		public ElementShape OverlayPen;
		
		public ChangeTrackedRecord HelpElement;
		
		public DualElement DataBinder;
		
		public __Generated.visuinputs.VisuFbInputBase InputBinding;
		#endregion VAR: Inner variables
		
		#region VAR: Outputs and return type
		/// <summary>
		/// Added to the item index in GetItemLabel, so it shifts every number written into a label.
		/// </summary>
		public short BaseRow;
		
		public short CurrentValue2;
		
		/// <summary>
		/// Read by GetVisibleCount and exposed under the key "m_icountvisiblerows".
		/// </summary>
		public short VisibleRowCount;
		
		public bool IsSorting;
		#endregion VAR: Outputs and return types
		
		#region VAR: Static Variables
		public ChildSlots Bounds;
		
		public TextStyle CachedParams;
		
		public FilledColorScheme BackgroundRect;
		
		public ElementLook BackgroundBrush;
		
		public bool HasChanged;
		#endregion VAR: Static Variables
		
		#region Ctor, init, MOVE, getDeepCopy
		public ScrollListElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			// Runs __init through Activate, so the fields hold their defaults before the caller
			// gets the object.
			Activate(false, false, GlobalContext);
		}
		
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The base state is set up first, then this class's own fields.
			base.__init(GlobalContext);
			__GlobalContext f = (__GlobalContext)GlobalContext;
			Binding = new ElementTexts(GlobalContext);
			ElementBorder = new ElementFlags2(GlobalContext);
			CachedRectangle = new ZoomableElement(GlobalContext);
			Indicator = new FilledColorScheme(GlobalContext);
			ContentElement = new WinControlElement(GlobalContext);
			EndColumn = new ElementBase2(GlobalContext);
			ColumnCount = (short)0;
			ChildIndex = (short)0;
			SelectedPage = (short)0;
			HasScrollbar = false;
			HasChildUpdate = false;
			BorderTop = new VariableLink(GlobalContext);
			BorderBottom = new VariableLink(GlobalContext);
			BorderLeft = new VariableLink(GlobalContext);
			BorderRight = new VariableLink(GlobalContext);
			HorizontalPageSize = (short)1;
			ScrollOffset = (short)1;
			ClipRect = new ChildSlots(GlobalContext);
			ContentEnd = new ChildSlots(GlobalContext);
			CallArgs = new TableCallParam(GlobalContext);
			Cursor = new ScrollableVariableOwner(GlobalContext);
			ClientDataHandle = -1;
			SelectionState = new ElementListHolder(GlobalContext);
			AnchorRow = -1;
			AnchorColumn = -1;
			AnchorPage = -1;
			ColumnLayout = new ValueWinControl(GlobalContext);
			IsMultiSelect = false;
			CurrentRegion = new ZoomableElement(GlobalContext);
			ColumnOffset = (short)0;
			RowOffset = (short)0;
			Backdrop = new ChildSlots(GlobalContext);
			IsSorted = false;
			HasHeader = false;
			IsFiltered = false;
			SelectedIndex = (short)0;
			LastState = new TableCellState(GlobalContext);
			BackColor = 0L;
			BorderColor = 0L;
			TextColor = 0L;
			AccentColor = 0L;
			ElementData = new TextStyle(GlobalContext);
			BorderStyle = (short)0;
			BorderWidth = 0L;
			EndTicks = 0L;
			LastStamp = 0L;
			BytesRead = 0L;
			BytesWritten = 0L;
			BytesSkipped = 0L;
			DefaultSelection = (short)0;
			MaxRowHeight = (short)0;
			IsDisabled = false;
			EditingIndex = -1;
			CellEditor = new Nop(GlobalContext);
			HasUnboundBindings = false;
			ParentIndex = -1;
			Owner5 = this;
			Tooltip = new ScrollValueProvider(GlobalContext);
			ContextMenu = new ValueRecord2(GlobalContext);
			DragSource = null;
			ItemSlotOne = new ElementLayer2(GlobalContext);
			ItemSlotTwo = new ElementLayer2(GlobalContext);
			ItemHeightMetric = new ElementLayer2(GlobalContext);
			ItemSlotFour = new ElementLayer2(GlobalContext);
			ItemSlotFive = new ElementLayer2(GlobalContext);
			ItemSlotSix = new ElementLayer2(GlobalContext);
			ItemSlotSeven = new ElementLayer2(GlobalContext);
			ItemSlotEight = new ElementLayer2(GlobalContext);
			// The array is created here and filled in place below. __MOVE later copies into this
			// same array instead of replacing it.
			ItemSlots = __ArrayCopy.__CREATE_34(new int[1]{8}, GlobalContext);
			ItemSlots[0] = (ElementLayer2)ItemSlotOne.__getDeepCopy(GlobalContext);
			ItemSlots[1] = (ElementLayer2)ItemSlotTwo.__getDeepCopy(GlobalContext);
			ItemSlots[2] = (ElementLayer2)ItemHeightMetric.__getDeepCopy(GlobalContext);
			ItemSlots[3] = (ElementLayer2)ItemSlotFour.__getDeepCopy(GlobalContext);
			ItemSlots[4] = (ElementLayer2)ItemSlotFive.__getDeepCopy(GlobalContext);
			ItemSlots[5] = (ElementLayer2)ItemSlotSix.__getDeepCopy(GlobalContext);
			ItemSlots[6] = (ElementLayer2)ItemSlotSeven.__getDeepCopy(GlobalContext);
			ItemSlots[7] = (ElementLayer2)ItemSlotEight.__getDeepCopy(GlobalContext);
			ItemTemplate = null;
			IsTemplateLoaded = false;
			CurrentValue = new ZoomableElement(GlobalContext);
			LastUpdateTicks = 0L;
			SavedState = new ShapePoint(GlobalContext);
			HasSavedState = false;
			IsDirty3 = true;
			ZOrder = 0;
			// __MOVE copies into this string object, so the instance keeps it for its whole life.
			SelectionModeLabel = new __IecString("Table-Selection-SelectWholeRow");
			CallHandler = null;
			ElementBinding = null;
			DefaultIndex = (short)0;
			// Must stay non-zero, because AdvanceByItems divides by it and takes the remainder.
			ColumnCount2 = (short)20;
			LastSelectedIndex = (short)-1;
			BaseState = new ShapePoint(GlobalContext);
			PointerState = new StyleSet(GlobalContext);
			BoundsData = new ScaleState(GlobalContext);
			ClickBinding = null;
			OverlayPen = null;
			HelpElement = null;
			DataBinder = null;
			InputBinding = null;
			BaseRow = (short)0;
			CurrentValue2 = (short)0;
			VisibleRowCount = (short)0;
			IsSorting = false;
			Bounds = new ChildSlots(GlobalContext);
			CachedParams = new TextStyle(GlobalContext);
			BackgroundRect = new FilledColorScheme(GlobalContext);
			BackgroundBrush = new ElementLook(GlobalContext);
			HasChanged = false;
		}
		
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			// The constructor already runs __init, so __MOVE below overwrites freshly set defaults
			// rather than empty fields.
			ScrollListElement __result = new ScrollListElement(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		
		public override void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			ScrollListElement f = (ScrollListElement)obj;
			// Data, Visualisation and Owner are shared with the source, while Toggle gets its own
			// deep copy.
			Data = f.Data;
			Visualisation = f.Visualisation;
			Owner = f.Owner;
			Toggle = (ElementFlags2)f.Toggle.__getDeepCopy(GlobalContext);
			Binding = (ElementTexts)f.Binding.__getDeepCopy(GlobalContext);
			ElementBorder = (ElementFlags2)f.ElementBorder.__getDeepCopy(GlobalContext);
			CachedRectangle = (ZoomableElement)f.CachedRectangle.__getDeepCopy(GlobalContext);
			Indicator = (FilledColorScheme)f.Indicator.__getDeepCopy(GlobalContext);
			ContentElement = (WinControlElement)f.ContentElement.__getDeepCopy(GlobalContext);
			EndColumn = (ElementBase2)f.EndColumn.__getDeepCopy(GlobalContext);
			ColumnCount = f.ColumnCount;
			ChildIndex = f.ChildIndex;
			SelectedPage = f.SelectedPage;
			HasScrollbar = f.HasScrollbar;
			HasChildUpdate = f.HasChildUpdate;
			BorderTop = (VariableLink)f.BorderTop.__getDeepCopy(GlobalContext);
			BorderBottom = (VariableLink)f.BorderBottom.__getDeepCopy(GlobalContext);
			BorderLeft = (VariableLink)f.BorderLeft.__getDeepCopy(GlobalContext);
			BorderRight = (VariableLink)f.BorderRight.__getDeepCopy(GlobalContext);
			HorizontalPageSize = f.HorizontalPageSize;
			ScrollOffset = f.ScrollOffset;
			ClipRect = (ChildSlots)f.ClipRect.__getDeepCopy(GlobalContext);
			ContentEnd = (ChildSlots)f.ContentEnd.__getDeepCopy(GlobalContext);
			CallArgs = (TableCallParam)f.CallArgs.__getDeepCopy(GlobalContext);
			// Cursor and SelectionState are assigned by reference, so the copy and the source
			// scroll and select through the same objects.
			Cursor = f.Cursor;
			ClientDataHandle = f.ClientDataHandle;
			SelectionState = f.SelectionState;
			AnchorRow = f.AnchorRow;
			AnchorColumn = f.AnchorColumn;
			AnchorPage = f.AnchorPage;
			ColumnLayout = (ValueWinControl)f.ColumnLayout.__getDeepCopy(GlobalContext);
			IsMultiSelect = f.IsMultiSelect;
			CurrentRegion = (ZoomableElement)f.CurrentRegion.__getDeepCopy(GlobalContext);
			ColumnOffset = f.ColumnOffset;
			RowOffset = f.RowOffset;
			Backdrop = (ChildSlots)f.Backdrop.__getDeepCopy(GlobalContext);
			IsSorted = f.IsSorted;
			HasHeader = f.HasHeader;
			IsFiltered = f.IsFiltered;
			SelectedIndex = f.SelectedIndex;
			LastState = (TableCellState)f.LastState.__getDeepCopy(GlobalContext);
			BackColor = f.BackColor;
			BorderColor = f.BorderColor;
			TextColor = f.TextColor;
			AccentColor = f.AccentColor;
			ElementData = (TextStyle)f.ElementData.__getDeepCopy(GlobalContext);
			BorderStyle = f.BorderStyle;
			BorderWidth = f.BorderWidth;
			EndTicks = f.EndTicks;
			LastStamp = f.LastStamp;
			BytesRead = f.BytesRead;
			BytesWritten = f.BytesWritten;
			BytesSkipped = f.BytesSkipped;
			DefaultSelection = f.DefaultSelection;
			MaxRowHeight = f.MaxRowHeight;
			IsDisabled = f.IsDisabled;
			EditingIndex = f.EditingIndex;
			CellEditor = (Nop)f.CellEditor.__getDeepCopy(GlobalContext);
			HasUnboundBindings = f.HasUnboundBindings;
			ParentIndex = f.ParentIndex;
			Owner5 = f.Owner5;
			Tooltip = (ScrollValueProvider)f.Tooltip.__getDeepCopy(GlobalContext);
			ContextMenu = (ValueRecord2)f.ContextMenu.__getDeepCopy(GlobalContext);
			// DragSource, ItemTemplate, CallHandler, ElementBinding, ClickBinding, OverlayPen,
			// HelpElement, DataBinder and InputBinding are also shared references. The fields
			// around them that are objects are deep-copied.
			DragSource = f.DragSource;
			ItemSlotOne = (ElementLayer2)f.ItemSlotOne.__getDeepCopy(GlobalContext);
			ItemSlotTwo = (ElementLayer2)f.ItemSlotTwo.__getDeepCopy(GlobalContext);
			ItemHeightMetric = (ElementLayer2)f.ItemHeightMetric.__getDeepCopy(GlobalContext);
			ItemSlotFour = (ElementLayer2)f.ItemSlotFour.__getDeepCopy(GlobalContext);
			ItemSlotFive = (ElementLayer2)f.ItemSlotFive.__getDeepCopy(GlobalContext);
			ItemSlotSix = (ElementLayer2)f.ItemSlotSix.__getDeepCopy(GlobalContext);
			ItemSlotSeven = (ElementLayer2)f.ItemSlotSeven.__getDeepCopy(GlobalContext);
			ItemSlotEight = (ElementLayer2)f.ItemSlotEight.__getDeepCopy(GlobalContext);
			// Copies into the ItemSlots array that this instance's own __init created, leaving the
			// source's array object untouched.
			__ArrayCopy.__MOVE(f.ItemSlots, ItemSlots, GlobalContext);
			ItemTemplate = f.ItemTemplate;
			IsTemplateLoaded = f.IsTemplateLoaded;
			CurrentValue = (ZoomableElement)f.CurrentValue.__getDeepCopy(GlobalContext);
			LastUpdateTicks = f.LastUpdateTicks;
			SavedState = (ShapePoint)f.SavedState.__getDeepCopy(GlobalContext);
			HasSavedState = f.HasSavedState;
			IsDirty3 = f.IsDirty3;
			ZOrder = f.ZOrder;
			// Copies the text into this instance's existing SelectionModeLabel object instead of
			// taking the source's object.
			SelectionModeLabel.__MOVE(f.SelectionModeLabel);
			CallHandler = f.CallHandler;
			ElementBinding = f.ElementBinding;
			DefaultIndex = f.DefaultIndex;
			ColumnCount2 = f.ColumnCount2;
			LastSelectedIndex = f.LastSelectedIndex;
			BaseState = (ShapePoint)f.BaseState.__getDeepCopy(GlobalContext);
			PointerState = (StyleSet)f.PointerState.__getDeepCopy(GlobalContext);
			BoundsData = (ScaleState)f.BoundsData.__getDeepCopy(GlobalContext);
			ClickBinding = f.ClickBinding;
			OverlayPen = f.OverlayPen;
			HelpElement = f.HelpElement;
			DataBinder = f.DataBinder;
			InputBinding = f.InputBinding;
			BaseRow = f.BaseRow;
			CurrentValue2 = f.CurrentValue2;
			VisibleRowCount = f.VisibleRowCount;
			IsSorting = f.IsSorting;
			Bounds = (ChildSlots)f.Bounds.__getDeepCopy(GlobalContext);
			CachedParams = (TextStyle)f.CachedParams.__getDeepCopy(GlobalContext);
			BackgroundRect = (FilledColorScheme)f.BackgroundRect.__getDeepCopy(GlobalContext);
			BackgroundBrush = (ElementLook)f.BackgroundBrush.__getDeepCopy(GlobalContext);
			HasChanged = f.HasChanged;
		}
		#endregion Ctor, init, MOVE, getDeepCopy
		
		#region Manual coded
		#region VisuElementInvoke
		public override bool Activate(bool initial, bool force, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Every call runs __init again, so it resets the fields set there, scroll and
			// selection values included, and discards their current state. It always returns
			// false.
			__init(GlobalContext);
			bool f = false;
			return f;
		}
		#endregion VisuElementInvoke
		
		#region IServerObjectAccess Member
		public double GetValueAsDouble(System.String stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			double f = 0;
			// Keys are matched exactly and case-sensitively. Any other key returns 0, and a null
			// key throws NullReferenceException.
			if ((stVariable.Equals("m_ihorizontalpagesize")))
			{
				f = HorizontalPageSize;
			}
			else if ((stVariable.Equals("m_iverticalpagesize")))
			{
				f = ScrollOffset;
			}
			else if ((stVariable.Equals("m_icountvisiblerows")))
			{
				f = VisibleRowCount;
			}
			return f;
		}
		
		public bool GetValueAsBoolean(System.String stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Returns false for any key. GetValueAsString likewise returns null for any key.
			bool f = false;
			return f;
		}
		
		public System.String GetValueAsString(System.String stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			System.String f = null;
			return f;
		}
		
		/// <summary>
		/// Uses the same three keys as GetValueAsDouble and silently ignores any other key.
		/// </summary>
		public void WriteValueAsDouble(System.String stVariable, double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			if ((stVariable.Equals("m_ihorizontalpagesize")))
			{
				// The cast drops the fraction toward zero, so 3.9 stores 3 and -3.9 stores -3.
				HorizontalPageSize = (short)value;
			}
			else if ((stVariable.Equals("m_iverticalpagesize")))
			{
				ScrollOffset = (short)value;
			}
			else if ((stVariable.Equals("m_icountvisiblerows")))
			{
				VisibleRowCount = (short)value;
			}
		}
		
		/// <summary>
		/// Ignores both arguments, as WriteValueAsString does.
		/// </summary>
		public void WriteValueAsBoolean(System.String stVariable, bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{

		}
		
		public void WriteValueAsString(System.String stVariable, System.String value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		#endregion IServerObjectAccess Member
		
		#region IVisualElementTable Member
		/// <summary>
		/// Always returns false.
		/// </summary>
		public virtual bool CanCommit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f = false;
			bool result;
			result = false;
			f = result;
			return f;
		}
		
		public virtual __IecString GetItemLabel(__IecString label, short index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Works on a copy, so the caller's label is not changed by the replacement.
			label = label.__getDeepCopy();
			__IecString f = new __IecString(255);
			__IecString prefix;
			__IecString suffix;
			prefix = new __IecString();
			suffix = new __IecString();
			prefix.__MOVE(__GlobalContext.IndexClosingBracket);
			// The suffix is the row number plus a closing bracket. For example, index 3 with
			// BaseRow 10 gives "13]". The short sum wraps if it overflows.
			suffix.__MOVE(__IecString.__CONCAT(__ConversionFunctions.INT_TO_STRING((short)(index + BaseRow)), "]"));
			// ReplaceText swaps the IndexClosingBracket text held by the global context for that
			// suffix.
			f.__MOVE(ReplaceText(label, prefix, suffix, GlobalContext));
			return f;
		}
		
		public virtual void UpdateScrollPosition(bool flag, short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short step;
			step = (short)0;
			// The position and flag are stored on Cursor before the helpers run, so GetOffsetStep
			// and AcceptPageInput see them.
			Cursor.CountB = position;
			Cursor.FlagA = flag;
			step = GetOffsetStep(0, GlobalContext);
			// The target is the step plus the requested position. For example, a step of 4 and a
			// position of 6 passes 10.
			AcceptPageInput((short)(step + position), GlobalContext);
			// Reads Cursor.FlagA again instead of the flag argument, so any change made by the
			// calls above is what gets passed on.
			CanScrollDown(Cursor.FlagA, GlobalContext);
		}
		
		public virtual short GetVisibleCount(bool option, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)(object)GlobalContext;
			short g = 0;
			// Cursor is compared by reference with the null-object constant from the global
			// context. Without a real Cursor, VisibleRowCount is returned on its own.
			if ((!(Cursor == f.Visuelembase.Constants2.NullObject)))
			{
				// With FlagC set, Cursor.OffsetC replaces the count entirely. Otherwise IndexD is
				// added. For example, VisibleRowCount 12 and IndexD 3 give 15.
				if (Cursor.FlagC)
				{
					g = Cursor.OffsetC;
				}
				else
				{
					g = (short)(VisibleRowCount + Cursor.IndexD);
				}
			}
			else
			{
				g = VisibleRowCount;
			}
			return g;
		}
		
		public virtual long ComputeChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)(object)GlobalContext;
			long g = 0L;
			short index;
			short count;
			// A count of 0 or less skips the loop, and the checksum stays 0.
			count = GetItemCount2(GlobalContext);
			for (index = (short)0; index <= count - 1; index++)
			{
				// Each item's height is folded into the running value in index order, and the mask
				// keeps only the lower 32 bits after each step.
				g = f.Visuelembase.VisuFctAddChecksum(g, __ConversionFunctions.INT_TO_UDINT(GetItemHeight(index, GlobalContext)), GlobalContext) & 4294967295L;
			}
			return g;
		}
		
		/// <summary>
		/// Always returns false, whatever the checksum is. CanAdvance, HasPendingChanges and
		/// IsCellVisible below also always return false.
		/// </summary>
		public virtual bool IsChecksumValid(long checksum, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f = false;
			return f;
		}
		
		public virtual void AdvanceByItems(short offset, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The offset plus the page origin is split by ColumnCount2. For example, 5 + 37 = 42
			// adds 42 / 20 = 2 to VerticalScrollValue. Integer division truncates toward zero, so
			// negative sums give negative remainders.
			Cursor.VerticalScrollValue = Cursor.VerticalScrollValue + ((offset + GetPageOriginY(GlobalContext)) / ColumnCount2);
			// The same sum is computed again for the remainder, here 42 % 20 = 2, which is passed
			// to SetLabelTop.
			SetLabelTop((short)((offset + GetPageOriginY(GlobalContext)) % ColumnCount2), GlobalContext);
		}
		
		public virtual bool CanAdvance(bool forward, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f = false;
			return f;
		}
		
		public virtual bool HasPendingChanges(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f = false;
			return f;
		}
		
		/// <summary>
		/// Returns true exactly when IsScrollable returns false.
		/// </summary>
		public virtual bool IsEvenRow(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f = false;
			bool notScrollable;
			notScrollable = false;
			notScrollable = (!(IsScrollable(GlobalContext)));
			f = notScrollable;
			return f;
		}
		
		public virtual bool IsCellVisible(short row, short column, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool f = false;
			return f;
		}
		
		public virtual void ApplyDragDelta(__Generated.cmpvisuhandler.VisuPoint delta, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)(object)GlobalContext;
			// Works on a copy of the point so the caller's value is left as it was.
			delta = (__Generated.cmpvisuhandler.VisuPoint)delta.__getDeepCopy(GlobalContext);
			if ((!(Cursor == f.Visuelembase.Constants2.NullObject)))
			{
				// The horizontal value changes only when HasScrollbar is set. The vertical value
				// always changes.
				if (HasScrollbar)
				{
					Cursor.HorizontalScrollValue = Math.Max(0, (int)Cursor.HorizontalScrollValue + delta.X);
				}
				// Values are clamped at 0. For example, VerticalScrollValue 5 with delta.Y -8
				// becomes 0, not -3.
				Cursor.VerticalScrollValue = Math.Max(0, (int)Cursor.VerticalScrollValue + delta.Y);
				// EndColumn and ContentElement are each marked modified before being updated.
				EndColumn.SetModified(true, GlobalContext);
				EndColumn.Update(GlobalContext);
				ContentElement.SetModified(true, GlobalContext);
				ContentElement.Update(GlobalContext);
				// Runs after the clamped values are stored, so MoveCursor and CalculateVisibleRows
				// work from the new scroll position.
				MoveCursor(Cursor.HorizontalScrollValue, Cursor.VerticalScrollValue, GlobalContext);
				CalculateVisibleRows(false, GlobalContext);
			}
		}
		
		/// <summary>
		/// Returns a new OwnershipState on each call, whatever the row.
		/// </summary>
		public virtual OwnershipState CreateRowState(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			OwnershipState f = new OwnershipState(GlobalContext);
			return f;
		}
		
		/// <summary>
		/// Returns a new __IecString(255) on each call, whatever the row.
		/// </summary>
		public virtual __IecString GetItemCaption(short row, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__IecString f = new __IecString(255);
			return f;
		}
		
		
		#endregion IVisualElementTable Member
		#endregion Manual coded
	}

} // of namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols
