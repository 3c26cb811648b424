namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	
	public class VisuInputData: PELTELOR.ElreVia.VisuGenerated.IVisu_InputData {
	
		public ElementBinding MainFrame;
		public ClientInputSlotTable Palette;
		public ElementSlotTable Fonts;
		public ElementState2 Cursor;
		public VisualElementGroup Timers;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint ValueHandler;
		public TooltipHandler Bindings;
		public System.Int16 Scale;
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC HoverElement;
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC FocusElement;
		public System.Int16 Opacity;
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC PressedElement;
		public System.Boolean IsDirty;
		public ElementBinding Overlay;
		public EditboxElement EditboxInput;
		public EditboxInputState Scrolling;
		public VisualElementState Animation;
		public DialogState2 Styles;
		public System.Boolean IsVisible;
		public System.Boolean IsEnabled;
		public System.Boolean IsLocked;
		public System.Int64 Ticks;
		public System.Boolean IsCaptured;
		/// <summary>
		/// The client's input flags: IsReplayingClick is
		/// set while the page holder replays a focused element's click (VisualElement3.RequestMode), cxp asks the element
		/// handler to replace the page once.
		/// </summary>
		public System.Boolean IsReplayingClick;
		public System.Boolean cxp;
		/// <summary>An element that the element handler clears at the start of each painting cycle (nothing reads it).</summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC cro;
		/// <summary>
		/// The client's last input event (GlobalData.LastInputEvent is the same): the element handler hands each event that it
		/// has sent to the visualisation to its exp, which is ElementSnapshot.Capture (Image.Runtime.visu.cs: it keeps the
		/// pointer and key events and drops the others; nothing else created an ElementSnapshot).
		/// </summary>
		public ElementSnapshot LastInputEvent;
		/// <summary>The layer that WinControlElement2.Paint sets before it paints (the name it writes; no other line reads it).</summary>
		public ElementLayer Paint;
		
		public VisuInputData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			this.Prepare(false,false,GlobalContext);
		}
		/// <summary>
		/// Scale and Opacity start at 1, not 0, while every flag starts false and all three element
		/// references start null.
		/// </summary>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			MainFrame = new ElementBinding(GlobalContext);
			Palette = new ClientInputSlotTable(GlobalContext);
			Fonts = new ElementSlotTable(GlobalContext);
			Cursor = new ElementState2(GlobalContext);
			Timers = new VisualElementGroup(GlobalContext);
			ValueHandler = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			Bindings = new TooltipHandler(GlobalContext);
			Scale = 1;
			HoverElement = null;
			FocusElement = null;
			Opacity = 1;
			PressedElement = null;
			IsDirty = false;
			Overlay = new ElementBinding(GlobalContext);
			EditboxInput = new EditboxElement(GlobalContext);
			Scrolling = new EditboxInputState(GlobalContext);
			Animation = new VisualElementState(GlobalContext);
			Styles = new DialogState2(GlobalContext);
			IsVisible = false;
			IsEnabled = false;
			IsLocked = false;
			Ticks = 0;
			IsCaptured = false;
			IsReplayingClick = false;
			cxp = false;
			cro = null;
			LastInputEvent = new ElementSnapshot(GlobalContext);
			Paint = new ElementLayer(GlobalContext);
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			__GlobalContext localGL;localGL = (__GlobalContext)GlobalContext;
			VisuInputData localCopy;localCopy = new VisuInputData(GlobalContext);
			localCopy.__MOVE(this,GlobalContext);
			return localCopy;
		}
		/// <summary>
		/// Every nested object is deep-copied, but HoverElement, FocusElement and PressedElement
		/// are shared references, so the copy points at the same elements.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			VisuInputData _inst_;_inst_ = (VisuInputData)obj;
			// Each source member must be non-null, or its __getDeepCopy call throws partway and
			// leaves this object half overwritten.
			MainFrame = (ElementBinding)_inst_.MainFrame.__getDeepCopy(GlobalContext);
			Palette = (ClientInputSlotTable)_inst_.Palette.__getDeepCopy(GlobalContext);
			Fonts = (ElementSlotTable)_inst_.Fonts.__getDeepCopy(GlobalContext);
			Cursor = (ElementState2)_inst_.Cursor.__getDeepCopy(GlobalContext);
			Timers = (VisualElementGroup)_inst_.Timers.__getDeepCopy(GlobalContext);
			ValueHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)_inst_.ValueHandler.__getDeepCopy(GlobalContext);
			Bindings = (TooltipHandler)_inst_.Bindings.__getDeepCopy(GlobalContext);
			Scale = _inst_.Scale;
			HoverElement = _inst_.HoverElement;
			FocusElement = _inst_.FocusElement;
			Opacity = _inst_.Opacity;
			PressedElement = _inst_.PressedElement;
			IsDirty = _inst_.IsDirty;
			Overlay = (ElementBinding)_inst_.Overlay.__getDeepCopy(GlobalContext);
			EditboxInput = (EditboxElement)_inst_.EditboxInput.__getDeepCopy(GlobalContext);
			Scrolling = (EditboxInputState)_inst_.Scrolling.__getDeepCopy(GlobalContext);
			Animation = (VisualElementState)_inst_.Animation.__getDeepCopy(GlobalContext);
			Styles = (DialogState2)_inst_.Styles.__getDeepCopy(GlobalContext);
			IsVisible = _inst_.IsVisible;
			IsEnabled = _inst_.IsEnabled;
			IsLocked = _inst_.IsLocked;
			Ticks = _inst_.Ticks;
			IsCaptured = _inst_.IsCaptured;
			IsReplayingClick = _inst_.IsReplayingClick;
			cxp = _inst_.cxp;
			cro = _inst_.cro;
			LastInputEvent = (ElementSnapshot)_inst_.LastInputEvent.__getDeepCopy(GlobalContext);
			Paint = (ElementLayer)_inst_.Paint.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Flags are ignored; every call rebuilds all members and returns false.
		/// </summary>
		public virtual System.Boolean Prepare(System.Boolean initRetains, System.Boolean inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext){
			this.__init(GlobalContext);
			System.Boolean __prettyName__rtv;
			__prettyName__rtv = false;
			return __prettyName__rtv;
		}
		/// <summary>
		/// Returns the live EditboxInput object, not a copy, so changes made through it alter this
		/// data.
		/// </summary>
		public PELTELOR.ElreVia.VisuGenerated.IVisu_EditboxInput Get_editboxinput(){
			return EditboxInput;
		}
	}
}
