/*
 * Implements an alarm table visual element. It takes its settings from a Hashtable keyed by
 * numeric ids, lays out header columns and alarm rows, scrolls them, and publishes the selected
 * alarm to bound variables. Setup runs in a fixed order: the constructor runs __init through
 * Activate, CreateMultipleUsageInstances and CreateAnimationInstances create binding objects,
 * SetValuesGeneric fills them, and OnLoaded binds the variables of the first RowCount columns to
 * this element. On each pass, OnAfterUpdate and OnLayoutChanged keep the first visible row, the
 * selection and MessageBinding in step with the data that GetTableData returns. An event accepted
 * by TryHandleEvent can start a drag through TryCopyElement, which sets
 * SelectionState.ListControl.IsDragging and sizes and allocates up to four frame slots; the
 * drawing, scrolling and release code all test that flag. ResetSelection frees the slots and
 * clears the flag.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm
{ 
 using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined; 
 
 
	/// <summary>
	/// Alarm table element. ConfigSettings.MinWidth serves as both the row height
	/// (GetFirstVisibleRow) and the header height (GetLastRow), and ItemCollection.SelectedIndex
	/// serves as the column count (GetSelectedRow). SelectionState.vfk.nma holds four frame slots:
	/// 0 is the scrolling content, 1 is used when IsFiltered, 2 when IsSelectable, and 3 when both
	/// hold. Column indexes go straight into ItemCollection.Columns, so an index past its length
	/// throws IndexOutOfRangeException.
	/// </summary>
	public class AlarmTableElement: PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElement
			 , PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler,
	 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout,
	 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost,
	 PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor,
	 VisuGenerated.IVisualElementIECGenericAccess,
	 VisuGenerated.IVisualElementIEC,
	 VisuGenerated.IGenericAccess
	{
		/// <summary>
		/// Cached answer of CheckAlarmState. It is false after __init and keeps its value until a
		/// query through ElementCaller settles the answer, so until then CheckAlarmState returns
		/// false.
		/// </summary>
		public bool AlarmActive;
		/// <summary>
		/// Marks that CheckAlarmState has an answer. It becomes true only when
		/// StorageOnPlcDetermination came back as 0 or 1. While it is false, every IsEditable pass
		/// that reaches CheckAlarmState calls ElementCaller again.
		/// </summary>
		public bool AlarmQueried;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement ButtonState;
		/// <summary>
		/// Returned by GetView as this element's IElementView.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider VisualHandler;
		/// <summary>
		/// Template record. __init stores its deep copy in ElementTemplates[0], and __MOVE
		/// deep-copies the record itself.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2 ElementTemplate;
		/// <summary>
		/// One-slot array that ApplyTo hands to an IItemsSink together with the count 1.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IScalarAccessor[] ElementTemplates;
		public VisuGenerated.IComplexElementCall ElementCaller;
		/// <summary>
		/// Settings that several getters turn into layout: IsVisible feeds IsSelectable, IsSortable
		/// feeds IsFiltered, DefaultWidth is the side strip width in GetSortOrder, SortIndex is
		/// what GetAlarmCount returns, and IsSelected is what IsAcknowledged returns.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableLayout ConfigSettings;
		/// <summary>
		/// Columns is the array that every override taking a column index reads. SelectedIndex is
		/// the bound of the column loops in GetTotalSize and CountFittingRows.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmColumnList ItemCollection;
		/// <summary>
		/// Holds the bindings that OnScrollChanged writes the selected alarm into. It also holds
		/// ColorOn and ColorOff, returned by GetCursorFlags and GetFlags, and IsFlashing, returned
		/// by IsEditing.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.VariableBinding AlarmTableState;
		/// <summary>
		/// Bindings for the first visible row, the item count, the window size and the sort state.
		/// OnAfterUpdate and OnLayoutChanged write them, and OnLayoutChanged reads the sort values
		/// back when no write is pending.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmVariableElement MessageBinding;
		/// <summary>
		/// Six edge flags. Each PollFirstEdge to PollSixthEdge getter reads one of them, and a
		/// matching handler clears it; for example, IsHeaderVisible polls the first edge and
		/// OnRefresh2 clears it.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuBoolOnlineBinding ClientLink;
		/// <summary>
		/// Written only by SetErrorState; it starts at 0 for each new element.
		/// </summary>
		protected long ErrorCode = 0L;
		/// <summary>
		/// Written only by SetErrorText; it starts as three question marks.
		/// </summary>
		protected string ErrorText = "???";

      /// <summary>
      /// The base constructor runs before the body, so the base part exists before Activate calls
      /// __init, which in turn resets the base fields through base.__init.
      /// </summary>
      public AlarmTableElement(ConvertedIECCode.IGlobalContext GlobalContext): base(GlobalContext)
		{
			// Passes false for retain and init, but Activate ignores both, so the only effect is
			// that __init runs and every field of this class gets a fresh object.
			Activate(false, false, GlobalContext);
    }
		 
    /// <summary>
    /// Runs from the constructor through Activate. ElementCaller starts null and is set only
    /// through SetValuesGeneric, while CheckAlarmState and OnAfterUpdate call through it.
    /// </summary>
    public override void __init(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The base fields are reset first; everything below belongs to this class only.
			base.__init(GlobalContext);
			this.AlarmActive = false;
			this.AlarmQueried = false;
			this.ButtonState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			this.VisualHandler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider(GlobalContext);
			this.ElementTemplate = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2(GlobalContext);
			// The dimension array {1} gives a one-element array, which the single template copy
			// fills just below.
			this.ElementTemplates = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_31(new int[] { 1 }, GlobalContext);
			// Slot 0 holds a __getDeepCopy result, not ElementTemplate itself. ApplyTo hands the
			// array on with a count of 1.
			this.ElementTemplates[0] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2) ElementTemplate.__getDeepCopy(GlobalContext);
			// Starts as null. GetComplexCall returns this null until SetValuesGeneric supplies id
			// 3096880908, so an ElementCall made through it before then throws
			// NullReferenceException.
			this.ElementCaller = ((PELTELOR.ElreVia.VisuGenerated.IComplexElementCall) null);
			// Fresh default containers. CreateAnimationInstances later replaces sub-bindings
			// inside AlarmTableState and MessageBinding, but never these objects themselves.
			this.ConfigSettings = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableLayout(GlobalContext);
			this.ItemCollection = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmColumnList(GlobalContext);
			this.AlarmTableState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.VariableBinding(GlobalContext);
			this.MessageBinding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmVariableElement(GlobalContext);
			this.ClientLink = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuBoolOnlineBinding(GlobalContext);
		}
		
		/// <summary>
		/// The new element runs __init through Activate, then __MOVE overwrites its fields.
		/// </summary>
		public override object __getDeepCopy(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The constructor already runs __init through Activate, so every field of result holds
			// a fresh object before any value is copied in.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElement result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElement(GlobalContext);
			// The source is this element; __MOVE reads from its argument and writes into result.
			result.__MOVE(this, GlobalContext);
			return result;
		}
		
		
		/// <summary>
		/// Every field must appear here, or a copy keeps the value from __init.
		/// </summary>
		public override void __MOVE(object obj, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Throws InvalidCastException when obj is not an AlarmTableElement, before any field
			// of this element changes.
			AlarmTableElement source = (AlarmTableElement) obj;
			// Data, Visualisation and Owner are assigned directly, while Toggle and most other
			// object fields below pass through __getDeepCopy.
			this.Data  = source.Data;
			this.Visualisation  = source.Visualisation;
			this.Owner  = source.Owner;
			// Each __getDeepCopy result is cast back to the field's type. A null source field
			// throws NullReferenceException here and stops the copy partway, with the fields above
			// already overwritten.
			this.Toggle  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementFlags2) source.Toggle.__getDeepCopy(GlobalContext);
			this.StaticStateSet = source.StaticStateSet;
			this.IsEnabled = source.IsEnabled;
			this.LineWidth = source.LineWidth;
			this.LastIndex = source.LastIndex;
			this.Position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint) source.Position.__getDeepCopy(GlobalContext);
			this.Bounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source.Bounds.__getDeepCopy(GlobalContext);
			this.CallData  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableElementCallParam) source.CallData.__getDeepCopy(GlobalContext);
			this.Rows  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmScrollBox) source.Rows.__getDeepCopy(GlobalContext);
			this.BorderProvider  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmElement2) source.BorderProvider.__getDeepCopy(GlobalContext);
			this.AlarmClassId = source.AlarmClassId;
			// SelectionState and ActiveRow are assigned directly, while CallData and Rows above
			// get their own copies through __getDeepCopy.
			this.SelectionState  = source.SelectionState;
			this.ActiveRow  = source.ActiveRow;
			this.StateCode = source.StateCode;
			this.FocusColumnIndex = source.FocusColumnIndex;
			// Arrays go through __ArrayCopy.__MOVE with the source array first and this element's
			// array from __init second, instead of being replaced by assignment.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.ColumnCells, this.ColumnCells, GlobalContext);
			this.HeaderCell  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.TextAlarmComparer) source.HeaderCell.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.CellElements, this.CellElements, GlobalContext);
			this.FilterElement  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.LastTimestampComparer) source.FilterElement.__getDeepCopy(GlobalContext);
			this.Filter  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.ActiveTimestampComparer) source.Filter.__getDeepCopy(GlobalContext);
			this.Formatter  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.InactiveTimestampComparer) source.Formatter.__getDeepCopy(GlobalContext);
			this.PageElement  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AcknowledgeTimestampComparer) source.PageElement.__getDeepCopy(GlobalContext);
			this.TitleElement  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.PriorityAlarmComparer) source.TitleElement.__getDeepCopy(GlobalContext);
			this.Binder  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.GroupAlarmComparer) source.Binder.__getDeepCopy(GlobalContext);
			this.Notifier  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.NameComparer) source.Notifier.__getDeepCopy(GlobalContext);
			this.ButtonElement  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.StateComparer) source.ButtonElement.__getDeepCopy(GlobalContext);
			this.Behavior  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmRecord) source.Behavior.__getDeepCopy(GlobalContext);
			this.IsActive = source.IsActive;
			this.BaseBounds  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) source.BaseBounds.__getDeepCopy(GlobalContext);
			this.ClientDataCount  = source.ClientDataCount;
			this.RetryCount = source.RetryCount;
			// Text fields are moved into this element's existing instances through __MOVE, while
			// SetValuesGeneric replaces Caption and Tooltip with new __IecString objects.
			this.TitleText.__MOVE(source.TitleText);
			this.MessageText.__MOVE(source.MessageText);
			this.IsEnabled3 = source.IsEnabled3;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.TextBuffer, this.TextBuffer, GlobalContext);
			this.AlarmElement2 = source.AlarmElement2;
			this.ClientListener = source.ClientListener;
			this.ActiveIndex = source.ActiveIndex;
			this.TimerState  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementText) source.TimerState.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.CacheEntries, this.CacheEntries, GlobalContext);
			this.FirstDescriptor  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source.FirstDescriptor.__getDeepCopy(GlobalContext);
			this.SecondDescriptor  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source.SecondDescriptor.__getDeepCopy(GlobalContext);
			this.ThirdDescriptor  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source.ThirdDescriptor.__getDeepCopy(GlobalContext);
			this.FourthDescriptor  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source.FourthDescriptor.__getDeepCopy(GlobalContext);
			this.FifthDescriptor  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source.FifthDescriptor.__getDeepCopy(GlobalContext);
			this.BottomLink  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source.BottomLink.__getDeepCopy(GlobalContext);
			this.SeventhDescriptor  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source.SeventhDescriptor.__getDeepCopy(GlobalContext);
			this.EighthDescriptor  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLayer2) source.EighthDescriptor.__getDeepCopy(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.DescriptorSlots, this.DescriptorSlots, GlobalContext);
			this.Handler = source.Handler;
			this.IsActive2 = source.IsActive2;
			this.IsLocked = source.IsLocked;
			this.ModeCode = source.ModeCode;
			this.InputPhase = source.InputPhase;
			this.Offset = source.Offset;
			this.LastAlarmStamp = source.LastAlarmStamp;
			this.Group = source.Group;
			this.HasSelection = source.HasSelection;
			this.CellWidthSum = source.CellWidthSum;
			this.CellHeightSum = source.CellHeightSum;
			this.PageIndex = source.PageIndex;
			this.MaxRecords = source.MaxRecords;
			this.PageSize = source.PageSize;
			this.Caption.__MOVE(source.Caption);
			this.Tooltip.__MOVE(source.Tooltip);
			this.Timer  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmFilter) source.Timer.__getDeepCopy(GlobalContext);
			this.RowCount = source.RowCount;
			// DefaultState is assigned directly. CreateMultipleUsageInstances is what gives an
			// element a new TextStyle when any of the nine style ids is present.
			this.DefaultState  = source.DefaultState;
			// Copying both cache flags keeps the copy from asking ElementCaller again when the
			// source already had an answer.
			this.AlarmActive = source.AlarmActive;
			this.AlarmQueried = source.AlarmQueried;
			this.ButtonState  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement) source.ButtonState.__getDeepCopy(GlobalContext);
			this.VisualHandler  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider) source.VisualHandler.__getDeepCopy(GlobalContext);
			this.ElementTemplate  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueRecord2) source.ElementTemplate.__getDeepCopy(GlobalContext);
			// The one-element template array goes through the same array move as the base arrays,
			// so the copy's slot is filled from the source's array.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(source.ElementTemplates, this.ElementTemplates, GlobalContext);
			// A plain reference copy, so the copy makes its ElementCall requests through the same
			// caller as the source.
			this.ElementCaller = source.ElementCaller;
			this.ConfigSettings  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableLayout) source.ConfigSettings.__getDeepCopy(GlobalContext);
			this.ItemCollection  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmColumnList) source.ItemCollection.__getDeepCopy(GlobalContext);
			this.AlarmTableState  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.VariableBinding) source.AlarmTableState.__getDeepCopy(GlobalContext);
			this.MessageBinding  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmVariableElement) source.MessageBinding.__getDeepCopy(GlobalContext);
			this.ClientLink  = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuBoolOnlineBinding) source.ClientLink.__getDeepCopy(GlobalContext);
		}
		

 /// <summary>
 /// Applies configured values by numeric id. Each id has its own try/catch, so a value of the wrong
 /// type leaves that field unchanged while the others still apply. The outer catch only sees
 /// failures outside them, such as values being null, and prints the last id and value.
 /// CreateAnimationInstances and CreateMultipleUsageInstances must run first, since they replace
 /// the objects written here.
 /// </summary>
 public virtual void SetValuesGeneric(System.Collections.Hashtable values)
 {
	// Declared outside the try so the outer catch can print the id and value that were in use when
	// it failed.
	object key = null; object value = null;
	// Only failures outside the per-id blocks reach this try's catch, because every lookup and
	// assignment below has its own empty catch.
	try
	 {
	 // Keys are boxed long and Hashtable compares with Equals, so a boxed int with the same number
	 // does not match.
	 key = 3096880908L;
	// The Hashtable indexer returns null for a missing key, so ContainsKey is what separates an
	// absent id from an id mapped to null.
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 {
	 // A null value casts to the interface and clears ElementCaller. A value of any other type
	 // throws InvalidCastException inside the empty catch, and the previous caller stays.
	 this.ElementCaller = (VisuGenerated.IComplexElementCall) value;
	 }}catch{}
	}
	 // IsVisible is what IsSelectable returns. GetSortOrder also reads it, to decide whether the
	 // side strip width is zeroed during a drag.
	 key = 3058407015L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 // Only a real bool is taken; a string such as "true" is ignored.
	 if(value is bool) this.ConfigSettings.IsVisible = (bool)value;
	 }catch{}
	}
	 // IsSortable is what IsFiltered returns. It decides whether GetScrollSteps subtracts a header
	 // height and whether frame slots 1 and 3 are filled, drawn and buffered.
	 key = 494008290L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 if(value is bool) this.ConfigSettings.IsSortable = (bool)value;
	 }catch{}
	}
	 // MinWidth is the row height for GetFirstVisibleRow and GetRowRange and the header height
	 // through GetLastRow, so this single value sizes both the rows and the header.
	 key = 3328509306L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 // A string is parsed, and one that does not fit, such as "40000", leaves the field unchanged.
	 // Other values go through Convert.ToInt16, which gives 0 for null and throws
	 // OverflowException for 40000, and the catch keeps the old value.
	 if(value is string && short.TryParse((string)value,out parsed)) this.ConfigSettings.MinWidth = parsed; else if (!(value is string)) this.ConfigSettings.MinWidth = System.Convert.ToInt16(value);
	 }catch{}
	}
	 // DefaultWidth is the side strip width. GetSortOrder returns it, and HitTest and GetDrawRect
	 // add it when IsSelectable holds.
	 key = 2550283346L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.ConfigSettings.DefaultWidth = parsed; else if (!(value is string)) this.ConfigSettings.DefaultWidth = System.Convert.ToInt16(value);
	 }catch{}
	}
	 // SortIndex is what GetAlarmCount returns. A value of -1 makes OnLoaded replace it with the
	 // ScrollBarSize style value.
	 key = 625533503L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.ConfigSettings.SortIndex = parsed; else if (!(value is string)) this.ConfigSettings.SortIndex = System.Convert.ToInt16(value);
	 }catch{}
	}
	 // IsSelected is what IsAcknowledged returns.
	 key = 1728205397L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 if(value is bool) this.ConfigSettings.IsSelected = (bool)value;
	 }catch{}
	}
	 // A non-string value throws InvalidCastException and PrimaryText keeps its old object.
	 // GetCaption3 passes this text through Translate.
	 key = 806674646L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 {
	 this.ConfigSettings.TitleTexts.PrimaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) value);
	 }}catch{}
	}
	 // GetDisplayText passes this secondary text through Translate.
	 key = 2371260611L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 {
	 this.ConfigSettings.TitleTexts.SecondaryText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) value);
	 }}catch{}
	}
	 // Column indexes used elsewhere run up to RowCount - 1 and SelectedIndex - 1, so both counts
	 // must stay within the length of the array stored here.
	 key = 2702530833L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 {
	 // The array is stored as passed, so the caller and this element hold the same instance.
	 this.ItemCollection.Columns = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableHeaderColumn[]) value;
	 }}catch{}
	}
	 // With SelectedIndex 0, GetTotalSize yields width 0 and CountFittingRows returns 0, because
	 // both loops run only up to SelectedIndex - 1.
	 key = 1217457711L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.ItemCollection.SelectedIndex = parsed; else if (!(value is string)) this.ItemCollection.SelectedIndex = System.Convert.ToInt16(value);
	 }catch{}
	}
	 // GetCursorFlags returns ColorOn masked to its low 32 bits.
	 key = 1176519758L;
	if (values.ContainsKey(key))
	 {
	 long parsed;
	 try {
	 value = values[key];
	 // Same handling with long parsing and Convert.ToInt64.
	 if(value is string && long.TryParse((string)value,out parsed)) this.AlarmTableState.ColorOn = parsed; else if (!(value is string)) this.AlarmTableState.ColorOn = System.Convert.ToInt64(value);
	 }catch{}
	}
	 // GetFlags returns ColorOff the same way.
	 key = 1905889384L;
	if (values.ContainsKey(key))
	 {
	 long parsed;
	 try {
	 value = values[key];
	 if(value is string && long.TryParse((string)value,out parsed)) this.AlarmTableState.ColorOff = parsed; else if (!(value is string)) this.AlarmTableState.ColorOff = System.Convert.ToInt64(value);
	 }catch{}
	}
	 // IsFlashing is the whole answer of IsEditing.
	 key = 113939054L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 if(value is bool) this.AlarmTableState.IsFlashing = (bool)value;
	 }catch{}
	}
	 // Each binding below gets both a variable name and this element as owner; some binding types
	 // take the owner as OwningElement and others as Element.
	 key = 1793206500L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 // A non-string value throws before either the name or the owner is set.
	 this.AlarmTableState.TextValue.VariableName = (string) value;
		this.AlarmTableState.TextValue.OwningElement = this;
	 }catch{}
	}
	 // SelectAlarmRow and UpdateAlarmSelection branch on AlarmTableState.HasNumericValue before
	 // they look at table rows.
	 key = 1516877715L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.AlarmTableState.NumericValue.VariableName = (string) value;
		this.AlarmTableState.NumericValue.Element = this;
	 }catch{}
	}
	 key = 4142236975L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.AlarmTableState.AltTextValue.VariableName = (string) value;
		this.AlarmTableState.AltTextValue.OwningElement = this;
	 }catch{}
	}
	 // OnLayoutChanged and OnAfterUpdate prefer AlarmTableState.GetDintValue over a row derived
	 // from the table when HasAltNumericValue holds.
	 key = 211415998L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.AlarmTableState.AltNumericValue.VariableName = (string) value;
		this.AlarmTableState.AltNumericValue.Element = this;
	 }catch{}
	}
	 key = 1384044013L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.AlarmTableState.BoolValue.VariableName = (string) value;
		this.AlarmTableState.BoolValue.Element = this;
	 }catch{}
	}
	 // A value that is not an AlarmState throws InvalidCastException inside the catch, and
	 // AlarmData keeps its previous value.
	 key = 4204712308L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 {
	 this.AlarmTableState.AlarmData = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmState) value;
	 }}catch{}
	}
	 // MessageBinding's IsVariable1True to IsVariable5True are read by NeedsRedraw, NeedsLayout,
	 // HasPendingRedraw, IsEditable and IsAcknowledgeable, in that order.
	 key = 428520879L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.MessageBinding.VariableName1 = (string) value;
		this.MessageBinding.OwningElement = this;
	 }catch{}
	}
	 key = 2607059081L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.MessageBinding.VariableName2 = (string) value;
		this.MessageBinding.OwningElement = this;
	 }catch{}
	}
	 key = 4175809346L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.MessageBinding.VariableName3 = (string) value;
		this.MessageBinding.OwningElement = this;
	 }catch{}
	}
	 key = 3266827225L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.MessageBinding.VariableName4 = (string) value;
		this.MessageBinding.OwningElement = this;
	 }catch{}
	}
	 key = 3894972949L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.MessageBinding.VariableName5 = (string) value;
		this.MessageBinding.OwningElement = this;
	 }catch{}
	}
	 // OnAfterUpdate writes the item count through SetIntOutput and the window size through
	 // SetShortOutput.
	 key = 1347137028L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.MessageBinding.IntOutput.VariableName = (string) value;
		this.MessageBinding.IntOutput.Element = this;
	 }catch{}
	}
	 key = 4021273930L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.MessageBinding.ShortOutput.VariableName = (string) value;
		this.MessageBinding.ShortOutput.Element = this;
	 }catch{}
	}
	 // SetFirstVisibleRow and OnLayoutChanged write the first visible row through SetIntValue, and
	 // both do so only when HasIntValue holds.
	 key = 3938067046L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.MessageBinding.IntValue.VariableName = (string) value;
		this.MessageBinding.IntValue.Element = this;
	 }catch{}
	}
	 // OnSelectionChanged writes through SetShortValue and SetBoolValue, and OnLayoutChanged reads
	 // both values back when no write is pending.
	 key = 4280204719L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.MessageBinding.ShortValue.VariableName = (string) value;
		this.MessageBinding.ShortValue.Element = this;
	 }catch{}
	}
	 key = 3852279139L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.MessageBinding.BoolValue.VariableName = (string) value;
		this.MessageBinding.BoolValue.Element = this;
	 }catch{}
	}
	 key = 2587022880L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.MessageBinding.Binding.VariableName = (string) value;
		this.MessageBinding.Binding.OwningElement = this;
	 }catch{}
	}
	 // ClientLink's six variables feed the PollFirstEdge to PollSixthEdge getters. The ids here
	 // come in the order First, Fifth, Sixth, Third, Fourth, Second, so their order in this list
	 // gives no variable number.
	 key = 1561790565L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.ClientLink.FirstVariableName = (string) value;
		this.ClientLink.VisualElement = this;
	 }catch{}
	}
	 key = 377120329L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.ClientLink.FifthVariableName = (string) value;
		this.ClientLink.VisualElement = this;
	 }catch{}
	}
	 key = 2933006030L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.ClientLink.SixthVariableName = (string) value;
		this.ClientLink.VisualElement = this;
	 }catch{}
	}
	 key = 3077449456L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.ClientLink.ThirdVariableName = (string) value;
		this.ClientLink.VisualElement = this;
	 }catch{}
	}
	 key = 3976850363L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.ClientLink.FourthVariableName = (string) value;
		this.ClientLink.VisualElement = this;
	 }catch{}
	}
	 key = 2533643609L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.ClientLink.SecondVariableName = (string) value;
		this.ClientLink.VisualElement = this;
	 }catch{}
	}
	 // A new __IecString replaces Caption here, unlike __MOVE, which moves text into the existing
	 // instance.
	 key = 1482570235L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 {
	 this.Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) value);
	 }}catch{}
	}
	 key = 3740455951L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 {
	 this.Tooltip = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) value);
	 }}catch{}
	}
	 // The following ids configure Timer, the element's AlarmFilter: a name filter, a short state
	 // range, a target name and the Endpoints and ViewSet bindings.
	 key = 1521930926L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 {
	 this.Timer.NameFilter = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) value);
	 }}catch{}
	}
	 // MinState and MaxState parse like the other shorts, so the string "-5" is taken and "3.5"
	 // fails TryParse and is ignored.
	 key = 4057817052L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.Timer.MinState = parsed; else if (!(value is string)) this.Timer.MinState = System.Convert.ToInt16(value);
	 }catch{}
	}
	 key = 1975773446L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.Timer.MaxState = parsed; else if (!(value is string)) this.Timer.MaxState = System.Convert.ToInt16(value);
	 }catch{}
	}
	 key = 1663851261L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 {
	 this.Timer.TargetName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) value);
	 }}catch{}
	}
	 // CreateAnimationInstances creates Timer's Endpoints and ViewSet bindings under these same
	 // ids, so it must have run for the names to land on the objects that stay.
	 key = 1270697658L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.Timer.Endpoints.Handle.VariableName = (string) value;
		this.Timer.Endpoints.Handle.OwningElement = this;
	 }catch{}
	}
	 key = 2836870055L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.Timer.Endpoints.Reference.VariableName = (string) value;
		this.Timer.Endpoints.Reference.Element = this;
	 }catch{}
	}
	 key = 3174985530L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 // Unboxing takes only a boxed long; a boxed int throws InvalidCastException and the field
	 // keeps its value.
	 this.Timer.ViewSet.First.Value = (long) value;
	 }catch{}
	}
	 key = 385833877L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.Timer.ViewSet.Second.Value = (long) value;
	 }catch{}
	}
	 key = 1046689941L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 this.Timer.ViewSet.Reference.VariableName = (string) value;
		this.Timer.ViewSet.Reference.Element = this;
	 }catch{}
	}
	 // RowCount bounds the column loops in OnLoaded, PaintAlarmRows, OnAfterUpdate and
	 // ComputeSeed. These loops index Columns from 0, or from Rows.GetSelectedRow, up to RowCount
	 // - 1, so RowCount must not exceed the array length.
	 key = 1890135627L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.RowCount = parsed; else if (!(value is string)) this.RowCount = System.Convert.ToInt16(value);
	 }catch{}
	}
	 // The nine DefaultState ids below are exactly the ids for which CreateMultipleUsageInstances
	 // creates a new TextStyle.
	 key = 2340015797L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.DefaultState.Style = parsed; else if (!(value is string)) this.DefaultState.Style = System.Convert.ToInt16(value);
	 }catch{}
	}
	 key = 2565699834L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.DefaultState.Size = parsed; else if (!(value is string)) this.DefaultState.Size = System.Convert.ToInt16(value);
	 }catch{}
	}
	 key = 4134387352L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.DefaultState.Alignment = parsed; else if (!(value is string)) this.DefaultState.Alignment = System.Convert.ToInt16(value);
	 }catch{}
	}
	 key = 1603690730L;
	if (values.ContainsKey(key))
	 {
	 try {
	 value = values[key];
	 // FaceName takes only a string. Any other type throws inside the try and leaves the font face
	 // as it was.
	 this.DefaultState.Font.FaceName = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString((string) value);
	 }catch{}
	}
	 key = 4253639993L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.DefaultState.Font.Height = parsed; else if (!(value is string)) this.DefaultState.Font.Height = System.Convert.ToInt16(value);
	 }catch{}
	}
	 key = 2729990903L;
	if (values.ContainsKey(key))
	 {
	 long parsed;
	 try {
	 value = values[key];
	 // Font style, weight and the two colors are longs and follow the long parsing rules: numeric
	 // strings parse, other strings are ignored, and other values go through Convert.ToInt64.
	 if(value is string && long.TryParse((string)value,out parsed)) this.DefaultState.Font.Style = parsed; else if (!(value is string)) this.DefaultState.Font.Style = System.Convert.ToInt64(value);
	 }catch{}
	}
	 key = 1213979116L;
	if (values.ContainsKey(key))
	 {
	 long parsed;
	 try {
	 value = values[key];
	 if(value is string && long.TryParse((string)value,out parsed)) this.DefaultState.Font.Weight = parsed; else if (!(value is string)) this.DefaultState.Font.Weight = System.Convert.ToInt64(value);
	 }catch{}
	}
	 key = 3488306084L;
	if (values.ContainsKey(key))
	 {
	 long parsed;
	 try {
	 value = values[key];
	 if(value is string && long.TryParse((string)value,out parsed)) this.DefaultState.Font.Color = parsed; else if (!(value is string)) this.DefaultState.Font.Color = System.Convert.ToInt64(value);
	 }catch{}
	}
	 key = 663104332L;
	if (values.ContainsKey(key))
	 {
	 long parsed;
	 try {
	 value = values[key];
	 if(value is string && long.TryParse((string)value,out parsed)) this.DefaultState.Color = parsed; else if (!(value is string)) this.DefaultState.Color = System.Convert.ToInt64(value);
	 }catch{}
	}
	 // Position takes five shorts: X, Y and three further values, each parsed like MinWidth.
	 key = 1649127785L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.Position.X = parsed; else if (!(value is string)) this.Position.X = System.Convert.ToInt16(value);
	 }catch{}
	}
	 key = 357335551L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.Position.Y = parsed; else if (!(value is string)) this.Position.Y = System.Convert.ToInt16(value);
	 }catch{}
	}
	 key = 2422045748L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.Position.Extra1 = parsed; else if (!(value is string)) this.Position.Extra1 = System.Convert.ToInt16(value);
	 }catch{}
	}
	 key = 2134141914L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.Position.Extra2 = parsed; else if (!(value is string)) this.Position.Extra2 = System.Convert.ToInt16(value);
	 }catch{}
	}
	 key = 3719097617L;
	if (values.ContainsKey(key))
	 {
	 short parsed;
	 try {
	 value = values[key];
	 if(value is string && short.TryParse((string)value,out parsed)) this.Position.Extra3 = parsed; else if (!(value is string)) this.Position.Extra3 = System.Convert.ToInt16(value);
	 }catch{}
	}
	}catch(System.Exception ex)
	 {
	  // If values is null, ContainsKey throws on the first id, so this line prints id = 3096880908
	  // and an empty value, since string concatenation turns null into an empty string.
	  System.Console.WriteLine("Invalid assignment: id = " + key + ", value = " + value);
	  // Only the stack trace follows, not the exception message, and nothing is rethrown, so the
	  // caller cannot tell that part of the configuration was skipped.
	  System.Console.WriteLine(ex.StackTrace);
	 }
 }

 /// <summary>
 /// Creates a new binding object for each target whose key is present. Several keys lead to one
 /// target, and any of them creates it. Running this after SetValuesGeneric would drop the names
 /// written there.
 /// </summary>
 public virtual void CreateAnimationInstances(System.Collections.Hashtable values, ConvertedIECCode.IGlobalContext GlobalContext)
 {
	// The catch below prints only the stack trace, so this key never appears in the output.
	object key = null;
	try
	 {
	 // A new binding is created for each present id, even when an earlier id already created one.
	 // The later object replaces the earlier one and keeps nothing from it.
	 key = 1793206500L;
	if (values.ContainsKey(key))
	 {
		   this.AlarmTableState.TextValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	 }
	 // SetValuesGeneric writes a name into TextValue only under 1793206500. These two ids only
	 // cause the object to be created.
	 key = 3665394870L;
	if (values.ContainsKey(key))
	 {
		   this.AlarmTableState.TextValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	 }
	 key = 2707886069L;
	if (values.ContainsKey(key))
	 {
		   this.AlarmTableState.TextValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	 }
	 // NumericValue and AltNumericValue are OnlineVariableValue objects, while TextValue,
	 // AltTextValue and MessageBinding.Binding are OnlineVariableBinding objects.
	 key = 1516877715L;
	if (values.ContainsKey(key))
	 {
		   this.AlarmTableState.NumericValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 3201033568L;
	if (values.ContainsKey(key))
	 {
		   this.AlarmTableState.NumericValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 4142236975L;
	if (values.ContainsKey(key))
	 {
		   this.AlarmTableState.AltTextValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	 }
	 key = 4233273535L;
	if (values.ContainsKey(key))
	 {
		   this.AlarmTableState.AltTextValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	 }
	 key = 2269959164L;
	if (values.ContainsKey(key))
	 {
		   this.AlarmTableState.AltTextValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	 }
	 key = 211415998L;
	if (values.ContainsKey(key))
	 {
		   this.AlarmTableState.AltNumericValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 354240883L;
	if (values.ContainsKey(key))
	 {
		   this.AlarmTableState.AltNumericValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 // Both BoolValue bindings are BoolVariable objects, each creatable under two ids.
	 key = 1384044013L;
	if (values.ContainsKey(key))
	 {
		   this.AlarmTableState.BoolValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
	 }
	 key = 1489629309L;
	if (values.ContainsKey(key))
	 {
		   this.AlarmTableState.BoolValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
	 }
	 // IntOutput, ShortOutput, IntValue and ShortValue on MessageBinding all get
	 // OnlineVariableValue objects, and each can be created under two ids, only the first of which
	 // SetValuesGeneric reads.
	 key = 1347137028L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.IntOutput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 3993927103L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.IntOutput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 4021273930L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.ShortOutput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 677126558L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.ShortOutput = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 3938067046L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.IntValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 6229956L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.IntValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 4280204719L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.ShortValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 3904726836L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.ShortValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 3852279139L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.BoolValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
	 }
	 key = 4012521715L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.BoolValue = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable(GlobalContext);
	 }
	 // Binding can be created under three ids, like TextValue and AltTextValue above.
	 key = 2587022880L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	 }
	 key = 2424697776L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	 }
	 key = 3952836851L;
	if (values.ContainsKey(key))
	 {
		   this.MessageBinding.Binding = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	 }
	 // Timer.Endpoints.Handle is also creatable under three ids; SetValuesGeneric names it only
	 // under 1270697658.
	 key = 1270697658L;
	if (values.ContainsKey(key))
	 {
		   this.Timer.Endpoints.Handle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	 }
	 key = 1091201834L;
	if (values.ContainsKey(key))
	 {
		   this.Timer.Endpoints.Handle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	 }
	 key = 974395497L;
	if (values.ContainsKey(key))
	 {
		   this.Timer.Endpoints.Handle = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableBinding(GlobalContext);
	 }
	 key = 2836870055L;
	if (values.ContainsKey(key))
	 {
		   this.Timer.Endpoints.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 914042016L;
	if (values.ContainsKey(key))
	 {
		   this.Timer.Endpoints.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 // ViewSet.First and ViewSet.Second each have one id, the same ids under which
	 // SetValuesGeneric unboxes a long into their Value.
	 key = 3174985530L;
	if (values.ContainsKey(key))
	 {
		   this.Timer.ViewSet.First = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariable(GlobalContext);
	 }
	 key = 385833877L;
	if (values.ContainsKey(key))
	 {
		   this.Timer.ViewSet.Second = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariable(GlobalContext);
	 }
	 key = 1046689941L;
	if (values.ContainsKey(key))
	 {
		   this.Timer.ViewSet.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	 key = 1466145814L;
	if (values.ContainsKey(key))
	 {
		   this.Timer.ViewSet.Reference = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue(GlobalContext);
	 }
	}catch(System.Exception ex)
	 {
	  // An exception here, such as values being null, stops the remaining ids. Only the stack
	  // trace is printed, and the bindings created so far stay.
	  System.Console.WriteLine(ex.StackTrace);
	 }
 }

 /// <summary>
 /// Any of the nine text style keys gives this element a new DefaultState. SetValuesGeneric writes
 /// its fields under the same keys, so this must run first.
 /// </summary>
 public virtual void CreateMultipleUsageInstances(System.Collections.Hashtable values, ConvertedIECCode.IGlobalContext GlobalContext)
 {
	// The catch below prints only the stack trace, so this key is never shown.
	object key = null;
	try
	 {
	 // The nine ids are tested one by one, so when several are present, DefaultState is replaced
	 // several times and the last new TextStyle stays. SetValuesGeneric then fills that object.
	 key = 2340015797L;
	if (values.ContainsKey(key))
	 {
		   this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
	 }
	 key = 2565699834L;
	if (values.ContainsKey(key))
	 {
		   this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
	 }
	 key = 4134387352L;
	if (values.ContainsKey(key))
	 {
		   this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
	 }
	 key = 1603690730L;
	if (values.ContainsKey(key))
	 {
		   this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
	 }
	 key = 4253639993L;
	if (values.ContainsKey(key))
	 {
		   this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
	 }
	 key = 2729990903L;
	if (values.ContainsKey(key))
	 {
		   this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
	 }
	 key = 1213979116L;
	if (values.ContainsKey(key))
	 {
		   this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
	 }
	 key = 3488306084L;
	if (values.ContainsKey(key))
	 {
		   this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
	 }
	 key = 663104332L;
	if (values.ContainsKey(key))
	 {
		   this.DefaultState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TextStyle(GlobalContext);
	 }
	}catch(System.Exception ex)
	 {
	  // A null values throws at the first ContainsKey and leaves DefaultState as it was.
	  System.Console.WriteLine(ex.StackTrace);
	 }
 }

/// <summary>
/// Overwrites ErrorCode with dwError as given; there is no range check.
/// </summary>
public void SetErrorState(long dwError)
{
	this.ErrorCode = dwError;
}
/// <summary>
/// Overwrites ErrorText; a null stError is stored as null.
/// </summary>
public void SetErrorText(string stError)
{
	this.ErrorText = stError;
}
		/// <summary>
		/// Ignores retain and init and always returns false.
		/// </summary>
		public override bool Activate(bool retain, bool init, ConvertedIECCode.IGlobalContext GlobalContext)
		{
	// Calling Activate on a live element resets every field through __init, which discards the
	// values SetValuesGeneric applied and the cached CheckAlarmState answer.
	__init(GlobalContext);
	bool result = false;
	return result;
		}
		
		/// <summary>
		/// Answers for the column at index through GetCellVisibility, not for a row.
		/// PaintAlarmRows, OnAfterUpdate and ComputeSeed use it to skip hidden columns, and
		/// SetRowActive calls SetCellVisibility on the same column.
		/// </summary>
		public override bool IsRowVisible(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		result = this.ItemCollection.Columns[(int) index].GetCellVisibility(GlobalContext);
		return result;
		}
		
		/// <summary>
		/// Always returns null; this element tracks no current item.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableModel GetCurrentItem(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableModel result = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableModel);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableModel value = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableModel);
		value = null;
		result = value;
		return result;
		}
		
		/// <summary>
		/// Returns AlarmTableState.IsFlashing, set by SetValuesGeneric, and reads nothing else.
		/// </summary>
		public override bool IsEditing(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.AlarmTableState.IsFlashing;
		result = value;
		return result;
		}
		
		/// <summary>
		/// Number of row bands minus one; callers loop from 0 through the result inclusive. The
		/// divisor is ConfigSettings.MinWidth through GetFirstVisibleRow, and it must be nonzero
		/// because short division by 0 throws DivideByZeroException.
		/// </summary>
		public virtual short GetScrollSteps(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException when GlobalContext is not a __GlobalContext;
			// the same cast opens most methods below.
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		short result = 0;
		short value = 0;
		short rowPartHeight = 0;
		// The height runs from the top-left to the bottom-left corner with no +1, unlike the
		// inclusive widths in HitTest. TopLeft.Y 10 and BottomLeft.Y 210 give 200.
		rowPartHeight = (short) (Bounds.Items[globals.Visuelembase.Constants2.CornerBottomLeft].Y - Bounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y);
		if ( IsFiltered(GlobalContext) ) { 
			// GetLastRow returns MinWidth, so the header takes exactly one row height off the
			// usable height.
			rowPartHeight = (short) (rowPartHeight - GetLastRow(GlobalContext));
		}
		
		// Example: height 200, a header of 20 when IsFiltered, and rows of 20 give 180 / 20 - 1 =
		// 8, so nine bands. Division truncates, so 190 gives 8 as well.
		value = (short) ( rowPartHeight / GetFirstVisibleRow(GlobalContext) - 1 );
		result = value;
		return result;
		}
		
		/// <summary>
		/// True when ClientLink's sixth edge fired; ResetScroll is the method that clears it.
		/// </summary>
		public override bool CanDragItem(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.ClientLink.PollSixthEdge(GlobalContext);
		result = value;
		return result;
		}
		
		/// <summary>
		/// Returns SelectedIndex. CountFittingRows and GetTotalSize walk columns from their start
		/// up to one below this value.
		/// </summary>
		public override short GetSelectedRow(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		short result = 0;
		short value = 0;
		value = this.ItemCollection.SelectedIndex;
		result = value;
		return result;
		}
		
		/// <summary>
		/// Always false.
		/// </summary>
		public virtual bool IsRefreshPending(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		return result;
		}
		
		/// <summary>
		/// Returns ColorOff as its low 32 bits; the second mask leaves the value as it already was.
		/// </summary>
		public override long GetFlags(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		long result = 0;
		long value = 0L;
		// Low 32 bits, so -1 becomes 4294967295.
		value = this.AlarmTableState.ColorOff & 4294967295L;
		result = value & 4294967295L;
		return result;
		}
		
		/// <summary>
		/// Fills the four frame slots in SelectionState.vfk.nma; slots whose condition is false
		/// keep their earlier values. RefreshItemBackground, ApplyBounds and RefreshAlarmRows pick
		/// slots by the same conditions, so they must change together.
		/// </summary>
		public virtual void ComputeItemFrames(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Works on a copy, so the caller's size point is never changed here.
			size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) size.__getDeepCopy(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint newClipFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint oldClipFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		short alarmCountX = 0;
		short alarmCountY = 0;
		short alarmViewX = 0;
		short alarmViewY = 0;
		short oldClipFrameRight = 0;
		short oldClipFrameBottom = 0;
		// Scaled margin and scaled alarm bounds, so oldClipFrameRight and oldClipFrameBottom below
		// are in scaled units.
		oldClipFrame = GetMargin( true, GlobalContext);
		newClipFrame = ComputeAlarmBounds( true, GlobalContext);
		// Offsets of BaseBounds from the scroll bar region, both scaled. They become the position
		// of slot 0 and one coordinate each of slots 1 and 2.
		alarmCountX = GetRowOffset(GlobalContext);
		
		alarmCountY = GetRowHeightDelta(GlobalContext);
		
		// ComputeAlarmBounds minus the margin, plus one. X 40 gives 40 with a margin of 1 and 41
		// with a margin of 0.
		oldClipFrameRight = (short) (newClipFrame.X - oldClipFrame.X + 1);
		
		oldClipFrameBottom = (short) (newClipFrame.Y - oldClipFrame.Y + 1);
		
		// size.Y goes through auu into the slots' size.Y, and size.X through auv into size.X; the
		// local names are crossed.
		alarmViewX = Data.GlobalData.ChartMath.ForwardCount( size.Y, GlobalContext);
		
		// Both sizes are converted to scaled units before they are stored in the slots.
		alarmViewY = Data.GlobalData.ChartMath.ForwardIndex( size.X, GlobalContext);
		
		// Slot 0 always gets the scaled frame size at the offsets from GetRowOffset and
		// GetRowHeightDelta, with both flags cleared.
		this.SelectionState.ListControl.Cells[0].size.X = alarmViewY;
		
		this.SelectionState.ListControl.Cells[0].size.Y = alarmViewX;
		
		this.SelectionState.ListControl.Cells[0].Position.X = alarmCountX;
		
		this.SelectionState.ListControl.Cells[0].Position.Y = alarmCountY;
		
		this.SelectionState.ListControl.Cells[0].FlagA = false;
		
		this.SelectionState.ListControl.Cells[0].FlagB = false;
		
		// Slot 1 keeps vertical offset 0 and has byn set.
		if ( IsFiltered(GlobalContext) ) {
			// Slot 1 takes slot 0's width and oldClipFrameBottom as its height, at slot 0's
			// horizontal offset.
			this.SelectionState.ListControl.Cells[1].size.X = alarmViewY;
			
			this.SelectionState.ListControl.Cells[1].size.Y = oldClipFrameBottom;
			
			this.SelectionState.ListControl.Cells[1].Position.X = alarmCountX;
			
			this.SelectionState.ListControl.Cells[1].Position.Y = 0;
			
			this.SelectionState.ListControl.Cells[1].FlagA = false;
			
			this.SelectionState.ListControl.Cells[1].FlagB = true;
		}
		
		// Slot 2 keeps horizontal offset 0 and has bym set.
		if ( IsSelectable(GlobalContext) ) {
			// Slot 2 is oldClipFrameRight wide and as tall as slot 0, at slot 0's vertical offset.
			this.SelectionState.ListControl.Cells[2].size.X = oldClipFrameRight;
			
			this.SelectionState.ListControl.Cells[2].size.Y = alarmViewX;
			
			this.SelectionState.ListControl.Cells[2].Position.X = 0;
			
			this.SelectionState.ListControl.Cells[2].Position.Y = alarmCountY;
			
			this.SelectionState.ListControl.Cells[2].FlagA = true;
			
			this.SelectionState.ListControl.Cells[2].FlagB = false;
		}
		
		// Slot 3 keeps both offsets at 0 and has both flags set.
		if ( IsFiltered(GlobalContext) & IsSelectable(GlobalContext) ) {
			// The non-short-circuit & evaluates both checks every time; if either is false, slot 3
			// keeps whatever an earlier call wrote.
			this.SelectionState.ListControl.Cells[3].size.X = oldClipFrameRight;
			
			this.SelectionState.ListControl.Cells[3].size.Y = oldClipFrameBottom;
			
			this.SelectionState.ListControl.Cells[3].Position.X = 0;
			
			this.SelectionState.ListControl.Cells[3].Position.Y = 0;
			
			this.SelectionState.ListControl.Cells[3].FlagA = true;
			
			this.SelectionState.ListControl.Cells[3].FlagB = true;
		}
		
		}
		
		/// <summary>
		/// Acts only when a scroll bar is visible and vfm is not set. The order matters: HitTest
		/// fills helpVec2, ComputeItemFrames sizes the slots from it, and RefreshItemBackground
		/// reads those sizes.
		/// </summary>
		public override bool TryCopyElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			// A copy of position, so HitTest cannot change the caller's point.
			position = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) position.__getDeepCopy(GlobalContext);
		bool result = false;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint helpVec1 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint helpVec2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		// The non-short-circuit | runs both scroll bar checks; when neither bar is visible, the
		// method returns false with no side effects.
		if ( this.Rows.IsColumnScrollBarVisible(GlobalContext) | this.Rows.IsRowScrollBarVisible(GlobalContext) ) { 
			
			// IsDragging must be false. HitTest sets it, so a second call during a drag returns
			// false until ResetSelection clears it.
			if ( this.SelectionState != globals.Visuelembase.Constants2.NullObject && ! this.SelectionState.ListControl.IsDragging ) {
				// helpVec1 receives the frame origin and helpVec2 the frame size, both written
				// through by HitTest.
				this.HitTest(position, helpVec1, helpVec2, GlobalContext);
				// The selection bounds are set from origin and size before the slots are built
				// from the size.
				this.SetSelectionBounds(helpVec1, helpVec2, GlobalContext);
				this.ComputeItemFrames(helpVec2, GlobalContext);
				this.RefreshItemBackground(GlobalContext);
				
				// True only when the whole drag setup ran.
				result = true;
			}
		}
		
		return result;
		}
		
		/// <summary>
		/// Runs once the element is loaded. It fills SortIndex from a style value when it is unset,
		/// then attaches the variables of columns 0 to RowCount - 1 to this element.
		/// </summary>
		public override void OnLoaded(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		short i = 0;
		long hexAlarmGroup = 0L;
		// -1 means not configured: the value comes from GetDINT and is narrowed by DINT_TO_INT.
		if ( this.ConfigSettings.SortIndex == -1 ) { 
			ConvertedIECCode.LongWrapper groupWrapper = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper();
			groupWrapper.value = hexAlarmGroup;
			// Passes the ScrollBarSize style key, 20 and a wrapper; the int result goes to
			// SortIndex, and the value read back from the wrapper is not used further.
			int groupValue = globals.Visuelembase.Commands.Style.GetDINT( globals.Visuelembase.StyleKeys.ScrollBarSize.GetString() , 20, (ConvertedIECCode.LongWrapper) groupWrapper, (ConvertedIECCode.IGlobalContext) GlobalContext );
			hexAlarmGroup = groupWrapper.value;
			
			// Example: a style value of 12 gives SortIndex 12, which GetAlarmCount then returns.
			this.ConfigSettings.SortIndex = __ConversionFunctions.DINT_TO_INT(groupValue);
		}
		
		i = 0;
		// Expects RowCount to be at most the length of Columns. xbo always takes this element as
		// owner; xbp and xbq only when uxl holds.
		for (; ! ( i > this.RowCount - 1 ); i ++ ) { 
			// Anchor is bound whenever it exists, while Left and Right below are attached only
			// when they also have a variable name.
			if ( this.ItemCollection.Columns[i].ColorSettings.Anchor != globals.Visuelembase.Constants2.NullObject ) { 
				this.ItemCollection.Columns[i].ColorSettings.Anchor.TryBindElement(this, GlobalContext);
			}
			
			// The && keeps HasVariableName from running on a missing Left.
			if ( this.ItemCollection.Columns[i].ColorSettings.Left != globals.Visuelembase.Constants2.NullObject && this.ItemCollection.Columns[i].ColorSettings.Left.HasVariableName(GlobalContext) ) { 
				this.ItemCollection.Columns[i].ColorSettings.Left.SetOwningElement(this, GlobalContext);
			}
			
			if ( this.ItemCollection.Columns[i].ColorSettings.Right != globals.Visuelembase.Constants2.NullObject && this.ItemCollection.Columns[i].ColorSettings.Right.HasVariableName(GlobalContext) ) { 
				this.ItemCollection.Columns[i].ColorSettings.Right.SetOwningElement(this, GlobalContext);
			}
		}
		
		}
		
		/// <summary>
		/// Returns ColorOn as its low 32 bits, the counterpart of GetFlags with ColorOff.
		/// </summary>
		public override long GetCursorFlags(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		long result = 0;
		long value = 0L;
		value = this.AlarmTableState.ColorOn & 4294967295L;
		result = value & 4294967295L;
		return result;
		}
		
		/// <summary>
		/// Counts rows from firstRow until the data ends or the summed height reaches maxHeight.
		/// The row that crosses maxHeight still counts: maxHeight 50 and rows of 20 sum to 20, 40
		/// and 60, giving 3. The sum is a short, so heights past 32767 wrap.
		/// </summary>
		public virtual short CountVisibleRows(int firstRow, short maxHeight, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		short result = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData alarmTable = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData);
		int maxAlarms = 0;
		int alarmCount = 0;
		short limitReached = 0;
		short heightOfRow = 0;
		short rowIndex = 0;
		short value = 0;
		// The table is read once. A null result throws NullReferenceException at GetDataCount.
		alarmTable = GetTableData(GlobalContext);
		maxAlarms = alarmTable.GetDataCount(GlobalContext);
		// alarmCount moves in absolute rows from firstRow, while rowIndex counts from 0 and goes
		// to GetRowRange as the relative index.
		alarmCount = firstRow;
		rowIndex = 0;
		
		while ( alarmCount < maxAlarms & limitReached < maxHeight ) { 
			heightOfRow = GetRowRange(rowIndex, firstRow, GlobalContext);
			limitReached = (short) (limitReached + heightOfRow);
			alarmCount++;
			rowIndex++;
		}
		
		// When firstRow is at or past the data count, the loop never runs and the result is 0.
		value = __ConversionFunctions.DINT_TO_INT(alarmCount - firstRow);
		result = value;
		return result;
		}
		
		/// <summary>
		/// Returns MessageBinding's text unchanged.
		/// </summary>
		public override __Predefined.__IecString GetEmptyText(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString value = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		value = this.MessageBinding.GetText(GlobalContext);
		result = value;
		return result;
		}
		
		/// <summary>
		/// Walks back from startRow while offset is still at or above minOffset. Each step
		/// subtracts that row's height from the offset and from vfs. Row and vfs are only touched
		/// when paging is on and the table has alarms. Example: offset 100, minOffset 30, startRow
		/// 5 and rows of 20 stop at row 1, and vfs drops by 80.
		/// </summary>
		public virtual void FitVisibleRows(int minOffset, int offset, int startRow, short startY, ConvertedIECCode.IntWrapper row, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		int alarmCount = 0;
		short heightOfRow = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData alarmTable = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData);
		if ( this.IsPagingEnabled(GlobalContext) ) {
			alarmTable = GetTableData(GlobalContext);
			// The cast to IAlarmDataBlockBase2 throws InvalidCastException for table data without
			// that interface; the && skips the cast for a missing table.
			if ( alarmTable != globals.Visuelembase.Constants2.NullObject && ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)alarmTable).HasAlarms((ConvertedIECCode.IGlobalContext) GlobalContext) ) {
				// HoverColumn starts at startY and falls by each row height the loop walks back
				// over.
				this.SelectionState.ListControl.HoverColumn = startY;
				alarmCount = offset;
				// row is set to startRow even when the loop does not run, so an offset already
				// below minOffset returns startRow unchanged.
				row.value = startRow;
				// Stops at row 0 even if the offset is still above minOffset.
				while ( row.value > 0 & minOffset <= alarmCount ) {
					row.value = row.value - 1;
					// The row itself is passed as firstRow with index 0, so this is that row's own
					// height.
					heightOfRow = GetRowRange(0, row.value, GlobalContext);
					alarmCount = alarmCount - heightOfRow;
					this.SelectionState.ListControl.HoverColumn = (short) (this.SelectionState.ListControl.HoverColumn - heightOfRow);
				}
			}
		}
		
		}
		
		/// <summary>
		/// True when IsVisible is set or vfm is set.
		/// </summary>
		public override bool IsSelectable(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.ConfigSettings.IsVisible;
		// Both sides are evaluated. IsDragging forces true only when IsVisible is false; otherwise
		// IsVisible decides alone.
		if ( this.SelectionState.ListControl.IsDragging & ! value ) {
			value = true;
		}
		
		result = value;
		return result;
		}
		
		/// <summary>
		/// Publishes the alarm at the absolute row to the bound variables. A negative row gives
		/// flag false, empty group and class, and id 0. All six values are written on every call,
		/// so earlier values are overwritten.
		/// </summary>
		public override void OnScrollChanged(int row, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString alarmGroup = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString alarmClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		int hexAlarmId = 0;
		bool flag = false;
		int alarmNumberVisible = 0;
		PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 metaObject = null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData alarmTable = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller alarmTable2 = null;
		alarmTable = GetTableData(GlobalContext);
		// The as cast gives null when the table does not implement IAlarmScroller.
		alarmTable2 = alarmTable as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller;
		// A negative row skips the lookup, so the six outputs below get false, two empty texts and
		// id 0, while the row itself goes out as passed.
		flag = 0 <= row;
		if ( flag ) {
			// Get alarm by index
			alarmNumberVisible = row - Rows.__getFirstVisibleRow2(GlobalContext);
			// Example: row 12 with first visible row 10 gives relative index 2. Row 8 gives -2,
			// which clears the flag only when IsEditable holds; otherwise -2 is passed to
			// GetAlarmAt.
			if ( IsEditable(GlobalContext) & alarmNumberVisible < 0 ) {
				flag = false;
			}
			else {
				// GetAlarmAt takes the index relative to the first visible row, together with that
				// first row.
				metaObject = alarmTable2.GetAlarmAt(alarmNumberVisible, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext);
				
				if ( metaObject == globals.Visuelembase.Constants2.NullObject ) {
					flag = false;
				}
				else {
					// Only an IAlarmInstance has a label; other alarms leave the class text empty.
					if ( metaObject as PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmInstance != null ) {
						alarmClass.__MOVE((metaObject as PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmInstance).GetLabel(GlobalContext));
					}
					
					// Only the low 16 bits of the ID are published.
					hexAlarmId = (int) (metaObject.GetID((ConvertedIECCode.IGlobalContext) GlobalContext) & 65535L);
					
					alarmGroup.__MOVE(metaObject.GetAlarmGroup((ConvertedIECCode.IGlobalContext) GlobalContext));
				}
				
			}
			
		}
		
		// Client data is set before the six setters below.
		this.AlarmTableState.SetClientData(this.Data, GlobalContext);
		
		this.AlarmTableState.SetTextValue(alarmGroup, GlobalContext);
		
		this.AlarmTableState.SetUintValue(hexAlarmId, GlobalContext);
		
		this.AlarmTableState.SetAltTextValue(alarmClass, GlobalContext);
		
		// The row goes out as passed, -1 included, not the relative index.
		this.AlarmTableState.SetAltNumericValue(row, GlobalContext);
		
		this.AlarmTableState.SetBoolValue(flag, GlobalContext);
		
		}
		
		/// <summary>
		/// Sets client data, then clears ClientLink's fourth edge, which IsAlarmActive polls.
		/// </summary>
		public override void OnBeforeUpdate(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		this.ClientLink.SetClientData(this.Data, GlobalContext);
		
		this.ClientLink.ClearFourth(GlobalContext);
		
		}
		
		/// <summary>
		/// Hands the one-element ElementTemplates array to sink with a count of 1.
		/// </summary>
		public virtual void ApplyTo(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsSink sink, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		sink.SetItems(ElementTemplates, 1, GlobalContext);
		}
		
		/// <summary>
		/// Passes slot index's buffer handle, both flags and its position to CheckDrawState.
		/// ApplyBounds calls it only for the slots that ComputeItemFrames filled.
		/// </summary>
		public virtual void DrawItemRow(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRenderHandler renderer, short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		renderer.CheckDrawState( index, this.SelectionState.ListControl.Cells[index].Index, this.SelectionState.ListControl.Cells[index].FlagA, this.SelectionState.ListControl.Cells[index].FlagB, this.SelectionState.ListControl.Cells[index].Position.X, this.SelectionState.ListControl.Cells[index].Position.Y, GlobalContext);
		}
		
		/// <summary>
		/// Computes the origin and size of the frame around point and moves the first visible row
		/// so the content lines up with it. It always returns false; callers read frameOrigin and
		/// frameSize, which are written through. vfn and vfm stay set afterwards, while vfq is true
		/// only around OnRowsChanged and FitVisibleRows.
		/// </summary>
		public override bool HitTest(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint point, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint frameOrigin, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint frameSize, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result = false;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots alarmBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint virtualFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint clippedFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint virtualBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle fixedCalcFrameAdd = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		int newFirstRow = 0;
		int firstVisibleRow = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots virtualTotalBounds = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots);
		int virtualX = 0;
		int newVirtualX = 0;
		int virtualY = 0;
		int newVirtualY = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint tableFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		short addX = 0;
		// Read before OnRowsChanged can move the first visible row. FitVisibleRows and
		// CountVisibleRows below need the row that was first when the hit arrived.
		firstVisibleRow = this.Rows.__getFirstVisibleRow2(GlobalContext);
		
		// CreateRowBounds below runs with CanApplyFilter false. GetTotalSize and the steps after
		// it run after the switch to true.
		this.CanApplyFilter( false, GlobalContext);
		
		// Part 0 of the column at Rows.GetSelectedRow; its top-left Y becomes FitVisibleRows'
		// startY.
		virtualTotalBounds = this.CreateRowBounds( 0, this.Rows.GetSelectedRow(GlobalContext), 0, GlobalContext);
		
		// IsResizing lets OnOwnerChanged call byi. IsDragging turns on the slot drawing in
		// ApplyBounds, the overlay in OnItemRendered and the release in ResetSelection.
		this.SelectionState.ListControl.IsResizing = true;
		
		this.SelectionState.ListControl.IsDragging = true;
		
		// The corners are inclusive, so size is the difference plus one. TopLeft.X 10 and
		// BottomRight.X 109 give a width of 100.
		tableFrame.X = (short) ((this.Data.PrimaryStore.BottomRight.X - this.Data.PrimaryStore.TopLeft.X) + 1);
		
		// Same inclusive rule for the height: TopLeft.Y 5 and BottomRight.Y 204 give 200.
		tableFrame.Y = (short) ((this.Data.PrimaryStore.BottomRight.Y - this.Data.PrimaryStore.TopLeft.Y) + 1);
		
		this.CanApplyFilter( true, GlobalContext);
		
		// The full content size: the summed widths of the first SelectedIndex columns and the
		// total height of all rows.
		virtualFrame = GetTotalSize(GlobalContext);
		
		alarmBounds = Data.GlobalData.ChartMath.GetRegionOffset( this.Bounds, GlobalContext);
		
		// Inclusive size of the scaled element bounds, used only to derive the margin below.
		virtualBounds.X = (short) ((alarmBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].X - alarmBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X) + 1);
		
		virtualBounds.Y = (short) ((alarmBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y - alarmBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y) + 1);
		
		// The scaled bounds times Ct.cho, rounded to INT, give an extra margin around the point.
		// In the branch without Ct.chq the vertical margin is doubled.
		clippedFrame.X = __ConversionFunctions.REAL_TO_INT((float) (globals.Visuelembase.Commands.Gain * virtualBounds.X));
		
		// Example: a gain of 0.1 with a scaled height of 200 gives a vertical margin of 20.
		clippedFrame.Y = __ConversionFunctions.REAL_TO_INT((float) (globals.Visuelembase.Commands.Gain * virtualBounds.Y));
		
		// When enabled, the frame is a rectangle whose bottom-right is the table size, while its
		// top-left stays as the new rectangle had it.
		if ( globals.Visuelembase.Commands.IsEnabled ) {
			fixedCalcFrameAdd.BottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) tableFrame.__getDeepCopy(GlobalContext);
		}
		else {
			fixedCalcFrameAdd = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) globals.Visuelembase.RegionToRect(alarmBounds, GlobalContext);
			
			clippedFrame.Y = (short) (clippedFrame.Y * 2);
		}
		
		// The horizontal window always starts at 0.
		virtualX = 0;
		
		// Start of the window: vertical offset, minus the distance from point to the bottom, minus
		// the margin, never below 0. Example: nlm 300, bottom 400, point.Y 350 and margin 20 give
		// 300 - 50 - 20 = 230.
		virtualY = System.Math.Max((short) 0, (short) (__ConversionFunctions.DINT_TO_INT(this.SelectionState.Layout.ScrollY) - (fixedCalcFrameAdd.BottomRight.Y - point.Y) - clippedFrame.Y));
		
		// End of the window, capped at nln horizontally and at vds vertically. Example: point.X
		// 150, left 100, margin 20, nll 0 and nln 500 give min(500, 70) = 70.
		newVirtualX = System.Math.Min(this.SelectionState.Layout.Offset, (point.X - fixedCalcFrameAdd.TopLeft.X + clippedFrame.X + __ConversionFunctions.DINT_TO_INT(this.SelectionState.Layout.ScrollX)));
		
		// Vertical end of the window. Example: point.Y 350, top 100, margin 20 and scroll 300 give
		// 570, which is then capped at Layout.Limit.
		newVirtualY = System.Math.Min(this.SelectionState.Layout.Limit, (point.Y - fixedCalcFrameAdd.TopLeft.Y + clippedFrame.Y + __ConversionFunctions.DINT_TO_INT(this.SelectionState.Layout.ScrollY)));
		
		// Full size minus what lies before the window and after its end. Example: total 600,
		// virtualX 0, nln 500 and newVirtualX 300 give 600 - 200 = 400.
		frameSize.X = (short) (virtualFrame.X - __ConversionFunctions.DINT_TO_INT(virtualX + (this.SelectionState.Layout.Offset - newVirtualX)));
		
		// Example: total height 900, virtualY 230, Limit 1000 and newVirtualY 570 give 900 - (230
		// + 430) = 240.
		frameSize.Y = (short) (virtualFrame.Y - __ConversionFunctions.DINT_TO_INT(virtualY + (this.SelectionState.Layout.Limit - newVirtualY)));
		
		// The side strip and the header are part of the frame, so their sizes are added on top.
		if ( this.IsSelectable(GlobalContext) ) {
			// Adds the strip width from GetSortOrder, which is 0 when the strip shows only because
			// IsDragging is set.
			frameSize.X = (short) (frameSize.X + this.GetSortOrder(GlobalContext));
		}
		
		// The header height added here is MinWidth, through GetFirstVisibleRow.
		if ( this.IsFiltered(GlobalContext) ) {
			frameSize.Y = (short) (frameSize.Y + this.GetFirstVisibleRow(GlobalContext));
		}
		
		if ( IsEditable(GlobalContext) ) { 
			addX = GetColumnCount(GlobalContext);
		}
		
		this.SelectionState.ListControl.HasTooltip = true;
		
		// Moves the first column and row to the window start before the row walk below.
		this.OnRowsChanged( virtualX, virtualY, GlobalContext);
		
		{
			ConvertedIECCode.IntWrapper rowWrapper = new ConvertedIECCode.IntWrapper(0);
			// The offset passed is the vertical scroll plus nlp.Y. The walk back starts from the
			// row that was first before this call.
			this.FitVisibleRows( virtualY, (int) (this.SelectionState.Layout.ScrollY + this.SelectionState.ListControl.Header.Y), firstVisibleRow, virtualTotalBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y, rowWrapper, GlobalContext);
			// When paging is off or the table has no alarms, FitVisibleRows leaves the wrapper at
			// 0, so the first visible row becomes 0.
			newFirstRow = rowWrapper.value;
			this.Rows.__setFirstVisibleRow2( newFirstRow, GlobalContext);
		}
		
		this.SelectionState.ListControl.HasTooltip = false;
		
		// Counts the rows that fit into the table height plus the newly uncovered height, starting
		// at the old first row.
		this.SetFirstRowOffset( this.CountVisibleRows( firstVisibleRow, (short) ((Bounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y - Bounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y) + __ConversionFunctions.DINT_TO_INT(newVirtualY - virtualY)), GlobalContext), GlobalContext);
		
		// Columns that fit into frameSize.X, counted from Rows.GetSelectedRow, minus one.
		this.SetRowValue( (short) (CountFittingRows(this.Rows.GetSelectedRow(GlobalContext), frameSize.X, GlobalContext) - 1), GlobalContext);
		
		// vdt keeps the horizontal gap between the scroll offset and the window start. frameOrigin
		// moves left by it just below.
		this.SelectionState.Layout.Mode = __ConversionFunctions.DINT_TO_INT(this.SelectionState.Layout.ScrollX - virtualX);
		
		// The origin starts at BaseBounds' first corner before both scroll gaps are taken off.
		frameOrigin.__MOVE(this.BaseBounds.Items[0], GlobalContext);
		
		frameOrigin.X = (short) (frameOrigin.X - this.SelectionState.Layout.Mode);
		
		// Example: scroll 300 and virtualY 230 move the origin up by 70.
		frameOrigin.Y = (short) (frameOrigin.Y - __ConversionFunctions.DINT_TO_INT(this.SelectionState.Layout.ScrollY - virtualY));
		
		return result;
		}
		
		/// <summary>
		/// Does nothing; x and y are ignored.
		/// </summary>
		public virtual void SetPosition(short x, short y, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// True when Columns is set; SetValuesGeneric assigns it under id 2702530833.
		/// </summary>
		public override bool IsScrolling(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result = false;
		bool value = false;
		value = ! ( this.ItemCollection.Columns == globals.Visuelembase.Constants2.NullObject );
		result = value;
		return result;
		}
		
		/// <summary>
		/// Sets client data, then clears ClientLink's first edge, which IsHeaderVisible polls.
		/// </summary>
		public override void OnRefresh2(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		this.ClientLink.SetClientData(this.Data, GlobalContext);
		
		this.ClientLink.ClearFirst(GlobalContext);
		
		}
		
		/// <summary>
		/// Finishes drawing into slot index during a drag. The condition groups as (target set
		/// &amp; SelectionState set) &amp;&amp; IsDragging, so IsDragging is read only when both
		/// objects exist.
		/// </summary>
		public override void OnOwnerChanged(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		if ( ! ( target == globals.Visuelembase.Constants2.NullObject ) & ! ( this.SelectionState == globals.Visuelembase.Constants2.NullObject ) && this.SelectionState.ListControl.IsDragging ) {
			// PrepareDraw restores the draw context that DrawItemOverlay saved in Tooltip.
			this.PrepareDraw( target, GlobalContext);
			
			// target.byh gets the slot's handle from RefreshItemBackground.
			target.byh(this.SelectionState.ListControl.Cells[index].Index, GlobalContext);
			
			Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
			
			// byi runs only while IsResizing holds, and it gets the draw result Handle from
			// ApplyBounds with the slot's handle, flags and position.
			if ( this.SelectionState.ListControl.IsResizing ) {
				target.byi(this.SelectionState.ListControl.Handle, index, this.SelectionState.ListControl.Cells[index].Index, this.SelectionState.ListControl.Cells[index].FlagA, this.SelectionState.ListControl.Cells[index].FlagB, this.SelectionState.ListControl.Cells[index].Position.X, this.SelectionState.ListControl.Cells[index].Position.Y, GlobalContext);
			}
		}
		
		}
		
		/// <summary>
		/// Writes IsSelected of column index, which CanSelectRow reads and CountFittingRows counts.
		/// It always returns false.
		/// </summary>
		public override bool IsRowSelected(short index, bool selected, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		this.ItemCollection.Columns[(int) index].IsSelected = selected;
		return result;
		}
		
		/// <summary>
		/// Returns VisualHandler, created in __init and deep-copied by __MOVE.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementView GetView(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementView result = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementView);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementView value = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementView);
		value = this.VisualHandler;
		result = value;
		return result;
		}
		
		/// <summary>
		/// Does nothing; index is ignored.
		/// </summary>
		public override void OnValueChanged(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// A missing source part writes empty text so the target keeps no stale text. A missing
		/// target part is skipped. Lengths are passed on as limits.
		/// </summary>
		public virtual void MergeText(PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmTextPair source, int titleLength, int descriptionLength, PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmTextPair target, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		// Works on a copy of source.
		source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinternalinterfaces.AlarmTextPair) source.__getDeepCopy(GlobalContext);
		// The empty text written when the source lacks a part.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString emptyText = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
		if ( ! ( target.Title == globals.Visuelembase.Constants2.NullObject ) ) {
			if ( ! ( source.Title == globals.Visuelembase.Constants2.NullObject ) ) {
				// Passes the target buffer, its length limit and the source text to
				// CopyStringChars.
				globals.Stringutils.CopyStringChars(target.Title.value, titleLength, source.Title.value, GlobalContext);
			}
			else {
				globals.Stringutils.CopyStringChars(target.Title.value, titleLength, emptyText.value, GlobalContext);
			}
		}
		
		if ( ! ( target.Description == globals.Visuelembase.Constants2.NullObject ) ) {
			if ( ! ( source.Description == globals.Visuelembase.Constants2.NullObject ) ) {
				globals.Stringutils.CopyStringChars(target.Description.value, descriptionLength, source.Description.value, GlobalContext);
			}
			else {
				globals.Stringutils.CopyStringChars(target.Description.value, descriptionLength, emptyText.value, GlobalContext);
			}
		}
		
		}
		
		/// <summary>
		/// Sets client data, then clears ClientLink's second edge, which HasDeferredScroll polls.
		/// </summary>
		public override void OnAfterScroll(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		this.ClientLink.SetClientData(this.Data, GlobalContext);
		
		this.ClientLink.ClearSecond(GlobalContext);
		
		}
		
		/// <summary>
		/// For every visible column, draws GetScrollSteps + 1 bands.
		/// </summary>
		public override void PaintAlarmRows(long drawFlags, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		short rows = 0;
		short cnt = 0;
		short st = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Bound = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		long colors = 0;
		short altCnt = 0;
		// The base rows are painted first, so the bands below are drawn over them.
		base.PaintAlarmRows( drawFlags, GlobalContext);
		
		// The bands are drawn only when Commands.IsRunning is false.
		if ( ! globals.Visuelembase.Commands.IsRunning ) {
			// altCnt is the number of bands minus one, so the inner loop runs altCnt + 1 times for
			// each visible column.
			altCnt = GetScrollSteps(GlobalContext);
			
			// All 32 bits set.
			colors = 4294967295L;
			
			rows = 0;
			for (; ! ( rows > this.RowCount - 1 ); rows ++ ) {
				if ( this.IsRowVisible(rows, GlobalContext) ) {
					cnt = 0;
					st = 0;
					// cnt and st rise together. cnt is the part index for CreateRowBounds, and st
					// is the blink index for MakeBlinkElement.
					for (; ! ( st > altCnt ); st ++ ) {
						Bound = this.CreateRowBounds( cnt, rows, 0, GlobalContext);
						// Clamps the band's bottom to amh's bottom, so the last band does not
						// reach past the table.
						if ( ! ( Bound.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y < this.Bounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y ) ) {
							// Both bottom corners move to the table bottom, so the clamped band
							// keeps a straight lower edge.
							Bound.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y = this.Bounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y;
							Bound.Items[globals.Visuelembase.Constants2.CornerBottomLeft].Y = this.Bounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y;
						}
						
						// The blink element gets the all-ones color value, the band number and
						// whether DisplayOptions exists; the frame is drawn into Data's paint
						// buffer.
						this.Data.GlobalData.ChartMath.DrawElementFrame( Bound, 0, this.BorderProvider.GetLimitElementCopy(GlobalContext), this.BorderProvider.MakeBlinkElement( colors, st, ! ( this.CallData.DisplayOptions == globals.Visuelembase.Constants2.NullObject ), GlobalContext), this.Data, this.Data.PaintBuffer, GlobalContext);
						cnt++;
					}
					
				}
				
			}
			
		}
		
		}
		
		/// <summary>
		/// Height of one row: its section count times the row height in MinWidth. A table without
		/// alarms counts each row as one section. Example: 3 sections at 20 give 60, truncated to
		/// short.
		/// </summary>
		public override short GetRowRange(int row, int firstRow, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		short result = 0;
		short rowCount = 0;
		short maximumAlarmSections = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData alarmTable = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData);
		// Defaults to one section, used when the table has no alarms.
		maximumAlarmSections = 1;
		
		alarmTable = GetTableData(GlobalContext);
		if ( ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)alarmTable).HasAlarms((ConvertedIECCode.IGlobalContext) GlobalContext) ) {
			// Section count of row relative to firstRow.
			maximumAlarmSections = __ConversionFunctions.USINT_TO_INT(globals.Visuelemsalarm.GetAlarmRowLineCount(alarmTable, row, firstRow, GlobalContext));
		}
		
		// Example: 2000 sections at 20 give 40000, which wraps to -25536 in the cast to short.
		rowCount = (short) (maximumAlarmSections * GetFirstVisibleRow(GlobalContext));
		result = rowCount;
		return result;
		}
		
		/// <summary>
		/// Writes MinWidth, so it changes the row height everywhere. Always returns false.
		/// </summary>
		public override bool TrySelectRow(short value, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		this.ConfigSettings.MinWidth = value;
		return result;
		}
		
		/// <summary>
		/// Pixel height of the rows from the first visible row up to row. For row at or above the
		/// first visible row, the vertical scroll offset vdp.nlm is returned instead.
		/// </summary>
		public virtual int GetOffsetBeforeRow(int row, short partialHeight, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		int result = 0;
		short addPixel = 0;
		short addAllRowsHeight = 0;
		short linesPerRow = 0;
		int lastRow = 0;
		int tt = 0;
		// Rows at or above the first visible row skip the loop and take the other branch.
		if ( row > Rows.__getFirstVisibleRow2(GlobalContext) ) {
			// A negative partialHeight includes row itself, contributing only -partialHeight
			// pixels. Otherwise the sum ends one row before it.
			if ( partialHeight < (short) (0) ) { 
				tt = row;
			}
			else { 
				tt = row - 1;
			}
			
			
			// addPixel is the relative index passed to GetRowRange; it is 0 for the first visible
			// row.
			addPixel = 0;
			
			addAllRowsHeight = (short) (0);
			
			lastRow = Rows.__getFirstVisibleRow2(GlobalContext);
			
			// Runs from the first visible row through tt inclusive, adding one height per row.
			while ( lastRow <= tt ) {
				if ( (partialHeight < (short) (0) & lastRow == tt) ) { 
					linesPerRow = (short) (-partialHeight);
				}
				else { 
					linesPerRow = GetRowRange(addPixel, Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext);
					// The first visible row also carries nlp.Y, which can be negative. Example:
					// first 10, row 13, partialHeight 0, rows of 20 and nlp.Y -5 give 15 + 20 + 20
					// = 55. With partialHeight -8 the result is 55 + 8 = 63.
					if ( lastRow == Rows.__getFirstVisibleRow2(GlobalContext) ) { 
						linesPerRow = (short) (linesPerRow + this.SelectionState.ListControl.Header.Y);
					}
					
				}
				
				addAllRowsHeight = (short) (addAllRowsHeight + linesPerRow);
				addPixel = (short) (addPixel + 1);
				lastRow = lastRow + 1;
			}
			
			result = addAllRowsHeight;
		}
		else {
			result = this.SelectionState.Layout.ScrollY;
		}
		
		return result;
		}
		
		/// <summary>
		/// A 1-by-1 point that GetDrawRect adds after the strip and after the header.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint CreateUnitSize(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		result.X = 1;
		result.Y = 1;
		return result;
		}
		
		/// <summary>
		/// Bounds of part of column index. The column's GetRowElement gets MinWidth as the row
		/// height, the table, the first visible row and BaseBounds' left X. PaintAlarmRows passes
		/// mode 0 and RefreshAlarmRows mode 2.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CreateRowBounds(short part, short index, short mode, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots result = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData alarmTable = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData);
		alarmTable = GetTableData(GlobalContext);
		result = ItemCollection.Columns[index].GetRowElement(part, ConfigSettings.MinWidth, true, alarmTable, Rows.__getFirstVisibleRow2(GlobalContext), BaseBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X, mode, GlobalContext);
		return result;
		}
		
		/// <summary>
		/// Polls ClientLink's fifth edge; OnRefresh clears it.
		/// </summary>
		public override bool CanEditAlarms(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.ClientLink.PollFifthEdge(GlobalContext);
		result = value;
		return result;
		}
		
		/// <summary>
		/// True when MessageBinding's fifth variable is true.
		/// </summary>
		public override bool IsAcknowledgeable(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.MessageBinding.IsVariable5True(GlobalContext);
		result = value;
		return result;
		}
		
		/// <summary>
		/// Counts selectable columns (opv set) from startColumn to SelectedIndex - 1, stopping
		/// after the one that crosses maxWidth, which still counts. Example: widths of 100 with
		/// maxWidth 150 give 2. HitTest subtracts one from the result.
		/// </summary>
		public virtual short CountFittingRows(short startColumn, short maxWidth, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		short result = 0;
		short index = 0;
		short lastalrm = 0;
		short height = 0;
		lastalrm = GetSelectedRow(GlobalContext);
		index = startColumn;
		for (; ! ( index > lastalrm - 1 ); index ++ ) {
			// Columns that fail CanSelectRow add no width and are not counted.
			if ( CanSelectRow(index, GlobalContext) ) {
				height = (short) (height + GetColumnWidth(index, GlobalContext));
				result++;
				// The comparison is strict, so widths 100 and 50 with maxWidth 150 sum to exactly
				// 150 and the loop goes on to the next column.
				if ( height > maxWidth ) { 
					break;
				}
				
			}
			
		}
		
		return result;
		}
		
		/// <summary>
		/// Offsets are clamped at 0 only at the low end: nll 10 with delta.X -25 gives 0.
		/// CanApplyFilter(true) brackets the row update and the scroll state update.
		/// </summary>
		public virtual void ScrollBy(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint delta, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
			delta = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) delta.__getDeepCopy(GlobalContext);
		// When SelectionState is missing, nothing happens, not even a scroll bar refresh.
		if ( ! ( this.SelectionState == globals.Visuelembase.Constants2.NullObject ) ) {
			this.SelectionState.Layout.ScrollX = System.Math.Max(0, this.SelectionState.Layout.ScrollX + delta.X);
			
			this.SelectionState.Layout.ScrollY = System.Math.Max(0, this.SelectionState.Layout.ScrollY + delta.Y);
			
			// The scroll bars are refreshed from the clamped offsets before the rows move.
			this.Rows.RefreshScrollBars(GlobalContext);
			
			this.CanApplyFilter( true, GlobalContext);
			
			// OnRowsChanged maps the new offsets to the first column and the first row.
			this.OnRowsChanged( SelectionState.Layout.ScrollX, this.SelectionState.Layout.ScrollY, GlobalContext);
			
			{
				ConvertedIECCode.BoolWrapper flagWrapper = new ConvertedIECCode.BoolWrapper(false);
				// The flag that ComputeVisibleRowCount fills is ignored; only the count is used.
				short visibleRowCount = this.ComputeVisibleRowCount( flagWrapper, GlobalContext);
				// The scroll state gets SelectionState.Threshold and the visible row count.
				this.Rows.UpdateScrollState( this.SelectionState.Threshold, visibleRowCount, GlobalContext);
			}
			
			this.CanApplyFilter( false, GlobalContext);
		}
		
		}
		
		/// <summary>
		/// Polls ClientLink's third edge; OnRowsUpdated clears it.
		/// </summary>
		public override bool IsEditable2(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.ClientLink.PollThirdEdge(GlobalContext);
		result = value;
		return result;
		}
		
		/// <summary>
		/// Returns ElementCaller, which is null until SetValuesGeneric sets it.
		/// </summary>
		public override VisuGenerated.IComplexElementCall GetComplexCall(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		VisuGenerated.IComplexElementCall result = null;
		VisuGenerated.IComplexElementCall value = null;
		value = this.ElementCaller;
		result = value;
		return result;
		}
		
		/// <summary>
		/// Hands clientData and SelectionState to column index.
		/// </summary>
		public override void OnStateChanged(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		this.ItemCollection.Columns[(int) index].SetClientData( clientData, this.SelectionState, GlobalContext);
		}
		
		/// <summary>
		/// Returns column index's TextAlignment2; this is a different method from the index-free
		/// GetFirstRow used by the selection code.
		/// </summary>
		public override short GetFirstRow(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		short result = 0;
		result = this.ItemCollection.Columns[(int) index].TextAlignment2;
		return result;
		}
		
		/// <summary>
		/// Returns insets, not a rectangle. TopLeft is content minus total at the top-left, and
		/// BottomRight is total minus content at the bottom-right. Total 0 to 199 with content 2 to
		/// 197 gives 2 on every side.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetItemBounds(bool scaled, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots totalBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots contentBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		// scaled takes region offsets from ChartMath; otherwise both bounds are copied unscaled.
		if ( scaled ) {
			totalBounds = Data.GlobalData.ChartMath.GetRegionOffset( this.Bounds, GlobalContext);
			contentBounds = Data.GlobalData.ChartMath.GetRegionOffset( this.BaseBounds, GlobalContext);
		}
		else {
			totalBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.Bounds.__getDeepCopy(GlobalContext);
			contentBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.BaseBounds.__getDeepCopy(GlobalContext);
		}
		
		result.TopLeft.X = (short) (contentBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X - totalBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X);
		
		result.TopLeft.Y = (short) (contentBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y - totalBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y);
		
		result.BottomRight.X = (short) (totalBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].X - contentBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].X);
		
		result.BottomRight.Y = (short) (totalBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y - contentBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y);
		
		return result;
		}
		
		/// <summary>
		/// True only while paging is off.
		/// </summary>
		public override bool IsSelectionEnabled(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = ! ( IsPagingEnabled(GlobalContext) );
		result = value;
		return result;
		}
		
		/// <summary>
		/// Releases the handles of all four slots, including ones RefreshItemBackground skipped.
		/// Returns true only when vfm was set and has now been cleared.
		/// </summary>
		public virtual bool ResetSelection(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result = false;
		int selected = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget paintBuffer = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle itemRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		// The && reads IsDragging only when SelectionState exists, so a missing state returns
		// false.
		if ( (this.SelectionState != globals.Visuelembase.Constants2.NullObject) && this.SelectionState.ListControl.IsDragging ) {
			paintBuffer = this.Data.PaintBuffer;
			selected = 0;
			for (; ! ( selected > 3 ); selected ++ ) {
				// Each slot's buffer is released before its handle, for all four slots.
				paintBuffer.ReleaseBuffer(this.SelectionState.ListControl.Cells[selected].Index, GlobalContext);
				this.Data.Timer.Release( this.SelectionState.ListControl.Cells[selected].Index, GlobalContext);
			}
			
			// The scaled item rectangle is invalidated, so the area is redrawn without the slots.
			itemRect = GetItemRectPair( true, GlobalContext);
			this.GetBaseElement(GlobalContext).Invalidate(itemRect, GlobalContext);
			this.SelectionState.ListControl.IsDragging = false;
			// Switches CanApplyFilter to false, as at the end of ScrollBy.
			this.CanApplyFilter( false, GlobalContext);
			result = true;
		}
		
		return result;
		}
		
		/// <summary>
		/// GetItemRectPair moved past the side strip and the header, plus one unit each. Example:
		/// TopLeft.X 3 with DefaultWidth 30 gives 34.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetDrawRect(bool scaled, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint unitSize = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		// Starts from the inset rectangle that GetItemRectPair returns.
		result = GetItemRectPair( scaled, GlobalContext);
		
		// The margin from GetMargin is added to the top-left on top of that result.
		result.TopLeft = globals.Visuelembase.AddPoints(result.TopLeft, this.GetMargin( scaled, GlobalContext), GlobalContext);
		
		unitSize = CreateUnitSize(GlobalContext);
		if ( this.IsSelectable(GlobalContext) ) { 
			if ( scaled ) {
				// In scaled mode, ForwardIndex converts the strip width before it is added.
				result.TopLeft.X = (short) (result.TopLeft.X + Data.GlobalData.ChartMath.ForwardIndex( GetSortOrder(GlobalContext), GlobalContext));
			}
			else {
				result.TopLeft.X = (short) (result.TopLeft.X + GetSortOrder(GlobalContext));
			}
			
			
			// One more unit after the strip.
			result.TopLeft.X = (short) (result.TopLeft.X + unitSize.X);
		}
		
		if ( this.IsFiltered(GlobalContext) ) { 
			if ( scaled ) {
				// The header height is GetLastRow, converted with ForwardCount in scaled mode.
				result.TopLeft.Y = (short) (result.TopLeft.Y + Data.GlobalData.ChartMath.ForwardCount( GetLastRow(GlobalContext), GlobalContext));
			}
			else { 
				result.TopLeft.Y = (short) (result.TopLeft.Y + GetLastRow(GlobalContext));
			}
			
			
			result.TopLeft.Y = (short) (result.TopLeft.Y + unitSize.Y);
		}
		
		return result;
		}
		
		/// <summary>
		/// Returns column index's UseTextAlignmentInTitle.
		/// </summary>
		public override bool HasRowSelection(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		result = this.ItemCollection.Columns[(int) index].UseTextAlignmentInTitle;
		return result;
		}
		
		/// <summary>
		/// Returns column index's header text, which OnAfterUpdate replaces with a translated
		/// caption.
		/// </summary>
		public override char[] GetEmptyText(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		char[] result = null;
		result = this.ItemCollection.Columns[(int) index].HeaderControl.TitleText;
		return result;
		}
		
		/// <summary>
		/// Margin is 0 for ActiveIndex 8, 9 and 10, and 1 otherwise.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint GetMargin(bool scaled, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		// The | evaluates all three comparisons. Every other ActiveIndex gets 1 on each axis,
		// while 8, 9 and 10 keep the zeros of the new point.
		if ( !(this.ActiveIndex == 8 | this.ActiveIndex == 9 | this.ActiveIndex == 10) ) {
			result.X = 1;
			
			result.Y = 1;
		}
		
		return result;
		}
		
		/// <summary>
		/// Polls ClientLink's second edge; OnAfterScroll clears it.
		/// </summary>
		public override bool HasDeferredScroll(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.ClientLink.PollSecondEdge(GlobalContext);
		result = value;
		return result;
		}
		
		/// <summary>
		/// Polls ClientLink's first edge; OnRefresh2 clears it.
		/// </summary>
		public override bool IsHeaderVisible(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.ClientLink.PollFirstEdge(GlobalContext);
		result = value;
		return result;
		}
		
		/// <summary>
		/// Always true.
		/// </summary>
		public override bool IsNavigationLocked(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = true;
		result = value;
		return result;
		}
		
		/// <summary>
		/// Returns column index's IsSelected, written by IsRowSelected.
		/// </summary>
		public override bool CanSelectRow(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		result = this.ItemCollection.Columns[(int) index].IsSelected;
		return result;
		}
		
		/// <summary>
		/// Base first, then the row goes to MessageBinding only when uwg holds.
		/// </summary>
		public override void SetFirstVisibleRow(int row, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		base.SetFirstVisibleRow( row, GlobalContext);
		
		if ( MessageBinding.HasIntValue(GlobalContext) ) { 
			MessageBinding.SetIntValue( row, GlobalContext);
		}
		
		}
		
		/// <summary>
		/// Runs each pass while Commands.IsRunning: it re-selects a captured alarm, clamps a
		/// requested row into the visible window, publishes the first row, item count and window
		/// size, and translates header texts. Afterwards IsLocked is recomputed from two
		/// ElementCall calls.
		/// </summary>
		public override void OnAfterUpdate(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		short ccl = 0;
		int maxRow = 0;
		int maximumVisibleRows = 0;
		int lastRow = 0;
		bool scrollingTriggered = false;
		PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator visuTextTranslator = default(PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator);
		short hashTableIndex = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString mltextIdDef = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts visuStructElementTexts = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementTexts(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData alarmTable = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller alarmTable2phData = null;
		alarmTable = GetTableData(GlobalContext);
		// The as cast gives null for table data without IAlarmScroller, which turns off the scroll
		// request below.
		alarmTable2phData = alarmTable as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller;
		// Row tracking and header translation run only with Ct.zl.
		if ( globals.Visuelembase.Commands.IsRunning ) {
			// ccl is the window size in rows, used for clamping and published through
			// SetShortOutput.
			ccl = GetVisibleOffset(GlobalContext);
			// IsEnabled3 is set by UpdateAlarmSelection when it captured an alarm key.
			if ( this.IsEnabled3 ) {
				this.SelectAlarmRow(GlobalContext);
			}
			
			// Only when a row is selected (GetFirstRow of at least 0), the row offset index
			// differs from the first visible row, and vfm is not set.
			if ( 0 <= this.GetFirstRow(GlobalContext) & ! ( this.Rows.GetRowOffsetIndex(GlobalContext) == this.Rows.__getFirstVisibleRow2(GlobalContext) ) & ! this.SelectionState.ListControl.IsDragging ) {
				// A bound alternate numeric value overrides the position taken from the row offset
				// index plus GetFirstRow.
				if ( this.AlarmTableState.HasAltNumericValue(GlobalContext) ) {
					maxRow = this.AlarmTableState.GetDintValue(GlobalContext);
				}
				else {
					maxRow = this.Rows.GetRowOffsetIndex(GlobalContext) + this.GetFirstRow(GlobalContext);
				}
				
				// Last visible row. Example: first 10 and ccl 5 give a window of 10 to 14. A
				// target of 17 becomes 14 and a target of 7 becomes 10, and only such a clamp asks
				// for scrolling.
				maximumVisibleRows = this.Rows.__getFirstVisibleRow2(GlobalContext) + ccl - 1;
				if ( maxRow < this.Rows.__getFirstVisibleRow2(GlobalContext) ) {
					maxRow = this.Rows.__getFirstVisibleRow2(GlobalContext);
					
					scrollingTriggered = true;
				}
				else { 
					if ( maximumVisibleRows < maxRow ) {
						maxRow = maximumVisibleRows;
						scrollingTriggered = true;
					}
					
				}
				
				if ( ! ( alarmTable2phData == globals.Visuelembase.Constants2.NullObject ) ) {
					// OnScrollChanged runs only when the scroller accepted the move. The arguments
					// are relative to the first visible row.
					if ( scrollingTriggered & alarmTable2phData.TryScrollTo(maxRow - this.Rows.__getFirstVisibleRow2(GlobalContext), this.Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext) ) {
						// Publishes the clamped absolute row, which writes the alarm found there
						// to AlarmTableState.
						this.OnScrollChanged(maxRow, GlobalContext);
					}
					
				}
				
			}
			
			// Publishes the first visible row whenever it differs from the row offset index,
			// whatever the branch above did.
			if ( ! ( this.Rows.GetRowOffsetIndex(GlobalContext) == this.Rows.__getFirstVisibleRow2(GlobalContext) ) ) {
				this.MessageBinding.SetIntValue(this.Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext);
			}
			
			// GetItemCount gives 0 when there is no table data.
			lastRow = this.GetItemCount(GlobalContext);
			
			this.MessageBinding.SetIntOutput( lastRow, GlobalContext);
			
			this.MessageBinding.SetShortOutput( ccl, GlobalContext);
			
			visuTextTranslator = this.Visualisation.GetTranslator((ConvertedIECCode.IGlobalContext) GlobalContext);
			
			// Header texts cover columns from Rows.GetSelectedRow to RowCount - 1 that are visible
			// and have a text id in lml. osx changes only when the translator returns a caption;
			// otherwise the old text stays.
			hashTableIndex = this.Rows.GetSelectedRow(GlobalContext);
			for (; ! ( hashTableIndex > RowCount - 1 ); hashTableIndex ++ ) {
				if ( this.IsRowVisible(hashTableIndex, GlobalContext) ) {
					mltextIdDef.__MOVE(this.ItemCollection.Columns[(int) hashTableIndex].HeaderControl.TitleTextId);
					
					// Columns with an empty text id keep their current header text.
					if ( 0 < PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString.__LEN(mltextIdDef) ) {
						visuTextTranslator.GetLanguageText((PELTELOR.ElreVia.VisuGenerated.IVisuStructElementTexts) visuStructElementTexts, (PELTELOR.ElreVia.VisuGenerated.IVisuStructDynamicTexts) null, this.Visualisation.GetNamespace((ConvertedIECCode.IGlobalContext) GlobalContext), mltextIdDef.value, (char[]) null, (ConvertedIECCode.IGlobalContext) GlobalContext);
						
						if ( ! ( visuStructElementTexts.Caption == globals.Visuelembase.Constants2.NullObject ) ) {
							this.ItemCollection.Columns[(int) hashTableIndex].HeaderControl.TitleText = visuStructElementTexts.Caption;
						}
						
					}
					
				}
				
			}
			
		}
		
		// Cleared on every pass and set again only when the timestamp changed below.
		IsLocked = false;
		if ( globals.Visuelembase.Commands.IsRunning ) {
			// Two calls of the same type, with FlagShortA 1 and then 2. GetComplexCall returns
			// ElementCaller, which must be assigned by then.
			if ( IsEditable(GlobalContext) | IsActive2 ) {
				// CallData is the same object CheckAlarmState fills, so its CallType is set again
				// before each call.
				CallData.FlagShortA = 1;
				CallData.CallType = globals.Visuelemsalarm.AlarmTableCallCodes.uzx;
				this.GetComplexCall(GlobalContext).ElementCall(this, Visualisation, (object) (CallData), (ConvertedIECCode.IGlobalContext) GlobalContext);
				CallData.FlagShortA = 2;
				CallData.CallType = globals.Visuelemsalarm.AlarmTableCallCodes.uzx;
				this.GetComplexCall(GlobalContext).ElementCall(this, Visualisation, (object) (CallData), (ConvertedIECCode.IGlobalContext) GlobalContext);
				// A new timestamp is stored as its low 32 bits, and it sets InputPhase to -1 and
				// IsLocked to true.
				if ( this.Offset != CallData.Timestamp ) {
					this.Offset = CallData.Timestamp & 4294967295L;
					this.InputPhase = -1;
					this.IsLocked = true;
				}
				
			}
			
		}
		
		}
		
		/// <summary>
		/// Draws the element into batch when batch is an IRenderHandler. It always returns false.
		/// </summary>
		public virtual bool ApplyBounds(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementBatch batch, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result = false;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle itemRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState valueState = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ValueState(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRenderHandler renderer = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRenderHandler);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint oldVirtualFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle contentRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle itemBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint margin = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		bool oldVirtualLoop = false;
		// twf -1 means no draw result; TryHandleEvent later passes twf to hpz.
		if ( (globals.Visuelembase.IsTouchHandlingDisabled(this, GlobalContext) || ! this.CanHandleInput(GlobalContext)) ) {
			if ( this.SelectionState != globals.Visuelembase.Constants2.NullObject ) {
				this.SelectionState.ListControl.Handle = -1;
			}
			
			return result;
		}
		
		if ( this.SelectionState != globals.Visuelembase.Constants2.NullObject ) {
			// Scaled rectangle of the content area.
			itemRect = GetItemRectPair( true, GlobalContext);
			
			if (batch is PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRenderHandler)  { 
				renderer = batch as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRenderHandler;
				if (renderer != null) { 
					// The rectangle grows one pixel right and down before ComputeDrawResult. A
					// result of -1 ends drawing.
					itemRect.BottomRight.Y = (short) (itemRect.BottomRight.Y + 1);
					
					// Example: a bottom-right of (199, 99) becomes (200, 100).
					itemRect.BottomRight.X = (short) (itemRect.BottomRight.X + 1);
					
					// Handle keeps the draw result for TryHandleEvent's hpz check and
					// OnOwnerChanged's byi call.
					this.SelectionState.ListControl.Handle = renderer.ComputeDrawResult( 1L, itemRect, false, GlobalContext);
					if ( this.SelectionState.ListControl.Handle == -1 ) {
						return result;
					}
					
					valueState.Point = this.Rows.GetScrollExtent(GlobalContext);
					
					// The scroll extent is negated, so (30, 40) draws at (-30, -40), at scale 1.
					valueState.Point.X = (short) (valueState.Point.X * -1);
					
					// Both axes are negated, so the content is drawn shifted back by the scroll
					// extent.
					valueState.Point.Y = (short) (valueState.Point.Y * -1);
					
					valueState.Scale = 1f;
					
					// Content rectangle in unscaled units, handed to DrawZoomed.
					contentRect = this.GetDrawRect( false, GlobalContext);
					
					itemBounds = this.GetItemBounds( false, GlobalContext);
					
					margin = this.GetMargin( false, GlobalContext);
					
					// With vdr, vfm is forced true only while GetTotalSize measures, and restored
					// afterwards.
					if ( this.SelectionState.Layout.IsEnabled ) { 
						oldVirtualLoop = this.SelectionState.ListControl.IsDragging;
						this.SelectionState.ListControl.IsDragging = true;
					}
					
					// GetTotalSize is measured with CanApplyFilter true, then switched back to
					// false.
					this.CanApplyFilter( true, GlobalContext);
					
					oldVirtualFrame = this.GetTotalSize(GlobalContext);
					
					this.CanApplyFilter( false, GlobalContext);
					
					if ( this.SelectionState.Layout.IsEnabled ) { 
						this.SelectionState.ListControl.IsDragging = oldVirtualLoop;
					}
					
					// Content size is the total minus both insets and the margin: 600 - 2 - 2 - 1
					// = 595.
					oldVirtualFrame.X = (short) (oldVirtualFrame.X - itemBounds.TopLeft.X - itemBounds.BottomRight.X - margin.X);
					
					// Same reduction for the height, with the top and bottom insets and the
					// vertical margin.
					oldVirtualFrame.Y = (short) (oldVirtualFrame.Y - itemBounds.TopLeft.Y - itemBounds.BottomRight.Y - margin.Y);
					
					// Draws the content into contentRect with the reduced size and the negated
					// offset.
					batch.DrawZoomed( contentRect, oldVirtualFrame, valueState, GlobalContext);
					
					// Draws the scaled draw rectangle through HandleRender.
					this.DrawAlarmSubject( renderer, GlobalContext);
					
					// Slots are drawn under the same conditions ComputeItemFrames used to fill
					// them.
					if ( this.SelectionState.ListControl.IsDragging ) {
						// Slot 0 is drawn whenever IsDragging holds.
						this.DrawItemRow( renderer, 0, GlobalContext);
						
						if ( this.IsFiltered(GlobalContext) ) {
							this.DrawItemRow( renderer, 1, GlobalContext);
						}
						
						if ( this.IsSelectable(GlobalContext) ) {
							this.DrawItemRow( renderer, 2, GlobalContext);
						}
						
						if ( this.IsFiltered(GlobalContext) & this.IsSelectable(GlobalContext) ) {
							this.DrawItemRow( renderer, 3, GlobalContext);
						}
						
					}
					
				}
				
			}
			
		}
		
		return result;
		}
		
		/// <summary>
		/// Asks column index whether x lies within it.
		/// </summary>
		public override bool IsRowVisible(short index, short x, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		result = this.ItemCollection.Columns[(int) index].IsWithinBounds(x, GlobalContext);
		return result;
		}
		
		/// <summary>
		/// Must run after ComputeItemFrames, which sets the sizes read here. Each active slot gets
		/// a new handle from ami.Timer.eve and a buffer of that size.
		/// </summary>
		public virtual void RefreshItemBackground(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		// A new handle replaces the slot's old one; ResetSelection releases both the buffer and
		// the handle.
		this.SelectionState.ListControl.Cells[0].Index = Data.Timer.Allocate( GlobalContext);
		
		// The buffer takes the slot size that ComputeItemFrames stored.
		Data.PaintBuffer.CreateBuffer( this.SelectionState.ListControl.Cells[0].Index, this.SelectionState.ListControl.Cells[0].size.X, this.SelectionState.ListControl.Cells[0].size.Y, 1L, GlobalContext);
		
		if ( this.IsFiltered(GlobalContext) ) {
			this.SelectionState.ListControl.Cells[1].Index = Data.Timer.Allocate( GlobalContext);
			
			Data.PaintBuffer.CreateBuffer( this.SelectionState.ListControl.Cells[1].Index, this.SelectionState.ListControl.Cells[1].size.X, this.SelectionState.ListControl.Cells[1].size.Y, 1L, GlobalContext);
		}
		
		if ( this.IsSelectable(GlobalContext) ) {
			this.SelectionState.ListControl.Cells[2].Index = Data.Timer.Allocate( GlobalContext);
			
			Data.PaintBuffer.CreateBuffer( this.SelectionState.ListControl.Cells[2].Index, this.SelectionState.ListControl.Cells[2].size.X, this.SelectionState.ListControl.Cells[2].size.Y, 1L, GlobalContext);
		}
		
		if ( this.IsFiltered(GlobalContext) & this.IsSelectable(GlobalContext) ) {
			this.SelectionState.ListControl.Cells[3].Index = Data.Timer.Allocate( GlobalContext);
			
			Data.PaintBuffer.CreateBuffer( this.SelectionState.ListControl.Cells[3].Index, this.SelectionState.ListControl.Cells[3].size.X, this.SelectionState.ListControl.Cells[3].size.Y, 1L, GlobalContext);
		}
		
		}
		
		/// <summary>
		/// Row layout is delegated to column index, with IsFiltered as the header flag.
		/// </summary>
		public override short GetRowHeight(short index, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds, short width, short height, short offset, ConvertedIECCode.BoolWrapper handled, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		short result = 0;
		result = this.ItemCollection.Columns[(int) index].LayoutRows( this.IsFiltered(GlobalContext), bounds, width, height, offset, handled, GlobalContext);
		return result;
		}
		
		/// <summary>
		/// Always true.
		/// </summary>
		public override bool CanScrollUp(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = true;
		result = value;
		return result;
		}
		
		/// <summary>
		/// 0 when there is no table data.
		/// </summary>
		public override int GetItemCount(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		int result = 0;
		result = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData alarmTable = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData);
		alarmTable = GetTableData(GlobalContext);
		if ( ! ( alarmTable == globals.Visuelembase.Constants2.NullObject ) ) {
			result = alarmTable.GetDataCount(GlobalContext);
		}
		
		return result;
		}
		
		/// <summary>
		/// Folds the column checksums, masking to 32 bits after every step. xbo always counts, xbp
		/// and xbq only when uxl holds, and columns before Rows.GetSelectedRow are left out.
		/// </summary>
		public override long ComputeSeed(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		long result = 0;
		short hashTableIndex = 0;
		result = 0;
		// Starts at Rows.GetSelectedRow and runs to RowCount - 1, skipping hidden columns.
		hashTableIndex = this.Rows.GetSelectedRow(GlobalContext);
		for (; ! ( hashTableIndex > RowCount - 1 ); hashTableIndex ++ ) {
			if ( this.IsRowVisible(hashTableIndex, GlobalContext) ) {
				if ( ! ( this.ItemCollection.Columns[(int) hashTableIndex].ColorSettings.Anchor == globals.Visuelembase.Constants2.NullObject ) ) {
					// The value is masked to 32 bits after each fold.
					result = globals.Visuelembase.VisuFctAddChecksum(result, this.ItemCollection.Columns[(int) hashTableIndex].ColorSettings.Anchor.ReadValue(GlobalContext), GlobalContext) & 4294967295L;
				}
				
				if ( this.ItemCollection.Columns[(int) hashTableIndex].ColorSettings.Left != globals.Visuelembase.Constants2.NullObject && this.ItemCollection.Columns[(int) hashTableIndex].ColorSettings.Left.HasVariableName(GlobalContext) ) {
					result = globals.Visuelembase.VisuFctAddChecksum(result, this.ItemCollection.Columns[(int) hashTableIndex].ColorSettings.Left.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
				}
				
				if ( this.ItemCollection.Columns[(int) hashTableIndex].ColorSettings.Right != globals.Visuelembase.Constants2.NullObject && this.ItemCollection.Columns[(int) hashTableIndex].ColorSettings.Right.HasVariableName(GlobalContext) ) {
					result = globals.Visuelembase.VisuFctAddChecksum(result, this.ItemCollection.Columns[(int) hashTableIndex].ColorSettings.Right.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
				}
				
			}
			
		}
		
		return result;
		}
		
		/// <summary>
		/// The header height is the same MinWidth as the row height.
		/// </summary>
		public override short GetLastRow(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		short result = 0;
		short rowHeight = 0;
		rowHeight = GetFirstVisibleRow(GlobalContext);
		result = rowHeight;
		return result;
		}
		
		/// <summary>
		/// Does nothing.
		/// </summary>
		public override void OnRefresh3(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// True when MessageBinding's first variable is true; OnDispose clears it.
		/// </summary>
		public override bool NeedsRedraw(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.MessageBinding.IsVariable1True(GlobalContext);
		result = value;
		return result;
		}
		
		/// <summary>
		/// Width is 0 when the side strip shows only because vfm is set.
		/// </summary>
		public override short GetSortOrder(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		short result = 0;
		short value = 0;
		value = this.ConfigSettings.DefaultWidth;
		if ( this.SelectionState.ListControl.IsDragging & ! this.ConfigSettings.IsVisible ) {
			value = 0;
		}
		
		result = value;
		return result;
		}
		
		/// <summary>
		/// Writes the row and the selection state; OnLayoutChanged reads both back when
		/// SelectionState.IsFiltered is not set.
		/// </summary>
		public override void OnSelectionChanged(short row, bool selected, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		this.MessageBinding.SetShortValue( row, GlobalContext);
		
		this.MessageBinding.SetBoolValue( selected, GlobalContext);
		
		}
		
		/// <summary>
		/// Restores chart state before drawing into a slot. The saved draw context is used only
		/// while dragging, and cgb(false) only while paging.
		/// </summary>
		public virtual void PrepareDraw(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		// The && reads IsDragging only when SelectionState exists.
		if ( this.SelectionState != globals.Visuelembase.Constants2.NullObject && this.SelectionState.ListControl.IsDragging ) {
			Data.GlobalData.ChartMath.CloneSummary( this.SelectionState.ListControl.Tooltip, GlobalContext);
		}
		
		if ( IsPagingEnabled(GlobalContext) ) {
			Data.GlobalData.ChartMath.cgb( false, GlobalContext);
		}
		
		}
		
		/// <summary>
		/// Sets client data, then clears ClientLink's sixth edge, which CanDragItem polls.
		/// </summary>
		public override void ResetScroll(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		this.ClientLink.SetClientData(this.Data, GlobalContext);
		
		this.ClientLink.ClearSixth(GlobalContext);
		
		}
		
		/// <summary>
		/// True when xbo is missing or not good; only a good xbo reading false hides the column.
		/// </summary>
		public virtual bool IsItemVisible(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result = false;
		result = false;
		// The && skips IsAttached and GetValue when Anchor is missing.
		if ( this.ItemCollection.Columns[(int) index].ColorSettings.Anchor != globals.Visuelembase.Constants2.NullObject && this.ItemCollection.Columns[(int) index].ColorSettings.Anchor.IsAttached(GlobalContext) ) {
			if ( this.ItemCollection.Columns[(int) index].ColorSettings.Anchor.GetValue(GlobalContext) ) {
				result = true;
			}
			
		}
		else {
			result = true;
		}
		
		return result;
		}
		
		/// <summary>
		/// Captures the key of the selected alarm in RetryCount, TitleText and MessageText. Always
		/// returns false.
		/// </summary>
		public virtual bool UpdateAlarmSelection(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result = false;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData alarmTable = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData);
		PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarmMeta = null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmInstance locAlarmMeta = null;
		// Cleared first, so OnAfterUpdate sees IsEnabled3 only when a key was captured in this
		// pass.
		this.IsEnabled3 = false;
		
		// With IsEditable no key is captured, and IsEnabled3 stays false.
		if ( this.IsEditable(GlobalContext) ) {
			return result;
		}
		
		// A GetFirstRow of -1 means no row is selected.
		if ( this.GetFirstRow(GlobalContext) == -1 ) {
			return result;
		}
		
		// Bound variables take precedence over the table row. RetryCount keeps the low 16 bits, so
		// 74565 becomes 9029.
		if ( AlarmTableState.HasNumericValue(GlobalContext) ) {
			this.RetryCount = AlarmTableState.GetUintValue(GlobalContext) & 65535; 
			if ( AlarmTableState.HasTextValue(GlobalContext) ) {
				TitleText.__MOVE(AlarmTableState.GetTextValue(GlobalContext));
			}
			
			if ( this.AlarmTableState.HasAltText(GlobalContext) ) {
				this.MessageText.__MOVE(AlarmTableState.GetAltTextValue(GlobalContext));
			}
			
			this.IsEnabled3 = true;
			
			return result;
		}
		
		alarmTable = GetTableData(GlobalContext);
		if ( ! ( alarmTable == globals.Visuelembase.Constants2.NullObject ) ) { 
			// Asks the table for the selected row's meta object, part 0.
			alarmMeta = ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)alarmTable).GetAlarmMetaObjectStub( GetFirstRow(GlobalContext), (short)(0), (ConvertedIECCode.IGlobalContext) GlobalContext);
			
			// Keeps only the low 16 bits, as OnScrollChanged does for the id it publishes.
			this.RetryCount = (int) (alarmMeta.GetID((ConvertedIECCode.IGlobalContext) GlobalContext) & 65535L);
			
			TitleText.__MOVE(alarmMeta.GetAlarmGroup((ConvertedIECCode.IGlobalContext) GlobalContext));
			
			if (alarmMeta is PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmInstance) { 
				locAlarmMeta = alarmMeta as PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmInstance;
				MessageText.__MOVE(locAlarmMeta.GetLabel(GlobalContext));
			}
			else { 
				// Without an alarm instance the label becomes empty text, so a stale label cannot
				// match later.
				MessageText.__MOVE(__GlobalContext.EmptyText);
			}
			
			this.IsEnabled3 = true;
		}
		
		return result;
		}
		
		/// <summary>
		/// True only while Commands.IsRunning, MessageBinding's fourth variable is true and
		/// CheckAlarmState reports alarm storage.
		/// </summary>
		public override bool IsEditable(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result = false;
		bool value = false;
		if ( globals.Visuelembase.Commands.IsRunning ) {
			// With &&, CheckAlarmState and its calls run only when uvw is true.
			value = MessageBinding.IsVariable4True(GlobalContext) && CheckAlarmState(GlobalContext);
		}
		
		result = value;
		return result;
		}
		
		/// <summary>
		/// Always false.
		/// </summary>
		public override bool HasPendingUpdate3(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		return result;
		}
		
		/// <summary>
		/// Clears MessageBinding's first variable, which NeedsRedraw polls.
		/// </summary>
		public override void OnDispose(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		this.MessageBinding.SetClientData(this.Data, GlobalContext);
		
		this.MessageBinding.ClearVariable1(GlobalContext);
		
		}
		
		/// <summary>
		/// Returns the translated secondary title text.
		/// </summary>
		public override __Predefined.__IecString GetDisplayText(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString stTmpString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		stTmpString.__MOVE(globals.Visuelembase.Translate(this.ConfigSettings.TitleTexts.SecondaryText, GlobalContext));
		result.__MOVE(stTmpString);
		return result;
		}
		
		/// <summary>
		/// Renders the scaled draw rectangle, with false as the flag.
		/// </summary>
		public virtual void DrawAlarmSubject(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IRenderHandler renderer, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		renderer.HandleRender( GetDrawRect( true, GlobalContext), false, GlobalContext);
		}
		
		/// <summary>
		/// False unless the column is visible and xbp exists and passes uxl.
		/// </summary>
		public override bool IsColumnEnabled(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result = false;
		result = false;
		// Hidden columns return false without reading Left.
		if ( this.IsItemVisible(index, GlobalContext) ) {
			if ( this.ItemCollection.Columns[(int) index].ColorSettings.Left != globals.Visuelembase.Constants2.NullObject && this.ItemCollection.Columns[(int) index].ColorSettings.Left.HasVariableName(GlobalContext) ) {
				result = this.ItemCollection.Columns[(int) index].ColorSettings.Left.GetUseColorForHeader(GlobalContext);
			}
			
		}
		
		return result;
		}
		
		/// <summary>
		/// Returns the __getDeepCopy of column index's scrolled element.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots CreateRowElement(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.ItemCollection.Columns[(int) index].CreateScrolledElement(GlobalContext).__getDeepCopy(GlobalContext);
		return result;
		}
		
		/// <summary>
		/// Moves the first column and the first row to the given offsets. FindRowAtOffset turns
		/// offsetX into an index and a remainder for Rows.SetFirstRowSelection and TryShowRow.
		/// MapRowColumn does the same with offsetY for __setFirstVisibleRow2 and TryAcknowledge.
		/// </summary>
		public override void OnRowsChanged(int offsetX, int offsetY, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		int relInd = 0;
		int relDev = 0;
		ConvertedIECCode.ShortWrapper rowWrapper = new ConvertedIECCode.ShortWrapper((short)0);
		ConvertedIECCode.ShortWrapper deviationWrapper = new ConvertedIECCode.ShortWrapper((short)0);
		
		this.FindRowAtOffset( offsetX, rowWrapper, deviationWrapper, GlobalContext);
		relInd = rowWrapper.value;
		relDev = deviationWrapper.value;
		// The index from offsetX goes to Rows.SetFirstRowSelection.
		this.Rows.SetFirstRowSelection(__ConversionFunctions.DINT_TO_INT(relInd), GlobalContext);
		this.TryShowRow(__ConversionFunctions.DINT_TO_INT(relDev), GlobalContext);
		
		{
			ConvertedIECCode.IntWrapper rowResult = new ConvertedIECCode.IntWrapper(0);
			ConvertedIECCode.IntWrapper deviationResult = new ConvertedIECCode.IntWrapper(0);
			this.MapRowColumn( offsetY, rowResult, deviationResult, GlobalContext);
			relInd = rowResult.value;
			relDev = deviationResult.value;
		}
		
		// The index from offsetY becomes the first visible row.
		this.Rows.__setFirstVisibleRow2( relInd, GlobalContext);
		this.TryAcknowledge(__ConversionFunctions.DINT_TO_INT(relDev), GlobalContext);
		}
		
		/// <summary>
		/// Clears MessageBinding's second variable, which NeedsLayout polls.
		/// </summary>
		public override void OnDetached(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		this.MessageBinding.SetClientData(this.Data, GlobalContext);
		
		this.MessageBinding.ClearVariable2(GlobalContext);
		
		}
		
		/// <summary>
		/// Uses the same rule as IsColumnEnabled, reading Right instead of Left.
		/// </summary>
		public override bool IsRowVisible3(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result = false;
		result = false;
		if ( this.IsItemVisible(index, GlobalContext) ) {
			if ( this.ItemCollection.Columns[(int) index].ColorSettings.Right != globals.Visuelembase.Constants2.NullObject && this.ItemCollection.Columns[(int) index].ColorSettings.Right.HasVariableName(GlobalContext) ) {
				result = this.ItemCollection.Columns[(int) index].ColorSettings.Right.GetUseColorForHeader(GlobalContext);
			}
			
		}
		
		return result;
		}
		
		/// <summary>
		/// Total height of all rows, 0 when there is no scroller or no alarm. Row indexes are
		/// passed with firstRow 0.
		/// </summary>
		public override int GetVisibleRows(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		int result = 0;
		int localAlarms = 0;
		int localIndex = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData alarmTable = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmTableData);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller alarmTable2 = null;
		alarmTable = GetTableData(GlobalContext);
		alarmTable2 = alarmTable as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller;
		// The & evaluates both null checks; if either object is missing, the result is 0.
		if ( ! ( alarmTable == globals.Visuelembase.Constants2.NullObject ) & ! ( alarmTable2 == globals.Visuelembase.Constants2.NullObject ) ) {
			if ( ((PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmDataBlockBase2)alarmTable).HasAlarms((ConvertedIECCode.IGlobalContext) GlobalContext) ) {
				// Row count minus one; heights are summed from 0 up to that index.
				localAlarms = alarmTable2.GetRowCount(GlobalContext) - 1;
				localIndex = 0;
				for (; ! ( localIndex > localAlarms ); localIndex ++ ) {
					// With firstRow 0, localIndex acts as an absolute row.
					result = result + this.GetRowRange( localIndex, 0, GlobalContext);
				}
				
			}
			
		}
		
		return result;
		}
		
		/// <summary>
		/// Same result as CreateRowElement for the same index.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots GetItemRectCopy(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.ItemCollection.Columns[(int) index].CreateScrolledElement(GlobalContext).__getDeepCopy(GlobalContext);
		return result;
		}
		
		/// <summary>
		/// Returns the translated primary title text.
		/// </summary>
		public override PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString GetCaption3(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString stTmpString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		stTmpString.__MOVE(globals.Visuelembase.Translate(this.ConfigSettings.TitleTexts.PrimaryText, GlobalContext));
		result.__MOVE(stTmpString);
		return result;
		}
		
		/// <summary>
		/// Always true.
		/// </summary>
		public override bool HasPendingAck(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = true;
		result = value;
		return result;
		}
		
		/// <summary>
		/// Asks ElementCaller once whether alarm storage exists and caches the answer in
		/// AlarmActive. StorageOnPlcDetermination 0 means active without a second call, and 1 lets
		/// a second call decide through ExistsAlarmStorageOnPlc. Any other value leaves
		/// AlarmQueried false, so the query repeats and the previous AlarmActive is returned, false
		/// after __init.
		/// </summary>
		public virtual bool CheckAlarmState(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result = false;
		if ( ! this.AlarmQueried ) {
			// The first call asks with code uzp.
			CallData.CallType = globals.Visuelemsalarm.AlarmTableCallCodes.uzp;
			this.ElementCaller.ElementCall(this, Visualisation, (object) (CallData), (ConvertedIECCode.IGlobalContext) GlobalContext);
			if ( this.CallData.StorageOnPlcDetermination == 0 ) { 
				this.AlarmActive = true;
				this.AlarmQueried = true;
			}
			else if ( this.CallData.StorageOnPlcDetermination == 1 ) {
				// The second call, with code uzq, fills ExistsAlarmStorageOnPlc.
				CallData.CallType = globals.Visuelemsalarm.AlarmTableCallCodes.uzq;
				this.ElementCaller.ElementCall(this, Visualisation, (object) (CallData), (ConvertedIECCode.IGlobalContext) GlobalContext);
				this.AlarmActive = this.CallData.ExistsAlarmStorageOnPlc;
				this.AlarmQueried = true;
			}
			
		}
		
		result = this.AlarmActive;
		return result;
		}
		
		/// <summary>
		/// X distance from the scroll bar region's top-left to BaseBounds' top-left, both scaled.
		/// ComputeItemFrames uses it as slot 0's X.
		/// </summary>
		public virtual short GetRowOffset(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		short result = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots alarmBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots totalBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		alarmBounds = Data.GlobalData.ChartMath.GetRegionOffset( this.SelectionState.ListControl.Scrollbar, GlobalContext);
		
		totalBounds = Data.GlobalData.ChartMath.GetRegionOffset( this.BaseBounds, GlobalContext);
		
		result = (short) (totalBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X - alarmBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X);
		return result;
		}
		
		/// <summary>
		/// Polls ClientLink's fourth edge; OnBeforeUpdate clears it.
		/// </summary>
		public override bool IsAlarmActive(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.ClientLink.PollFourthEdge(GlobalContext);
		result = value;
		return result;
		}
		
		/// <summary>
		/// Sets client data, then clears ClientLink's third edge, which IsEditable2 polls.
		/// </summary>
		public override void OnRowsUpdated(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		this.ClientLink.SetClientData(this.Data, GlobalContext);
		
		this.ClientLink.ClearThird(GlobalContext);
		
		}
		
		/// <summary>
		/// True when MessageBinding's third variable is true; CanDrag clears it.
		/// </summary>
		public override bool HasPendingRedraw(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.MessageBinding.IsVariable3True(GlobalContext);
		result = value;
		return result;
		}
		
		/// <summary>
		/// Reinitializes column index.
		/// </summary>
		public override void OnDataChanged(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		this.ItemCollection.Columns[(int) index].Initialize(GlobalContext);
		}
		
		/// <summary>
		/// Clears MessageBinding's third variable, which HasPendingRedraw polls, and always returns
		/// false.
		/// </summary>
		public override bool CanDrag(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		this.MessageBinding.SetClientData(this.Data, GlobalContext);
		
		this.MessageBinding.ClearVariable3(GlobalContext);
		
		return result;
		}
		
		/// <summary>
		/// Negates the movement, so a step of +15 scrolls by -15. ResetSelection runs before
		/// ScrollBy, so scrolling starts with vfm cleared, and the chart is marked dirty
		/// afterwards.
		/// </summary>
		public virtual bool TryHandleClick(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result = false;
		
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand stepCommand = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint movement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		// The step command gets GlobalData.ahn as its index and the event as its info.
		stepCommand.Index = this.Data.GlobalData.ahn;
		
		stepCommand.Info = visuEvent;
		
		stepCommand.Execute(GlobalContext);
		
		// The event is read back from the step command; only the local variable changes.
		visuEvent = stepCommand.Info;
		
		// Without a move, the method returns false and nothing scrolls.
		if ( stepCommand.HasMove ) {
			// Converts the move to element units with the chart's draw context.
			movement = globals.Visuelembase.TouchMoveToElementUnits( stepCommand, this.Data.GlobalData.ChartMath.GetDrawContext(GlobalContext), GlobalContext);
			
			movement.X = (short) (0 - movement.X);
			
			movement.Y = (short) (0 - movement.Y);
			
			this.ResetSelection(GlobalContext);
			
			this.ScrollBy( movement, GlobalContext);
			
			this.Data.GlobalData.DrawBatch.MarkDirty( GlobalContext);
			result = true;
		}
		
		return result;
		}
		
		/// <summary>
		/// Passes value through xbq's eh and alb and returns eh afterwards, as its low 32 bits.
		/// Without a usable xbq the value comes back unchanged.
		/// </summary>
		public override long ComputeOffset(short index, long value, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		long result = 0;
		long h2 = 0L;
		// The default result is value masked to 32 bits.
		result = value & 4294967295L;
		if ( this.IsItemVisible(index, GlobalContext) ) {
			if ( this.ItemCollection.Columns[(int) index].ColorSettings.Right != globals.Visuelembase.Constants2.NullObject && this.ItemCollection.Columns[(int) index].ColorSettings.Right.HasVariableName(GlobalContext) ) {
				h2 = value & 4294967295L;
				// Commit runs on the masked value, and EffectiveColor is read back afterwards.
				this.ItemCollection.Columns[(int) index].ColorSettings.Right.EffectiveColor = h2;
				
				this.ItemCollection.Columns[(int) index].ColorSettings.Right.Commit(GlobalContext);
				
				h2 = this.ItemCollection.Columns[(int) index].ColorSettings.Right.EffectiveColor;
				
				h2 = this.ItemCollection.Columns[(int) index].ColorSettings.Right.EffectiveColor;
				
				result = h2 & 4294967295L;
			}
			
		}
		
		return result;
		}
		
		/// <summary>
		/// Both indexes must lie inside Columns. Equal indexes replace a column with its own copy.
		/// </summary>
		public override void OnFocusChanged(short targetIndex, short sourceIndex, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		// The target slot gets the __getDeepCopy result and its old object is dropped.
		this.ItemCollection.Columns[(int) targetIndex] = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.AlarmTableHeaderColumn) this.ItemCollection.Columns[(int) sourceIndex].__getDeepCopy(GlobalContext);
		}
		
		/// <summary>
		/// Returns IsSortable; when true, a header of MinWidth height sits above the rows.
		/// </summary>
		public override bool IsFiltered(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.ConfigSettings.IsSortable;
		result = value;
		return result;
		}
		
		/// <summary>
		/// Ignores value and always returns false.
		/// </summary>
		public override bool SetRowsVisible(bool value, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		return result;
		}
		
		/// <summary>
		/// Sets client data, then clears ClientLink's fifth edge, which CanEditAlarms polls.
		/// </summary>
		public override void OnRefresh(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		this.ClientLink.SetClientData(this.Data, GlobalContext);
		
		this.ClientLink.ClearFifth(GlobalContext);
		
		}
		
		/// <summary>
		/// Picks the reference corner per slot. Part 0 uses the cloned state on both axes, and part
		/// 1 uses its X with BaseBounds Y. Part 2 uses BaseBounds X with the cloned Y, and part 3
		/// uses BaseBounds on both. Any other part leaves both at 0.
		/// </summary>
		public virtual void DrawItemOverlay(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, short x, short y, short part, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots newInvalidBound = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement newInvalidateBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
		short boundRight = 0;
		short boundBottom = 0;
		// The && reads IsDragging only when SelectionState exists.
		if ( ! ( this.SelectionState == globals.Visuelembase.Constants2.NullObject ) && this.SelectionState.ListControl.IsDragging ) {
			// The current draw context is stored in Tooltip, for PrepareDraw to restore.
			this.SelectionState.ListControl.Tooltip = Data.GlobalData.ChartMath.GetDrawContext(GlobalContext);
			
			newInvalidBound = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) this.CloneCurrentState(GlobalContext).__getDeepCopy(GlobalContext);
			
			if ( part == 0 ) {
				boundRight = newInvalidBound.Items[globals.Visuelembase.Constants2.CornerTopLeft].X;
				
				boundBottom = newInvalidBound.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y;
			}
			else if ( part == 1 ) {
				boundRight = newInvalidBound.Items[globals.Visuelembase.Constants2.CornerTopLeft].X;
				
				boundBottom = this.BaseBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y;
			}
			else if ( part == 2 ) {
				boundRight = this.BaseBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X;
				
				boundBottom = newInvalidBound.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y;
			}
			else if ( part == 3 ) {
				boundRight = this.BaseBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X;
				
				boundBottom = this.BaseBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y;
			}
			
			// The corner converted by nly is subtracted, then x and y are added. OnItemRendered
			// passes the negated margin for x and y.
			newInvalidateBounds.SetWithDivisors( -SelectionState.ListControl.Tooltip.ForwardIndex(boundRight, GlobalContext) + x, -SelectionState.ListControl.Tooltip.ForwardCount(boundBottom, GlobalContext) + y, (float) ( SelectionState.ListControl.Tooltip.ScaleX ), (float) ( SelectionState.ListControl.Tooltip.ScaleY ), (float) ( SelectionState.ListControl.Tooltip.GainX ), (float) ( SelectionState.ListControl.Tooltip.GainY ), GlobalContext);
			
			// The offset context replaces the chart summary.
			Data.GlobalData.ChartMath.CloneSummary( newInvalidateBounds, GlobalContext);
		}
		
		// PrepareDraw passes false here and this method passes true.
		if ( IsPagingEnabled(GlobalContext) ) {
			Data.GlobalData.ChartMath.cgb( true, GlobalContext);
		}
		
		}
		
		/// <summary>
		/// Handles events only when paging is on. An event matching twf through hpz returns true
		/// even when no move followed.
		/// </summary>
		public override bool TryHandleEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		bool result = false;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle oldVirtualFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint movement = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		if ( this.IsPagingEnabled(GlobalContext) ) {
			// hpz matches the event against Handle from ApplyBounds.
			if ( globals.Visuelembase.hpz(this.SelectionState.ListControl.Handle, visuEvent, GlobalContext) ) {
				// A click that scrolled also clears IsHovered.
				if ( this.TryHandleClick(visuEvent, GlobalContext) ) {
					this.SelectionState.ListControl.IsHovered = false;
				}
				
				result = true;
				return result;
			}
			else if ( ! result & (visuEvent.Source == globals.Cmpvisuhandler.EventKind.bvf | visuEvent.Source == globals.Cmpvisuhandler.EventKind.bvg) ) {
				// The unscaled bounds as a rectangle for the hit test.
				oldVirtualFrame = globals.Visuelembase.RegionToRect( this.Bounds, GlobalContext);
				
				movement = globals.Visuelembase.ext( visuEvent.Flags, GlobalContext);
				
				movement = Data.GlobalData.ChartMath.ResolveVisuHandle(movement, GlobalContext);
				
				// bvf inside the frame starts a copy, and bvg while vfm is set ends it through
				// ResetSelection.
				if ( globals.Visuelembase.IsPointInRect(movement, oldVirtualFrame, GlobalContext) & visuEvent.Source == globals.Cmpvisuhandler.EventKind.bvf ) {
					this.SelectionState.ListControl.IsHovered = true;
					
					result = this.TryCopyElement(movement, GlobalContext);
				}
				else if ( this.SelectionState.ListControl.IsDragging & visuEvent.Source == globals.Cmpvisuhandler.EventKind.bvg ) {
					this.SelectionState.ListControl.IsHovered = false;
					
					this.ResetSelection(GlobalContext);
				}
				
			}
			
		}
		
		return result;
		}
		
		/// <summary>
		/// Same as ComputeOffset, using xbp.
		/// </summary>
		public override long GetPlaceholderValue(short index, long value, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		long result = 0;
		long h2 = 0L;
		result = value & 4294967295L;
		if ( this.IsItemVisible(index, GlobalContext) ) {
			if ( this.ItemCollection.Columns[(int) index].ColorSettings.Left != globals.Visuelembase.Constants2.NullObject && this.ItemCollection.Columns[(int) index].ColorSettings.Left.HasVariableName(GlobalContext) ) {
				h2 = value & 4294967295L;
				this.ItemCollection.Columns[(int) index].ColorSettings.Left.EffectiveColor = h2;
				
				this.ItemCollection.Columns[(int) index].ColorSettings.Left.Commit(GlobalContext);
				
				h2 = this.ItemCollection.Columns[(int) index].ColorSettings.Left.EffectiveColor;
				
				h2 = this.ItemCollection.Columns[(int) index].ColorSettings.Left.EffectiveColor;
				
				result = h2 & 4294967295L;
			}
			
		}
		
		return result;
		}
		
		/// <summary>
		/// Y counterpart of GetRowOffset; ComputeItemFrames uses it as slot 0's Y.
		/// </summary>
		public virtual short GetRowHeightDelta(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		short result = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots alarmBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots totalBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		alarmBounds = Data.GlobalData.ChartMath.GetRegionOffset( this.SelectionState.ListControl.Scrollbar, GlobalContext);
		
		totalBounds = Data.GlobalData.ChartMath.GetRegionOffset( this.BaseBounds, GlobalContext);
		
		result = (short) (totalBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y - alarmBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y);
		return result;
		}
		
		/// <summary>
		/// Returns the corners of the scaled current state as a rectangle.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetItemBoundsPair(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots help = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		help = Data.GlobalData.ChartMath.GetRegionOffset( this.CloneCurrentState(GlobalContext), GlobalContext);
		
		result.BottomRight = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) help.Items[globals.Visuelembase.Constants2.CornerBottomRight].__getDeepCopy(GlobalContext);
		result.TopLeft = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) help.Items[globals.Visuelembase.Constants2.CornerTopLeft].__getDeepCopy(GlobalContext);
		return result;
		}
		
		/// <summary>
		/// Starts drawing slot index during a drag: it clears the buffers, selects the slot's
		/// buffer through byg and offsets the overlay by minus the margin.
		/// </summary>
		public override void OnItemRendered(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget target, short index, long drawFlags, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint virtualFrame = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		if ( ! ( target == globals.Visuelembase.Constants2.NullObject ) & ! ( this.SelectionState == globals.Visuelembase.Constants2.NullObject ) && this.SelectionState.ListControl.IsDragging ) {
			this.Data.GlobalData.ChartMath.ClearBuffers(GlobalContext);
			
			target.byg(this.SelectionState.ListControl.Cells[index].Index, GlobalContext);
			
			virtualFrame = this.GetMargin( true, GlobalContext);
			
			DrawItemOverlay( target, (short) (0 - virtualFrame.X), (short) (0 - virtualFrame.Y), index, GlobalContext);
		}
		
		}
		
		/// <summary>
		/// Width is the sum of columns 0 to SelectedIndex - 1: widths 80, 120 and 60 with
		/// SelectedIndex 3 give 260. Height comes from GetVisibleRows, narrowed to INT.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint GetTotalSize(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		short addX = 0;
		short allColumns = 0;
		// SelectedIndex 0 makes allColumns -1, so the loop never runs and the width stays 0.
		allColumns = (short) (this.GetSelectedRow(GlobalContext) - 1);
		
		addX = 0;
		for (; ! ( addX > allColumns ); addX ++ ) {
			result.X = (short) (result.X + this.GetColumnWidth(addX, GlobalContext));
		}
		
		result.Y = __ConversionFunctions.DINT_TO_INT(this.GetVisibleRows(GlobalContext));
		
		return result;
		}
		
		/// <summary>
		/// Always true.
		/// </summary>
		public override bool IsDirty(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = true;
		result = value;
		return result;
		}
		
		/// <summary>
		/// Does nothing.
		/// </summary>
		public override void Deactivate(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Returns column index's DataType2.
		/// </summary>
		public override short GetRowState(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		short result = 0;
		result = this.ItemCollection.Columns[(int) index].DataType2;
		return result;
		}
		
		/// <summary>
		/// MinWidth acts as the row height for GetRowRange, GetScrollSteps and CreateRowBounds.
		/// </summary>
		public override short GetFirstVisibleRow(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		short result = 0;
		short value = 0;
		value = this.ConfigSettings.MinWidth;
		result = value;
		return result;
		}
		
		/// <summary>
		/// Returns SortIndex, set by SetValuesGeneric or by OnLoaded when it was -1.
		/// </summary>
		public override short GetAlarmCount(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		short result = 0;
		short value = 0;
		value = this.ConfigSettings.SortIndex;
		result = value;
		return result;
		}
		
		/// <summary>
		/// The total bounds shrunk by the insets, with the margin added only at the top-left. Total
		/// 0 to 199, insets of 2 and margin 1 give 3 to 197.
		/// </summary>
		public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle GetItemRectPair(bool scaled, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle totalBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle virtualLayer = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint margins = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		totalBounds = globals.Visuelembase.RegionToRect( this.Bounds, GlobalContext);
		
		if ( scaled ) {
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds = totalBounds;
			// The result is read back from bounds after TransformRect.
			Data.GlobalData.ChartMath.TransformRect(bounds, GlobalContext);
			totalBounds = bounds;
		}
		
		virtualLayer = GetItemBounds( scaled, GlobalContext);
		
		margins = GetMargin( scaled, GlobalContext);
		
		totalBounds.TopLeft.X = (short) (totalBounds.TopLeft.X + virtualLayer.TopLeft.X + margins.X);
		
		totalBounds.TopLeft.Y = (short) (totalBounds.TopLeft.Y + virtualLayer.TopLeft.Y + margins.Y);
		
		totalBounds.BottomRight.X = (short) (totalBounds.BottomRight.X - virtualLayer.BottomRight.X);
		
		totalBounds.BottomRight.Y = (short) (totalBounds.BottomRight.Y - virtualLayer.BottomRight.Y);
		
		// A copy is returned.
		result = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle) totalBounds.__getDeepCopy(GlobalContext);
		return result;
		}
		
		/// <summary>
		/// Always false.
		/// </summary>
		public virtual bool IsEmpty(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		return result;
		}
		
		/// <summary>
		/// Selects the first row whose ID, group and label all equal the key from
		/// UpdateAlarmSelection, searching every row in order. If none matches and a numeric
		/// binding exists, it falls back to GetFirstRow when that is below the row count, and to
		/// the row count otherwise.
		/// </summary>
		public virtual void SelectAlarmRow(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		int row = 0;
		int count = 0;
		PELTELOR.ElreVia.VisuInterfaceExtensions.AlarmTable.IAlarmMetaObjectStub3 alarmMeta = null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller alarmTable2 = null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmInstance locAlarmMeta = null;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString locAlarmClass = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString();
		// The && skips the table lookup when IsEditable holds.
		if ( ! this.IsEditable(GlobalContext) && (alarmTable2 = this.GetTableData(GlobalContext) as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm.IAlarmScroller) != null ) {
			count = alarmTable2.GetRowCount(GlobalContext);
			row = 0;
			for (; ! ( row > count - 1 ); row ++ ) {
				// The row index is absolute, with firstRow 0.
				alarmMeta = alarmTable2.GetAlarmAt(row, 0, GlobalContext);
				
				if (alarmMeta is PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmInstance) { 
					locAlarmMeta = alarmMeta as PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanagerinterfaces.IAlarmInstance;
					locAlarmClass.__MOVE(locAlarmMeta.GetLabel(GlobalContext));
				}
				else { 
					locAlarmClass.__MOVE(__GlobalContext.EmptyText);
				}
				
				
				// The & evaluates all three comparisons. RetryCount holds only the low 16 bits of
				// the captured id.
				if ( ( RetryCount == alarmMeta.GetID( (ConvertedIECCode.IGlobalContext) GlobalContext) ) & ( this.TitleText.Equals(alarmMeta.GetAlarmGroup( (ConvertedIECCode.IGlobalContext) GlobalContext) ) ) & ( this.MessageText.Equals(locAlarmClass) ) ) {
					this.OnScrollChanged( row, GlobalContext);
					
					this.SetSelectionMode( __ConversionFunctions.DINT_TO_INT(row), GlobalContext);
					
					// Stops at the first match.
					return ;
				}
				
			}
			
			if ( this.AlarmTableState.HasNumericValue(GlobalContext) ) {
				if ( count > __ConversionFunctions.INT_TO_DINT(this.GetFirstRow(GlobalContext)) ) {
					this.OnScrollChanged( this.GetFirstRow(GlobalContext), GlobalContext);
				}
				else {
					// count is one past the last row.
					this.OnScrollChanged( count, GlobalContext);
				}
				
			}
			
		}
		
		}
		
		/// <summary>
		/// Sets column index's cell visibility, which IsRowVisible reads through GetCellVisibility.
		/// </summary>
		public override void SetRowActive(short index, bool active, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		this.ItemCollection.Columns[(int) index].SetCellVisibility( active, GlobalContext);
		}
		
		/// <summary>
		/// Returns column index's Width2, which GetTotalSize sums and CountFittingRows accumulates.
		/// </summary>
		public override short GetColumnWidth(short index, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		short result = 0;
		result = this.ItemCollection.Columns[(int) index].Width2;
		return result;
		}
		
		/// <summary>
		/// Runs each pass while Commands.IsRunning. It clamps a stale selection, picks a target
		/// row, scrolls the window to it unless editing blocks it, and syncs the vertical offset
		/// and the sort state with MessageBinding. An empty table clears the selection and returns
		/// early.
		/// </summary>
		public override void OnLayoutChanged(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		short lastColumn = 0;
		int maxRow = 0;
		int maximumVisibleRows = 0;
		int lastRowOffset = 0;
		bool scrollToTable = false;
		bool scrolledToTableAlready = false;
		short columnWidth = 0;
		int messageRelId = 0;
		short nDeviation = 0;
		// Cleared each pass. It is set below only for an editable table whose target row lies
		// outside the window, and then selection and bound values are left as they are.
		this.SelectionState.IsEditing = false;
		// Nothing below runs unless Commands.IsRunning; IsEditing stays cleared.
		if ( globals.Visuelembase.Commands.IsRunning ) {
			maxRow = this.GetItemCount(GlobalContext);
			// lastColumn holds GetVisibleOffset and serves as the window size in rows below.
			lastColumn = this.GetVisibleOffset(GlobalContext);
			// Empty table: the selection becomes -1 and the bound values are cleared through
			// OnScrollChanged(-1).
			if ( maxRow == 0 ) { 
				/* No Rows to scroll to */
				this.SetSelectionMode(-1, GlobalContext);
				
				this.OnScrollChanged(-1, GlobalContext);
				
				// IsEmpty always returns false, and its result is ignored here.
				this.IsEmpty(GlobalContext);
				
				// Returns before NotifySortColumn and the sort state code.
				return ;
			}
			
			// If the previous selection qix.vdk now lies past the last row, the last row is
			// selected. Both are taken relative to their row offsets. Example: maxRow 20 and first
			// visible 15 allow offset 4, so a vdk of 8 selects row 19.
			if ( ! ( 0 > this.SelectionState.RowState.Severity ) ) {
				// The previous selection relative to the row offset index.
				columnWidth = (short) (this.SelectionState.RowState.Severity - __ConversionFunctions.DINT_TO_INT(this.Rows.GetRowOffsetIndex(GlobalContext)));
				lastRowOffset = maxRow - this.Rows.__getFirstVisibleRow2(GlobalContext) - 1;
				if ( lastRowOffset < __ConversionFunctions.INT_TO_DINT(columnWidth) ) {
					// The absolute last row.
					this.SetSelectionMode( __ConversionFunctions.DINT_TO_INT((maxRow - 1)), GlobalContext);
					if ( this.AlarmTableState.HasNumericValue(GlobalContext) ) {
						this.OnScrollChanged( maxRow - 1, GlobalContext);
					}
					
				}
				
			}
			
			// Picks the target row; the first source that applies wins. First is the alternate
			// numeric variable, if it differs from qix.vdm. Next is vdx past the first row, when
			// vdy is set. Last is GetFirstRow, when there is no alternate numeric binding and it
			// differs from qix.vdk.
			if ( ! this.SelectionState.ListControl.IsHovered ) {
				if ( this.AlarmTableState.HasAltNumericValue(GlobalContext) ) {
					this.SelectionState.FocusedRow = this.AlarmTableState.GetDintValue(GlobalContext);
					if ( ! ( this.SelectionState.RowState.Group == this.SelectionState.FocusedRow ) ) {
						messageRelId = this.SelectionState.FocusedRow;
						scrolledToTableAlready = true;
					}
					
				}
				
				if ( ! scrolledToTableAlready ) {
					if ( this.SelectionState.IsVisible ) {
						messageRelId = this.Rows.__getFirstVisibleRow2(GlobalContext) + this.SelectionState.Padding;
						scrolledToTableAlready = true;
					}
					
				}
				
				if ( ! scrolledToTableAlready ) {
					if ( ! this.AlarmTableState.HasAltNumericValue(GlobalContext) ) {
						if ( ! ( this.SelectionState.RowState.Severity == this.GetFirstRow(GlobalContext) ) ) {
							messageRelId = this.Rows.__getFirstVisibleRow2(GlobalContext) + __ConversionFunctions.INT_TO_DINT(this.GetFirstRow(GlobalContext));
							scrolledToTableAlready = true;
						}
						
					}
					
				}
				
				if ( scrolledToTableAlready ) {
					// Targets outside 0 to maxRow - 1 become -1, which clears the selection below.
					if ( 0 <= messageRelId & messageRelId < maxRow ) {
						if ( this.IsEditable(GlobalContext) ) {
							if ( messageRelId < this.Rows.__getFirstVisibleRow2(GlobalContext) ) {
								this.SelectionState.IsEditing = true;
							}
							else if ( ! ( this.Rows.__getFirstVisibleRow2(GlobalContext) + lastColumn > messageRelId ) ) {
								this.SelectionState.IsEditing = true;
							}
							
						}
						
						// With vdr and a negative nlp.Y the top row is partly hidden, so the
						// window counts one row more.
						if ( this.SelectionState.Layout.IsEnabled ) { 
							// A negative header offset counts as a partly hidden top row.
							if ( 0 > this.SelectionState.ListControl.Header.Y ) { 
								lastColumn++;
							}
							
						}
						
						// Scrolls only when the target lies outside [first, first + lastColumn).
						scrollToTable = (this.Rows.__getFirstVisibleRow2(GlobalContext) <= messageRelId & messageRelId < this.Rows.__getFirstVisibleRow2(GlobalContext) + lastColumn) == false;
						// Otherwise the first visible row stays.
						if ( scrollToTable ) {
							// The new first row is min(target, maxRow - lastColumn). Example: 50
							// rows and a window of 10 give 40 for target 45, and 20 for target 20.
							maximumVisibleRows = maxRow - lastColumn;
							// Example: 50 rows and a window of 10 give 40 for target 45 and 20 for
							// target 20.
							if ( ! ( maximumVisibleRows > messageRelId ) ) {
								this.SetFirstVisibleRow(maximumVisibleRows, GlobalContext);
							}
							else {
								this.SetFirstVisibleRow(messageRelId, GlobalContext);
							}
							
							// Publishes the new first visible row.
							if ( this.MessageBinding.HasIntValue(GlobalContext) ) {
								this.MessageBinding.SetIntValue(this.Rows.__getFirstVisibleRow2(GlobalContext), GlobalContext);
							}
							
						}
						
					}
					else {
						// -1 clears the selection and the bound values through OnScrollChanged.
						messageRelId = -1;
					}
					
					// vdx stores the target as an absolute row, which the vdy branch above reads
					// on a later pass.
					if ( ! this.SelectionState.IsEditing ) {
						this.SetSelectionMode( __ConversionFunctions.DINT_TO_INT(messageRelId), GlobalContext);
						this.OnScrollChanged(messageRelId, GlobalContext);
						this.SelectionState.Padding = this.Rows.__getFirstVisibleRow2(GlobalContext) + messageRelId;
					}
					
				}
				
			}
			
			// The vertical offset is the row just past the window, capped at the last row.
			if ( this.MessageBinding.HasIntValue(GlobalContext) && ! this.SelectionState.ListControl.IsDragging ) {
				// Example: maxRow 50, first row 40 and window 10 give min(49, 50) = 49.
				this.Rows.SetVerticalOffset(System.Math.Min(maxRow - 1, this.Rows.__getFirstVisibleRow2(GlobalContext) + __ConversionFunctions.INT_TO_DINT(lastColumn)), 
				             GlobalContext);
			}
			
			// vdh marks a pending write of vdf and vdg to MessageBinding. Without it both are read
			// back from MessageBinding instead.
			if ( this.SelectionState.IsFiltered ) { 
				// A pending write sends SortOrder and IsSorted to MessageBinding.
				this.MessageBinding.SetShortValue(this.SelectionState.SortOrder, GlobalContext);
				
				this.MessageBinding.SetBoolValue(this.SelectionState.IsSorted, GlobalContext);
				
				// Cleared once written.
				this.SelectionState.IsFiltered = false;
			}
			else { 
				if ( this.MessageBinding.HasShortValue(GlobalContext) ) {
					nDeviation = this.MessageBinding.GetShortValue(GlobalContext);
					// Only an assigned index that differs from SortOrder changes it.
					if ( this.IsIndexAssigned(nDeviation, GlobalContext) & ! ( this.SelectionState.SortOrder == nDeviation ) ) {
						this.SelectionState.SortOrder = nDeviation;
						this.HasPendingChanges2(GlobalContext);
					}
					
				}
				
				if ( this.MessageBinding.HasBoolValue(GlobalContext) ) { 
					this.SelectionState.IsSorted = this.MessageBinding.GetBoolValue(GlobalContext);
				}
				
				// vdi is true when the row index equals qix.vdf but vdg differs from qix.vdg.
				this.SelectionState.IsGrouped = ( this.SelectionState.SortOrder == this.SelectionState.RowState.Kind ) & ! ( this.SelectionState.IsSorted == this.SelectionState.RowState.IsDirty );
			}
			
			// Runs on every pass with a non-empty table; the wrapper result is ignored.
			globals.Visuelemsalarm.NotifySortColumn(this.SelectionState.SortOrder, new ConvertedIECCode.ShortWrapper((short)0), GlobalContext);
		}
		
		}
		
		/// <summary>
		/// True when MessageBinding's second variable is true; OnDetached clears it.
		/// </summary>
		public override bool NeedsLayout(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.MessageBinding.IsVariable2True(GlobalContext);
		result = value;
		return result;
		}
		
		/// <summary>
		/// After the base rows, draws the corner cell when both strips are shown, and without Ct.zl
		/// one numbered cell per row band.
		/// </summary>
		public override void RefreshAlarmRows(long drawFlags, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Bound = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots cellBounds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext);
		short mcnt = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString messString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(10);
		// Text buffer tied to AlarmClassId for the band numbers.
		PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString groupString = new PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.CharBufferString((short)(0), this.AlarmClassId, GlobalContext);
		int[] bufferSize = new int[1];
		bufferSize[0] = 161;
		char[] rtext = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_29(bufferSize, GlobalContext);
		short scrollSteps = 0;
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues timeValues = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colorScheme = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext);
		PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget paintBuffer = default(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget);
		short rowHeight = 0;
		bool clipped = false;
		// SetBuffer below receives this length plus one.
		short locMaxMessageTextLength = 160; // 161 minus the terminating character of the buffer
		
		base.RefreshAlarmRows( drawFlags, GlobalContext);
		
		// The corner cell is drawn between OnItemRendered and OnOwnerChanged for slot 3.
		if ( this.IsFiltered(GlobalContext) & this.IsSelectable(GlobalContext) ) { 
			paintBuffer = this.Data.PaintBuffer;
			this.OnItemRendered( paintBuffer, 3, drawFlags, GlobalContext);
			
			// The row height becomes the width of the corner cell.
			rowHeight = (short) (this.GetRowHeight(GlobalContext));
			
			// Part 0 of column 0, in mode 2.
			Bound = this.CreateRowBounds( 0, 0, 2, GlobalContext);
			
			cellBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) Bound.__getDeepCopy(GlobalContext);
			
			// Here apr and aps share the top Y, apu and apt the bottom Y, and apr and apu the left
			// X. The right edges are taken from Bound's own left X before the left edge moves to
			// amh, so reordering changes the width.
			cellBounds.Items[globals.Visuelembase.Constants2.CornerTopRight].X = (short)( cellBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X + rowHeight);
			
			cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].X = (short)( cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomLeft].X + rowHeight);
			
			cellBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X = (short)( Bounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X + 1);
			
			cellBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y = (short)( Bounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y + 1);
			
			cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomLeft].X = (short)( cellBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X);
			
			cellBounds.Items[globals.Visuelembase.Constants2.CornerTopRight].Y = (short)( cellBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y);
			
			// The cell is GetLastRow pixels tall, starting one pixel inside amh.
			cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomLeft].Y = (short)( cellBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].Y + GetLastRow(GlobalContext));
			
			cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y = (short)( cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomLeft].Y);
			
			// Draws the corner cell with the default colors and a copy of BorderProvider's text
			// style.
			globals.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple( cellBounds, false, true, false, true, Data, this.BorderProvider.GetTextStyleCopy(GlobalContext), false, GlobalContext);
			
			this.OnOwnerChanged( paintBuffer, 3, GlobalContext);
		}
		
		if ( ! globals.Visuelembase.Commands.IsRunning ) {
			// Buffer length 161, the size of rtext.
			groupString.SetBuffer( rtext, __ConversionFunctions.INT_TO_UINT((short)(locMaxMessageTextLength + 1)), this.AlarmClassId, GlobalContext);
			
			scrollSteps = this.GetScrollSteps(GlobalContext);
			
			mcnt = 0;
			for (; ! ( mcnt > scrollSteps ); mcnt ++ ) {
				// Band mcnt of column 0, in mode 2.
				Bound = this.CreateRowBounds( mcnt, 0, 2, GlobalContext);
				
				cellBounds = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots) Bound.__getDeepCopy(GlobalContext);
				
				// Each band is narrowed to the strip left of its row. The right edge takes the
				// row's left X and the left edge is amh's left plus one.
				cellBounds.Items[globals.Visuelembase.Constants2.CornerTopRight].X = cellBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X;
				
				cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].X = cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomLeft].X;
				
				cellBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X = (short)( Bounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X + 1);
				
				cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomLeft].X = cellBounds.Items[globals.Visuelembase.Constants2.CornerTopLeft].X;
				
				// The bottom moves down one pixel and is then clamped to amh's bottom, so the last
				// band stays inside the table.
				cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomLeft].Y = (short)( cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomLeft].Y + 1);
				
				cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y = (short)( cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y + 1);
				
				if ( ! ( cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y < Bounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y ) ) {
					cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y = Bounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y;
					
					cellBounds.Items[globals.Visuelembase.Constants2.CornerBottomLeft].Y = Bounds.Items[globals.Visuelembase.Constants2.CornerBottomRight].Y;
				}
				
				// Only bands that TryPaintRow accepts are drawn and numbered.
				if ( this.TryPaintRow(cellBounds, drawFlags, GlobalContext) ) {
					timeValues = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.TimeValues) this.BorderProvider.GetTextStyleCopy(GlobalContext).__getDeepCopy(GlobalContext);
					// ActiveIndex 8 recolors StartTicks from the blink element, 9 and 10 paint
					// through qj, and any other value paints through amx. GetMargin returns 0 for
					// exactly these three values.
					if ( this.ActiveIndex == 8 ) {
						colorScheme = this.BorderProvider.MakeBlinkElement( timeValues.StartTicks, mcnt, ! ( this.CallData.DisplayOptions == globals.Visuelembase.Constants2.NullObject ), GlobalContext);
						
						timeValues.StartTicks = colorScheme.SecondaryColor & 4294967295L;
					}
					
					if ( this.ActiveIndex == 9 | this.ActiveIndex == 10 ) {
						colorScheme = this.BorderProvider.MakeBlinkElement( timeValues.StartTicks, mcnt, ! ( this.CallData.DisplayOptions == globals.Visuelembase.Constants2.NullObject ), GlobalContext);
						
						this.Data.GlobalData.ChartMath.DrawRegionEdges( cellBounds, 0, look, colorScheme, clipped, Data, this.Data.PaintBuffer, GlobalContext);
					}
					else {
						globals.Visuelembase.Commands.Drawer.DrawWithDefaultColorsSimple( cellBounds, false, true, false, true, Data, timeValues, false, GlobalContext);
					}
					
					// The band number mcnt is the text drawn: 0, 1, 2 and so on.
					messString.__MOVE(__ConversionFunctions.INT_TO_STRING(mcnt));
					
					// The band number text is copied into the buffer bound to AlarmClassId.
					groupString.FromString( messString.GetString(), GlobalContext);
					
					this.Data.GlobalData.ChartMath.DrawCharText( cellBounds, this.DefaultState.Font, groupString.chars, this.AlarmClassId == 17L, 5L, clipped, Data, this.Data.PaintBuffer, GlobalContext);
				}
				
			}
			
		}
		
		}
		
		/// <summary>
		/// Returns IsSelected from ConfigSettings.
		/// </summary>
		public override bool IsAcknowledged(ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		bool value = false;
		value = this.ConfigSettings.IsSelected;
		result = value;
		return result;
		}
		
		/// <summary>
		/// Releases column index's client data and always returns false.
		/// </summary>
		public override bool SetFocusState(short index, bool release, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		bool result = false;
		this.ItemCollection.Columns[(int) index].ReleaseClientData( release, GlobalContext);
		return result;
		}
		
}

}
