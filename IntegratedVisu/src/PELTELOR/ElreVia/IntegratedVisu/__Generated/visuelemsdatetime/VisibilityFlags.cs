/*
 * Holds three visibility flags that __init sets to true. The context constructor runs Reset and so
 * __init; the parameterless one runs nothing, leaving all three at the C# default of false.
 * __getDeepCopy uses the parameterless constructor and then __MOVE copies all three flags, so a
 * copy matches its source without running __init.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class VisibilityFlags
	{
		public bool IsYearVisible;
		public bool IsMonthVisible;
		public bool IsDayVisible;
		public VisibilityFlags(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		/// <summary>
		/// Leaves every flag false; call __init or __MOVE before relying on the values.
		/// </summary>
		public VisibilityFlags()
		{
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			IsYearVisible = true;
			IsMonthVisible = true;
			IsDayVisible = true;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			VisibilityFlags result = new VisibilityFlags();
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			VisibilityFlags src = (VisibilityFlags)obj;
			IsYearVisible = src.IsYearVisible;
			IsMonthVisible = src.IsMonthVisible;
			IsDayVisible = src.IsDayVisible;
		}
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
