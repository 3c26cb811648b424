using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces {
	#region enum TraceCallbackCommand

	/// <summary> command for PutTraceCallback method *</summary>
	public class TraceCallbackCommand {
		/// <summary> command for PutTraceCallback method *</summary>
		public const short Register = 0;
		/// <summary> command for PutTraceCallback method *</summary>
		public const short Unregister = 1;
	}

	#endregion

	#region enum InterfaceOffset

	/// <summary> interface offset for queryinterface requests *</summary>
	public class InterfaceOffset {
		/// <summary> interface offset for queryinterface requests *</summary>
		public const short Base = 0;
		/// <summary> interface offset for queryinterface requests *</summary>
		public const short First = 1;
		/// <summary> interface offset for queryinterface requests *</summary>
		public const short Second = 2;
	}

	#endregion

	#region struct CallError

	/// <summary>add additional error info for an error *</summary>
	public class CallError : IVisuStructElementCallError {
		/// <summary>error number at callers site *</summary>
		public long udiErrCode;
		/// <summary>error management, possible values: TIMEMGR_EMONERROR, TIMEMGR_EMONSCREEN, TIMEMGR_EMONEXCEP, TIMEMGR_EMONTRACE or TIMEMGR_EMONAPPL *</summary>
		public short iErrorMethod;
		/// <summary>error action, possible values: TIMEMGR_EACTIGNORE, TIMEMGR_EACTREPLACE or TIMEMGR_EACTRETRY *</summary>
		public short iErrorAction;
		/// <summary>text string with additional error informations *</summary>
		public char[] sAdditionalErrorInfo;
	
		/// <summary>
		/// Runs fb_init so the numeric fields start at zero. sAdditionalErrorInfo keeps its default
		/// of null until it is set or copied in.
		/// </summary>
		public CallError(IGlobalContext GlobalContext) {
      __GlobalContext g=(__GlobalContext)GlobalContext;
			fb_init(false,false,GlobalContext);
		}
    /// <summary>
    /// Resets only the three numeric fields. sAdditionalErrorInfo keeps whatever array it held, so
    /// a reused record can still carry text from an earlier error.
    /// </summary>
    public virtual void __init(IGlobalContext GlobalContext) {
      __GlobalContext g=(__GlobalContext)GlobalContext;
			udiErrCode = 0;
			iErrorMethod = 0;
			iErrorAction = 0;
			
		}

		/// <summary>
		/// The numeric fields are copied by value. The text array is copied by reference, so the
		/// copy and this record share one char array.
		/// </summary>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
      __GlobalContext g=(__GlobalContext)GlobalContext;
			// Builds the copy through the context constructor, so the cast to __GlobalContext also
			// runs here and throws for another context type.
			CallError b = new CallError(GlobalContext);
			b.__MOVE(this,GlobalContext);
			return b;
		}
		/// <summary>
		/// Throws InvalidCastException if obj is not a CallError.
		/// </summary>
		public virtual void __MOVE(object obj,IGlobalContext GlobalContext){
			CallError o = (CallError)obj;
			this.udiErrCode = o.udiErrCode;
			this.iErrorMethod = o.iErrorMethod;
			this.iErrorAction = o.iErrorAction;
			// Only the array reference is taken, so later writes into the array's characters show
			// in both records. Assigning a new array to either record does not affect the other.
			this.sAdditionalErrorInfo = o.sAdditionalErrorInfo;
		}
    
		/// <summary>
		/// Always returns false whatever the flags are. Both flags are ignored and only __init
		/// runs.
		/// </summary>
		public virtual bool fb_init(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
      
			bool fb_init = false;
			return fb_init;
		}
		#region IVisuStructElementCallError Members

		/// <summary>
		/// Takes a long, so the full range of an unsigned 32-bit error number fits with no sign
		/// change.
		/// </summary>
		public void Set_udierrcode(long udierrcode) {
			this.udiErrCode = udierrcode;
		}
	
		/// <summary>
		/// Stores the value as given with no range check, so values outside the documented error
		/// methods are kept unchanged.
		/// </summary>
		public void Set_ierrormethod(short ierrormethod) {
			this.iErrorMethod = ierrormethod;
	  }
	
		/// <summary>
		/// Stores the value as given with no range check, so values outside the documented error
		/// actions are kept unchanged.
		/// </summary>
		public void Set_ierroraction(short ierroraction) {
			this.iErrorAction = ierroraction;
		}
	
		/// <summary>
		/// Keeps the caller's array rather than a copy, so the caller's later edits to its
		/// characters show up in this record. Passing null clears the text.
		/// </summary>
		public void Set_sadditionalerrorinfo(char[] sadditionalerrorinfo) {
			this.sAdditionalErrorInfo = sadditionalerrorinfo;
		}
		
		#endregion
	}
	#endregion
	#region enum DockOption

	/// <summary> options used to dock a window to a viewport or another window *</summary>
	public class DockOption {
		/// <summary> options used to dock a window to a viewport or another window *</summary>
		public const short None = 0;
		/// <summary> options used to dock a window to a viewport or another window *</summary>
		public const short Left = 1;
		/// <summary> options used to dock a window to a viewport or another window *</summary>
		public const short Right = 2;
		/// <summary> options used to dock a window to a viewport or another window *</summary>
		public const short Top = 3;
		/// <summary> options used to dock a window to a viewport or another window *</summary>
		public const short Bottom = 4;
		/// <summary> options used to dock a window to a viewport or another window *</summary>
		public const short TopLeft = 5;
		/// <summary> options used to dock a window to a viewport or another window *</summary>
		public const short TopRight = 6;
		/// <summary> options used to dock a window to a viewport or another window *</summary>
		public const short BottomLeft = 7;
		/// <summary> options used to dock a window to a viewport or another window *</summary>
		public const short BottomRight = 8;
		/// <summary> options used to dock a window to a viewport or another window *</summary>
		public const short Center = 9;
		/// <summary> options used to dock a window to a viewport or another window *</summary>
		public const short Fill = 10;
	}

	#endregion

	#region enum WindowStyle

	/// <summary> option flags for style in twindowdescription *</summary>
	public class WindowStyle {
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short None = 0;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short Border = 1;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short Caption = 2;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short SystemMenu = 3;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short MinimizeBox = 4;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short MaximizeBox = 5;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short Resizable = 6;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short Modal = 7;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short Visible = 8;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short Disabled = 9;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short TopMost = 10;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short ToolWindow = 11;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short Child = 12;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short Popup = 13;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short HorizontalScroll = 14;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short VerticalScroll = 15;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short ClientEdge = 16;
		/// <summary> option flags for style in twindowdescription *</summary>
		public const short Transparent = 17;
	}

	#endregion

	#region enum ControlStyle

	/// <summary> selectable style for a specific control (button, checkbox, ....) *</summary>
	public class ControlStyle {
		/// <summary> selectable style for a specific control (button, checkbox, ....) *</summary>
		public const short Default = 0;
		/// <summary> selectable style for a specific control (button, checkbox, ....) *</summary>
		public const short Flat = 1;
		/// <summary> selectable style for a specific control (button, checkbox, ....) *</summary>
		public const short Raised = 2;
		/// <summary> selectable style for a specific control (button, checkbox, ....) *</summary>
		public const short Sunken = 3;
		/// <summary> selectable style for a specific control (button, checkbox, ....) *</summary>
		public const short ThreeD = 4;
		/// <summary> selectable style for a specific control (button, checkbox, ....) *</summary>
		public const short Custom = 5;
	}

	#endregion

	#region enum CheckControlStyle

	/// <summary>style control flags for radiobutton and checkbox *</summary>
	public class CheckControlStyle {
		/// <summary>style control flags for radiobutton and checkbox *</summary>
		public const short Standard = 0;
		/// <summary>style control flags for radiobutton and checkbox *</summary>
		public const short PushLike = 1;
		/// <summary>style control flags for radiobutton and checkbox *</summary>
		public const short Flat = 2;
	}

	#endregion

	#region enum SlidingPanelStyle

	/// <summary> styles for sliding panels *</summary>
	public class SlidingPanelStyle {
		/// <summary> styles for sliding panels *</summary>
		public const long None = 0;
		/// <summary> styles for sliding panels *</summary>
		public const long SlideLeft = 1;
		/// <summary> styles for sliding panels *</summary>
		public const long SlideRight = 2;
		/// <summary> styles for sliding panels *</summary>
		public const long SlideUp = 4;
		/// <summary> styles for sliding panels *</summary>
		public const long SlideDown = 16;
		/// <summary> styles for sliding panels *</summary>
		public const long Animated = 32;
	}

	#endregion
}
