/*
 * Holds plain state records for an alarm list display: layout and scroll values, per-row state,
 * filter bounds, a blink pattern and a timestamp, plus a table of severity codes. Every record
 * class follows the same cycle: the context constructor calls Reset, Reset calls __init to write
 * defaults, __MOVE copies each field from another instance of the same class, and __getDeepCopy
 * pairs a fresh instance with __MOVE. The constructors, __init and __getDeepCopy cast the shared
 * context to __GlobalContext, so a context of another type throws an InvalidCastException.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsalarm {
	public class AlarmListLayout {
		public bool IsEnabled;
		public int ScrollX;
		public int ScrollY;
		public int Offset;
		public int Limit;
		public short Mode;
		/// <summary>
		/// The cast runs before Reset, so a context of the wrong type fails before any field is
		/// written.
		/// </summary>
		public AlarmListLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			Reset( false, false,		GlobalContext);
		}
		/// <summary>
		/// Leaves every field at its language default (false or 0), which matches what __init
		/// writes for this class; __getDeepCopy relies on it because __MOVE then overwrites all six
		/// fields.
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
		/// Builds the copy with the parameterless constructor and fills it through __MOVE; every
		/// field is a value type, so the copy holds its own values.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			AlarmListLayout	_temp_value			= new AlarmListLayout();
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		/// <summary>
		/// Copies field by field into this instance; obj must be an AlarmListLayout or the cast
		/// throws, and a null obj throws on the first field read.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			AlarmListLayout	_temp_value			= (AlarmListLayout)obj;
			this.IsEnabled = (bool)(_temp_value.IsEnabled);
			this.ScrollX = (int)(_temp_value.ScrollX);
			this.ScrollY = (int)(_temp_value.ScrollY);
			this.Offset = (int)(_temp_value.Offset);
			this.Limit = (int)(_temp_value.Limit);
			this.Mode = (short)(_temp_value.Mode);
		}
		/// <summary>
		/// Restores defaults through __init and returns false whatever the two flags hold.
		/// </summary>
		public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool	__arm__			= (bool)((bool)(false));
			return __arm__;
		}
	}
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
		/// <summary>
		/// Unlike the other records, six fields start at -1 rather than 0: RowIndex, ColumnIndex,
		/// StartRow, EndRow, Severity and Group.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			this.Kind = (short)(((short)(0)));
			this.IsDirty = (bool)((bool)(false));
			this.RowIndex = (int)(((int)(-1)));
			this.Timestamp = (long)(((long)(0)));
			this.ColumnIndex = (short)(((short)(-1)));
			this.Duration = (long)(((long)(0)));
			this.StartRow = (int)(((int)(-1)));
			this.EndRow = (int)(((int)(-1)));
			this.IsHighlighted = (bool)((bool)(false));
			// -1 is outside the AlarmSeverity codes 0 to 6, so a freshly reset row's severity does
			// not equal AlarmSeverity.Unknown.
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
		/// <summary>
		/// This class has no parameterless constructor, so the copy is first built through Reset,
		/// which writes the -1 defaults; __MOVE then overwrites all twenty fields, so the result
		/// matches the source.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			AlarmListRowState	_temp_value			=  new AlarmListRowState( GlobalContext);
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		/// <summary>
		/// Takes fields in declaration order; obj must be an AlarmListRowState or the cast throws.
		/// </summary>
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
	/// Severity codes as short constants from 0 to 6, the same type as AlarmListRowState.Severity;
	/// the class has no instance members.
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
		/// <summary>
		/// Leaves all five fields at 0 or false, the same values __init writes, so __getDeepCopy
		/// can skip Reset.
		/// </summary>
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
			// __MOVE overwrites every field, so the copy needs no defaults first.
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
			// Each __init, and so each Reset, assigns BlinkPattern again from
			// __ArrayCopy.__CREATE_1 rather than writing into the array already held.
			this.BlinkPattern =  PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(new int[] { 9 },  GlobalContext);
			this.IsBlinking = (bool)((bool)(false));
			this.IsToggled = (bool)((bool)(false));
			this.IsPlaying = (bool)((bool)(false));
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			// Uses the context constructor so the copy's BlinkPattern is set by __init before
			// __MOVE runs; __MOVE writes into that array and never assigns the field, so a copy
			// from a parameterless constructor would have a null target.
			AlarmBlinkState	_temp_value			=  new AlarmBlinkState( GlobalContext);
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			AlarmBlinkState	_temp_value			= (AlarmBlinkState)obj;
			// The array goes through __ArrayCopy.__MOVE with the source first and this instance's
			// array second, keeping this.BlinkPattern's reference; the three flags are plain
			// assignments.
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE( _temp_value.BlinkPattern,  this.BlinkPattern,  GlobalContext);
			this.IsBlinking = (bool)(_temp_value.IsBlinking);
			this.IsToggled = (bool)(_temp_value.IsToggled);
			this.IsPlaying = (bool)(_temp_value.IsPlaying);
		}
		/// <summary>
		/// Returns false in every case after __init has written a new BlinkPattern and cleared the
		/// flags.
		/// </summary>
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
		/// Leaves Seconds and Ticks at 0, matching __init, which lets __getDeepCopy skip the Reset
		/// call.
		/// </summary>
		public AlarmTimeStamp() {}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			this.Seconds = (int)(((int)(0)));
			this.Ticks = (long)(((long)(0)));
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext	__globalContext			= (__GlobalContext)GlobalContext;
			// __MOVE overwrites both fields, so the copy ends with the source's Seconds and Ticks.
			AlarmTimeStamp	_temp_value			= new AlarmTimeStamp();
			_temp_value.__MOVE( this,  GlobalContext);
			return _temp_value;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// obj must be an AlarmTimeStamp; another type throws on the cast and null throws on
			// the read of Seconds.
			AlarmTimeStamp	_temp_value			= (AlarmTimeStamp)obj;
			this.Seconds = (int)(_temp_value.Seconds);
			this.Ticks = (long)(_temp_value.Ticks);
		}
		/// <summary>
		/// Resets both fields to 0 through __init and returns false.
		/// </summary>
		public virtual bool Reset(bool firstOption, bool secondOption, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.__init(GlobalContext);
			bool	__arm__			= (bool)((bool)(false));
			return __arm__;
		}
	}
}
