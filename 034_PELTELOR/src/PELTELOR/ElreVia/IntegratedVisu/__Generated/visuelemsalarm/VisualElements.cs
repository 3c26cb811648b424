namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
	/// <summary>
	/// Runtime state of one alarm list display. Every field is public and is set by __init, copied
	/// by __MOVE and restored by Reset, so a new field must be added to all three places.
	/// </summary>
	public class AlarmListElement  : PELTELOR.ElreVia.ConvertedIECCode.IVariableOwner {
		public short SortOrder;
		public bool IsSorted;
		public bool IsFiltered;
		public bool IsGrouped;
		public bool IsExpanded;
		public short SelectedIndex;
		public bool HasSelection;
		public int FocusedRow;
		public bool IsEditing;
		public   PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Title;
		public short FirstVisibleColumn;
		public int FirstVisibleRow;
		public int RowCount;
		public short ScrollStep;
		public AlarmListLayout Layout;
		public int PageSize;
		public short Zoom;
		public bool ShowGrid;
		public short TextAlign;
		public int Padding;
		public bool IsVisible;
		public AlarmListRowState RowState;
		public AlarmFilterState FilterState;
		public short Priority;
		public bool IsAcknowledged;
		public bool IsLatched;
		public bool IsActive;
		public int TimeoutMs;
		public int RetryCount;
		public int Threshold;
		public AlarmBlinkState Sound;
		public bool IsMuted;
		public bool IsRepeating;
		public AlarmListControl ListControl;
		public AlarmTimeStamp TimeStamp;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2 Style;
		public bool HasStyle;
		public long StartTicks;
		public long EndTicks;
		public long LastTicks;
		public long ElapsedTicks;
		public int Revision;
		public AlarmListElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// The cast throws InvalidCastException when the context is not a __GlobalContext. The
			// same cast appears in every constructor, __init and __getDeepCopy in this file, so a
			// foreign context fails at construction time.
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			// Construction and Reset share one path, so a fresh element and a reset element start
			// from identical values.
			Reset( false, false,		GlobalContext);
		}
		/// <summary>
		/// Sets every field to its starting value. Nested objects are always replaced by new
		/// instances here, so references taken before a reset no longer point at this element's
		/// state.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			this.SortOrder = (short)(((short)(0)));
			this.IsSorted = (bool)((bool)(false));
			this.IsFiltered = (bool)((bool)(false));
			this.IsGrouped = (bool)((bool)(false));
			this.IsExpanded = (bool)((bool)(false));
			// The selection starts at -1 rather than 0, so index 0 stays a real row. HasSelection
			// starts false to match.
			this.SelectedIndex = (short)(((short)(-1)));
			this.HasSelection = (bool)((bool)(false));
			// Like SelectedIndex, this starts at -1 so that row 0 is not focused at start.
			this.FocusedRow = (int)(((int)(-1)));
			this.IsEditing = (bool)((bool)(false));
			// The title gets a new string object on every init. It is sized by the constructor
			// argument 255.
			this.Title =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(255);
			this.FirstVisibleColumn = (short)(((short)(0)));
			this.FirstVisibleRow = (int)(((int)(0)));
			this.RowCount = (int)(((int)(0)));
			this.ScrollStep = (short)(((short)(0)));
			this.Layout =  new AlarmListLayout( GlobalContext);
			this.PageSize = (int)(((int)(0)));
			this.Zoom = (short)(((short)(0)));
			this.ShowGrid = (bool)((bool)(false));
			this.TextAlign = (short)(((short)(0)));
			this.Padding = (int)(((int)(0)));
			this.IsVisible = (bool)((bool)(false));
			this.RowState =  new AlarmListRowState( GlobalContext);
			this.FilterState =  new AlarmFilterState( GlobalContext);
			this.Priority = (short)(((short)(0)));
			this.IsAcknowledged = (bool)((bool)(false));
			this.IsLatched = (bool)((bool)(false));
			this.IsActive = (bool)((bool)(false));
			this.TimeoutMs = (int)(((int)(0)));
			this.RetryCount = (int)(((int)(0)));
			this.Threshold = (int)(((int)(0)));
			this.Sound =  new AlarmBlinkState( GlobalContext);
			this.IsMuted = (bool)((bool)(false));
			this.IsRepeating = (bool)((bool)(false));
			this.ListControl =  new AlarmListControl( GlobalContext);
			this.TimeStamp =  new AlarmTimeStamp( GlobalContext);
			this.Style =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2( GlobalContext);
			this.HasStyle = (bool)((bool)(false));
			this.StartTicks = (long)(((long)(0)));
			this.EndTicks = (long)(((long)(0)));
			this.LastTicks = (long)(((long)(0)));
			this.ElapsedTicks = (long)(((long)(0)));
			this.Revision = (int)(((int)(0)));
		}
		/// <summary>
		/// The full constructor is used here, not a bare one, because __MOVE copies Title and the
		/// arrays inside nested objects in place. Those targets must already exist or the copy
		/// would hit a null.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			AlarmListElement	_temp_value			=  new AlarmListElement( GlobalContext);
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		/// <summary>
		/// Copies all state from obj, which must be an AlarmListElement or the cast throws. Value
		/// fields are copied directly. Title is copied into the existing string object. Every other
		/// nested object is replaced by a deep copy, so this and obj share no mutable state
		/// afterwards.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			AlarmListElement	_temp_value			= (AlarmListElement)obj;
			this.SortOrder = (short)(_temp_value.SortOrder);
			this.IsSorted = (bool)(_temp_value.IsSorted);
			this.IsFiltered = (bool)(_temp_value.IsFiltered);
			this.IsGrouped = (bool)(_temp_value.IsGrouped);
			this.IsExpanded = (bool)(_temp_value.IsExpanded);
			this.SelectedIndex = (short)(_temp_value.SelectedIndex);
			this.HasSelection = (bool)(_temp_value.HasSelection);
			this.FocusedRow = (int)(_temp_value.FocusedRow);
			this.IsEditing = (bool)(_temp_value.IsEditing);
			// This is an in-place copy: this.Title keeps its identity. Holders of the old Title
			// reference therefore see the new text.
			this.Title.__MOVE( _temp_value.Title);
			this.FirstVisibleColumn = (short)(_temp_value.FirstVisibleColumn);
			this.FirstVisibleRow = (int)(_temp_value.FirstVisibleRow);
			this.RowCount = (int)(_temp_value.RowCount);
			this.ScrollStep = (short)(_temp_value.ScrollStep);
			// This replaces the reference rather than copying into the existing layout. Code
			// holding the previous Layout object keeps the old values.
			this.Layout = (AlarmListLayout)_temp_value.Layout.__getDeepCopy(GlobalContext);
			this.PageSize = (int)(_temp_value.PageSize);
			this.Zoom = (short)(_temp_value.Zoom);
			this.ShowGrid = (bool)(_temp_value.ShowGrid);
			this.TextAlign = (short)(_temp_value.TextAlign);
			this.Padding = (int)(_temp_value.Padding);
			this.IsVisible = (bool)(_temp_value.IsVisible);
			this.RowState = (AlarmListRowState)_temp_value.RowState.__getDeepCopy(GlobalContext);
			this.FilterState = (AlarmFilterState)_temp_value.FilterState.__getDeepCopy(GlobalContext);
			this.Priority = (short)(_temp_value.Priority);
			this.IsAcknowledged = (bool)(_temp_value.IsAcknowledged);
			this.IsLatched = (bool)(_temp_value.IsLatched);
			this.IsActive = (bool)(_temp_value.IsActive);
			this.TimeoutMs = (int)(_temp_value.TimeoutMs);
			this.RetryCount = (int)(_temp_value.RetryCount);
			this.Threshold = (int)(_temp_value.Threshold);
			this.Sound = (AlarmBlinkState)_temp_value.Sound.__getDeepCopy(GlobalContext);
			this.IsMuted = (bool)(_temp_value.IsMuted);
			this.IsRepeating = (bool)(_temp_value.IsRepeating);
			this.ListControl = (AlarmListControl)_temp_value.ListControl.__getDeepCopy(GlobalContext);
			this.TimeStamp = (AlarmTimeStamp)_temp_value.TimeStamp.__getDeepCopy(GlobalContext);
			// The style is deep-copied like the other nested objects, and HasStyle is copied
			// separately on the next line.
			this.Style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2)_temp_value.Style.__getDeepCopy(GlobalContext);
			this.HasStyle = (bool)(_temp_value.HasStyle);
			this.StartTicks = (long)(_temp_value.StartTicks);
			this.EndTicks = (long)(_temp_value.EndTicks);
			this.LastTicks = (long)(_temp_value.LastTicks);
			this.ElapsedTicks = (long)(_temp_value.ElapsedTicks);
			this.Revision = (int)(_temp_value.Revision);
		}
		/// <summary>
		/// Neither option argument is read. The method always re-runs __init and always returns
		/// false, so callers cannot tell a reset from any other outcome.
		/// </summary>
		public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool	__arm__			= (bool)((bool)(false));
			return __arm__;
		}
		
		/// <summary>
		/// Exposes only two fields by name. Matching uses string.Equals, which is exact and
		/// case-sensitive, so "M_iFirstVisibleColumn" does not match. A null name throws
		/// NullReferenceException.
		/// </summary>
		public double GetValueAsDouble(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// An unknown name returns 0, which looks the same as a real value of 0. Callers cannot
			// use the result to detect a bad name.
			double value = 0;
			if (stVariable.Equals("m_ifirstvisiblecolumn")) {
				value = this.FirstVisibleColumn;
			} else if (stVariable.Equals("m_difirstvisiblerow")) {
				value = this.FirstVisibleRow;
			}
			return value;
		}
		/// <summary>
		/// Returns false for every name, because no boolean field is exposed by name.
		/// </summary>
		public bool GetValueAsBoolean(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool value = false;
			return value;
		}
		/// <summary>
		/// Returns null for every name, because no string field is exposed by name.
		/// </summary>
		public string GetValueAsString(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			string value = null;
			return value;
		}
		/// <summary>
		/// These are the same two names as GetValueAsDouble. An unknown name is ignored without
		/// error.
		/// </summary>
		public void WriteValueAsDouble(string stVariable, double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			if (stVariable.Equals("m_ifirstvisiblecolumn")) {
				// The cast truncates toward zero: 3.9 becomes 3 and -2.7 becomes -2. A value
				// outside the short range of -32768..32767 does not give a clamped result in an
				// unchecked context.
				this.FirstVisibleColumn = (short)value;
			} else if (stVariable.Equals("m_difirstvisiblerow")) {
				// The cast truncates toward zero: 12.99 becomes 12. As with the column, values
				// beyond the int range are not clamped.
				this.FirstVisibleRow = (int)value;
			}
		}
		/// <summary>
		/// Writes are ignored for every name.
		/// </summary>
		public void WriteValueAsBoolean(string stVariable, bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Writes are ignored for every name.
		/// </summary>
		public void WriteValueAsString(string stVariable, string value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
	}
	/// <summary>
	/// Layout values of the list. They all start at 0 or false.
	/// </summary>
	public class AlarmListLayout {
		public bool IsEnabled;
		public int ScrollX;
		public int ScrollY;
		public int Offset;
		public int Limit;
		public short Mode;
		public AlarmListLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			Reset( false, false,		GlobalContext);
		}
		/// <summary>
		/// This bare constructor leaves every field at the CLR default. It is only used by
		/// __getDeepCopy, where __MOVE overwrites every field right after.
		/// </summary>
		public AlarmListLayout() {}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			this.IsEnabled = (bool)((bool)(false));
			this.ScrollX = (int)(((int)(0)));
			this.ScrollY = (int)(((int)(0)));
			this.Offset = (int)(((int)(0)));
			this.Limit = (int)(((int)(0)));
			this.Mode = (short)(((short)(0)));
		}
		/// <summary>
		/// A bare instance is enough here because every field is a value type that __MOVE assigns.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			AlarmListLayout	_temp_value			= new AlarmListLayout();
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			AlarmListLayout	_temp_value			= (AlarmListLayout)obj;
			this.IsEnabled = (bool)(_temp_value.IsEnabled);
			this.ScrollX = (int)(_temp_value.ScrollX);
			this.ScrollY = (int)(_temp_value.ScrollY);
			this.Offset = (int)(_temp_value.Offset);
			this.Limit = (int)(_temp_value.Limit);
			this.Mode = (short)(_temp_value.Mode);
		}
		public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool	__arm__			= (bool)((bool)(false));
			return __arm__;
		}
	}
	/// <summary>
	/// Per-row state. Index-like fields start at -1 and counters at 0, so 0 remains a valid row,
	/// column or group.
	/// </summary>
	public class AlarmListRowState {
		public short Kind;
		public bool IsDirty;
		public int RowIndex;
		public long Timestamp;
		public short ColumnIndex;
		public long Duration;
		public int StartRow;
		public int EndRow;
		public bool IsHighlighted;
		public short Severity;
		public int Group;
		public short Align;
		public int Margin;
		public short Category;
		public int Count;
		public int Capacity;
		public bool IsPending;
		public bool IsLocked;
		public bool IsOpen;
		public int Version;
		public AlarmListRowState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			Reset( false, false,		GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			this.Kind = (short)(((short)(0)));
			this.IsDirty = (bool)((bool)(false));
			// RowIndex, ColumnIndex, StartRow, EndRow and Group all start at -1 for the same
			// reason.
			this.RowIndex = (int)(((int)(-1)));
			this.Timestamp = (long)(((long)(0)));
			this.ColumnIndex = (short)(((short)(-1)));
			this.Duration = (long)(((long)(0)));
			this.StartRow = (int)(((int)(-1)));
			this.EndRow = (int)(((int)(-1)));
			this.IsHighlighted = (bool)((bool)(false));
			// Severity starts at -1, which lies outside every AlarmSeverity constant (0..6). This
			// means even Unknown (0) is distinct from the initial value.
			this.Severity = (short)(((short)(-1)));
			this.Group = (int)(((int)(-1)));
			this.Align = (short)(((short)(0)));
			this.Margin = (int)(((int)(0)));
			this.Category = (short)(((short)(0)));
			this.Count = (int)(((int)(0)));
			this.Capacity = (int)(((int)(0)));
			this.IsPending = (bool)((bool)(false));
			this.IsLocked = (bool)((bool)(false));
			this.IsOpen = (bool)((bool)(false));
			this.Version = (int)(((int)(0)));
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			AlarmListRowState	_temp_value			=  new AlarmListRowState( GlobalContext);
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			AlarmListRowState	_temp_value			= (AlarmListRowState)obj;
			this.Kind = (short)(_temp_value.Kind);
			this.IsDirty = (bool)(_temp_value.IsDirty);
			this.RowIndex = (int)(_temp_value.RowIndex);
			this.Timestamp = (long)(_temp_value.Timestamp);
			this.ColumnIndex = (short)(_temp_value.ColumnIndex);
			this.Duration = (long)(_temp_value.Duration);
			this.StartRow = (int)(_temp_value.StartRow);
			this.EndRow = (int)(_temp_value.EndRow);
			this.IsHighlighted = (bool)(_temp_value.IsHighlighted);
			this.Severity = (short)(_temp_value.Severity);
			this.Group = (int)(_temp_value.Group);
			this.Align = (short)(_temp_value.Align);
			this.Margin = (int)(_temp_value.Margin);
			this.Category = (short)(_temp_value.Category);
			this.Count = (int)(_temp_value.Count);
			this.Capacity = (int)(_temp_value.Capacity);
			this.IsPending = (bool)(_temp_value.IsPending);
			this.IsLocked = (bool)(_temp_value.IsLocked);
			this.IsOpen = (bool)(_temp_value.IsOpen);
			this.Version = (int)(_temp_value.Version);
		}
		public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool	__arm__			= (bool)((bool)(false));
			return __arm__;
		}
	}
	/// <summary>
	/// Severity codes as short constants, not an enum, so any short can be stored. Acknowledged (6)
	/// sits in the same sequence as the severity levels above it.
	/// </summary>
	public class AlarmSeverity {
		public const short Unknown = 0;
		public const short Info = 1;
		public const short Warning = 2;
		public const short Minor = 3;
		public const short Major = 4;
		public const short Critical = 5;
		public const short Acknowledged = 6;
	}
	public class AlarmFilterState {
		public int Id;
		public bool IsInverted;
		public int MinValue;
		public int MaxValue;
		public short Operator;
		public AlarmFilterState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			Reset( false, false,		GlobalContext);
		}
		public AlarmFilterState() {}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			this.Id = (int)(((int)(0)));
			this.IsInverted = (bool)((bool)(false));
			this.MinValue = (int)(((int)(0)));
			this.MaxValue = (int)(((int)(0)));
			this.Operator = (short)(((short)(0)));
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			// The bare constructor is used because __MOVE assigns all five value fields.
			AlarmFilterState	_temp_value			= new AlarmFilterState();
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			AlarmFilterState	_temp_value			= (AlarmFilterState)obj;
			this.Id = (int)(_temp_value.Id);
			this.IsInverted = (bool)(_temp_value.IsInverted);
			this.MinValue = (int)(_temp_value.MinValue);
			this.MaxValue = (int)(_temp_value.MaxValue);
			this.Operator = (short)(_temp_value.Operator);
		}
		public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool	__arm__			= (bool)((bool)(false));
			return __arm__;
		}
	}
	/// <summary>
	/// Blink state, including a short array built by __CREATE_1 with the dimension argument 9.
	/// </summary>
	public class AlarmBlinkState {
		public   short[] BlinkPattern;
		public bool IsBlinking;
		public bool IsToggled;
		public bool IsPlaying;
		public AlarmBlinkState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			Reset( false, false,		GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			// A new array is created on every init, so an array reference taken before Reset goes
			// stale.
			this.BlinkPattern =  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[] { 9 },  GlobalContext);
			this.IsBlinking = (bool)((bool)(false));
			this.IsToggled = (bool)((bool)(false));
			this.IsPlaying = (bool)((bool)(false));
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			// The full constructor is needed because __MOVE copies into the existing BlinkPattern
			// array rather than assigning it.
			AlarmBlinkState	_temp_value			=  new AlarmBlinkState( GlobalContext);
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			AlarmBlinkState	_temp_value			= (AlarmBlinkState)obj;
			// This copies elements into this.BlinkPattern in place, so the array keeps its
			// identity. Source and target were both created by __init with the same dimension
			// argument.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( _temp_value.BlinkPattern,  this.BlinkPattern,  GlobalContext);
			this.IsBlinking = (bool)(_temp_value.IsBlinking);
			this.IsToggled = (bool)(_temp_value.IsToggled);
			this.IsPlaying = (bool)(_temp_value.IsPlaying);
		}
		public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool	__arm__			= (bool)((bool)(false));
			return __arm__;
		}
	}
	/// <summary>
	/// Control part of the list: header, scrollbar, four cells, tooltip and pointer state.
	/// </summary>
	public class AlarmListControl {
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint Header;
		public int Handle;
		public bool IsDragging;
		public bool IsHovered;
		public bool IsResizing;
		public int ResizeDelta;
		public short Width;
		public short Height;
		public short Alignment;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots Scrollbar;
		public   PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout[] Cells;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement Tooltip;
		public bool HasTooltip;
		public int HoverIndex;
		public short HoverColumn;
		public bool IsPressed;
		public bool IsSelected;
		public int Tag;
		public AlarmListControl(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			Reset( false, false,		GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			this.Header =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint( GlobalContext);
			this.Handle = (int)(((int)(0)));
			this.IsDragging = (bool)((bool)(false));
			this.IsHovered = (bool)((bool)(false));
			this.IsResizing = (bool)((bool)(false));
			this.ResizeDelta = (int)(((int)(0)));
			this.Width = (short)(((short)(0)));
			this.Height = (short)(((short)(0)));
			this.Alignment = (short)(((short)(0)));
			this.Scrollbar =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots( GlobalContext);
			// The array is created with dimension 4 and then each slot is filled explicitly below.
			// Changing the count means changing both places.
			this.Cells =  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_39(new int[] { 4 },  GlobalContext);
			this.Cells[0] =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout( GlobalContext);
			this.Cells[1] =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout( GlobalContext);
			this.Cells[2] =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout( GlobalContext);
			this.Cells[3] =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols.CellLayout( GlobalContext);
			this.Tooltip =  new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement( GlobalContext);
			this.HasTooltip = (bool)((bool)(false));
			this.HoverIndex = (int)(((int)(0)));
			this.HoverColumn = (short)(((short)(0)));
			this.IsPressed = (bool)((bool)(false));
			this.IsSelected = (bool)((bool)(false));
			this.Tag = (int)(((int)(0)));
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			// The full constructor is needed because __MOVE copies into the existing Cells array.
			AlarmListControl	_temp_value			=  new AlarmListControl( GlobalContext);
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			AlarmListControl	_temp_value			= (AlarmListControl)obj;
			// Header, Scrollbar and Tooltip are replaced by deep copies, while Cells is copied in
			// place. References to the old header, scrollbar or tooltip therefore go stale, but a
			// reference to Cells does not.
			this.Header = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_temp_value.Header.__getDeepCopy(GlobalContext);
			this.Handle = (int)(_temp_value.Handle);
			this.IsDragging = (bool)(_temp_value.IsDragging);
			this.IsHovered = (bool)(_temp_value.IsHovered);
			this.IsResizing = (bool)(_temp_value.IsResizing);
			this.ResizeDelta = (int)(_temp_value.ResizeDelta);
			this.Width = (short)(_temp_value.Width);
			this.Height = (short)(_temp_value.Height);
			this.Alignment = (short)(_temp_value.Alignment);
			this.Scrollbar = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)_temp_value.Scrollbar.__getDeepCopy(GlobalContext);
			// The source is the first argument and the target the second, the reverse of the
			// assignment order used elsewhere.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( _temp_value.Cells,  this.Cells,  GlobalContext);
			this.Tooltip = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement)_temp_value.Tooltip.__getDeepCopy(GlobalContext);
			this.HasTooltip = (bool)(_temp_value.HasTooltip);
			this.HoverIndex = (int)(_temp_value.HoverIndex);
			this.HoverColumn = (short)(_temp_value.HoverColumn);
			this.IsPressed = (bool)(_temp_value.IsPressed);
			this.IsSelected = (bool)(_temp_value.IsSelected);
			this.Tag = (int)(_temp_value.Tag);
		}
		public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool	__arm__			= (bool)((bool)(false));
			return __arm__;
		}
	}
	public class AlarmTimeStamp {
		public int Seconds;
		public long Ticks;
		public AlarmTimeStamp(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			Reset( false, false,		GlobalContext);
		}
		/// <summary>
		/// This bare constructor leaves both fields at 0, the same values __init sets. It is used
		/// only by __getDeepCopy.
		/// </summary>
		public AlarmTimeStamp() {}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			this.Seconds = (int)(((int)(0)));
			this.Ticks = (long)(((long)(0)));
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			AlarmTimeStamp	_temp_value			= new AlarmTimeStamp();
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			AlarmTimeStamp	_temp_value			= (AlarmTimeStamp)obj;
			this.Seconds = (int)(_temp_value.Seconds);
			this.Ticks = (long)(_temp_value.Ticks);
		}
		public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool	__arm__			= (bool)((bool)(false));
			return __arm__;
		}
	}
}
