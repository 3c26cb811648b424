/*
 * Holds one trace curve as two parallel buffers addressed by the same index: timestamps in nij and
 * values in ltw. It also keeps a running value range in nip and an out-of-view flag in luo.
 * Initialize sizes both buffers, and AddSample writes a pair at the next index in lub and widens
 * nip; the read methods index the same buffers. SetXRange and SetXRange2 compare the stored
 * timestamp span with a view range and set luo, which GetErrorText turns into a message.
 * ComputeMinMaxY returns a deep copy of nip, so callers cannot change it through the result.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using _3S.ElreVia.VisuInterfaceExtensions.Trace;
	using _3S.ElreVia.BinaryValue;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemcallback;
	using _3S.ElreVia.IntegratedVisu.__Generated;
	using System.Windows;
	using _3S.ElreVia.VisuInterface;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.IntegratedVisu.__Generated.elreviaagent;
	using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using _3S.ElreVia.IntegratedVisu.__Generated.visufplot;
	using _3S.ElreVia.VisuInterfaceExtensions.FPlot;
	using _3S.ElreVia.IntegratedVisu.__Generated.tracev2;
	using _3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;
	using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
	public class Nig : _3S.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData2, _3S.ElreVia.VisuInterfaceExtensions.Trace.IVisuTracePlotData2 {
		/// <summary>
		/// Timestamp buffer: SetLint writes and cfb reads the long timestamp stored at an index.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Cfa nij;
		/// <summary>
		/// Value buffer, indexed in step with nij: SetReal writes and chd reads the value at an
		/// index.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Cha ltw;
		/// <summary>
		/// Index of the last written sample. GetCount returns lub + 1, and AddSample increments it
		/// before writing, so with lub at -1 the first sample lands at index 0.
		/// </summary>
		public int lub;
		/// <summary>
		/// Set by SetXRange2 when niy reports no overlap, cleared by Initialize, and read by
		/// GetErrorText.
		/// </summary>
		public bool luo;
		/// <summary>
		/// Span of the stored timestamps; Initialize resets it to the niw result, and SetXRange2
		/// rewrites both ends on every call.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil lup;
		/// <summary>
		/// Smallest (lth) and largest (lti) value added so far. AddSample widens it,
		/// SetLastUsedIndex with a negative index resets it, and ComputeMinMaxY hands out a copy.
		/// </summary>
		public _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg nip;
		/// <summary>
		/// Runs arm, which runs __init, so every field is set before first use; the cast throws
		/// InvalidCastException if the context is not a __GlobalContext.
		/// </summary>
		public Nig(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			arm((bool)false, (bool)false, GlobalContext);
		}
		
		/// <summary>
		/// Creates fresh buffers and range objects and zeroes lub and luo; note that lub starts at
		/// 0, not at -1.
		/// </summary>
		public virtual void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			this.nij = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Cfa(GlobalContext);
			this.ltw = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Cha(GlobalContext);
			this.lub = (int)0;
			this.luo = (bool)false;
			this.lup = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil(GlobalContext);
			this.nip = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg(GlobalContext);
		}
		
		#region __CGINTERN 
		/// <summary>
		/// The constructor's fresh members are immediately replaced by __MOVE with copies of this
		/// instance's members.
		/// </summary>
		public virtual object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nig __dcfbvar = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nig(GlobalContext);
			__dcfbvar.__MOVE(this, GlobalContext);
			return __dcfbvar;
		}
		
		/// <summary>
		/// Deep-copies the four object fields, so the copy and the source never share buffers or
		/// ranges; lub and luo are copied by value.
		/// </summary>
		public virtual void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nig dcfbvar0 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nig)obj;
			this.nij = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Cfa)(dcfbvar0.nij).__getDeepCopy(GlobalContext);
			this.ltw = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Cha)(dcfbvar0.ltw).__getDeepCopy(GlobalContext);
			this.lub = dcfbvar0.lub;
			this.luo = dcfbvar0.luo;
			this.lup = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil)(dcfbvar0.lup).__getDeepCopy(GlobalContext);
			this.nip = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg)(dcfbvar0.nip).__getDeepCopy(GlobalContext);
		}
		#endregion
		
		/// <summary>
		/// Always returns false; its only effect is __init, so calling it on a used instance
		/// discards all samples and ranges.
		/// </summary>
		public virtual bool arm(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		#region Restored Methods
		
		public virtual long GetDataPointX(int index, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long x = (long)0;
			// The signed index goes through DINT_TO_UDINT before the buffer lookup.
			x = nij.cfb(DINT_TO_UDINT(index), GlobalContext);
			return x;
		}
		
		public virtual float GetDataPointY(int index, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			float y = (float)0;
			y = (float)ltw.chd(DINT_TO_UDINT(index), GlobalContext);
			return y;
		}
		
		public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval ComputeMinMaxY(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			IVisuStructInterval result = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg(GlobalContext);
			// The Ltg created above is discarded; the caller gets an independent copy of nip.
			result = (IVisuStructInterval)((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg)(this.nip).__getDeepCopy(GlobalContext) );
			return result;
		}
		
		/// <summary>
		/// Gives both buffers the same size so index i names the same sample in each. lub and nip
		/// are left as they are; SetLastUsedIndex resets those.
		/// </summary>
		public virtual void Initialize(long size, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			this.luo = (bool)false;
			this.lup = __globalcontext.Visufplot.niw(GlobalContext);
			nij.cfe(size, GlobalContext);
			ltw.cfe(size, GlobalContext);
		}
		
		public virtual void SetTimestamp(long index, float timestamp, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Writes only the timestamp buffer, converting the float to long with REAL_TO_LINT
			// first.
			nij.SetLint(index, REAL_TO_LINT((float)timestamp), GlobalContext);
		}
		
		public virtual string GetErrorText(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			string errorText = "";
			// Returns the message only while luo is set, and an empty string otherwise.
			if (luo) {
				errorText = "Out of view range";
			}
			return errorText;
		}
		
		/// <summary>
		/// Sets the last used index, so GetCount becomes lastUsedIndex + 1. For example, -1 gives a
		/// count of 0, lets the next AddSample write index 0, and resets nip to the lvo result.
		/// </summary>
		public virtual void SetLastUsedIndex(int lastUsedIndex, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			this.lub = lastUsedIndex;
			if (lastUsedIndex < 0) {
				nip = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg)__globalcontext.Visufplot.lvo(GlobalContext);
			}
		}
		
		public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector GetDataPoint2(int index, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Both halves come from the same index, and the timestamp keeps its long type here.
			_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLINT_REAL_Vector result = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Lqc(GlobalContext);
			((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Lqc)(result)).lqd = (long)nij.cfb(DINT_TO_UDINT(index), GlobalContext);
			((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Lqc)(result)).lll = (float)ltw.chd(DINT_TO_UDINT(index), GlobalContext);
			return result;
		}
		
		public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval GetTimeRange(int count, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			IVisuStructInterval result = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg(GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil lintRange = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil(GlobalContext);
			// Delegates to GetTimeRange2 and converts both long ends to float, which cannot hold
			// every long exactly, so large timestamps are rounded.
			lintRange = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil)GetTimeRange2(count, GlobalContext);
			((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg)(result)).lth = (float)(float)(long)(lintRange.nim);
			((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg)(result)).lti = (float)(float)(long)(lintRange.nin);
			return result;
		}
		
		/// <summary>
		/// Returns the timestamps of the first and last of the newest count samples, ending at
		/// index lub.
		/// </summary>
		public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLintInterval GetTimeRange2(int count, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			IVisuStructLintInterval result = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil(GlobalContext);
			int startIndex = (int)0;
			// When either lub or count is 0, the result is the niw range and no buffer is read.
			if (0 == lub | 0 == count) {
				result = __globalcontext.Visufplot.niw(GlobalContext);
			} else {
				// A count of -1 selects every sample from index 0.
				if (-1 == count) {
					startIndex = (int)0;
				} else {
					// For example, lub 9 and count 4 give max(0, 1 + 9 - 4) = 6, covering indices
					// 6 to 9; count 20 clamps to 0.
					startIndex = (int)System.Math.Max(0, 1 + lub - count);
				}
				((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil)(result)).nim = (long)nij.cfb(DINT_TO_UDINT(startIndex), GlobalContext) /*Start*/;
				((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil)(result)).nin = (long)nij.cfb(DINT_TO_UDINT(lub), GlobalContext) /*Ende*/;
			}
			return result;
		}
		#endregion
		
		public virtual bool arn(bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Always returns false and has no side effects.
			bool result = (bool)false;
			return result;
		}
		
		public virtual void SetYValue(long index, float value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Writes only the value buffer and leaves nip untouched, unlike AddSample.
			ltw.SetReal(index, (float)value, GlobalContext);
		}
		
		public virtual void SetXRange2(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLintInterval range, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			// The range is deep-copied, and the out-of-view flag compares the stored timestamps
			// with that copy.
			range = (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructLintInterval) ((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil)((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil)(range)).__getDeepCopy(GlobalContext) );
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil currentRange = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil(GlobalContext);
			// The start is always the timestamp at index 0 and the end the one at lub, so lup
			// spans every stored sample.
			lup.nim = (long)nij.cfb(0, GlobalContext);
			lup.nin = (long)nij.cfb(DINT_TO_UDINT(lub), GlobalContext);
			// currentRange is the passed view range. The comparison in niy decides luo.
			currentRange = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil)range;
			// luo is the negation of niy's result; e.g. if niy returns false, luo becomes true and
			// GetErrorText reports the message.
			luo = !__globalcontext.Visufplot.niy(lup, currentRange, GlobalContext);
		}
		
		public virtual int GetCount(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			int count = (int)0;
			// With lub at -1 this gives 0; after SetLastUsedIndex(4) it gives 5.
			count = lub + 1;
			return count;
		}
		
		public virtual void AddSample(long timestamp, float value, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			// The increment comes first, so the pair is written one past the previous last index.
			this.lub++;
			nij.SetLint(DINT_TO_UDINT(lub) /*uiindex*/, timestamp, GlobalContext);
			ltw.SetReal(DINT_TO_UDINT(lub) /*uiindex*/, (float)value, GlobalContext);
			// Values for which lrg returns true are stored but do not change nip.
			if (!(__globalcontext.Visufplot.Lol.lrk.lrg((float)value, GlobalContext))) {
				// For example, with nip at lth 2 and lti 5, the value 7 only raises lti to 7, and
				// the value 1 only lowers lth to 1.
				if (value < nip.lth) {
					nip.lth = (float)value;
				}
				if (nip.lti < value) {
					nip.lti = (float)value;
				}
			}
		}
		
		#region Restored Methods
		
		/// <summary>
		/// Does nothing.
		/// </summary>
		public virtual void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/*Legacy Interface*/
		public virtual _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetDataPoint(int index, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The value goes into lll, and the long timestamp is converted to float for llk.
			_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector result = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Llj(GlobalContext);
			((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Llj)(result)).lll = (float)ltw.chd(DINT_TO_UDINT(index), GlobalContext);
			((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Llj)(result)).llk = (float)(float)(long)(nij.cfb(DINT_TO_UDINT(index), GlobalContext));
			return result;
		}
		
		/*Legacy Interface*/
		public virtual void SetXRange(_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval range, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// The caller's range is copied before use. Both float bounds are then converted with
			// REAL_TO_LINT and passed to SetXRange2, so both range setters set luo the same way.
			range = (_3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval) ((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg)((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg)(range)).__getDeepCopy(GlobalContext) );
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil lintRange = new _3S.ElreVia.IntegratedVisu.__Generated.visufplot.Nil(GlobalContext);
			lintRange.nim = (long)REAL_TO_LINT((float)((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg)(range)).lth);
			lintRange.nin = (long)REAL_TO_LINT((float)((_3S.ElreVia.IntegratedVisu.__Generated.visufplot.Ltg)(range)).lti);
			SetXRange2(lintRange, GlobalContext);
		}
		#endregion
	}
}
