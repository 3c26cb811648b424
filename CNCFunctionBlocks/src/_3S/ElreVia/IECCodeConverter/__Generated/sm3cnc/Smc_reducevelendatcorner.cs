/*
 * Copies path segments from an input queue to the stage's own output queue and lowers a held
 * segment's end speed (dvelend) when the next move turns a sharp corner or makes a large jump on
 * the orientation axes. __main is called once per cycle. A rising edge of bexecute checks and
 * latches the parameters and resets the output. Each later cycle moves at most one input element.
 * Because the corner can only be judged once the next segment is known, one segment waits in
 * g_cur, with pg_cur marking that it exists, and it is appended on the following cycle or at end
 * of list. Every return from __main goes through DoBeforeLeave, which publishes the status flags.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
    
    
    /// <summary>
    /// Cyclic stage that copies path segments and lowers a segment's end speed (dvelend) at sharp
    /// tangent corners and at large jumps of the orientation axes. It holds one segment back until
    /// its successor is known.
    /// </summary>
    public class Smc_reducevelendatcorner {
        
        /// <summary>
        /// Output queue owned by the stage. It is reset on a valid rising edge and handed to
        /// consumers through poqdataout.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue data;
        
        /// <summary>
        /// Input reference used during a run. It is refreshed from poqdatain on every cycle while
        /// bexecute is true, and also in status 1.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue poqinterndatain;
        
        /// <summary>
        /// Null means no segment is held. Otherwise it is set to g_cur at the end of a processing
        /// step. The type 120 marker -2 path appends it and clears it.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pg_cur;
        
        /// <summary>
        /// Element exactly as Smc_getobj returned it, unlike the deep copy in g_next. The -2 path
        /// appends this object and writes the -3 marker into it.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pg_next;
        
        /// <summary>
        /// Held segment whose dvelend is rewritten once its successor is known.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo g_cur;
        
        /// <summary>
        /// Deep copy of the input head, so tests on it leave the input untouched.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo g_next;
        
        /// <summary>
        /// Status codes: 0 idle, 1 waiting for input, 10 processing, 100 done, 1000 error.
        /// DoBeforeLeave reports 1 and 10 as busy, 100 as done and 1000 as error.
        /// </summary>
        public short istatus;
        
        /// <summary>
        /// Value of bexecute at the last DoBeforeLeave. A cycle with bexecute true and this false
        /// is treated as a rising edge.
        /// </summary>
        public bool boldexecute;
        
        /// <summary>
        /// Copies of the inputs, taken on the rising edge, so that changes made while running have
        /// no effect until the next start.
        /// </summary>
        public double dangletolintern;
        
        /// <summary>
        /// Lower end of the angle ramp at 726, below which no reduction happens.
        /// </summary>
        public double dminangletoactintern;
        
        /// <summary>
        /// Numerator of the orientation-jump cap at 746.
        /// </summary>
        public double dmaxveldifferenceabcintern;
        
        /// <summary>
        /// Its rising edge starts a run. If it drops while the status is 10, processing goes on.
        /// Only once the status is 100 or 1000 does a false value return the stage to idle.
        /// </summary>
        public bool bexecute;
        
        /// <summary>
        /// Read on the rising edge and in status 1. Its woutqueuestructid must be 39032, or the
        /// stage stops with error 1501.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue poqdatain;
        
        /// <summary>
        /// While this is 0, the stage waits and raises no error.
        /// </summary>
        public long nsizeoutqueue;
        
        /// <summary>
        /// Copied into data.pbybuffer on every cycle. A null value makes the stage wait.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo[] pbybufferoutqueue;
        
        /// <summary>
        /// Corner angle in degrees at and above which the end speed becomes 0. It must be above 0
        /// and above dminangletoact.
        /// </summary>
        public double dangletol;
        
        /// <summary>
        /// Corner angle in degrees at or below which the speed is not reduced. It must not be
        /// negative.
        /// </summary>
        public double dminangletoact;
        
        /// <summary>
        /// Limit on orientation change per unit of end speed. The end speed is capped at this value
        /// divided by the largest axis jump. It must not be negative.
        /// </summary>
        public double dMaxVelDifferenceABC;
        
        /// <summary>
        /// bdone, bbusy and berror are recomputed from istatus by DoBeforeLeave. Writing them
        /// directly has effect only until the next cycle.
        /// </summary>
        public bool bdone;
        
        public bool bbusy;
        
        public bool berror;
        
        /// <summary>
        /// 1950 means invalid parameters at start, and 1501 means a wrong input struct id. It is
        /// cleared to 0 when the stage returns to idle.
        /// </summary>
        public int werrorid;
        
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue poqdataout;
        
        /// <summary>
        /// Calls FB_Init, which runs __init, so a new instance starts idle with default parameters.
        /// </summary>
        public Smc_reducevelendatcorner(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            // The cast throws InvalidCastException unless globalContext is null or a
            // __GlobalContext.
            _ = (PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(object)globalContext;
            this.FB_Init(false, false, globalContext);
        }
        
        /// <summary>
        /// Resets every field. The defaults (tol 0.1, min 0, limit 1) pass the start check at 611.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(object)globalContext;
            this.data = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue(globalContext);
            this.data.bygenerator = ((byte)(19));
            this.poqinterndatain = null;
            this.pg_cur = null;
            this.pg_next = null;
            this.g_cur = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo(globalContext);
            this.g_next = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo(globalContext);
            this.istatus = ((short)(0));
            this.boldexecute = false;
            this.dangletolintern = ((double)(0));
            this.dminangletoactintern = ((double)(0));
            this.dmaxveldifferenceabcintern = ((double)(0));
            this.bexecute = false;
            this.poqdatain = null;
            this.nsizeoutqueue = ((long)(0));
            this.pbybufferoutqueue = null;
            this.dangletol = ((double)(0.1));
            this.dminangletoact = ((double)(0));
            this.dMaxVelDifferenceABC = ((double)(1));
            this.bdone = false;
            this.bbusy = false;
            this.berror = false;
            this.werrorid = 0;
            this.poqdataout = null;
        }
        
        /// <summary>
        /// Builds a fresh instance, then overwrites its fields from this one through __MOVE.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(object)globalContext;
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_reducevelendatcorner deepCopy = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_reducevelendatcorner(globalContext);
            deepCopy.__MOVE(this, globalContext);
            return deepCopy;
        }
        
        /// <summary>
        /// data, g_cur and g_next are deep copied, while the input, buffer, pg_cur, pg_next and
        /// poqdataout references are shared. A copied non-null pg_cur therefore still points at the
        /// source's g_cur, not at the copy's own.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_reducevelendatcorner s = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_reducevelendatcorner)(obj));
            this.data = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue)(s.data.__getDeepCopy(globalContext)));
            this.poqinterndatain = s.poqinterndatain;
            this.pg_cur = s.pg_cur;
            this.pg_next = s.pg_next;
            this.g_cur = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo)(s.g_cur.__getDeepCopy(globalContext)));
            this.g_next = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo)(s.g_next.__getDeepCopy(globalContext)));
            this.istatus = s.istatus;
            this.boldexecute = s.boldexecute;
            this.dangletolintern = s.dangletolintern;
            this.dminangletoactintern = s.dminangletoactintern;
            this.dmaxveldifferenceabcintern = s.dmaxveldifferenceabcintern;
            this.bexecute = s.bexecute;
            this.poqdatain = s.poqdatain;
            this.nsizeoutqueue = s.nsizeoutqueue;
            this.pbybufferoutqueue = s.pbybufferoutqueue;
            this.dangletol = s.dangletol;
            this.dminangletoact = s.dminangletoact;
            this.dMaxVelDifferenceABC = s.dMaxVelDifferenceABC;
            this.bdone = s.bdone;
            this.bbusy = s.bbusy;
            this.berror = s.berror;
            this.werrorid = s.werrorid;
            this.poqdataout = s.poqdataout;
        }
        
        /// <summary>
        /// Both flags are ignored. The method always reinitialises all fields and returns false.
        /// </summary>
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            this.__init(globalContext);
            return false;
        }
        
        /// <summary>
        /// Order per cycle: rising-edge start, reapplying the buffer and capacity, moving from
        /// status 1 to 10, gating on inputs, then either one element step or the latched done/error
        /// handling.
        /// </summary>
        public virtual void __main(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(globalContext));
            System.Double dAngleinDG = ((double)(0));
            System.Double dvelfactor = ((double)(0));
            System.Double dscaled_vel = ((double)(0));
            System.Double dMaxABC = ((double)(0));
            // Republished first, so consumers see the output even while the stage is idle or in
            // error.
            this.poqdataout = this.data;
            if (this.bexecute) {
                this.poqinterndatain = this.poqdatain;
                // Rising edge. This cycle only starts a run or fails it, and it never takes an
                // element.
                if (!this.boldexecute) {
                    // An invalid parameter set fails the start with error 1950. The output queue
                    // is then not reset.
                    if (((this.dangletol <= ((double)(0))) 
                                | ((this.dminangletoact < ((double)(0))) 
                                | ((this.dangletol <= this.dminangletoact) 
                                | (this.dMaxVelDifferenceABC < ((double)(0))))))) {
                        this.werrorid = ((int)(1950));
                        this.istatus = ((short)(1000));
                    }
                    else {
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE1 = this.data;
                        // Empties the output queue of the previous run.
                        __GlobalContext.Sm3cnc.Smc_outqueueinit(_OUTQUEUE1, globalContext);
                        this.data.bendoflist = false;
                        // Drops any segment still held from an earlier run, so it is never
                        // appended.
                        this.pg_cur = null;
                        // Latches the parameters used for the rest of the run.
                        this.dangletolintern = this.dangletol;
                        this.dminangletoactintern = this.dminangletoact;
                        this.dmaxveldifferenceabcintern = this.dMaxVelDifferenceABC;
                        this.istatus = ((short)(1));
                    }
                    // Each return path calls this, so that boldexecute tracks bexecute and the
                    // next cycle sees no second edge.
                    this.DoBeforeLeave(globalContext);
                    return;
                }
            }
            // Runs in every status, including idle and error, before the status tests.
            this.data.pbybuffer = this.pbybufferoutqueue;
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE2 = this.data;
            __GlobalContext.Sm3cnc.Smc_setqueuecapacity(_OUTQUEUE2, this.nsizeoutqueue, globalContext);
            // Idle ends the cycle once the buffer and capacity have been applied.
            if ((this.istatus == 0)) {
                this.DoBeforeLeave(globalContext);
                return;
            }
            // Waiting moves to processing as soon as an input queue is connected, in the same
            // cycle.
            if ((this.istatus == 1)) {
                this.poqinterndatain = this.poqdatain;
                if (((object)this.poqinterndatain != __GlobalContext.Sm3basic.Math_Globals.null_Renamed)) {
                    this.istatus = ((short)(10));
                }
            }
            // Same gating as the slope stage: waiting on missing inputs, error 1501 on a wrong
            // struct id, and a stall while the output is full.
            if ((this.istatus != 100)) {
                if ((((object)this.poqinterndatain == __GlobalContext.Sm3basic.Math_Globals.null_Renamed) 
                            || ((this.pbybufferoutqueue == __GlobalContext.Sm3basic.Math_Globals.null_Renamed) 
                            || (this.nsizeoutqueue == ((long)(0)))))) {
                    this.DoBeforeLeave(globalContext);
                    return;
                }
                if ((this.poqinterndatain.woutqueuestructid != ((int)(39032)))) {
                    this.istatus = ((short)(1000));
                    this.werrorid = ((int)(1501));
                    this.DoBeforeLeave(globalContext);
                    return;
                }
                // The program name is forwarded before the full-queue check, so it updates even
                // while the stage stalls.
                this.data.strprogramname.__MOVE(this.poqinterndatain.strprogramname);
                if (this.data.bfull) {
                    this.DoBeforeLeave(globalContext);
                    return;
                }
            }
            if ((this.istatus == 10)) {
                // An empty input without end of list only waits. With end of list set, the held
                // segment is flushed without any speed change.
                if ((__GlobalContext.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0)) {
                    if (this.poqinterndatain.bendoflist) {
                        if (((object)this.pg_cur != __GlobalContext.Sm3basic.Math_Globals.null_Renamed)) {
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE3 = this.data;
                            __GlobalContext.Sm3cnc.Smc_appendobj(_OUTQUEUE3, this.g_cur, globalContext);
                        }
                        // Set even when nothing was held, so an empty list still ends downstream.
                        this.data.bendoflist = true;
                        this.istatus = ((short)(100));
                    }
                    this.DoBeforeLeave(globalContext);
                    return;
                }
                else {
                    // Only a peek; the element is deleted at 688 or 707, or on the cycle after a
                    // -2 element.
                    this.pg_next = __GlobalContext.Sm3cnc.Smc_getobj(this.poqinterndatain, 0, globalContext);
                    this.g_next = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo)(this.pg_next.__getDeepCopy(globalContext)));
                    // The -3/-2 markers give the same two-cycle forwarding of special elements as
                    // in the slope stage, without any speed change.
                    if (((this.g_next.imovetype == 120) 
                                & (this.g_next.ihelpid[0] == -3))) {
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE4 = this.poqinterndatain;
                        __GlobalContext.Sm3cnc.Smc_deleteobj(_OUTQUEUE4, 0, globalContext);
                        this.DoBeforeLeave(globalContext);
                        return;
                    }
                    if (((this.g_next.imovetype == 120) 
                                & (this.g_next.ihelpid[0] == -2))) {
                        // The held segment goes out with its end speed unchanged, because no
                        // corner is computed against a special element.
                        if (((object)this.pg_cur != __GlobalContext.Sm3basic.Math_Globals.null_Renamed)) {
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE5 = this.data;
                            __GlobalContext.Sm3cnc.Smc_appendobj(_OUTQUEUE5, this.pg_cur, globalContext);
                            this.pg_cur = null;
                        }
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE6 = this.data;
                        __GlobalContext.Sm3cnc.Smc_appendobj(_OUTQUEUE6, this.pg_next, globalContext);
                        // Marks pg_next, the object from Smc_getobj, so the next cycle's -3 branch
                        // deletes it.
                        this.pg_next.ihelpid[0] = -3;
                        this.DoBeforeLeave(globalContext);
                        return;
                    }
                    else {
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE7 = this.poqinterndatain;
                        // The head can be deleted because g_next is an independent copy.
                        __GlobalContext.Sm3cnc.Smc_deleteobj(_OUTQUEUE7, 0, globalContext);
                        // Only corners between two real moves (type below 100) that both have at
                        // least eps length are checked, because the tangent angle of a near-zero
                        // segment is not reliable.
                        if ((((object)this.pg_cur != __GlobalContext.Sm3basic.Math_Globals.null_Renamed) 
                                    && ((this.g_cur.dlength >= __GlobalContext.Sm3math.Globals.g_fsmc_cnc_eps) 
                                    && ((this.g_cur.imovetype < 100) 
                                    && ((this.g_next.dlength >= __GlobalContext.Sm3math.Globals.g_fsmc_cnc_eps) 
                                    && (this.g_next.imovetype < 100)))))) {
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO1 = this.g_cur;
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO2 = this.g_next;
                            // This first call's result is discarded. Only the second call is used.
                            __GlobalContext.Sm3cnc.Smc_computetangentangle(_GEOINFO1, _GEOINFO2, globalContext);
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO3 = this.g_cur;
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO4 = this.g_next;
                            // Multiplying by 180/pi turns the returned angle into degrees, the
                            // unit of dangletol and dminangletoact.
                            dAngleinDG = (__GlobalContext.Sm3cnc.Smc_computetangentangle(_GEOINFO3, _GEOINFO4, globalContext) * (180d / __GlobalContext.Sm3math.Global_Constants.smc_pi));
                            // Example: feeds 100 and 80 with an old end speed of 90 give 80.
                            // Because the factor is at most 1, the new end speed never exceeds the
                            // old one when all speeds are non-negative.
                            dscaled_vel = System.Math.Min(System.Math.Min(((double)(this.g_cur.dvel)), ((double)(this.g_next.dvel))), ((double)(this.g_cur.dvelend)));
                            // Linear ramp, clamped to 0..1, between the two angles. Example: tol
                            // 10, min 2, angle 6 gives (10-6)/(10-2) = 0.5, so the end speed
                            // becomes half the smallest of both feeds and the old end speed.
                            dvelfactor = System.Math.Min(System.Math.Max(((double)(0)), ((this.dangletolintern - dAngleinDG) / (this.dangletolintern - this.dminangletoactintern))), ((double)(1)));
                            // At or above dangletolintern the factor is 0 and the segment ends at
                            // rest. At or below dminangletoactintern it is 1, yet the end speed
                            // can still fall to the lower feed.
                            this.g_cur.dvelend = (dvelfactor * dscaled_vel);
                            // Axes used by either segment count. The mask keeps the low 16 bits.
                            int wAxes = ((this.g_cur.pistartpos.wauxdata 
                                        | this.g_next.pistartpos.wauxdata) 
                                        & 65535);
                            // Reset for every corner, since it is a local carried across cycles
                            // only by its declaration.
                            dMaxABC = ((double)(0));
                            if (((wAxes & PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD(8)) != 0)) {
                                // The jump runs from the held segment's end to the successor's
                                // start, per axis. The first axis assigns directly because dMaxABC
                                // is still 0.
                                dMaxABC = System.Math.Abs((this.g_next.pistartpos.da3 - this.g_cur.pidestpos.da3));
                            }
                            if (((wAxes & PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD(16)) != 0)) {
                                dMaxABC = System.Math.Max(dMaxABC, System.Math.Abs((this.g_next.pistartpos.da4 - this.g_cur.pidestpos.da4)));
                            }
                            if (((wAxes & PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_WORD(32)) != 0)) {
                                dMaxABC = System.Math.Max(dMaxABC, System.Math.Abs((this.g_next.pistartpos.da5 - this.g_cur.pidestpos.da5)));
                            }
                            // With no orientation jump, the cap is skipped, which also avoids
                            // dividing by zero. Example: limit 1 and jump 4 cap dvelend at 0.25.
                            if ((dMaxABC != ((double)(0)))) {
                                this.g_cur.dvelend = System.Math.Min(((double)(this.g_cur.dvelend)), (this.dmaxveldifferenceabcintern / dMaxABC));
                            }
                        }
                        // The held segment is appended whether or not the corner check ran. Only
                        // the very first segment of a run, which has no predecessor, is skipped
                        // here.
                        if (((object)this.pg_cur != __GlobalContext.Sm3basic.Math_Globals.null_Renamed)) {
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE8 = this.data;
                            __GlobalContext.Sm3cnc.Smc_appendobj(_OUTQUEUE8, this.g_cur, globalContext);
                        }
                        // The successor is held back for the next cycle.
                        this.g_cur = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo)(this.g_next.__getDeepCopy(globalContext)));
                        // pg_cur now refers to the new copy, so the next cycle appends this
                        // segment.
                        this.pg_cur = this.g_cur;
                    }
                }
            }
            else {
                // Done or error stays latched until bexecute goes false.
                if (((this.istatus == 100) 
                            || (this.istatus == 1000))) {
                    // While bexecute stays true, done or error repeats every cycle. Dropping it
                    // clears the error id and returns to idle.
                    if (!this.bexecute) {
                        this.werrorid = ((int)(0));
                        this.istatus = ((short)(0));
                    }
                }
            }
            this.DoBeforeLeave(globalContext);
        }
        
        /// <summary>
        /// Derives the outputs from the ranges of istatus and records bexecute for edge detection
        /// on the next cycle.
        /// </summary>
        public virtual void DoBeforeLeave(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            this.bbusy = ((this.istatus > 0) 
                        & (this.istatus < 100));
            this.bdone = (this.istatus == 100);
            this.berror = (this.istatus > 100);
            this.boldexecute = this.bexecute;
        }
        
        /// <summary>
        /// Does nothing and returns false.
        /// </summary>
        public virtual bool Fb_exit(bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            return false;
        }
    }
}
