/*
 * Holds a step counter and a tick count, with zeroing, copying and reset operations that all route
 * through __init and __MOVE.
 */
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelems
{
	public class VisuElementBlock
	{
	
		public short StepIndex = 0;
		public long ElapsedTicks = 0L;
		/// <summary>
		/// Constructing with a context zeroes both fields through Reset and __init, while the
		/// parameterless constructor relies on the field initializers' zeros.
		/// </summary>
		public VisuElementBlock(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			Reset( false,  false, GlobalContext);
		}
		public VisuElementBlock()
		{
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			StepIndex = 0;
			ElapsedTicks = 0L;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// A blank instance receives both fields via __MOVE, so any new field must also be
			// copied there.
			VisuElementBlock copy = new VisuElementBlock();
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			VisuElementBlock source = (VisuElementBlock) obj;
			StepIndex = source.StepIndex;
			ElapsedTicks = source.ElapsedTicks;
		}
	 /// <summary>
	 /// Both inputs are ignored here, the state is zeroed and false is returned.
	 /// </summary>
	 public virtual bool Reset(bool inputA, bool inputB,PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
	{
	  __init(GlobalContext);
	  bool result = false;
	  return result;
	}
	}
}
