/*
 * Holds trace samples in two parallel buffers: timestamps in hdg and Y values in hdh. SetTimestamp
 * and SetYValue write them by index, and hdi marks the last written index. SetXRange stores a view
 * interval in hdm and binary-searches the timestamps to set the visible window from hdj up to hdk.
 * heb and hdy run these searches, with hee and hds choosing each probe index, and the window
 * reaches one sample past each view border. GetCount and GetDataPoint address samples relative to
 * that window, and ComputeMinMaxY scans it for the Y extent. Counts and points therefore reflect
 * the window set by the last SetXRange call.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using Ado = PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado;
	using Acu = PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector;
	
	public class Aei : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotData, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuTracePlotData
	{
		/// <summary>
		/// Timestamps per physical index; the binary searches in heb and hdy require them to ascend
		/// from index 0 to hdi.
		/// </summary>
		public Hw hdg;
		public Hw hdh;
		/// <summary>
		/// Last written physical index; the searches and GetTimeRange treat indexes 0 to hdi as the
		/// filled part of both buffers.
		/// </summary>
		public int hdi;
		/// <summary>
		/// hdj and hdk bound the visible window as physical indexes, hdj inclusive and hdk
		/// exclusive.
		/// </summary>
		public int hdj;
		public int hdk;
		/// <summary>
		/// Set by SetXRange when the hez check of the view interval against the recorded time range
		/// fails; GetErrorText then reports it.
		/// </summary>
		public bool hdl;
		/// <summary>
		/// Current view interval, with had as its start and hae as its end.
		/// </summary>
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado hdm;
		
		public Aei(IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			this.hdg = new Hw(GlobalContext);
			this.hdh = new Hw(GlobalContext);
			this.hdi = (int)0;
			this.hdj = (int)0;
			this.hdk = (int)0;
			this.hdl = false;
			this.hdm = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado(GlobalContext);
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			Aei	__res = new Aei(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			Aei	_source = (Aei)obj;
			
			this.hdg = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hw)_source.hdg.__getDeepCopy(GlobalContext);
			this.hdh = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Hw)_source.hdh.__getDeepCopy(GlobalContext);
			this.hdi = _source.hdi;
			this.hdj = _source.hdj;
			this.hdk = _source.hdk;
			this.hdl = _source.hdl;
			this.hdm = (PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado)_source.hdm.__getDeepCopy(GlobalContext);
		}
		
		public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	__result = false;
			
			return __result;
		}
		
		public virtual string GetErrorText(IGlobalContext GlobalContext)
		{
			string	__result = "";
			
			if((this.hdl != false))
			{ 
				__result = "Out of view range";
			}
			return __result;
		}
		
		public virtual bool arn(bool baj, IGlobalContext GlobalContext)
		{
			bool	__result = false;
			
			return __result;
		}
		
		public virtual void SetLastUsedIndex(int hei, IGlobalContext GlobalContext)
		{
			hdi = hei;
		}
		
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// True for odd hej, read from bit 0 of the UDINT conversion, so -1, where heb's search
		/// starts, counts as odd.
		/// </summary>
		public virtual bool hdn(int hej, IGlobalContext GlobalContext)
		{
			bool	__result = false;
			
			__result = 1L == (__ConversionFunctions.DINT_TO_UDINT(hej) & 1L);
			return __result;
		}
		
		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval ComputeMinMaxY(IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval	__result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado	range = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado	pointRange = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector	point = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
			int	firstIndex = (int)0;
			int	endIndex = (int)0;
			int	count = (int)0;
			int	index = (int)0;
			
			// Start searching at left and right view borders
			// The element at a border time may be out of view range
			range = (Ado)(__globalContext.Visufplot.hek(GlobalContext));
			count = (int)(this.GetCount(GlobalContext));
			if(((0 != count) != false))
			{ 
				point = (PlotVector)(this.GetDataPoint((int)(0), GlobalContext));
				firstIndex = (int)(0);
				if(((point.X < this.hdm.had) != false))
				{ 
					// Skips the leading sample that the window keeps before the view start.
					firstIndex = (int)(1);
				}
				
				point = (PlotVector)(this.GetDataPoint((int)(count - 1), GlobalContext));
				endIndex = (int)(count);
				if(((point.X > this.hdm.hae) != false))
				{ 
					endIndex = (int)(count - 1);
				}
				
				index = (int)(firstIndex);
				// With a single sample that lies before the view start, firstIndex and endIndex
				// are both 1 and the loop adds nothing.
				for(; ((index <= endIndex - 1)); index = (int)(index + 1))
				{ 
					point = (PlotVector)(this.GetDataPoint((int)(index), GlobalContext));
					pointRange.had = (float)(point.Y);
					pointRange.hae = (float)(point.Y);
					// Each Y is passed to hel as a zero-width interval, which merges it into the
					// running range.
					range = (Ado)(__globalContext.Visufplot.hel(range, pointRange, GlobalContext));
				}
			}
			
			__result = (Ado)((Ado)range.__getDeepCopy(GlobalContext));
			return __result;
		}
		
		/// <summary>
		/// Picks hdy's probe index from the floor halves of both bounds, minus one when both are
		/// even. For 0 &lt;= heo &lt; hep the result stays in [heo, hep): hds(0, 5) = 2, hds(3, 5)
		/// = 3 and hds(0, 4) = 1.
		/// </summary>
		public virtual int hds(int heo, int hep, IGlobalContext GlobalContext)
		{
			int	__result = (int)0;
			int	offset = (int)0;
			
			if(((this.hdz(heo, GlobalContext) != false) && (this.hdz(hep, GlobalContext) != false)))
			{ 
				offset = (int)(1);
			}
			
			__result = (int)(this.hdt(heo, GlobalContext) - offset + this.hdt(hep, GlobalContext));
			return __result;
		}
		
		public virtual void SetTimestamp(long gnh, float heq, IGlobalContext GlobalContext)
		{
			this.hdg.SetReal(gnh, (float)(heq), GlobalContext);
		}
		
		/// <summary>
		/// Returns the time span of the last hes samples, from the timestamp at max(0, hdi + 1 -
		/// hes) to the timestamp at hdi; hes = -1 spans every sample. Example: hdi = 9 and hes = 3
		/// give timestamps 7 to 9, while hes = 20 clamps the start to index 0.
		/// </summary>
		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval GetTimeRange(int hes, IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval	__result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado(GlobalContext);
			int	startIndex = (int)0;
			
			// When hdi or hes is 0, the hek interval is returned instead of a span.
			if(((((int)0 == this.hdi) || ((int)0 == hes)) != false))
			{ 
				__result = (Ado)(__globalContext.Visufplot.hek(GlobalContext));
			}
			else
			{ 
				if(((-1 == hes) != false))
				{ 
					startIndex = (int)(0);
				}
				else
				{ 
					startIndex = (int)(System.Math.Max((int)0, (int)(1 + this.hdi - hes)));
				}
				
				((Ado)__result).had = (float)(this.hdg.bef(__ConversionFunctions.DINT_TO_UDINT(startIndex), GlobalContext));
				((Ado)__result).hae = (float)(this.hdg.bef(__ConversionFunctions.DINT_TO_UDINT(this.hdi), GlobalContext));
			}
			
			return __result;
		}
		
		public virtual void SetYValue(long gnh, float dx, IGlobalContext GlobalContext)
		{
			this.hdh.SetReal(gnh, (float)(dx), GlobalContext);
		}
		
		/// <summary>
		/// Clears the window and the error flag, resets hdm to the hek interval and passes het to
		/// beh on both buffers; hdi keeps its value, since only SetLastUsedIndex changes it.
		/// </summary>
		public virtual void Initialize(long het, IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			this.hdj = (int)(0);
			this.hdk = (int)(0);
			this.hdl = false;
			this.hdm = (Ado)(__globalContext.Visufplot.hek(GlobalContext));
			this.hdg.beh(het, GlobalContext);
			this.hdh.beh(het, GlobalContext);
		}
		
		public virtual int GetCount(IGlobalContext GlobalContext)
		{
			int	__result = (int)0;
			
			// Stays 0 until SetXRange moves hdk past hdj.
			__result = (int)(this.hdk - this.hdj);
			return __result;
		}
		
		/// <summary>
		/// Floor of hej / 2. C# integer division truncates toward zero, so non-positive values are
		/// lowered by one first: hdt(5) = 2, hdt(-3) = -2 and hdt(0) = 0.
		/// </summary>
		public virtual int hdt(int hej, IGlobalContext GlobalContext)
		{
			int	__result = (int)0;
			
			if(((hej > (int)0) != false))
			{ 
				__result = (int)(hej / 2);
			}
			else
			{ 
				__result = (int)((hej - 1) / 2);
			}
			
			return __result;
		}
		
		/// <summary>
		/// Upper-bound search that returns the first index in 0 to hdi whose timestamp exceeds hev,
		/// or hdi + 1 when none does; timestamps pass through REAL_TO_ULINT before each comparison.
		/// Example: timestamps 0, 10, 20, 30, 40 and hev 25 probe 2, then 3, and return 3.
		/// </summary>
		public virtual int hdy(long hev, IGlobalContext GlobalContext)
		{
			int	__result = (int)0;
			int	low = (int)0;
			int	high = (int)0;
			int	middle = (int)0;
			long	time = (long)(0L);
			
			// Find time according reference time
			// End search when both borders meet
			low = (int)(0);
			high = (int)(this.hdi + 1);
			while((low != high))
			{ 
				middle = (int)(this.hds(low, high, GlobalContext));
				time = (long)(__ConversionFunctions.REAL_TO_ULINT((float)(this.hdg.bef(__ConversionFunctions.DINT_TO_UDINT(middle), GlobalContext))));
				if(((hev < time) != false))
				{ 
					high = (int)(middle);
				}
				else
				{ 
					low = (int)(middle + 1);
				}
			}
			
			__result = (int)(low);
			return __result;
		}
		
		/// <summary>
		/// True for even hej; the UDINT conversion keeps bit 0 meaningful for negative values.
		/// </summary>
		public virtual bool hdz(int hej, IGlobalContext GlobalContext)
		{
			bool	__result = false;
			
			__result = 0L == (__ConversionFunctions.DINT_TO_UDINT(hej) & 1L);
			return __result;
		}
		
		/// <summary>
		/// Ceiling of hej / 2: hea(5) = 3, hea(-1) = 0 and hea(-3) = -1.
		/// </summary>
		public virtual int hea(int hej, IGlobalContext GlobalContext)
		{
			int	__result = (int)0;
			
			if(((hej > 0) != false))
			{ 
				__result = (int)((hej + 1) / 2);
			}
			else
			{ 
				__result = (int)(hej / 2);
			}
			
			return __result;
		}
		
		/// <summary>
		/// Returns the last index in 0 to hdi whose timestamp is below hev, or -1 when none is;
		/// starting low at -1 covers that case without an extra check. Example: timestamps 0, 10,
		/// 20, 30, 40 and hev 15 probe 2, 0 and 1, and return 1.
		/// </summary>
		public virtual int heb(long hev, IGlobalContext GlobalContext)
		{
			int	__result = (int)0;
			int	low = (int)0;
			int	high = (int)0;
			int	middle = (int)0;
			long	time = (long)(0L);
			
			// Find time according reference time
			// End search when both borders meet
			low = (int)(-1);
			high = (int)(this.hdi);
			while((low != high))
			{ 
				middle = (int)(this.hee(low, high, GlobalContext));
				time = (long)(__ConversionFunctions.REAL_TO_ULINT((float)(this.hdg.bef(__ConversionFunctions.DINT_TO_UDINT(middle), GlobalContext))));
				// Time available according reference
				if(((time < hev) != false))
				{ 
					low = (int)(middle);
				}
				else
				{ 
					high = (int)(middle - 1);
				}
				
			}
			
			__result = (int)(low);
			return __result;
		}
		
		public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector GetDataPoint(int ls, IGlobalContext GlobalContext)
		{
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructVector	__result = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotVector(GlobalContext);
			long	physicalIndex = (long)(0L);
			
			// Logical index ls is offset by hdj, so point 0 is the first sample of the window; the
			// index is masked to 32 bits before both buffers are read at it.
			physicalIndex = (long)(__ConversionFunctions.DINT_TO_UDINT(this.hdj + ls) & 4294967295L);
			((PlotVector)__result).Y = (float)(this.hdh.bef(physicalIndex, GlobalContext));
			((PlotVector)__result).X = (float)(this.hdg.bef(physicalIndex, GlobalContext));
			return __result;
		}
		
		/// <summary>
		/// Picks heb's probe index from the ceiling halves of both bounds, minus one when both are
		/// odd. For heo &lt; hep the result lies in (heo, hep], so low always advances: hee(-1, 4)
		/// = 2, hee(-1, 1) = 0 and hee(0, 1) = 1.
		/// </summary>
		public virtual int hee(int heo, int hep, IGlobalContext GlobalContext)
		{
			int	__result = (int)0;
			int	offset = (int)0;
			
			if(((this.hdn(heo, GlobalContext) != false) && (this.hdn(hep, GlobalContext) != false)))
			{ 
				offset = (int)(1);
			}
			
			__result = (int)(this.hea(heo, GlobalContext) - offset + this.hea(hep, GlobalContext));
			return __result;
		}
		
		public virtual void SetXRange(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval hdc, IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			hdc = (Ado)((Ado)((Ado)hdc).__getDeepCopy(GlobalContext));
			long	startTime = (long)(0L);
			long	endTime = (long)(0L);
			int	startIndex = (int)0;
			int	endIndex = (int)0;
			float	border = (float)0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado	dataRange = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Ado(GlobalContext);
			
			// Calculate visible logical data range
			this.hdm = (Ado)((Ado)((Ado)hdc).__getDeepCopy(GlobalContext));
			// A negative hdi, or an hdm for which hew gives 0, leaves the window empty.
			if(((this.hdi < (int)0) != false) || (0f == __globalContext.Visufplot.hew(this.hdm, GlobalContext)))
			{ 
				this.hdj = (int)(0);
				this.hdk = (int)(0);
			}
			else
			{ 
				border = (float)(this.hdm.had);
				border = (float)(System.Math.Floor((float)border));
				// The view start is floored and the end ceiled, and both are clamped at 0 before
				// conversion to ULINT, so fractional or negative borders become whole non-negative
				// times.
				startTime = (long)(__ConversionFunctions.REAL_TO_ULINT((float)(System.Math.Max((float)0.0f, (float)border))));
				border = (float)(this.hdm.hae);
				border = (float)(System.Math.Ceiling((float)border));
				endTime = (long)(__ConversionFunctions.REAL_TO_ULINT((float)(System.Math.Max((float)0.0f, (float)border))));
				startIndex = (int)(this.heb(startTime, GlobalContext));
				endIndex = (int)(this.hdy(endTime, GlobalContext));
				// heb's last index before the start and hdy's first index after the end both stay
				// in the window, clamped to 0 and hdi + 1. With timestamps 0 to 40 in steps of 10
				// and view 15 to 25, this gives hdj = 1 and hdk = 4.
				this.hdj = (int)(System.Math.Max((int)(startIndex), (int)0));
				this.hdk = (int)(System.Math.Min((int)(endIndex + 1), (int)(this.hdi + 1)));
			}
			
			// Check visibility of data in x-range
			dataRange = (Ado)(this.GetTimeRange((int)(-1), GlobalContext));
			// hdl compares the requested interval with the full recorded span from
			// GetTimeRange(-1), not with the window just computed.
			this.hdl = !(__globalContext.Visufplot.hez((Ado)(hdc), dataRange, GlobalContext));
		}
	}
}
