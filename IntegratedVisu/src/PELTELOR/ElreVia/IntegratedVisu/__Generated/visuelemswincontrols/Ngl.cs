/*
 * Wraps a single Ngn in ngm. The constructor runs arm, which runs __init to give ngm a new Ngn.
 * __getDeepCopy builds a fresh Ngl, and __MOVE then replaces its ngm with a deep copy of the
 * source's.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	//TYPE Main_typ
	public class Ngl
	{
		//VAR PUBLIC
		public Ngn ngm;
		//END_VAR
		public Ngl(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		
		
		//Code Begin of __init() for Type 'Main_typ' (AsInterfaceExtension)
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			ngm = new Ngn(GlobalContext);
			//Code End of __init() for Type 'Main_typ'
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Ngl __result = new Ngl(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Ngl src = (Ngl)obj;
			// The copy gets its own Ngn, but Ngn's __MOVE copies the kgt array by reference, so
			// both Ngl instances still share one kgt array.
			this.ngm = (Ngn)src.ngm.__getDeepCopy(GlobalContext);
		}
		//END_TYPE
		public virtual bool arm(bool dff, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __arm = false;
			return __arm;
		}
	}
}
