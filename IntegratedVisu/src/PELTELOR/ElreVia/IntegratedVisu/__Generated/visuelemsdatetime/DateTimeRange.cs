/*
 * Pairs two TimeRangeData records, LowerBound and UpperBound, which DateTimeChangeTracker hands to
 * DateTimeComparer and compares against each other. Construction runs Reset and __init to create
 * both records. __getDeepCopy deep-copies each record, so a copy shares neither with its source.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class DateTimeRange
	{
		public TimeRangeData LowerBound;
		public TimeRangeData UpperBound;
		public DateTimeRange(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			LowerBound = new TimeRangeData(GlobalContext);
			UpperBound = new TimeRangeData(GlobalContext);
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			DateTimeRange result = new DateTimeRange(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DateTimeRange src = (DateTimeRange)obj;
			// Both source bounds must be non-null, since __getDeepCopy is called on each.
			LowerBound = (TimeRangeData)src.LowerBound.__getDeepCopy(GlobalContext);
			UpperBound = (TimeRangeData)src.UpperBound.__getDeepCopy(GlobalContext);
		}
		/// <summary>
		/// Replaces both bounds with new TimeRangeData objects and always returns false; the flags
		/// are unused.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
	}
}
