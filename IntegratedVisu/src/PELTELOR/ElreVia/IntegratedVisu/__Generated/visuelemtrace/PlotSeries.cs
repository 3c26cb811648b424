/*
 * Wraps a PlotRingBuffer of time/value samples as a plot series and keeps a window [StartIndex,
 * EndIndex) of logical sample indices around the requested X range. SetXRange stores the visible
 * range, binary-searches the buffer's X values to place the window and flags a range that misses
 * all data. GetCount and GetDataPoint then read only inside that window, and ComputeMinMaxY uses
 * both for the Y bounds. The searches pick midpoints with the floor and ceiling halving helpers,
 * and they assume X ascends with logical index. Initialize sets the buffer capacity before samples
 * arrive through AddSample or the direct setters.
 */
using System;
using System.Collections.Generic;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	public class PlotSeries : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData, ITracePlot, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuTracePlotData
	{
		public PlotRingBuffer Timeline;
		
		/// <summary>
		/// Window start as a logical buffer index, so GetDataPoint offset 0 reads sample
		/// StartIndex.
		/// </summary>
		public int StartIndex;
		
		/// <summary>
		/// Exclusive window end; GetCount is EndIndex - StartIndex.
		/// </summary>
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
		/// Returns the first logical index whose X, converted to an unsigned integer, is above
		/// time, or last index + 1 if there is none. Trace with X 0,10,20,30,40 and time 25: (low
		/// 0, high 5) probes mid 2, 25 is not below 20, so low becomes 3. (3,5) probes mid 3, 25
		/// &lt; 30, so high becomes 3. Result 3.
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
		/// The window from SetXRange may hold one sample left of VisibleRange.Start and one right
		/// of VisibleRange.End. Those edge samples are skipped here so that only samples inside the
		/// range shape the Y bounds. With a count of 0 the empty interval comes back.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval ComputeMinMaxY(IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval result = new PlotInterval(GlobalContext);
			PlotInterval minMax = new PlotInterval(GlobalContext);
			PlotInterval sampleRange = new PlotInterval(GlobalContext);
			PlotVector point = new PlotVector(GlobalContext);
			int first = 0;
			int last = 0;
			int count = 0;
			int i = 0;
			minMax = ((PlotInterval)(__glob.Visufplot.EmptyInterval(GlobalContext)));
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
					// Each sample's Y goes in as a zero-width interval, and rrc, given the running
					// minMax, returns its replacement.
					minMax = ((PlotInterval)(__glob.Visufplot.rrc(minMax,sampleRange,GlobalContext)));
					i = (i + 1) ;
				}
			}
			
			result = ((PlotInterval)(minMax.__getDeepCopy(GlobalContext)));
			return result;
		}
		
		/// <summary>
		/// Clears the window, empties VisibleRange and resizes the buffer; the buffer's own start
		/// and end indices are not reset here.
		/// </summary>
		public virtual void Initialize(long capacity, IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			StartIndex = 0;
			EndIndex = 0;
			IsOutOfRange = false;
			VisibleRange = ((PlotInterval)(__glob.Visufplot.EmptyInterval(GlobalContext)));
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
			// Tests the low bit of the two's complement value, so -1 counts as odd.
			result = ((1 == ((__ConversionFunctions.DINT_TO_UDINT(value) & 1))));
			return result;
		}
		
		/// <summary>
		/// Switches the buffer to non-ring mode, after which AddSample stores nothing; no code in
		/// this class turns ring mode back on.
		/// </summary>
		public virtual void SetLastUsedIndex(int lastIndex, IGlobalContext GlobalContext)
		{
			Timeline.SetRingMode(false,GlobalContext);
			Timeline.SetLastUsedIndex(lastIndex,GlobalContext);
		}
		
		/// <summary>
		/// Gives floor(low/2) + floor(high/2), minus 1 when both are even, as the midpoint
		/// FindUpperIndex probes: (0,5) gives 2, (3,5) gives 3.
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
		/// sampleCount -1 spans all samples. Otherwise the interval covers the last sampleCount
		/// samples: last index 9 and count 3 give X[7]..X[9]. A last index of 0 or a count of 0
		/// gives the empty interval.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval GetTimeRange(int sampleCount, IGlobalContext GlobalContext)
		{
			__GlobalContext __glob = ((__GlobalContext)(GlobalContext));
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval result = new PlotInterval(GlobalContext);
			int firstIndex = 0;
			int lastIndex = 0;
			lastIndex = Timeline.GetLastIndex(GlobalContext);
			if (((0 == lastIndex) | (0 == sampleCount))) {
				result = ((PlotInterval)(__glob.Visufplot.EmptyInterval(GlobalContext)));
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
		/// Computes floor(value / 2) for any sign: 5 gives 2, 0 gives 0 because -1 / 2 truncates to
		/// 0, -1 gives -1 and -3 gives -2.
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
		/// Computes the ceiling of value / 2: 5 gives 3, 4 gives 2, -1 gives 0 and -3 gives -1.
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
		/// Returns the last logical index whose X is below time, or -1 if none is. Trace with X
		/// 0,10,20,30,40 and time 15: (-1,4) probes 2, 20 is not below 15, so high becomes 1.
		/// (-1,1) probes 0, so low becomes 0. (0,1) probes 1, so low becomes 1. Result 1.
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
		
		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetDataPoint(int offset, IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new PlotVector(GlobalContext);
			long index = 0;
			// The offset is relative to the window, so the buffer index is StartIndex + offset,
			// kept to 32 unsigned bits.
			index = ((((__ConversionFunctions.DINT_TO_UDINT(((StartIndex + offset))) & 4294967295))));
			result = Timeline.GetDataPoint(index,GlobalContext);
			return result;
		}
		
		/// <summary>
		/// Gives ceil(low/2) + ceil(high/2), minus 1 when both are odd, as the midpoint
		/// FindLowerIndex probes: (-1,4) gives 2, (-1,1) gives 0, (0,1) gives 1.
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
		
		public virtual void SetXRange(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval range, IGlobalContext GlobalContext)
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
			// An empty buffer (last index below 0), or rrh returning 0 for the visible range,
			// leaves the window empty.
			if (((lastIndex < 0) | (0 == __glob.Visufplot.rrh(VisibleRange,GlobalContext)))) {
				StartIndex = 0;
				EndIndex = 0;
			} else {
				// The start is floored and the end ceiled, each clamped at 0, before conversion to
				// unsigned integers, so 14.2..25.3 searches 14..26.
				bound = VisibleRange.Start;
				bound = ((float)(System.Math.Floor(bound)));
				startTime = __ConversionFunctions.REAL_TO_ULINT(((float)(System.Math.Max(0.0,bound))));
				bound = VisibleRange.End;
				bound = ((float)(System.Math.Ceiling(bound)));
				endTime = __ConversionFunctions.REAL_TO_ULINT(((float)(System.Math.Max(0.0,bound))));
				lowerIndex = FindLowerIndex(startTime,GlobalContext);
				upperIndex = FindUpperIndex(endTime,GlobalContext);
				// The window runs from the sample before the range to the sample after it, clamped
				// to the data. With X 0,10,20,30,40 and range 15..25, lower 1 and upper 3 give
				// StartIndex 1 and EndIndex 4, covering samples 10, 20 and 30.
				StartIndex = System.Math.Max(lowerIndex,0);
				EndIndex = System.Math.Min(((1 + upperIndex)),((1 + lastIndex)));
			}
			
			fullRange = ((PlotInterval)(GetTimeRange(-1,GlobalContext)));
			// Tests the requested range, not the rounded search bounds, against all samples;
			// GetErrorText reports the result.
			IsOutOfRange = !(__glob.Visufplot.Intersects(((PlotInterval)(range)),fullRange,GlobalContext));
		}
	}
}
