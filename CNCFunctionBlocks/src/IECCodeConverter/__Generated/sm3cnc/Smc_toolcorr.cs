/*
 * Offsets a stream of CNC path objects sideways by a tool radius. Each call of __main takes mostly
 * one head object from the input queue, corrects it to the right or left in XY, and appends the
 * result, plus any connecting arcs or linking moves, to the internal output queue data, which
 * poqdataout exposes. A rising edge of bexecute resets the correction state, and work then
 * continues over later calls until the input is empty and reports end of list. istatus, act_tr,
 * next_go and next_go_flag carry the correction side, the signed radius and an already corrected
 * look-ahead object from one call to the next. GetObject and AppendObject wrap the queue reads and
 * writes so that auxiliary bits collect in wauxdata and are merged into each emitted object.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
    using System;
    using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math;
    using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
    using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase;
    using PELTELOR.ElreVia.IECCodeConverter;
    using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3basic;
    
    public class Smc_toolcorr {
        
        /// <summary>
        /// True when next_go holds a corrected object that replaces a Cartesian head object on a
        /// later call, so that object is not corrected a second time.
        /// </summary>
        public bool next_go_flag;
        
        /// <summary>
        /// Copy of a following input object, corrected by Smc_singlecorr; it serves as look-ahead
        /// for intersection, ramp-in and side changes, and can outlive the call that built it.
        /// </summary>
        public Smc_geoinfo next_go;
        
        /// <summary>
        /// Scratch object used only for the linking move that is emitted after a change of
        /// correction side.
        /// </summary>
        public Smc_geoinfo go;
        
        /// <summary>
        /// Signed total correction radius: minus (object radius + dtoolradius) for right, plus that
        /// sum for left, 0 when correction is off. Example: radii 1.0 and 0.5 with the right mark
        /// give -1.5.
        /// </summary>
        public double act_tr;
        
        /// <summary>
        /// Output queue owned by this block; its buffer and capacity are reapplied from
        /// pbybufferoutqueue and nsizeoutqueue on every call.
        /// </summary>
        public Smc_outqueue data;
        
        /// <summary>
        /// v1 runs from the arc centre to the start of a connecting arc, v2 from the centre to the
        /// arc end, and vn is the normal of v1 that decides the sweep side.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d v1;
        
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d v2;
        
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vn;
        
        /// <summary>
        /// General loop index, which also briefly holds the move type of the object appended when
        /// blind positioning starts.
        /// </summary>
        public short i;
        
        /// <summary>
        /// -1 in right-hand states 1 and 3 and +1 in left-hand states 2 and 4; it sets the normal
        /// direction and the sign of the connecting arc's sweep.
        /// </summary>
        public short icorr;
        
        public short j;
        
        /// <summary>
        /// Angle in radians between v1 and v2, that is, between the two radii of the connecting
        /// arc.
        /// </summary>
        public double dalpha;
        
        /// <summary>
        /// Set on each correction pass; while it is still true at the common finishing step, go1 is
        /// emitted on its own and the head object is removed.
        /// </summary>
        public bool fl;
        
        public Smc_geoinfo go1;
        
        public Smc_geoinfo go2;
        
        public Smc_geoinfo goz;
        
        /// <summary>
        /// Set when the state 0/5 branch or the blind-positioning branch has already consumed the
        /// head object this call, so the main correction block is skipped.
        /// </summary>
        public bool breakflag;
        
        /// <summary>
        /// True until the output queue is first initialized, so the first rising edge initializes
        /// it even when bappend is set.
        /// </summary>
        public bool binit;
        
        /// <summary>
        /// Value of bexecute on the previous call; a rising edge is bexecute true while this field
        /// is false.
        /// </summary>
        public bool boldexecute;
        
        /// <summary>
        /// Set on the rising edge of bexecute and cleared by babort, or once bdone is acknowledged
        /// by bexecute falling; no objects are processed while it is false.
        /// </summary>
        public bool bworking;
        
        /// <summary>
        /// True when the look-ahead found a following object of move type 100 or less and stored it
        /// in next_go.
        /// </summary>
        public bool bnextgovalid;
        
        /// <summary>
        /// Set when the next object asks for the opposite side; it makes the call append a linking
        /// move after go1.
        /// </summary>
        public bool bchangedir;
        
        /// <summary>
        /// Input queue that is actually read; taken from poqdatain while bexecute is true and kept
        /// after bexecute falls.
        /// </summary>
        public Smc_outqueue poqinterndatain;
        
        public bool b;
        
        /// <summary>
        /// Becomes true once an object of move type 11 or less, or a non-Cartesian object, reaches
        /// the correction block; until then, move types 100 to 102 met in states 1 and 2 are turned
        /// into zero-length type 110 objects.
        /// </summary>
        public bool bfirstrealobjectpassed;
        
        /// <summary>
        /// Set when forwarding of non-Cartesian objects stopped because the output queue refused
        /// one; on later calls such head objects take their XY from piposinfo until a Cartesian
        /// head arrives.
        /// </summary>
        public bool bcorrectmfunctionposition;
        
        /// <summary>
        /// End position of go1 saved for those delayed non-Cartesian objects.
        /// </summary>
        public Smc_posinfo piposinfo;
        
        /// <summary>
        /// End position of the last corrected object when correction is switched off with emode
        /// other than 0; in state 5 the next Cartesian object is ramped out from it by
        /// Smc_rampoutcorr.
        /// </summary>
        public Smc_posinfo pilastpos;
        
        public long xdwaddr;
        
        /// <summary>
        /// 16-bit auxiliary bits ORed in from every object read through GetObject and merged into
        /// every appended object; a call clears them at its start only while istatus is 0.
        /// </summary>
        public int wauxdata;

        public bool bexecute;

        public bool babort;

        /// <summary>
        /// When true, and after the first run, a rising edge of bexecute keeps the output queue's
        /// existing contents instead of reinitializing it.
        /// </summary>
        public bool bappend;

        /// <summary>
        /// Input queue as wired; it is copied into poqinterndatain only while bexecute is true.
        /// </summary>
        public Smc_outqueue poqdatain;

        /// <summary>
        /// Extra radius added to each object's own dtoolradius; a total of 0 or less starts no
        /// correction.
        /// </summary>
        public double dtoolradius;

        /// <summary>
        /// Capacity and buffer for the output queue, handed to data on every call.
        /// </summary>
        public long nsizeoutqueue;

        public Smc_geoinfo[] pbybufferoutqueue;

        /// <summary>
        /// 0 starts correction in state 1 or 2 and ends it straight to state 0; any other value
        /// starts in state 3 or 4 (ramp-in) and ends through state 5 (ramp-out). Starts at 1.
        /// </summary>
        public short emode;

        public bool bdone;

        public bool bbusy;

        public bool berror;

        /// <summary>
        /// 1501 when the input queue's structure ID is wrong, 1600 for a 3D-mode object while a
        /// correction state is active.
        /// </summary>
        public int werrorid;

        public Smc_outqueue poqdataout;

        /// <summary>
        /// Correction state: 0 off, 1 right, 2 left, 3 and 4 right and left awaiting ramp-in
        /// (reduced by 2 once handled), 5 after a ramp-out switch-off or at end of list.
        /// </summary>
        public short istatus;

        /// <summary>
        /// Runs FB_Init, which sets every field through __init.
        /// </summary>
        public Smc_toolcorr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext context = ((__GlobalContext)(globalContext));
            this.FB_Init(false, false, globalContext);
        }

        /// <summary>
        /// Sets every field to its start value; because binit starts true, the first rising edge of
        /// bexecute always reinitializes the output queue.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext context = ((__GlobalContext)(globalContext));
            this.next_go_flag = false;
            this.next_go = new Smc_geoinfo(globalContext);
            this.go = new Smc_geoinfo(globalContext);
            this.act_tr = 0.0;
            this.data = new Smc_outqueue(globalContext);
            this.data.bygenerator = ((byte)(14));
            this.v1 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            this.v2 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            this.vn = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            this.i = ((short)(0));
            this.icorr = ((short)(0));
            this.j = ((short)(0));
            this.dalpha = 0.0;
            this.fl = false;
            this.go1 = null;
            this.go2 = null;
            this.goz = null;
            this.breakflag = false;
            this.binit = true;
            this.boldexecute = false;
            this.bworking = false;
            this.bnextgovalid = false;
            this.bchangedir = false;
            this.poqinterndatain = null;
            this.b = false;
            this.bfirstrealobjectpassed = false;
            this.bcorrectmfunctionposition = false;
            this.piposinfo = new Smc_posinfo(globalContext);
            this.pilastpos = new Smc_posinfo(globalContext);
            this.xdwaddr = ((long)(0));
            this.wauxdata = ((int)(0));
            this.bexecute = false;
            this.babort = false;
            this.bappend = false;
            this.poqdatain = null;
            this.dtoolradius = 0.0;
            this.nsizeoutqueue = 0;
            this.pbybufferoutqueue = null;
            this.emode = ((short)(1));
            this.bdone = false;
            this.bbusy = false;
            this.berror = false;
            this.werrorid = ((int)(0));
            this.poqdataout = null;
            this.istatus = ((short)(0));
        }

        /// <summary>
        /// Builds a fresh instance, whose constructor already runs __init, and then overwrites all
        /// of its fields through __MOVE.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext context = ((__GlobalContext)(globalContext));
            Smc_toolcorr v = new Smc_toolcorr(globalContext);
            v.__MOVE(this, globalContext);
            return v;
        }

        /// <summary>
        /// Deep-copies the geometry, vector, position and output-queue members; go1, go2, goz, the
        /// queue references and the buffer array are copied as references and stay shared with the
        /// source.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            Smc_toolcorr __from = ((Smc_toolcorr)(obj));
            this.next_go_flag = __from.next_go_flag;
            this.next_go = ((Smc_geoinfo)(__from.next_go.__getDeepCopy(globalContext)));
            this.go = ((Smc_geoinfo)(__from.go.__getDeepCopy(globalContext)));
            this.act_tr = __from.act_tr;
            this.data = ((Smc_outqueue)(__from.data.__getDeepCopy(globalContext)));
            this.v1 = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(__from.v1.__getDeepCopy(globalContext)));
            this.v2 = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(__from.v2.__getDeepCopy(globalContext)));
            this.vn = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(__from.vn.__getDeepCopy(globalContext)));
            this.i = __from.i;
            this.icorr = __from.icorr;
            this.j = __from.j;
            this.dalpha = __from.dalpha;
            this.fl = __from.fl;
            this.go1 = __from.go1;
            this.go2 = __from.go2;
            this.goz = __from.goz;
            this.breakflag = __from.breakflag;
            this.binit = __from.binit;
            this.boldexecute = __from.boldexecute;
            this.bworking = __from.bworking;
            this.bnextgovalid = __from.bnextgovalid;
            this.bchangedir = __from.bchangedir;
            this.poqinterndatain = __from.poqinterndatain;
            this.b = __from.b;
            this.bfirstrealobjectpassed = __from.bfirstrealobjectpassed;
            this.bcorrectmfunctionposition = __from.bcorrectmfunctionposition;
            this.piposinfo = ((Smc_posinfo)(__from.piposinfo.__getDeepCopy(globalContext)));
            this.pilastpos = ((Smc_posinfo)(__from.pilastpos.__getDeepCopy(globalContext)));
            this.xdwaddr = __from.xdwaddr;
            this.wauxdata = __from.wauxdata;
            this.bexecute = __from.bexecute;
            this.babort = __from.babort;
            this.bappend = __from.bappend;
            this.poqdatain = __from.poqdatain;
            this.dtoolradius = __from.dtoolradius;
            this.nsizeoutqueue = __from.nsizeoutqueue;
            this.pbybufferoutqueue = __from.pbybufferoutqueue;
            this.emode = __from.emode;
            this.bdone = __from.bdone;
            this.bbusy = __from.bbusy;
            this.berror = __from.berror;
            this.werrorid = __from.werrorid;
            this.poqdataout = __from.poqdataout;
            this.istatus = __from.istatus;
        }

        /// <summary>
        /// Ignores both flags, resets through __init and returns false.
        /// </summary>
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            this.__init(globalContext);
            return false;
        }

        /// <summary>
        /// getobject
        /// 
        /// get the requested object from the incomining queue
        /// </summary>
        public virtual Smc_geoinfo GetObject(int index, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            // Fetches the object at index from the input queue through Smc_getobj; for a non-null
            // result it ORs the object's start-position aux bits into wauxdata, masked to 16 bits.
            // Example: wauxdata 0x0004 and object bits 0x0010 give 0x0014.
            __GlobalContext context = ((__GlobalContext)(globalContext));
            Smc_geoinfo returnValue = null;
            returnValue = context.Sm3cnc.Smc_getobj(this.poqinterndatain, index, globalContext);
            if ((returnValue != context.Sm3basic.Math_Globals.null_Renamed)) {
                this.wauxdata = ((returnValue.pistartpos.wauxdata | this.wauxdata) & ((int)(65535)));
            }
            return returnValue;
        }

        /// <summary>
        /// setxyposition
        /// 
        /// set the position from the last object in xy
        /// </summary>
        public virtual bool SetXYPosition(Smc_geoinfo gi, Smc_posinfo pi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            // Overwrites only X and Y of both the start and the destination with pi, leaving Z and
            // all other fields; the result is always false.
            bool returnValue = false;
            gi.pistartpos.dx = pi.dx;
            gi.pidestpos.dx = pi.dx;
            gi.pistartpos.dy = pi.dy;
            gi.pidestpos.dy = pi.dy;
            return returnValue;
        }

        public virtual bool Fb_exit(bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            return false;
        }

        /// <summary>
        /// appendobject
        /// 
        /// append the object with a wraux bit of the last object to the outqueue
        /// </summary>
        public virtual Smc_geoinfo AppendObject(Smc_geoinfo pgeo, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            // Merges the object's start and destination aux bits with wauxdata and bits 0 and 1
            // (the OR with 3), masks the result to 16 bits, writes it into both positions and
            // appends the object to data. Example: start 0x0100, destination 0x0004 and wauxdata 0
            // give 0x0107. The object is modified even when Smc_appendobj fails; callers test the
            // returned object against null.
            __GlobalContext context = ((__GlobalContext)(globalContext));
            pgeo.pistartpos.wauxdata = ((((pgeo.pistartpos.wauxdata | pgeo.pidestpos.wauxdata) 
                        | this.wauxdata) 
                        | 3) 
                        & ((int)(65535)));
            pgeo.pidestpos.wauxdata = (pgeo.pistartpos.wauxdata & ((int)(65535)));
            return context.Sm3cnc.Smc_appendobj(this.data, pgeo, globalContext);
        }

        /// <summary>
        /// Handles abort and the bexecute edges, checks the input queue and waits for look-ahead,
        /// then treats the head object by state: pass-through or ramp-out in states 0 and 5, blind
        /// positioning in 1 and 2, and in 1 to 4 correction with intersection, connecting arc, side
        /// change or switch-off, followed by forwarding of non-Cartesian objects.
        /// </summary>
        public virtual void __main(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext context = ((__GlobalContext)(globalContext));
            // Scratch values are reset on every call; only istatus, act_tr, next_go, wauxdata and
            // the flags carry over.
            context.Sm3math.Smc_vector3dinit(this.v1, globalContext);
            context.Sm3math.Smc_vector3dinit(this.v2, globalContext);
            context.Sm3math.Smc_vector3dinit(this.vn, globalContext);
            this.i = ((short)(0));
            this.icorr = ((short)(0));
            this.dalpha = 0.0;
            this.fl = false;
            this.breakflag = false;
            this.poqdataout = this.data;
            this.bchangedir = false;
            if ((this.istatus == 0)) {
                this.wauxdata = ((int)(0));
            }
            // Buffer and capacity are reapplied each call, so a change of nsizeoutqueue or
            // pbybufferoutqueue takes effect on the next call.
            this.data.pbybuffer = this.pbybufferoutqueue;
            context.Sm3cnc.Smc_setqueuecapacity(this.data, this.nsizeoutqueue, globalContext);
            // Abort stops processing at once; bdone, berror and both queues are left as they are.
            if (this.babort) {
                this.bworking = false;
                this.SMC_DoBeforeLeave(globalContext);
                return;
            }
            // On a rising edge the output queue is initialized on the first run or when not
            // appending, the correction state is reset, and the call ends without reading any
            // object.
            if (this.bexecute) {
                this.poqinterndatain = this.poqdatain;
                if ((this.boldexecute == false)) {
                    if ((this.binit 
                                | (this.bappend == false))) {
                        context.Sm3cnc.Smc_outqueueinit(this.data, globalContext);
                        this.binit = false;
                    }
                    this.SMC_ToolCorrInit(globalContext);
                    this.bworking = true;
                    this.SMC_DoBeforeLeave(globalContext);
                    return;
                }
            }
            // Once done and bexecute has fallen, the outputs and bworking are cleared.
            if ((this.bdone 
                        & (this.bexecute == false))) {
                this.bdone = false;
                this.berror = false;
                this.bworking = false;
                this.werrorid = ((int)(0));
            }
            // No input queue has been taken yet, so there is nothing to read.
            if ((this.poqinterndatain == context.Sm3basic.Math_Globals.null_Renamed)) {
                this.SMC_DoBeforeLeave(globalContext);
                return;
            }
            // Rejects an input queue whose structure ID is not 39032 with error 1501.
            if ((this.poqinterndatain.woutqueuestructid != 39032)) {
                this.berror = true;
                this.werrorid = ((int)(1501));
                this.SMC_DoBeforeLeave(globalContext);
                return;
            }
            // The output queue takes the input queue's program name on each call.
            this.data.strprogramname.__MOVE(this.poqinterndatain.strprogramname);
            // While idle, done, or with an input of zero capacity or a full output, the call only
            // updates its outputs.
            if (((this.bworking == false) 
                        | ((this.poqinterndatain.ncapacity == 0) 
                        | (this.bdone 
                        | this.data.bfull)))) {
                this.SMC_DoBeforeLeave(globalContext);
                return;
            }
            // Objects are processed only when the input is full or has reached end of list, so
            // look-ahead objects are present; otherwise the end-of-list flag is passed through and
            // bdone follows it, which finishes the run once the input is empty and ended.
            if ((((this.poqinterndatain.bendoflist == false) 
                        & (this.poqinterndatain.bfull == false)) 
                        | (context.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0))) {
                this.data.bendoflist = this.poqinterndatain.bendoflist;
                this.bdone = this.data.bendoflist;
                this.SMC_DoBeforeLeave(globalContext);
                return;
            }
            // go1 is the head object; the input holds at least one object at this point.
            this.go1 = this.GetObject(0, globalContext);
            // A type 120 object marked -3 in ihelpid[0] was forwarded on an earlier call and is
            // now removed.
            if (((this.go1.imovetype == 120) 
                        & (this.go1.ihelpid[0] == -3))) {
                context.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                this.SMC_DoBeforeLeave(globalContext);
                return;
            }
            // A type 120 object marked -2 is forwarded unchanged and re-marked -3, so the next
            // call deletes it.
            if (((this.go1.imovetype == 120) 
                        & (this.go1.ihelpid[0] == -2))) {
                this.AppendObject(this.go1, globalContext);
                this.go1.ihelpid[0] = -3;
                this.SMC_DoBeforeLeave(globalContext);
                return;
            }
            // A corrected copy prepared on an earlier call replaces a Cartesian head object; the
            // queued object itself stays until a later delete.
            Smc_geoinfo __VARTEMP__0 = this.go1;
            bool __VARTEMP__1 = this.NoCartesianMovement(__VARTEMP__0, globalContext);
            if ((this.next_go_flag & (__VARTEMP__1 == false))) {
                this.go1 = ((Smc_geoinfo)(this.next_go.__getDeepCopy(globalContext)));
            }
            // A non-Cartesian head left behind when the output filled takes the saved XY; any
            // Cartesian head ends that catch-up.
            Smc_geoinfo __VARTEMP_2__2 = this.go1;
            bool __VARTEMP_2__3 = this.NoCartesianMovement(__VARTEMP_2__2, globalContext);
            if (__VARTEMP_2__3) {
                if (this.bcorrectmfunctionposition) {
                    Smc_geoinfo __VARTEMP_3__4 = this.go1;
                    Smc_posinfo __VARTEMP_3__5 = this.piposinfo;
                    this.SetXYPosition(__VARTEMP_3__4, __VARTEMP_3__5, globalContext);
                }
            }
            else {
                this.bcorrectmfunctionposition = false;
            }
            // Before the first real object in states 1 and 2, move types 100 to 102 become
            // zero-length type 110 objects with end velocity 0.
            if ((((this.go1.imovetype >= 100) 
                        & (this.go1.imovetype <= 102)) 
                        & (((this.istatus == 1) 
                        | (this.istatus == 2)) 
                        & (this.bfirstrealobjectpassed == false)))) {
                this.go1.imovetype = ((short)(110));
                this.go1.dvelend = 0.0;
                this.go1.dlength = 0.0;
            }
            else if ((((double)(Math.Abs(this.act_tr)) 
                        != ((double)(Math.Abs(this.go1.dtoolradius)) + this.dtoolradius)) 
                        & (((this.istatus == 1) 
                        | (this.istatus == 2)) 
                        | ((this.istatus == 3) 
                        | (this.istatus == 4))))) {
                this.istatus = ((short)(0));
                this.go1.dvelend = 0.0;
                this.AppendObject(this.go1, globalContext);
                this.go1.pistartpos = ((Smc_posinfo)(this.go1.pidestpos.__getDeepCopy(globalContext)));
                this.go1.imovetype = ((short)(110));
                this.go1.dvelend = 0.0;
                this.go1.dlength = 0.0;
            }
            this.bnextgovalid = false;
            // In states 0 and 5, the object's right or left mark starts correction when the total
            // radius is positive; act_tr is negative for right and positive for left, and the
            // state becomes 1 or 2 for emode 0, otherwise 3 or 4. Example: radii 1.0 and 0.5, the
            // right mark and emode 0 give istatus 1 and act_tr -1.5.
            if (((this.istatus == 0) 
                        | (this.istatus == 5))) {
                this.bfirstrealobjectpassed = false;
                this.next_go_flag = false;
                if (((this.go1.dtoolradius + this.dtoolradius) > 0.0)) {
                    if (__ConversionFunctions.BYTE_TO_BOOL(((short)((this.go1.byinternmark & context.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_right))))) {
                        if ((this.emode == 0)) {
                            this.istatus = ((short)(1));
                        }
                        else {
                            this.istatus = ((short)(3));
                        }
                        this.act_tr = ((0.0 - this.go1.dtoolradius) 
                                    - this.dtoolradius);
                    }
                    else if (__ConversionFunctions.BYTE_TO_BOOL(((short)((this.go1.byinternmark & context.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_left))))) {
                        if ((this.emode == 0)) {
                            this.istatus = ((short)(2));
                        }
                        else {
                            this.istatus = ((short)(4));
                        }
                        this.act_tr = (this.go1.dtoolradius + this.dtoolradius);
                    }
                    else if ((this.istatus == 0)) {
                        this.act_tr = 0.0;
                    }
                }
                // Blind positioning: a non-Cartesian go1 is first moved in XY to the corrected
                // start of the next Cartesian object found by a forward scan, which ends at that
                // object or at the end of the queue; go1 is then appended, and the object
                // AppendObject returns becomes a zero-length type 110 object.
                if (((this.istatus == 1) 
                            | (this.istatus == 2))) {
                    this.i = ((short)(1));
                    Smc_geoinfo __VARTEMP_4__6 = this.go1;
                    bool __VARTEMP_4__7 = this.NoCartesianMovement(__VARTEMP_4__6, globalContext);
                    while ((__VARTEMP_4__7 
                                & (__ConversionFunctions.UINT_TO_INT(context.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext)) > this.i))) {
                        this.go2 = this.GetObject(__ConversionFunctions.INT_TO_UINT(this.i), globalContext);
                        Smc_geoinfo __VARTEMP_5__8 = this.go2;
                        bool __VARTEMP_5__9 = this.NoCartesianMovement(__VARTEMP_5__8, globalContext);
                        if ((__VARTEMP_5__9 == false)) {
                            this.next_go = ((Smc_geoinfo)(this.go2.__getDeepCopy(globalContext)));
                            context.Sm3cnc.Smc_singlecorr(this.next_go, this.act_tr, globalContext);
                            Smc_geoinfo __VARTEMP_6__10 = this.go1;
                            Smc_posinfo __VARTEMP_6__11 = this.next_go.pistartpos;
                            this.SetXYPosition(__VARTEMP_6__10, __VARTEMP_6__11, globalContext);
                            break;
                        }
                        this.i = ((short)((this.i + 1)));
                    }
                    this.go2 = this.AppendObject(this.go1, globalContext);
                    // A refused append sets berror and ends the call at once.
                    if ((this.go2 == context.Sm3basic.Math_Globals.null_Renamed)) {
                        this.berror = true;
                        return;
                    }
                    this.i = ((short)(0));
                    // Clears ihelpid and dhelppos entries 0 through max_iposwitches so the
                    // inserted object carries no helper data.
                    for (; (this.i <= context.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches); this.i = ((short)((this.i + 1)))) {
                        this.go2.ihelpid[this.i] = 0;
                        this.go2.dhelppos[this.i] = 0.0;
                    }
                    this.i = this.go2.imovetype;
                    this.go2.imovetype = ((short)(110));
                    this.go2.dvelend = 0.0;
                    this.go2.dlength = 0.0;
                    // Only an original type 100 head is consumed here; any other head stays and is
                    // handled by the correction block below in the same call.
                    if ((this.i == 100)) {
                        context.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                        this.breakflag = true;
                    }
                }
                else if ((((this.istatus == 3) 
                            | (this.istatus == 4)) == false)) {
                    this.next_go = ((Smc_geoinfo)(this.go1.__getDeepCopy(globalContext)));
                    if ((this.istatus == 5)) {
                        Smc_geoinfo __VARTEMP_7__12 = this.go1;
                        bool __VARTEMP_7__13 = this.NoCartesianMovement(__VARTEMP_7__12, globalContext);
                        if ((__VARTEMP_7__13 == false)) {
                            context.Sm3cnc.Smc_rampoutcorr(this.next_go, this.pilastpos, globalContext);
                            this.istatus = ((short)(0));
                        }
                    }
                    this.AppendObject(this.next_go, globalContext);
                    context.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                    this.breakflag = true;
                }
            }
            // Objects in 3D mode cannot be corrected, so any state from 1 to 5 raises error 1600.
            if ((this.go1.b3dmode 
                        & (this.istatus > 0))) {
                this.berror = true;
                this.werrorid = ((int)(1600));
                this.SMC_DoBeforeLeave(globalContext);
                return;
            }
            // Main correction for states 1 to 4 when the head has not been consumed yet.
            if ((((((this.istatus == 1) 
                        | (this.istatus == 2)) 
                        | (this.istatus == 3)) 
                        | (this.istatus == 4)) 
                        & (this.breakflag == false))) {
                Smc_geoinfo __VARTEMP_8__14 = this.go1;
                this.NoCartesianMovement(__VARTEMP_8__14, globalContext);
                Smc_geoinfo __VARTEMP_8__15 = this.go1;
                bool __VARTEMP_8__16 = this.NoCartesianMovement(__VARTEMP_8__15, globalContext);
                // Marks the first real object as passed once go1 is move type 11 or less or is
                // non-Cartesian.
                this.bfirstrealobjectpassed = (this.bfirstrealobjectpassed 
                            | ((this.go1.imovetype <= 11) 
                            | __VARTEMP_8__16));
                // With a single object left there is no look-ahead: go1 is corrected on its own
                // unless next_go_flag is set, states 3 and 4 fall back to 1 and 2 without ramp-in,
                // and the head is moved to the output.
                if ((context.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 1)) {
                    if ((this.next_go_flag == false)) {
                        if ((this.istatus < 3)) {
                            context.Sm3cnc.Smc_singlecorr(this.go1, this.act_tr, globalContext);
                        }
                        else {
                            context.Sm3cnc.Smc_singlecorr(this.go1, this.act_tr, globalContext);
                            this.istatus = __ConversionFunctions.DINT_TO_INT((this.istatus - 2));
                        }
                    }
                    context.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                    this.AppendObject(this.go1, globalContext);
                }
                else {
                    // For move types 100 or less without a pending copy, states 1 and 2 correct
                    // go1 alone; states 3 and 4 ramp go1 into the corrected start of the next
                    // Cartesian object (the search stops at a switch-off mark) and then drop to 1
                    // or 2 even when no such object was found.
                    if (((this.go1.imovetype <= 100) 
                                & (this.next_go_flag == false))) {
                        if ((this.istatus < 3)) {
                            context.Sm3cnc.Smc_singlecorr(this.go1, this.act_tr, globalContext);
                        }
                        else {
                            this.i = ((short)(1));
                            for (; (this.i <= (__ConversionFunctions.UINT_TO_INT(context.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext)) - 1)); this.i = ((short)((this.i + 1)))) {
                                this.go2 = this.GetObject(__ConversionFunctions.INT_TO_UINT(this.i), globalContext);
                                Smc_geoinfo __VARTEMP_9__17 = this.go2;
                                bool __VARTEMP_9__18 = this.NoCartesianMovement(__VARTEMP_9__17, globalContext);
                                if ((__VARTEMP_9__18 == false)) {
                                    this.next_go = ((Smc_geoinfo)(this.go2.__getDeepCopy(globalContext)));
                                    context.Sm3cnc.Smc_singlecorr(this.next_go, this.act_tr, globalContext);
                                    Smc_geoinfo __VARTEMP_10__19 = this.go1;
                                    Smc_posinfo __VARTEMP_10__20 = this.next_go.pistartpos;
                                    context.Sm3cnc.Smc_rampincorr(__VARTEMP_10__19, __VARTEMP_10__20, globalContext);
                                    break;
                                }
                                if (((this.go2.byinternmark & context.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_off) > 0)) {
                                    break;
                                }
                            }
                            this.istatus = __ConversionFunctions.DINT_TO_INT((this.istatus - 2));
                        }
                    }
                    // By default go1 is finished and emitted at the common step below, unless a
                    // branch clears fl.
                    this.fl = true;
                    // Switch-off mark: with emode 0, correction ends now and, when the output
                    // already holds more than one object, go1 is emitted and reused as a type 100
                    // move from its end toward the next input object's start; with other emode
                    // values the state becomes 5 and go1's end is kept for the ramp-out.
                    if (__ConversionFunctions.BYTE_TO_BOOL(((short)((this.go1.byinternmark & context.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_off))))) {
                        if ((this.emode == 0)) {
                            this.istatus = ((short)(0));
                            if ((context.Sm3cnc.Smc_getcount(this.data, globalContext) > 1)) {
                                this.AppendObject(this.go1, globalContext);
                                this.go1.imovetype = ((short)(100));
                                this.go1.pistartpos = ((Smc_posinfo)(this.go1.pidestpos.__getDeepCopy(globalContext)));
                                this.goz = this.GetObject(1, globalContext);
                                if ((this.goz.imovetype <= 100)) {
                                    this.go1.pidestpos = ((Smc_posinfo)(this.goz.pistartpos.__getDeepCopy(globalContext)));
                                    this.go1.dvelend = 0.0;
                                    context.Sm3cnc.Smc_calclengthgeo(this.go1, globalContext);
                                }
                                else {
                                    // If that next object has a move type above 100, the reused
                                    // go1 has zero length and is not emitted (fl false); instead a
                                    // copy of the next object, starting at go1's end, waits in
                                    // next_go to replace the head on a later call.
                                    this.go1.dvelend = 0.0;
                                    context.Sm3cnc.Smc_calclengthgeo(this.go1, globalContext);
                                    this.fl = false;
                                    this.next_go = ((Smc_geoinfo)(this.goz.__getDeepCopy(globalContext)));
                                    this.next_go_flag = true;
                                    this.next_go.pistartpos = ((Smc_posinfo)(this.go1.pidestpos.__getDeepCopy(globalContext)));
                                    context.Sm3cnc.Smc_calclengthgeo(this.next_go, globalContext);
                                }
                            }
                        }
                        else {
                            this.istatus = ((short)(5));
                            this.pilastpos = ((Smc_posinfo)(this.go1.pidestpos.__getDeepCopy(globalContext)));
                        }
                    }
                    else {
                        // Look-ahead: the next object of move type 100 or less becomes next_go,
                        // and the scan gives up at another Cartesian object or a switch-off mark;
                        // go2 stays on the last object read, and its uncorrected start later
                        // serves as the arc centre.
                        this.go2 = this.GetObject(1, globalContext);
                        this.i = ((short)(1));
                        for (; (this.i <= (__ConversionFunctions.UINT_TO_INT(context.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext)) - 1)); this.i = ((short)((this.i + 1)))) {
                            this.go2 = this.GetObject(__ConversionFunctions.INT_TO_UINT(this.i), globalContext);
                            if ((this.go2.imovetype <= 100)) {
                                this.next_go = ((Smc_geoinfo)(this.go2.__getDeepCopy(globalContext)));
                                this.bnextgovalid = true;
                                break;
                            }
                            Smc_geoinfo __VARTEMP_11__21 = this.go2;
                            bool __VARTEMP_11__22 = this.NoCartesianMovement(__VARTEMP_11__21, globalContext);
                            if (((__VARTEMP_11__22 == false) 
                                        | ((this.go2.byinternmark & context.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_off) > 0))) {
                                break;
                            }
                        }
                        if (((this.go1.imovetype <= 100) 
                                    & this.bnextgovalid)) {
                            // Opposite side requested: next_go is corrected with the negated
                            // radius, the state swaps 1 and 2 (3 - s) or 3 and 4 (7 - s), and
                            // act_tr flips; go1 keeps fl, is emitted below and is followed by a
                            // linking move. Example: istatus 1 with act_tr -1.5 becomes istatus 2
                            // with act_tr 1.5.
                            if ((((((this.next_go.byinternmark & context.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_right) > 0) 
                                        & ((this.istatus == 2) 
                                        | (this.istatus == 4))) 
                                        | (((this.next_go.byinternmark & context.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_left) > 0) 
                                        & ((this.istatus == 1) 
                                        | (this.istatus == 3)))))) {
                                context.Sm3cnc.Smc_singlecorr(this.next_go, (0.0 - this.act_tr), globalContext);
                                this.bchangedir = true;
                                if ((this.istatus < 3)) {
                                    this.istatus = __ConversionFunctions.DINT_TO_INT((3 - this.istatus));
                                }
                                else {
                                    this.istatus = __ConversionFunctions.DINT_TO_INT((7 - this.istatus));
                                }
                                this.act_tr = (0.0 - this.act_tr);
                            }
                            else {
                                // Same side: next_go is corrected with act_tr, and icorr takes the
                                // sign of the side.
                                context.Sm3cnc.Smc_singlecorr(this.next_go, this.act_tr, globalContext);
                                if (((this.istatus == 1) 
                                            | (this.istatus == 3))) {
                                    this.icorr = ((short)(-1));
                                }
                                else {
                                    this.icorr = ((short)(1));
                                }
                                // When Smc_makeintersection succeeds, go1 is emitted, the head
                                // deleted, and next_go_flag lets the corrected next_go replace the
                                // next head.
                                if (context.Sm3cnc.Smc_makeintersection(this.go1, this.next_go, globalContext)) {
                                    this.AppendObject(this.go1, globalContext);
                                    context.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                                    this.fl = false;
                                    this.next_go_flag = true;
                                }
                                else {
                                    // Otherwise go1 is emitted at full velocity (dvelend = dvel)
                                    // and, if its end and next_go's start are farther apart than
                                    // the tolerance (a squared distance compared with
                                    // g_fsmc_cnc_eps), a connecting arc around the uncorrected
                                    // corner is added.
                                    context.Sm3cnc.Smc_calclengthgeo(this.go1, globalContext);
                                    context.Sm3cnc.Smc_calcstartpnt(this.go1, globalContext);
                                    context.Sm3cnc.Smc_calcendpnt(this.go1, globalContext);
                                    context.Sm3cnc.Smc_calcstartpnt(this.next_go, globalContext);
                                    this.go1.dvelend = this.go1.dvel;
                                    this.AppendObject(this.go1, globalContext);
                                    if (((context.Sm3rbase.Sq((this.go1.pidestpos.dx - this.next_go.pistartpos.dx), globalContext) + context.Sm3rbase.Sq((this.go1.pidestpos.dy - this.next_go.pistartpos.dy), globalContext)) 
                                                > context.Sm3math.Globals.g_fsmc_cnc_eps)) {
                                        // The arc runs from go1's end to next_go's start: move
                                        // type 3 in right-hand states and 2 in left-hand states,
                                        // radius |act_tr|, centre at go2's uncorrected start, with
                                        // dt1 as the start angle in degrees within 0 to 360.
                                        // Example: v1 = (0, -1.5) gives atan2 of -90 degrees,
                                        // stored as 270.
                                        this.go1.pistartpos = ((Smc_posinfo)(this.go1.pidestpos.__getDeepCopy(globalContext)));
                                        this.go1.pidestpos = ((Smc_posinfo)(this.next_go.pistartpos.__getDeepCopy(globalContext)));
                                        if (((this.istatus == 1) 
                                                    | (this.istatus == 3))) {
                                            this.go1.imovetype = ((short)(3));
                                        }
                                        else {
                                            this.go1.imovetype = ((short)(2));
                                        }
                                        this.go1.byinternmark = ((byte)(0));
                                        this.go1.dp3 = ((double)(Math.Abs(this.act_tr)));
                                        this.go1.dp1 = this.go2.pistartpos.dx;
                                        this.go1.dp2 = this.go2.pistartpos.dy;
                                        this.v1.dx = (this.go1.pistartpos.dx - this.go1.dp1);
                                        this.v1.dy = (this.go1.pistartpos.dy - this.go1.dp2);
                                        this.go1.dt1 = ((context.Sm3math.Smc_atan2(this.v1.dy, this.v1.dx, globalContext) / context.Sm3math.Global_Constants.smc_pi) 
                                                    * 180.0);
                                        if ((this.go1.dt1 < 0.0)) {
                                            this.go1.dt1 = (this.go1.dt1 + 360.0);
                                        }
                                        this.v2.dx = (this.go1.pidestpos.dx - this.go1.dp1);
                                        this.v2.dy = (this.go1.pidestpos.dy - this.go1.dp2);
                                        this.i = ((short)(0));
                                        for (; (this.i <= context.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches); this.i = ((short)((this.i + 1)))) {
                                            this.go1.ihelpid[this.i] = 0;
                                            this.go1.dhelppos[this.i] = 0.0;
                                        }
                                        // The scalar product is clamped to the range -1 to 1
                                        // before Math.Acos, so rounding cannot yield NaN; an arc
                                        // whose angle is at or below the tolerance is not emitted.
                                        this.dalpha = ((double)(Math.Acos(Math.Min(1, Math.Max(-1, ((double)(context.Sm3math.Smc_scalprodstand(this.v1, this.v2, globalContext)))))))) ;
                                        if ((this.dalpha > context.Sm3math.Globals.g_fsmc_cnc_eps)) {
                                            context.Sm3math.Smc_calcnormvec(this.vn, this.v1, 1.0, this.icorr, globalContext);
                                            // vn is v1's normal on the icorr side; the sign test
                                            // chooses the short or the long sweep, and the factor
                                            // icorr sets its direction. Example: dalpha of pi/2 is
                                            // 90 degrees, so with icorr -1 dt2 becomes 90 or 270.
                                            if ((context.Sm3math.Smc_scalprod(this.v2, this.vn, globalContext) < 0.0)) {
                                                this.go1.dt2 = ((0.0 - ((double)(Math.Abs(((this.dalpha / context.Sm3math.Global_Constants.smc_pi) * 180.0))))) 
                                                            * icorr);
                                            }
                                            else {
                                                this.go1.dt2 = ((0.0 - ((double)(Math.Abs((360.0 - ((this.dalpha / context.Sm3math.Global_Constants.smc_pi) * 180.0)))))) 
                                                            * icorr);
                                            }
                                            context.Sm3cnc.Smc_calcstartpnt(this.go1, globalContext);
                                            context.Sm3cnc.Smc_calcendpnt(this.go1, globalContext);
                                            context.Sm3cnc.Smc_calclengthgeo(this.go1, globalContext);
                                            // dp4 holds the start height and dp5 the rise in Z
                                            // across the arc.
                                            this.go1.dp4 = this.go1.pistartpos.dz;
                                            this.go1.dp5 = (this.go1.pidestpos.dz 
                                                        - this.go1.pistartpos.dz);
                                            this.AppendObject(this.go1, globalContext);
                                        }
                                    }
                                    // The head is consumed and the pending copy is dropped, so the
                                    // next object is corrected afresh.
                                    context.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                                    this.next_go_flag = false;
                                }
                                this.fl = false;
                            }
                        }
                        this.b = true;
                        // After a Cartesian go1, the following non-Cartesian objects take go1's
                        // end XY and are forwarded, up to a Cartesian object or a switch-off mark;
                        // if the output refuses one, go1's end is saved in piposinfo for later
                        // calls.
                        for (; ((this.go1.imovetype <= 100) 
                                    & (context.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) > 0)); ) {
                            this.go2 = this.GetObject(0, globalContext);
                            Smc_geoinfo __VARTEMP_12__23 = this.go2;
                            bool __VARTEMP_12__24 = this.NoCartesianMovement(__VARTEMP_12__23, globalContext);
                            if ((__VARTEMP_12__24 == false)) {
                                break;
                            }
                            Smc_geoinfo __VARTEMP_13__25 = this.go2;
                            Smc_posinfo __VARTEMP_13__26 = this.go1.pidestpos;
                            this.SetXYPosition(__VARTEMP_13__25, __VARTEMP_13__26, globalContext);
                            if (((this.go2.byinternmark & context.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_off) > 0)) {
                                break;
                            }
                            if ((this.AppendObject(this.go2, globalContext) != context.Sm3basic.Math_Globals.null_Renamed)) {
                                context.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                            }
                            else {
                                this.bcorrectmfunctionposition = true;
                                this.piposinfo = ((Smc_posinfo)(this.go1.pidestpos.__getDeepCopy(globalContext)));
                                break;
                            }
                        }
                    }
                    // Common finishing step: go1's geometry is recomputed, go1 is emitted and the
                    // head removed; then type 120 objects are placed at go1's end and forwarded,
                    // stopping at a type 101 object (repositioned but left in the input), at any
                    // other type, or at a correction mark.
                    if (this.fl) {
                        this.next_go_flag = false;
                        context.Sm3cnc.Smc_calcstartpnt(this.go1, globalContext);
                        context.Sm3cnc.Smc_calcendpnt(this.go1, globalContext);
                        context.Sm3cnc.Smc_calclengthgeo(this.go1, globalContext);
                        this.AppendObject(this.go1, globalContext);
                        context.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                        for (; (context.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) > 0); ) {
                            this.go2 = this.GetObject(0, globalContext);
                            if ((this.go2.imovetype == 101)) {
                                this.go2.pistartpos.dx = this.go1.pidestpos.dx;
                                this.go2.pistartpos.dy = this.go1.pidestpos.dy;
                                this.go2.pidestpos.dx = this.go1.pidestpos.dx;
                                this.go2.pidestpos.dy = this.go1.pidestpos.dy;
                                break;
                            }
                            if ((this.go2.imovetype != 120)) {
                                break;
                            }
                            this.go2.pistartpos = ((Smc_posinfo)(this.go1.pidestpos.__getDeepCopy(globalContext)));
                            this.go2.pidestpos = ((Smc_posinfo)(this.go1.pidestpos.__getDeepCopy(globalContext)));
                            if (((this.go2.byinternmark & ((context.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_off | context.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_left) 
                                            | context.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_right)) > 0)) {
                                break;
                            }
                            if ((this.AppendObject(this.go2, globalContext) != context.Sm3basic.Math_Globals.null_Renamed)) {
                                context.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                            }
                            else {
                                this.bcorrectmfunctionposition = true;
                                this.piposinfo = ((Smc_posinfo)(this.go1.pidestpos.__getDeepCopy(globalContext)));
                                break;
                            }
                        }
                    }
                    // Side change: a type 110 move from go1's end to the corrected start of
                    // next_go, with length, end velocity and helper data zeroed, links the two
                    // sides.
                    if (this.bchangedir) {
                        this.go = ((Smc_geoinfo)(this.go1.__getDeepCopy(globalContext)));
                        this.go.pistartpos = ((Smc_posinfo)(this.go1.pidestpos.__getDeepCopy(globalContext)));
                        this.go.pidestpos = ((Smc_posinfo)(this.next_go.pistartpos.__getDeepCopy(globalContext)));
                        this.go.imovetype = ((short)(110));
                        this.go.dvelend = 0.0;
                        this.go.dlength = 0.0;
                        this.i = ((short)(0));
                        for (; (this.i <= context.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches); this.i = ((short)((this.i + 1)))) {
                            this.go.ihelpid[this.i] = 0;
                            this.go.dhelppos[this.i] = 0.0;
                        }
                        this.AppendObject(this.go, globalContext);
                    }
                }
            }
            // When the input is empty at end of list, the output is closed, bdone is set and state
            // 5 is entered.
            if (((context.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0) 
                        & this.poqinterndatain.bendoflist)) {
                this.data.bendoflist = true;
                this.bdone = true;
                this.istatus = ((short)(5));
            }
            this.SMC_DoBeforeLeave(globalContext);
        }

        /// <summary>
        /// Resets the run state for a new start; it does not touch wauxdata, next_go or the output
        /// queue's contents.
        /// </summary>
        public virtual void SMC_ToolCorrInit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            this.data.bendoflist = false;
            this.bworking = false;
            this.bdone = false;
            this.act_tr = 0.0;
            this.istatus = ((short)(0));
            this.next_go_flag = false;
            this.bnextgovalid = false;
            this.bcorrectmfunctionposition = false;
            this.bfirstrealobjectpassed = false;
        }

        /// <summary>
        /// Called on most exits of __main: stores bexecute for the next edge test and reports bbusy
        /// as working, not done and without error.
        /// </summary>
        public virtual void SMC_DoBeforeLeave(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            this.boldexecute = this.bexecute;
            this.bbusy = ((this.bworking 
                        & (this.bdone == false)) 
                        & (this.berror == false));
        }

        /// <summary>
        /// Checks if the move has no cartesian components
        /// </summary>
        public virtual bool NoCartesianMovement(Smc_geoinfo gi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            // Move types 120, 101 and 102 count as non-Cartesian; every other type is treated as a
            // Cartesian move.
            bool returnValue = false;
            if (((gi.imovetype == 120) 
                        || ((gi.imovetype == 101) 
                        || (gi.imovetype == 102)))) {
                returnValue = true;
            }
            else {
                returnValue = false;
            }
            return returnValue;
        }
    }
}
