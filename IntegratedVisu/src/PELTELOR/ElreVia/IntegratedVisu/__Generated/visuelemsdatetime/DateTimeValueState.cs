using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	/// <summary>
	/// The analog clock's client state (AnalogClock.clientState, shared by reference between copies). Its
	/// fields are those that AnalogClock writes: Ticks, the first run's tick count
	/// (a DWORD), and IsActive.
	/// </summary>
	public class DateTimeValueState
	{
		public bool IsActive;
		public long Ticks;
		public DateTimeValueState(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			IsActive = false;
			Ticks = 0;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			DateTimeValueState result = new DateTimeValueState(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DateTimeValueState src = (DateTimeValueState)obj;
			IsActive = src.IsActive;
			Ticks = src.Ticks;
		}
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
