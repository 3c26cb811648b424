namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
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
			this.flags = globals.Visuelembase.Constants.PhaseTwo;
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
			state = clientData.InputData.Animation;
			globals.Visuelembase.ParseElementIds(pageName, slots, GlobalContext);
			// The result is masked to its low 32 bits, as a DWORD status, before it is passed on
			// to the listeners.
			result = globals.Visuelembase.iic(clientData, state, scratch, globals.Visuelembase.Constants.StatusNine, 0, slots, null, GlobalContext) & 4294967295L; 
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
			result = this.ShowPage(clientData, globals.Visuelembase.Constants.cwg, GlobalContext) & 4294967295L;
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
			state = clientData.InputData.Animation;
			// Only acts when the DialogListChanged bit is present in changedFlags; listeners are notified
			// with DialogListChanged whether or not the bit was set.
			if ((changedFlags & globals.Visuelembase.Constants.DialogListChanged) != 0 )
			{
				// Order is passed through a wrapper because ClearWrapperBits changes it by reference; the value
				// is written back and IsLocked is set so ClearFlagByte can undo it later.
				if (globals.Visuelembase.gwr(state.Order, 1, GlobalContext))
				{
					ShortWrapper orderWrapper = new ShortWrapper();
					orderWrapper.value = state.Order;
					globals.Visuelembase.ClearWrapperBits(orderWrapper, 1, GlobalContext);
					state.Order = orderWrapper.value;
					state.IsLocked = true;
				}
			}
			this.Dispatch(clientData, state.ParentElement, state.Element, state.Visualisation, globals.Visuelembase.Constants.DialogListChanged, GlobalContext);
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
			state = clientData.InputData.Animation;
			if ((changedFlags & globals.Visuelembase.Constants.DialogListChanged) != 0 )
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
			state = clientData.InputData.Animation;
			// Both slot tables are reset to -1 before the page changes, so no earlier slot entries
			// stay in effect.
			__ArrayCopy.__MOVE(slots, state.PrimarySlots, GlobalContext);
			__ArrayCopy.__MOVE(slots, state.SecondarySlots, GlobalContext);
			// The element shown before the change is kept so listeners receive it as the primary
			// element in the notification below.
			previousElement = state.Element;
			// Without the FocusChanged bit the parent element is cleared.
			if ((pageFlags & globals.Visuelembase.Constants.FocusChanged) == 0 )
			{
				state.ParentElement = null;
			}
			// Without the Cv.cwh bit, the pending element becomes the parent, and the three stored
			// rectangles move down one step: input takes output, output takes temp, and temp
			// becomes an empty rectangle; each move happens only when IsEmptyRect reports true for the
			// target.
			if ((pageFlags & globals.Visuelembase.Constants.cwh) == 0 )
			{
				state.Element = null;
				state.ParentElement = state.PendingElement;
				state.PendingElement = null;
				if (globals.Visuelembase.IsEmptyRect(state.InputStore, GlobalContext))
				{
					state.InputStore = ((VisuRectangle)(state.OutputStore.__getDeepCopy(GlobalContext)));
				}
				if (globals.Visuelembase.IsEmptyRect(state.OutputStore, GlobalContext))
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
			this.Dispatch(clientData, previousElement, null, ((IVisuManager)globals.Visuelembase.Commands.Port).GetCurrentVisu(clientData, GlobalContext), pageFlags, GlobalContext);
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
			if ( ! (this.GetFlags(GlobalContext) == globals.Visuelembase.Constants.PhaseZero) )
			{
				state = clientData.InputData.Animation;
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
			state = clientData.InputData.Animation;
			result = globals.Visuelembase.iic(clientData, state, scratch, globals.Visuelembase.Constants.StatusSixteen, 0, null, element, GlobalContext) & 4294967295L; 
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
			cmpvisuhandler.VisuPoint point = new cmpvisuhandler.VisuPoint(GlobalContext);
			IVisualisationIEC visualisation = null;
			long savedSource = 0;
			VisuRectangle rect = new VisuRectangle(GlobalContext);
			// A paint request is only handled while the state has a current element.
			if ( ! (clientData.InputData.Animation.Element == globals.Visuelembase.Constants2.NullObject) )
			{
				// While the global fiq flag is clear the request is not painted; it only records a
				// pending flag, fis for akn or akh sources and fir for every other source, and
				// returns 0.
				if ( ! (clientData.GlobalData.fiq) )
				{
					if (((paintEvent.Source == globals.Cmpvisuhandler.EventKind.akn)) | ((paintEvent.Source == globals.Cmpvisuhandler.EventKind.MouseUp)))
					{
						clientData.GlobalData.fis = true;
					}
					else
					{
						clientData.GlobalData.fir = true;
					}
					return result;
				}
				command = ((IVisuManager)globals.Visuelembase.Commands.Port).GetDialogHost(GlobalContext);
				command.SetClientData(clientData, GlobalContext);
				// The source is saved and restored before returning, so the caller's event comes
				// back with its original source even though it is rewritten below; IsReplayingClick is true
				// only for the duration of that processing.
				savedSource = paintEvent.Source & 4294967295L;
				if (paintEvent.Source == globals.Cmpvisuhandler.EventKind.akn )
				{
					paintEvent.Source = globals.Cmpvisuhandler.EventKind.MouseUp & 4294967295L; 
				}
				else
				{
					paintEvent.Source = globals.Cmpvisuhandler.EventKind.MouseDown & 4294967295L; 
				}
				clientData.InputData.IsReplayingClick = true;
				// Painting is skipped when the rewritten source already equals currentMode.
				if ( ! (this.currentMode == paintEvent.Source) )
				{
					visualisation = ((IVisuManager)globals.Visuelembase.Commands.Port).GetCurrentVisu(clientData, GlobalContext);
					rect = ((VisuRectangle)(clientData.InputData.Animation.TempStore.__getDeepCopy(GlobalContext)));
					point = globals.Visuelembase.GetRectangleCenter(rect, GlobalContext);
					VisuEvent eventRef = paintEvent;
					globals.Visuelembase.SetEventPoint(point, eventRef, GlobalContext);
					paintEvent.Sequence = ((paintEvent.Sequence | globals.Visuelembase.Constants2.StepEight) & 4294967295L);
					// For an akg source, hpm is called first with the akj source and then again
					// with akg, so the element is painted in both modes.
					if (paintEvent.Source == globals.Cmpvisuhandler.EventKind.MouseDown )
					{
						paintEvent.Source = globals.Cmpvisuhandler.EventKind.MouseMove & 4294967295L; 
						globals.Visuelembase.DispatchInputEvent(visualisation, clientData, paintEvent, command, 0, GlobalContext);
						paintEvent.Source = globals.Cmpvisuhandler.EventKind.MouseDown & 4294967295L; 
					}
					globals.Visuelembase.DispatchInputEvent(visualisation, clientData, paintEvent, command, 0, GlobalContext);
					if (clientData.InputData.EditboxInput.IsPending2(GlobalContext))
					{
						clientData.InputData.EditboxInput.SetSurroundingRect(clientData.InputData.Animation.TempStore, GlobalContext);
					}
				}
				paintEvent.Source = savedSource & 4294967295L; 
				clientData.InputData.IsReplayingClick = false;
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
						this.handlers[index].HandleState(context, GlobalContext);
					}
				}
				index = (short)(index + 1);
			}
			return result;
		} // Dispatch
	}
}
