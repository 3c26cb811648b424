/*
 * Bundles an ElementSlots, a HandleSet, one BoolVariable reference and two OnlineValue references.
 * Initialization replaces both holders with new ones whose entries are null and clears the three
 * references. A copy gets its own holders through their __getDeepCopy, yet the BoolVariable
 * entries inside them, like Target, Source and Parent, stay shared with the source.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
 

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class FrameBlock 
	{
		public ElementSlots Slots;
		public HandleSet Handles;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Target;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue Source;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineValue Parent;
	
		public FrameBlock(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}
	
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			// New holders are created on every __init, so calling Initialize discards any slots or
			// handles assigned earlier.
			Slots = new ElementSlots(GlobalContext);
			Handles = new HandleSet(GlobalContext);
			Target = null;
			Source = null;
			Parent = null;
		}
	
	
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			FrameBlock __result = new FrameBlock(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}


		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			FrameBlock other = (FrameBlock)obj;
			this.Slots = (ElementSlots) other.Slots.__getDeepCopy(GlobalContext);
			this.Handles = (HandleSet) other.Handles.__getDeepCopy(GlobalContext);
			this.Target = other.Target;
			this.Source = other.Source;
			this.Parent = other.Parent;
		}
	
	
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
