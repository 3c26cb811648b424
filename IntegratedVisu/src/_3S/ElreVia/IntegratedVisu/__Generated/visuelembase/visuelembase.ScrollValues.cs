/*
 * Defines the state and range types for a two-axis scroll-value element and the provider that
 * drives it. ScrollValueProvider holds a ScrollRange with a minimum, maximum and current value per
 * axis, clamps the current values whenever they are read, turns drag input into new values, and
 * paints them and notifies its host. The expected call order is Initialize, which moves the
 * registration ids off -1, then SetClientData, which on first use zeroes the range and marks it
 * set up, then SetRange and SetLimits, before Paint or HandleInput, since both read ClientData.
 * Repainting is driven by a 32-bit checksum of the range combined with client data, cached in
 * LastChecksum and cleared after input. ElementState5 and ElementBounds are plain value holders
 * that use the same init, reset and deep-copy pattern.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using _3S.ElreVia.ConvertedIECCode;
	using __Predefined = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using __ConversionFunctions = _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
	
	/// <summary>
	/// Pairs a dirty flag and checksum with an ElementBounds; __MOVE gives the copy its own
	/// ElementBounds instead of sharing the source's.
	/// </summary>
	public class ElementState5 {
		
		public bool IsDirty;
		
		public long Checksum;
		
		public ElementBounds Bounds;
		
		#region Constructors & Destructor
		
		/// <summary>
		/// Construction runs ResetState and so __init, so a new instance starts with IsDirty false,
		/// Checksum 0 and fresh default bounds; the cast throws InvalidCastException if the context
		/// is not a __GlobalContext.
		/// </summary>
		public ElementState5(IGlobalContext GlobalContext)
		{
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		
		#endregion
		
		#region Methods
		
		public virtual void __init(IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			IsDirty = false;
			Checksum = 0;
			Bounds = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBounds(GlobalContext);
		}
		
		#region "explicit Deep copy methods"
		/// <summary>
		/// Builds a new instance, which runs __init, then overwrites every field from this one
		/// through __MOVE.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState5 __tmp = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState5(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			// The cast throws if obj is not an ElementState5.
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState5 source = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState5)obj;
			IsDirty = source.IsDirty;
			Checksum = source.Checksum;
			// Bounds is deep-copied rather than assigned, and this throws if the source's Bounds
			// is null.
			Bounds = (ElementBounds)source.Bounds.__getDeepCopy(GlobalContext);
		}
		
		#endregion
		
		#region "explicit InternalLinkage methods"
		/// <summary>
		/// Both flags are ignored; the method only reinitializes the fields and always returns
		/// false, like the ResetState methods of the other classes here.
		/// </summary>
		public virtual bool ResetState(bool primaryFlag, bool secondaryFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return(result);
		}
		
		#endregion
		#endregion
	}
	
	/// <summary>
	/// Holds a 16-bit position, two offsets, two fixed-size flags and a visibility flag.
	/// </summary>
	public class ElementBounds {
		
		public short X;
		
		public short Y;
		
		public short LeftOffset;
		
		public short TopOffset;
		
		public bool IsFixedWidth;
		
		public bool IsFixedHeight;
		
		public bool IsVisible;
		
		#region Constructors & Destructor
		
		public ElementBounds(IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Skips __init, leaving every field at its CLR default (offsets 0, IsVisible false);
		/// __getDeepCopy uses it because __MOVE then overwrites every field.
		/// </summary>
		public ElementBounds() {
		}
		
		#endregion
		
		#region Methods
		
		public virtual void __init(IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			X = 0;
			Y = 0;
			// The offsets start at -1 and visibility at true, unlike the zero defaults left by the
			// parameterless constructor.
			LeftOffset = -1;
			TopOffset = -1;
			IsFixedWidth = false;
			IsFixedHeight = false;
			IsVisible = true;
		}
		
		#region "explicit Deep copy methods"
		/// <summary>
		/// Unlike the other copies here, this builds the target with the parameterless constructor,
		/// so no __init runs before __MOVE.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBounds __tmp = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBounds();
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBounds source = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementBounds)obj;
			X = source.X;
			Y = source.Y;
			LeftOffset = source.LeftOffset;
			TopOffset = source.TopOffset;
			IsFixedWidth = source.IsFixedWidth;
			IsFixedHeight = source.IsFixedHeight;
			IsVisible = source.IsVisible;
		}
		
		#endregion
		
		#region "explicit InternalLinkage methods"
		public virtual bool ResetState(bool primaryFlag, bool secondaryFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return(result);
		}
		
		#endregion
		#endregion
	}
	
	// FUNCTION_BLOCK PRIVATE VisuScrollValueProvider
	public class ScrollValueProvider : global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementView {
		
		#region Constructors & Destructor
		
		public ScrollValueProvider(IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		
		#endregion
		
		#region Variables
		
		/// <summary>
		/// __init leaves this null, so SetClientData must run before Paint, HasChanged or
		/// HandleInput, which all dereference it.
		/// </summary>
		public global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 ClientData;
		
		/// <summary>
		/// The X axis uses MinimumX, MaximumX and ValueX; the Y axis uses MinimumY, MaximumY and
		/// ValueY.
		/// </summary>
		public ScrollRange Range;
		
		/// <summary>
		/// -1 means not registered. Initialize sets it to 0, and SetClientData prepares Range only
		/// when it is no longer -1.
		/// </summary>
		public int RegistrationId;
		
		/// <summary>
		/// Checksum of the last painted state. Paint compares against it through HasChanged, and
		/// HandleInput sets it to 0 to request a repaint.
		/// </summary>
		public long LastChecksum;
		
		public int SecondaryRegistrationId;
		
		/// <summary>
		/// Host that receives the scroll change in HandleInput; Initialize sets it.
		/// </summary>
		public global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost ScrollTarget;
		
		/// <summary>
		/// HandleInput sets this whenever it reaches the host branch, even if notification is then
		/// suppressed; Paint clears it when Cxl rejects the flags.
		/// </summary>
		public bool IsScrolling;
		
		#endregion
		
		#region Methods
		
		public virtual void __init(IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			ClientData = null;
			Range = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange(GlobalContext);
			RegistrationId = (int)-1;
			LastChecksum = 0;
			SecondaryRegistrationId = (int)-1;
			ScrollTarget = null;
			IsScrolling = false;
		}
		
		#region "explicit Deep copy methods"
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider __tmp = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		/// <summary>
		/// Value fields are copied, but ClientData, Range and ScrollTarget are assigned as
		/// references, so the copy and this instance share one ScrollRange and see each other's
		/// changes to it.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider source = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollValueProvider)obj;
			ClientData = source.ClientData;
			Range = source.Range;
			RegistrationId = source.RegistrationId;
			LastChecksum = source.LastChecksum;
			SecondaryRegistrationId = source.SecondaryRegistrationId;
			ScrollTarget = source.ScrollTarget;
			IsScrolling = source.IsScrolling;
		}
		
		#endregion
		
		#region "explicit InternalLinkage methods"
		public virtual bool ResetState(bool primaryFlag, bool secondaryFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return(result);
		}
		
		#endregion
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Combines the range's own checksum with ClientData.GlobalData.ahg.qe.cs through
		/// VisuFctAddChecksum, then keeps only the low 32 bits (4294967295 is 0xFFFFFFFF).
		/// </summary>
		public virtual long ComputeChecksum(IGlobalContext GlobalContext)
		{
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			long checksum = 0L;
			checksum = (long)((long)(__globalContext.Visuelembase.VisuFctAddChecksum(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).GetChecksum(GlobalContext), ClientData.GlobalData.ahg.qe.cs(GlobalContext), GlobalContext) & 4294967295));
			return checksum;
		}
		
		/// <summary>
		/// Ignores its flag and always returns false.
		/// </summary>
		public virtual bool CheckReady(bool secondaryFlag, IGlobalContext GlobalContext)
		{
			bool ready = false;
			return ready;
		}
		
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Sets the X-axis bounds, and does nothing when Range equals E.yd. The pair is not ordered
		/// or checked, so a MinValue above MaxValue is stored as given, and GetWidth then always
		/// returns MinValue.
		/// </summary>
		public virtual void SetRange(int MinValue, int MaxValue, IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			if (!(Range == __globalContext.Visuelembase.E.yd)) {
				((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).MinimumX = MinValue;
				((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).MaximumX = MaxValue;
			}
		}
		
		/// <summary>
		/// Y-axis counterpart of SetRange; GetHeight reads these bounds.
		/// </summary>
		public virtual void SetLimits(int MinValue, int MaxValue, IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			if (!(Range == __globalContext.Visuelembase.E.yd)) {
				((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).MinimumY = MinValue;
				((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).MaximumY = MaxValue;
			}
		}
		
		/// <summary>
		/// Stores the value unclamped in ValueX and always returns false; clamping happens only
		/// when GetWidth reads it, so ValueX can sit outside the range.
		/// </summary>
		public virtual bool TryMove(int value, IGlobalContext GlobalContext) {
			bool moved = false;
			((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).ValueX = (int)value;
			return moved;
		}
		
		#endregion
		
		#region Methods
		
		public virtual void Paint(long flags, IGlobalContext GlobalContext)
		{
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			// Preprocessing
			if (!(__globalContext.Visuelembase.Cxl(flags, GlobalContext))) {
				// When Cxl rejects these flags, the scrolling state left by HandleInput is
				// dropped.
				IsScrolling = false;
			}
			
			// Draw the object
			if (((__globalContext.Visuelembase.Cdb(flags, GlobalContext)) || (HasChanged(GlobalContext)) || (0 != (flags & 32)))) {
				// Drawing happens when Cdb accepts the flags, when the checksum differs from
				// LastChecksum, or when bit 0x20 of flags is set; HasChanged is evaluated only if
				// Cdb returns false. The new checksum is stored before drawing, so the next Paint
				// skips drawing unless something has changed.
				LastChecksum = ((long)(ComputeChecksum(GlobalContext) & 4294967295));
				// Passes minimum X, minimum Y, maximum X, maximum Y and then the clamped current X
				// and Y to PaintBuffer.cmr. Each value is narrowed with DINT_TO_INT and then sent
				// through ahg.auv for X or ahg.auu for Y.
				ClientData.PaintBuffer.cmr(ClientData.GlobalData.ahg.auv(__Predefined.__ConversionFunctions.DINT_TO_INT(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).MinimumX), GlobalContext), ClientData.GlobalData.ahg.auu(__Predefined.__ConversionFunctions.DINT_TO_INT(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).MinimumY), GlobalContext), ClientData.GlobalData.ahg.auv(__Predefined.__ConversionFunctions.DINT_TO_INT(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).MaximumX), GlobalContext), ClientData.GlobalData.ahg.auu(__Predefined.__ConversionFunctions.DINT_TO_INT(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).MaximumY), GlobalContext), ClientData.GlobalData.ahg.auv(__Predefined.__ConversionFunctions.DINT_TO_INT(GetWidth(GlobalContext)), GlobalContext), ClientData.GlobalData.ahg.auu(__Predefined.__ConversionFunctions.DINT_TO_INT(GetHeight(GlobalContext)), GlobalContext), GlobalContext);
			}
		}
		
		/// <summary>
		/// Runs the event through a StepCommand and returns false when it reports no move.
		/// Otherwise it shifts both values by the drag delta, requests a repaint, tells
		/// ScrollTarget the change and returns true.
		/// </summary>
		public virtual bool HandleInput(global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent visuEvent, IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			bool handled = false;
			int previousX = 0;
			int previousY = 0;
			global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ISeekable seekable = null;
			bool notify = false;
			global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand step = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.StepCommand(GlobalContext);
			global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint delta = new global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			// Preprocessing
			step.Index = ClientData.GlobalData.ahn;
			step.Info = (global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent;
			step.Execute(GlobalContext);
			// The parameter is replaced by a copy of the step's event; this changes only the local
			// variable, not the caller's object.
			visuEvent = (global::_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)step.Info.__getDeepCopy(GlobalContext);
			// Check needed preconditions
			if (step.HasMove) {
				
				// Check whether the drag handle was moved
				delta = __globalContext.Visuelembase.Cal(step, ClientData.GlobalData.ahg.bio(GlobalContext), GlobalContext);
				// Get new mouse "position"
				previousX = (int)GetWidth(GlobalContext);
				// These hold the clamped values before the move and serve as the baseline for the
				// reported change. Example: on a 0..100 axis at 40, a delta.X of 5 sets ValueX to
				// 35 and reports -5; at 2, the same delta sets ValueX to -3, GetWidth clamps that
				// to 0, and the report is -2.
				previousY = (int)GetHeight(GlobalContext);
				// A move with zero delta on both axes still falls through to the repaint and
				// notify steps below, which then send a change of 0.
				if (((delta.X != 0) | (delta.Y != 0))) {
					// Set new value
					((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementView)this).TryMove(previousX - delta.X, GlobalContext);
					((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementView)this).TryResize(previousY - delta.Y, GlobalContext);
				}
			}
			else {
				// With no move, returns false without touching LastChecksum, IsScrolling or the
				// host.
				return handled;
			}
			// Something has happened. We want a repaint of the scrollbar
			LastChecksum = 0;
			
			// Something has changed. We want to inform the owner about the new scroll value
			if (!(ScrollTarget == __globalContext.Visuelembase.E.yd)) {
				// Clearing LastChecksum above makes the next HasChanged report a change unless the
				// computed checksum is itself 0.
				notify = true;
				IsScrolling = true;
				if ((seekable = ScrollTarget as global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ISeekable) != null) {
					// A seekable target whose SetTime(0) returns false gets no SetPosition call;
					// any other target is notified.
					if (!(seekable.SetTime(0, GlobalContext))) {
						notify = false;
					}
				}
				if (notify) {
					// Sends, for each axis, the new clamped value minus the old one, narrowed with
					// DINT_TO_INT.
					ScrollTarget.SetPosition(__Predefined.__ConversionFunctions.DINT_TO_INT(GetWidth(GlobalContext) - previousX), __Predefined.__ConversionFunctions.DINT_TO_INT(GetHeight(GlobalContext) - previousY), GlobalContext);
				}
			}
			// Returns true for any move, whether or not a host exists or was notified.
			handled = true;
			return handled;
		}
		
		/// <summary>
		/// Recomputes the checksum on each call; both sides are masked to 32 bits, so the
		/// comparison is like for like.
		/// </summary>
		public virtual bool HasChanged(IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			bool changed = false;
			changed = (bool)(LastChecksum != ComputeChecksum(GlobalContext));
			return changed;
		}
		
		#endregion
		
		#region 
		
		/// <summary>
		/// Each call replaces ScrollTarget. Only a call made while an id is -1 sets that id to 0;
		/// later calls leave the ids at 0.
		/// </summary>
		public virtual void Initialize(global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost host, IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			ScrollTarget = host;
			if ((RegistrationId == -1)) {
				// Register for automatic border check
				RegistrationId = (int)0;
				
				// Sanity check
				if ((RegistrationId == -1)) {
					__globalContext.Visuelembase.Gb(new __Predefined.__IecString(79, "Visu.VisuScrollValueProvider.Initialize: Registering clientspecific data failed"), __globalContext.Cmplog.Evw.ewa, GlobalContext);
				}
			}
			if ((SecondaryRegistrationId == -1)) {
				// Register for automatic border check
				SecondaryRegistrationId = (int)0;
				
				// Sanity check
				if ((RegistrationId == -1)) {
					__globalContext.Visuelembase.Gb(new __Predefined.__IecString(79, "Visu.VisuScrollValueProvider.Initialize: Registering clientspecific data failed"), __globalContext.Cmplog.Evw.ewa, GlobalContext);
				}
			}
		}
		
		/// <summary>
		/// Y-axis counterpart of TryMove: ValueY is stored unclamped and the result is always
		/// false.
		/// </summary>
		public virtual bool TryResize(int value, IGlobalContext GlobalContext)
		{
			bool resized = false;
			((global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).ValueY = (int)value;
			return resized;
		}
		
		/// <summary>
		/// Clamps ValueX into MinimumX..MaximumX as Max(min, Min(value, max)). On a 0..100 axis,
		/// 150 gives 100, -3 gives 0 and 40 gives 40. If MinimumX exceeds MaximumX, the minimum
		/// wins: with min 10, max 5 and value 7, Min(7,5) is 5 and Max(10,5) is 10.
		/// </summary>
		public virtual int GetWidth(IGlobalContext GlobalContext)
		{
			int width = 0;
			int clamped = 0;
			clamped = (int)System.Math.Max(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).MinimumX, System.Math.Min(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).ValueX, ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).MaximumX));
			width = (int)clamped;
			return width;
		}
		
		/// <summary>
		/// Same clamp on the Y axis with MinimumY, ValueY and MaximumY.
		/// </summary>
		public virtual int GetHeight(IGlobalContext GlobalContext)
		{
			int height = 0;
			int clamped = 0;
			clamped = (int)System.Math.Max(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).MinimumY, System.Math.Min(((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).ValueY, ((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).MaximumY));
			height = (int)clamped;
			return height;
		}
		
		/// <summary>
		/// Stores clientData. If Initialize has run and Range is not yet set up, Range is zeroed
		/// and then marked set up. That zeroing also clears bounds from any earlier SetRange or
		/// SetLimits call, so those belong after the first SetClientData; a call before Initialize
		/// leaves Range untouched.
		/// </summary>
		public virtual void SetClientData(global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, IGlobalContext GlobalContext) {
			this.ClientData = clientData;
			if ((RegistrationId != -1)) {
				if ((((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).IsSetUp == false)) {
					((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).ResetState(false, false, GlobalContext);
					((_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)Range).IsSetUp = (bool)true;
				}
			}
		}
		
		/// <summary>
		/// Returns IsScrolling as it stands.
		/// </summary>
		public virtual bool GetIsScrolling(IGlobalContext GlobalContext) {
			bool scrolling = false;
			bool current = false;
			current = IsScrolling;
			scrolling = current;
			return scrolling;
		}
		
		#endregion
		
		#region "explicit InternalLinkage methods"
		
		/// <summary>
		/// Does nothing.
		/// </summary>
		public virtual void Prepare(IGlobalContext GlobalContext)
		{
		}
		#endregion
	}
	
	/// <summary>
	/// IsSetUp records that SetClientData has already zeroed this range once.
	/// </summary>
	public class ScrollRange {
		
		public bool IsSetUp;
		
		public int MinimumX;
		
		public int MinimumY;
		
		public int MaximumX;
		
		public int MaximumY;
		
		public int ValueX;
		
		public int ValueY;
		#region "Constructor & Destructor"
		
		/// <summary>Initializes a new instance of the <see cref="ScrollRange"/> class.</summary>
		/// <param name="GlobalContext">Reference to global context</param>
		public ScrollRange(IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			this.ResetState(false, false, GlobalContext);
		}
		#endregion
		
		#region Methods
		
		/// <summary>Resets the fields to their initial values.</summary>
		/// <param name="GlobalContext">Reference to global context</param>
		public virtual void __init(IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			IsSetUp = false;
			MinimumX = 0;
			MinimumY = 0;
			MaximumX = 0;
			MaximumY = 0;
			ValueX = 0;
			ValueY = 0;
		}
		
		#region "explicit Deep copy methods"
		/// <summary>Returns a deep copy of the struct instance.</summary>
		/// <param name="GlobalContext">Reference to global context</param>
		/// <returns>System.Object.</returns>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange __tmp = new global::_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange(GlobalContext);
			__tmp.__MOVE(this, GlobalContext);
			return __tmp;
		}
		
		/// <summary>Copies the specified object.</summary>
		/// <param name="obj">The object to copy</param>
		/// <param name="GlobalContext">Reference to global context</param>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext) {
			global::__GlobalContext __globalContext = (global::__GlobalContext)GlobalContext;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange source = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ScrollRange)obj;
			IsSetUp = source.IsSetUp;
			MinimumX = source.MinimumX;
			MinimumY = source.MinimumY;
			MaximumX = source.MaximumX;
			MaximumY = source.MaximumY;
			ValueX = source.ValueX;
			ValueY = source.ValueY;
		}
		
		#endregion
		
		#region "explicit Hash methods"
		/// <summary>  explict hash for struct</summary>
		public virtual long __checksum() {
			// Folds the fields in a fixed order: each value goes through __Rotate.ror with shift 2
			// and width 32 and is added, then the running sum goes through ror with shift 3. A
			// field's position in the sequence therefore changes its contribution, and reordering
			// these lines changes the checksums. IsSetUp adds one of two fixed constants. The sum
			// is not masked here; ComputeChecksum masks it after combining.
			long hash = 0;
			hash = hash + __Predefined.__Rotate.ror((long)((IsSetUp) ? (65552) : (131840)), 2, 32); hash = __Predefined.__Rotate.ror(hash, 3, 32);
			hash = hash + __Predefined.__Rotate.ror((long)((long)MinimumX), 2, 32); hash = __Predefined.__Rotate.ror(hash, 3, 32);
			hash = hash + __Predefined.__Rotate.ror((long)((long)MinimumY), 2, 32); hash = __Predefined.__Rotate.ror(hash, 3, 32);
			hash = hash + __Predefined.__Rotate.ror((long)((long)MaximumX), 2, 32); hash = __Predefined.__Rotate.ror(hash, 3, 32);
			hash = hash + __Predefined.__Rotate.ror((long)((long)MaximumY), 2, 32); hash = __Predefined.__Rotate.ror(hash, 3, 32);
			hash = hash + __Predefined.__Rotate.ror((long)((long)ValueX), 2, 32); hash = __Predefined.__Rotate.ror(hash, 3, 32);
			hash = hash + __Predefined.__Rotate.ror((long)((long)ValueY), 2, 32); hash = __Predefined.__Rotate.ror(hash, 3, 32);
			return hash;
		}
		
		#endregion
		
		#region "explicit InternalLinkage methods"
		/// <summary>
		/// Reinitializes every field to zero or false, including IsSetUp, and always returns false.
		/// </summary>
		public virtual bool ResetState(bool primaryFlag, bool secondaryFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return(result);
		}
		
		#endregion
		#endregion
		
		#region "explicit InternalLinkage methods"
		public virtual void Prepare(IGlobalContext GlobalContext)
		{
		}
		#endregion
		
		#region "explicit CS methods"
		/// <summary>
		/// Forwards to __checksum; ComputeChecksum reads the range's checksum through this method.
		/// </summary>
		public virtual long GetChecksum(IGlobalContext GlobalContext) {
			return this.__checksum();
		}
		#endregion
	}
	
	/// <summary>
	/// Two mode constants, 0 for disabled and 1 for enabled.
	/// </summary>
	public class ScrollModes2 {
		public const long Disabled = 0;
		public const long Enabled = 1;
	}
}
