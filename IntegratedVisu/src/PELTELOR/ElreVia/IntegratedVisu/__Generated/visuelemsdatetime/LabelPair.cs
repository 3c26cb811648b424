/*
 * Holds two __IecString values, Caption and Label, both created by __init. __MOVE passes each
 * source string to the existing instance's own __MOVE instead of assigning a new object, so the
 * field references set by __init stay the same. A result of __getDeepCopy therefore holds string
 * instances separate from the source's.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class LabelPair
	{
		public __IecString Caption;
		public __IecString Label;
		public LabelPair(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			Caption = new __IecString("");
			Label = new __IecString("");
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			LabelPair result = new LabelPair(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			LabelPair src = (LabelPair)obj;
			Caption.__MOVE(src.Caption);
			Label.__MOVE(src.Label);
		}
		/// <summary>
		/// Creates new string instances for both fields and always returns false.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
