/*
 * TraceElementBinding ties three boolean sources and a client element to a value binding and a
 * call binding. The constructor goes through ResetState to __init, which clears the flags and
 * sources and creates the two child bindings. SetClientData passes one client to this object and
 * to both children. The Read and Write methods reach a source only when it is not
 * Constants2.NullObject. While Visuelembase.Commands.IsRunning is true, UpdateTraces loads each
 * source until that succeeds, then updates both children on every call. __getDeepCopy and __MOVE
 * copy the child bindings but share the sources and the client.
 */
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
    /// Empty FB of type: TraceElementBinding
    /// </summary>
    public class TraceElementBinding
    {
        /// <summary>
        /// VAR member: HasLeftLimit
        /// </summary>
        public Boolean HasLeftLimit;
        /// <summary>
        /// VAR member: HasRightLimit
        /// </summary>
        public Boolean HasRightLimit;
        /// <summary>
        /// VAR member: HasStepLimit
        /// </summary>
        public Boolean HasStepLimit;
                        
        /// VAR member: ClientElement
        public ClientData2 ClientElement;
        /// <summary>
        /// VAR member: PrimaryValue
        /// </summary>
        public BoolVariable PrimaryValue;
        /// <summary>
        /// VAR member: SecondaryValue
        /// </summary>
        public BoolVariable SecondaryValue;
        /// <summary>
        /// VAR member: TertiaryValue
        /// </summary>
        public BoolVariable TertiaryValue;
        /// <summary>
        /// VAR member: IsActive
        /// </summary>
        public Boolean IsActive;
        /// <summary>
        /// VAR member: ValueBinding
        /// </summary>
        public TraceValueBinding ValueBinding;
        /// <summary>
        /// VAR member: CallBinding
        /// </summary>
        public TraceElement3 CallBinding;

        /// <summary>
        /// Constructor for FB of type TraceElementBinding
        /// </summary>
        public TraceElementBinding(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // ResetState ignores its two flags and always returns false; its only effect is
            // running __init.
            ResetState(false, false, GlobalContext);
        }


        /// <summary>
        /// Initilization for FB of type TraceElementBinding
        /// </summary>
        public virtual void __init(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // The three limit flags start false, so after every reset UpdateTraces tries
            // LoadSource again for each source.
            HasLeftLimit = false;
            HasRightLimit = false;
            HasStepLimit = false;
            // A reset also sets ClientElement to null, so SetClientData must be called again to
            // bind a client.
            ClientElement = null;
            PrimaryValue = null;
            SecondaryValue = null;
            TertiaryValue = null;
            IsActive = false;
            // Each __init creates new child bindings in place of the old ones.
            ValueBinding = new TraceValueBinding(GlobalContext);
            CallBinding = new TraceElement3(GlobalContext);
        }

        /// <summary>
        /// Creates an inherited deep copy of a FB of type TraceElementBinding
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            TraceElementBinding val = new TraceElementBinding(GlobalContext);
            // The constructor has already reset the copy, and __MOVE then overwrites every field.
            val.__MOVE(this, GlobalContext);
            return val;
        }
        
        /// <summary>
        /// Move the member variables of a FB of type TraceElementBinding
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
        {
            TraceElementBinding other = ((TraceElementBinding)(obj));
            HasLeftLimit = other.HasLeftLimit;
            HasRightLimit = other.HasRightLimit;
            HasStepLimit = other.HasStepLimit;
            // The client and the three BoolVariable sources are copied by reference, so the copy
            // and the original read and write the same sources.
            ClientElement = other.ClientElement;
            PrimaryValue = other.PrimaryValue;
            SecondaryValue = other.SecondaryValue;
            TertiaryValue = other.TertiaryValue;
            IsActive = other.IsActive;
            // The child bindings are copied through __getDeepCopy, so both must be non-null in the
            // source, as __init leaves them.
            ValueBinding = (TraceValueBinding)other.ValueBinding.__getDeepCopy(GlobalContext);
            CallBinding = (TraceElement3)other.CallBinding.__getDeepCopy(GlobalContext);
        }

        /// <summary>
        /// Implementation of the FB of type TraceElementBinding
        /// </summary>
        public virtual Boolean ResetState(Boolean initRetains, Boolean inCopyCode, IGlobalContext GlobalContext)
        {
            this.__init(GlobalContext);
            Boolean result = false;
            
            return result;
        }

        /// <summary>
        /// Method: ReadPrimary
        /// </summary>
        public virtual Boolean ReadPrimary(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            // With no source set the result stays false, so a caller cannot tell an unset source
            // from one that reads false.
            if (!(this.PrimaryValue == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	result = this.PrimaryValue.GetValue(GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: ReadSecondary
        /// </summary>
        public virtual Boolean ReadSecondary(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            // This is the same guard as in ReadPrimary, on the secondary source.
            if (!(this.SecondaryValue == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	result = this.SecondaryValue.GetValue(GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: WritePrimary
        /// </summary>
        public virtual Boolean WritePrimary(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            if (!(this.PrimaryValue == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	// The value false is written, with the client element and 13 as further arguments,
            	// and the method returns false whether or not the write happens.
            	this.PrimaryValue.ApplyValue(false, this.ClientElement /* VAR_INPUT */, 13 /* VAR_INPUT */, GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: WriteSecondary
        /// </summary>
        public virtual Boolean WriteSecondary(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            if (!(this.SecondaryValue == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	// This is the same write as in WritePrimary, on the secondary source.
            	this.SecondaryValue.ApplyValue(false, this.ClientElement /* VAR_INPUT */, 13 /* VAR_INPUT */, GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: WriteTertiary
        /// </summary>
        public virtual Boolean WriteTertiary(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            if (!(this.TertiaryValue == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	// This is the same write, on the tertiary source.
            	this.TertiaryValue.ApplyValue(false, this.ClientElement /* VAR_INPUT */, 13 /* VAR_INPUT */, GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: ReadTertiary
        /// </summary>
        public virtual Boolean ReadTertiary(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            Boolean result = false;
            if (!(this.TertiaryValue == oGlobalContext.Visuelembase.Constants2.NullObject))
            {
            	// This is the same guard as in ReadPrimary: the result is false when no tertiary
            	// source is set.
            	result = this.TertiaryValue.GetValue(GlobalContext);
            }
            return result;
        }


        /// <summary>
        /// Method: SetClientData
        /// </summary>
        public virtual Boolean SetClientData(ClientData2 qo, IGlobalContext GlobalContext)
        {
            Boolean result = false;
            // The client is stored here and forwarded to both child bindings, so all three hold
            // the same client object; the result is always false.
            this.ClientElement = qo;
            this.ValueBinding.SetClientData(qo, GlobalContext);
            this.CallBinding.SetClientData(qo, GlobalContext);
            return result;
        }


        /// <summary>
        /// Method: ClearHook
        /// </summary>
        public virtual void ClearHook(IGlobalContext GlobalContext)
        {
        }

        /// <summary>
        /// Method: UpdateTraces
        /// </summary>
        public virtual void UpdateTraces(IGlobalContext GlobalContext)
        {
            __GlobalContext oGlobalContext = (__GlobalContext)GlobalContext;
            // While IsRunning is false nothing is loaded or updated, and the flags keep their
            // values.
            if (oGlobalContext.Visuelembase.Commands.IsRunning)
            {
            	if (!this.HasLeftLimit)
            	{
            		// A flag latches once LoadSource returns true, and LoadSource is not called
            		// again for that source until __init clears the flag; a false result makes the
            		// next call try again.
            		this.HasLeftLimit = oGlobalContext.Visuelemtrace.LoadSource(this.PrimaryValue, GlobalContext);
            	}
            	if (!this.HasRightLimit)
            	{
            		this.HasRightLimit = oGlobalContext.Visuelemtrace.LoadSource(this.SecondaryValue, GlobalContext);
            	}
            	if (!this.HasStepLimit)
            	{
            		this.HasStepLimit = oGlobalContext.Visuelemtrace.LoadSource(this.TertiaryValue, GlobalContext);
            	}
            	// The children are updated on every call while running, whether or not the three
            	// sources have loaded yet.
            	this.ValueBinding.UpdateTraces(GlobalContext);
            	this.CallBinding.UpdateSources(GlobalContext);
            }
        }

    }
}
