/*
 * Wraps one child visual element as a dialog. ShowDialog records the element as Child and in slot
 * 0 of ChildElements, stores the client data, gets the dialog host through the global context's
 * Commands.Port, and opens the dialog there with flags from BuildDialogFlags. Painting, input and
 * size queries are passed on to Child, gated by the PaintState in Paint2, whose IsShown,
 * IsInitialized, RedrawPending and IsSuspended flags decide whether a call reaches the child.
 * CloseDialog and RefreshWithClientData clear IsShown and IsInitialized through ResetPaintState,
 * so Paint returns false until ShowDialog sets IsShown again. Child and Client start out null, so
 * ShowDialog, or SetChildElement plus SetClientData, has to run before Paint, HandleInput, GetSize
 * or UpdateGroupElement.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// Implements the dialog, visualisation and element interfaces at once, so the dialog host can
    /// treat this object as the dialog and as the active element, and callers can ask it for its
    /// element array.
    /// </summary>
    public class VisualDialog : PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC, PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, IVisualDispatcher, ElementOwner, IVisualElementProvider
    {
        /// <summary>
        /// Has exactly one slot, created by __init. Slot 0 normally holds the child, but ShowDialog
        /// puts a non-null replacement there instead, so it can differ from Child.
        /// </summary>
        public PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] ChildElements;
        /// <summary>
        /// One-entry id list set to 0 by __init and handed out by GetElementIdArray with a count of
        /// 1.
        /// </summary>
        public short[] ElementIds;
        /// <summary>
        /// Target of nearly every forwarded call (painting, input, size, visibility). It is null
        /// after __init, so those calls need ShowDialog or SetChildElement to have run first.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler Child;
        /// <summary>
        /// Client data of the current dialog, set through SetClientData. Paint reads its
        /// PaintBuffer and InputData on the first paint after showing, and UpdateGroupElement reads
        /// its GlobalData.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 Client;
        /// <summary>
        /// Display flags that gate Paint and HandleInput. ShowDialog sets IsShown and may set
        /// RedrawPending, Paint sets IsInitialized, and ResetPaintState clears IsShown and
        /// IsInitialized.
        /// </summary>
        public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PaintState Paint2;
        /// <summary>
        /// Starts at -1 in __init; RegisterClientData moves it to 0 the first time it runs while
        /// the commands report IsRunning.
        /// </summary>
        public int RegistrationState;

        /// <summary>
        /// Runs ResetState, which calls __init, so a new instance already has its one-slot arrays,
        /// a fresh PaintState and null Child and Client.
        /// </summary>
        public VisualDialog(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            // The cast throws InvalidCastException if the context is not a __GlobalContext, so
            // that type is a precondition of construction.
            __GlobalContext ldl_context = (__GlobalContext) GlobalContext;
            this.ResetState(false, false, GlobalContext);
        }

        /// <summary>
        /// Gives the instance new one-element arrays and a new PaintState, and drops any Child and
        /// Client. ResetState runs this, so a reset loses the shown state along with the child.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			__GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
			this.ChildElements = __ArrayCopy.__CREATE_40(new int[1] { 1 }, GlobalContext);
			this.ElementIds = __ArrayCopy.__CREATE_1(new int[1] { 1 }, GlobalContext);
			this.ElementIds[0] = (short) 0;
			this.Child = null;
			this.Client = null;
			this.Paint2 = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PaintState(GlobalContext);
			this.RegistrationState = (int) -1;
        }

        /// <summary>
        /// Builds a fresh instance and then has it take over this object's values through __MOVE.
        /// Child, Client and Paint2 are copied as references, so the copy shares the same
        /// PaintState and a flag change through either object shows in both.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
            VisualDialog lvh_dest = new VisualDialog(GlobalContext);
			lvh_dest.__MOVE(this, GlobalContext);
			return lvh_dest;
        }

        /// <summary>
        /// Despite the local name __dest, the receiver takes the values of obj: the two arrays go
        /// through __ArrayCopy.__MOVE, and the reference fields and RegistrationState are assigned
        /// from obj. obj must be a VisualDialog, or the cast throws.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			VisualDialog __dest = (VisualDialog) obj;
			__ArrayCopy.__MOVE(__dest.ChildElements, this.ChildElements, GlobalContext);
			__ArrayCopy.__MOVE(__dest.ElementIds, this.ElementIds, GlobalContext);
			this.Child = __dest.Child;
			this.Client = __dest.Client;
			this.Paint2 = __dest.Paint2;
			this.RegistrationState = (int) __dest.RegistrationState;
        }

		/// <summary>
		/// Ignores both flags and only re-runs __init, then returns false.
		/// </summary>
		public virtual bool ResetState(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{            
			this.__init( GlobalContext);
			
			bool nLocalResult = false;
						
			return nLocalResult;
		}
        
        /// <summary>
        /// Queries Child.IsFlagSet for the id, so Child must be set. The method's own result stays
        /// false whatever that call reports.
        /// </summary>
        public virtual bool GetUpdateRects(short id, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {       
            bool nLocalResult = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement lvh_state = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
			
			this.Child.IsFlagSet( id, GlobalContext);
			
			return nLocalResult;
        }

        /// <summary>
        /// Lets a child that implements IElementRenderer decide the paint flags by passing every
        /// argument on to RenderElement. Any other child gets the LevelOne constant. The mask keeps
        /// only the low 32 bits as an unsigned value, so a result of -1 comes back as 4294967295.
        /// </summary>
        public virtual long GetPaintFlags(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state1, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.VisualElementState state2, long flags1, long flags2, short[] idArray, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, short param1, short param2, short param3, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{            
			__GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
			long nLocalResult = (long) 0;
			
			if ((this.Child is PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementRenderer))
			{
			    nLocalResult = (long) (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementRenderer) this.Child).RenderElement( clientData, state1, state2, flags1, flags2, idArray, element, param1, param2, param3, GlobalContext)) & 4294967295L;
			}
			else
			{
			    nLocalResult = (long) (ldl_context.Visuelembase.Constants.LevelOne) & 4294967295L;
			}
						
			return nLocalResult;
		}

		/// <summary>
		/// Copies the point (it must be a VisuPoint, or the cast throws) and then reports false for
		/// every point.
		/// </summary>
		public virtual bool ContainsPoint(PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint point, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			point = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) point).__getDeepCopy(GlobalContext);
		
			bool nLocalResult = false;
						
			return nLocalResult;
		}

		/// <summary>
		/// Sets the child without touching client data or paint state. Slot 0 of ChildElements
		/// becomes null when the child does not implement IVisualElementIEC.
		/// </summary>
		public virtual bool SetChildElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler child, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{           
			bool nLocalResult = false;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler lvh_handler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler) null;
		    
			
			this.Child = child;
			this.ChildElements[0] = child as PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC;
						
			return nLocalResult;
		}

        public virtual bool SetStaticState(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			bool nLocalResult = false;
						
			return nLocalResult;
		}

        public virtual bool Update(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			bool nLocalResult = false;
						
			return nLocalResult;
		}

		public virtual bool RegisterClientData(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			__GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
			bool nLocalResult = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler lvh_child = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler) null;
			
			// Acts only while the state is still -1 and the commands report IsRunning. The
			// non-short-circuit & reads IsRunning even when the state has already moved on.
			if ((this.RegistrationState == -1) & ldl_context.Visuelembase.Commands.IsRunning)
			{
				// Moving the state off -1 makes every later call skip this block.
				this.RegistrationState = (int) 0;
				if (this.RegistrationState == -1)
				{
				    ldl_context.Visuelembase.LogMessage(new __IecString(81, "Visu.VisuFbPaintAfterAllDialog.Initialize: Registering clientspecific data failed"), ldl_context.Cmplog.EventFlags.FlagC, GlobalContext);
				}
			}
						
			return nLocalResult;
		}
		
		/// <summary>
		/// Returns 0 whatever the state.
		/// </summary>
		public virtual int GetDialogInterfaceSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			int nLocalResult = (int) 0;
						
			return nLocalResult;
		}

        /// <summary>
        /// Adds one in short arithmetic. In the default unchecked context 32767 wraps to -32768.
        /// </summary>
        public virtual short GetID(short id, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			short nLocalResult = (short) 0;
			
			nLocalResult = (short) (id + (short) 1);
						
			return nLocalResult;
		}

        public virtual string GetNamespace(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			string nLocalResult = "";
						
			return nLocalResult;
		}

        public virtual bool SetResult(short result, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			bool nLocalResult = false;
						
			return nLocalResult;
		}
	
		/// <summary>
		/// Leaves the mapping of the id and event to Visuelembase.ResolveEventCode and returns its
		/// code unchanged.
		/// </summary>
		public virtual short ResolveElementId(short id, PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent evt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			__GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
			short nLocalResult = (short) 0;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent lvh_evParam = evt;
		    short llo_return = ldl_context.Visuelembase.ResolveEventCode( id, lvh_evParam, GlobalContext);
			nLocalResult = llo_return;
						
			return nLocalResult;
		}

		/// <summary>
		/// Leaves the decision to Visuelembase.ProbeEventTarget and returns its answer as is.
		/// </summary>
		public virtual bool ProcessEvent(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent evt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{           
			__GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
			bool nLocalResult = false;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent lvh_evParam = evt;
		    bool llo_return = ldl_context.Visuelembase.ProbeEventTarget( lvh_evParam, GlobalContext);
			nLocalResult = llo_return;
						
			return nLocalResult;
		}
        
        /// <summary>
        /// Runs the refresh with the stored Client, so after this call the next Paint returns false
        /// until the dialog is shown again.
        /// </summary>
        public virtual bool UpdateClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			bool nLocalResult = false;
			
			this.RefreshWithClientData( this.Client, GlobalContext);
			
			return nLocalResult;
		}

		/// <summary>
		/// Returns no translator.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator GetTranslator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{           
			PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator nLocalResult = (PELTELOR.ElreVia.VisuGenerated.IVisuTextTranslator) null;
						
			return nLocalResult;
		}
        
        /// <summary>
        /// Asks the child for its visibility, then clears IsShown and IsInitialized through
        /// ResetPaintState. Child must be set.
        /// </summary>
        public virtual bool RefreshWithClientData(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			bool nLocalResult = false;
			
			this.Child.IsVisible( GlobalContext);
			this.ResetPaintState( clientData, GlobalContext);
			
			return nLocalResult;
		}
        
		/// <summary>
		/// Forwards to ShowDialog with extendedFlags false, so the 262144 bit is never added in
		/// BuildDialogFlags on this path.
		/// </summary>
		public virtual bool OpenDialogElement(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults defaults, bool option, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC replacement, bool redraw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{           
			// Works on a copy of the caller's state. ShowDialog copies it once more.
			state = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement) state.__getDeepCopy(GlobalContext);
		
			bool nLocalResult = false;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lvo_size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef llo_iwindow = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef) null;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand llp_idlgmgr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand) null;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler llq__dialog = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler) null;
			
			nLocalResult = this.ShowDialog( rect, clientData, element, state, defaults, option, replacement, redraw, false, GlobalContext);
						
			return nLocalResult;
		}

		/// <summary>
		/// Hands this dialog to the host's dialog list, clears the host's active element, resets
		/// the paint state, and switches animation back on. clientData must be non-null, and the
		/// Port and the host must have the cast types.
		/// </summary>
		public virtual bool CloseDialog(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{           
			__GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
			bool nLocalResult = false;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef lvh_window = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef) null;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand lvh_dlgmgr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand) null;
		    // Commands.Port must be an IVisuManager and the host it returns an ElementCommand, or
		    // these casts throw.
		    lvh_dlgmgr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand) (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager) ldl_context.Visuelembase.Commands.Port).GetDialogHost( GlobalContext));
		    // Yields null when the host is not a ParentRef, and the calls that follow go through
		    // this reference.
		    lvh_window = lvh_dlgmgr as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef;
		    ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IDialogManager2) lvh_window).AddDialogToList( this, clientData, (long) 0, GlobalContext);
		    // Passing null leaves the host with no active element. ShowDialog sets this dialog as
		    // active on open.
		    lvh_window.SetActiveElement( (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementOwner) null, GlobalContext);
		    // Clearing IsShown here makes later Paint calls return false right away.
		    this.ResetPaintState( clientData, GlobalContext);
		    clientData.InputData.Animation.IsEnabled = true;
						
			return nLocalResult;
		}
        
        /// <summary>
        /// clientData must be a ClientData2 or null, or the cast throws. The reference comparison
        /// only skips an assignment that would store the same object, and the result is false
        /// either way.
        /// </summary>
        public virtual bool SetClientData(PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			bool nLocalResult = false;
			
			if ((System.Object)(this.Client) != ((System.Object)((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) clientData)))
			{
			    this.Client = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2) clientData;
			}
						
			return nLocalResult;
		}

        /// <summary>
        /// Returns a new default ZoomableElement, whatever the clientData.
        /// </summary>
        public virtual PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement CreateDialogState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement nLocalResult = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement(GlobalContext);
						
			return nLocalResult;
		}

        /// <summary>
        /// Returns null as the instance.
        /// </summary>
        public virtual object GetInstance(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			object nLocalResult = null;
						
			return nLocalResult;
		}

        /// <summary>
        /// Returns null rather than the stored Client.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData GetClientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData nLocalResult = (PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData) null;
						
			return nLocalResult;
		}

        /// <summary>
        /// Returns false while the dialog is not shown. During a measure-string init pass it goes
        /// straight to the child. Otherwise the first paint after showing does one-time setup, a
        /// later paint carries out a pending redraw, and then, unless suspended, the child's
        /// IsMaskSet result is returned.
        /// </summary>
        public virtual bool Paint(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			__GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
			bool nLocalResult = false;
			short llm_len = (short) 1;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementRenderer llv_button = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementRenderer) null;
			long llu_ml = (long) 0;
			
			if (!this.Paint2.IsShown)
			{
			    return nLocalResult;
			}
			else if (ldl_context.Visuelembase.IsPaintInitMeasureString( flags, GlobalContext))
			{
			    // Skips the setup and redraw steps below, so the first-paint setup is still
			    // pending after this pass.
			    nLocalResult = this.Child.IsMaskSet( flags, GlobalContext);
			    return nLocalResult;
			}
			else
			{
			    // First paint since IsShown was set, or since ResetPaintState. The flag is set
			    // first, so tooltip clearing and timer reset run once per showing. This needs
			    // Client to be set.
			    if (!this.Paint2.IsInitialized)
			    {
			        this.Paint2.IsInitialized = true;
			        PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RenderTarget lvh_buffer = this.Client.PaintBuffer;
			        this.Client.InputData.Bindings.ClearTooltip( lvh_buffer, GlobalContext);
			        this.Client.InputData.Timers.Reset( GlobalContext);
			    }
			    else
			    {
			        // RedrawPending comes from ShowDialog called with redraw true. It is acted on
			        // only from the second paint on, because the first paint takes the setup
			        // branch instead.
			        if (this.Paint2.RedrawPending)
			        {
			            // Only a child that cannot render itself gets the default animation range
			            // filled here.
			            if (!(this.Child is PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementRenderer))
			            {
			                ldl_context.Visuelembase.FillDefaultRange( this.Client.InputData.Animation, (short) 0, GlobalContext);
			            }
			            
			            // Replaces the page for this client, then clears the flag so the
			            // replacement happens once per request.
			            ldl_context.Visuelembase.Commands.ItemHolder.ReplacePage( this.Client, ldl_context.Visuelembase.Constants.StatusOne, ldl_context.Visuelembase.Constants.ModeOne, GlobalContext);
			            this.Paint2.RedrawPending = false;
			        }
			    }
			    
			    // While suspended, painting returns false and the child is not asked.
			    if (this.Paint2.IsSuspended)
			    {

			    }
			    else
			    {
			        nLocalResult = this.Child.IsMaskSet( flags, GlobalContext);
			    }
			    return nLocalResult;
			}
		}

        /// <summary>
        /// Hands out the field itself, not a copy, with a count of 1, so a caller writing to slot 0
        /// changes what this dialog reports later.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] GetElementArray(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[] nLocalResult = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC[]) null;
			
			count.value = (short) 1;
			nLocalResult = this.ChildElements;
						
			return nLocalResult;
		}

        public virtual bool SetVisuFlagsInternal(long flags, long mask, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			bool nLocalResult = false;
						
			return nLocalResult;
		}

        /// <summary>
        /// Returns null, so no tooltip text.
        /// </summary>
        public virtual char[] GetTooltip(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			char[] nLocalResult = null;
						
			return nLocalResult;
		}
        
		/// <summary>
		/// Sets up and opens the dialog. It records the child and client data, gets the host, marks
		/// a redraw when asked, applies a replacement element, sets this dialog as the host's
		/// active element, marks it shown, lets the host compute the drop rectangle, and finally
		/// opens the dialog. The order matters: GetSize reads Child, so Child has to be set first.
		/// </summary>
		public virtual bool ShowDialog(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC element, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement state, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults defaults, bool option, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC replacement, bool redraw, bool extendedFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{           
			__GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
			// The copy, not the caller's object, goes to ComputeDropRect.
			state = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ZoomableElement) state.__getDeepCopy(GlobalContext);
		
			bool nLocalResult = false;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint lvo_size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef llo_iwindow = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef) null;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand llp_idlgmgr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand) null;
		    PELTELOR.ElreVia.VisuGenerated.IDialogManagerSupportsCallingElement llq_idialog = (PELTELOR.ElreVia.VisuGenerated.IDialogManagerSupportsCallingElement) null;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler llr_lVisuFbRef = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler) null;
		    // GetSize below calls through Child, so element must implement IVisibilityHandler.
		    // Otherwise Child becomes null.
		    llr_lVisuFbRef = element as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityHandler;
		    this.Child = llr_lVisuFbRef;
		    this.ChildElements[0] = llr_lVisuFbRef as PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC;
		    this.SetClientData( clientData, GlobalContext);
		    // Same host lookup as in CloseDialog, with the same cast preconditions on Port and the
		    // host.
		    llp_idlgmgr = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementCommand) (((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisuManager) ldl_context.Visuelembase.Commands.Port).GetDialogHost( GlobalContext));
		    llo_iwindow = llp_idlgmgr as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ParentRef;
		    // The pending flag is read by the next Paint that finds IsInitialized already set.
		    if (redraw)
		    {
		        if (!((object) this.Paint2 == ldl_context.Visuelembase.Constants2.NullObject))
		        {
		            this.Paint2.RedrawPending = true;
		        }
		    }
		    
		    // A replacement changes only what ChildElements reports. Child, and so painting and
		    // input, stays the original element.
		    if (!((object) replacement == ldl_context.Visuelembase.Constants2.NullObject))
		    {
		        this.ChildElements[0] = replacement;
		    }
		    
		    // The size comes from Child.GetVisuHandle and is passed to ComputeDropRect together
		    // with Paint2.Size.
		    lvo_size = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint) this.GetSize( GlobalContext);
		    llo_iwindow.SetActiveElement( this, GlobalContext);
		    // Set before the host opens the dialog, so a Paint issued during opening already
		    // passes the IsShown check.
		    this.Paint2.IsShown = true;
		    llo_iwindow.ComputeDropRect( rect, lvo_size, element, this, clientData, this.Paint2.Size, defaults, state, GlobalContext);
		    // Hosts that support a calling element get the element passed along through
		    // OpenDialog4. Other hosts get OpenDialogCore without it. Both receive flags from
		    // BuildDialogFlags and no output info list.
		    if ((llq_idialog = llp_idlgmgr as PELTELOR.ElreVia.VisuGenerated.IDialogManagerSupportsCallingElement) != ((PELTELOR.ElreVia.VisuGenerated.IDialogManagerSupportsCallingElement) null))
		    {
		        llq_idialog.OpenDialog4( ((PELTELOR.ElreVia.VisuGenerated.IVisualisationDialogIEC) this), ((PELTELOR.ElreVia.VisuGenerated.IVisuStructClientData) clientData), false, ((PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle) rect), (PELTELOR.ElreVia.VisuGenerated.IVisuStructDialogOutputInfoList) null, this.BuildDialogFlags( defaults, extendedFlags, GlobalContext), element, GlobalContext);
		    }
		    else
		    {
		        llp_idlgmgr.OpenDialogCore( this, clientData, false, rect, null, this.BuildDialogFlags( defaults, extendedFlags, GlobalContext), GlobalContext);
		    }
						
			return nLocalResult;
		}

        /// <summary>
        /// Leaves font, colour and flags untouched and returns false.
        /// </summary>
        public virtual bool GetTextProperties(PELTELOR.ElreVia.VisuGenerated.IVisuStructFont font, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper textColor, PELTELOR.ElreVia.ConvertedIECCode.LongWrapper textFlags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			bool nLocalResult = false;
						
			return nLocalResult;
		}

		/// <summary>
		/// Reports Child, not ChildElements[0], so after ShowDialog with a replacement this gives
		/// the original element.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC GetChildElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{           
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC nLocalResult = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) null;
		    PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC llm_child = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) null;
		    llm_child = this.Child as PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC;
		    nLocalResult = llm_child;
						
			return nLocalResult;
		}
        
        public virtual bool Initialize(PELTELOR.ElreVia.VisuGenerated.IVisualisationIEC visualisation, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			bool nLocalResult = false;
						
			return nLocalResult;
		}  
        
        /// <summary>
        /// The new rectangle is replaced by whatever Child.GetVisibleElement returns, so Child must
        /// be set.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle GetSurroundingRect(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			PELTELOR.ElreVia.VisuGenerated.IVisuStructSimpleRectangle nLocalResult = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			
			nLocalResult = this.Child.GetVisibleElement( GlobalContext);
						
			return nLocalResult;
		}

        /// <summary>
        /// Subtracts one in short arithmetic. In the default unchecked context -32768 wraps to
        /// 32767.
        /// </summary>
        public virtual short GetPreviousId(short id, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			short nLocalResult = (short) 0;
			
			nLocalResult = (short) (id - (short) 1);
						
			return nLocalResult;
		}

        /// <summary>
        /// Returns 0 as the result.
        /// </summary>
        public virtual short GetResult(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			short nLocalResult = (short) 0;
						
			return nLocalResult;
		}
        
        public virtual string GetName(bool fullName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			string nLocalResult = "";
						
			return nLocalResult;
		}  
        
        /// <summary>
        /// Like GetSurroundingRect, the fresh point is discarded in favour of Child.GetVisuHandle.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint GetSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint nLocalResult = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			
			nLocalResult = this.Child.GetVisuHandle( GlobalContext);
						
			return nLocalResult;
		}
        
        public virtual bool SetDialogInterface(PELTELOR.ElreVia.VisuGenerated.IDialogInterface dialogInterface, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			bool nLocalResult = false;
						
			return nLocalResult;
		}

        public virtual bool Destruct(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			bool nLocalResult = false;
						
			return nLocalResult;
		}

		public virtual bool Reinit(bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{            
			bool nLocalResult = false;
						
			return nLocalResult;
		}

        /// <summary>
        /// Starts from a fixed base value and ORs in single bits chosen by extended, defaults.Scale
        /// and defaults.Step. For example, extended true, Scale 0 and Step 2 give 16854016 | 262144
        /// | 4096 | 4194304 = 21314560. A Scale other than 0 or 1, or a Step other than 0 or 2,
        /// adds no bit. defaults must be non-null.
        /// </summary>
        public virtual long BuildDialogFlags(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.DisplayDefaults defaults, bool extended, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {            
			long nLocalResult = (long) 0;
			
			nLocalResult = (long) 16854016;
			if (extended)
			{
			    // The 32-bit mask does not change these values, because every bit used here lies
			    // below bit 32.
			    nLocalResult = (long) (nLocalResult | 262144) & 4294967295L;
			}
			
			if (defaults.Scale == 0)
			{
			    nLocalResult = (long) (nLocalResult | 4096) & 4294967295L;
			}
			else if (defaults.Scale == 1)
			{
			    nLocalResult = (long) (nLocalResult | 16384) & 4294967295L;
			}
			
			if (defaults.Step == 0)
			{
			    nLocalResult = (long) (nLocalResult | 2097152) & 4294967295L;
				
			}
			else if (defaults.Step == 2)
			{
			    nLocalResult = (long) (nLocalResult | 4194304) & 4294967295L;
				
			}
						
			return nLocalResult;
		}
		
		#region IVisualisationIEC/IVisualisationDialogIEC Member
		public virtual bool GetDialogInterface(PELTELOR.ElreVia.VisuGenerated.IDialogInterface dialogInterface, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{           
			bool nLocalResult = false;
						
			return nLocalResult;
		}
		
		/// <summary>
		/// Returns the field itself with a count of 1. Its single entry is 0 after __init.
		/// </summary>
		public virtual short[] GetElementIdArray(PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper count, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{           
			short[] nLocalResult = (short[]) null;
			
			count.value = (short) 1;
			nLocalResult = this.ElementIds;
						
			return nLocalResult;
		}
		
		/// <summary>
		/// Acts only when the child implements IVisibilityEditor, and then needs Client for its
		/// GlobalData.DrawBatch.
		/// </summary>
		public virtual void UpdateGroupElement(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{           
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityEditor llm_echild = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityEditor) null;
			
			if ((llm_echild = this.Child as PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IVisibilityEditor) != null)
			{
			    llm_echild.EditVisibility( this.Client.GlobalData.DrawBatch, GlobalContext);
			}	
	    }
	    
		public virtual void OnTick(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{           
		}
		#endregion

        /// <summary>
        /// While suspended, input is not passed on and false is returned. Otherwise evt must be a
        /// VisuEvent, or the cast throws, and the child's IsRefVisible answer is returned.
        /// </summary>
        public virtual bool HandleInput(PELTELOR.ElreVia.VisuGenerated.IVisuStructEvent evt, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			bool nLocalResult = false;
			short llm_iWindow = (short) -1;
			short llx_iCount = (short) 0;
			short lly_iBody = (short) 0;
			short llz_iDlg = (short) 0;
			PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC lma_pVisuElem = (PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC) null;
			
			if (this.Paint2.IsSuspended)
			{

			}
			else
			{
			    nLocalResult = this.Child.IsRefVisible( (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent) evt, GlobalContext);
			}
						
			return nLocalResult;
		}  
        
		/// <summary>
		/// Clearing both flags makes Paint return false until ShowDialog sets IsShown again. Once
		/// it is shown, the first paint repeats its one-time setup because IsInitialized is false.
		/// </summary>
		public virtual bool ResetPaintState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2 clientData, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			__GlobalContext ldl_context = (__GlobalContext) GlobalContext;
		
			bool nLocalResult = false;
		    PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.PaintState lvh_state = this.Paint2;
		    // The NullObject comparison guards against a missing PaintState before the flags are
		    // written.
		    if (!((object) lvh_state == ldl_context.Visuelembase.Constants2.NullObject))
		    {
		        lvh_state.IsShown = false;
		        lvh_state.IsInitialized = false;
		    }
						
			return nLocalResult;
		}

        public virtual short ElementInfo(PELTELOR.ElreVia.VisuGenerated.IVisu_StructElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			short nLocalResult = (short) 0;
						
			return nLocalResult;
		}

        /// <summary>
        /// Returns a new default VisuPoint each call.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint CreatePoint(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			PELTELOR.ElreVia.VisuGenerated.IVisuStructPoint nLocalResult = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
						
			return nLocalResult;
		}  
        
        public virtual char[] GetText(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {           
			char[] nLocalResult = null;
						
			return nLocalResult;
		}
    }
}
