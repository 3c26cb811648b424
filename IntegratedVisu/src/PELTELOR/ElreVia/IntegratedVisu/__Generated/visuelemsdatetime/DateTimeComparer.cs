/*
 * Provides predicates over a single TimeRangeData, each comparing two or three of its
 * defaultStart, defaultEnd, rangeStart, rangeEnd, firstValue and secondValue fields.
 * DateTimeChangeTracker evaluates each predicate on two records and treats a differing answer as a
 * change. The class has no fields, so __init and __MOVE do nothing beyond the context cast, and
 * __getDeepCopy yields a fresh equivalent instance.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class DateTimeComparer
	{
		public DateTimeComparer(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			DateTimeComparer result = new DateTimeComparer(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DateTimeComparer src = (DateTimeComparer)obj;
		}
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
		/// <summary>
		/// False only when defaultEnd, rangeEnd and secondValue are all equal.
		/// </summary>
		public virtual bool HasUnequalBounds(TimeRangeData value, IGlobalContext GlobalContext)
		{
			bool __result = false;
			__result = (value.defaultEnd != value.rangeEnd || value.defaultEnd != value.secondValue);
			return __result;
		}
		public virtual bool IsAfterStart(TimeRangeData value, IGlobalContext GlobalContext)
		{
			bool __result = false;
			// Strict comparison: firstValue equal to defaultStart gives false.
			__result = (value.firstValue > value.defaultStart);
			return __result;
		}
		public virtual void Refresh(IGlobalContext GlobalContext)
		{
		}
		public virtual bool IsBeforeEnd(TimeRangeData value, IGlobalContext GlobalContext)
		{
			bool __result = false;
			__result = (value.defaultEnd < value.rangeEnd);
			return __result;
		}
		public virtual bool IsBeforeStart(TimeRangeData value, IGlobalContext GlobalContext)
		{
			bool __result = false;
			__result = (value.secondValue < value.defaultEnd);
			return __result;
		}
		public virtual bool IsAfterEnd(TimeRangeData value, IGlobalContext GlobalContext)
		{
			bool __result = false;
			// For example, defaultStart 10 and rangeStart 5 give true; equal values give false.
			__result = (value.defaultStart > value.rangeStart);
			return __result;
		}
		public virtual bool HasUnequalLower(TimeRangeData value, IGlobalContext GlobalContext)
		{
			bool __result = false;
			// False only when defaultStart, rangeStart and firstValue are all equal.
			__result = (value.defaultStart != value.rangeStart || value.defaultStart != value.firstValue);
			return __result;
		}
		public virtual bool HasUnequalMixed(TimeRangeData value, IGlobalContext GlobalContext)
		{
			bool __result = false;
			// True if the start pair or the end pair differs. For example, starts 3 and 3 with
			// ends 8 and 9 give true.
			__result = (value.defaultStart != value.rangeStart || value.defaultEnd != value.rangeEnd);
			return __result;
		}
	}
}
