/*
 * Passes geometry objects from an input queue into its own output queue while filling in the
 * slopes of axes 8, 16 and 32 at each object's start and destination positions. Each call to
 * __main handles at most one input object. A rising edge of bexecute resets the output queue.
 * After that, each call peeks the input's first object, removes it and emits the object held from
 * before, so an object is appended only once its successor is known. At a stop between objects or
 * at the list's ends, modeatstop picks zero, linear or untouched slopes; otherwise modenostop 0
 * gives both objects one shared slope across their joint. istatus carries the state between calls,
 * and DoBeforeLeave turns it into bbusy, bdone and berror on every exit.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
    
    
    /// <summary>
    /// Inputs, outputs and internal state all live in public fields. Callers set bexecute,
    /// poqdatain, the buffer, the size, the tolerance and the modes before __main, and read bdone,
    /// bbusy, berror, werrorid and poqdataout after it.
    /// </summary>
    public class Smc_recomputeabcslopes {
        
        /// <summary>
        /// Output queue owned by this block. __main points poqdataout at it on every call, and it
        /// is reinitialised on each rising edge of bexecute; __init sets its bygenerator to 19.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue data;
        
        /// <summary>
        /// Input queue actually read. It is copied from poqdatain on each call while bexecute is
        /// high and while in state 1, so processing continues on the last seen queue after bexecute
        /// drops.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue poqinterndatain;
        
        /// <summary>
        /// Null after a start and after a -2 marker object has flushed the held object; otherwise
        /// it refers to g_cur. Its null check decides whether the next object is treated as the
        /// first after a stop.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pg_cur;
        
        /// <summary>
        /// Reference to the input queue's first object as returned by Smc_getobj; used to append
        /// and mark a -2 marker object.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pg_next;
        
        /// <summary>
        /// Deep copy of the object held back from output until its successor is known, so its
        /// destination slopes can still be changed before it is appended.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo g_cur;
        
        /// <summary>
        /// Deep copy of the input's first object. Slopes at its start are written here and carried
        /// over when it becomes g_cur.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo g_next;
        
        /// <summary>
        /// State: 0 idle, 1 started and waiting for an input queue, 10 processing, 100 end of list
        /// reached, 1000 error. Values from 1 to 99 report busy, 100 done, above 100 error.
        /// </summary>
        public short istatus;
        
        /// <summary>
        /// bexecute from the previous call, stored by DoBeforeLeave; used to detect the rising edge
        /// that restarts the block.
        /// </summary>
        public bool boldexecute;
        
        public bool bexecute;
        
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue poqdatain;
        
        /// <summary>
        /// Capacity passed to Smc_setqueuecapacity on each call; zero keeps the block waiting
        /// without changing state.
        /// </summary>
        public long nsizeoutqueue;
        
        /// <summary>
        /// Buffer assigned to the output queue on every call; a null value holds processing, as a
        /// zero size does.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo[] pbybufferoutqueue;
        
        /// <summary>
        /// Angle tolerance passed to Smc_isstopbetweenobjects; defaults to 0.001.
        /// </summary>
        public double dangletol;
        
        /// <summary>
        /// 0 makes consecutive objects without a stop share one slope from ComputeSlopesCardinal;
        /// any other value leaves those slopes as they came in.
        /// </summary>
        public short modenostop;
        
        /// <summary>
        /// Slope handling at stops and list ends: 0 zeroes slopes, 1 uses each object's own linear
        /// slope, 2 leaves them unchanged, and other values reach Assert(false).
        /// </summary>
        public short modeatstop;
        
        public bool bdone;
        
        public bool bbusy;
        
        public bool berror;
        
        /// <summary>
        /// Set to 1501 when the input queue's struct id is not 39032; cleared when the block
        /// returns to state 0.
        /// </summary>
        public int werrorid;
        
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue poqdataout;
        
        /// <summary>
        /// The cast only checks that the context is a __GlobalContext, throwing
        /// InvalidCastException otherwise; FB_Init then sets every field through __init.
        /// </summary>
        public Smc_recomputeabcslopes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(object)globalContext;
            this.FB_Init(false, false, globalContext);
        }
        
        /// <summary>
        /// Resets all fields to their start values. Any held object and queue contents are dropped
        /// because data, g_cur and g_next are replaced with new objects.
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
            this.bexecute = false;
            this.poqdatain = null;
            this.nsizeoutqueue = ((long)(0));
            this.pbybufferoutqueue = null;
            this.dangletol = ((double)(0.001));
            this.modenostop = ((short)(0));
            this.modeatstop = ((short)(0));
            this.bdone = false;
            this.bbusy = false;
            this.berror = false;
            this.werrorid = 0;
            this.poqdataout = null;
        }
        
        /// <summary>
        /// Builds a fresh instance, which runs __init, then overwrites its fields from this one via
        /// __MOVE.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            _ = (PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(object)globalContext;
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_recomputeabcslopes deepCopy = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_recomputeabcslopes(globalContext);
            deepCopy.__MOVE(this, globalContext);
            return deepCopy;
        }
        
        /// <summary>
        /// Only data, g_cur and g_next are deep copied; queues, the buffer and the pg_ references
        /// are shared with the source. Throws InvalidCastException if obj is of another type.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_recomputeabcslopes s = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_recomputeabcslopes)(obj));
            this.data = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue)(s.data.__getDeepCopy(globalContext)));
            this.poqinterndatain = s.poqinterndatain;
            this.pg_cur = s.pg_cur;
            this.pg_next = s.pg_next;
            this.g_cur = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo)(s.g_cur.__getDeepCopy(globalContext)));
            this.g_next = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo)(s.g_next.__getDeepCopy(globalContext)));
            this.istatus = s.istatus;
            this.boldexecute = s.boldexecute;
            this.bexecute = s.bexecute;
            this.poqdatain = s.poqdatain;
            this.nsizeoutqueue = s.nsizeoutqueue;
            this.pbybufferoutqueue = s.pbybufferoutqueue;
            this.dangletol = s.dangletol;
            this.modenostop = s.modenostop;
            this.modeatstop = s.modeatstop;
            this.bdone = s.bdone;
            this.bbusy = s.bbusy;
            this.berror = s.berror;
            this.werrorid = s.werrorid;
            this.poqdataout = s.poqdataout;
        }
        
        /// <summary>
        /// Both flags are ignored; it always reinitialises and returns false.
        /// </summary>
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            this.__init(globalContext);
            return false;
        }
        
        /// <summary>
        /// Applies ComputeSlopeCardinal to axes 8, 16 and 32 in turn on the same pair. Each axis is
        /// skipped unless its bit is set in geo0's destination wauxdata.
        /// </summary>
        public virtual void ComputeSlopesCardinal(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo geo0, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo geo1, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO1 = geo0;
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO2 = geo1;
            this.ComputeSlopeCardinal(8, _GEOINFO1, _GEOINFO2, globalContext);
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO3 = geo0;
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO4 = geo1;
            this.ComputeSlopeCardinal(16, _GEOINFO3, _GEOINFO4, globalContext);
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO5 = geo0;
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO6 = geo1;
            this.ComputeSlopeCardinal(32, _GEOINFO5, _GEOINFO6, globalContext);
        }
        
        /// <summary>
        /// Must run before each return from __main so the outputs match istatus. For example, state
        /// 10 gives bbusy, 100 gives bdone, 1000 gives berror, and 0 clears all three. Storing
        /// bexecute here means the next rising edge is seen only after a call with bexecute low.
        /// </summary>
        public virtual void DoBeforeLeave(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            this.bbusy = ((this.istatus > 0) 
                        & (this.istatus < 100));
            this.bdone = (this.istatus == 100);
            this.berror = (this.istatus > 100);
            this.boldexecute = this.bexecute;
        }
        
        /// <summary>
        /// Gives the joint between geo0 and geo1 one slope: the axis change from geo0's start to
        /// geo1's destination over the summed lengths, written to geo0's destination and geo1's
        /// start. For example, start 10, end 40 and lengths 20 and 10 give (40-10)/30 = 1.
        /// </summary>
        public virtual void ComputeSlopeCardinal(short axis, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo geo0, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo geo1, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(globalContext));
            System.Double dlength0 = ((double)(0));
            System.Double dlength1 = ((double)(0));
            System.Double dpos0 = ((double)(0));
            System.Double dslope = ((double)(0));
            // The axis value doubles as a bit mask over wauxdata; only geo0's destination is
            // tested, not geo1's.
            if (((geo0.pidestpos.wauxdata 
                        & PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(axis)) 
                        != 0)) {
                dlength0 = geo0.dlength;
                dlength1 = geo1.dlength;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo _POS1 = geo0.pistartpos;
                dpos0 = __GlobalContext.Sm3cnc.Smc_posinfo_getaxisvalue(axis, _POS1, globalContext);
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo _POS2 = geo1.pidestpos;
                dslope = ((__GlobalContext.Sm3cnc.Smc_posinfo_getaxisvalue(axis, _POS2, globalContext) 
                            - dpos0) 
                            / (dlength0 
                            + dlength1));
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo _POS3 = geo0.pidestpos;
                __GlobalContext.Sm3cnc.Smc_posinfo_setabcslope(axis, dslope, _POS3, globalContext);
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo _POS4 = geo1.pistartpos;
                __GlobalContext.Sm3cnc.Smc_posinfo_setabcslope(axis, dslope, _POS4, globalContext);
            }
        }
        
        /// <summary>
        /// Slope of one object alone: the axis change from start to destination divided by its
        /// length, written to the ends chosen by the flags. For example, 5 to 15 over length 20
        /// gives 0.5.
        /// </summary>
        public virtual void ComputeLinearSlope(short axis, bool bSetStart, bool bSetDest, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo geo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(globalContext));
            System.Double dlength = ((double)(0));
            System.Double dpos0 = ((double)(0));
            System.Double dslope = ((double)(0));
            dlength = geo.dlength;
            // A zero or negative length, or a clear axis bit, leaves both ends unchanged, which
            // also keeps the division away from zero.
            if (((dlength > ((double)(0))) 
                        & ((geo.pidestpos.wauxdata 
                        & PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(axis)) 
                        != 0))) {
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo _POS1 = geo.pistartpos;
                dpos0 = __GlobalContext.Sm3cnc.Smc_posinfo_getaxisvalue(axis, _POS1, globalContext);
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo _POS2 = geo.pidestpos;
                dslope = ((__GlobalContext.Sm3cnc.Smc_posinfo_getaxisvalue(axis, _POS2, globalContext) 
                            - dpos0) 
                            / dlength);
                if (bSetStart) {
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo _POS3 = geo.pistartpos;
                    __GlobalContext.Sm3cnc.Smc_posinfo_setabcslope(axis, dslope, _POS3, globalContext);
                }
                if (bSetDest) {
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo _POS4 = geo.pidestpos;
                    __GlobalContext.Sm3cnc.Smc_posinfo_setabcslope(axis, dslope, _POS4, globalContext);
                }
            }
        }
        
        /// <summary>
        /// Sets slopes at geo's destination for a stop after it; mode is modeatstop.
        /// </summary>
        public virtual void SetStopSlopesAtStop_Dest(short mode, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo geo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(globalContext));
            if ((mode == 1)) {
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO1 = geo;
                this.ComputeLinearSlopes(false, true, _GEOINFO1, globalContext);
                return;
            }
            if ((mode == 0)) {
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo _POS1 = geo.pidestpos;
                this.SetZeroSlopes(_POS1, globalContext);
                return;
            }
            if ((mode == 2)) {
                return;
            }
            __GlobalContext.Sm3rbase.Assert(false, globalContext);
        }
        
        /// <summary>
        /// Same as SetStopSlopesAtStop_Dest but acts on the start position, for the object that
        /// follows a stop or opens the list.
        /// </summary>
        public virtual void SetStopSlopesAtStop_Start(short mode, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo geo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(globalContext));
            if ((mode == 1)) {
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO1 = geo;
                this.ComputeLinearSlopes(true, false, _GEOINFO1, globalContext);
                return;
            }
            if ((mode == 0)) {
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo _POS1 = geo.pistartpos;
                this.SetZeroSlopes(_POS1, globalContext);
                return;
            }
            if ((mode == 2)) {
                return;
            }
            __GlobalContext.Sm3rbase.Assert(false, globalContext);
        }
        
        /// <summary>
        /// Clears da3, da4 and da5 regardless of which axis bits are set in wauxdata.
        /// </summary>
        public virtual void SetZeroSlopes(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            pi.da3 = ((double)(0));
            pi.da4 = ((double)(0));
            pi.da5 = ((double)(0));
        }
        
        public virtual void __main(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext __GlobalContext = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.__GlobalContext)(globalContext));
            // The output is published before any early return, so callers always see the block's
            // own queue.
            this.poqdataout = this.data;
            if (this.bexecute) {
                this.poqinterndatain = this.poqdatain;
                // Rising edge: clear the output queue and forget any held object, then wait one
                // call in state 1 before reading input.
                if (!this.boldexecute) {
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE1 = this.data;
                    __GlobalContext.Sm3cnc.Smc_outqueueinit(_OUTQUEUE1, globalContext);
                    this.data.bendoflist = false;
                    this.pg_cur = null;
                    this.istatus = ((short)(1));
                    this.DoBeforeLeave(globalContext);
                    return;
                }
            }
            // Buffer and capacity are reapplied on each call, even in state 0, so changes to these
            // inputs take effect on the next call.
            this.data.pbybuffer = this.pbybufferoutqueue;
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE2 = this.data;
            __GlobalContext.Sm3cnc.Smc_setqueuecapacity(_OUTQUEUE2, this.nsizeoutqueue, globalContext);
            if ((this.istatus == 0)) {
                this.DoBeforeLeave(globalContext);
                return;
            }
            // Stays in state 1 while poqdatain is null.
            if ((this.istatus == 1)) {
                this.poqinterndatain = this.poqdatain;
                if (((object)this.poqinterndatain != __GlobalContext.Sm3basic.Math_Globals.null_Renamed)) {
                    this.istatus = ((short)(10));
                }
            }
            // Checks shared by states 1, 10 and 1000. A missing queue, buffer or size just waits,
            // and a wrong struct id is an error. A full output queue also waits, which leaves the
            // input unread.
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
                this.data.strprogramname.__MOVE(this.poqinterndatain.strprogramname);
                if (this.data.bfull) {
                    this.DoBeforeLeave(globalContext);
                    return;
                }
            }
            if ((this.istatus == 10)) {
                // An empty input only finishes when its bendoflist is set; otherwise the block
                // waits for more objects.
                if ((__GlobalContext.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0)) {
                    if (this.poqinterndatain.bendoflist) {
                        // The held object is the last one. It gets stop slopes at its destination
                        // before being appended, since no successor will follow.
                        if (((object)this.pg_cur != __GlobalContext.Sm3basic.Math_Globals.null_Renamed)) {
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO1 = this.g_cur;
                            this.SetStopSlopesAtStop_Dest(this.modeatstop, _GEOINFO1, globalContext);
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE3 = this.data;
                            __GlobalContext.Sm3cnc.Smc_appendobj(_OUTQUEUE3, this.g_cur, globalContext);
                        }
                        this.data.bendoflist = true;
                        this.istatus = ((short)(100));
                    }
                    this.DoBeforeLeave(globalContext);
                    return;
                }
                else {
                    // Only peeks index 0; removal happens in the branches below, and a -2 object
                    // stays in the queue for one more call.
                    this.pg_next = __GlobalContext.Sm3cnc.Smc_getobj(this.poqinterndatain, 0, globalContext);
                    this.g_next = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo)(this.pg_next.__getDeepCopy(globalContext)));
                    // A type 120 object with ihelpid[0] -3 was already emitted by the -2 branch on
                    // an earlier call, so here it is only removed from the input.
                    if (((this.g_next.imovetype == 120) 
                                & (this.g_next.ihelpid[0] == -3))) {
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE4 = this.poqinterndatain;
                        __GlobalContext.Sm3cnc.Smc_deleteobj(_OUTQUEUE4, 0, globalContext);
                        this.DoBeforeLeave(globalContext);
                        return;
                    }
                    // A type 120 object with ihelpid[0] -2 acts as a stop. The held object is
                    // closed with stop slopes and emitted before the marker, and pg_cur is cleared
                    // so the next object gets start slopes as a list start.
                    if (((this.g_next.imovetype == 120) 
                                & (this.g_next.ihelpid[0] == -2))) {
                        if (((object)this.pg_cur != __GlobalContext.Sm3basic.Math_Globals.null_Renamed)) {
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO2 = this.g_cur;
                            this.SetStopSlopesAtStop_Dest(this.modeatstop, _GEOINFO2, globalContext);
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE5 = this.data;
                            __GlobalContext.Sm3cnc.Smc_appendobj(_OUTQUEUE5, this.pg_cur, globalContext);
                            this.pg_cur = null;
                        }
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE6 = this.data;
                        __GlobalContext.Sm3cnc.Smc_appendobj(_OUTQUEUE6, this.pg_next, globalContext);
                        // Marks the input entry so the next call takes the -3 branch and deletes
                        // it instead of appending it again.
                        this.pg_next.ihelpid[0] = -3;
                        this.DoBeforeLeave(globalContext);
                        return;
                    }
                    else {
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE7 = this.poqinterndatain;
                        __GlobalContext.Sm3cnc.Smc_deleteobj(_OUTQUEUE7, 0, globalContext);
                        // No held object: g_next is the first object after a start or a -2 marker,
                        // so its start gets stop slopes.
                        if (((object)this.pg_cur == __GlobalContext.Sm3basic.Math_Globals.null_Renamed)) {
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO3 = this.g_next;
                            this.SetStopSlopesAtStop_Start(this.modeatstop, _GEOINFO3, globalContext);
                        }
                        else {
                            // Between two objects, a detected stop gives each side stop slopes;
                            // otherwise the joint slopes are shared when modenostop is 0.
                            if (__GlobalContext.Sm3cnc.Smc_isstopbetweenobjects(this.g_cur, this.g_next, this.dangletol, globalContext)) {
                                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO4 = this.g_cur;
                                this.SetStopSlopesAtStop_Dest(this.modeatstop, _GEOINFO4, globalContext);
                                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO5 = this.g_next;
                                this.SetStopSlopesAtStop_Start(this.modeatstop, _GEOINFO5, globalContext);
                            }
                            else {
                                if ((this.modenostop == 0)) {
                                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO6 = this.g_cur;
                                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo _GEOINFO7 = this.g_next;
                                    this.ComputeSlopesCardinal(_GEOINFO6, _GEOINFO7, globalContext);
                                }
                            }
                            // The held object is emitted only now, after its successor has settled
                            // its destination slopes.
                            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_outqueue _OUTQUEUE8 = this.data;
                            __GlobalContext.Sm3cnc.Smc_appendobj(_OUTQUEUE8, this.g_cur, globalContext);
                        }
                        // g_next, with any start slopes already written, becomes the held object,
                        // and pg_cur then refers to it, so it is no longer null.
                        this.g_cur = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo)(this.g_next.__getDeepCopy(globalContext)));
                        this.pg_cur = this.g_cur;
                    }
                }
            }
            else {
                // Reached by states other than 10 that passed the checks above; with bexecute low,
                // states 100 and 1000 go back to 0 and werrorid is cleared.
                if (((this.istatus == 100) 
                            || (this.istatus == 1000))) {
                    if (!this.bexecute) {
                        this.werrorid = ((int)(0));
                        this.istatus = ((short)(0));
                    }
                }
            }
            this.DoBeforeLeave(globalContext);
        }
        
        /// <summary>
        /// Runs ComputeLinearSlope for axes 8, 16 and 32 on one object with the same end flags.
        /// </summary>
        public virtual void ComputeLinearSlopes(bool bSetStart, bool bSetDest, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo geo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo g1 = geo;
            this.ComputeLinearSlope(8, bSetStart, bSetDest, g1, globalContext);
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo g2 = geo;
            this.ComputeLinearSlope(16, bSetStart, bSetDest, g2, globalContext);
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo g3 = geo;
            this.ComputeLinearSlope(32, bSetStart, bSetDest, g3, globalContext);
        }
        
        /// <summary>
        /// No cleanup; returns false.
        /// </summary>
        public virtual bool Fb_exit(bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            return false;
        }
    }
}
