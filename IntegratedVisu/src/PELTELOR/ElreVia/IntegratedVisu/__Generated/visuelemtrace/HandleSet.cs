/*
 * Holds three BoolVariable references that start null and are reset to null by Initialize.
 * __getDeepCopy creates a new HandleSet and copies the references through __MOVE, so the copy and
 * the source point at the same variables. Tick is empty.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class HandleSet 
	{
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Handle1;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Handle2;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.BoolVariable Handle3;
	
		public HandleSet(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Initialize(false, false, GlobalContext);
		}
	
	
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			Handle1 = null;
			Handle2 = null;
			Handle3 = null;
		}
	
	
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __global = (__GlobalContext)GlobalContext;
			HandleSet __result = new HandleSet(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}


		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			// The cast throws InvalidCastException if obj is another type. A null obj passes the
			// cast, and then the field reads throw NullReferenceException.
			HandleSet other = (HandleSet)obj;
			this.Handle1 = other.Handle1;
			this.Handle2 = other.Handle2;
			this.Handle3 = other.Handle3;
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
