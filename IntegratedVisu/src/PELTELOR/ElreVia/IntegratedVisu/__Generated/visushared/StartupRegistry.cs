/*
 * StartupRegistry keeps a fixed-capacity list of IVisuReadyCheck elements. The constructor calls
 * Arm, which runs __init to allocate a five-slot array and set NextSlot to 0 and Capacity to 5.
 * RegisterElement stores each element at NextSlot and then advances it, or logs through c.Cmplog
 * once the slots are full. InitializeElements walks the filled slots and calls IsReady on each.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visushared
{
	public class StartupRegistry
	{
		public IVisuReadyCheck[] Elements;
		public Int16 NextSlot;
		public Int16 Capacity;
		
		public StartupRegistry(IGlobalContext GlobalContext)
		{
			__GlobalContext c = (__GlobalContext) GlobalContext; 
			Arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext c = (__GlobalContext) GlobalContext;
			this.Elements = __ArrayCopy.__CREATE_28(new Int32[] {5}, GlobalContext);
			this.NextSlot = (Int16) 0;
			this.Capacity = (Int16) 5;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext c = (__GlobalContext) GlobalContext;
			StartupRegistry __1c_;
			// Uses the context constructor so that the copy already has its own five-slot Elements
			// array before __MOVE fills it and sets the counters.
			__1c_ = new StartupRegistry(GlobalContext);
			__1c_.__MOVE(this, GlobalContext);
			return __1c_;
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			StartupRegistry __1d_;
			__1d_ = (StartupRegistry) obj;
			__ArrayCopy.__MOVE(__1d_.Elements, this.Elements, GlobalContext);
			this.NextSlot = __1d_.NextSlot;
			this.Capacity = __1d_.Capacity;
			
			return;
		}

		public virtual bool Arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;

			return result;
		}
		public virtual bool RegisterElement(IVisuReadyCheck element, IGlobalContext GlobalContext)
		{
			__GlobalContext c = (__GlobalContext) GlobalContext;
			bool result = false;
			
			// An element equal to c.Stringutils.ObjectContainer.Payload is ignored without logging; the method
			// returns false in every case.
			if ((object) element != c.Stringutils.ObjectContainer.Payload)
			{
				// Example: with Capacity 5, the sixth registration finds NextSlot equal to 5.
				// Because 5 < 5 is false, the message is logged and the element is dropped, and
				// NextSlot stays at 5.
				if (!(this.NextSlot < this.Capacity))
				{
					c.Cmplog.AddLogMessage (c.Cmplog.EventFlags.FlagC, new __IecString (12, "VisuElemBase"), __ConversionFunctions.UDINT_TO_DINT(c.Cmplog.EventFlags.FlagC), (short)0, 0, __IecString.__CONCAT("Visu: ","Could not register an instance for startupinitialization. No more slots!"), GlobalContext);
					return result;
				}
				this.Elements[this.NextSlot] = element;
				this.NextSlot++;
			}

			return result;
		}
		
		public virtual void Reset(IGlobalContext GlobalContext)
		{
			return;
		}
		
		public virtual void InitializeElements(IGlobalContext GlobalContext)
		{
			__GlobalContext c = (__GlobalContext) GlobalContext;
			Int16 index;
			
			// The loop visits only slots 0 to NextSlot-1. When nothing is registered, the upper
			// bound is -1, so the body never runs.
			for (index = (short) 0; index <= this.NextSlot-1; index++)
			{
				// Skips slots holding the c.Stringutils.ObjectContainer.Payload value; the IsReady result is not
				// used.
				if ((object) this.Elements[index] != c.Stringutils.ObjectContainer.Payload)
				{
					this.Elements[index].IsReady(GlobalContext);
				}
			}
		}
	}
}
