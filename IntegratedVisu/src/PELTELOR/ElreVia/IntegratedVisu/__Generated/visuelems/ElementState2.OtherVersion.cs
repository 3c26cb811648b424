/*
 * Holds a short and a long value that start at zero and are copied as a pair. Prepare resets both
 * through __init, and __getDeepCopy builds a blank instance and fills it from the source with
 * __MOVE.
 */
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.ConvertedIECCode;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public class ElementState2
	{
		public short ShortValue;
		public long LongValue;
		public ElementState2(IGlobalContext GlobalContext)
		{
			__GlobalContext __Ext = (__GlobalContext)GlobalContext;
			Prepare(false, false, GlobalContext);
		}
		/// <summary>
		/// Skips Prepare and leaves both fields at their zero defaults; __getDeepCopy uses it
		/// because __MOVE then overwrites both fields.
		/// </summary>
		public ElementState2()
		{
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __Ext = (__GlobalContext)GlobalContext;
			this.ShortValue = 0;
			this.LongValue = 0L;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __Ext = (__GlobalContext)GlobalContext;
			__Generated.visuelems.ElementState2 __tmpCopyStruct = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementState2();
			__tmpCopyStruct.__MOVE(this, GlobalContext);
			return __tmpCopyStruct;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementState2 source = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems.ElementState2)obj;
			this.ShortValue = source.ShortValue;
			this.LongValue = source.LongValue;
		}
		public virtual bool Prepare(bool firstFlag, bool secondFlag, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
}
