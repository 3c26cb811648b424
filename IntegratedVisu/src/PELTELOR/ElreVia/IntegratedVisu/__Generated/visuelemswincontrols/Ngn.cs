/*
 * Holds an Ngo array, kgt, and a short, kgx. The constructor runs arm, which runs __init. __init
 * sets kgx to 0 and points kgt at context.Visuelembase.Constants2.NullObject rather than at a new
 * array.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemswincontrols {
	//TYPE visu_typ
	public class Ngn
	{
		//VAR
		public Ngo[] kgt;
		public short kgx;
		//END_VAR
		public Ngn(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			arm(false, false, GlobalContext);
		}
		
		
		//Code Begin of __init() for Type 'visu_typ' (AsInterfaceExtension)
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			kgt = (Ngo[])__globalContext.Visuelembase.Constants2.NullObject;
			kgx = 0;
			//Code End of __init() for Type 'visu_typ'
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Ngn __result = new Ngn(GlobalContext);
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Ngn src = (Ngn)obj;
			// Only the array reference is copied, so a copy made by __getDeepCopy shares kgt with
			// its source; kgx is copied by value.
			this.kgt = src.kgt;
			this.kgx = src.kgx;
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
