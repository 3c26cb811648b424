/*
 * Holds the state and helper types for element tooltips, dialog output info and format-string
 * scanning. Each class with a GlobalContext constructor calls arm, which calls __init to set every
 * field to its default, and __getDeepCopy builds a fresh instance and fills it through __MOVE. In
 * Dsm, Mouse records and invalidates the area reported by rectangle events, Tooltip passes the
 * current element's tooltip to a render target once the refresh interval has passed, and Reset
 * clears that state and resets the timers. In Dvc, Initialize stores a character buffer, dvk reads
 * single bytes from it, and dvq uses dvk to pull out the first percent format spec. Dvs and Dyg
 * only hold fixed numeric values.
 */
using System;
using System.Text;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;

using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	/// <summary>
	/// Holds the short bmz and the six ElementState4 entries in dne; copies go through
	/// __ArrayCopy.__MOVE, so the entries are written into this instance's own array rather than
	/// taking the source array.
	/// </summary>
	public class Dnd {
		public short bmz;
		public ElementState4[] dne;
	
		/// <summary>
		/// The constructor goes through arm, which ignores both flags, runs __init and returns
		/// false, so a new instance always has bmz at 0 and six fresh entries.
		/// </summary>
		public Dnd(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.bmz = (short)0;
			// There are always six ElementState4 entries, and each one is created here so that no slot is
			// null.
			this.dne = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_6(new int[]{6}, GlobalContext);
			this.dne[0] = new ElementState4(GlobalContext);
			this.dne[1] = new ElementState4(GlobalContext);
			this.dne[2] = new ElementState4(GlobalContext);
			this.dne[3] = new ElementState4(GlobalContext);
			this.dne[4] = new ElementState4(GlobalContext);
			this.dne[5] = new ElementState4(GlobalContext);
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			// The new copy already has its own six entries from __init, so __MOVE only has to fill
			// existing slots and never allocates the array.
			var copy = new Dnd(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var __source__ = (Dnd)obj;
			this.bmz = __source__.bmz;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__MOVE(__source__.dne, this.dne, GlobalContext);
		}
		public virtual bool arm(bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	/// <summary>
	/// Only carries the constant Dqi, which is 0; the instance has no state.
	/// </summary>
	public class Dqh {
		public const long Dqi = 0;
		public Dqh() {
		}
	}
	/// <summary>
	/// Backs IVisuStructDialogOutputInfoList with two fields: drp is the info array and drq is the
	/// value read and written as dwwriteoutputflags.
	/// </summary>
	public class Dro : PELTELOR.ElreVia.VisuGenerated.IVisuStructDialogOutputInfoList {
		public Drs[] drp;
		public long drq;
	
		public Dro(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.drp = null;
			this.drq = (long)0;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var copy = new Dro(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		/// <summary>
		/// Both fields are plain assignments, so a copy shares the same Drs array object with its
		/// source; changing an entry through one is visible through the other.
		/// </summary>
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var __source__ = (Dro)obj;
			this.drp = __source__.drp;
			this.drq = __source__.drq;
		}
		public virtual bool arm(bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		public void Set_arrinfo(IVisuStructDialogOutputInfo[] arrinfo) {
			// The cast requires the passed array to really be a Drs[]; an array created with
			// another IVisuStructDialogOutputInfo element type throws InvalidCastException, while
			// null passes through and clears drp.
			this.drp = (Drs[])arrinfo;
		}
		public IVisuStructDialogOutputInfo[] Get_arrinfo() {
			return this.drp;
		}
		public void Set_dwwriteoutputflags(long dwwriteoutputflags) {
			this.drq = dwwriteoutputflags;
		}
		public long Get_dwwriteoutputflags() {
			return this.drq;
		}
	}
	/// <summary>
	/// Wraps one object, drv, exposed read-only through Get_piecvalue; __init sets it to null and
	/// __MOVE copies the reference.
	/// </summary>
	public class Drs : PELTELOR.ElreVia.VisuGenerated.IVisuStructDialogOutputInfo {
		public object drv;
	
		public Drs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.drv = null;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var copy = new Drs(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var __source__ = (Drs)obj;
			this.drv = __source__.drv;
		}
		public virtual bool arm(bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		public object Get_piecvalue() {
			return this.drv;
		}
	}
	/// <summary>
	/// Groups a dialog, an element, a Bue, a long and an object with the rectangle rd; only rd is
	/// owned by the instance, and every other reference is shared with whoever set it.
	/// </summary>
	public class Dry {
	
		public IVisualisationDialogIEC abv;
		public VisuRectangle rd;
		public IVisualElementIEC bow;
		public Bue bum;
		public long dqx;
		public object chz;
	
		public Dry(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.abv = null;
			this.rd = new VisuRectangle(GlobalContext);
			this.bow = null;
			this.bum = null;
			this.dqx = (long)0;
			this.chz = null;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var copy = new Dry(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var __source__ = (Dry)obj;
			this.abv = __source__.abv;
			// rd is the only field deep-copied, so changing the copy's rectangle never touches the
			// source; this needs the source's rd to be non-null, which __init ensures by always
			// creating one.
			this.rd = (VisuRectangle)__source__.rd.__getDeepCopy(GlobalContext);
			this.bow = __source__.bow;
			this.bum = __source__.bum;
			this.dqx = __source__.dqx;
			this.chz = __source__.chz;
		}
		public virtual bool arm(bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	/// <summary>
	/// Holds one rectangle and four flag or count fields; __MOVE deep-copies dsc and copies the
	/// value fields, so a copy shares nothing with its source.
	/// </summary>
	public class Dsb {
	
		public VisuRectangle dsc;
		public bool dsd;
		public bool dse;
		public long dsf;
		public bool dsg;
	
		public Dsb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.dsc = new VisuRectangle(GlobalContext);
			this.dsd = false;
			this.dse = false;
			this.dsf = (long)0;
			this.dsg = false;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var copy = new Dsb(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var __source__ = (Dsb)obj;
			this.dsc = (VisuRectangle)__source__.dsc.__getDeepCopy(GlobalContext);
			this.dsd = __source__.dsd;
			this.dse = __source__.dse;
			this.dsf = __source__.dsf;
			this.dsg = __source__.dsg;
		}
		public virtual bool arm(bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			__init(GlobalContext);
			bool result = false;
			return result;
		}
	}
	/// <summary>
	/// Tooltip state for one element: dsn is the last recorded area, dso the position used for the
	/// tooltip, dsp is true while a tooltip has been shown, and dsq and dsr mark that dsn still has
	/// to be invalidated on the next mouse event or rectangle event.
	/// </summary>
	public class Dsm {
	
		public VisuRectangle dsn;
		public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint dso;
		public bool dsp;
		public bool dsq;
		public bool dsr;
	
		public Dsm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.dsn = new VisuRectangle(GlobalContext);
			this.dso = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			this.dsp = false;
			this.dsq = false;
			this.dsr = false;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var copy = new Dsm(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var __source__ = (Dsm)obj;
			// Both the area and the point are deep-copied, so a copy can be moved or invalidated
			// without changing the original's state.
			this.dsn = (VisuRectangle)__source__.dsn.__getDeepCopy(GlobalContext);
			this.dso = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)__source__.dso.__getDeepCopy(GlobalContext);
			this.dsp = __source__.dsp;
			this.dsq = __source__.dsq;
			this.dsr = __source__.dsr;
		}
		public virtual bool arm(bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
		//METH .Reset
		public virtual bool Reset(VisuInputData agk, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Returns false on every path. It arms both dsq and dsr, so whichever kind of event
			// comes next invalidates the old dsn area, and marks the tooltip as not shown.
			var __local__ = (__GlobalContext)GlobalContext;
			bool result = false;
			this.dsp = false;
			this.dsq = true;
			this.dsr = true;
			// The handler point is copied before Timers.Reset runs, so dso keeps the value from
			// before the reset.
			this.dso = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)agk.Timers.Handler.__getDeepCopy(GlobalContext);
			agk.Timers.Reset(GlobalContext);
			return result;
		}
		//METH .Mouse
		public virtual bool Mouse(VisuEvent vk, short ahn, ElementText eha, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Always returns false and does nothing while EventFlags.IsVisible is false. Rectangle
			// events replace dsn, and other mouse events invalidate dsn once each time dsq has
			// been armed.
			var __local__ = (__GlobalContext)GlobalContext;
			bool result = false;
			var area = new VisuRectangle(GlobalContext);
			short mode = 0;
			if (!__local__.Visuelembase.EventFlags.IsVisible) {
				return result;
			}
			// Code 4 selects mode 0 for ReadEventRect. Every other code selects mode 1.
			if (ahn == (short)4) {
				mode = (short)0;
			}
			else {
				mode = (short)1;
			}
			// The non-short-circuit & evaluates both sides, but the branch runs only for events of
			// kind akp that carry non-null Data.
			if (vk.Source == __local__.Cmpvisuhandler.EventKind.akp & vk.Data != __local__.Visuelembase.Constants2.NullObject) {
				__local__.Visuelembase.ReadEventRect(vk, (short)mode, area, GlobalContext);
				// The previous area is invalidated before dsn is overwritten, and dsr is set again
				// afterwards so the next rectangle event invalidates this new area. For example,
				// after Reset the first such event invalidates the old dsn, stores the new area
				// and leaves dsr true.
				if (this.dsr) {
					eha.Invalidate(this.dsn, GlobalContext);
					this.dsr = false;
				}
				this.dsn = (VisuRectangle)area.__getDeepCopy(GlobalContext);
				this.dsr = true;
				return result;
			}
			// Clearing dsq makes this a one-time invalidation: further mouse events do nothing
			// until Reset or Tooltip's else branch arms dsq again.
			if (__local__.Visuelembase.IsMouseEvent(vk, GlobalContext)) {
				if (this.dsq) {
					eha.Invalidate(this.dsn, GlobalContext);
					this.dsq = false;
				}
			}
			return result;
		}
		//METH .Tooltip
		public virtual bool Tooltip(VisuInputData agk, ElementText ehe, RenderTarget qp, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Always returns false and does nothing while EventFlags.IsVisible is false. It either
			// shows or refreshes the tooltip of agk.Timers.CurrentElement, or clears the shown
			// state when there is no element or the interval has not passed yet.
			var __local__ = (__GlobalContext)GlobalContext;
			bool            result = false;
			char[] tooltip;
			long flags = 0;
			if (!__local__.Visuelembase.EventFlags.IsVisible) {
				return result;
			}
			// Both conditions are needed: a current element must exist, and the ticks since
			// LastTickCount must be strictly greater than RefreshInterval. For example, with an
			// interval of 500, a last tick of 1000 and a current tick of 1600, 600 is greater than
			// 500 and the branch runs; at exactly 1500 it does not.
			if (agk.Timers.CurrentElement != __local__.Visuelembase.Constants2.NullObject && Environment.TickCount - agk.Timers.LastTickCount > __local__.Visuelembase.EventFlags.RefreshInterval) {
				// The & binds tighter than |, so this reads as not shown, or shown and tk accepts
				// dsn. Both operators are non-short-circuit, so ehe.tk is called even when dsp is
				// false.
				if (!this.dsp | this.dsp & ehe.tk(this.dsn, GlobalContext)) {
					if (!this.dsp) {
						// The position is captured only on the first showing, and flags becomes 1
						// only then; later refreshes reuse the same dso and pass flags as 0.
						this.dso = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)agk.Timers.Handler.__getDeepCopy(GlobalContext);
						flags = 1;
					}
					tooltip = agk.Timers.CurrentElement.GetTooltip(GlobalContext);
					// An empty tooltip leaves dsp false, so the next call captures the position
					// again and still passes flags as 1.
					if (__local__.Visuelembase.GetStringLength(tooltip, GlobalContext) > 0) {
						qp.nn(this.dso, tooltip, flags, GlobalContext);
						this.dsp = true;
					}
				}
			}
			else {
				// Losing hover resets the shown state and arms dsq, so that the next IsMouseEvent match
				// invalidates the old area through tf.
				this.dsp = false;
				this.dsq = true;
			}
			return result;
		}
	}
	public class Dvc {
		/// <summary>
		/// dvd is the buffer read by dvk, dve its length from GetStringLength, dvf the byte
		/// returned for characters above 255 (255 by default), and dvh and dvi the values that dvq
		/// writes to its wrapper (1 and 2 by default).
		/// </summary>
		public char[] dvd;
		public int dve;
		public short dvf;
		public short dvg;
		public short dvh;
		public short dvi;
	
		public Dvc(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}
		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			this.dve = (int)0;
			this.dvf = (short)255;
			this.dvg = (short)0;
			this.dvh = (short)1;
			this.dvi = (short)2;
		}
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var copy = new Dvc(GlobalContext);
			copy.__MOVE(this, GlobalContext);
			return copy;
		}
		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			var __source__ = (Dvc)obj;
			this.dvd = __source__.dvd;
			this.dve = __source__.dve;
			this.dvf = __source__.dvf;
			this.dvg = __source__.dvg;
			this.dvh = __source__.dvh;
			this.dvi = __source__.dvi;
		}
		public virtual bool arm(bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
			__init(GlobalContext);
			bool result = false;
			return result;
		}
		//ACTION .Initialize
		public virtual void Initialize(char[] qa, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Stores the reference without copying it. A null buffer leaves dve at its previous
			// value, since the length is only computed for non-null input.
			var __local__ = (__GlobalContext)GlobalContext;
			this.dvd = qa;
			if (this.dvd != __local__.Visuelembase.Constants2.NullObject) {
				this.dve = __local__.Visuelembase.GetStringLength(this.dvd, GlobalContext);
			}
		}
		//METH .ReadChar
		public virtual short dvk(short mm, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Returns 0 when there is no buffer or when mm is greater than dve, and callers treat
			// 0 as the end of the text. A character whose code is above 255 becomes dvf masked to
			// a byte, and any other character becomes its low byte: a code of 300 gives 255 with
			// the default dvf, and a code of 65 gives 65.
			var __local__ = (__GlobalContext)GlobalContext;
			short value = 0;
			if (this.dvd == __local__.Visuelembase.Constants2.NullObject) {
				return value;
			}
			if (mm > this.dve) {
				return value;
			}
			char[] chars = this.dvd;
			if (chars[mm] > 255) {
				value = (short)((int)this.dvf & 255);
			}
			else {
				value = (short)((int)__ConversionFunctions.WORD_TO_BYTE(chars[mm]) & 255);
			}
			return value;
		}
		//METH .ParseNumber
		public virtual __IecString dvq(ShortWrapper dvr, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			// Returns the first format spec in dvd, from the PercentSign through its terminating
			// letter, or an empty string when the buffer is null, holds no spec, or ends right
			// after a percent. dvr is written only for the terminators CharLowerO, CharLowerX and
			// CharUpperX.
			var __local__ = (__GlobalContext)GlobalContext;
			__IecString    format = new __IecString();
			short position = 0;
			short ch = 0;
			bool inFormat = false;
			bool terminated = false;
			var charString = new __IecString(1);
			short[]  terminators;
			int[]  dimensions = new int[] {14};
			// The 14 entries fill the table used by the inner loop, whose bound of 13 is the last
			// index of this table.
			terminators = PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ArrayCopy.__CREATE_1(dimensions, GlobalContext);
			terminators[0] = __local__.Visuelembase.CharCodes.CharLowerD;
			terminators[1] = __local__.Visuelembase.CharCodes.CharLowerE;
			terminators[2] = __local__.Visuelembase.CharCodes.CharLowerF;
			terminators[3] = __local__.Visuelembase.CharCodes.CharLowerG;
			terminators[4] = __local__.Visuelembase.CharCodes.CharLowerI;
			terminators[5] = __local__.Visuelembase.CharCodes.CharLowerO;
			terminators[6] = __local__.Visuelembase.CharCodes.CharLowerP;
			terminators[7] = __local__.Visuelembase.CharCodes.CharLowerS;
			terminators[8] = __local__.Visuelembase.CharCodes.CharLowerU;
			terminators[9] = __local__.Visuelembase.CharCodes.CharLowerX;
			terminators[10] = __local__.Visuelembase.CharCodes.CharUpperE;
			terminators[11] = __local__.Visuelembase.CharCodes.CharUpperG;
			terminators[12] = __local__.Visuelembase.CharCodes.CharUpperS;
			terminators[13] = __local__.Visuelembase.CharCodes.CharUpperX;
			short index = 0;
			if (this.dvd == __local__.Visuelembase.Constants2.NullObject) {
				return format;
			}
			ch = (short)((int)this.dvk(position, GlobalContext) & 255);
			// A 0 from dvk, whether from a character or from reading past dve, ends the scan, so
			// an unfinished spec such as a percent followed only by digits is returned as
			// collected so far.
			while (ch != 0) {
				if (!inFormat) {
					if (ch == __local__.Visuelembase.CharCodes.CharPercent) {
						ch = (short)((int)this.dvk((short)(position + (int)1), GlobalContext) & 255);
						if (ch == 0) {
							return format;
						}
						// A doubled percent is a literal: position is moved onto the second
						// percent and the increment at the end of the loop moves past it, so the
						// scan goes on looking for a real spec.
						if (ch == __local__.Visuelembase.CharCodes.CharPercent) {
							++position;
						}
						else {
							// Once in a spec, format starts from PercentSign, and every later
							// character is added in the else branch on the following turns of the
							// loop.
							inFormat = true;
							format.__MOVE(__GlobalContext.PercentSign);
						}
					}
				}
				else {
					// Linear search of the terminators. CharLowerO sets dvr to dvi and either X
					// case sets it to dvh, while every other terminator leaves dvr as the caller
					// set it.
					for (index = 0; index <= 13; index++) {
						if (ch == terminators[index]) {
							terminated = true;
							if (ch == __local__.Visuelembase.CharCodes.CharLowerO) {
								dvr.value = (short)this.dvi;
							}
							else if (ch == __local__.Visuelembase.CharCodes.CharLowerX || ch == __local__.Visuelembase.CharCodes.CharUpperX) {
								dvr.value = (short)this.dvh;
							}
							break;
						}
					}
					// The current character, including a terminator, is added before the check
					// below, so the returned spec ends with its terminating letter. For a buffer
					// of a, percent, 5, point, 2, CharLowerF the result is the PercentSign
					// followed by 5, point, 2, CharLowerF, and dvr is left unchanged.
					charString.setCharacter(0, ch);
					format.__MOVE(__IecString.__CONCAT(format, charString));
					if (terminated) {
						break;
					}
				}
				++position;
				ch = (short)((int)this.dvk(position, GlobalContext) & 255);
			}
			return format;
		}
		public virtual void alb(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
		}
	}
	/// <summary>
	/// Holds 35 fixed short values that are set only by the constructor; __Init reads the context
	/// and changes nothing.
	/// </summary>
	public class Dvs {
		public short iw;
		public short dvt;
		public short dvu;
		public short dvv;
		public short dvw;
		public short dvx;
		public short dvy;
		public short dvz;
		public short dwa;
		public short dwb;
		public short dwc;
		public short dwd;
		public short dwe;
		public short dwf;
		public short dwg;
		public short dwh;
		public short dwi;
		public short dwj;
		public short dwk;
		public short dwl;
		public short dwm;
		public short dwn;
		public short dwo;
		public short dwp;
		public short dwq;
		public short dwr;
		public short dws;
		public short dwt;
		public short dwu;
		public short dwv;
		public short dww;
		public short dwx;
		public short dwy;
		public short dwz;
		public short dxa;
	
		public Dvs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			this.iw = 32;
			this.dvt = 37;
			this.dvu = 39;
			this.dvv = 42;
			this.dvw = 46;
			this.dvx = 124;
			this.dvy = 65;
			this.dvz = 69;
			this.dwa = 71;
			this.dwb = 72;
			this.dwc = 77;
			this.dwd = 80;
			this.dwe = 83;
			this.dwf = 88;
			this.dwg = 48;
			this.dwh = 57;
			this.dwi = 100;
			this.dwj = 101;
			this.dwk = 102;
			this.dwl = 103;
			this.dwm = 104;
			this.dwn = 105;
			this.dwo = 106;
			this.dwp = 109;
			this.dwq = 110;
			this.dwr = 111;
			this.dws = 112;
			this.dwt = 115;
			this.dwu = 116;
			this.dwv = 117;
			this.dww = 120;
			this.dwx = 121;
			this.dwy = 91;
			this.dwz = 93;
			this.dxa = 95;
		}
		public void __Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
			var __local__ = (__GlobalContext)GlobalContext;
		}
	}
	/// <summary>
	/// Declares the constants 0 through 28 in order, with MaxValue equal to the last one, 28; the
	/// class holds no state.
	/// </summary>
	public class Dyg {
	
		public const short Dyh = 0;
		public const short Dyi = 1;
		public const short Dyj = 2;
		public const short Dyk = 3;
		public const short Dyl = 4;
		public const short Month = 5;
		public const short Day = 6;
		public const short Dym = 7;
		public const short Dyn = 8;
		public const short Dyo = 9;
		public const short Dyp = 10;
		public const short Dyq = 11;
		public const short Dyr = 12;
		public const short Dys = 13;
		public const short Dyt = 14;
		public const short Dyu = 15;
		public const short Dyv = 16;
		public const short Dyw = 17;
		public const short Dyx = 18;
		public const short Dyy = 19;
		public const short Dyz = 20;
		public const short Dza = 21;
		public const short Dzb = 22;
		public const short Dzc = 23;
		public const short Dzd = 24;
		public const short Dze = 25;
		public const short Dzf = 26;
		public const short Dzg = 27;
		public const short MaxValue = 28;
	
		public Dyg() {
		}
	}
}
