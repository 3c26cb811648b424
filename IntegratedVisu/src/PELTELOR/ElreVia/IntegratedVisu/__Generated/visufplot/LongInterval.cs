/*
 * Holds a pair of 64-bit integer bounds, Min and Max, exposed through IVisuStructLintInterval. It
 * follows the same Prepare, __init, __getDeepCopy and __MOVE pattern as the other structures in
 * this namespace: the context constructor runs Prepare, which zeroes both bounds through __init.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	using System;
    using PELTELOR.ElreVia.ConvertedIECCode;
	
	public class LongInterval : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLintInterval
	{
		public Int64 Min;
		public Int64 Max;
		
		public LongInterval(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Prepare(false,false,GlobalContext);
		}
		
		/// <summary>
		/// Skips Prepare, so nothing is zeroed; __getDeepCopy uses it because __MOVE overwrites
		/// both fields right after.
		/// </summary>
		public LongInterval()
		{
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.Min = 0;
			this.Max = 0;
		}
        
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			LongInterval _deepCopy = new LongInterval();
			_deepCopy.__MOVE(this, GlobalContext);
			return _deepCopy;
		}
        
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			LongInterval _src = (LongInterval) obj;
			this.Min = _src.Min;
			this.Max = _src.Max;
		}
        
		/// <summary>
		/// Always returns false, and neither flag is read.
		/// </summary>
		public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool retValue = default(bool);
			return retValue;
		}
	}
}
