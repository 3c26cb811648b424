/*
 * Turns a plot time-axis value into a label string held in qoh. TValueToStr2 splits off a sub-unit
 * remainder when rkj is set and converts the rest into calendar components through one of two
 * converters chosen by rsn. It then builds the label either itself in rsy or through the rog and
 * rrw pattern formatters in rta, as rof selects. rsy relies on state from SetTickMarkDistances:
 * the eight-entry masks roa and rob, and the compare code roc. It also compares one component with
 * rod, saved by its previous call, so that a label can be shorter while the larger unit stays the
 * same.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
    using visufplot = PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
    using __Predefined = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
    using Roh = PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.DateFormatter;
    using Rrx = PELTELOR.ElreVia.IntegratedVisu.__Generated.stringutils.TimeFormatter;
    using DW = System.Int32;
    using WORD = System.Int16;
    using LREAL = System.Double;

	/// <summary>Formats the time axis labels of a trend plot.</summary>
	public class Rnw : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.ITrendTimeAxisValueFormatter2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.ITrendTimeAxisValueFormatter, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter2, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter {
		/// <summary>use microseconds instead of milliseconds</summary>
		public bool rkj;
		/// <summary>use absolute time instead of elapsed time</summary>
		public bool rnz;
		/// <summary>
		/// Hold the two arguments of the last SetTickMarkDistances call; rly is the rme value that
		/// chose the current roa, rob and roc.
		/// </summary>
		public System.Int16 rly;
		public System.Int16 rlz;
		/// <summary>
		/// Masks indexed Year..Qlq. roa lists the parts of a full label; rob is the shorter set rsy
		/// uses when the compared component equals its previous value and ls is nonzero.
		/// </summary>
		public bool[] roa;
		public bool[] rob;
		/// <summary>
		/// Uses the codes of rsy's switch: 17 year, 14 month, 12 day, 10 hour, 7 minute, 4 second,
		/// 2 millisecond. Any other value, such as the 0 set for rme 17, turns off the comparison,
		/// so rsy always uses roa.
		/// </summary>
		public System.Int16 roc;
		/// <summary>
		/// Compared component from the previous rsy call, masked to 16 bits; rsy reads it before
		/// overwriting it at its end.
		/// </summary>
		public DW rod;
		public __Predefined.__IecString qoh;
		/// <summary>
		/// roe puts a line break between the date and time parts; rof selects rsy over the pattern
		/// path rta.
		/// </summary>
		public bool roe;
		public bool rof;
		/// <summary>
		/// Pattern formatters read only by rta and set by SetDateTimeFormattingOptions.
		/// </summary>
		public Roh rog;
		public Rrx rrw;
		public bool rsn;
		/// <summary>Year index for use in arrays</summary>
		public System.Int16 Year;
		/// <summary>
		/// Fixed indices 0 to 7 in coarse-to-fine order. rsy's trimming loop and its rtv &gt;=
		/// tests depend on that order, and slot Qlq carries the sub-millisecond remainder.
		/// </summary>
		public System.Int16 Month;
		public System.Int16 Day;
		public System.Int16 Hour;
		public System.Int16 Minute;
		public System.Int16 Second;
		public System.Int16 Millisecond;
		public System.Int16 Qlq;

		/// <summary>
		/// Construction goes through arm, which only calls __init, so every new instance starts
		/// with rnz true, rkj false and new masks and formatters.
		/// </summary>
		public Rnw(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GCONTEXT = (__GlobalContext)GlobalContext;
			this.arm(false /* dfq */, false /* baj */, GlobalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GCONTEXT = (__GlobalContext)GlobalContext;
			this.rkj = false;
			this.rnz = true;
			this.rly = ((System.Int16)(0));
			this.rlz = ((System.Int16)(0));
			this.roa = __Predefined.__ArrayCopy.__CREATE_4(new int[] { 8 }, GlobalContext);
			this.rob = __Predefined.__ArrayCopy.__CREATE_4(new int[] { 8 }, GlobalContext);
			this.roc = ((System.Int16)(0));
			this.rod = ((System.Int32)(0));
			this.qoh = new __Predefined.__IecString();
			this.roe = false;
			this.rof = false;
			this.rog = new Roh(GlobalContext);
			this.rrw = new Rrx(GlobalContext);
			this.rsn = false;
			this.Year = ((System.Int16)(0));
			this.Month = ((System.Int16)(1));
			this.Day = ((System.Int16)(2));
			this.Hour = ((System.Int16)(3));
			this.Minute = ((System.Int16)(4));
			this.Second = ((System.Int16)(5));
			this.Millisecond = ((System.Int16)(6));
			this.Qlq = ((System.Int16)(7));
		}

		public virtual System.Object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			__GlobalContext __GCONTEXT = (__GlobalContext)GlobalContext;
			visufplot.Rnw __RESULT = new visufplot.Rnw(GlobalContext);
			__RESULT.__MOVE(this, GlobalContext);
			return __RESULT;
		}

		/// <summary>
		/// Transfers every field except rog and rrw. The target keeps the formatters its own __init
		/// created, so patterns given to SetDateTimeFormattingOptions do not reach a copy made by
		/// __getDeepCopy.
		/// </summary>
		public virtual void __MOVE(System.Object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			visufplot.Rnw src = (visufplot.Rnw)obj;
			this.rkj = src.rkj;
			this.rnz = src.rnz;
			this.rly = src.rly;
			this.rlz = src.rlz;
			__Predefined.__ArrayCopy.__MOVE(src.roa, this.roa, GlobalContext);
			__Predefined.__ArrayCopy.__MOVE(src.rob, this.rob, GlobalContext);
			this.roc = src.roc;
			this.rod = src.rod;
			this.qoh.__MOVE(src.qoh);
			this.roe = src.roe;
			this.rof = src.rof;
			this.rsn = src.rsn;
			this.Year = src.Year;
			this.Month = src.Month;
			this.Day = src.Day;
			this.Hour = src.Hour;
			this.Minute = src.Minute;
			this.Second = src.Second;
			this.Millisecond = src.Millisecond;
			this.Qlq = src.Qlq;
		}

		public virtual bool arm(bool dfq, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			this.__init(GlobalContext);
			return result;
		}

		/// <summary>
		/// Writes the same eight flags into both roa and rob, so rsy then shows the same parts
		/// whether or not the compared unit changed.
		/// </summary>
		public virtual void rsq(bool rtb, bool rtc, bool rtd, bool rte, bool rtf, bool rtg, bool rth, bool rti, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool[] v;
			v = __Predefined.__ArrayCopy.__CREATE_4(new int[] { 8 }, GlobalContext);
			v[Year] = rtb;
			v[Month] = rtc;
			v[Day] = rtd;
			v[Hour] = rte;
			v[Minute] = rtf;
			v[Second] = rtg;
			v[Millisecond] = rth;
			v[Qlq] = rti;
			__Predefined.__ArrayCopy.__MOVE(v, this.roa, GlobalContext);
			__Predefined.__ArrayCopy.__MOVE(v, this.rob, GlobalContext);
		}

		public virtual bool arn(bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			bool result = default(bool);
			return result;
		}

		public virtual void rsr(bool rtj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.rsn = rtj;
		}

		public virtual void SetAbsoluteTimestamps(bool rtk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.rnz = rtk;
		}

		public virtual char[] TValueToStr(float dx, float qkl, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper byy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			char[] result = default(char[]);
			return result;
		}

		/// <summary>
		/// Example with rnz false, roe false and rme 10, where roa is Y,M,D,H, rob is H and roc is
		/// day: components year 1970, month 1, day 2, hour 2 give offsets 0, 0, 1, 2, the trailing
		/// zeros are trimmed down to Hour, and a call with ls 0 yields 1d2h. A later call with hour
		/// 3 on the same day and ls nonzero uses rob and yields 3h.
		/// </summary>
		public virtual void rsy(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dfu, long rsz, DW ls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			{
				
				dfu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)dfu.__getDeepCopy(GlobalContext);
			
				System.Int32 dfp = default(System.Int32);
				int[] rtu;
				System.Int16 rtv = default(System.Int16);
				bool rtw = default(System.Boolean);
				bool[] rtx;
				bool[] rty;
				
				rtu = __Predefined.__ArrayCopy.__CREATE_9(new int[] { 8 }, GlobalContext);
				rtv = ((System.Int16)(0));
				rtw = false;
				rtx = null;
				rty = __Predefined.__ArrayCopy.__CREATE_4(new int[] { 8 }, GlobalContext);
				
				rtw = true;
				// dfp takes the raw component named by roc; rtw records whether roc is one of the
				// listed codes.
				switch ((int)this.roc)
				{
				case 17:
					
					dfp = dfu.Year & 65535;
					break;
				case 14:
					
					dfp = dfu.Month & 65535;
					break;
				case 12:
					
					dfp = dfu.Day & 65535;
					break;
				case 10:
					
					dfp = dfu.Hour & 65535;
					break;
				case 7:
					
					dfp = dfu.Minute & 65535;
					break;
				case 4:
					
					dfp = dfu.Second & 65535;
					break;
				case 2:
					
					dfp = dfu.Milliseconds & 65535;
					break;
				default:
					
					rtw = false;
					break;
				}
				
				if (rtw)
				{
					// The full mask is used when ls is 0 or the compared component differs from
					// the previous call.
					if (ls == 0 || this.rod != dfp)
					{
						
						rtx = this.roa;
					}
					else
					{
						
						rtx = this.rob;
					}
				}
				else
				{
					
					rtx = this.roa;
				}
				
				rtu[Year] = dfu.Year & 65535;
				rtu[Month] = dfu.Month & 65535;
				rtu[Day] = dfu.Day & 65535;
				rtu[Hour] = dfu.Hour & 65535;
				rtu[Minute] = dfu.Minute & 65535;
				rtu[Second] = dfu.Second & 65535;
				rtu[Millisecond] = dfu.Milliseconds & 65535;
				// The Qlq slot gets the remainder from TValueToStr2; it stays 0 without rkj
				// because rtr is never set there.
				rtu[Qlq] = __Predefined.__ConversionFunctions.LINT_TO_UINT(rsz) & 65535;
				
				if (this.rkj)
				{
					
					rtv = Qlq;
				}
				else
				{
					
					rtv = Millisecond;
				}
				
				if (!this.rnz)
				{
					
					// Elapsed mode turns components into offsets from year 1970, month 1, day 1.
					// The & 65535 wraps a negative result, so year 1969 becomes 65535.
					rtu[Year] = rtu[Year] - 1970 & 65535;
					rtu[Month] = rtu[Month] - 1 & 65535;
					rtu[Day] = rtu[Day] - 1 & 65535;
				}
				
				// Trims trailing zero components from the time part. With minute 1, second 0 and
				// millisecond 0, rtv moves from Millisecond to Minute, so no s or ms is printed.
				// The date part ignores rtv.
				while (rtv > Year && rtu[rtv] == 0)
				{
					
					rtv--;
				}
				
				// In absolute mode every part counts as present; in elapsed mode only nonzero
				// offsets print, so a 0y or 0M never appears.
				if (this.rnz)
				{
					
					rty[Year] = true;
					rty[Month] = true;
					rty[Day] = true;
					rty[Hour] = true;
					rty[Minute] = true;
					rty[Second] = true;
					rty[Millisecond] = true;
					rty[Qlq] = true;
				}
				else
				{
					
					rty[Year] = rtu[Year] != 0;
					rty[Month] = rtu[Month] != 0;
					rty[Day] = rtu[Day] != 0;
					rty[Hour] = rtu[Hour] != 0;
					rty[Minute] = rtu[Minute] != 0;
					rty[Second] = rtu[Second] != 0;
					rty[Millisecond] = rtu[Millisecond] != 0;
					rty[Qlq] = rtu[Qlq] != 0;
				}
				
				this.qoh.__MOVE(__GlobalContext.__lit0);
				
				// Absolute dates print as day.month.year plus a space, with each part gated only
				// by rtx.
				if (this.rnz)
				{
					
					if (rtx[Day])
					{
						
						this.qoh.__MOVE(__Predefined.__ConversionFunctions.UINT_TO_STRING(rtu[Day]));
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, "."));
					}
					if (rtx[Month])
					{
						
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, __Predefined.__ConversionFunctions.UINT_TO_STRING(rtu[Month])));
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, "."));
					}
					if (rtx[Year])
					{
						
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, __Predefined.__ConversionFunctions.UINT_TO_STRING(rtu[Year])));
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, " "));
					}
				}
				else
				{
					
					if ((rtx[Year] && rty[Year]))
					{
						
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, __Predefined.__ConversionFunctions.UINT_TO_STRING(rtu[Year])));
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, "y"));
					}
					if ((rtx[Month] && rty[Month]))
					{
						
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, __Predefined.__ConversionFunctions.UINT_TO_STRING(rtu[Month])));
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, "M"));
					}
					if ((rtx[Day] && rty[Day]))
					{
						
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, __Predefined.__ConversionFunctions.UINT_TO_STRING(rtu[Day])));
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, "d"));
					}
				}
				
				if (this.roe)
				{
					
					this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, "\r\n"));
				}
				
				// A time part needs all three: not trimmed away by rtv, set in the chosen mask,
				// and nonzero in elapsed mode.
				if (((rtv >= Hour && rtx[Hour]) && rty[Hour]))
				{
					
					this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, __Predefined.__ConversionFunctions.UINT_TO_STRING(rtu[Hour])));
					this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, "h"));
				}
				if (((rtv >= Minute && rtx[Minute]) && rty[Minute]))
				{
					
					this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, __Predefined.__ConversionFunctions.UINT_TO_STRING(rtu[Minute])));
					this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, "m"));
				}
				if (((rtv >= Second && rtx[Second]) && rty[Second]))
				{
					
					this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, __Predefined.__ConversionFunctions.UINT_TO_STRING(rtu[Second])));
					this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, "s"));
				}
				if (((rtv >= Millisecond && rtx[Millisecond]) && rty[Millisecond]))
				{
					
					this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, __Predefined.__ConversionFunctions.UINT_TO_STRING(rtu[Millisecond])));
					this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, "ms"));
				}
				// The us part can appear only with rkj, which is also the only case where rtv
				// starts at Qlq.
				if (this.rkj)
				{
					
					if (((rtv >= Qlq && rtx[Qlq]) && rty[Qlq]))
					{
						
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, __Predefined.__ConversionFunctions.UINT_TO_STRING(rtu[Qlq])));
						this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, "us"));
					}
				}
				this.rod = dfp & 65535;
			} /*FB body*/
		}

		/// <summary>
		/// Larger rme selects coarser parts: 17 year only; 12–16 the date; 10–11 the date and hour;
		/// 7–9 adds minute; 4–6 adds second; 1–3 all eight. rob holds the finer subset, so rme 8
		/// gives roa Y,M,D,H,Min and rob H,Min. An rme outside 1–17 leaves roa, rob and roc
		/// unchanged, and the return value is always 0.
		/// </summary>
		public virtual System.Int16 SetTickMarkDistances(System.Int16 rme, System.Int16 rmf, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			System.Int16 result = default(System.Int16);
			this.rly = rme;
			this.rlz = rmf;
			
			switch (rme)
			{
			case 17:
				
				this.roa[Year] = true;
				this.roa[Month] = false;
				this.roa[Day] = false;
				this.roa[Hour] = false;
				this.roa[Minute] = false;
				this.roa[Second] = false;
				this.roa[Millisecond] = false;
				this.roa[Qlq] = false;
				break;
			case 16:
			case 15:
			case 14:
			case 13:
			case 12:
				
				this.roa[Year] = true;
				this.roa[Month] = true;
				this.roa[Day] = true;
				this.roa[Hour] = false;
				this.roa[Minute] = false;
				this.roa[Second] = false;
				this.roa[Millisecond] = false;
				this.roa[Qlq] = false;
				break;
			case 11:
			case 10:
				
				this.roa[Year] = true;
				this.roa[Month] = true;
				this.roa[Day] = true;
				this.roa[Hour] = true;
				this.roa[Minute] = false;
				this.roa[Second] = false;
				this.roa[Millisecond] = false;
				this.roa[Qlq] = false;
				break;
			case 9:
			case 8:
			case 7:
				
				this.roa[Year] = true;
				this.roa[Month] = true;
				this.roa[Day] = true;
				this.roa[Hour] = true;
				this.roa[Minute] = true;
				this.roa[Second] = false;
				this.roa[Millisecond] = false;
				this.roa[Qlq] = false;
				break;
			case 6:
			case 5:
			case 4:
				
				this.roa[Year] = true;
				this.roa[Month] = true;
				this.roa[Day] = true;
				this.roa[Hour] = true;
				this.roa[Minute] = true;
				this.roa[Second] = true;
				this.roa[Millisecond] = false;
				this.roa[Qlq] = false;
				break;
			case 3:
			case 2:
			case 1:
				
				this.roa[Year] = true;
				this.roa[Month] = true;
				this.roa[Day] = true;
				this.roa[Hour] = true;
				this.roa[Minute] = true;
				this.roa[Second] = true;
				this.roa[Millisecond] = true;
				this.roa[Qlq] = true;
				break;
			}
			
			switch (rme)
			{
			case 17:
				
				this.rob[Year] = true;
				this.rob[Month] = false;
				this.rob[Day] = false;
				this.rob[Hour] = false;
				this.rob[Minute] = false;
				this.rob[Second] = false;
				this.rob[Millisecond] = false;
				this.rob[Qlq] = false;
				break;
			case 16:
			case 15:
			case 14:
			case 13:
			case 12:
				
				this.rob[Year] = false;
				this.rob[Month] = true;
				this.rob[Day] = true;
				this.rob[Hour] = false;
				this.rob[Minute] = false;
				this.rob[Second] = false;
				this.rob[Millisecond] = false;
				this.rob[Qlq] = false;
				break;
			case 11:
			case 10:
				
				this.rob[Year] = false;
				this.rob[Month] = false;
				this.rob[Day] = false;
				this.rob[Hour] = true;
				this.rob[Minute] = false;
				this.rob[Second] = false;
				this.rob[Millisecond] = false;
				this.rob[Qlq] = false;
				break;
			case 9:
			case 8:
			case 7:
				
				this.rob[Year] = false;
				this.rob[Month] = false;
				this.rob[Day] = false;
				this.rob[Hour] = true;
				this.rob[Minute] = true;
				this.rob[Second] = false;
				this.rob[Millisecond] = false;
				this.rob[Qlq] = false;
				break;
			case 6:
			case 5:
			case 4:
				
				this.rob[Year] = false;
				this.rob[Month] = false;
				this.rob[Day] = false;
				this.rob[Hour] = false;
				this.rob[Minute] = true;
				this.rob[Second] = true;
				this.rob[Millisecond] = false;
				this.rob[Qlq] = false;
				break;
			case 3:
			case 2:
			case 1:
				
				this.rob[Year] = false;
				this.rob[Month] = false;
				this.rob[Day] = false;
				this.rob[Hour] = false;
				this.rob[Minute] = false;
				this.rob[Second] = true;
				this.rob[Millisecond] = true;
				this.rob[Qlq] = true;
				break;
			}
			
			// For example, rme 5 gives rob minute and second, and roc 10 makes rsy compare the
			// hour. The label shows minutes and seconds while the hour matches the previous one.
			switch (rme)
			{
			case 17:
				
				this.roc = ((System.Int16)(0));
				break;
			case 16:
			case 15:
			case 14:
			case 13:
			case 12:
				
				this.roc = ((System.Int16)(14));
				break;
			case 11:
			case 10:
			case 9:
			case 8:
			case 7:
				
				this.roc = ((System.Int16)(12));
				break;
			case 6:
			case 5:
			case 4:
				
				this.roc = ((System.Int16)(10));
				break;
			case 3:
			case 2:
				
				this.roc = ((System.Int16)(7));
				break;
			case 1:
				
				this.roc = ((System.Int16)(2));
				break;
			default:
				break;
			}
			return result;
		}

		public virtual char[] TValueToStr2(double dju, double rnm, DW ls, PELTELOR.ElreVia.ConvertedIECCode.BoolWrapper byy, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			char[] result = default(char[]);
			__GlobalContext __GCONTEXT = (__GlobalContext)GlobalContext;
			{
				System.Int64 dic = default(System.Int64);
				PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dds = new PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues(GlobalContext);
				System.Int64 rtr = default(System.Int64);
				dic = __Predefined.__ConversionFunctions.LREAL_TO_LINT(dju);
				result = this.qoh.value;
				byy.value = false;
				// Splits the value into whole units for the converter and a remainder printed as
				// us. 1234567 gives rtr 567 and dic 1234; for negative values C# % keeps the
				// dividend's sign, so -1234567 gives -567 and -1234.
				if (this.rkj)
				{
					rtr = dic % 1000L;
					dic = dic / 1000L;
				}
				if (this.rsn)
				{
					__GCONTEXT.Visufplot.VisuFctConvertHighResToUtc(dic, dds, GlobalContext);
				}
				else
				{
					__GCONTEXT.Visufplot.VisuFctConvertHighResToDate(dic, dds, GlobalContext);
				}
				// Only rsy reads ls, where 0 forces the full mask.
				if (this.rof)
				{
					this.rsy(dds, rtr, ls, GlobalContext);
				}
				else
				{
					this.rta(dds, rtr, ls, GlobalContext);
				}
			}
			return result;
		}

		public virtual void SetMicroseconds(bool qmc, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.rkj = qmc;
		}

		/// <summary>
		/// roe applies on both formatting paths; the two patterns matter only to rta, which runs
		/// while rof is false.
		/// </summary>
		public virtual void SetDateTimeFormattingOptions(bool rtm, bool rtn, string rto, string rtp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.roe = rtm;
			this.rof = rtn;
			this.rog.ParsePattern(new __Predefined.__IecString(rto), GlobalContext);
			this.rrw.SetFormat(new __Predefined.__IecString(rtp), GlobalContext);
		}

		/// <summary>
		/// Writes the date from rog, then a line break or space depending on roe, then the time
		/// from rrw with the remainder rsz. It does not use the masks, roc or rod.
		/// </summary>
		public virtual void rta(PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues dfu, long rsz, DW ls, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			{
				
				dfu = (PELTELOR.ElreVia.IntegratedVisu.__Generated.systimertc.SystemTimeDateValues)dfu.__getDeepCopy(GlobalContext);
			
				this.qoh.__MOVE(this.rog.FormatDateTime(dfu, GlobalContext));
				
				if (this.roe)
				{
					
					this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, "\r\n"));
				}
				else
				{
					
					this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, " "));
				}
				this.qoh.__MOVE(__Predefined.__IecString.__CONCAT(this.qoh, this.rrw.FormatTime(dfu, __Predefined.__ConversionFunctions.LINT_TO_UINT(rsz), GlobalContext)));
			} /*FB body*/
		}

		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
	}
}
