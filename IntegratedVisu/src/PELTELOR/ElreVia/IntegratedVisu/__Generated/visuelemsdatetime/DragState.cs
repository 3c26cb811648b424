using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	/// <summary>
	/// The drag state of one of the range selector's handles (the window and its two date pointers, the
	/// selector state's yef/yel/yem). Its fields are those that DateRangeSelector reads,
	/// under the names it reads them (the four names that follow yef and the type's own name): yeh is set
	/// once the handle moved, yei while it is grabbed, yej is the last and yek the first x of the drag.
	/// </summary>
	public class DragState
	{
		public bool yeh;
		public bool yei;
		public short yej;
		public short yek;
		public DragState(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			yeh = false;
			yei = false;
			yej = 0;
			yek = 0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			DragState result = new DragState(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DragState src = (DragState)obj;
			yeh = src.yeh;
			yei = src.yei;
			yej = src.yej;
			yek = src.yek;
		}
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
