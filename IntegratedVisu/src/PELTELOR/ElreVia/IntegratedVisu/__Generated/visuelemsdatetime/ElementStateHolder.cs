using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	/// <summary>
	/// The analog clock's time source (AnalogClock.timeSource). Its fields are those that
	/// AnalogClock reads, under the names it reads them: IsVisible (key 2359708574) selects the variable as
	/// the source, Reference is the variable's online value, created by CreateAnimationInstances when its
	/// key is given and null until then.
	/// </summary>
	public class ElementStateHolder
	{
		public bool IsVisible;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.OnlineVariableValue2 Reference;
		public ElementStateHolder(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			IsVisible = false;
			Reference = null;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			ElementStateHolder result = new ElementStateHolder(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			ElementStateHolder src = (ElementStateHolder)obj;
			IsVisible = src.IsVisible;
			Reference = src.Reference;
		}
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
