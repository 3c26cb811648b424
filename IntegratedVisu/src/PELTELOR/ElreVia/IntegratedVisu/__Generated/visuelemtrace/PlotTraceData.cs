/*
 * Stores a plot trace as two parallel lists, timestamps and real values, indexed from 0 up to
 * LastIndex, and answers the plot's queries for points, counts and time or value ranges. AddSample
 * appends to both lists and widens ValueRange, while SetLastUsedIndex with a negative index marks
 * the trace empty and resets ValueRange. A visible time span set through SetXRange or SetXRange2
 * is checked against the stored history, and that result feeds GetErrorText. Initialize reserves
 * list capacity and resets the view state before samples arrive. __getDeepCopy builds a fresh
 * instance and fills it through __MOVE.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
public class PlotTraceData : IPlotData2, IPlotData, IVisuTracePlotData2, IVisuTracePlotData
{
	/// <summary>
	/// Timestamps and Values are parallel: entry i of each belongs to the same sample, and
	/// AddSample writes both at the same index.
	/// </summary>
	public LintList Timestamps;
	public RealList Values;
	/// <summary>
	/// Index of the newest sample. GetCount returns LastIndex + 1, and a negative value means there
	/// is no data. It starts at 0 after __init.
	/// </summary>
	public int LastIndex;
	public long LastTimestamp;
	/// <summary>
	/// Set by SetXRange2 when the visible span and the stored history don't overlap. GetErrorText
	/// reports it only while ErrorCode is 0.
	/// </summary>
	public bool OutOfRange;
	public visufplot.LongInterval TimeRange;
	/// <summary>
	/// Running min and max of the non-null sample values. AddSample grows it, and SetLastUsedIndex
	/// with a negative index resets it.
	/// </summary>
	public visufplot.PlotInterval ValueRange;
	public int ErrorCode;

	/////////////////////////////////////////////////////////////////////////
	//
	public PlotTraceData(IGlobalContext GlobalContext)
	{
		// Setup ignores its retain and copy flags and just runs __init, so a new instance starts
		// with empty lists and LastIndex 0.
		Setup(false,false,GlobalContext);
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public void __init(IGlobalContext GlobalContext)
	{
		__GlobalContext pou = (__GlobalContext) GlobalContext;
		Timestamps = new LintList(GlobalContext);
		Values = new RealList(GlobalContext);
		LastIndex = 0;
		LastTimestamp = 0;
		OutOfRange = false;
		TimeRange = new visufplot.LongInterval(GlobalContext);
		ValueRange = new visufplot.PlotInterval(GlobalContext);
		ErrorCode = 0;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public object __getDeepCopy(IGlobalContext GlobalContext)
	{
		__GlobalContext pou = (__GlobalContext) GlobalContext;
		PlotTraceData o = new PlotTraceData(GlobalContext);
		o.__MOVE(this, GlobalContext);
		return o;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public void __MOVE(Object obj, IGlobalContext GlobalContext)
	{
		PlotTraceData o = (PlotTraceData)obj;
		// Lists and intervals are replaced with the results of their own __getDeepCopy instead of
		// being shared, while the scalar fields are plain value copies.
		Timestamps = (LintList) o.Timestamps.__getDeepCopy(GlobalContext);
		Values = (RealList) o.Values.__getDeepCopy(GlobalContext);
		LastIndex = o.LastIndex;
		LastTimestamp = o.LastTimestamp;
		OutOfRange = o.OutOfRange;
		TimeRange = (visufplot.LongInterval) o.TimeRange.__getDeepCopy(GlobalContext);
		ValueRange = (visufplot.PlotInterval) o.ValueRange.__getDeepCopy(GlobalContext);
		ErrorCode = o.ErrorCode;
	}


	/////////////////////////////////////////////////////////////////////////
	//
	virtual public bool Setup(bool retain, bool copy, IGlobalContext GlobalContext)
	{
		__init(GlobalContext);
		bool OUT = false;
		return OUT;
	}


	/////////////////////////////////////////////////////////////////////////
	//
	virtual public long GetLastTimestamp(IGlobalContext GlobalContext)
	{
		long OUT = 0;
		long value = 0;
		value = LastTimestamp;
		OUT = value;
		return OUT;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public long GetDataPointX(int index, IGlobalContext GlobalContext)
	{
		long OUT = 0;
		OUT = (long) Timestamps.GetValue(__ConversionFunctions.DINT_TO_UDINT(index), GlobalContext);
		return OUT;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public float GetDataPointY(int index, IGlobalContext GlobalContext)
	{
		float OUT = (float)0.0;
		OUT = (float) Values.GetValue(__ConversionFunctions.DINT_TO_UDINT(index), GlobalContext);
		return OUT;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public IVisuStructInterval ComputeMinMaxY(IGlobalContext GlobalContext)
	{
		IVisuStructInterval OUT = new visufplot.PlotInterval(GlobalContext);
		// Callers get the result of ValueRange.__getDeepCopy, not the field itself.
		OUT = (visufplot.PlotInterval) ValueRange.__getDeepCopy( GlobalContext);
		return OUT;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public void Initialize(long size, IGlobalContext GlobalContext)
	{
		__GlobalContext pou = (__GlobalContext) GlobalContext;
		// Only the view state is reset and list capacity reserved here. LastIndex, ValueRange and
		// ErrorCode keep their values.
		OutOfRange = false;
		TimeRange = pou.Visufplot.CreateEmptyTimeRange(GlobalContext);
		Timestamps.Reserve(size, GlobalContext);
		Values.Reserve(size, GlobalContext);
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public void SetTimestamp(long index, float value, IGlobalContext GlobalContext)
	{
		// The float timestamp is converted to LINT with REAL_TO_LINT before it is stored, so any
		// fraction is lost.
		Timestamps.SetLint(index, (long) (__ConversionFunctions.REAL_TO_LINT(value)), GlobalContext);
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public bool SetErrorCode(int code, IGlobalContext GlobalContext)
	{
		bool OUT = false;
		ErrorCode = code;
		return OUT;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public string GetErrorText(IGlobalContext GlobalContext)
	{
		string OUT = "";
		// An error code set through SetErrorCode takes precedence: while ErrorCode is nonzero the
		// text stays empty, even when the view is out of range.
		if ((OutOfRange & (ErrorCode == 0)))
		{
			OUT = "Out of view range";
		}
		return OUT;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public void SetLastUsedIndex(int index, IGlobalContext GlobalContext)
	{
		__GlobalContext pou = (__GlobalContext) GlobalContext;
		LastIndex = index;
		// A negative index marks the trace as empty, so the value range is reset as well. A
		// non-negative index leaves ValueRange unchanged.
		if ((index < 0))
		{
			ValueRange = pou.Visufplot.EmptyInterval(GlobalContext);
		}
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public IVisuStructLINT_REAL_Vector GetDataPoint2(int index, IGlobalContext GlobalContext)
	{
		// GetDataPoint casts the timestamp to float, but this method keeps X as the full LINT
		// timestamp.
		IVisuStructLINT_REAL_Vector OUT = new visufplot.DataPoint(GlobalContext);
		((visufplot.DataPoint)OUT).XValue = Timestamps.GetValue(__ConversionFunctions.DINT_TO_UDINT(index), GlobalContext);
		((visufplot.DataPoint)OUT).YValue = (float) (float) Values.GetValue(__ConversionFunctions.DINT_TO_UDINT(index), GlobalContext);
		return OUT;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public IVisuStructInterval GetTimeRange(int count, IGlobalContext GlobalContext)
	{
		IVisuStructInterval OUT = new visufplot.PlotInterval(GlobalContext);
		visufplot.LongInterval timeRange = new visufplot.LongInterval(GlobalContext);
		// The LINT bounds are then cast to float, so large timestamps are rounded to float
		// precision.
		timeRange = (visufplot.LongInterval) GetTimeRange2(count, GlobalContext);
		((visufplot.PlotInterval)OUT).Start = (float) (float) timeRange.Min;
		((visufplot.PlotInterval)OUT).End = (float) (float) timeRange.Max;
		return OUT;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public IVisuStructLintInterval GetTimeRange2(int count, IGlobalContext GlobalContext)
	{
		__GlobalContext pou = (__GlobalContext) GlobalContext;
		IVisuStructLintInterval OUT = new visufplot.LongInterval(GlobalContext);
		int startIndex = 0;
		// A negative LastIndex is treated as no data, so an empty interval is returned; a single
		// sample at index 0 is a valid interval.
		if (((LastIndex < 0) | (0 == count)))
		{
			OUT = pou.Visufplot.CreateEmptyTimeRange(GlobalContext);
		}
		else
		{
			// A count of -1 asks for the whole history, and other counts take the last count
			// samples. Example: with LastIndex 9 and count 4, startIndex is 6, so Min is
			// Timestamps[6] and Max is Timestamps[9]. With count 20, startIndex is clamped to 0.
			if ((-1 == count))
			{
				startIndex = 0;
			}
			else
			{
				startIndex = System.Math.Max( (int) 0, (int) ((1 + LastIndex) - count));
			}
			((visufplot.LongInterval)OUT).Min = Timestamps.GetValue(__ConversionFunctions.DINT_TO_UDINT(startIndex), GlobalContext);
			((visufplot.LongInterval)OUT).Max = Timestamps.GetValue(__ConversionFunctions.DINT_TO_UDINT(LastIndex), GlobalContext);
		}
		return OUT;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public bool CheckRange(bool flag, IGlobalContext GlobalContext)
	{
		bool OUT = false;
		return OUT;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public void SetYValue(long index, float value, IGlobalContext GlobalContext)
	{
		Values.SetReal(index, (float) value, GlobalContext);
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public void SetXRange2(IVisuStructLintInterval range, IGlobalContext GlobalContext)
	{
		__GlobalContext pou = (__GlobalContext) GlobalContext;
		// The caller's range is deep-copied and stored as the visible span; the check below
		// compares it against the full history.
		range = (visufplot.LongInterval) ((visufplot.LongInterval) range).__getDeepCopy(GlobalContext);
		visufplot.LongInterval currentRange = new visufplot.LongInterval(GlobalContext);
		TimeRange.Min = ((visufplot.LongInterval) range).Min;
		TimeRange.Max = ((visufplot.LongInterval) range).Max;
		// A count of -1 makes GetTimeRange2 span every stored sample, so the overlap test compares
		// the new span with the full history, not just the latest samples.
		currentRange = (visufplot.LongInterval) GetTimeRange2(-1, GlobalContext);
		OutOfRange = !pou.Visufplot.TimeRangesOverlap(TimeRange, currentRange, GlobalContext);
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public int GetCount(IGlobalContext GlobalContext)
	{
		int OUT = 0;
		// The count is derived from LastIndex, so LastIndex -1 gives 0 and LastIndex 4 gives 5.
		OUT = (LastIndex + 1);
		return OUT;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public void AddSample(long timestamp, float value, IGlobalContext GlobalContext)
	{
		__GlobalContext pou = (__GlobalContext) GlobalContext;
		LastTimestamp = timestamp;
		// LastIndex is incremented before writing, so each sample goes one slot past the previous
		// newest. After SetLastUsedIndex(-1), the first sample lands at index 0.
		LastIndex ++;
		Timestamps.SetLint(__ConversionFunctions.DINT_TO_UDINT(LastIndex), timestamp, GlobalContext);
		Values.SetReal(__ConversionFunctions.DINT_TO_UDINT(LastIndex), (float) value, GlobalContext);
		// Samples equal to the legend's null value are still stored but are kept out of
		// ValueRange, so they don't widen the Y range.
		if ( ! pou.Visufplot.PlotElements.Legend.IsNullValue((float) value, GlobalContext))
		{
			if ((value < ValueRange.Start))
			{
				ValueRange.Start = (float) value;
			}
			if ((ValueRange.End < value))
			{
				ValueRange.End = (float) value;
			}
		}
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public void Cleanup(IGlobalContext GlobalContext)
	{
	}


	/////////////////////////////////////////////////////////////////////////
	//
	virtual public IVisuStructVector GetDataPoint(int index, IGlobalContext GlobalContext)
	{
		IVisuStructVector OUT = new visufplot.PlotVector(GlobalContext);
		((visufplot.PlotVector)OUT).Y = (float) (float) Values.GetValue(__ConversionFunctions.DINT_TO_UDINT(index), GlobalContext);
		((visufplot.PlotVector)OUT).X = (float) (float) Timestamps.GetValue(__ConversionFunctions.DINT_TO_UDINT(index), GlobalContext);
		return OUT;
	}

	/////////////////////////////////////////////////////////////////////////
	//
	virtual public void SetXRange(IVisuStructInterval range, IGlobalContext GlobalContext)
	{
		range = (visufplot.PlotInterval) ((visufplot.PlotInterval) range).__getDeepCopy(GlobalContext);
		visufplot.LongInterval interval = new visufplot.LongInterval(GlobalContext);
		// The float bounds are converted with REAL_TO_LINT and the work is handed to SetXRange2,
		// so both setters leave TimeRange and OutOfRange in the same state.
		interval.Min = (long) (__ConversionFunctions.REAL_TO_LINT((float) ((visufplot.PlotInterval)range).Start));
		interval.Max = (long) (__ConversionFunctions.REAL_TO_LINT((float) ((visufplot.PlotInterval)range).End));
		SetXRange2(interval, GlobalContext);
	}

}
}
