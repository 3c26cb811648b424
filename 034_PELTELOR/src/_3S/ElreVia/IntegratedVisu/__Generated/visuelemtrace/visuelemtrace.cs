using System;
using System.Collections.Generic;
using _3S.ElreVia.ConvertedIECCode;
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.visufplot;

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class LintList : _3S.ElreVia.VisuInterfaceExtensions.Trace.ILintVector
	{
		private List<long> _vector;
		
		public LintList(IGlobalContext GlobalContext)
			: base()
		{
			_vector = new List<long>();
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			LintList o = new LintList(GlobalContext);
			o.__MOVE(this,GlobalContext);
			return ((object)(o));
		}
		
		/// <summary>
		/// Copies the element values, so the two lists do not share storage afterwards.
		/// </summary>
		public virtual void __MOVE(object source, IGlobalContext GlobalContext)
		{
			LintList o = ((LintList)(source));
			_vector.Clear() ;
			_vector.AddRange(o._vector) ;
		}
		
		public virtual int GetCapacity(IGlobalContext GlobalContext)
		{
			return _vector.Capacity;
		}
		
		public virtual int GetCount(IGlobalContext GlobalContext)
		{
			return _vector.Count;
		}
		
		public virtual void Clear(IGlobalContext GlobalContext)
		{
			_vector.Clear() ;
		}
		
		public virtual void Reserve(long itemCount, IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// An index at or past Count reads as 0 instead of failing.
		/// </summary>
		public virtual long GetValue(long index, IGlobalContext GlobalContext)
		{
			long result = 0;
			
			if ((index < _vector.Count)) {
				result = _vector[((int)(index))];
			}
			
			return result;
		}
		
		public virtual long AddLint(long item, IGlobalContext GlobalContext)
		{
			_vector.Add(item) ;
			return 0;
		}
		
		/// <summary>
		/// An index at or past Count appends at the end, not at that index. The slot numbers
		/// therefore only match when the slots are filled in order.
		/// </summary>
		public virtual long SetLint(long index, long value, IGlobalContext GlobalContext)
		{
			if ((index < _vector.Count)) {
				_vector[((int)(index))] = value;
			} else {
				AddLint(value,GlobalContext);
			}
			
			return 0;
		}
	}
}

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class RealList : _3S.ElreVia.VisuInterfaceExtensions.Trace.IRealVector
	{
		private List<float> _vector;
		
		public RealList(IGlobalContext GlobalContext)
			: base()
		{
			_vector = new List<float>();
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			RealList o = new RealList(GlobalContext);
			o.__MOVE(this,GlobalContext);
			return ((object)(o));
		}
		
		public virtual void __MOVE(object source, IGlobalContext GlobalContext)
		{
			RealList o = ((RealList)(source));
			_vector.Clear() ;
			_vector.AddRange(o._vector) ;
		}
		
		public virtual int GetCapacity(IGlobalContext GlobalContext)
		{
			return _vector.Capacity;
		}
		
		public virtual int GetCount(IGlobalContext GlobalContext)
		{
			return _vector.Count;
		}
		
		public virtual void Clear(IGlobalContext GlobalContext)
		{
			_vector.Clear() ;
		}
		
		public virtual void Reserve(long iItemCount, IGlobalContext GlobalContext)
		{
		}
		
		public virtual float GetValue(long index, IGlobalContext GlobalContext)
		{
			float result = 0;
			
			if ((index < _vector.Count)) {
				result = _vector[((int)(index))];
			}
			
			return result;
		}
		
		public virtual long AddReal(float item, IGlobalContext GlobalContext)
		{
			_vector.Add(((float)(item))) ;
			return 0;
		}
		
		public virtual long SetReal(long index, float pItem, IGlobalContext GlobalContext)
		{
			if ((index < _vector.Count)) {
				_vector[((int)(index))] = ((float)(pItem));
			} else {
				AddReal(pItem,GlobalContext);
			}
			
			return 0;
		}
	}
}

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// Holds one trace's samples in a ring buffer and keeps [StartIndex, EndIndex) as the logical
	/// sample range that covers VisibleRange, set by SetXRange.
	/// </summary>
	public class PlotSeries : _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData, ITracePlot, _3S.ElreVia.VisuInterfaceExtensions.Trace.IVisuTracePlotData
	{
		public PlotRingBuffer Timeline;
		
		public int StartIndex;
		
		public int EndIndex;
		
		public bool IsOutOfRange;
		
		public PlotInterval VisibleRange;
		
		public PlotSeries(IGlobalContext GlobalContext)
			: base()
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			Reset(false,false,GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			Timeline = new PlotRingBuffer(GlobalContext);
			StartIndex = 0;
			EndIndex = 0;
			IsOutOfRange = false;
			VisibleRange = new PlotInterval(GlobalContext);
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			PlotSeries __obj = new PlotSeries(GlobalContext);
			__obj.__MOVE(this,GlobalContext);
			return ((object)(__obj));
		}
		
		/// <summary>
		/// Timeline and VisibleRange are deep-copied so the copy does not share mutable state with
		/// the source.
		/// </summary>
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			PlotSeries __obj = ((PlotSeries)(obj));
			Timeline = ((PlotRingBuffer)(__obj.Timeline.__getDeepCopy(GlobalContext)));
			StartIndex = __obj.StartIndex;
			EndIndex = __obj.EndIndex;
			IsOutOfRange = __obj.IsOutOfRange;
			VisibleRange = ((PlotInterval)(__obj.VisibleRange.__getDeepCopy(GlobalContext)));
		}
		
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __ret = new bool();
			return __ret;
		}
		
		public virtual bool IsValid(bool inCopyCode, IGlobalContext GlobalContext)
		{
			bool __ret = new bool();
			return __ret;
		}
		
		/// <summary>
		/// Binary search over [0, last + 1) for the first logical index whose time is above `time`.
		/// Returns last + 1 when no sample is later. mid must stay in [low, high) so that high =
		/// mid always makes progress.
		/// </summary>
		public virtual int FindUpperIndex(long time, IGlobalContext GlobalContext)
		{
			int result = 0;
			int low = 0;
			int high = 0;
			int mid = 0;
			long midTime = 0;
			low = 0;
			high = ((1 + Timeline.GetLastIndex(GlobalContext)));
			while ((low != high)) {
				// For example, low 0 and high 1 give 0, and low 2 and high 4 give 2.
				mid = GetHalvedSpan(low,high,GlobalContext);
				midTime = __ConversionFunctions.REAL_TO_ULINT(((float)(Timeline.GetXValue(__ConversionFunctions.DINT_TO_UDINT(mid),GlobalContext))));
				if ((time < midTime)) {
					high = mid;
				} else {
					low = ((1 + mid));
				}
			}
			
			result = low;
			return result;
		}
		
		/// <summary>
		/// Returns the Y extent of the samples in [StartIndex, EndIndex). The first and last
		/// samples are skipped when they lie outside VisibleRange, since SetXRange includes one
		/// neighbour on each side. With no samples it returns the empty interval.
		/// </summary>
		public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval ComputeMinMaxY(IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval result = new PlotInterval(GlobalContext);
			PlotInterval minMax = new PlotInterval(GlobalContext);
			PlotInterval sampleRange = new PlotInterval(GlobalContext);
			PlotVector point = new PlotVector(GlobalContext);
			int first = 0;
			int last = 0;
			int count = 0;
			int i = 0;
			minMax = ((PlotInterval)(__glob.Visufplot.GetEmptyInterval(GlobalContext)));
			count = GetCount(GlobalContext);
			if ((0 != count)) {
				point = ((PlotVector)(GetDataPoint(0,GlobalContext)));
				first = 0;
				if ((point.X < VisibleRange.Start)) {
					first = 1;
				}
				
				point = ((PlotVector)(GetDataPoint((count - 1),GlobalContext)));
				last = count;
				if ((point.X > VisibleRange.End)) {
					last = ((count - 1));
				}
				
				i = first;
				
				while ((i <= ((last - 1)))) {
					point = ((PlotVector)(GetDataPoint(i,GlobalContext)));
					sampleRange.Start = ((float)(point.Y));
					sampleRange.End = ((float)(point.Y));
					minMax = ((PlotInterval)(__glob.Visufplot.Merge(minMax,sampleRange,GlobalContext)));
					i = (i + 1) ;
				}
			}
			
			result = ((PlotInterval)(minMax.__getDeepCopy(GlobalContext)));
			return result;
		}
		
		public virtual void Initialize(long capacity, IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			StartIndex = 0;
			EndIndex = 0;
			IsOutOfRange = false;
			VisibleRange = ((PlotInterval)(__glob.Visufplot.GetEmptyInterval(GlobalContext)));
			Timeline.Resize(capacity,GlobalContext);
		}
		
		public virtual void SetTimestamp(long index, float timestamp, IGlobalContext GlobalContext)
		{
			Timeline.SetXValue(index,((float)(timestamp)),GlobalContext);
		}
		
		public virtual string GetErrorText(IGlobalContext GlobalContext)
		{
			string result = "";
			if (IsOutOfRange) {
				result = "Out of view range";
			}
			
			return result;
		}
		
		public virtual bool IsOddIndex(int value, IGlobalContext GlobalContext)
		{
			bool result = new bool();
			result = ((1 == ((__ConversionFunctions.DINT_TO_UDINT(value) & 1))));
			return result;
		}
		
		/// <summary>
		/// Switching ring mode off makes LastUsedIndex the end of the data. In that mode AddSample
		/// stores nothing, so the samples must be written with SetTimestamp and SetYValue.
		/// </summary>
		public virtual void SetLastUsedIndex(int lastIndex, IGlobalContext GlobalContext)
		{
			Timeline.SetRingMode(false,GlobalContext);
			Timeline.SetLastUsedIndex(lastIndex,GlobalContext);
		}
		
		/// <summary>
		/// Gives a value in [low, high) for the searches. With both ends even, 1 is subtracted, so
		/// 4 and 6 give 2 - 1 + 3 = 4.
		/// </summary>
		public virtual int GetHalvedSpan(int low, int high, IGlobalContext GlobalContext)
		{
			int result = 0;
			int correction = 0;
			if ((IsEvenIndex(low,GlobalContext) & IsEvenIndex(high,GlobalContext))) {
				correction = 1;
			}
			
			result = ((((HalveTowardZero(low,GlobalContext) - correction) + HalveTowardZero(high,GlobalContext))));
			return result;
		}
		
		public virtual bool IsEvenIndex(int value, IGlobalContext GlobalContext)
		{
			bool result = new bool();
			result = ((0 == ((__ConversionFunctions.DINT_TO_UDINT(value) & 1))));
			return result;
		}
		
		/// <summary>
		/// sampleCount -1 spans all samples. Otherwise it spans the last sampleCount samples, so
		/// lastIndex 9 with count 3 starts at index 7. A lastIndex of 0 or a count of 0 gives the
		/// empty interval.
		/// </summary>
		public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval GetTimeRange(int sampleCount, IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval result = new PlotInterval(GlobalContext);
			int firstIndex = 0;
			int lastIndex = 0;
			lastIndex = Timeline.GetLastIndex(GlobalContext);
			if (((0 == lastIndex) | (0 == sampleCount))) {
				result = ((PlotInterval)(__glob.Visufplot.GetEmptyInterval(GlobalContext)));
			} else {
				if ((-1 == sampleCount)) {
					firstIndex = 0;
				} else {
					firstIndex = System.Math.Max(0,(1 + (lastIndex - sampleCount)));
				}
				
				((PlotInterval)(result)).Start = ((float)(Timeline.GetXValue(__ConversionFunctions.DINT_TO_UDINT(firstIndex),GlobalContext)));
				((PlotInterval)(result)).End = ((float)(Timeline.GetXValue(__ConversionFunctions.DINT_TO_UDINT(lastIndex),GlobalContext)));
			}
			
			return result;
		}
		
		public virtual void SetYValue(long index, float value, IGlobalContext GlobalContext)
		{
			Timeline.SetYValue(index,((float)(value)),GlobalContext);
		}
		
		public virtual int GetCount(IGlobalContext GlobalContext)
		{
			int result = 0;
			result = ((EndIndex - StartIndex));
			return result;
		}
		
		public virtual void AddSample(float timestamp, float value, IGlobalContext GlobalContext)
		{
			Timeline.AddSample(((float)(timestamp)),((float)(value)),GlobalContext);
		}
		
		/// <summary>
		/// Computes floor(value / 2) for every sign. C# division truncates, so odd negatives first
		/// step down by one: 0 gives 0, -1 gives -1, -3 gives -2.
		/// </summary>
		public virtual int HalveTowardZero(int value, IGlobalContext GlobalContext)
		{
			int result = 0;
			if ((value > 0)) {
				result = ((value / 2));
			} else {
				result = (((value - 1) / 2));
			}
			
			return result;
		}
		
		/// <summary>
		/// Computes ceil(value / 2). Positives are rounded up by adding 1, and truncation of
		/// negatives already rounds up: 3 gives 2, -1 gives 0.
		/// </summary>
		public virtual int HalveAwayFromZero(int value, IGlobalContext GlobalContext)
		{
			int result = 0;
			if ((value > 0)) {
				result = (((value + 1) / 2));
			} else {
				result = ((value / 2));
			}
			
			return result;
		}
		
		/// <summary>
		/// Binary search for the last logical index whose time is below `time`. Returns -1 when no
		/// sample is earlier. Each pass must pick mid in (low, high] so that low = mid always makes
		/// progress.
		/// </summary>
		public virtual int FindLowerIndex(long time, IGlobalContext GlobalContext)
		{
			int result = 0;
			int low = 0;
			int high = 0;
			int mid = 0;
			long midTime = 0;
			low = -1;
			high = Timeline.GetLastIndex(GlobalContext);
			while ((low != high)) {
				// Ceiling midpoint, for example low -1 and high 3 give 1, and low -1 and high 0
				// give 0.
				mid = GetCeilHalvedSpan(low,high,GlobalContext);
				midTime = __ConversionFunctions.REAL_TO_ULINT(((float)(Timeline.GetXValue(__ConversionFunctions.DINT_TO_UDINT(mid),GlobalContext))));
				if ((midTime < time)) {
					low = mid;
				} else {
					high = ((mid - 1));
				}
			}
			
			result = low;
			return result;
		}
		
		/// <summary>
		/// offset is relative to StartIndex, so 0 is the first sample in the visible range.
		/// </summary>
		public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetDataPoint(int offset, IGlobalContext GlobalContext)
		{
			_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new PlotVector(GlobalContext);
			long index = 0;
			index = ((((__ConversionFunctions.DINT_TO_UDINT(((StartIndex + offset))) & 4294967295))));
			result = Timeline.GetDataPoint(index,GlobalContext);
			return result;
		}
		
		/// <summary>
		/// With both ends odd, 1 is subtracted so the result stays at or below high. For example, 1
		/// and 3 give 1 - 1 + 2 = 2.
		/// </summary>
		public virtual int GetCeilHalvedSpan(int low, int high, IGlobalContext GlobalContext)
		{
			int result = 0;
			int correction = 0;
			if ((IsOddIndex(low,GlobalContext) & IsOddIndex(high,GlobalContext))) {
				correction = 1;
			}
			
			result = ((((HalveAwayFromZero(low,GlobalContext) - correction) + HalveAwayFromZero(high,GlobalContext))));
			return result;
		}
		
		public virtual void OnDataChanged(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Floors the view start and ceils its end, clamping negatives to 0, so the boundary times
		/// are whole non-negative numbers before the searches. FindLowerIndex gives the last sample
		/// before the start, and FindUpperIndex gives the first sample after the end. Those
		/// neighbours stay in [StartIndex, EndIndex), so a line can run to the view edges. EndIndex
		/// is exclusive and capped at lastIndex + 1.
		/// </summary>
		public virtual void SetXRange(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval range, IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			range = ((PlotInterval)(((PlotInterval)(range)).__getDeepCopy(GlobalContext)));
			long startTime = 0;
			long endTime = 0;
			int lowerIndex = 0;
			int upperIndex = 0;
			float bound = 0;
			PlotInterval fullRange = new PlotInterval(GlobalContext);
			int lastIndex = 0;
			VisibleRange = ((PlotInterval)(((PlotInterval)(range)).__getDeepCopy(GlobalContext)));
			lastIndex = Timeline.GetLastIndex(GlobalContext);
			// Without samples, or with a zero-width view, the range is left empty.
			if (((lastIndex < 0) | (0 == __glob.Visufplot.GetWidth(VisibleRange,GlobalContext)))) {
				StartIndex = 0;
				EndIndex = 0;
			} else {
				bound = VisibleRange.Start;
				bound = ((float)(System.Math.Floor(bound)));
				startTime = __ConversionFunctions.REAL_TO_ULINT(((float)(System.Math.Max(0.0,bound))));
				bound = VisibleRange.End;
				bound = ((float)(System.Math.Ceiling(bound)));
				endTime = __ConversionFunctions.REAL_TO_ULINT(((float)(System.Math.Max(0.0,bound))));
				lowerIndex = FindLowerIndex(startTime,GlobalContext);
				upperIndex = FindUpperIndex(endTime,GlobalContext);
				StartIndex = System.Math.Max(lowerIndex,0);
				EndIndex = System.Math.Min(((1 + upperIndex)),((1 + lastIndex)));
			}
			
			fullRange = ((PlotInterval)(GetTimeRange(-1,GlobalContext)));
			// Uses the caller's range, not the rounded times, and compares it against the full
			// recorded span to set the "Out of view range" text.
			IsOutOfRange = !(__glob.Visufplot.Intersects(((PlotInterval)(range)),fullRange,GlobalContext));
		}
	}
}

namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	/// <summary>
	/// Parallel X and Y lists. In ring mode StartIndex and EndIndex are physical slots of the
	/// oldest and newest sample, and both are -1 before the first sample. Slots run 0..MaxIndex.
	/// </summary>
	public class PlotRingBuffer
	{
		public RealList XValues;
		
		public RealList YValues;
		
		public int StartIndex;
		
		public int EndIndex;
		
		public int MaxIndex;
		
		public bool IsRingMode;
		
		public int LastUsedIndex;
		
		public PlotRingBuffer(IGlobalContext GlobalContext)
			: base()
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			Reset(false,false,GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			XValues = new RealList(GlobalContext);
			YValues = new RealList(GlobalContext);
			StartIndex = -1;
			EndIndex = -1;
			MaxIndex = 0;
			IsRingMode = true;
			LastUsedIndex = 0;
		}
		
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			PlotRingBuffer __obj = new PlotRingBuffer(GlobalContext);
			__obj.__MOVE(this,GlobalContext);
			return ((object)(__obj));
		}
		
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			PlotRingBuffer __obj = ((PlotRingBuffer)(obj));
			XValues = ((RealList)(__obj.XValues.__getDeepCopy(GlobalContext)));
			YValues = ((RealList)(__obj.YValues.__getDeepCopy(GlobalContext)));
			StartIndex = __obj.StartIndex;
			EndIndex = __obj.EndIndex;
			MaxIndex = __obj.MaxIndex;
			IsRingMode = __obj.IsRingMode;
			LastUsedIndex = __obj.LastUsedIndex;
		}
		
		public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool __ret = new bool();
			return __ret;
		}
		
		/// <summary>
		/// In ring mode, equal start and end indexes report -1. When the buffer has wrapped (start
		/// after end), every slot up to MaxIndex is in use.
		/// </summary>
		public virtual int GetLastIndex(IGlobalContext GlobalContext)
		{
			int result = 0;
			if (IsRingMode) {
				if ((StartIndex == EndIndex)) {
					result = -1;
				} else {
					if ((StartIndex < EndIndex)) {
						result = EndIndex;
					} else {
						result = MaxIndex;
					}
					
				}
				
			} else {
				result = LastUsedIndex;
			}
			
			return result;
		}
		
		public virtual void SetRingMode(bool ringMode, IGlobalContext GlobalContext)
		{
			IsRingMode = ringMode;
		}
		
		public virtual bool IsReady(bool inCopyCode, IGlobalContext GlobalContext)
		{
			bool __ret = new bool();
			return __ret;
		}
		
		public virtual void SetLastUsedIndex(int lastIndex, IGlobalContext GlobalContext)
		{
			LastUsedIndex = lastIndex;
		}
		
		public virtual void SetXValue(long index, float value, IGlobalContext GlobalContext)
		{
			XValues.SetReal(index,((float)(value)),GlobalContext);
		}
		
		public virtual float GetXValue(long index, IGlobalContext GlobalContext)
		{
			float result = 0;
			long physicalIndex = 0;
			// The masks keep the slot within the 32-bit unsigned range used by the list indexes.
			physicalIndex = ((((MapIndex(index,GlobalContext)) & 4294967295))) & 4294967295;
			result = ((float)(XValues.GetValue(physicalIndex,GlobalContext)));
			return result;
		}
		
		public virtual void SetYValue(long index, float value, IGlobalContext GlobalContext)
		{
			YValues.SetReal(index,((float)(value)),GlobalContext);
		}
		
		/// <summary>
		/// Only ring mode stores anything. When End first passes MaxIndex, it wraps to 0 and Start
		/// moves to 1. From then on both advance together, so the oldest slot is overwritten.
		/// </summary>
		public virtual void AddSample(float xValue, float yValue, IGlobalContext GlobalContext)
		{
			if (IsRingMode) {
				if (((StartIndex < 0) & (EndIndex < 0))) {
					EndIndex = 0;
					StartIndex = 0;
				} else {
					if ((StartIndex <= EndIndex)) {
						EndIndex = EndIndex + 1;
						if ((EndIndex > MaxIndex)) {
							EndIndex = 0;
							StartIndex = 1;
						}
						
					} else {
						EndIndex = EndIndex + 1;
						StartIndex = StartIndex + 1;
						if ((StartIndex > MaxIndex)) {
							StartIndex = 0;
						}
						
					}
					
				}
				
				XValues.SetReal(__ConversionFunctions.DINT_TO_UDINT(EndIndex),((float)(xValue)),GlobalContext);
				YValues.SetReal(__ConversionFunctions.DINT_TO_UDINT(EndIndex),((float)(yValue)),GlobalContext);
			}
			
		}
		
		/// <summary>
		/// Capacity 100 gives MaxIndex 99. Reserve leaves the lists unchanged, and they only grow
		/// as slots are set.
		/// </summary>
		public virtual void Resize(long capacity, IGlobalContext GlobalContext)
		{
			XValues.Reserve(capacity,GlobalContext);
			YValues.Reserve(capacity,GlobalContext);
			MaxIndex = (((__ConversionFunctions.UDINT_TO_DINT(capacity)) - 1));
		}
		
		public virtual PlotVector GetDataPoint(long index, IGlobalContext GlobalContext)
		{
			PlotVector result = new PlotVector(GlobalContext);
			long physicalIndex = 0;
			physicalIndex = ((((MapIndex(index,GlobalContext)) & 4294967295))) & 4294967295;
			result.Y = ((float)(YValues.GetValue(physicalIndex,GlobalContext)));
			result.X = ((float)(XValues.GetValue(physicalIndex,GlobalContext)));
			return result;
		}
		
		/// <summary>
		/// Turns a logical index into a physical slot. Only after wrapping does it offset by
		/// StartIndex modulo the slot count. For example, MaxIndex 3, StartIndex 2 and logical 3
		/// give slot (3 + 2) % 4 = 1.
		/// </summary>
		public virtual long MapIndex(long index, IGlobalContext GlobalContext)
		{
			long result = 0;
			if (IsRingMode) {
				if ((StartIndex == EndIndex)) {
					result = ((index) & 4294967295);
				} else {
					if ((StartIndex < EndIndex)) {
						result = ((index) & 4294967295);
					} else {
						result = ((((__ConversionFunctions.DINT_TO_UDINT(((__ConversionFunctions.UDINT_TO_DINT(index) + StartIndex)) % (MaxIndex + 1))) & 4294967295)));
					}
					
				}
				
			} else {
				result = ((index) & 4294967295);
			}
			
			return result;
		}
		
		public virtual void OnDataChanged(IGlobalContext GlobalContext)
		{
		}
	}
}
