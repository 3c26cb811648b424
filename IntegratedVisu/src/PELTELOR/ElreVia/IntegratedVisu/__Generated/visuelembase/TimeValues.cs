using System.Linq;
using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
	/// <summary>
	/// This record holds start, current and duration tick values, all set to zero by __init.
	/// </summary>
	public class TimeValues
	{
		public long StartTicks;
		public long CurrentTicks;
		public long DurationTicks;
		/// <summary>
		/// Creates a new initialized instance of the structure in the specified context.
		/// Members of base-structs or blocks are enumerated at the beginning
		/// </summary>
		/// <param name="GlobalContext"> instance specific context </param>
		public TimeValues(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// The constructor resets through ResetState and __init, so every tick value starts at
			// zero.
			ResetState(false, false, GlobalContext);
		}
	
		/// <summary>
		/// The parameterless constructor skips __init. It is used by __getDeepCopy, where __MOVE
		/// then overwrites every field, so the skipped reset does not matter.
		/// </summary>
		public TimeValues() { }
	
		/// <summary>
		/// Initialize all members to default values.
		/// Members of base-structs or blocks are enumerated at the beginning
		/// </summary>
		/// <param name="GlobalContext"> instance specific context </param>
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			StartTicks = ((long)(0));
			CurrentTicks = ((long)(0));
			DurationTicks = ((long)(0));
		}
		/// <summary>
		/// Creates a deep-copy of this instance.
		/// </summary>
		/// <param name="GlobalContext"> Instance specific context </param>		
		/// <returns>
		/// Returns	a deep copy of this instance. Every member is copied hard
		/// </returns>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)GlobalContext;
			// The parameterless constructor is used here because all three fields are copied right
			// after.
			TimeValues __result = new TimeValues();
			__result.__MOVE(this, GlobalContext);
			return __result;
		}
		/// <summary>
		/// Copies all members of the structure from 'obj' to 'this'.
		/// </summary>
		/// <param name="obj"> Original instance </param>
		/// <param name="GlobalContext"> Instance specific context </param>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			TimeValues __targetStruc = ((TimeValues)(obj));
			this.StartTicks = __targetStruc.StartTicks;
			this.CurrentTicks = __targetStruc.CurrentTicks;
			this.DurationTicks = __targetStruc.DurationTicks;
		}
		/// <summary>
		/// Resets all members of the structure to default values.
		/// </summary>
		/// <param name="bKeepRetains">If true, members and its childs with RETAIN flag are not reset.</param>
		/// <param name="bKeepConstants"> If true, members and its childs with CONSTANT flag are not reset. </param>
		/// <param name="GlobalContext"> Instance specific context </param>
		public virtual bool ResetState(bool bKeepRetains, bool bKeepConstants, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = false;
			// The keep flags have no effect, and the result is always false.
			return result;
		}
	}
}
