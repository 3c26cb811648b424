using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;

#pragma warning disable

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{

    /// <summary>
    /// Empty FB of type: TraceValueBinding
    /// </summary>
    public class TraceValueBinding
    {
        /// <summary>
        /// VAR member: HasValueSet
        /// </summary>
        public Boolean HasValueSet;
        /// <summary>
        /// VAR member: HasStateSet
        /// </summary>
        public Boolean HasStateSet;

        /// VAR member: ClientElement
        public ClientData2 ClientElement;
        /// <summary>
        /// VAR member: ValueElement
        /// </summary>
        public BoolVariable ValueElement;
        /// <summary>
        /// VAR member: TextElement
        /// </summary>
        public OnlineVariableBinding TextElement;

        /// <summary>
        /// Constructor for FB of type TraceValueBinding
        /// </summary>
        public TraceValueBinding(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // A new binding starts unbound with both latches false, so the first UpdateTraces
            // while the global flag is set runs both checks.
            ResetState(false, false, GlobalContext);
        }


        /// <summary>
        /// Initilization for FB of type TraceValueBinding
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // Clearing both latches makes the next UpdateTraces check the value and text variables
            // again.
            HasValueSet = false;
            HasStateSet = false;
            ClientElement = null;
            ValueElement = null;
            TextElement = null;
        }

        /// <summary>
        /// Creates an inherited deep copy of a FB of type TraceValueBinding
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            TraceValueBinding val = new TraceValueBinding(GlobalContext);
            val.__MOVE(this, GlobalContext);
            return val;
        }
        
        /// <summary>
        /// Move the member variables of a FB of type TraceValueBinding
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            // All members are copied by reference or value, so the copy shares its client data and
            // bound variables with the source.
            TraceValueBinding other = ((TraceValueBinding)(obj));
            HasValueSet = other.HasValueSet;
            HasStateSet = other.HasStateSet;
            ClientElement = other.ClientElement;
            ValueElement = other.ValueElement;
            TextElement = other.TextElement;
        }

        /// <summary>
        /// Implementation of the FB of type TraceValueBinding
        /// </summary>
        public virtual Boolean ResetState(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            // The reset returns false and clears the client data along with both variable
            // references.
            this.__init(GlobalContext);
            Boolean result = false;
            
            return result;
        }

        /// <summary>
        /// interface function of base block: VisuElement
        /// </summary>
        public virtual void ClearHook(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Method: WriteValue
        /// </summary>
        public virtual Boolean WriteValue(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            if (!(this.ValueElement == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	// The value written is always false, with this binding's own ClientElement. The
            	// result is false in every case.
            	this.ValueElement.ApplyValue(false, this.ClientElement /* VAR_INPUT */, 13 /* VAR_INPUT */, GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: UpdateTraces
        /// </summary>
        public virtual void UpdateTraces(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            if (oGlobalContext.Visuelembase.Commands.IsRunning)
            {
            	// The same latching applies here. HasValueSet and HasStateSet stay true once set,
            	// and only ResetState clears them.
            	if (!this.HasValueSet)
            	{
            		this.HasValueSet = oGlobalContext.Visuelemtrace.LoadSource(this.ValueElement, GlobalContext);
            	}
            	if (!this.HasStateSet)
            	{
            		this.HasStateSet = oGlobalContext.Visuelemtrace.LoadSecondarySource(this.TextElement, GlobalContext);
            	}
            }
        }

        /// <summary>
        /// interface function of base block: VisuElement
        /// </summary>
        public virtual Boolean SetClientData(ClientData2 qo, IGlobalContext GlobalContext)
        {
            Boolean result = false;
            // Only the reference is stored, and the result is always false. WriteValue then uses
            // this client data for its write call.
            this.ClientElement = qo;
            return result;
        }

        /// <summary>
        /// Method: ReadValue
        /// </summary>
        public virtual Boolean ReadValue(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            // When ValueElement equals the compared sentinel, no read happens and the method
            // returns false.
            if (!(this.ValueElement == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	result = this.ValueElement.GetValue(GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: ReadText
        /// </summary>
        public virtual __IecString ReadText(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // A new IEC string is created on every call, so the caller owns the result. When
            // TextElement equals the compared sentinel, an empty default string is returned rather
            // than null.
            __IecString result = new __IecString();
            if (!(this.TextElement == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	// __MOVE copies the variable's value into the new string, so later changes to the
            	// bound variable do not alter a result already returned.
            	result.__MOVE(this.TextElement.GetValue(GlobalContext));
            }
            return result;
        }

    }
}
