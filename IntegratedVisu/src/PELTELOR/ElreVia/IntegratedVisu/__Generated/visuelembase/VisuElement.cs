/*
 * Implements a visual element that keeps pluggable handlers and forwards events, commands and
 * queries to them. Each Register method stores one handler and reports whether the previous one
 * differed from Constants2.NullObject; command handlers go into two slots instead. Each dispatch
 * method checks its handler against Constants2.NullObject first and returns false or does nothing
 * when it matches. ElementState3 records the client, element and property id of the last property
 * request, so GetPropertyValue can skip an identical request within one controller cycle. The
 * constructor runs ResetState, which calls __init, so every field, including the command slot
 * array, exists before any other call.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    using PELTELOR.ElreVia.ConvertedIECCode;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
    using PELTELOR.ElreVia.VisuGenerated;

    /// <summary>
    /// Holds one handler per role plus two command slots, and forwards each call to the matching
    /// handler. "Absent" below means equal to Constants2.NullObject.
    /// </summary>
    public class VisuElement : IVisuEventHandler
    {
        public IRecordHandler RecordHandler;

        /// <summary>
        /// Two slots, indices 0 and 1, filled by RegisterCommandHandler and walked in that order by
        /// HandleCommand.
        /// </summary>
        public ICommandHandler[] CommandHandlers;

        public IDataHandler DataHandler;

        public IInvalidationHandler InvalidationHandler;

        public IPositionHandler2 PositionHandler;

        public IElementStateQuery StateQuery;

        public IBoundsCalculator BoundsCalculator;

        public IPropertyHandler PropertyHandler;

        /// <summary>
        /// CycleCounter value seen at the last GetPropertyValue call with a property handler set;
        /// it pairs with LastPropertyState to detect a repeat within one cycle.
        /// </summary>
        public short LastPropertyCycle;

        /// <summary>
        /// Client, element and property id of the last property request. It is compared by
        /// reference in GetPropertyValue.
        /// </summary>
        public ElementState3 LastPropertyState;

        /// <summary>
        /// Once both command slots are full, this flag picks the slot that the next registration
        /// overwrites; it toggles on each such overwrite.
        /// </summary>
        public bool ReplaceSecondHandler;

        public VisuElement(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            // Both flags are passed as false; ResetState ignores them and only runs __init, so a
            // new element starts with every handler cleared.
            this.ResetState((false && (false != false)), (false && (false != false)), GlobalContext);
        }

        /// <summary>
        /// Clears every handler to null, builds the command slot array and sets up a fresh, empty
        /// LastPropertyState. __MOVE relies on the slot array existing already.
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            this.RecordHandler = null;
            VisuElement self = this;
            int[] dimensions = new int[1]{ 2 };
            // Built from a single dimension of 2, matching the slots 0 and 1 used by HandleCommand
            // and RegisterCommandHandler.
            self.CommandHandlers = __ArrayCopy.__CREATE_14(dimensions, GlobalContext);
            this.DataHandler = null;
            this.InvalidationHandler = null;
            this.PositionHandler = null;
            this.StateQuery = null;
            this.BoundsCalculator = null;
            this.PropertyHandler = null;
            this.LastPropertyCycle = ((short)(0));
            this.LastPropertyState = new ElementState3(GlobalContext);
            this.ReplaceSecondHandler = false;
        }

        /// <summary>
        /// The constructor runs __init first, so __MOVE gets a copy whose command array already
        /// exists.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            VisuElement __deepCopy = new VisuElement(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        /// <summary>
        /// Copies the handler references, so the copy and the source share the same handler
        /// objects. The command slots go through __ArrayCopy.__MOVE into this element's own array.
        /// LastPropertyState is deep-copied, so the two elements do not share that state object.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            VisuElement __src = ((VisuElement)(obj));
            this.RecordHandler = __src.RecordHandler;
            __ArrayCopy.__MOVE(__src.CommandHandlers, this.CommandHandlers, GlobalContext);
            this.DataHandler = __src.DataHandler;
            this.InvalidationHandler = __src.InvalidationHandler;
            this.PositionHandler = __src.PositionHandler;
            this.StateQuery = __src.StateQuery;
            this.BoundsCalculator = __src.BoundsCalculator;
            this.PropertyHandler = __src.PropertyHandler;
            this.LastPropertyCycle = __src.LastPropertyCycle;
            this.LastPropertyState = ((ElementState3)(__src.LastPropertyState.__getDeepCopy(GlobalContext)));
            this.ReplaceSecondHandler = __src.ReplaceSecondHandler;
        }

        /// <summary>
        /// Ignores retainValues and coldStart, resets every field through __init and returns false.
        /// </summary>
        public virtual bool ResetState(bool retainValues, bool coldStart, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }

        /// <summary>
        /// Routes pointer events to the data handler after converting the event position. MouseMove
        /// calls HandleMove. MouseDown calls HandleData with false and MouseUp calls HandleData
        /// with true, both with 0 as the second argument. Any other event source, or an absent data
        /// handler, returns false.
        /// </summary>
        public virtual bool HandleDataEvent(VisuEvent visuEvent, ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool result = false;
            if ((this.DataHandler != __globCtx.Visuelembase.Constants2.NullObject))
            {
                if ((visuEvent.Source == __globCtx.Cmpvisuhandler.EventKind.MouseMove))
                {
                    result = this.DataHandler.HandleMove(this.TransformEventPosition(visuEvent, client, GlobalContext), client, GlobalContext);
                }
                else
                {
                    if ((visuEvent.Source == __globCtx.Cmpvisuhandler.EventKind.MouseDown))
                    {
                        result = this.DataHandler.HandleData(false, ((short)(0)), this.TransformEventPosition(visuEvent, client, GlobalContext), client, GlobalContext);
                    }
                    else
                    {
                        if ((visuEvent.Source == __globCtx.Cmpvisuhandler.EventKind.MouseUp))
                        {
                            result = this.DataHandler.HandleData(true, ((short)(0)), this.TransformEventPosition(visuEvent, client, GlobalContext), client, GlobalContext);
                        }
                        
                    }
                    
                }
                
            }
            
            return result;
        }

        /// <summary>
        /// Always stores the new query, even when it is Constants2.NullObject. Returns true only if
        /// a previous query was set.
        /// </summary>
        public virtual bool RegisterStateQuery(IElementStateQuery stateQuery, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool replaced = false;
            replaced = (this.StateQuery != __globCtx.Visuelembase.Constants2.NullObject);
            this.StateQuery = stateQuery;
            return replaced;
        }

        /// <summary>
        /// Does nothing here; it is virtual, so a derived element can add per-cycle work.
        /// </summary>
        public virtual void Execute(IGlobalContext GlobalContext)
        {
        }

        public virtual bool RegisterPositionHandler(IPositionHandler2 handler, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool replaced = false;
            replaced = (this.PositionHandler != __globCtx.Visuelembase.Constants2.NullObject);
            this.PositionHandler = handler;
            return replaced;
        }

        /// <summary>
        /// Forwards to the record handler through a temporary status wrapper, so the handler always
        /// gets a non-null wrapper even when status is null. When status is given, its value is
        /// copied in before the call and back out after it. If no record handler is set, status is
        /// left untouched.
        /// </summary>
        public virtual void CheckAndAccept(ShortWrapper status, short first, short second, ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            if ((this.RecordHandler != __globCtx.Visuelembase.Constants2.NullObject))
            {
                ShortWrapper status_ = new ShortWrapper();
                if ((null != status))
                {
                    status_.value = status.value;
                }
                
                this.RecordHandler.CheckAndAccept(status_, first, second, client, GlobalContext);
                if ((null != status))
                {
                    status.value = status_.value;
                }
                
            }
            
        }

        /// <summary>
        /// Offers the command to slot 0, then slot 1, skipping empty slots, and returns as soon as
        /// one handler returns true. For the command equal to EventKind.awh, only a slot holding an
        /// IInputHandler is called, through HandleInput with a new __IecString(1); other handlers
        /// are skipped for that command. Every other command goes to HandleCommand, whose flag is
        /// true only when the command equals EventKind.akn.
        /// </summary>
        public virtual bool HandleCommand(long command, long firstArgument, long secondArgument, ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool result = false;
            IInputHandler inputHandler = null;
            __IecString inputText = new __IecString(1);
            short index = ((short)(0));
            ICommandHandler handler = null;
            index = ((short)(0));
            for (; (index <= 1); index = ((short)((index + 1))))
            {
                handler = this.CommandHandlers[((int)(index))];
                if ((handler != __globCtx.Visuelembase.Constants2.NullObject))
                {
                    if (((command == __globCtx.Cmpvisuhandler.EventKind.awh) 
                                && ((inputHandler = handler as IInputHandler) != null)))
                    {
                        result = inputHandler.HandleInput(inputText, client, GlobalContext);
                    }
                    else
                    {
                        if ((command != __globCtx.Cmpvisuhandler.EventKind.awh))
                        {
                            result = handler.HandleCommand((command == __globCtx.Cmpvisuhandler.EventKind.akn), firstArgument, secondArgument, client, GlobalContext);
                        }
                        
                    }
                    
                    // Stops at the first handler that accepts, so slot 1 is reached only if slot 0
                    // is empty, skipped or returned false.
                    if (result)
                    {
                        return result;
                    }
                    
                }
                
            }
            
            return result;
        }

        /// <summary>
        /// Returns true when an earlier record handler is overwritten; the new one is stored either
        /// way.
        /// </summary>
        public virtual bool RegisterRecordHandler(IRecordHandler handler, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool replaced = false;
            replaced = (this.RecordHandler != __globCtx.Visuelembase.Constants2.NullObject);
            this.RecordHandler = handler;
            return replaced;
        }

        /// <summary>
        /// Reads the raw point from the event with GetEventPoint, then converts it through the
        /// client's ChartMath.ResolveVisuHandle. The point returned is the converted one.
        /// </summary>
        public virtual cmpvisuhandler.VisuPoint TransformEventPosition(VisuEvent visuEvent, ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            cmpvisuhandler.VisuPoint result = new cmpvisuhandler.VisuPoint(GlobalContext);
            cmpvisuhandler.VisuPoint eventPoint = new cmpvisuhandler.VisuPoint(GlobalContext);
            eventPoint = __globCtx.Visuelembase.GetEventPoint(visuEvent, GlobalContext);
            result = client.GlobalData.ChartMath.ResolveVisuHandle(eventPoint, GlobalContext);
            return result;
        }

        /// <summary>
        /// The selected flag chooses which query runs: true asks IsElementSelected, false asks
        /// IsElementEnabled. Without a state query, it returns false.
        /// </summary>
        public virtual bool QuerySelectedOrEnabled(ClientData2 client, bool selected, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool result = false;
            if ((this.StateQuery != __globCtx.Visuelembase.Constants2.NullObject))
            {
                if (selected)
                {
                    result = this.StateQuery.IsElementSelected(client, GlobalContext);
                }
                else
                {
                    result = this.StateQuery.IsElementEnabled(client, GlobalContext);
                }
                
            }
            
            return result;
        }

        /// <summary>
        /// Calls the property handler unless the same client, element and property id were already
        /// requested in the current controller cycle. For example, in cycle 5 a first call for
        /// property 3 reaches the handler, a second call for property 3 returns false without
        /// calling it, and a call for property 4 reaches it again. In cycle 6, property 3 reaches
        /// it once more.
        /// </summary>
        public virtual bool GetPropertyValue(ClientData2 client, IVisualElementIEC element, short propertyId, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool result = false;
            ElementState3 state = new ElementState3(GlobalContext);
            bool sameState = false;
            if ((this.PropertyHandler != __globCtx.Visuelembase.Constants2.NullObject))
            {
                state.Client = client;
                state.Element = element;
                state.PropertyId = propertyId;
                // Client and element are compared by reference, so only the same objects count as
                // a repeat.
                sameState = ((((this.LastPropertyState.Client == client) 
                            && (this.LastPropertyState.Element == element)) 
                            && (this.LastPropertyState.PropertyId == propertyId)));
                if (((__globCtx.Visuelembase.VisuController.CycleCounter != this.LastPropertyCycle) 
                            || (sameState == false)))
                {
                    result = this.PropertyHandler.GetPropertyValue(state, GlobalContext);
                }
                
                // The cycle and a deep copy of the request are recorded even when the handler was
                // skipped, so the next call compares against this request.
                this.LastPropertyCycle = __globCtx.Visuelembase.VisuController.CycleCounter;
                this.LastPropertyState = ((ElementState3)(state.__getDeepCopy(GlobalContext)));
            }
            
            return result;
        }

        /// <summary>
        /// Ignores the event and the client and always returns false; it is virtual for derived
        /// elements.
        /// </summary>
        public virtual bool HandleMovement(VisuEvent info, ClientData2 client, IGlobalContext GlobalContext)
        {
            bool result = false;
            return result;
        }

        /// <summary>
        /// Returns true when an earlier data handler is overwritten; the new handler is stored
        /// either way.
        /// </summary>
        public virtual bool RegisterDataHandler(IDataHandler handler, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool replaced = false;
            replaced = (this.DataHandler != __globCtx.Visuelembase.Constants2.NullObject);
            this.DataHandler = handler;
            return replaced;
        }

        /// <summary>
        /// True only when a position handler other than Constants2.NullObject is registered.
        /// </summary>
        public virtual bool HasPositionHandler(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool result = false;
            bool hasHandler = false;
            hasHandler = (this.PositionHandler != __globCtx.Visuelembase.Constants2.NullObject);
            result = hasHandler;
            return result;
        }

        /// <summary>
        /// Without a state query, the element counts as not visible and the method returns false.
        /// </summary>
        public virtual bool IsElementVisible(ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool result = false;
            if ((this.StateQuery != __globCtx.Visuelembase.Constants2.NullObject))
            {
                result = this.StateQuery.IsElementVisible(client, GlobalContext);
            }
            
            return result;
        }

        /// <summary>
        /// Returns true when an earlier bounds calculator is overwritten; the new one is stored
        /// either way.
        /// </summary>
        public virtual bool RegisterBoundsCalculator(IBoundsCalculator calculator, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool replaced = false;
            replaced = (this.BoundsCalculator != __globCtx.Visuelembase.Constants2.NullObject);
            this.BoundsCalculator = calculator;
            return replaced;
        }

        /// <summary>
        /// Returns true when an earlier invalidation handler is overwritten; the new one is stored
        /// either way.
        /// </summary>
        public virtual bool RegisterInvalidationHandler(IInvalidationHandler handler, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool replaced = false;
            replaced = (this.InvalidationHandler != __globCtx.Visuelembase.Constants2.NullObject);
            this.InvalidationHandler = handler;
            return replaced;
        }

        /// <summary>
        /// Passes value straight to the state query. It returns false when no query is registered.
        /// </summary>
        public virtual bool IsElementInRange(long value, ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool result = false;
            if ((this.StateQuery != __globCtx.Visuelembase.Constants2.NullObject))
            {
                result = this.StateQuery.IsElementInRange(value, client, GlobalContext);
            }
            
            return result;
        }

        /// <summary>
        /// Returns true when an earlier property handler is overwritten; the new one is stored
        /// either way.
        /// </summary>
        public virtual bool RegisterPropertyHandler(IPropertyHandler handler, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool replaced = false;
            replaced = (this.PropertyHandler != __globCtx.Visuelembase.Constants2.NullObject);
            this.PropertyHandler = handler;
            return replaced;
        }

        /// <summary>
        /// Forwards all arguments to the bounds calculator using the same temporary status wrapper
        /// as CheckAndAccept, so a null status is allowed. Returns the calculator's result, or
        /// false and an unchanged status when no calculator is set.
        /// </summary>
        public virtual bool CalculateBounds(int kind, long flags, long sequence, ShortWrapper status, long option, ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool result = false;
            if ((this.BoundsCalculator != __globCtx.Visuelembase.Constants2.NullObject))
            {
                ShortWrapper status_ = new ShortWrapper();
                if ((null != status))
                {
                    status_.value = status.value;
                }
                
                bool calculated = this.BoundsCalculator.CalculateBounds(kind, flags, sequence, status_, option, client, GlobalContext);
                if ((null != status))
                {
                    status.value = status_.value;
                }
                
                result = calculated;
            }
            
            return result;
        }

        /// <summary>
        /// Fills the first empty slot and returns false. When both slots are taken, it overwrites
        /// one slot, alternating between them, and returns true. Trace: the first two calls fill
        /// slots 0 and 1. The third call overwrites slot 0 and sets ReplaceSecondHandler. The
        /// fourth overwrites slot 1 and clears the flag. The fifth overwrites slot 0 again.
        /// </summary>
        public virtual bool RegisterCommandHandler(ICommandHandler handler, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            bool replaced = false;
            int index = 0;
            index = 0;
            for (; (index <= 1); index = (index + 1))
            {
                if ((this.CommandHandlers[index] == __globCtx.Visuelembase.Constants2.NullObject))
                {
                    this.CommandHandlers[index] = handler;
                    replaced = false;
                    return replaced;
                }
                
            }
            
            replaced = true;
            if (this.ReplaceSecondHandler)
            {
                this.ReplaceSecondHandler = false;
                this.CommandHandlers[1] = handler;
            }
            else
            {
                this.CommandHandlers[0] = handler;
                this.ReplaceSecondHandler = true;
            }
            
            return replaced;
        }

        /// <summary>
        /// Passes the event to the invalidation handler when one is set; otherwise it does nothing.
        /// </summary>
        public virtual void HandleInvalidation(VisuEvent visuEvent, ClientData2 client, IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            if ((this.InvalidationHandler != __globCtx.Visuelembase.Constants2.NullObject))
            {
                this.InvalidationHandler.Invalidate(visuEvent, client, GlobalContext);
            }
            
        }
    }

    /// <summary>
    /// Key for the property request cache in VisuElement. It holds the client, the element and the
    /// property id, and __MOVE copies these fields into another instance.
    /// </summary>
    public class ElementState3
    {
        public ClientData2 Client;

        public IVisualElementIEC Element;

        public short PropertyId;

        /// <summary>
        /// Like VisuElement, construction passes false for both flags and runs __init, which leaves
        /// Client and Element null and PropertyId at 0.
        /// </summary>
        public ElementState3(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            this.ResetState((false && (false != false)), (false && (false != false)), GlobalContext);
        }

        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            this.Client = null;
            this.Element = null;
            this.PropertyId = ((short)(0));
        }

        /// <summary>
        /// Builds a new instance and copies the three fields into it. The Client and Element
        /// references stay shared with the source.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext __globCtx = ((__GlobalContext)(GlobalContext));
            ElementState3 __deepCopy = new ElementState3(GlobalContext);
            __deepCopy.__MOVE(this, GlobalContext);
            return __deepCopy;
        }

        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            ElementState3 __src = ((ElementState3)(obj));
            this.Client = __src.Client;
            this.Element = __src.Element;
            this.PropertyId = __src.PropertyId;
        }

        /// <summary>
        /// Ignores both flags, clears the three fields through __init and returns false.
        /// </summary>
        public virtual bool ResetState(bool retainValues, bool coldStart, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            bool result = false;
            return result;
        }
    }
}
