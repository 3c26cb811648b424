/*
 * Answers yes/no questions about whether recorded values differ between paired sides. Most Has*
 * methods compare fields of Current.yeq against Current.ydu or of Current.ovu against Current.ovl.
 * They also check whether a DateTimeComparer predicate gives a different answer for
 * Range.UpperBound than for Range.LowerBound. Within each method the tests are OR-ed in order, and
 * a later test runs only while the earlier ones are false. Construction goes through Reset to
 * __init, which creates Comparer but leaves Current and Range null, so a caller must assign both
 * before calling any method that reads them. HasAnyChange, HasTimeChanged and HasEndChanged build
 * on narrower checks in this class.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using System.Windows.Forms;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetime
{
	public class DateTimeChangeTracker
	{
		/// <summary>
		/// Holds no state of its own; __init creates it and __MOVE gives each copy its own
		/// instance.
		/// </summary>
		public DateTimeComparer Comparer;
		/// <summary>
		/// Supplies the yeq/ydu and ovu/ovl pairs the Has* methods compare. It is null after __init
		/// until a caller assigns it.
		/// </summary>
		public RangeSelectorState Current;
		/// <summary>
		/// Supplies the UpperBound and LowerBound records passed to Comparer and HasElementChanged.
		/// It is null after __init.
		/// </summary>
		public DateTimeRange Range;
		/// <summary>
		/// Runs Reset and therefore __init, so a new tracker has a Comparer but null Current and
		/// Range.
		/// </summary>
		public DateTimeChangeTracker(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			Reset(false, false, GlobalContext);
		}
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			Comparer = new DateTimeComparer(GlobalContext);
			Current = null;
			Range = null;
		}
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			// The constructor's __init output on the new instance is overwritten by __MOVE right
			// after.
			DateTimeChangeTracker result = new DateTimeChangeTracker(GlobalContext);
			result.__MOVE(this, GlobalContext);
			return result;
		}
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			DateTimeChangeTracker src = (DateTimeChangeTracker)obj;
			Comparer = (DateTimeComparer)src.Comparer.__getDeepCopy(GlobalContext);
			// Unlike Comparer, Current and Range are plain assignments. Range is a DateTimeRange
			// class instance, so the copy and the source share one Range object and each sees
			// changes made through the other.
			Current = src.Current;
			Range = src.Range;
		}
		/// <summary>
		/// Both flags are ignored. It reinitializes through __init, which drops Current and Range
		/// back to null, and always returns false.
		/// </summary>
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __result = false;
			return __result;
		}
		public virtual bool HasTimeChanged(IGlobalContext GlobalContext)
		{
			bool __result = false;
			bool __expr0 = false;
			// Compares the X of the CornerTopLeft and CornerTopRight items of element1 between
			// UpperBound and LowerBound.
			__expr0 = (HasElementChanged(Range.UpperBound.element1, Range.LowerBound.element1, GlobalContext));
			if (! __expr0)
			{
				__expr0 = (Current.yeq.yec != Current.ydu.yec || Current.yeq.yed != Current.ydu.yed);
			}
			if (! __expr0)
			{
				__expr0 = (HasWeekdayChanged(GlobalContext));
			}
			if (! __expr0)
			{
				// Same range test as the last step of HasEndChanged and the first step of
				// HasDisplayChanged.
				__expr0 = (Current.ovu.rangeStart != Current.ovl.rangeStart || Current.ovu.rangeEnd != Current.ovl.rangeEnd);
			}
			__result = __expr0;
			return __result;
		}
		public virtual bool HasDateChanged(IGlobalContext GlobalContext)
		{
			bool __result = false;
			bool __expr0 = false;
			__expr0 = (Current.yeq.ydz != Current.ydu.ydz);
			if (! __expr0)
			{
				// True when IsBeforeStart (secondValue < defaultEnd) flips between the bounds. For
				// example, upper 5 < 8 is true and lower 9 < 8 is false, so the result is true.
				__expr0 = (Comparer.IsBeforeStart(Range.UpperBound, GlobalContext) != Comparer.IsBeforeStart(Range.LowerBound, GlobalContext));
			}
			if (! __expr0)
			{
				// Needs secondValue to differ between ovu and ovl and, on at least one side, to
				// equal that side's rangeEnd. ovu 10 (rangeEnd 10) against ovl 7 gives true; ovu 9
				// (rangeEnd 10) against ovl 7 (rangeEnd 10) gives false.
				__expr0 = (Current.ovu.secondValue != Current.ovl.secondValue && (Current.ovu.secondValue == Current.ovu.rangeEnd || Current.ovl.secondValue == Current.ovl.rangeEnd));
			}
			__result = __expr0;
			return __result;
		}
		public virtual bool HasHourChanged(IGlobalContext GlobalContext)
		{
			bool __result = false;
			bool __expr0 = false;
			__expr0 = (Current.yeq.ydx != Current.ydu.ydx);
			if (! __expr0)
			{
				// True when IsAfterEnd (defaultStart > rangeStart) answers differently for the two
				// bounds.
				__expr0 = (Comparer.IsAfterEnd(Range.UpperBound, GlobalContext) != Comparer.IsAfterEnd(Range.LowerBound, GlobalContext));
			}
			__result = __expr0;
			return __result;
		}
		/// <summary>
		/// Reads only its arguments, never Current or Range. It returns true if the X of the
		/// CornerTopLeft item or of the CornerTopRight item differs between first and second.
		/// Changes to any other item or member are ignored.
		/// </summary>
		public virtual bool HasElementChanged(ChildSlots first, ChildSlots second, IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			bool __result = false;
			__result = (first.Items[(int)gtx.Visuelembase.Constants2.CornerTopLeft].X != second.Items[(int)gtx.Visuelembase.Constants2.CornerTopLeft].X || first.Items[(int)gtx.Visuelembase.Constants2.CornerTopRight].X != second.Items[(int)gtx.Visuelembase.Constants2.CornerTopRight].X);
			return __result;
		}
		public virtual bool HasMinuteChanged(IGlobalContext GlobalContext)
		{
			bool __result = false;
			bool __expr0 = false;
			__expr0 = (Current.yeq.ydw != Current.ydu.ydw);
			if (! __expr0)
			{
				// True when HasUnequalLower answers differently for UpperBound and LowerBound.
				__expr0 = (Comparer.HasUnequalLower(Range.UpperBound, GlobalContext) != Comparer.HasUnequalLower(Range.LowerBound, GlobalContext));
			}
			__result = __expr0;
			return __result;
		}
		/// <summary>
		/// If IsHandleDragged already reports true for the ydu side, the result is true regardless of the other
		/// side.
		/// </summary>
		public virtual bool HasStartChanged(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			bool __result = false;
			bool __expr0 = false;
			__expr0 = (gtx.Visuelemsdatetime.IsHandleDragged(Current.ydu.yel, GlobalContext));
			if (! __expr0)
			{
				// Reached only when the ydu test above was false, so this reduces to whether
				// IsHandleDragged reports true for yeq.yel.
				__expr0 = (gtx.Visuelemsdatetime.IsHandleDragged(Current.yeq.yel, GlobalContext) != gtx.Visuelemsdatetime.IsHandleDragged(Current.ydu.yel, GlobalContext));
			}
			if (! __expr0)
			{
				// Any firstValue difference counts here, whereas HasYearChanged also needs a match
				// with rangeStart.
				__expr0 = (Current.ovu.firstValue != Current.ovl.firstValue);
			}
			__result = __expr0;
			return __result;
		}
		public virtual bool HasYearChanged(IGlobalContext GlobalContext)
		{
			bool __result = false;
			bool __expr0 = false;
			__expr0 = (Current.yeq.ydy != Current.ydu.ydy);
			if (! __expr0)
			{
				__expr0 = (Comparer.IsAfterStart(Range.UpperBound, GlobalContext) != Comparer.IsAfterStart(Range.LowerBound, GlobalContext));
			}
			if (! __expr0)
			{
				// Mirrors the secondValue/rangeEnd rule of HasDateChanged for firstValue and
				// rangeStart. ovu 0 (rangeStart 0) against ovl 4 gives true.
				__expr0 = (Current.ovu.firstValue != Current.ovl.firstValue && (Current.ovu.firstValue == Current.ovu.rangeStart || Current.ovl.firstValue == Current.ovl.rangeStart));
			}
			__result = __expr0;
			return __result;
		}
		public virtual bool HasEndChanged(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			bool __result = false;
			bool __expr0 = false;
			__expr0 = (gtx.Visuelemsdatetime.IsHandleDragged(Current.ydu.yef, GlobalContext));
			if (! __expr0)
			{
				// Reached only when ydu.yef is not dragged, so this is true exactly when yeq.yef
				// is.
				__expr0 = (gtx.Visuelemsdatetime.IsHandleDragged(Current.yeq.yef, GlobalContext) != gtx.Visuelemsdatetime.IsHandleDragged(Current.ydu.yef, GlobalContext));
			}
			if (! __expr0)
			{
				// Reacts to a change in either firstValue or secondValue.
				__expr0 = (Current.ovu.firstValue != Current.ovl.firstValue || Current.ovu.secondValue != Current.ovl.secondValue);
			}
			if (! __expr0)
			{
				__expr0 = (HasWeekdayChanged(GlobalContext));
			}
			if (! __expr0)
			{
				__expr0 = (Current.ovu.rangeStart != Current.ovl.rangeStart || Current.ovu.rangeEnd != Current.ovl.rangeEnd);
			}
			__result = __expr0;
			return __result;
		}
		public virtual bool HasSecondChanged(IGlobalContext GlobalContext)
		{
			bool __result = false;
			bool __expr0 = false;
			__expr0 = (Current.yeq.yea != Current.ydu.yea);
			if (! __expr0)
			{
				// True when IsBeforeEnd (defaultEnd < rangeEnd) answers differently for the two
				// bounds.
				__expr0 = (Comparer.IsBeforeEnd(Range.UpperBound, GlobalContext) != Comparer.IsBeforeEnd(Range.LowerBound, GlobalContext));
			}
			__result = __expr0;
			return __result;
		}
		public virtual bool HasMonthChanged(IGlobalContext GlobalContext)
		{
			bool __result = false;
			bool __expr0 = false;
			// Makes the same yee comparison as HasWeekdayChanged, so whenever that method is true
			// this one is too.
			__expr0 = (Current.yeq.yee != Current.ydu.yee);
			if (! __expr0)
			{
				__expr0 = (Comparer.HasUnequalMixed(Range.UpperBound, GlobalContext) != Comparer.HasUnequalMixed(Range.LowerBound, GlobalContext));
			}
			__result = __expr0;
			return __result;
		}
		public virtual bool HasRangeChanged(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			bool __result = false;
			bool __expr0 = false;
			// As in HasStartChanged, a dragged ydu.yem alone is enough, and the next test only
			// adds the case where yeq.yem alone is dragged.
			__expr0 = (gtx.Visuelemsdatetime.IsHandleDragged(Current.ydu.yem, GlobalContext));
			if (! __expr0)
			{
				__expr0 = (gtx.Visuelemsdatetime.IsHandleDragged(Current.yeq.yem, GlobalContext) != gtx.Visuelemsdatetime.IsHandleDragged(Current.ydu.yem, GlobalContext));
			}
			if (! __expr0)
			{
				__expr0 = (Current.ovu.secondValue != Current.ovl.secondValue);
			}
			__result = __expr0;
			return __result;
		}
		public virtual bool HasAnyChange(IGlobalContext GlobalContext)
		{
			bool __result = false;
			// HasRangeChanged runs only when HasStartChanged returns false.
			__result = (HasStartChanged(GlobalContext) || HasRangeChanged(GlobalContext));
			return __result;
		}
		public virtual bool HasWeekdayChanged(IGlobalContext GlobalContext)
		{
			bool __result = false;
			// Checks yee only; HasTimeChanged, HasEndChanged and HasDisplayChanged call it.
			__result = (Current.yeq.yee != Current.ydu.yee);
			return __result;
		}
		/// <summary>
		/// Empty; calling it changes no state.
		/// </summary>
		public virtual void Refresh(IGlobalContext GlobalContext)
		{
		}
		public virtual bool HasDayChanged(IGlobalContext GlobalContext)
		{
			bool __result = false;
			bool __expr0 = false;
			__expr0 = (Current.yeq.yeb != Current.ydu.yeb);
			if (! __expr0)
			{
				// True when HasUnequalBounds answers differently for the two bounds.
				__expr0 = (Comparer.HasUnequalBounds(Range.UpperBound, GlobalContext) != Comparer.HasUnequalBounds(Range.LowerBound, GlobalContext));
			}
			__result = __expr0;
			return __result;
		}
		/// <summary>
		/// Covers the same checks as HasEndChanged except the first IsHandleDragged test of the ydu side alone.
		/// </summary>
		public virtual bool HasDisplayChanged(IGlobalContext GlobalContext)
		{
			__GlobalContext gtx = (__GlobalContext)GlobalContext;
			bool __result = false;
			bool __expr0 = false;
			__expr0 = (Current.ovu.rangeStart != Current.ovl.rangeStart || Current.ovu.rangeEnd != Current.ovl.rangeEnd);
			if (! __expr0)
			{
				__expr0 = (Current.ovu.firstValue != Current.ovl.firstValue || Current.ovu.secondValue != Current.ovl.secondValue);
			}
			if (! __expr0)
			{
				__expr0 = (gtx.Visuelemsdatetime.IsHandleDragged(Current.yeq.yef, GlobalContext) != gtx.Visuelemsdatetime.IsHandleDragged(Current.ydu.yef, GlobalContext));
			}
			if (! __expr0)
			{
				__expr0 = (HasWeekdayChanged(GlobalContext));
			}
			__result = __expr0;
			return __result;
		}
	}
}
