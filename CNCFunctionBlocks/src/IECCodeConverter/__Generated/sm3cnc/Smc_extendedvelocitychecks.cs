using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
#pragma warning disable 109
#pragma warning disable 1591
#pragma warning disable 612

	/// <summary> Converted IEC FunctionBlock sm3cnc.SMC_ExtendedVelocityChecks. </summary>
	public class Smc_extendedvelocitychecks
	{
		/// <summary>
		/// Output queue owned by this block. poqdataout is handed this same instance on every call.
		/// </summary>
		public Smc_outqueue data;
		public Smc_geoinfo gon;
		public Smc_geoinfo pgo;
		public bool binit;
		public bool boldexecute;
		public bool bworking;
		public Smc_outqueue poqinterndatain;
		public long xdwaddr;
		public bool bexecute;
		public bool babort;
		public bool bappend;
		public Smc_outqueue poqdatain;
		public long nsizeoutqueue;
		public Smc_geoinfo[] pbybufferoutqueue;
		public bool bstrictlyholdaccdecabc;
		public bool bdone;
		public bool bbusy;
		public bool berror;
		public int werrorid;
		public Smc_outqueue poqdataout;

		public Smc_extendedvelocitychecks(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			FB_Init(false, false, globalContext);
		}

		#region FB_Init

		/// <summary> Reset all retain/input variables of function block and all supported interface bound instances and call init of local function blocks. </summary>
		public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			/* initialize instance variables */
			this.data = new Smc_outqueue(globalContext);
			// Tags the output queue with a generator code, which readers of the queue can use to
			// tell which block filled it.
			this.data.bygenerator = (byte) 16;

			this.gon = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo(globalContext);
			this.pgo = default(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo);
			// Stays true until the first rising edge of bexecute, so the first start always clears
			// the output queue even when bappend is set.
			this.binit = (bool) true;
			this.boldexecute = (bool) false;
			this.bworking = (bool) false;
			this.poqinterndatain = default(Smc_outqueue);
			this.xdwaddr = (long) 0;
			this.bexecute = (bool) false;
			this.babort = (bool) false;
			this.bappend = (bool) false;
			this.poqdatain = default(Smc_outqueue);
			this.nsizeoutqueue = (long) 0;
			this.pbybufferoutqueue = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo[]) null;
			this.bstrictlyholdaccdecabc = (bool) false;
			this.bdone = (bool) false;
			this.bbusy = (bool) false;
			this.berror = (bool) false;
			this.werrorid = (int)0;
			this.poqdataout = default(Smc_outqueue);

		} /* __init */

		/// <summary> Make a deep copy of this instance. </summary>
		public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_extendedvelocitychecks copy = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_extendedvelocitychecks(globalContext);
			copy.__MOVE(this, globalContext);
			return copy;
		}

		/// <summary> Copy all variables from obj to this instance. </summary>
		public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_extendedvelocitychecks cast = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_extendedvelocitychecks) obj;

			this.data = (Smc_outqueue) cast.data.__getDeepCopy(globalContext);
			this.gon = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo) cast.gon.__getDeepCopy(globalContext);
			this.pgo = cast.pgo;
			this.binit = cast.binit;
			this.boldexecute = cast.boldexecute;
			this.bworking = cast.bworking;
			this.poqinterndatain = cast.poqinterndatain;
			this.xdwaddr = cast.xdwaddr;
			this.bexecute = cast.bexecute;
			this.babort = cast.babort;
			this.bappend = cast.bappend;
			this.poqdatain = cast.poqdatain;
			this.nsizeoutqueue = cast.nsizeoutqueue;
			this.pbybufferoutqueue = cast.pbybufferoutqueue;
			this.bstrictlyholdaccdecabc = cast.bstrictlyholdaccdecabc;
			this.bdone = cast.bdone;
			this.bbusy = cast.bbusy;
			this.berror = cast.berror;
			this.werrorid = cast.werrorid;
			this.poqdataout = cast.poqdataout;

		} /* __move */

		/// <summary> Reset all retain/input variables of function block and all supported interface bound instances and call init of local function blocks. </summary>
		/// <returns> the value of the return variable. </returns>
		/// <param name="bInitRetains"> if <c>true</c>  the retain variables are initialized (Warm start / Cold start). </param>
		/// <param name="bInCopyCode"> if <c>true</c>  the instance afterwards gets moved into the copy code (online change). </param>
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			this.__init(globalContext);
			return false;

		}

		#endregion

		public virtual void __main(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext __globalContext = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext) globalContext;
			// gon is reset each cycle, but it is replaced below by a deep copy before any real
			// use.
			__globalContext.Sm3cnc.Smc_geoinfoinit(this.gon/* REF INPUT: AUTOMATIC (4061004) */ /* $(4061004) */, globalContext);
			this.poqdataout/* REF INPUT: AUTOMATIC (4061005) */ /* $(4061005) */ = this.data/* REF INPUT: AUTOMATIC (4061006) */ /* $(4061006) */;
			this.data/* REF INPUT: AUTOMATIC (4061008) */ /* $(4061008) */.pbybuffer /* REF INPUT: AUTOMATIC (4061008) */ /* $(4061008) */ = this.pbybufferoutqueue/* REF INPUT: AUTOMATIC (4061009) */ /* $(4061009) */;
			// The caller's buffer and size are applied every cycle, so changing either input takes
			// effect on the next call.
			__globalContext.Sm3cnc.Smc_setqueuecapacity(this.data/* REF INPUT: AUTOMATIC (4061010) */ /* $(4061010) */, this.nsizeoutqueue/* REF INPUT: AUTOMATIC (4061012) */ /* $(4061012) */, globalContext);
			// Abort has priority over every other input. Only bworking is cleared; bdone and
			// berror keep their values.
			if (this.babort/* REF INPUT: AUTOMATIC (4061015) */ /* $(4061015) */) {
				this.bworking/* OUTPUT: AUTOMATIC (4061017) */ /* $(4061017) */ = (bool) false;
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			if (this.bexecute/* REF INPUT: AUTOMATIC (4061019) */ /* $(4061019) */) {
				// The input queue is latched on every call while bexecute is high. After bexecute
				// drops, the last latched queue keeps being processed.
				this.poqinterndatain = this.poqdatain/* REF INPUT: AUTOMATIC (4061020) */ /* $(4061020) */;
				// On a rising edge the block only initialises and returns. Processing starts on
				// the next cycle.
				if (!this.boldexecute/* REF INPUT: AUTOMATIC (4061021) */ /* $(4061021) */) {
					if (this.binit/* REF INPUT: AUTOMATIC (4061022) */ /* $(4061022) */ || !this.bappend/* REF INPUT: AUTOMATIC (4061023) */ /* $(4061023) */) {
						__globalContext.Sm3cnc.Smc_outqueueinit(this.data, globalContext);
						this.binit/* OUTPUT: AUTOMATIC (4061024) */ /* $(4061024) */ = (bool) false;
					}
					this.SMC_ExtendedVelocityChecksInit(globalContext);
					this.bworking/* OUTPUT: AUTOMATIC (4061026) */ /* $(4061026) */ = (bool) true;
					SMC_DoBeforeLeave(globalContext);
					return;
				}
			}
			// Falling bexecute after completion resets the status outputs so that the next rising
			// edge starts clean.
			if (this.bdone/* REF INPUT: AUTOMATIC (4061030) */ /* $(4061030) */ && !this.bexecute/* REF INPUT: AUTOMATIC (4061031) */ /* $(4061031) */) {
				this.bdone/* OUTPUT: AUTOMATIC (4061033) */ /* $(4061033) */ = (bool) false;
				this.berror/* OUTPUT: AUTOMATIC (4061034) */ /* $(4061034) */ = (bool) false;
				this.bworking/* OUTPUT: AUTOMATIC (4061035) */ /* $(4061035) */ = (bool) false;
				this.werrorid/* OUTPUT: AUTOMATIC (4061036) */ /* $(4061036) */ = (int) 0;
			}
			if (((object)(this.poqinterndatain)) == ((object)(__globalContext.Sm3basic.Math_Globals.null_Renamed))) {
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			// Rejects an input queue whose structure id is not 39032, reporting error 1501 and
			// stopping work.
			if (this.poqinterndatain/* REF INPUT: AUTOMATIC (4061044) */ /* $(4061044) */.woutqueuestructid /* REF INPUT: AUTOMATIC (4061044) */ /* $(4061044) */ != 39032/* REF INPUT: Smc_OutQueue.woutQueueStructID */) {
				this.berror/* OUTPUT: AUTOMATIC (4061046) */ /* $(4061046) */ = (bool) true;
				this.werrorid/* OUTPUT: AUTOMATIC (4061047) */ /* $(4061047) */ = (int) 1501;
				this.bworking/* OUTPUT: AUTOMATIC (4061048) */ /* $(4061048) */ = (bool) false;
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			// Nothing to do while idle, finished, or with no room in the output queue. A zero
			// input capacity also means no data is available.
			if (!this.bworking/* REF INPUT: AUTOMATIC (4061051) */ /* $(4061051) */ || this.poqinterndatain/* REF INPUT: AUTOMATIC (4061051) */ /* $(4061051) */.ncapacity /* REF INPUT: AUTOMATIC (4061051) */ /* $(4061051) */ == 0L || this.bdone/* REF INPUT: AUTOMATIC (4061051) */ /* $(4061051) */ || this.data/* REF INPUT: AUTOMATIC (4061051) */ /* $(4061051) */.bfull /* REF INPUT: AUTOMATIC (4061051) */ /* $(4061051) */) {
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			// Waits until the input queue is either full or at the end of its list before taking
			// elements. When at the end and empty, the end flag is passed on and the run is marked
			// done.
			if (!this.poqinterndatain/* REF INPUT: AUTOMATIC (4061057) */ /* $(4061057) */.bendoflist /* REF INPUT: AUTOMATIC (4061057) */ /* $(4061057) */ && !this.poqinterndatain/* REF INPUT: AUTOMATIC (4061057) */ /* $(4061057) */.bfull /* REF INPUT: AUTOMATIC (4061057) */ /* $(4061057) */ || __globalContext.Sm3cnc.Smc_getcount(this.poqinterndatain/* REF INPUT: AUTOMATIC (4061057) */ /* $(4061057) */, globalContext) == 0) {
				this.data/* REF INPUT: AUTOMATIC (4061066) */ /* $(4061066) */.bendoflist /* REF INPUT: AUTOMATIC (4061066) */ /* $(4061066) */ = this.poqinterndatain/* REF INPUT: AUTOMATIC (4061066) */ /* $(4061066) */.bendoflist /* REF INPUT: AUTOMATIC (4061066) */ /* $(4061066) */;
				this.bdone/* OUTPUT: AUTOMATIC (4061066) */ /* $(4061066) */ = (bool) this.data/* REF INPUT: AUTOMATIC (4061066) */ /* $(4061066) */.bendoflist /* REF INPUT: AUTOMATIC (4061066) */ /* $(4061066) */;
				this.bworking/* OUTPUT: AUTOMATIC (4061066) */ /* $(4061066) */ = (bool) !this.bdone/* REF INPUT: AUTOMATIC (4061066) */ /* $(4061066) */;
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			this.pgo/* REF INPUT: AUTOMATIC (4061076) */ /* $(4061076) */ = __globalContext.Sm3cnc.Smc_getobj(this.poqinterndatain, 0, globalContext);
			// The limits are applied to a deep copy, so the element in the input queue stays
			// unchanged until it is deleted below.
			this.gon/* REF INPUT: AUTOMATIC (4061078) */ /* $(4061078) */ = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo) this.pgo/* REF INPUT: AUTOMATIC (4061078) */ /* $(4061078) */.__getDeepCopy(globalContext);
			// An element of move type 120 whose first help id is -3 has already been forwarded and
			// is now only dropped from the input.
			if (this.pgo/* REF INPUT: AUTOMATIC (4091005) */ /* $(4091005) */.imovetype /* REF INPUT: AUTOMATIC (4091005) */ /* $(4091005) */ == 120/* REF INPUT: Smc_geoInfo.iMoveType */ && this.pgo/* REF INPUT: AUTOMATIC (4091011) */ /* $(4091011) */.ihelpid /* REF INPUT: AUTOMATIC (4091011) */ [0] == -3) {
				__globalContext.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			if (this.pgo/* REF INPUT: AUTOMATIC (4091022) */ /* $(4091022) */.imovetype /* REF INPUT: AUTOMATIC (4091022) */ /* $(4091022) */ == 120/* REF INPUT: Smc_geoInfo.iMoveType */ && this.pgo/* REF INPUT: AUTOMATIC (4091028) */ /* $(4091028) */.ihelpid /* REF INPUT: AUTOMATIC (4091028) */ [0] == -2) {
				// An element of move type 120 whose first help id is -2 is forwarded unchanged. It
				// is then marked with -3 in place, so the next cycle deletes it without appending
				// it twice.
				__globalContext.Sm3cnc.Smc_appendobj(this.data, this.pgo, globalContext);
				this.pgo/* OUTPUT: AUTOMATIC (4091033) */ /* $(4091033) */.ihelpid /* OUTPUT: AUTOMATIC (4091033) */ [0] = (int) -3;
				SMC_DoBeforeLeave(globalContext);
				return;
			}
			if (this.gon/* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */.imovetype /* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */ == 1/* REF INPUT: Smc_geoInfo.iMoveType */ || this.gon/* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */.imovetype /* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */ == 2/* REF INPUT: Smc_geoInfo.iMoveType */ || this.gon/* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */.imovetype /* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */ == 3/* REF INPUT: Smc_geoInfo.iMoveType */ || this.gon/* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */.imovetype /* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */ == 5/* REF INPUT: Smc_geoInfo.iMoveType */ || this.gon/* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */.imovetype /* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */ == 10/* REF INPUT: Smc_geoInfo.iMoveType */ || this.gon/* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */.imovetype /* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */ == 11/* REF INPUT: Smc_geoInfo.iMoveType */ || this.gon/* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */.imovetype /* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */ == 8/* REF INPUT: Smc_geoInfo.iMoveType */ || this.gon/* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */.imovetype /* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */ == 9/* REF INPUT: Smc_geoInfo.iMoveType */ || this.gon/* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */.imovetype /* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */ == 100/* REF INPUT: Smc_geoInfo.iMoveType */ || this.gon/* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */.imovetype /* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */ == 101/* REF INPUT: Smc_geoInfo.iMoveType */ || this.gon/* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */.imovetype /* REF INPUT: AUTOMATIC (4100002) */ /* $(4100002) */ == 102/* REF INPUT: Smc_geoInfo.iMoveType */) {
				__globalContext.Sm3cnc.Smc_detectaddaxislinpos(this.gon, globalContext);
				// The fourth-axis limit applies only outside 3D mode.
				if (!this.gon/* REF INPUT: AUTOMATIC (4102023) */ /* $(4102023) */.b3dmode /* REF INPUT: AUTOMATIC (4102023) */ /* $(4102023) */) {
					__globalContext.Sm3cnc.Smc_reducevelaccforaddaxis(4, this.gon/* REF INPUT: AUTOMATIC (4102027) */ /* $(4102027) */.adveladdax /* REF INPUT: AUTOMATIC (4102027) */ /* $(4102027) */ [1], this.gon/* REF INPUT: AUTOMATIC (4102051) */ /* $(4102051) */.adaccaddax /* REF INPUT: AUTOMATIC (4102051) */ /* $(4102051) */ [1], this.gon/* REF INPUT: AUTOMATIC (4102075) */ /* $(4102075) */.addecaddax /* REF INPUT: AUTOMATIC (4102075) */ /* $(4102075) */ [1], this.gon, globalContext);
				}
				__globalContext.Sm3cnc.Smc_reducevelaccforaddaxis(64, this.gon/* REF INPUT: AUTOMATIC (4103008) */ /* $(4103008) */.adveladdax /* REF INPUT: AUTOMATIC (4103008) */ /* $(4103008) */ [2], this.gon/* REF INPUT: AUTOMATIC (4103030) */ /* $(4103030) */.adaccaddax /* REF INPUT: AUTOMATIC (4103030) */ /* $(4103030) */ [2], this.gon/* REF INPUT: AUTOMATIC (4103052) */ /* $(4103052) */.addecaddax /* REF INPUT: AUTOMATIC (4103052) */ /* $(4103052) */ [2], this.gon, globalContext);
				__globalContext.Sm3cnc.Smc_reducevelaccforaddaxis(128, this.gon/* REF INPUT: AUTOMATIC (4104008) */ /* $(4104008) */.adveladdax /* REF INPUT: AUTOMATIC (4104008) */ /* $(4104008) */ [3], this.gon/* REF INPUT: AUTOMATIC (4104030) */ /* $(4104030) */.adaccaddax /* REF INPUT: AUTOMATIC (4104030) */ /* $(4104030) */ [3], this.gon/* REF INPUT: AUTOMATIC (4104052) */ /* $(4104052) */.addecaddax /* REF INPUT: AUTOMATIC (4104052) */ /* $(4104052) */ [3], this.gon, globalContext);
				// When bit 3 of wauxdata is set, axis index 4 is treated as an orientation axis
				// and is limited further down instead of here; bits 4 and 5 do the same for
				// indices 5 and 6.
				if (!__Predefined.__BitAccess.isBitSet(this.gon/* REF INPUT: AUTOMATIC (4105014) */ /* $(4105014) */.pidestpos /* REF INPUT: AUTOMATIC (4105014) */ /* $(4105014) */.wauxdata /* REF INPUT: AUTOMATIC (4105014) */ /* $(4105014) */, 3)) {
					__globalContext.Sm3cnc.Smc_reducevelaccforaddaxis(256, this.gon/* REF INPUT: AUTOMATIC (4105023) */ /* $(4105023) */.adveladdax /* REF INPUT: AUTOMATIC (4105023) */ /* $(4105023) */ [4], this.gon/* REF INPUT: AUTOMATIC (4105045) */ /* $(4105045) */.adaccaddax /* REF INPUT: AUTOMATIC (4105045) */ /* $(4105045) */ [4], this.gon/* REF INPUT: AUTOMATIC (4105067) */ /* $(4105067) */.addecaddax /* REF INPUT: AUTOMATIC (4105067) */ /* $(4105067) */ [4], this.gon, globalContext);
				}
				if (!__Predefined.__BitAccess.isBitSet(this.gon/* REF INPUT: AUTOMATIC (4106014) */ /* $(4106014) */.pidestpos /* REF INPUT: AUTOMATIC (4106014) */ /* $(4106014) */.wauxdata /* REF INPUT: AUTOMATIC (4106014) */ /* $(4106014) */, 4)) {
					__globalContext.Sm3cnc.Smc_reducevelaccforaddaxis(512, this.gon/* REF INPUT: AUTOMATIC (4106023) */ /* $(4106023) */.adveladdax /* REF INPUT: AUTOMATIC (4106023) */ /* $(4106023) */ [5], this.gon/* REF INPUT: AUTOMATIC (4106045) */ /* $(4106045) */.adaccaddax /* REF INPUT: AUTOMATIC (4106045) */ /* $(4106045) */ [5], this.gon/* REF INPUT: AUTOMATIC (4106067) */ /* $(4106067) */.addecaddax /* REF INPUT: AUTOMATIC (4106067) */ /* $(4106067) */ [5], this.gon, globalContext);
				}
				if (!__Predefined.__BitAccess.isBitSet(this.gon/* REF INPUT: AUTOMATIC (4107014) */ /* $(4107014) */.pidestpos /* REF INPUT: AUTOMATIC (4107014) */ /* $(4107014) */.wauxdata /* REF INPUT: AUTOMATIC (4107014) */ /* $(4107014) */, 5)) {
					__globalContext.Sm3cnc.Smc_reducevelaccforaddaxis(1024, this.gon/* REF INPUT: AUTOMATIC (4107023) */ /* $(4107023) */.adveladdax /* REF INPUT: AUTOMATIC (4107023) */ /* $(4107023) */ [6], this.gon/* REF INPUT: AUTOMATIC (4107045) */ /* $(4107045) */.adaccaddax /* REF INPUT: AUTOMATIC (4107045) */ /* $(4107045) */ [6], this.gon/* REF INPUT: AUTOMATIC (4107067) */ /* $(4107067) */.addecaddax /* REF INPUT: AUTOMATIC (4107067) */ /* $(4107067) */ [6], this.gon, globalContext);
				}
				__globalContext.Sm3cnc.Smc_reducevelaccforaddaxis(2048, this.gon/* REF INPUT: AUTOMATIC (4108008) */ /* $(4108008) */.adveladdax /* REF INPUT: AUTOMATIC (4108008) */ /* $(4108008) */ [7], this.gon/* REF INPUT: AUTOMATIC (4108030) */ /* $(4108030) */.adaccaddax /* REF INPUT: AUTOMATIC (4108030) */ /* $(4108030) */ [7], this.gon/* REF INPUT: AUTOMATIC (4108052) */ /* $(4108052) */.addecaddax /* REF INPUT: AUTOMATIC (4108052) */ /* $(4108052) */ [7], this.gon, globalContext);
				// Orientation axes use the separate reduction, which also honours
				// bstrictlyholdaccdecabc.
				if (__Predefined.__BitAccess.isBitSet(this.gon/* REF INPUT: AUTOMATIC (4109014) */ /* $(4109014) */.pidestpos /* REF INPUT: AUTOMATIC (4109014) */ /* $(4109014) */.wauxdata /* REF INPUT: AUTOMATIC (4109014) */ /* $(4109014) */, 3)) {
					__globalContext.Sm3cnc.Smc_reducevelaccfororientationaxis(8, this.gon/* REF INPUT: AUTOMATIC (4109018) */ /* $(4109018) */.adveladdax /* REF INPUT: AUTOMATIC (4109018) */ /* $(4109018) */ [4], this.gon/* REF INPUT: AUTOMATIC (4109046) */ /* $(4109046) */.adaccaddax /* REF INPUT: AUTOMATIC (4109046) */ /* $(4109046) */ [4], this.gon/* REF INPUT: AUTOMATIC (4109074) */ /* $(4109074) */.addecaddax /* REF INPUT: AUTOMATIC (4109074) */ /* $(4109074) */ [4], this.bstrictlyholdaccdecabc/* REF INPUT: AUTOMATIC (4109102) */ /* $(4109102) */, this.gon, globalContext);
				}
				if (__Predefined.__BitAccess.isBitSet(this.gon/* REF INPUT: AUTOMATIC (4110014) */ /* $(4110014) */.pidestpos /* REF INPUT: AUTOMATIC (4110014) */ /* $(4110014) */.wauxdata /* REF INPUT: AUTOMATIC (4110014) */ /* $(4110014) */, 4)) {
					__globalContext.Sm3cnc.Smc_reducevelaccfororientationaxis(16, this.gon/* REF INPUT: AUTOMATIC (4110019) */ /* $(4110019) */.adveladdax /* REF INPUT: AUTOMATIC (4110019) */ /* $(4110019) */ [5], this.gon/* REF INPUT: AUTOMATIC (4110047) */ /* $(4110047) */.adaccaddax /* REF INPUT: AUTOMATIC (4110047) */ /* $(4110047) */ [5], this.gon/* REF INPUT: AUTOMATIC (4110075) */ /* $(4110075) */.addecaddax /* REF INPUT: AUTOMATIC (4110075) */ /* $(4110075) */ [5], this.bstrictlyholdaccdecabc/* REF INPUT: AUTOMATIC (4110103) */ /* $(4110103) */, this.gon, globalContext);
				}
				if (__Predefined.__BitAccess.isBitSet(this.gon/* REF INPUT: AUTOMATIC (4111014) */ /* $(4111014) */.pidestpos /* REF INPUT: AUTOMATIC (4111014) */ /* $(4111014) */.wauxdata /* REF INPUT: AUTOMATIC (4111014) */ /* $(4111014) */, 5)) {
					__globalContext.Sm3cnc.Smc_reducevelaccfororientationaxis(32, this.gon/* REF INPUT: AUTOMATIC (4111019) */ /* $(4111019) */.adveladdax /* REF INPUT: AUTOMATIC (4111019) */ /* $(4111019) */ [6], this.gon/* REF INPUT: AUTOMATIC (4111047) */ /* $(4111047) */.adaccaddax /* REF INPUT: AUTOMATIC (4111047) */ /* $(4111047) */ [6], this.gon/* REF INPUT: AUTOMATIC (4111075) */ /* $(4111075) */.addecaddax /* REF INPUT: AUTOMATIC (4111075) */ /* $(4111075) */ [6], this.bstrictlyholdaccdecabc/* REF INPUT: AUTOMATIC (4111103) */ /* $(4111103) */, this.gon, globalContext);
				}
			}
			// The element is appended before it is deleted from the input. Reversing the order
			// would delete index 0 first, leaving gon's source element gone while a later failure
			// lost it.
			__globalContext.Sm3cnc.Smc_appendobj(this.data, this.gon, globalContext);
			__globalContext.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
			// The run finishes only when the input is both drained and flagged as at its end. An
			// empty queue without the end flag just waits for more elements.
			if (__globalContext.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0 && this.poqinterndatain/* REF INPUT: AUTOMATIC (4117014) */ /* $(4117014) */.bendoflist /* REF INPUT: AUTOMATIC (4117014) */ /* $(4117014) */) {
				this.data/* REF INPUT: AUTOMATIC (4117026) */ /* $(4117026) */.bendoflist /* REF INPUT: AUTOMATIC (4117026) */ /* $(4117026) */ = (bool) true;
				this.bdone/* OUTPUT: AUTOMATIC (4117026) */ /* $(4117026) */ = (bool) true;
				this.bworking/* OUTPUT: AUTOMATIC (4117026) */ /* $(4117026) */ = (bool) false;
			}
			SMC_DoBeforeLeave(globalContext);
			return;

		} /* main */

		public virtual bool Fb_exit(bool bInCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			return false;

		}

		/// <summary>
		/// Runs on every exit path. It records bexecute for edge detection and sets bbusy.
		/// </summary>
		public virtual void SMC_DoBeforeLeave(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			this.boldexecute/* OUTPUT: REFERENCE/RESULT */ /* $(3003001) */ = this.bexecute/* REF INPUT: EXCLUSIVE VAR_IN_OUT */ /* $(3003001) */;
			// bbusy follows bworking.
			this.bbusy/* OUTPUT: REFERENCE/RESULT */ /* $(3003001) */ = (bool) ((bool) this.bworking/* REF INPUT: EXCLUSIVE VAR_IN_OUT */ /* $(3003001) */);

		} /* SMC_DoBeforeLeave */

		/// <summary>
		/// Clears the output end flag so that an appended run does not look finished straight away.
		/// </summary>
		public virtual void SMC_ExtendedVelocityChecksInit(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			this.data/* REF INPUT: EXCLUSIVE VAR_IN_OUT */ /* $(3004001) */ /* $(3004001) */.bendoflist /* REF INPUT: EXCLUSIVE VAR_IN_OUT */ /* $(3004001) */ /* $(3004001) */ = (bool) false;
			this.bworking/* OUTPUT: REFERENCE/RESULT */ /* $(3004001) */ = (bool) false;
			this.bdone/* OUTPUT: REFERENCE/RESULT */ /* $(3004001) */ = (bool) false;

		} /* SMC_ExtendedVelocityChecksInit */

	}

#pragma warning restore 109
#pragma warning restore 1591
#pragma warning restore 612
}
