/*
 * Holds the full state of an alarm list element: sorting, filtering, grouping and selection flags,
 * scroll position, a title string, layout and display settings, alarm status flags, tick counters,
 * and several nested state objects including the list control and a style element. Construction
 * goes through Reset into __init, which gives every field a default and allocates each nested
 * object. __getDeepCopy builds a new instance and lets __MOVE overwrite it from the source.
 * Through the IVariableOwner methods, callers can read and write the first visible column and
 * first visible row by name.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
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
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			Reset( false, false,		GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			this.SortOrder = (short)(((short)(0)));
			this.IsSorted = (bool)((bool)(false));
			this.IsFiltered = (bool)((bool)(false));
			this.IsGrouped = (bool)((bool)(false));
			this.IsExpanded = (bool)((bool)(false));
			// SelectedIndex and FocusedRow are the only scalar fields not reset to zero or false.
			// They start at -1, so any code reading them must expect -1 right after construction
			// or Reset.
			this.SelectedIndex = (short)(((short)(-1)));
			this.HasSelection = (bool)((bool)(false));
			this.FocusedRow = (int)(((int)(-1)));
			this.IsEditing = (bool)((bool)(false));
			// Title is allocated here with the argument 255. __MOVE later fills this same object
			// through Title.__MOVE instead of replacing it.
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
			// ListControl gets a fully built AlarmListControl, including its four cell layouts,
			// every time __init runs, so Reset discards any earlier control state.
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
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			AlarmListElement	_temp_value			=  new AlarmListElement( GlobalContext);
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		/// <summary>
		/// Copies scalars by value and moves Title into the existing string object. Each nested
		/// state object (Layout, RowState, FilterState, Sound, ListControl, TimeStamp, Style) is
		/// replaced by the result of the source's own __getDeepCopy. Every nested field of the
		/// source is dereferenced, which works because __init allocates them all.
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
			this.Title.__MOVE( _temp_value.Title);
			this.FirstVisibleColumn = (short)(_temp_value.FirstVisibleColumn);
			this.FirstVisibleRow = (int)(_temp_value.FirstVisibleRow);
			this.RowCount = (int)(_temp_value.RowCount);
			this.ScrollStep = (short)(_temp_value.ScrollStep);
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
			this.Style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisuElement2)_temp_value.Style.__getDeepCopy(GlobalContext);
			this.HasStyle = (bool)(_temp_value.HasStyle);
			this.StartTicks = (long)(_temp_value.StartTicks);
			this.EndTicks = (long)(_temp_value.EndTicks);
			this.LastTicks = (long)(_temp_value.LastTicks);
			this.ElapsedTicks = (long)(_temp_value.ElapsedTicks);
			this.Revision = (int)(_temp_value.Revision);
		}
		/// <summary>
		/// Re-runs __init, so it restores the defaults above and builds new nested objects, then
		/// returns false.
		/// </summary>
		public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool	__arm__			= (bool)((bool)(false));
			return __arm__;
		}
		
		/// <summary>
		/// Maps a variable name to one of two scroll fields: "m_ifirstvisiblecolumn" returns
		/// FirstVisibleColumn and "m_difirstvisiblerow" returns FirstVisibleRow, both widened to
		/// double. Matching uses string.Equals, so it is exact and case-sensitive. Any other name
		/// returns 0, and a null name throws NullReferenceException.
		/// </summary>
		public double GetValueAsDouble(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			double value = 0;
			if (stVariable.Equals("m_ifirstvisiblecolumn")) {
				value = this.FirstVisibleColumn;
			} else if (stVariable.Equals("m_difirstvisiblerow")) {
				value = this.FirstVisibleRow;
			}
			return value;
		}
		public bool GetValueAsBoolean(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool value = false;
			return value;
		}
		public string GetValueAsString(string stVariable, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			string value = null;
			return value;
		}
		/// <summary>
		/// Accepts the same two names as GetValueAsDouble and ignores all others. The double is
		/// converted with an explicit cast, which drops the fraction toward zero: writing 12.9 to
		/// the column gives 12, and writing -1.5 to the row gives -1.
		/// </summary>
		public void WriteValueAsDouble(string stVariable, double value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			if (stVariable.Equals("m_ifirstvisiblecolumn")) {
				this.FirstVisibleColumn = (short)value;
			} else if (stVariable.Equals("m_difirstvisiblerow")) {
				this.FirstVisibleRow = (int)value;
			}
		}
		public void WriteValueAsBoolean(string stVariable, bool value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		public void WriteValueAsString(string stVariable, string value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		
	}
}
