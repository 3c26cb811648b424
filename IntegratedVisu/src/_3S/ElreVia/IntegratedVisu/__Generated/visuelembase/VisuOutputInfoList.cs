/*
 * Holds an array of VisuOutputInfo entries and a 64-bit flags value, exposed through
 * interface-typed getters and setters. The constructor runs FB_Init, which calls __init to set the
 * array to null and the flags to zero. __getDeepCopy builds such an instance and then copies both
 * fields from the source through __MOVE.
 */
using System;

using _3S.ElreVia.VisuGenerated;
using _3S.ElreVia.ConvertedIECCode;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase 
{ 
	public class VisuOutputInfoList : IVisuStructDialogOutputInfoList
	{
		
		public VisuOutputInfoList(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			
			FB_Init(false, false, GlobalContext);
		}   

		public virtual void __init(IGlobalContext GlobalContext) 
		{
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			
			arrinfo = null;
			dwwriteoutputflags = 0;
		}

		public virtual object __getDeepCopy(IGlobalContext GlobalContext) {
			__GlobalContext __globalcontext = (__GlobalContext)GlobalContext;
			VisuOutputInfoList ret = new VisuOutputInfoList(GlobalContext);
			ret.__MOVE(this, GlobalContext);
			return ret;
		}

		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) { 
			VisuOutputInfoList __rhs = (VisuOutputInfoList)obj;
			
			// Only the array reference is copied, so the copy and the source share one array and
			// its entries.
			this.arrinfo = __rhs.arrinfo;
			this.dwwriteoutputflags = __rhs.dwwriteoutputflags;
			
		}
		public VisuOutputInfo[] arrinfo;
		public Int64 dwwriteoutputflags;
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext GlobalContext) {
			__init(GlobalContext);
			
			bool __res = default(bool);		// local variable that represents the returnvalue
			

			return __res;
		}

		/// <summary>
		/// The cast succeeds only when the array's runtime type is VisuOutputInfo[] or the argument
		/// is null. An array created with another element type throws InvalidCastException.
		/// </summary>
		public void Set_arrinfo(IVisuStructDialogOutputInfo[] arrinfo) { this.arrinfo = (VisuOutputInfo[]) arrinfo; }
		public IVisuStructDialogOutputInfo[] Get_arrinfo() { return this.arrinfo;}
		public void Set_dwwriteoutputflags(Int64 dwwriteoutputflags) { this.dwwriteoutputflags = dwwriteoutputflags; }
		public Int64 Get_dwwriteoutputflags() { return this.dwwriteoutputflags;}
	}
}
