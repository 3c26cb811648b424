namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuGenerated;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
	
	
	public class VisualElement3 : IElementTable, IElementAccessor
	{
		public ElementLook Config;
		public FilledColorScheme Style;
		public short priority;
		public long currentMode;
		public long flags;
		public IStateHandler[] handlers;
		public short lastHandlerIndex;
		
		
		/// <summary>
		/// Constructor with FB instantiation
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public VisualElement3(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			Reset(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Default initialization
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			this.Config = new ElementLook(GlobalContext);
			this.Config.Version = 4;
			this.Config.ValueA = 1;
			this.Config.ValueB = 0;
			this.Style = new FilledColorScheme(GlobalContext);
			// Colours are kept as 32-bit values held in a long.
			this.Style.PrimaryColor = 4286611584L;
			this.Style.SecondaryColor = 4294967295L;
			this.priority = 0;
			this.currentMode = 0L;
			this.flags = globals.Visuelembase.Cv.abh;
			// Five listener slots, indices 0 through 4; lastHandlerIndex must stay equal to the
			// highest valid index because RegisterHandler, RemoveHandler and Dispatch all loop up
			// to it inclusive.
			this.handlers = __ArrayCopy.__CREATE_27(new int[] {5}, GlobalContext);
			this.lastHandlerIndex = 4;
		}
		
		/// <summary>
		/// Creates a copy of this instance. 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			VisualElement3 copy = new VisualElement3(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		/// <summary>
		/// Copy the values of one instance to another instance. 
		/// </summary>
		/// <param name="obj">Instance which values are copied.</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisualElement3 source = ((VisualElement3)(obj));
			this.Config = ((ElementLook)(source.Config.__getDeepCopy(GlobalContext)));
			this.Style = ((FilledColorScheme)(source.Style.__getDeepCopy(GlobalContext)));
			this.priority = source.priority;
			this.currentMode = source.currentMode;
			this.flags = source.flags;
			// Handler slots are copied element by element into this instance's own array rather
			// than sharing the source array.
			__ArrayCopy.__MOVE(source.handlers, this.handlers, GlobalContext);
			this.lastHandlerIndex = source.lastHandlerIndex;
		}
		
		/// <summary>
		/// Aufruf beim Laden der Viss im Editor. Defaultwerte für alle Variablen setzen. 
		/// </summary>
		/// <param name="retainFlag">IN/OUT, TYPE BOOL</param>
		/// <param name="copyFlag">IN/OUT, TYPE BOOL</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
		
		/// <summary>
		/// Die Hauptpriorität setzen. (Z-Order vom MainContainer) 
		/// </summary>
		/// <param name="newPriority">IN/OUT, TYPE INT</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool SetPriority(short newPriority, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			bool result = false;
			this.priority = newPriority;
			return result;
		} // SetPriority
		
		/// <param name="clientData">IN/OUT, TYPE Visuelembase_ParameterList (FUNC couldn&apos;t use VAR_IN_OUT-Parameter)</param>
		/// <param name="pageName">IN/OUT, TYPE T_AnsiString</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual long OpenPage(ClientData2 clientData, __IecString pageName, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			// Works on a private copy of the page name so the caller's string is never changed by
			// the calls below.
			pageName = ((__IecString)(pageName.__getDeepCopy()));
			long result = 0; short[] slots;
			VisualElementState state; 
			// Twenty slot entries, all set to -1 before being handed to ihf, which fills them for
			// the named page.
			slots = __ArrayCopy.__CREATE_1(new int[] {20}, GlobalContext);
			slots[0] = -1;
			slots[1] = -1;
			slots[2] = -1;
			slots[3] = -1;
			slots[4] = -1;
			slots[5] = -1;
			slots[6] = -1;
			slots[7] = -1;
			slots[8] = -1;
			slots[9] = -1;
			slots[10] = -1;
			slots[11] = -1;
			slots[12] = -1;
			slots[13] = -1;
			slots[14] = -1;
			slots[15] = -1;
			slots[16] = -1;
			slots[17] = -1;
			slots[18] = -1;
			slots[19] = -1;
			state = null;
			VisualElementState scratch = new VisualElementState(GlobalContext);
			state = clientData.InputData.afe;
			globals.Visuelembase.ihf(pageName, slots, GlobalContext);
			// The result is masked to its low 32 bits, as a DWORD status, before it is passed on
			// to the listeners.
			result = globals.Visuelembase.iic(clientData, state, scratch, globals.Visuelembase.Cv.aau, 0, slots, null, GlobalContext) & 4294967295L; 
			this.Dispatch(clientData, state.ParentElement, state.Element, state.Visualisation, result, GlobalContext);
			return result;
		} // OpenPage
		
		/// <param name="config">IN/OUT, TYPE T_Container</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool SetConfig(ElementLook config, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			config = ((ElementLook)(config.__getDeepCopy(GlobalContext)));
			bool result = false;
			this.Config = ((ElementLook)(config.__getDeepCopy(GlobalContext)));
			return result;
		} // SetConfig
		
		/// <summary>
		/// Setzen vom ModifiedFlags. 
		/// </summary>
		/// <param name="newFlags">IN/OUT, TYPE DWORD</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool SetFlags(long newFlags, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			bool result = false;
			// Only the low 32 bits are stored, so a value such as 0x1_0000_0001 is kept as 1.
			this.flags = newFlags & 4294967295L;
			return result;
		} // SetFlags
		
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual FilledColorScheme GetStyleCopy(IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			FilledColorScheme result = new FilledColorScheme(GlobalContext);
			FilledColorScheme copy = new FilledColorScheme(GlobalContext);
			// Returns a copy so a caller cannot alter this element's style through the returned
			// object.
			copy = ((FilledColorScheme)(this.Style.__getDeepCopy(GlobalContext)));
			result = ((FilledColorScheme)(copy.__getDeepCopy(GlobalContext)));
			return result;
		} // GetStyleCopy
		
		/// <summary>
		/// Liefert den Status von den ModifiedFlags zurück 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual long GetFlags(IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			long result = 0;
			long current = 0;
			current = this.flags & 4294967295L;
			result = current & 4294967295L;
			return result;
		} // GetFlags
		
		/// <param name="clientData">IN/OUT, TYPE Visuelembase_ParameterList (FUNC couldn&apos;t use VAR_IN_OUT-Parameter)</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual long Activate(ClientData2 clientData, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			long result = 0;
			// Activating is showing the page with the flag set in Cv.cwg; the status is reduced to
			// 32 bits.
			result = this.ShowPage(clientData, globals.Visuelembase.Cv.cwg, GlobalContext) & 4294967295L;
			return result;
		} // Activate
		
		/// <summary>
		/// Update all ModifiedFlags 
		/// </summary>
		/// <param name="clientData">IN/OUT, TYPE Visuelembase_ParameterList (FUNC couldn&apos;t use VAR_IN_OUT-Parameter)</param>
		/// <param name="changedFlags">IN, TYPE DWORD</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual long ProcessFlags(ClientData2 clientData, long changedFlags, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			long result = 0;
			VisualElementState state = null;
			state = clientData.InputData.afe;
			// Only acts when the Cv.dfd bit is present in changedFlags; listeners are notified
			// with Cv.dfd whether or not the bit was set.
			if ((changedFlags & globals.Visuelembase.Cv.dfd) != 0 )
			{
				// Order is passed through a wrapper because hpi changes it by reference; the value
				// is written back and IsLocked is set so ClearFlagByte can undo it later.
				if (globals.Visuelembase.gwr(state.Order, 1, GlobalContext))
				{
					ShortWrapper orderWrapper = new ShortWrapper();
					orderWrapper.value = state.Order;
					globals.Visuelembase.hpi(orderWrapper, 1, GlobalContext);
					state.Order = orderWrapper.value;
					state.IsLocked = true;
				}
			}
			this.Dispatch(clientData, state.ParentElement, state.Element, state.Visualisation, globals.Visuelembase.Cv.dfd, GlobalContext);
			return result;
		} // ProcessFlags
		
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual ElementLook GetConfigCopy(IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			ElementLook result = new ElementLook(GlobalContext);
			ElementLook copy = new ElementLook(GlobalContext);
			copy = ((ElementLook)(this.Config.__getDeepCopy(GlobalContext)));
			result = ((ElementLook)(copy.__getDeepCopy(GlobalContext)));
			return result;
		} // GetConfigCopy
		
		/// <param name="style">IN/OUT, TYPE T_Rect</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool SetStyle(FilledColorScheme style, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			style = ((FilledColorScheme)(style.__getDeepCopy(GlobalContext)));
			bool result = false;
			this.Style = ((FilledColorScheme)(style.__getDeepCopy(GlobalContext)));
			return result;
		} // SetStyle
		
		/// <param name="clientData">IN/OUT, TYPE Visuelembase_ParameterList (FUNC couldn&apos;t use VAR_IN_OUT-Parameter)</param>
		/// <param name="changedFlags">IN, TYPE DWORD</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual long ClearFlagByte(ClientData2 clientData, long changedFlags, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			long result = 0;
			VisualElementState state = null;
			state = clientData.InputData.afe;
			if ((changedFlags & globals.Visuelembase.Cv.dfd) != 0 )
			{
				// Only a state locked by ProcessFlags is reverted, so calling this twice changes
				// Order only once.
				if (state.IsLocked)
				{
					ShortWrapper orderWrapper = new ShortWrapper();
					orderWrapper.value = state.Order;
					globals.Visuelembase.Visu_FctSetByteFlag(orderWrapper, 1, GlobalContext);
					state.Order = orderWrapper.value;
					state.IsLocked = false;
				}
			}
			// Unlike ProcessFlags, this notifies no listeners.
			return result;
		} // ClearFlagByte
		
		/// <param name="clientData">IN/OUT, TYPE Visuelembase_ParameterList (FUNC couldn&apos;t use VAR_IN_OUT-Parameter)</param>
		/// <param name="pageFlags">IN, TYPE DWORD</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual long ShowPage(ClientData2 clientData, long pageFlags, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			long result = 0; short[] slots;
			VisuRectangle emptyRect; VisualElementState state; IVisualElementIEC previousElement = null;
			slots = __ArrayCopy.__CREATE_1(new int[] {20}, GlobalContext);
			slots[0] = -1;
			slots[1] = -1;
			slots[2] = -1;
			slots[3] = -1;
			slots[4] = -1;
			slots[5] = -1;
			slots[6] = -1;
			slots[7] = -1;
			slots[8] = -1;
			slots[9] = -1;
			slots[10] = -1;
			slots[11] = -1;
			slots[12] = -1;
			slots[13] = -1;
			slots[14] = -1;
			slots[15] = -1;
			slots[16] = -1;
			slots[17] = -1;
			slots[18] = -1;
			slots[19] = -1;
			emptyRect = new VisuRectangle(GlobalContext);
			state = null;
			state = clientData.InputData.afe;
			// Both slot tables are reset to -1 before the page changes, so no earlier slot entries
			// stay in effect.
			__ArrayCopy.__MOVE(slots, state.PrimarySlots, GlobalContext);
			__ArrayCopy.__MOVE(slots, state.SecondarySlots, GlobalContext);
			// The element shown before the change is kept so listeners receive it as the primary
			// element in the notification below.
			previousElement = state.Element;
			// Without the Cv.cwi bit the parent element is cleared.
			if ((pageFlags & globals.Visuelembase.Cv.cwi) == 0 )
			{
				state.ParentElement = null;
			}
			// Without the Cv.cwh bit, the pending element becomes the parent, and the three stored
			// rectangles move down one step: input takes output, output takes temp, and temp
			// becomes an empty rectangle; each move happens only when ewi reports true for the
			// target.
			if ((pageFlags & globals.Visuelembase.Cv.cwh) == 0 )
			{
				state.Element = null;
				state.ParentElement = state.PendingElement;
				state.PendingElement = null;
				if (globals.Visuelembase.ewi(state.InputStore, GlobalContext))
				{
					state.InputStore = ((VisuRectangle)(state.OutputStore.__getDeepCopy(GlobalContext)));
				}
				if (globals.Visuelembase.ewi(state.OutputStore, GlobalContext))
				{
					state.OutputStore = ((VisuRectangle)(state.TempStore.__getDeepCopy(GlobalContext)));
				}
				state.TempStore = ((VisuRectangle)(emptyRect.__getDeepCopy(GlobalContext)));
			}
			// These fields are always reset, regardless of pageFlags, and IsDirty forces a redraw.
			state.Handle = 0;
			state.Visualisation = null;
			state.Level = -1;
			state.IsDirty = true;
			state.Slot = -1;
			this.Dispatch(clientData, previousElement, null, ((IVisuManager)globals.Visuelembase.Ct.aab).GetCurrentVisu(clientData, GlobalContext), pageFlags, GlobalContext);
			return result;
		} // ShowPage
		
		/// <param name="index">IN, TYPE INT</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool RemoveHandler(short index, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			bool result = false;
			result = false;
			// Indices outside 0..lastHandlerIndex are rejected and return false; clearing an empty
			// slot still returns true.
			if ((index >= 0 ) & ( index <= this.lastHandlerIndex))
			{
				this.handlers[index] = null;
				result = true;
			}
			return result;
		} // RemoveHandler
		
		/// <summary>
		/// Setzen des Event-Listener. 
		/// </summary>
		/// <param name="handler">IN/OUT, TYPE Visuelembase_EventListener</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual short RegisterHandler(IStateHandler handler, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			short result = 0; short index = 0;
			result = -1;
			index = 0;
			// Takes the first free slot and returns its index; returns -1 when all five are in
			// use, and registering the same handler twice fills two slots.
			while ((index <= this.lastHandlerIndex))
			{
				if (this.handlers[index] == globals.Visuelembase.Constants2.NullObject )
				{
					{
						this.handlers[index] = handler; 
						result = index;
						return result;
					}
				}
				index = (short)(index + 1);
			}
			return result;
		} // RegisterHandler
		
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual short GetPriority(IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			short result = 0;
			short current = 0;
			current = this.priority;
			result = current;
			return result;
		} // GetPriority
		
		/// <param name="clientData">IN/OUT, TYPE Visuelembase_ParameterList (FUNC couldn&apos;t use VAR_IN_OUT-Parameter)</param>
		/// <param name="action">IN, TYPE DWORD</param>
		/// <param name="argument">IN, TYPE DWORD</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual long ReplacePage(ClientData2 clientData, long action, long argument, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			long result = 0;
			VisualElementState state = null;
			VisualElementState scratch = new VisualElementState(GlobalContext);
			// Nothing happens and 0 is returned while the flags are equal to Cv.abf.
			if ( ! (this.GetFlags(GlobalContext) == globals.Visuelembase.Cv.abf) )
			{
				state = clientData.InputData.afe;
				result = globals.Visuelembase.iic(clientData, state, scratch, action, argument, null, null, GlobalContext) & 4294967295L; 
				this.Dispatch(clientData, state.ParentElement, state.Element, state.Visualisation, result, GlobalContext);
			}
			return result;
		} // ReplacePage
		
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void OnCleanup(IGlobalContext GlobalContext)  // Visuelembase_inl
		{		
		} // OnCleanup
		
		/// <param name="clientData">IN/OUT, TYPE Visuelembase_ParameterList (FUNC couldn&apos;t use VAR_IN_OUT-Parameter)</param>
		/// <param name="element">IN/OUT, TYPE IVisualElement</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual long OpenElement(ClientData2 clientData, IVisualElementIEC element, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			long result = 0;
			VisualElementState state = null;
			VisualElementState scratch = new VisualElementState(GlobalContext);
			state = clientData.InputData.afe;
			result = globals.Visuelembase.iic(clientData, state, scratch, globals.Visuelembase.Cv.aav, 0, null, element, GlobalContext) & 4294967295L; 
			this.Dispatch(clientData, state.ParentElement, state.Element, state.Visualisation, result, GlobalContext);
			return result;
		} // OpenElement
		
		/// <param name="clientData">IN/OUT, TYPE Visuelembase_ParameterList (FUNC couldn&apos;t use VAR_IN_OUT-Parameter)</param>
		/// <param name="paintEvent">IN/OUT, TYPE Cmpvisuhandler_PaintPara</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual long RequestMode(ClientData2 clientData, VisuEvent paintEvent, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			long result = 0;
			ElementCommand command = null;
			VisuPoint point = new VisuPoint(GlobalContext);
			IVisualisationIEC visualisation = null;
			long savedSource = 0;
			VisuRectangle rect = new VisuRectangle(GlobalContext);
			// A paint request is only handled while the state has a current element.
			if ( ! (clientData.InputData.afe.Element == globals.Visuelembase.Constants2.NullObject) )
			{
				// While the global fiq flag is clear the request is not painted; it only records a
				// pending flag, fis for akn or akh sources and fir for every other source, and
				// returns 0.
				if ( ! (clientData.GlobalData.fiq) )
				{
					if (((paintEvent.Source == globals.Cmpvisuhandler.EventKind.akn)) | ((paintEvent.Source == globals.Cmpvisuhandler.EventKind.akh)))
					{
						clientData.GlobalData.fis = true;
					}
					else
					{
						clientData.GlobalData.fir = true;
					}
					return result;
				}
				command = ((IVisuManager)globals.Visuelembase.Ct.aab).GetDialogHost(GlobalContext);
				command.SetClientData(clientData, GlobalContext);
				// The source is saved and restored before returning, so the caller's event comes
				// back with its original source even though it is rewritten below; cxn is true
				// only for the duration of that processing.
				savedSource = paintEvent.Source & 4294967295L;
				if (paintEvent.Source == globals.Cmpvisuhandler.EventKind.akn )
				{
					paintEvent.Source = globals.Cmpvisuhandler.EventKind.akh & 4294967295L; 
				}
				else
				{
					paintEvent.Source = globals.Cmpvisuhandler.EventKind.akg & 4294967295L; 
				}
				clientData.InputData.cxn = true;
				// Painting is skipped when the rewritten source already equals currentMode.
				if ( ! (this.currentMode == paintEvent.Source) )
				{
					visualisation = ((IVisuManager)globals.Visuelembase.Ct.aab).GetCurrentVisu(clientData, GlobalContext);
					rect = ((VisuRectangle)(clientData.InputData.afe.TempStore.__getDeepCopy(GlobalContext)));
					point = globals.Visuelembase.ijl(rect, GlobalContext);
					VisuEvent eventRef = paintEvent;
					globals.Visuelembase.iju(point, eventRef, GlobalContext);
					paintEvent.Sequence = ((paintEvent.Sequence | globals.Visuelembase.E.ctq) & 4294967295L);
					// For an akg source, hpm is called first with the akj source and then again
					// with akg, so the element is painted in both modes.
					if (paintEvent.Source == globals.Cmpvisuhandler.EventKind.akg )
					{
						paintEvent.Source = globals.Cmpvisuhandler.EventKind.akj & 4294967295L; 
						globals.Visuelembase.hpm(visualisation, clientData, paintEvent, command, 0, GlobalContext);
						paintEvent.Source = globals.Cmpvisuhandler.EventKind.akg & 4294967295L; 
					}
					globals.Visuelembase.hpm(visualisation, clientData, paintEvent, command, 0, GlobalContext);
					if (clientData.InputData.afc.fte(GlobalContext))
					{
						clientData.InputData.afc.dpy(clientData.InputData.afe.TempStore, GlobalContext);
					}
				}
				paintEvent.Source = savedSource & 4294967295L; 
				clientData.InputData.cxn = false;
			}
			return result;
		} // RequestMode
		
		/// <param name="clientData">IN/OUT, TYPE Visuelembase_ParameterList (FUNC couldn&apos;t use VAR_IN_OUT-Parameter)</param>
		/// <param name="primaryElement">IN/OUT, TYPE IVisualElement</param>
		/// <param name="secondaryElement">IN/OUT, TYPE IVisualElement</param>
		/// <param name="visualisation">IN/OUT, TYPE IVisualisation</param>
		/// <param name="status">IN, TYPE DWORD</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool Dispatch(ClientData2 clientData, IVisualElementIEC primaryElement, IVisualElementIEC secondaryElement, IVisualisationIEC visualisation, long status, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			bool result = false;
			short index = 0;
			ElementContext context = new ElementContext(GlobalContext);
			// With neither element set there is nothing to report and no listener is called.
			if ((primaryElement == globals.Visuelembase.Constants2.NullObject) & ( secondaryElement == globals.Visuelembase.Constants2.NullObject))
			{
				return result;
			}
			context.ClientData = clientData;
			context.Visualisation = visualisation;
			context.PrimaryElement = primaryElement;
			context.SecondaryElement = secondaryElement;
			context.Status = status & 4294967295L; 
			index = 0;
			// Listeners run in slot order 0 to 4 and empty slots are skipped; all listeners share
			// the same context object.
			while ((index <= this.lastHandlerIndex))
			{
				if ( ! (this.handlers[index] == globals.Visuelembase.Constants2.NullObject) )
				{
					{
						this.handlers[index].dmj(context, GlobalContext);
					}
				}
				index = (short)(index + 1);
			}
			return result;
		} // Dispatch
	}
	
	public class TextSource
	{
		
		
		/// <summary>
		/// Constructor with FB instantiation
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public TextSource(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			Reset(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Default initialization
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
		}
		
		/// <summary>
		/// Creates a copy of this instance. 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			TextSource copy = new TextSource(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		/// <summary>
		/// Copy the values of one instance to another instance. 
		/// </summary>
		/// <param name="obj">Instance which values are copied.</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			TextSource source = ((TextSource)(obj));
		}
		
		/// <summary>
		/// Aufruf beim Laden der Viss im Editor. Defaultwerte für alle Variablen setzen. 
		/// </summary>
		/// <param name="retainFlag">IN/OUT, TYPE BOOL</param>
		/// <param name="copyFlag">IN/OUT, TYPE BOOL</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
	}
	
	public class TextReader
	{
		public __IecString text;
		public char[] chars;
		public __IecString delimiter;
		public short delimiterLength;
		public short position;
		public int length;
		
		
		/// <summary>
		/// Constructor with FB instantiation
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public TextReader(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			Reset(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Default initialization
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			this.text = new __IecString();
			this.delimiter = new __IecString();
			this.delimiterLength = 0;
			this.position = 0;
			this.length = 0;
		}
		
		/// <summary>
		/// Creates a copy of this instance. 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			TextReader copy = new TextReader(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		/// <summary>
		/// Copy the values of one instance to another instance. 
		/// </summary>
		/// <param name="obj">Instance which values are copied.</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			TextReader source = ((TextReader)(obj));
			this.text.__MOVE(source.text);
			// chars is copied as a reference, so the copy and the source share one character
			// buffer until either one loads new text.
			this.chars = source.chars;
			this.delimiter.__MOVE(source.delimiter);
			this.delimiterLength = source.delimiterLength;
			this.position = source.position;
			this.length = source.length;
		}
		
		/// <summary>
		/// Aufruf beim Laden der Viss im Editor. Defaultwerte für alle Variablen setzen. 
		/// </summary>
		/// <param name="retainFlag">IN/OUT, TYPE BOOL</param>
		/// <param name="copyFlag">IN/OUT, TYPE BOOL</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
		
		/// <summary>
		/// When an instance disposes, all allocated resources should released. 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void OnCleanup(IGlobalContext GlobalContext)  // Visuelembase_inl
		{		
		} // OnCleanup
		
		/// <summary>
		/// Liefert den CurIndex der String-Parameter zurück 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual short GetPosition(IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			short result = 0;
			short current = 0;
			current = this.position;
			result = current;
			return result;
		} // GetPosition
		
		/// <summary>
		/// Initialisert den ParameterString, argv ist der eigentliche String, delim beinhaltet auch den String nach dem gesucht wird z.B. &quot;,&quot; 
		/// </summary>
		/// <param name="argv">IN/OUT, TYPE T_AnsiString</param>
		/// <param name="delim">IN/OUT, TYPE T_AnsiString</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool Initialize(__IecString argv, __IecString delim, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			argv = argv.__getDeepCopy();
			delim = delim.__getDeepCopy();
			bool result = false;
			// text is overwritten by value and then passed to LoadText, so chars points at this
			// reader's own text field rather than the caller's argument.
			this.text.__MOVE(argv);
			this.LoadText(this.text, delim, GlobalContext);
			return result;	
		} // Initialize
		
		/// <summary>
		/// Getter-Methode des Parameters. curPos liefert die Anfangsposition des ersten gefundenen Strings und pos die Endposition zurück. 
		/// </summary>
		/// <param name="isEnd">IN/OUT, TYPE BOOL</param>
		/// <param name="curPos">IN/OUT, TYPE INT</param>
		/// <param name="pos">IN/OUT, TYPE INT</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual __IecString NextToken(BoolWrapper isEnd, IntWrapper curPos, IntWrapper pos, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__IecString token = new __IecString();
			int index = 0;
			int start = 0;
			bool found = false;
			int end = 0;
			start = this.position;
			curPos.value = start;
			// The outer loop advances position by one per character, so each call consumes exactly
			// one token plus the delimiter that ended it; the next call starts right after that
			// delimiter.
			while ((this.position < this.length))
			{
				index = 0;
				// With an empty delimiter this inner loop never runs, so no token is ever found
				// and the call just walks position to the end of the text.
				while (( ! ( index > this.delimiterLength - 1) ))
				{
					// A token ends either at a character that matches any one delimiter character
					// or at the last character of the text, so a trailing token without a closing
					// delimiter is still returned.
					if ((this.chars[this.position] == this.delimiter.getCharacter(index)) | ((this.position == this.length - 1) ))
					{
						// On the last character the end index stays on that character unless it is
						// itself a delimiter, in which case the token stops one character earlier.
						if ((this.position == this.length - 1) )
						{
							end = this.position;
							if (this.chars[this.position] == this.delimiter.getCharacter(index) )
							{
								// A delimiter that is the only remaining character yields an empty
								// token: found is set but no characters are copied and pos keeps
								// its previous value.
								if (start == this.position)
								{
									found = true;
									break;
								}
								else
								{
									end = end - 1;
								}
							}
						}
						else
						{
							// For a delimiter found before the end, the token runs from start up
							// to the character before the delimiter; for "ab,c" with delimiter ","
							// the first call gives "ab", curPos 0 and pos 1, and leaves position
							// at 3.
							end = this.position - 1;
						}
						// Caps the token at 257 characters (start through start + 256), so a
						// longer run between delimiters is cut rather than copied in full.
						end = System.Math.Min(start + 256, end);
						// The delimiter loop counter is reused here as the copy index; the break
						// below leaves the delimiter loop before index could be misread as a
						// delimiter position.
						index = start;
						while (( ! ( index > end) ))
						{
							token.setCharacter(index - start, this.chars[index]);
							index = index + 1;
						}
						// Writes a terminating zero after the copied characters, at offset end -
						// start + 1.
						token.setCharacter(index - start, '\0');
						pos.value = end;
						found = true;
						break;
					}
					index = index + 1;
				}
				// Incremented even when a token was found, which steps over the delimiter;
				// position is a short, so texts longer than 32767 characters would wrap it.
				this.position = (short)(this.position + 1);
				if (found)
				{
					break;
				}
			}
			// isEnd is only ever set to true here, never reset, so the caller has to clear it
			// before calling again; it turns true once the whole text has been consumed.
			if (this.position == this.length)
			{
				isEnd.value = true;
			}
			return token;
		} // NextToken
		
		/// <summary>
		/// Initialisert den ParameterString, argv ist der eigentliche String, delim beinhaltet auch den String nach dem gesucht wird z.B. &quot;,&quot; 
		/// </summary>
		/// <param name="argv">IN/OUT, TYPE T_AnsiString</param>
		/// <param name="delim">IN/OUT, TYPE T_AnsiString</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void LoadText(__IecString argv, __IecString delim, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			delim = delim.__getDeepCopy();
			// chars refers to the text's character buffer instead of copying it, so a later change
			// to that string object is seen by the next NextToken call.
			this.chars = argv.value;
			this.delimiter.__MOVE(delim);
			// Both lengths come from the same string-length helper and are narrowed from DINT to
			// INT, so they must stay within the short/int ranges used by position and the loops.
			this.delimiterLength =  __ConversionFunctions.DINT_TO_INT(globals.Stringutils.etw(delim.value, GlobalContext));
			// Loading new text always restarts reading at the first character.
			this.position = 0;
			this.length =  __ConversionFunctions.DINT_TO_INT(globals.Stringutils.etw(argv.value, GlobalContext));
		} // LoadText
		
		/// <summary>
		/// Setzen des CurIndex 
		/// </summary>
		/// <param name="newPosition">IN/OUT, TYPE INT</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool SetPosition(short newPosition, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			bool result = false;
			// No bounds check is made; a value outside 0..length makes NextToken either return
			// nothing or index outside chars.
			position = newPosition;
			return result;
		} // SetPosition
	}
	
	public class ItemState2
	{
		public short itemIndex;
		public TextSource text;
		
		
		/// <summary>
		/// Constructor with FB instantiation
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public ItemState2(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			Reset(false, false, GlobalContext);
		}
		
		/// <summary>
		/// Default initialization
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			this.itemIndex = 0;
			this.text = new TextSource(GlobalContext);
		}
		
		/// <summary>
		/// Creates a copy of this instance. 
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
			ItemState2 copy = new ItemState2(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		
		/// <summary>
		/// Copy the values of one instance to another instance. 
		/// </summary>
		/// <param name="obj">Instance which values are copied.</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ItemState2 source = ((ItemState2)(obj));
			this.itemIndex = source.itemIndex;
			this.text = ((TextSource)(source.text.__getDeepCopy(GlobalContext)));
		}
		
		/// <summary>
		/// Aufruf beim Laden der Viss im Editor. Defaultwerte für alle Variablen setzen. 
		/// </summary>
		/// <param name="retainFlag">IN/OUT, TYPE BOOL</param>
		/// <param name="copyFlag">IN/OUT, TYPE BOOL</param>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public virtual bool Reset(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext) // Visuelembase_inl
		{		
			__init(GlobalContext);
			bool result = false;
			return result;
		} // Reset
	}
	
	public class LayoutDefaults
	{
		public short maxWidth;
		public short margin;
		public short padding;
		public short spacing;
		public short defaultX;
		public short defaultY;
		public short offset;
		public short defaultIndex;
		
		
		/// <summary>
		/// Default initialization
		/// </summary>
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public LayoutDefaults(IGlobalContext GlobalContext) 
		{			
			this.maxWidth = 100;
			this.margin = 20;
			this.padding = 20;
			this.spacing = 40;
			this.defaultX = -1;
			// Default coordinates are negative, -1 and -2, and defaultIndex is -1.
			this.defaultY = -2;
			this.offset = 0;
			this.defaultIndex = -1;
		}
		
		/// <param name="GlobalContext">Central object on which all tasks are synchronized.</param>
		public void __Init(IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext)(GlobalContext);
		}
	}
}
