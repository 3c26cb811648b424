/*
 * Groups four BoolVariable references, which are null after construction and after any Initialize
 * call. A copy from __getDeepCopy is a new ElementSlots that points at the same BoolVariable
 * objects as its source, because __MOVE assigns the references instead of copying the variables.
 * Tick does nothing.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class ElementSlots 
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Slot1;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Slot2;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Slot3;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Slot4;
	
		public ElementSlots(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}
	
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Slot1 = null;
			Slot2 = null;
			Slot3 = null;
			Slot4 = null;
		}
	
	
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			ElementSlots __result = new ElementSlots(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}


		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementSlots other = (ElementSlots)obj;
			this.Slot1 = other.Slot1;
			this.Slot2 = other.Slot2;
			this.Slot3 = other.Slot3;
			this.Slot4 = other.Slot4;
		}
	
	
		/// <summary>
		/// Both flags are ignored: every call resets all four slots to null through __init and
		/// returns false.
		/// </summary>
		public virtual bool Initialize(bool retainFlag, bool copyFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	
		public virtual void Tick(IGlobalContext GlobalContext)
		{
		}
	
	}
	
}
