/*
 * A state object with no fields. Construction, Initialize and Tick change nothing, and
 * __getDeepCopy only returns a new, equally empty instance.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
 

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class NullState 
	{
	
		public NullState(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}
	
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
		}
	
	
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			NullState __result = new NullState(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}


		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// Nothing is copied, but the cast still throws InvalidCastException when obj is a
			// non-null object of another type.
			NullState other = (NullState)obj;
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
