/*
 * Holds the shared run-time state of the visualisation element base and a set of small value and
 * position holders. VisuState does nothing in its constructor; its __Init creates the owned
 * sub-objects and wires several interface fields to them, so its reference fields stay null until
 * __Init runs. The value classes share one pattern: the constructor calls the virtual Reset, which
 * re-runs __init; __getDeepCopy builds a fresh instance and __MOVE copies the fields into it;
 * ComputeChecksum folds the values into a long. DialogHandler keeps a stored position that client
 * data may overwrite, while VisualisationHolder asks its visualisation's GetSize on every position
 * query.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.VisuGenerated;
	/// <summary>
	/// Fields that __Init does not assign keep their C# defaults: ScratchBuffer and StackBuffer
	/// stay null, ErrorCode, LastKey and LastButton stay 0, and IsDirty, IsLocked, IsFocused and
	/// StringsAreUtf8 stay false.
	/// </summary>
	public class VisuState
	{
		public TextStyle Texts;
		public DynamicTexts Resources;
		public TextHolder Symbols;
		public bool IsRunning;
		public bool IsPaused;
		public bool IsDirty;
		public short ErrorCode;
		public __IecString GlobalTextListName;
		public __IecString SystemName;
		public char[] ScratchBuffer;
		public __IecString TempString;
		public __IecString ResultString;
		public char[] SourceBuffer;
		public char[] TargetBuffer;
		public char[] StackBuffer;
		public short CurrentIndex;
		/// <summary>
		/// The element data slot counts (as the _3S InitElementCounts sets them): Counter all
		/// slots (the bound of IsUpdateRequired, the client's Info.Items), Phase the slots before the extra ones (the
		/// combo box's popup slot, Info.crq), Mode the extra slots, Flags the first dialog slot (GetUpdateRects' start).
		/// </summary>
		public int Counter;
		public int Phase;
		public int Mode;
		public int Flags;
		public float SmoothingFactor;
		public LanguageTextTranslator Frames;
		public VisualElement3 Items;
		public short LastKey;
		public short LastButton;
		public VisuManager Component;
		public IVisuManagerHandler Port;
		public IElementTable ItemHolder;
		public IVisuSettingsMgr SettingsManager;
		public VisuClientManager Clients;
		public IClientManager6 ClientManager;
		public ElementRenderer Drawer;
		public IVisualizationStyle Style;
		public ElementLink Styler;
		public IVisualHandler StyleFallback;
		public IVisuEventHandler ThemeRef;
		public IVisualisationConnector Source;
		public ItemPool Pump;
		public IInitializable Handle;
		public string LanguageCode;
		public __IecString DefaultText;
		public __IecString Title;
		public __IecString Caption;
		public __IecString Tooltip;
		public NativeControlManager Log;
		public long TimeoutMs;
		public bool IsRecording;
		public float Gain;
		public float Threshold;
		public bool IsEnabled;
		public float Scale;
		public int Port2;
		public bool IsConnected;
		public bool IsVisible;
		public short Layer;
		public long IntervalMs;
		public bool IsLocked;
		public bool IsActive;
		public int BufferSize;
		public bool IsFocused;
		/// <summary>
		/// Whether the narrow strings hold UTF-8 byte sequences (the text field then steps over a multi-byte
		/// sequence as one character): false, as its STRINGs hold one
		/// character per char.
		/// </summary>
		public bool StringsAreUtf8;
		/// <summary>
		/// The element range that the dialog manager invalidates for a dialog that draws its own elements
		/// (FullRangeStart..FullRangeEnd) and the lowest paint level that it asserts before it paints its dialogs
		/// (MinPaintLevel): the whole range of element
		/// indices, and level 0.
		/// </summary>
		public int FullRangeStart;
		public int FullRangeEnd;
		public short MinPaintLevel;

		/// <summary>
		/// Leaves every field at its default, so all setup depends on a later call to __Init.
		/// </summary>
		public VisuState(IGlobalContext GlobalContext) {
		}
		public void __Init(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Texts, Resources and Symbols are new objects owned by this instance, each built with
			// the same global context.
			Texts = new TextStyle(GlobalContext);
			Resources = new DynamicTexts(GlobalContext);
			Symbols = new TextHolder(GlobalContext);
			IsRunning = true;
			FullRangeStart = 0;
			// 32767 is short.MaxValue, the largest index a short can hold, so the range ends at
			// the top of that type.
			FullRangeEnd = 32767;
			MinPaintLevel = 0;
			IsPaused = false;
			GlobalTextListName = new __IecString("GlobalTextList");
			SystemName = new __IecString("System");
			TempString = new __IecString(1, "");
			ResultString = new __IecString(1, "");
			SourceBuffer = __ArrayCopy.__CREATE_29(new int[] { 500 + 1 }, GlobalContext);
			TargetBuffer = __ArrayCopy.__CREATE_29(new int[] { 2500 + 1 }, GlobalContext);
			CurrentIndex = (short) -1;
			Counter = (int) 0;
			Phase = (int) 0;
			Mode = (int) 1;
			Flags = (int) 0;
			SmoothingFactor = 0.95f;
			Frames = new LanguageTextTranslator(GlobalContext);
			Items = new VisualElement3(GlobalContext);
			Component = new VisuManager(GlobalContext);
			// Port is the same VisuManager instance as Component, seen through its interface.
			// Component must be created first, or Port would copy a null.
			Port = Component;
			// ItemHolder, ClientManager and StyleFallback likewise alias Items, Clients and
			// Styler. A change made through either reference reaches the one shared object.
			ItemHolder = Items;
			SettingsManager = null;
			Clients = new VisuClientManager(GlobalContext);
			ClientManager = Clients;
			Drawer = new ElementRenderer(GlobalContext);
			// Style and ThemeRef copy the references held in the global context's EventFlags when
			// __Init runs. If EventFlags later switches to another object, these fields do not
			// follow.
			Style = @__cGlobalContext.Visuelembase.EventFlags.Style;
			Styler = new ElementLink(GlobalContext);
			StyleFallback = Styler;
			ThemeRef = @__cGlobalContext.Visuelembase.EventFlags.RenderSettings;
			Source = null;
			Pump = new ItemPool(GlobalContext);
			Handle = null;
			LanguageCode = "";
			DefaultText = new __IecString("");
			Title = new __IecString("");
			Caption = new __IecString("");
			Tooltip = new __IecString("");
			Log = new NativeControlManager(GlobalContext);
			TimeoutMs = 1000;
			IsRecording = false;
			Gain = 1f;
			Threshold = 0.1f;
			IsEnabled = false;
			Scale = 1.5f;
			Port2 = (int) 2099;
			IsConnected = false;
			IsVisible = false;
			Layer = (short) 1;
			IntervalMs = 2000;
			IsActive = true;
			BufferSize = 100;
		}
	}

	/// <summary>
	/// Commit copies Value into CommittedValue. __init resets only Value, so a Reset on a used
	/// instance keeps the old CommittedValue, while a new instance starts with both at 0.
	/// </summary>
	public class VariableBase
	{
		public long Value;
		public long CommittedValue;

		/// <summary>
		/// Calls the virtual Reset, so a subclass's Reset and __init overrides run before the
		/// subclass constructor body.
		/// </summary>
		public VariableBase(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Instance Constructor
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			Value = 0;
		} // __init

		/// <summary>
		/// The copy holds only plain numbers, so __MOVE fills it completely. The new instance has
		/// already been reset by its constructor before the values are copied over it.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Create new instance
			VariableBase @__tmp = new VariableBase(GlobalContext);
			// Copy old values
			@__tmp.__MOVE(this, GlobalContext);
			return @__tmp;
		} // __getDeepCopy

		/// <summary>
		/// The explicit cast throws InvalidCastException when obj is not a VariableBase.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			VariableBase @__cobj = (VariableBase) obj;
			Value = @__cobj.Value;
			CommittedValue = @__cobj.CommittedValue;
		} // __MOVE

		/// <summary>
		/// Value and then CommittedValue are each passed to __Rotate.ror with 2 and 32 and added to
		/// crc. After each addition, crc itself goes through ror with 3 and 32.
		/// </summary>
		public virtual long __checksum() {
			// Seeded with 0, so equal values in two instances give the same checksum.
			long crc = 0;
			crc += __Rotate.ror((long) Value, 2, 32);
			crc = __Rotate.ror(crc, 3, 32);
			crc += __Rotate.ror((long) CommittedValue, 2, 32);
			crc = __Rotate.ror(crc, 3, 32);
			return crc;
		}
		/// <summary>
		/// Both flags are ignored: the method only re-runs __init and always returns false.
		/// </summary>
		public virtual bool Reset(bool reinitialize, bool isCopy, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool _RETVAL = false;
			return _RETVAL;
		}
		public virtual void Commit(IGlobalContext GlobalContext) {
			CommittedValue = Value;
		}
		public virtual long ComputeChecksum(IGlobalContext GlobalContext) {
			return __checksum();
		} // ComputeChecksum
	} // CLASS: VariableBase

	/// <summary>
	/// Gets its checksum from a registered online handle instead of its own fields. Its empty
	/// Commit leaves CommittedValue untouched.
	/// </summary>
	public class OnlineVariable: VariableBase
	{
		public IVisuOnlineVariable OnlineHandle;
		public string VariableName;
		public IVisualElementIEC Element;
		/// <summary>
		/// The base constructor has already called this class's Reset override, so __init runs
		/// twice during construction; each run leaves the same null handle, empty name and null
		/// element.
		/// </summary>
		public OnlineVariable(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Instance Constructor
			Reset(false, false, GlobalContext);
		}
		/// <summary>
		/// base.__init runs first to clear Value, and then the online fields are cleared.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext) {
			base.__init(GlobalContext);
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			OnlineHandle = null;
			VariableName = "";
			Element = null;
		} // __init

		public override object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Create new instance
			OnlineVariable @__tmp = new OnlineVariable(GlobalContext);
			// Copy old values
			@__tmp.__MOVE(this, GlobalContext);
			return @__tmp;
		} // __getDeepCopy

		/// <summary>
		/// Copies Value and CommittedValue itself rather than calling base.__MOVE. OnlineHandle and
		/// Element are copied as references, so the copy and the original share one registered
		/// handle and one element.
		/// </summary>
		public override void __MOVE(object obj, IGlobalContext GlobalContext) {
			OnlineVariable @__cobj = (OnlineVariable) obj;
			Value = @__cobj.Value;
			CommittedValue = @__cobj.CommittedValue;
			OnlineHandle = @__cobj.OnlineHandle;
			VariableName = @__cobj.VariableName;
			Element = @__cobj.Element;
		} // __MOVE

		public override bool Reset(bool reinitialize, bool isCopy, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool _RETVAL = false;
			return _RETVAL;
		}
		public override void Commit(IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Registers lazily, on the first call that finds the handle equal to
		/// Constants2.NullObject. Element and VariableName must be set before that first call. Once
		/// a handle is stored, later calls do nothing, even if VariableName changes afterwards.
		/// </summary>
		public virtual void EnsureRegistered(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			if (OnlineHandle == @__cGlobalContext.Visuelembase.Constants2.NullObject) {
				OnlineHandle = @__cGlobalContext.Visuelembase.EventHub.OnlineManager.RegisterVariable(Element, VariableName, GlobalContext);
				OnlineHandle.Resume(GlobalContext);
			}
		}
		public override long ComputeChecksum(IGlobalContext GlobalContext) {
			long checksum = (long) 0;
			EnsureRegistered(GlobalContext);
			// The mask 4294967295 keeps only the low 32 bits, so the result lies in 0..4294967295;
			// for example, a handle checksum of -1 becomes 4294967295.
			checksum = OnlineHandle.GetChecksum(GlobalContext) & 4294967295;
			return checksum;
		} // ComputeChecksum
	} // CLASS: OnlineVariable

	/// <summary>
	/// Holds only Value. Commit, SetValue, GetValue and ComputeChecksum do no work in this class
	/// beyond returning fixed results.
	/// </summary>
	public class ValueBase2
	{
		public long Value;

		public ValueBase2(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Instance Constructor
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			Value = 0;
		} // __init

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Create new instance
			ValueBase2 @__tmp = new ValueBase2(GlobalContext);
			// Copy old values
			@__tmp.__MOVE(this, GlobalContext);
			return @__tmp;
		} // __getDeepCopy

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			ValueBase2 @__cobj = (ValueBase2) obj;
			Value = @__cobj.Value;
		} // __MOVE

		public virtual long __checksum() {
			long crc = 0;
			crc += __Rotate.ror((long) Value, 2, 32);
			crc = __Rotate.ror(crc, 3, 32);
			return crc;
		}
		public virtual bool Reset(bool reinitialize, bool isCopy, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool _RETVAL = false;
			return _RETVAL;
		}
		public virtual void Commit(IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Forwards value to SetValue, ignores clientData and index, and returns false whatever
		/// SetValue does.
		/// </summary>
		public virtual bool TrySetValue(long value, ClientData2 clientData, short index, IGlobalContext GlobalContext) {
			bool _RETVAL = false;

			SetValue( value,  GlobalContext);
			return _RETVAL;
		}
		public virtual void SetValue(long value, IGlobalContext GlobalContext) {
		} // SetValue

		/// <summary>
		/// Returns 0 in this class and does not use __checksum, so Value has no effect on the
		/// result.
		/// </summary>
		public virtual long ComputeChecksum(IGlobalContext GlobalContext) {
			long checksum = 0L;
			short nTyp = 0;
			return checksum;
		} // ComputeChecksum

// Get value
		public virtual long GetValue(IGlobalContext GlobalContext) {
			// Returns 0 in this class; Value is not read.
			long GetValue = 0;
			return GetValue;
		} // GetValue

	} // CLASS: ValueBase2
	/// <summary>
	/// Text alignment codes 0 to 3, as short constants.
	/// </summary>
	public class AlignmentModes
	{
		public const short AlignLeft = 0;
		public const short AlignCenter = 1;
		public const short AlignRight = 2;
		public const short AlignJustify = 3;
	}

	/// <summary>
	/// Scroll direction codes 0 to 2; none, horizontal and vertical each have their own value.
	/// </summary>
	public class ScrollModes
	{
		public const short ScrollNone = 0;
		public const short ScrollHorizontal = 1;
		public const short ScrollVertical = 2;
	}

	/// <summary>
	/// Two-state toggle codes, with Off as 0 and On as 1.
	/// </summary>
	public class ToggleStates
	{
		public const short Off = 0;
		public const short On = 1;
	}
	/// <summary>
	/// The float counterpart of VariableBase, with the same Reset, copy and Commit pattern. Here
	/// __init also resets only Value.
	/// </summary>
	public class FloatValueBase
	{
		public float Value;
		public float CommittedValue;

		public FloatValueBase(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Instance Constructor
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			Value = 0f;
		} // __init

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Create new instance
			FloatValueBase @__tmp = new FloatValueBase(GlobalContext);
			// Copy old values
			@__tmp.__MOVE(this, GlobalContext);
			return @__tmp;
		} // __getDeepCopy

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			FloatValueBase @__cobj = (FloatValueBase) obj;
			Value = (float) @__cobj.Value;
			CommittedValue = (float) @__cobj.CommittedValue;
		} // __MOVE

		/// <summary>
		/// Casting a float to long truncates toward zero, so values of 2.2 and 2.7 both fold as 2
		/// and give equal checksums. Fractional changes smaller than one whole unit do not change
		/// the result.
		/// </summary>
		public virtual long __checksum() {
			long crc = 0;
			crc += __Rotate.ror((long) Value, 2, 32);
			crc = __Rotate.ror(crc, 3, 32);
			crc += __Rotate.ror((long) CommittedValue, 2, 32);
			crc = __Rotate.ror(crc, 3, 32);
			return crc;
		}
		public virtual bool Reset(bool reinitialize, bool isCopy, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool _RETVAL = false;
			return _RETVAL;
		}
		public virtual void Commit(IGlobalContext GlobalContext) {
			CommittedValue = (float) Value;
		}
		public virtual long ComputeChecksum(IGlobalContext GlobalContext) {
			return __checksum();
		} // ComputeChecksum
	} // CLASS: FloatValueBase


	/// <summary>
	/// The position has three sources. A dialog visualisation sets it through Initialize,
	/// SetPosition sets it explicitly, and SetClientData takes it from the client only while
	/// IsAutoPosition is true and IsDialog is false.
	/// </summary>
	public class DialogHandler: IIndexRangeProvider
	{
		public short PosX;
		public short PosY;
		public bool IsAutoPosition;
		public bool IsDialog;
		public DialogHandler(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Instance Constructor
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			PosX = (short) 0;
			PosY = (short) 0;
			IsAutoPosition = true;
			IsDialog = false;
		} // __init

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Create new instance
			DialogHandler @__tmp = new DialogHandler(GlobalContext);
			// Copy old values
			@__tmp.__MOVE(this, GlobalContext);
			return @__tmp;
		} // __getDeepCopy

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			DialogHandler @__cobj = (DialogHandler) obj;
			PosX = @__cobj.PosX;
			PosY = @__cobj.PosY;
			IsAutoPosition = @__cobj.IsAutoPosition;
			IsDialog = @__cobj.IsDialog;
		} // __MOVE

		public virtual bool Reset(bool reinitialize, bool isCopy, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool _RETVAL = false;
			return _RETVAL;
		}
		/// <summary>
		/// Always returns false. IsDialog is only ever set to true here; a later call with a
		/// non-dialog visualisation does not clear it, and only __init does. The cast of GetSize's
		/// result through object throws if that result is not a VisuPoint.
		/// </summary>
		public virtual 
		bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			bool _RETVAL = false;
			IVisualisationDialogIEC dialog = null;
			cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
			// Only dialog visualisations are marked as dialogs and take their position from GetSize;
			// otherwise the stored position is left unchanged.
			if ((dialog = visualisation as IVisualisationDialogIEC) != null) {
				IsDialog = true;
				point = (cmpvisuhandler.VisuPoint)(object)visualisation.GetSize(GlobalContext);
				PosX = point.X;
				PosY = point.Y;
			}
			return _RETVAL;
		}
		/// <summary>
		/// Turning IsAutoPosition off stops later SetClientData calls from overwriting the
		/// position. It stays off until __init runs again.
		/// </summary>
		public virtual 
		bool SetPosition(short x, short y, IGlobalContext GlobalContext) {
			bool _RETVAL = false;
			PosX = x;
			PosY = y;
			IsAutoPosition = false;
			return _RETVAL;
		}
		/// <summary>
		/// Returns the stored PosY without asking any visualisation. This differs from
		/// VisualisationHolder.GetPosY, which reads GetSize on every call.
		/// </summary>
		public virtual 
		short GetPosY(IGlobalContext GlobalContext) {
			short _RETVAL = 0;
			short result = 0;
			cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
			result = PosY;
			_RETVAL = result;
			return _RETVAL;
		}
		public virtual void Cleanup(IGlobalContext GlobalContext) {
		}
		public virtual 
		short GetPosX(IGlobalContext GlobalContext) {
			short _RETVAL = 0;
			short result = 0;
			cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
			result = PosX;
			_RETVAL = result;
			return _RETVAL;
		}
		/// <summary>
		/// Example: with auto positioning on, no dialog, and a client BottomRight of (120, 40),
		/// PosX becomes 120 and PosY 40. If either condition fails, or the client data equals
		/// NullObject, the position is kept.
		/// </summary>
		public virtual 
		bool SetClientData(ClientData2 clientData, IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			bool _RETVAL = false;
			if ((clientData != @__cGlobalContext.Visuelembase.Constants2.NullObject) && (IsAutoPosition) && (!IsDialog)) {
				PosX = clientData.PrimaryStore.BottomRight.X;
				PosY = clientData.PrimaryStore.BottomRight.Y;
			}
			return _RETVAL;
		}
	} // CLASS: DialogHandler


	/// <summary>
	/// Stores only the visualisation reference; the X and Y values come from its GetSize at each
	/// query, so they follow any change in size.
	/// </summary>
	public class VisualisationHolder: IIndexRangeProvider
	{
		public IVisualisationIEC Visualisation;
		public VisualisationHolder(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Instance Constructor
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			Visualisation = null;
		} // __init

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			// Create new instance
			VisualisationHolder @__tmp = new VisualisationHolder(GlobalContext);
			// Copy old values
			@__tmp.__MOVE(this, GlobalContext);
			return @__tmp;
		} // __getDeepCopy

		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			VisualisationHolder @__cobj = (VisualisationHolder) obj;
			Visualisation = @__cobj.Visualisation;
		} // __MOVE

		public virtual bool Reset(bool reinitialize, bool isCopy, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			bool _RETVAL = false;
			return _RETVAL;
		}
		/// <summary>
		/// Stores the reference for any visualisation, dialog or not, and always returns false.
		/// </summary>
		public virtual 
		bool Initialize(IVisualisationIEC visualisation, IGlobalContext GlobalContext) {
			bool _RETVAL = false;
			Visualisation = visualisation;
			return _RETVAL;
		}
		public virtual 
		short GetPosY(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			short _RETVAL = 0;
			short result = 0;
			short coordinate = 0;
			cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
			// With no visualisation (equal to yd) the method returns 0 without calling GetSize.
			if (Visualisation == @__cGlobalContext.Visuelembase.Constants2.NullObject) {
				coordinate = (short) 0;
				return _RETVAL;
			}
			point = (cmpvisuhandler.VisuPoint)(object)Visualisation.GetSize(GlobalContext);
			coordinate = point.Y;
			result = coordinate;
			_RETVAL = result;
			return _RETVAL;
		}
		public virtual void Cleanup(IGlobalContext GlobalContext) {
		}
		/// <summary>
		/// Mirrors GetPosY but returns the X of GetSize. It likewise returns 0 without calling
		/// GetSize when no visualisation is stored.
		/// </summary>
		public virtual 
		short GetPosX(IGlobalContext GlobalContext) {
			__GlobalContext @__cGlobalContext = (__GlobalContext) GlobalContext;
			short _RETVAL = 0;
			short result = 0;
			short coordinate = 0;
			cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
			if (Visualisation == @__cGlobalContext.Visuelembase.Constants2.NullObject) {
				coordinate = (short) 0;
				return _RETVAL;
			}
			point = (cmpvisuhandler.VisuPoint)(object)Visualisation.GetSize(GlobalContext);
			coordinate = point.X;
			result = coordinate;
			_RETVAL = result;
			return _RETVAL;
		}
	} // CLASS: VisualisationHolder

}
