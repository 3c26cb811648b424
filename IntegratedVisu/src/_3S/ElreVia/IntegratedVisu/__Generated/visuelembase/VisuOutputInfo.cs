/*
 * Wraps a single object value as a dialog output entry. Construction runs FB_Init, which calls
 * __init to clear the value to null. __getDeepCopy builds a fresh instance this way and fills it
 * through __MOVE.
 */
using System;

using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase 
{ 
	public class VisuOutputInfo : IVisuStructDialogOutputInfo
	{
		
		public VisuOutputInfo(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			FB_Init(false, false, GlobalContext);
		}   

		public virtual void __init(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			
			piecvalue = null;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			VisuOutputInfo ret = new VisuOutputInfo(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}

		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) { 
			// The cast throws if obj is not a VisuOutputInfo. Only the reference in piecvalue is
			// copied, so the copy and the source share the same object.
			VisuOutputInfo __rhs = (VisuOutputInfo)obj;
			
			this.piecvalue = __rhs.piecvalue;
			
		}
		public object piecvalue;
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			
			bool __res = default(bool);		// local variable that represents the returnvalue
			

			return __res;
		}

		public object Get_piecvalue() { return this.piecvalue;}
	}
}
