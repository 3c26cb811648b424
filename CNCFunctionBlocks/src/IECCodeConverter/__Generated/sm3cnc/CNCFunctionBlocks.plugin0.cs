/*
 * Offsets a stream of geometry elements by a signed radius taken from each element's dtoolradius
 * and its left or right marker bits. On each call that passes its queue checks, __main takes at
 * most one element from poqdatain through Read, advances a state machine that starts, continues,
 * changes or ends the offset, and then calls Write, which appends to the output queue data. Output
 * trails input by one element, because the held element goappend can still be reshaped by a ramp,
 * an intersection or an inserted arc built from the next element. PrepareGeoInfo rotates elements
 * into their own frame, and Write rotates them back before appending.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
    /// <summary>
    /// All state lives in fields that persist between __main calls. The caller sets bexecute,
    /// babort, bappend, poqdatain, pbybufferoutqueue and nsizeoutqueue, which __main only reads.
    /// The caller reads the results from bdone, bbusy, berror, werrorid and poqdataout.
    /// </summary>
    public class Smc_toolradiuscorr {
        /// <summary>
        /// Element held back from the output. Write appends it only on the following cycle, after
        /// the newer element gonew has had the chance to change it through RAMPIN, RampOut,
        /// DoubleCorrection or an intersection.
        /// </summary>
        public Smc_geoinfo goappend;
        /// <summary>
        /// Element just taken by Read, or restored from gosave in states 2 and 3. At the end of
        /// every processing cycle, Write moves it into goappend.
        /// </summary>
        public Smc_geoinfo gonew;
        /// <summary>
        /// DoubleCorrection fills this from gonew just before it overwrites gonew with an inserted
        /// arc. __main restores gonew from it in states 2 and 3, so the element that was displaced
        /// is processed on the next cycle.
        /// </summary>
        public Smc_geoinfo gosave;
        /// <summary>
        /// Look-ahead element found by Read: the first later queue entry for which
        /// IsCartesianMovement is true, already run through PrepareGeoInfo. It is only consulted
        /// while bhavegonextcart is true.
        /// </summary>
        public Smc_geoinfo gonextcart;
        /// <summary>
        /// Radius, leave flag, rotation flag and axes belonging to goappend. Write copies them from
        /// datanew at the same moment it copies gonew into goappend, so the data always travels
        /// with its element.
        /// </summary>
        public Smc_trc_gi_data dataappend;
        public Smc_trc_gi_data datanew;
        /// <summary>
        /// Data chain for the look-ahead search. Read starts it as a copy of datanew and lets each
        /// candidate inherit from it in turn.
        /// </summary>
        public Smc_trc_gi_data datanextcart;
        /// <summary>
        /// Stays false until the first element reaches Write. While it is false, Write appends
        /// nothing and Read passes null previous data to PrepareGeoInfo, so the first element
        /// starts from radius 0 unless its own marker bits set one.
        /// </summary>
        public bool bgotgoappend;
        /// <summary>
        /// Set by Read only when the look-ahead search finds a cartesian element. It stays false
        /// when the search reaches end of list without one, and states 1 and 4 then skip the
        /// bridging to gonextcart.
        /// </summary>
        public bool bhavegonextcart;
        /// <summary>
        /// Two-step flag for a type 120 element with ihelpid[0] == -2. Read clears it and sets
        /// state 7. The first state-7 cycle sets it, and the second deletes that element from the
        /// input queue.
        /// </summary>
        public bool bg75append;
        /// <summary>
        /// Values used: 0 no offset; 1 offset about to start; 4 offset running; 2 and 3 an arc was
        /// inserted ahead of gosave; 8 offset carried across non-cartesian elements; 6 and 5 end of
        /// list; 7 the type 120 element. The transitions are all in __main.
        /// </summary>
        public short state;
        /// <summary>
        /// Output queue. SetPointer attaches the caller's buffer and capacity to it on every call
        /// while bexecute is true, and Write appends to it.
        /// </summary>
        public Smc_outqueue data;
        /// <summary>
        /// Running OR of the start wauxdata of every element read since the last Init. Write merges
        /// it into each appended element, so a bit, once seen, stays set on all later output of the
        /// run.
        /// </summary>
        public int wauxdata;
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d v1;
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d v2;
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vn;
        /// <summary>
        /// Reused by Rotate for every point. TransformPosInfo and RotateGeoInfo set all three of
        /// its axes before each use, so its axes carry nothing from one call to the next.
        /// </summary>
        public Smc_coordinatetransformation3d ct;
        /// <summary>
        /// e1, e2 and e3 are set to (1,0,0), (0,1,0) and (0,0,1) in __init. PrepareGeoInfo copies
        /// them into the vx, vy and vn of each element it rotates.
        /// </summary>
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d e1;
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d e2;
        public PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d e3;
        /// <summary>
        /// Entry index used by Read's look-ahead loop; it is reset to 0 at the start of each
        /// search.
        /// </summary>
        public short i;
        /// <summary>
        /// Object last returned by Smc_getobj in Read. Read works on a __getDeepCopy of it, not on
        /// the object itself.
        /// </summary>
        public Smc_geoinfo pgi;
        public long xdwaddr;
        /// <summary>
        /// DoBeforeLeave stores bexecute here at every exit of __main. __main compares the two to
        /// detect a rising edge of bexecute.
        /// </summary>
        public bool boldexecute;
        public bool bexecute;
        public bool babort;
        /// <summary>
        /// Checked only on the rising edge of bexecute. When it is true, Smc_outqueueinit is
        /// skipped, so the new run's elements follow whatever the output queue already holds.
        /// </summary>
        public bool bappend;
        /// <summary>
        /// Input queue. __main does nothing while it is null. Read takes entry 0 and deletes it
        /// once it has been prepared.
        /// </summary>
        public Smc_outqueue poqdatain;
        public long nsizeoutqueue;
        /// <summary>
        /// The caller's output buffer, with its size in nsizeoutqueue. __main skips the cycle when
        /// the buffer is null or the size is 0, and SetPointer hands both to data.
        /// </summary>
        public Smc_geoinfo [] pbybufferoutqueue;
        public bool bdone;
        public bool bbusy;
        public bool berror;
        /// <summary>
        /// Any nonzero value becomes berror in DoBeforeLeave. Codes set in this class: 1400, 1410,
        /// 1411, 1412 and 1501.
        /// </summary>
        public int werrorid;
        /// <summary>
        /// SetPointer sets this to data, so the caller reaches the output queue through it.
        /// </summary>
        public Smc_outqueue poqdataout;
        /// <summary>
        /// Runs FB_Init with both flags false, which calls __init to create every sub-object and
        /// set every field to its starting value.
        /// </summary>
        public Smc_toolradiuscorr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            FB_Init(false, false, globalContext);
        }
        /// <summary>
        /// After this runs, state is 0, nothing is held and the queue references are null. __main
        /// therefore does nothing until a caller supplies queues, a buffer and a rising edge on
        /// bexecute.
        /// </summary>
        public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            this.goappend = new Smc_geoinfo(globalContext);
            this.gonew = new Smc_geoinfo(globalContext);
            this.gosave = new Smc_geoinfo(globalContext);
            this.gonextcart = new Smc_geoinfo(globalContext);
            this.dataappend = new Smc_trc_gi_data(globalContext);
            this.datanew = new Smc_trc_gi_data(globalContext);
            this.datanextcart = new Smc_trc_gi_data(globalContext);
            this.bgotgoappend = false;
            this.bhavegonextcart = false;
            this.bg75append = false;
            this.state = ((short)(0));
            this.data = new Smc_outqueue(globalContext);
            this.data.bygenerator = ((byte)(19));
            this.wauxdata = ((int)(0));
            this.v1 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            this.v2 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            this.vn = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            this.ct = new Smc_coordinatetransformation3d(globalContext);
            this.e1 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            this.e1.dx = 1;
            this.e1.dy = 0;
            this.e1.dz = 0;
            this.e2 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            this.e2.dx = 0;
            this.e2.dy = 1;
            this.e2.dz = 0;
            this.e3 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            this.e3.dx = 0;
            this.e3.dy = 0;
            this.e3.dz = 1;
            this.i = ((short)(0));
            this.pgi = null;
            this.xdwaddr = ((long)(0));
            this.boldexecute = false;
            this.bexecute = false;
            this.babort = false;
            this.bappend = false;
            this.poqdatain = null;
            this.nsizeoutqueue = ((long)(0));
            this.pbybufferoutqueue = null;
            this.bdone = false;
            this.bbusy = false;
            this.berror = false;
            this.werrorid = ((int)(0));
            this.poqdataout = null;
        }
        /// <summary>
        /// Builds a new block, which runs __init, and then overwrites every field from this one
        /// through __MOVE.
        /// </summary>
        public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_toolradiuscorr fb = new Smc_toolradiuscorr(globalContext);
            fb.__MOVE(this, globalContext);
            return fb;
        }
        /// <summary>
        /// Members that have their own __getDeepCopy are duplicated. pgi, poqdatain,
        /// pbybufferoutqueue and poqdataout are assigned as references, so both blocks then refer
        /// to the same input queue and the same buffer.
        /// </summary>
        public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            Smc_toolradiuscorr src = ((Smc_toolradiuscorr)(obj));
            this.goappend = ((Smc_geoinfo)(src.goappend.__getDeepCopy(globalContext)));
            this.gonew = ((Smc_geoinfo)(src.gonew.__getDeepCopy(globalContext)));
            this.gosave = ((Smc_geoinfo)(src.gosave.__getDeepCopy(globalContext)));
            this.gonextcart = ((Smc_geoinfo)(src.gonextcart.__getDeepCopy(globalContext)));
            this.dataappend = ((Smc_trc_gi_data)(src.dataappend.__getDeepCopy(globalContext)));
            this.datanew = ((Smc_trc_gi_data)(src.datanew.__getDeepCopy(globalContext)));
            this.datanextcart = ((Smc_trc_gi_data)(src.datanextcart.__getDeepCopy(globalContext)));
            this.bgotgoappend = src.bgotgoappend;
            this.bhavegonextcart = src.bhavegonextcart;
            this.bg75append = src.bg75append;
            this.state = src.state;
            this.data = ((Smc_outqueue)(src.data.__getDeepCopy(globalContext)));
            this.wauxdata = src.wauxdata;
            this.v1 = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(src.v1.__getDeepCopy(globalContext)));
            this.v2 = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(src.v2.__getDeepCopy(globalContext)));
            this.vn = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(src.vn.__getDeepCopy(globalContext)));
            this.ct = ((Smc_coordinatetransformation3d)(src.ct.__getDeepCopy(globalContext)));
            this.e1 = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(src.e1.__getDeepCopy(globalContext)));
            this.e2 = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(src.e2.__getDeepCopy(globalContext)));
            this.e3 = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(src.e3.__getDeepCopy(globalContext)));
            this.i = src.i;
            this.pgi = src.pgi;
            this.xdwaddr = src.xdwaddr;
            this.boldexecute = src.boldexecute;
            this.bexecute = src.bexecute;
            this.babort = src.babort;
            this.bappend = src.bappend;
            this.poqdatain = src.poqdatain;
            this.nsizeoutqueue = src.nsizeoutqueue;
            this.pbybufferoutqueue = src.pbybufferoutqueue;
            this.bdone = src.bdone;
            this.bbusy = src.bbusy;
            this.berror = src.berror;
            this.werrorid = src.werrorid;
            // poqdataout keeps whatever src held, normally the object that was src.data. The first
            // SetPointer call on this block points it at this block's own data.
            this.poqdataout = src.poqdataout;
        }
        /// <summary>
        /// Ignores both flags and returns false. Every call resets the whole block through __init.
        /// </summary>
        public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            this.__init(globalContext);
            return false;
        }
        /// <summary>
        /// Joins the held element goappend to go2 while both use the same radius. go2 is offset by
        /// Smc_singlecorr, and the corner is then closed by Smc_makeintersection or, failing that,
        /// by an arc centred on the corner point before the offset. An arc replaces gonew, the
        /// previous gonew goes to gosave and state becomes 2, so __main writes the arc first and
        /// the saved element on the next cycle. When IsSplineContinuity holds, nothing beyond the
        /// offset is done.
        /// </summary>
        public virtual void DoubleCorrection(double fCorrRadius, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo go2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            double xold = 0;
            double yold = 0;
            double zold = 0;
            double zExact = 0;
            short i = 0;
            double angle = 0;
            short xfactor = 0;
            // go2's start before Smc_singlecorr is the shared corner. It becomes the arc centre
            // and the origin of v1 and v2, so it must be read before the offset moves go2.
            xold = go2.pistartpos.dx;
            yold = go2.pistartpos.dy;
            zold = go2.pistartpos.dz;
            // Smc_gettanvec3d fills vn from go2 at parameter 0 before the offset. Its dz, zExact,
            // is later passed to SplinesAdjustZ as fZSlope, with zold as fZ.
            __globalContext.Sm3cnc.Smc_gettanvec3d(this.vn, go2, 0, globalContext);
            zExact = this.vn.dz;
            __globalContext.Sm3cnc.Smc_singlecorr(go2, fCorrRadius, globalContext);
            // Two elements of types 5, 10 or 11 that already meet in x and y skip both the
            // intersection and the gap arc, so go2 keeps only its single offset.
            if (!this.IsSplineContinuity(this.goappend, go2, globalContext)) {
                // When the intersection succeeds, SplinesAdjustZ changes only elements of move
                // type 10, putting the Z at the joint back to the corner's Z before the offset.
                if (__globalContext.Sm3cnc.Smc_makeintersection(this.goappend, go2, globalContext)) {
                    this.SplinesAdjustZ(zold, zExact, this.goappend, go2, globalContext);
                    // intersection found
                    return ;
                }
                // Check, if there is a jump in path, insert step
                if (((__globalContext.Sm3rbase.Sq((this.goappend.pidestpos.dx - go2.pistartpos.dx), globalContext) + __globalContext.Sm3rbase.Sq((this.goappend.pidestpos.dy - go2.pistartpos.dy), globalContext)) > __globalContext.Sm3math.Globals.g_fsmc_cnc_eps)) {
                    // calc angle
                    this.v1.dx = (this.goappend.pidestpos.dx - xold);
                    // v1 runs from the corner to goappend's end, and v2 from the corner to go2's
                    // offset start. Both feed the angle test and the arc's start angle dt1 below.
                    this.v1.dy = (this.goappend.pidestpos.dy - yold);
                    this.v2.dx = (go2.pistartpos.dx - xold);
                    this.v2.dy = (go2.pistartpos.dy - yold);
                    // The Acos argument is clamped to [-1, 1] because Math.Acos returns NaN for
                    // any argument outside that range. For example, 1.0000001 becomes 1, giving
                    // angle 0, which fails the eps test below, so no arc is inserted.
                    angle = ((double)(System.Math.Acos(((double)(System.Math.Min(1, ((double)(System.Math.Max(-1, ((double)(__globalContext.Sm3math.Smc_scalprodstand(this.v1, this.v2, globalContext))))))))))));
                    // if angle is less than epsilon keep going1.PiEnd and go2.PiStart without step
                    if ((angle > __globalContext.Sm3math.Globals.g_fsmc_cnc_eps)) {
                        // Set go1.Vel for correction of appended part
                        this.goappend.dvelend = this.goappend.dvel;
                        // fill gosave for correction of appended part
                        this.gosave = ((Smc_geoinfo)(this.gonew.__getDeepCopy(globalContext)));
                        // insert step
                        i = 0;
                        // Helper ids and positions are cleared for indices 0 through
                        // max_iposwitches inclusive, so both arrays need max_iposwitches + 1
                        // entries. Without this loop, the arc would keep the helper data gonew
                        // carried before it was overwritten.
                        for (; (i <= __globalContext.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches); i++) {
                            this.gonew.ihelpid[((int)(i))] = ((short)(0));
                            this.gonew.dhelppos[((int)(i))] = 0;
                        }
                        // PiStart
                        this.gonew.pidestpos = ((Smc_posinfo)(go2.pistartpos.__getDeepCopy(globalContext)));
                        // PiEnd
                        this.gonew.pistartpos = ((Smc_posinfo)(this.goappend.pidestpos.__getDeepCopy(globalContext)));
                        // radius CW or CCW
                        if ((this.dataappend.fradius > 0)) {
                            // The sign of the held element's radius picks move type 2 or 3 and
                            // sets xfactor to 1 or -1. xfactor is then reused for Smc_calcnormvec
                            // and for the sign of dt2, so a negative radius mirrors both. For
                            // example, fradius -2 gives type 3, xfactor -1 and dp3 = 2.
                            this.gonew.imovetype = 2;
                            xfactor = 1;
                        } else {
                            this.gonew.imovetype = 3;
                            xfactor = -1;
                        }
                        // Only the magnitude is stored, since the direction already lives in the
                        // move type chosen above.
                        this.gonew.dp3 = ((double)(System.Math.Abs(this.dataappend.fradius)));
                        // PiMiddle (center of circle)
                        this.gonew.dp1 = xold;
                        this.gonew.dp2 = yold;
                        // Theta1
                        this.gonew.dt1 = ((double)((__globalContext.Sm3math.Smc_atan2(this.v1.dy, this.v1.dx, globalContext) / __globalContext.Sm3math.Global_Constants.smc_pi) * 180));
                        // dt1 is the direction of v1 in degrees, moved into [0, 360). For example,
                        // Smc_atan2 returning -π/2 gives -90, which becomes 270.
                        if ((this.gonew.dt1 < 0)) {
                            this.gonew.dt1 = (this.gonew.dt1 + 360);
                        }
                        // Theta2
                        __globalContext.Sm3math.Smc_calcnormvec(this.vn, this.v1, 1, xfactor, globalContext);
                        // sign of rotation sense in calcnormvec is opposite for rotation sense test
                        if ((__globalContext.Sm3math.Smc_scalprod(this.v2, this.vn, globalContext) < 0)) {
                            // dt2 is a signed sweep. With angle = π/2 (90°) and xfactor 1, it is
                            // -90 when v2 has a negative product with vn, and otherwise -(360 -
                            // 90) = -270. xfactor -1 turns both values positive.
                            this.gonew.dt2 = ((-((double)(System.Math.Abs(((angle / __globalContext.Sm3math.Global_Constants.smc_pi) * 180))))) * xfactor);
                        } else {
                            this.gonew.dt2 = ((-((double)(System.Math.Abs((360 - ((angle / __globalContext.Sm3math.Global_Constants.smc_pi) * 180)))))) * xfactor);
                        }
                        // Calculate length
                        __globalContext.Sm3cnc.Smc_calclengthgeo(this.gonew, globalContext);
                        // Z position and Z slope
                        this.gonew.dp4 = this.gonew.pistartpos.dz;
                        // dp4 holds the Z at the arc's start and dp5 the Z change to its end. For
                        // example, start Z 5 and end Z 3 give dp4 = 5 and dp5 = -2.
                        this.gonew.dp5 = (this.gonew.pidestpos.dz - this.gonew.pistartpos.dz);
                        // State 2 is set only when an arc was built for the gap.
                        this.state = ((short)(2));
                    }
                }
            }
        }
        /// <summary>
        /// Resets only wauxdata, the held-element flag and the state. bg75append, bhavegonextcart
        /// and the stored elements and data keep their previous values.
        /// </summary>
        public virtual void Init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            this.wauxdata = ((int)(0));
            this.bgotgoappend = false;
            this.state = ((short)(0));
        }
        /// <summary>
        /// Does nothing and returns false.
        /// </summary>
        public virtual bool Fb_exit(bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            return false;
        }
        /// <summary>
        /// Flattens a non-cartesian element gi onto one x,y point. TransformPosInfo carries pi from
        /// dataPi's frame into dataGi's frame, and the result is written as both the start and the
        /// end x,y. Z values are left as they were.
        /// </summary>
        public virtual void NonCartesianSetPosition(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo gi, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_trc_gi_data dataGi, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_trc_gi_data dataPi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            // TransformPosInfo writes into the object returned by __getDeepCopy, not through the
            // reference the caller passed in, which in __main is always goappend.pidestpos.
            pi = ((Smc_posinfo)(pi.__getDeepCopy(globalContext)));
            Smc_posinfo tmp_pi = pi;
            Smc_trc_gi_data tmp_dataPi = dataPi;
            Smc_trc_gi_data tmp_dataGi = dataGi;
            this.TransformPosInfo(tmp_pi, tmp_dataPi, tmp_dataGi, globalContext);
            gi.pistartpos.dx = pi.dx;
            gi.pidestpos.dx = pi.dx;
            gi.pistartpos.dy = pi.dy;
            gi.pidestpos.dy = pi.dy;
            // For types 5 and 10, dp4/dp8 is the last x,y group as RotateGeoInfo pairs them; for
            // type 11 it is dp6/dp12. IsCartesianMovement ignores exactly these slots, so writing
            // them never changes that test's result for gi.
            if (((gi.imovetype == 5) 
                        || (gi.imovetype == 10))) {
                gi.dp4 = pi.dx;
                gi.dp8 = pi.dy;
            } else {
                if ((gi.imovetype == 11)) {
                    gi.dp6 = pi.dx;
                    gi.dp12 = pi.dy;
                }
            }
        }
        /// <summary>
        /// Changes the Z at the joint of two elements. When go1 has move type 10, its p2.dz and
        /// m2.dz become fZ and fZSlope; when go2 has type 10, its p1.dz and m1.dz do. Each edit
        /// converts the element to Hermite data, edits it, converts it back, and recomputes the
        /// affected point and the length. Other move types are not touched.
        /// </summary>
        public virtual void SplinesAdjustZ(double fZ, double fZSlope, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo go1, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo go2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d p1 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d p2 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d m1 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d m2 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            // Smc_splinetohermite fills p1, p2, m1 and m2, so their starting zeros do not matter.
            // The same four locals are refilled for go2 below before being edited.
            if ((go1.imovetype == 10)) {
                // get translational data of spline
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_p1 = p1;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_p2 = p2;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_m1 = m1;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_m2 = m2;
                Smc_geoinfo tmp_go1 = go1;
                __globalContext.Sm3cnc.Smc_splinetohermite(tmp_p1, tmp_p2, tmp_m1, tmp_m2, tmp_go1, globalContext);
                // Adjust Z
                p2.dz = fZ;
                m2.dz = fZSlope;
                // update geo information
                Smc_geoinfo tmp_go10 = go1;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_p10 = p1;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_p20 = p2;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_m10 = m1;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_m20 = m2;
                __globalContext.Sm3cnc.Smc_hermitetospline(tmp_go10, tmp_p10, tmp_p20, tmp_m10, tmp_m20, globalContext);
                // Only go1's end data changed, so only its end point is recomputed. go2 below gets
                // Smc_calcstartpnt for the same reason.
                __globalContext.Sm3cnc.Smc_calcendpnt(go1, globalContext);
                __globalContext.Sm3cnc.Smc_calclengthgeo(go1, globalContext);
            }
            if ((go2.imovetype == 10)) {
                // get translational data of spline
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_p11 = p1;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_p21 = p2;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_m11 = m1;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_m21 = m2;
                Smc_geoinfo tmp_go11 = go2;
                __globalContext.Sm3cnc.Smc_splinetohermite(tmp_p11, tmp_p21, tmp_m11, tmp_m21, tmp_go11, globalContext);
                // Adjust Z
                p1.dz = fZ;
                m1.dz = fZSlope;
                // update geo information
                Smc_geoinfo tmp_go12 = go2;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_p12 = p1;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_p22 = p2;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_m12 = m1;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_m22 = m2;
                __globalContext.Sm3cnc.Smc_hermitetospline(tmp_go12, tmp_p12, tmp_p22, tmp_m12, tmp_m22, globalContext);
                __globalContext.Sm3cnc.Smc_calcstartpnt(go2, globalContext);
                __globalContext.Sm3cnc.Smc_calclengthgeo(go2, globalContext);
            }
        }
        /// <summary>
        /// Compares the three axes of two correction frames. The nine component differences are
        /// each passed through Sq and summed, and the frames count as equal when that sum is below
        /// g_fsmc_cnc_eps. The radius is not part of this check; __main compares it separately.
        /// </summary>
        public virtual bool IsCorrectionPlaneEqual(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_trc_gi_data data1, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_trc_gi_data data2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            return ((__globalContext.Sm3rbase.Sq((data1.vx.dx - data2.vx.dx), globalContext) 
                            + __globalContext.Sm3rbase.Sq((data1.vx.dy - data2.vx.dy), globalContext) 
                            + __globalContext.Sm3rbase.Sq((data1.vx.dz - data2.vx.dz), globalContext) 
                            + __globalContext.Sm3rbase.Sq((data1.vy.dx - data2.vy.dx), globalContext) 
                            + __globalContext.Sm3rbase.Sq((data1.vy.dy - data2.vy.dy), globalContext) 
                            + __globalContext.Sm3rbase.Sq((data1.vy.dz - data2.vy.dz), globalContext) 
                            + __globalContext.Sm3rbase.Sq((data1.vn.dx - data2.vn.dx), globalContext) 
                            + __globalContext.Sm3rbase.Sq((data1.vn.dy - data2.vn.dy), globalContext) 
                            + __globalContext.Sm3rbase.Sq((data1.vn.dz - data2.vn.dz), globalContext)) < __globalContext.Sm3math.Globals.g_fsmc_cnc_eps);
        }
        /// <summary>
        /// Loads x, y and z into ct.piin, runs ct.__main and writes ct.piout back through the
        /// wrappers, which is how callers get three results from one call. The caller must set ct's
        /// vx, vy and vz before calling.
        /// </summary>
        public virtual void Rotate(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d ct, PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper x, PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper y, PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper z, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            ct.piin.dx = x.value;
            ct.piin.dy = y.value;
            ct.piin.dz = z.value;
            ct.__main(globalContext);
            x.value = ct.piout.dx;
            y.value = ct.piout.dy;
            z.value = ct.piout.dz;
        }
        /// <summary>
        /// Turns gi into the connecting line that starts the offset. The already-offset pi is
        /// carried from dataPi's frame into dataGi's frame and becomes gi's end x,y. gi becomes
        /// type 1 unless it is 100, and its start, end and length are recomputed. In __main, gi is
        /// always goappend, so the held element is reshaped before Write appends it.
        /// </summary>
        public virtual void RAMPIN(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo gi, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_trc_gi_data dataGi, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_trc_gi_data dataPi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            pi = ((Smc_posinfo)(pi.__getDeepCopy(globalContext)));
            Smc_posinfo tmp_pi = pi;
            Smc_trc_gi_data tmp_dataPi = dataPi;
            Smc_trc_gi_data tmp_dataGi = dataGi;
            this.TransformPosInfo(tmp_pi, tmp_dataPi, tmp_dataGi, globalContext);
            gi.pidestpos.dx = pi.dx;
            gi.pidestpos.dy = pi.dy;
            // Every type other than 100, including arcs 2 and 3 and spline types, is replaced by
            // type 1. IsCartesianMovement then judges this element only by its start and end x,y.
            if ((gi.imovetype != 100)) {
                gi.imovetype = 1;
            }
            __globalContext.Sm3cnc.Smc_calcstartpnt(gi, globalContext);
            __globalContext.Sm3cnc.Smc_calcendpnt(gi, globalContext);
            __globalContext.Sm3cnc.Smc_calclengthgeo(gi, globalContext);
        }
        /// <summary>
        /// Moves a position out of one frame and into another. If dataOld is rotated, pi goes
        /// through ct with dataOld's vx, vy and vn as axes, the same arrangement Write uses to
        /// rotate elements back. If datanew is rotated, pi then goes through the transposed
        /// arrangement PrepareGeoInfo uses. With neither flag set, pi is unchanged.
        /// </summary>
        public virtual void TransformPosInfo(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_trc_gi_data dataOld, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_trc_gi_data datanew, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            // The axes are copied into ct rather than shared, so later component writes to ct in
            // the second block do not alter dataOld.
            if (dataOld.bisrotated) {
                this.ct.vx = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(dataOld.vx.__getDeepCopy(globalContext)));
                this.ct.vy = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(dataOld.vy.__getDeepCopy(globalContext)));
                this.ct.vz = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(dataOld.vn.__getDeepCopy(globalContext)));
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct = this.ct;
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(pi.dx);
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(pi.dy);
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(pi.dz);
                this.Rotate(tmp_ct, tmp_x, tmp_y, tmp_z, globalContext);
                pi.dx = tmp_x.value;
                pi.dy = tmp_y.value;
                pi.dz = tmp_z.value;
            }
            if (datanew.bisrotated) {
                // Each ct axis takes one component from all three datanew vectors (vx.dx, vy.dx,
                // vn.dx, and so on). This is the transpose of the arrangement used for dataOld
                // above.
                this.ct.vx.dx = datanew.vx.dx;
                this.ct.vx.dy = datanew.vy.dx;
                this.ct.vx.dz = datanew.vn.dx;
                this.ct.vy.dx = datanew.vx.dy;
                this.ct.vy.dy = datanew.vy.dy;
                this.ct.vy.dz = datanew.vn.dy;
                this.ct.vz.dx = datanew.vx.dz;
                this.ct.vz.dy = datanew.vy.dz;
                this.ct.vz.dz = datanew.vn.dz;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct0 = this.ct;
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x0 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(pi.dx);
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y0 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(pi.dy);
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z0 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(pi.dz);
                this.Rotate(tmp_ct0, tmp_x0, tmp_y0, tmp_z0, globalContext);
                pi.dx = tmp_x0.value;
                pi.dy = tmp_y0.value;
                pi.dz = tmp_z0.value;
            }
        }
        /// <summary>
        /// True only when both elements have move type 5, 10 or 11 and go2 starts where go1 ends in
        /// x and y, measured as |dx| + |dy| below g_fsmc_cnc_eps. For example, an end at (10, 5)
        /// and a start at (10, 5.0001) give 0.0001. Z is not compared.
        /// </summary>
        public virtual bool IsSplineContinuity(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo go1, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo go2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            bool result = false;
            if (((go1.imovetype == 5) 
                            || (go1.imovetype == 10) 
                            || (go1.imovetype == 11))) {
                if (((go2.imovetype == 5) 
                                || (go2.imovetype == 10) 
                                || (go2.imovetype == 11))) {
                    result = ((((double)(System.Math.Abs((go2.pistartpos.dx - go1.pidestpos.dx)))) + ((double)(System.Math.Abs((go2.pistartpos.dy - go1.pidestpos.dy))))) < __globalContext.Sm3math.Globals.g_fsmc_cnc_eps);
                }
            }
            return result;
        }
        /// <summary>
        /// Derives an element's data from the previous element's data and, while an offset is
        /// running or starts here, rotates the element into its own frame. Read's look-ahead passes
        /// datanextcart as both pDataPrevious and data. This works because pr and pl are read
        /// before data is written.
        /// </summary>
        public virtual void PrepareGeoInfo(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_trc_gi_data pDataPrevious, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_trc_gi_data data, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo gi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            double pr = 0;
            bool pl = false;
            // if first geoinfo, the previous radius and leave correction marker will be zero
            if ((((object)(pDataPrevious)) == __globalContext.Sm3basic.Math_Globals.null_Renamed)) {
                // Null previous data marks the first element. It inherits radius 0 and no leave
                // flag, so only its own wr_left or wr_right bit can start an offset.
                pr = 0;
                pl = false;
            } else {
                pr = pDataPrevious.fradius;
                pl = pDataPrevious.bleavecorrection;
            }
            data.fradius = this.NextRadius(pr, pl, gi, globalContext);
            // The leave flag is kept for the next element. On the next call, NextRadius drops the
            // inherited radius to 0 because of it, before looking at that element's own bits.
            data.bleavecorrection = PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.BYTE_TO_BOOL(((short)((gi.byinternmark 
                                            & __globalContext.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_off))));
            // Rotation happens whenever state is not 0 or this element has a radius. An element
            // with radius 0 read during an offset is therefore still rotated, and Write rotates it
            // back.
            if (((this.state != 0) 
                        || (data.fradius != 0))) {
                // error, if this is a g75i spline
                if (((gi.imovetype == 120) 
                            && (gi.ihelpid[0] == -2))) {
                    // While an offset is running or starting, a type 120 element with ihelpid[0]
                    // == -2 is rejected with 1410 and a type 11 element with 1412. In both cases
                    // data.bisrotated keeps its previous value.
                    this.werrorid = ((int)(1410));
                    return ;
                }
                if ((gi.imovetype == 11)) {
                    this.werrorid = ((int)(1412));
                    return ;
                }
                // translate spline into one with parametes of range 0..1
                this.ReparametrizeSpline(gi, globalContext);
                // rotate geo info
                this.v1.dx = gi.vx.dx;
                this.v1.dy = gi.vy.dx;
                this.v1.dz = gi.vn.dx;
                this.v2.dx = gi.vx.dy;
                this.v2.dy = gi.vy.dy;
                this.v2.dz = gi.vn.dy;
                this.vn.dx = gi.vx.dz;
                this.vn.dy = gi.vy.dz;
                this.vn.dz = gi.vn.dz;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo tmp_gi = gi;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_vx = this.v1;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_vy = this.v2;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_vz = this.vn;
                // v1, v2 and vn hold the transposed axes: the k-th of them takes component k of
                // gi.vx, gi.vy and gi.vn. Write later rotates back with the untransposed vectors
                // saved in data.
                this.RotateGeoInfo(tmp_gi, tmp_vx, tmp_vy, tmp_vz, globalContext);
                // The element's own axes are saved in data before gi's axes are reset to e1, e2
                // and e3, because Write needs them to rotate the element back and restore its
                // axes.
                data.vx = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(gi.vx.__getDeepCopy(globalContext)));
                data.vy = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(gi.vy.__getDeepCopy(globalContext)));
                data.vn = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(gi.vn.__getDeepCopy(globalContext)));
                gi.vx = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(this.e1.__getDeepCopy(globalContext)));
                gi.vy = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(this.e2.__getDeepCopy(globalContext)));
                gi.vn = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(this.e3.__getDeepCopy(globalContext)));
                data.bisrotated = true;
            } else {
                data.bisrotated = false;
            }
        }
        /// <summary>
        /// Decides whether an element moves in x or y. Types 1 and 100 are judged by start versus
        /// end x,y, types 2, 3, 8 and 9 by dlength &gt; 0, and types 5, 10 and 11 by dt1 ≠ dt2 plus
        /// at least one nonzero coefficient. Every other type, including 120, is non-cartesian, and
        /// so is a type 1 line that changes only Z.
        /// </summary>
        public virtual bool IsCartesianMovement(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo go, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            bool result = false;
            if (((go.imovetype == 1) 
                        || (go.imovetype == 100))) {
                result = ((go.pistartpos.dx != go.pidestpos.dx) || (go.pistartpos.dy != go.pidestpos.dy));
            } else {
                if (((go.imovetype == 2) 
                            || (go.imovetype == 3) 
                            || (go.imovetype == 8) 
                            || (go.imovetype == 9))) {
                    result = (go.dlength > 0);
                } else {
                    // The coefficients tested leave out dp4 and dp8 for types 5 and 10, and dp6
                    // and dp12 for type 11, which are the slots NonCartesianSetPosition writes.
                    // For example, type 10 with dt1 = 0, dt2 = 1 and only dp4 nonzero returns
                    // false.
                    if (((go.imovetype == 5) 
                                || (go.imovetype == 10))) {
                        result = ((go.dt1 != go.dt2) 
                                    && ((go.dp1 != 0) 
                                    || (go.dp2 != 0) 
                                    || (go.dp3 != 0) 
                                    || (go.dp7 != 0) 
                                    || (go.dp5 != 0) 
                                    || (go.dp6 != 0)));
                    } else {
                        if ((go.imovetype == 11)) {
                            result = ((go.dt1 != go.dt2) 
                                        && ((go.dp1 != 0) 
                                        || (go.dp2 != 0) 
                                        || (go.dp3 != 0) 
                                        || (go.dp4 != 0) 
                                        || (go.dp5 != 0) 
                                        || (go.dp7 != 0) 
                                        || (go.dp8 != 0) 
                                        || (go.dp9 != 0) 
                                        || (go.dp10 != 0) 
                                        || (go.dp11 != 0)));
                        } else {
                            // other geometries are not cartesian
                            result = false;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a move of type 100 from piStart to piDest, clears the helper arrays at indices 0
        /// to max_iposwitches inclusive and recomputes the length. gi's dp values and axes are left
        /// as they were.
        /// </summary>
        public virtual void CreateG0(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo gi, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo piStart, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo piDest, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            short j = 0;
            gi.imovetype = 100;
            gi.pistartpos = ((Smc_posinfo)(piStart.__getDeepCopy(globalContext)));
            gi.pidestpos = ((Smc_posinfo)(piDest.__getDeepCopy(globalContext)));
            // reset helping positions
            j = 0;
            for (; (j <= __globalContext.Sm3cnc.SoftMotion_CNC_Constants.max_iposwitches); j++) {
                gi.dhelppos[((int)(j))] = 0;
                gi.ihelpid[((int)(j))] = ((short)(0));
            }
            __globalContext.Sm3cnc.Smc_calclengthgeo(gi, globalContext);
        }
        /// <summary>
        /// Runs on every __main call while bexecute is true, before any queue check, so a changed
        /// buffer or size is picked up in the same call. It also keeps poqdataout pointing at data.
        /// </summary>
        public virtual void SetPointer(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            this.poqdataout = this.data;
            this.data.pbybuffer = this.pbybufferoutqueue;
            __globalContext.Sm3cnc.Smc_setqueuecapacity(this.data, this.nsizeoutqueue, globalContext);
        }
        /// <summary>
        /// Returns the signed radius for pgoNew. It starts from fOldRadius, or from 0 when the
        /// previous element set the leave flag; a wr_left bit then gives +dtoolradius, and
        /// otherwise a wr_right bit gives -dtoolradius. For example, old radius 2 with no leave and
        /// no bits gives 2, and wr_right with dtoolradius 3 gives -3. Both bits give +3, because
        /// left is tested first.
        /// </summary>
        public virtual double NextRadius(double fOldRadius, bool bLeave, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo pgoNew, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            double r = 0;
            if (bLeave) {
                r = 0;
            } else {
                r = fOldRadius;
            }
            // A null element returns the carried radius without looking at any bits.
            if ((((object)(pgoNew)) == __globalContext.Sm3basic.Math_Globals.null_Renamed)) {
                return r;
            }
            if (PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.BYTE_TO_BOOL(((short)((pgoNew.byinternmark 
                                            & __globalContext.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_left))))) {
                r = pgoNew.dtoolradius;
            } else {
                if (PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.BYTE_TO_BOOL(((short)((pgoNew.byinternmark 
                                                & __globalContext.Sm3cnc.SoftMotion_CNC_Constants.cncgo_wr_right))))) {
                    r = -pgoNew.dtoolradius;
                }
            }
            return r;
        }
        /// <summary>
        /// For types 5 and 10 whose parameter range is not already 0 to 1, the element goes through
        /// Smc_splinetohermite and back through Smc_hermitetospline, rewriting its coefficients in
        /// place. Elements with dt1 = 0 and dt2 = 1, and all other move types, are left alone.
        /// </summary>
        public virtual void ReparametrizeSpline(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo go, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d p1 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d p2 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d m1 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d m2 = new PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d(globalContext);
            // skalieren spline
            if (((go.imovetype == 5) 
                        || (go.imovetype == 10))) {
                if (((go.dt1 != 0) 
                            || (go.dt2 != 1))) {
                    // get translational data of spline
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_p1 = p1;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_p2 = p2;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_m1 = m1;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_m2 = m2;
                    Smc_geoinfo tmp_go = go;
                    __globalContext.Sm3cnc.Smc_splinetohermite(tmp_p1, tmp_p2, tmp_m1, tmp_m2, tmp_go, globalContext);
                    // update geo information
                    Smc_geoinfo tmp_go0 = go;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_p10 = p1;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_p20 = p2;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_m10 = m1;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_m20 = m2;
                    __globalContext.Sm3cnc.Smc_hermitetospline(tmp_go0, tmp_p10, tmp_p20, tmp_m10, tmp_m20, globalContext);
                }
            }
        }
        /// <summary>
        /// One processing cycle. It detects the rising edge of bexecute, checks that there is a
        /// full or finished input queue and room in the output, takes or restores one element,
        /// advances state, and writes the held element. The state branches expect gonew to have
        /// been just set by Read or by the gosave restore, and Write must come last because it
        /// moves gonew into goappend. Every exit goes through DoBeforeLeave.
        /// </summary>
        public virtual void __main(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            bool bleave = false;
            if (this.bexecute) {
                // On the rising edge of bexecute, the outputs are cleared, bbusy is set and Init
                // resets state to 0 with nothing held. Smc_outqueueinit empties data first unless
                // bappend is set.
                if ((this.boldexecute == false)) {
                    //Initialisiere FUB
                    this.bdone = false;
                    this.berror = false;
                    this.werrorid = ((int)(0));
                    this.bbusy = true;
                    // create new result queue, if the FB is not appendent
                    if ((this.bappend == false)) {
                        // initiates outqueue if not appendent
                        __globalContext.Sm3cnc.Smc_outqueueinit(this.data, globalContext);
                    }
                    this.Init(globalContext);
                }
                this.SetPointer(globalContext);
                // An error left from an earlier cycle keeps bbusy false while bexecute stays high.
                // Only a new rising edge clears it.
                if (this.berror) {
                    this.bbusy = false;
                }
            } else {
                // With bexecute low, a finished or failed result is cleared, so bdone and berror
                // stay visible only while bexecute is held high.
                if (((this.bdone 
                            || this.berror) == true)) {
                    this.bdone = false;
                    this.berror = false;
                    this.werrorid = ((int)(0));
                }
            }
            // Abort leaves state unchanged but drops bbusy. Every later call then returns early
            // until a new rising edge sets bbusy again.
            if (this.babort) {
                this.bbusy = false;
                this.DoBeforeLeave(globalContext);
                return ;
            }
            // The block works only when the input queue is full or marked end of list; a partly
            // filled, open queue makes it wait. A missing input queue, a full output queue, a null
            // buffer or size 0 also end the call here.
            if (((this.bbusy == false) 
                        || (((object)(this.poqdatain)) == __globalContext.Sm3basic.Math_Globals.null_Renamed) 
                        || this.data.bfull 
                        || (this.pbybufferoutqueue == __globalContext.Sm3basic.Math_Globals.null_Renamed) 
                        || (this.nsizeoutqueue == 0) 
                        || ((this.poqdatain.bfull == false) 
                        && (this.poqdatain.bendoflist == false)))) {
                bleave = true;
            } else {
                // An empty input queue at end of list ends the run. State 1 goes to 6 to close off
                // the held element, state 2 keeps its saved element for one more pass, and every
                // other state goes to 5.
                if ((__globalContext.Sm3cnc.Smc_getcount(this.poqdatain, globalContext) == 0)) {
                    if (this.poqdatain.bendoflist) {
                        if ((this.state == 1)) {
                            this.state = ((short)(6));
                        } else {
                            if ((this.state != 2)) {
                                this.state = ((short)(5));
                            }
                        }
                    } else {
                        bleave = true;
                    }
                } else {
                    // test structID of poqDataIn
                    if ((this.poqdatain.woutqueuestructid != 39032)) {
                        this.berror = true;
                        this.werrorid = ((int)(1501));
                        bleave = true;
                    }
                }
            }
            if (bleave) {
                this.DoBeforeLeave(globalContext);
                return ;
            }
            this.data.strprogramname.__MOVE(this.poqdatain.strprogramname);
            // States 0, 1, 4 and 8 take a new input element, and states 2 and 3 reprocess the
            // element saved behind an inserted arc. State 7 handles the type 120 element over two
            // cycles. States 5 and 6 read nothing.
            if (((this.state == 0) 
                        || (this.state == 1) 
                        || (this.state == 4) 
                        || (this.state == 8))) {
                this.Read(globalContext);
                if ((this.werrorid != 0)) {
                    this.DoBeforeLeave(globalContext);
                    return ;
                }
            } else {
                if (((this.state == 2) 
                            || (this.state == 3))) {
                    this.gonew = ((Smc_geoinfo)(this.gosave.__getDeepCopy(globalContext)));
                } else {
                    if ((this.state == 7)) {
                        // The first state-7 cycle only sets bg75append, so Write appends the type
                        // 120 element it has held since the cycle Read met it. The second cycle
                        // deletes that element from the input queue, drops the remaining held copy
                        // by clearing bgotgoappend, and returns to state 0.
                        if (this.bg75append) {
                            __globalContext.Sm3cnc.Smc_deleteobj(this.poqdatain, 0, globalContext);
                            this.bgotgoappend = false;
                            this.state = ((short)(0));
                            this.DoBeforeLeave(globalContext);
                            return ;
                        }
                        this.bg75append = true;
                    }
                }
            }
            // State 0 starts an offset on the first cartesian element with a nonzero radius. That
            // element is held without an offset, and on the next cycle in state 1 RAMPIN turns it
            // into the line leading to the first offset element.
            if ((this.state == 0)) {
                Smc_geoinfo tmp_gonew = this.gonew;
                if ((this.IsCartesianMovement(tmp_gonew, globalContext) 
                            && (this.datanew.fradius != 0))) {
                    this.state = ((short)(1));
                }
            } else {
                // States 2 and 3 advance after a single restore: 2 goes to 4 to continue the
                // offset, and 3 goes to 8 to continue across non-cartesian elements.
                if ((this.state == 2)) {
                    this.state = ((short)(4));
                } else {
                    if ((this.state == 3)) {
                        this.state = ((short)(8));
                    } else {
                        if ((this.state == 1)) {
                            Smc_geoinfo tmp_gonew0 = this.gonew;
                            if ((this.IsCartesianMovement(tmp_gonew0, globalContext) == true)) {
                                if ((this.datanew.fradius == 0)) {
                                    this.state = ((short)(0));
                                } else {
                                    // create radius-correct geo info
                                    __globalContext.Sm3cnc.Smc_singlecorr(this.gonew, this.datanew.fradius, globalContext);
                                    Smc_posinfo tmp_pi = this.gonew.pistartpos;
                                    Smc_geoinfo tmp_gi = this.goappend;
                                    Smc_trc_gi_data tmp_dataGi = this.dataappend;
                                    Smc_trc_gi_data tmp_dataPi = this.datanew;
                                    this.RAMPIN(tmp_pi, tmp_gi, tmp_dataGi, tmp_dataPi, globalContext);
                                    this.state = ((short)(4));
                                }
                            } else {
                                // not cartesian
                                if ((this.bhavegonextcart == false) 
                                            || (this.datanextcart.fradius == 0)) {
                                    this.state = ((short)(0));
                                } else {
                                    // create radius-correct geo info
                                    __globalContext.Sm3cnc.Smc_singlecorr(this.gonextcart, this.datanextcart.fradius, globalContext);
                                    // For a non-cartesian gonew, the ramp targets the look-ahead
                                    // element instead. gonextcart is offset, goappend ramps to its
                                    // start, and gonew is flattened onto goappend's new end. State
                                    // 8 later replaces the next cartesian gonew with this
                                    // gonextcart.
                                    Smc_posinfo tmp_pi0 = this.gonextcart.pistartpos;
                                    Smc_geoinfo tmp_gi0 = this.goappend;
                                    Smc_trc_gi_data tmp_dataGi0 = this.dataappend;
                                    Smc_trc_gi_data tmp_dataPi0 = this.datanextcart;
                                    this.RAMPIN(tmp_pi0, tmp_gi0, tmp_dataGi0, tmp_dataPi0, globalContext);
                                    Smc_geoinfo tmp_gonew1 = this.gonew;
                                    Smc_trc_gi_data tmp_datanew = this.datanew;
                                    Smc_trc_gi_data tmp_dataGi1 = this.dataappend;
                                    this.NonCartesianSetPosition(this.goappend.pidestpos, tmp_gonew1, tmp_datanew, tmp_dataGi1, globalContext);
                                    this.state = ((short)(8));
                                }
                            }
                        } else {
                            // At end of list with state 1, an offset copy of goappend supplies the
                            // offset end point. RampOut then turns goappend itself into the line
                            // starting there, and state 5 marks end of list.
                            if ((this.state == 6)) {
                                this.gonew = ((Smc_geoinfo)(this.goappend.__getDeepCopy(globalContext)));
                                __globalContext.Sm3cnc.Smc_singlecorr(this.gonew, this.dataappend.fradius, globalContext);
                                Smc_posinfo tmp_pi1 = this.gonew.pidestpos;
                                Smc_geoinfo tmp_gi1 = this.goappend;
                                Smc_trc_gi_data tmp_dataGi1 = this.dataappend;
                                Smc_trc_gi_data tmp_dataPi1 = this.dataappend;
                                this.RampOut(tmp_pi1, tmp_gi1, tmp_dataGi1, tmp_dataPi1, globalContext);
                                this.state = ((short)(5));
                            } else {
                                if ((this.state == 4)) {
                                    Smc_geoinfo tmp_gonew2 = this.gonew;
                                    if ((this.IsCartesianMovement(tmp_gonew2, globalContext) == true)) {
                                        // Cartesian movement
                                        if ((this.datanew.fradius == 0)) {
                                            // Radius 0 ends the offset. RampOut makes gonew start
                                            // at goappend's end, and gonew keeps its own,
                                            // un-offset destination.
                                            Smc_posinfo tmp_pi2 = this.goappend.pidestpos;
                                            Smc_geoinfo tmp_gi2 = this.gonew;
                                            Smc_trc_gi_data tmp_dataGi2 = this.datanew;
                                            Smc_trc_gi_data tmp_dataPi2 = this.dataappend;
                                            this.RampOut(tmp_pi2, tmp_gi2, tmp_dataGi2, tmp_dataPi2, globalContext);
                                            // leave correction
                                            this.state = ((short)(0));
                                        } else {
                                            // check, if rampout is needed
                                            if ((((this.datanew.fradius != this.dataappend.fradius) 
                                                        || (this.IsCorrectionPlaneEqual(this.dataappend, this.datanew, globalContext) == false)))) {
                                                // add transition ramp out and rampin
                                                Smc_posinfo tmp_pi3 = this.goappend.pidestpos;
                                                Smc_geoinfo tmp_gi3 = this.gonew;
                                                Smc_trc_gi_data tmp_dataGi3 = this.datanew;
                                                Smc_trc_gi_data tmp_dataPi3 = this.dataappend;
                                                // A changed radius or a different frame is handled
                                                // as an end followed by a restart. gonew ramps out
                                                // as in the radius 0 case, and in state 1 on the
                                                // next cycle RAMPIN reshapes this held line to lead
                                                // into the following element.
                                                this.RampOut(tmp_pi3, tmp_gi3, tmp_dataGi3, tmp_dataPi3, globalContext);
                                                this.state = ((short)(1));
                                            } else {
                                                // With the same radius and frame, DoubleCorrection
                                                // is used only when goappend is cartesian; otherwise
                                                // the run stops with 1400.
                                                if ((this.IsCartesianMovement(this.goappend, globalContext) == false)) {
                                                    this.werrorid = ((int)(1400));
                                                    this.DoBeforeLeave(globalContext);
                                                    return ;
                                                }
                                                // same correction
                                                Smc_geoinfo tmp_gonew3 = this.gonew;
                                                this.DoubleCorrection(this.datanew.fradius, tmp_gonew3, globalContext);
                                            }
                                        }
                                    } else {
                                        // not cartesian
                                        if (((this.IsCartesianMovement(this.goappend, globalContext) 
                                                    && (this.bhavegonextcart 
                                                    && (this.datanextcart.fradius == this.dataappend.fradius)))) 
                                                    && (this.IsCorrectionPlaneEqual(this.dataappend, this.datanextcart, globalContext))) {
                                            // A non-cartesian gonew in state 4 is bridged only
                                            // when goappend is cartesian and the look-ahead
                                            // element has the same radius and frame.
                                            // DoubleCorrection then joins goappend with
                                            // gonextcart, and an inserted arc (state 2) is moved
                                            // on to state 3, so the saved element is followed by
                                            // state 8.
                                            Smc_geoinfo tmp_goodd = this.gonextcart;
                                            this.DoubleCorrection(this.datanextcart.fradius, tmp_goodd, globalContext);
                                            if ((this.state == 2)) {
                                                this.state = ((short)(3));
                                            } else {
                                                this.state = ((short)(8));
                                            }
                                        }
                                        // replace pi of newGi with data from the end of append gi
                                        if (((this.state == 2) 
                                                    || (this.state == 3))) {
                                            // After an arc was inserted, gonew holds the arc and
                                            // the non-cartesian element waits in gosave, so gosave
                                            // is the one flattened onto goappend's end point.
                                            Smc_geoinfo tmp_gi4 = this.gosave;
                                            this.NonCartesianSetPosition(this.goappend.pidestpos, tmp_gi4, this.datanew, this.dataappend, globalContext);
                                        } else {
                                            Smc_geoinfo tmp_gonew4 = this.gonew;
                                            this.NonCartesianSetPosition(this.goappend.pidestpos, tmp_gonew4, this.datanew, this.dataappend, globalContext);
                                        }
                                    }
                                } else {
                                    // In state 8, a cartesian gonew is replaced by gonextcart,
                                    // which state 1 or 4 has already offset and joined. Each
                                    // non-cartesian element is flattened onto goappend's end
                                    // point.
                                    if ((this.state == 8)) {
                                        Smc_geoinfo tmp_gonew5 = this.gonew;
                                        if ((this.IsCartesianMovement(tmp_gonew5, globalContext) == true)) {
                                            this.gonew = ((Smc_geoinfo)(this.gonextcart.__getDeepCopy(globalContext)));
                                            this.state = ((short)(4));
                                        }
                                        else {
                                            // replace pi of newGi with data from the end of append gi
                                            Smc_geoinfo tmp_goodd0 = this.gonew;
                                            this.NonCartesianSetPosition(this.goappend.pidestpos, tmp_goodd0, this.datanew, this.dataappend, globalContext);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Reached by every cycle that gets this far, including state 5 and the first state-7
            // cycle. It appends the held element and holds gonew in its place.
            this.Write(globalContext);
            // State 5 sets end of list on the output and raises bdone. DoBeforeLeave then clears
            // bbusy, so later calls return early.
            if ((this.state == 5)) {
                // there is no more input data, so set the output flag and EndOfList
                this.data.bendoflist = true;
                this.bdone = true;
            }
            this.DoBeforeLeave(globalContext);
        }
        /// <summary>
        /// Common exit for __main. A nonzero werrorid forces berror, an error clears bdone and
        /// bbusy, and a finished run clears bbusy. boldexecute records bexecute so the next call
        /// can detect a rising edge, even after errors.
        /// </summary>
        public virtual void DoBeforeLeave(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            if ((this.werrorid != 0)) {
                this.berror = true;
            }
            if (this.berror) {
                this.bdone = false;
                this.bbusy = false;
            } else {
                if (this.bdone) {
                    this.bbusy = false;
                }
            }
            this.boldexecute = this.bexecute;
        }
        /// <summary>
        /// Passes every point-like value of gi through ct with vx, vy and vz as axes: the start and
        /// end positions always, plus the coefficient groups of types 5, 10 and 11. For type 5 the
        /// Z result of each call is discarded. gi's own vx, vy and vn fields are not touched here;
        /// callers set them.
        /// </summary>
        public virtual void RotateGeoInfo(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo gi, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vx, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vy, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d vz, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            this.ct.vx = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(vx.__getDeepCopy(globalContext)));
            this.ct.vy = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(vy.__getDeepCopy(globalContext)));
            this.ct.vz = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(vz.__getDeepCopy(globalContext)));
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct = this.ct;
            PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.pistartpos.dx);
            PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.pistartpos.dy);
            PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.pistartpos.dz);
            this.Rotate(tmp_ct, tmp_x, tmp_y, tmp_z, globalContext);
            gi.pistartpos.dx = tmp_x.value;
            gi.pistartpos.dy = tmp_y.value;
            gi.pistartpos.dz = tmp_z.value;
            PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct0 = this.ct;
            PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x0 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.pidestpos.dx);
            PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y0 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.pidestpos.dy);
            PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z0 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.pidestpos.dz);
            this.Rotate(tmp_ct0, tmp_x0, tmp_y0, tmp_z0, globalContext);
            gi.pidestpos.dx = tmp_x0.value;
            gi.pidestpos.dy = tmp_y0.value;
            gi.pidestpos.dz = tmp_z0.value;
            // In type 5 each Rotate call starts with a Z input of 0.
            if ((gi.imovetype == 5)) {
                double xz = 0;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct1 = this.ct;
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x1 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp1);
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y1 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp5);
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z1 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(xz);
                this.Rotate(tmp_ct1, tmp_x1, tmp_y1, tmp_z1, globalContext);
                gi.dp1 = tmp_x1.value;
                gi.dp5 = tmp_y1.value;
                double yz = 0;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct2 = this.ct;
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x2 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp2);
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y2 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp6);
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z2 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(yz);
                this.Rotate(tmp_ct2, tmp_x2, tmp_y2, tmp_z2, globalContext);
                gi.dp2 = tmp_x2.value;
                gi.dp6 = tmp_y2.value;
                double zz = 0;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct3 = this.ct;
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x3 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp3);
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y3 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp7);
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z3 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(zz);
                this.Rotate(tmp_ct3, tmp_x3, tmp_y3, tmp_z3, globalContext);
                gi.dp3 = tmp_x3.value;
                gi.dp7 = tmp_y3.value;
                double x1 = 0;
                PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct4 = this.ct;
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x4 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp4);
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y4 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp8);
                PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z4 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(x1);
                this.Rotate(tmp_ct4, tmp_x4, tmp_y4, tmp_z4, globalContext);
                gi.dp4 = tmp_x4.value;
                gi.dp8 = tmp_y4.value;
            } else {
                // Type 10 stores four x,y,z triples with a stride of 4: dp1/dp5/dp9 through
                // dp4/dp8/dp12.
                if ((gi.imovetype == 10)) {
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct5 = this.ct;
                    PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x5 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp1);
                    PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y5 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp5);
                    PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z5 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp9);
                    this.Rotate(tmp_ct5, tmp_x5, tmp_y5, tmp_z5, globalContext);
                    gi.dp1 = tmp_x5.value;
                    gi.dp5 = tmp_y5.value;
                    gi.dp9 = tmp_z5.value;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct6 = this.ct;
                    PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x6 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp2);
                    PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y6 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp6);
                    PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z6 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp10);
                    this.Rotate(tmp_ct6, tmp_x6, tmp_y6, tmp_z6, globalContext);
                    gi.dp2 = tmp_x6.value;
                    gi.dp6 = tmp_y6.value;
                    gi.dp10 = tmp_z6.value;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct7 = this.ct;
                    PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x7 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp3);
                    PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y7 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp7);
                    PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z7 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp11);
                    this.Rotate(tmp_ct7, tmp_x7, tmp_y7, tmp_z7, globalContext);
                    gi.dp3 = tmp_x7.value;
                    gi.dp7 = tmp_y7.value;
                    gi.dp11 = tmp_z7.value;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct8 = this.ct;
                    PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x8 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp4);
                    PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y8 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp8);
                    PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z8 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp12);
                    this.Rotate(tmp_ct8, tmp_x8, tmp_y8, tmp_z8, globalContext);
                    gi.dp4 = tmp_x8.value;
                    gi.dp8 = tmp_y8.value;
                    gi.dp12 = tmp_z8.value;
                } else {
                    // Type 11 stores six x,y,z triples with a stride of 6: dp1/dp7/dp13 through
                    // dp6/dp12/dp18.
                    if ((gi.imovetype == 11)) {
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct9 = this.ct;
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x9 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp1);
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y9 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp7);
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z9 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp13);
                        this.Rotate(tmp_ct9, tmp_x9, tmp_y9, tmp_z9, globalContext);
                        gi.dp1 = tmp_x9.value;
                        gi.dp7 = tmp_y9.value;
                        gi.dp13 = tmp_z9.value;
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct10 = this.ct;
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x10 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp2);
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y10 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp8);
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z10 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp14);
                        this.Rotate(tmp_ct10, tmp_x10, tmp_y10, tmp_z10, globalContext);
                        gi.dp2 = tmp_x10.value;
                        gi.dp8 = tmp_y10.value;
                        gi.dp14 = tmp_z10.value;
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct11 = this.ct;
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x11 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp3);
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y11 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp9);
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z11 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp15);
                        this.Rotate(tmp_ct11, tmp_x11, tmp_y11, tmp_z11, globalContext);
                        gi.dp3 = tmp_x11.value;
                        gi.dp9 = tmp_y11.value;
                        gi.dp15 = tmp_z11.value;
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct12 = this.ct;
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x12 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp4);
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y12 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp10);
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z12 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp16);
                        this.Rotate(tmp_ct12, tmp_x12, tmp_y12, tmp_z12, globalContext);
                        gi.dp4 = tmp_x12.value;
                        gi.dp10 = tmp_y12.value;
                        gi.dp16 = tmp_z12.value;
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct13 = this.ct;
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x13 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp5);
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y13 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp11);
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z13 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp17);
                        this.Rotate(tmp_ct13, tmp_x13, tmp_y13, tmp_z13, globalContext);
                        gi.dp5 = tmp_x13.value;
                        gi.dp11 = tmp_y13.value;
                        gi.dp17 = tmp_z13.value;
                        PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_coordinatetransformation3d tmp_ct14 = this.ct;
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_x14 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp6);
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_y14 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp12);
                        PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper tmp_z14 = new PELTELOR.ElreVia.ConvertedIECCode.DoubleWrapper(gi.dp18);
                        this.Rotate(tmp_ct14, tmp_x14, tmp_y14, tmp_z14, globalContext);
                        gi.dp6 = tmp_x14.value;
                        gi.dp12 = tmp_y14.value;
                        gi.dp18 = tmp_z14.value;
                    }
                }
            }
        }
        /// <summary>
        /// Appends the held element, if there is one, and then holds gonew with its data, so output
        /// always trails input by one element. Before appending, the start and end wauxdata are
        /// merged with the running wauxdata and the constant 3. An element rotated by
        /// PrepareGeoInfo is rotated back with its saved axes, and those axes are restored to it.
        /// </summary>
        public virtual void Write(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            if (this.bgotgoappend) {
                // For example, start 0x10, end 0x01 and running value 0x100 give 0x113 for both
                // the start and the end. The & 65535 keeps the result within 16 bits.
                this.goappend.pistartpos.wauxdata = ((this.goappend.pistartpos.wauxdata 
                        | this.goappend.pidestpos.wauxdata 
                        | this.wauxdata 
                        | 3) & 65535);
                this.goappend.pidestpos.wauxdata = (((int)(this.goappend.pistartpos.wauxdata)) & 65535);
                if (this.dataappend.bisrotated) {
                    Smc_geoinfo tmp_gi = this.goappend;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_vx = this.dataappend.vx;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_vy = this.dataappend.vy;
                    PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d tmp_vz = this.dataappend.vn;
                    this.RotateGeoInfo(tmp_gi, tmp_vx, tmp_vy, tmp_vz, globalContext);
                    this.goappend.vx = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(this.dataappend.vx.__getDeepCopy(globalContext)));
                    this.goappend.vy = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(this.dataappend.vy.__getDeepCopy(globalContext)));
                    this.goappend.vn = ((PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3math.Smc_vector3d)(this.dataappend.vn.__getDeepCopy(globalContext)));
                }
                __globalContext.Sm3cnc.Smc_appendobj(this.data, this.goappend, globalContext);
            }
            // Holding gonew here is what lets the next cycle's RAMPIN, RampOut or DoubleCorrection
            // act on this element before it is appended.
            this.goappend = ((Smc_geoinfo)(this.gonew.__getDeepCopy(globalContext)));
            this.dataappend = ((Smc_trc_gi_data)(this.datanew.__getDeepCopy(globalContext)));
            this.bgotgoappend = true;
        }
        /// <summary>
        /// Takes input entry 0 into gonew, prepares its data, adds its wauxdata to the running
        /// value and deletes it from the queue. While an offset is running and the element is
        /// non-cartesian, it also searches later entries for the next cartesian one. An error from
        /// PrepareGeoInfo returns before the deletion, so the element stays queued; a look-ahead
        /// error comes after it.
        /// </summary>
        public virtual void Read(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            this.pgi = __globalContext.Sm3cnc.Smc_getobj(this.poqdatain, 0, globalContext);
            // A null entry 0 stops the run with 1400.
            if ((((object)(this.pgi)) == __globalContext.Sm3basic.Math_Globals.null_Renamed)) {
                this.werrorid = ((int)(1400));
                return ;
            }
            this.gonew = ((Smc_geoinfo)(this.pgi.__getDeepCopy(globalContext)));
            // The held element's data serves as the previous data, so the radius and leave flag
            // pass along the element sequence. Before the first element is held there is none.
            if (this.bgotgoappend) {
                Smc_trc_gi_data tmp_datanew = this.datanew;
                Smc_geoinfo tmp_gonew = this.gonew;
                this.PrepareGeoInfo(this.dataappend, tmp_datanew, tmp_gonew, globalContext);
            } else {
                Smc_trc_gi_data tmp_datanew0 = this.datanew;
                Smc_geoinfo tmp_gonew0 = this.gonew;
                this.PrepareGeoInfo(null, tmp_datanew0, tmp_gonew0, globalContext);
            }
            if ((this.werrorid != 0)) {
                return ;
            }
            // The cast to short keeps the low 16 bits, and & 65535 then makes them non-negative
            // again. For example, 0x8000 becomes -32768 as a short and 32768 after the mask.
            this.wauxdata = ((int)((((short)((this.wauxdata | this.gonew.pistartpos.wauxdata))) & 65535)));
            // A type 120 element with ihelpid[0] == -2 is left in the queue and handed to state 7,
            // which deletes it two cycles later.
            if (((this.gonew.imovetype == 120) 
                        && (this.gonew.ihelpid[0] == -2))) {
                this.bg75append = false;
                this.state = ((short)(7));
                return ;
            }
            // delete object
            __globalContext.Sm3cnc.Smc_deleteobj(this.poqdatain, 0, globalContext);
            Smc_geoinfo tmp_gonew1 = this.gonew;
            // The look-ahead runs only while state is not 0, only for non-cartesian elements, and
            // not in state 8, where the gonextcart found by the earlier search is kept.
            if (((this.state != 0) 
                        && ((this.IsCartesianMovement(tmp_gonew1, globalContext) == false) 
                        && (this.state != 8)))) {
                this.bhavegonextcart = false;
                this.i = 0;
                // The search starts from gonew's data, so each candidate inherits its radius and
                // leave flag through the same NextRadius chain as a normally read element.
                this.datanextcart = ((Smc_trc_gi_data)(this.datanew.__getDeepCopy(globalContext)));
                // loop will be repeated until the next cart geoinfo is found or EoL
                for (; ; ) {
                    // i starts at 0 because gonew has already been deleted, so entry 0 is the
                    // element after it. Running out of entries ends the search without a match at
                    // end of list, and with 1411 otherwise.
                    this.pgi = __globalContext.Sm3cnc.Smc_getobj(this.poqdatain, PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ConversionFunctions.INT_TO_UINT(this.i), globalContext);
                    if ((((object)(this.pgi)) == __globalContext.Sm3basic.Math_Globals.null_Renamed)) {
                        if (this.poqdatain.bendoflist) {
                            break;
                        }
                        this.werrorid = ((int)(1411));
                        return ;
                    }
                    this.gonextcart = ((Smc_geoinfo)(this.pgi.__getDeepCopy(globalContext)));
                    Smc_trc_gi_data tmp_datanextcart = this.datanextcart;
                    Smc_geoinfo tmp_gonextcart = this.gonextcart;
                    // datanextcart is both the previous and the new data here. PrepareGeoInfo
                    // reads fradius and bleavecorrection before overwriting them, so the chain
                    // advances in place.
                    this.PrepareGeoInfo(this.datanextcart, tmp_datanextcart, tmp_gonextcart, globalContext);
                    if ((this.werrorid != 0)) {
                        return ;
                    }
                    Smc_geoinfo tmp_gonextcart0 = this.gonextcart;
                    if ((this.IsCartesianMovement(tmp_gonextcart0, globalContext) == true)) {
                        this.bhavegonextcart = true;
                        break;
                    }
                    this.i = ((short)((this.i + 1)));
                }
            }
        }
        /// <summary>
        /// Counterpart of RAMPIN. pi is carried from dataPi's frame into dataGi's frame and becomes
        /// gi's start x,y, gi becomes type 1 unless it is 100, and its start, end and length are
        /// recomputed. __main uses it to make gonew leave the offset path and, in state 6, to turn
        /// goappend into the last segment.
        /// </summary>
        public virtual void RampOut(PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_posinfo pi, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo gi, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_trc_gi_data dataGi, PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_trc_gi_data dataPi, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
            __GlobalContext __globalContext = (__GlobalContext)globalContext;
            pi = ((Smc_posinfo)(pi.__getDeepCopy(globalContext)));
            Smc_posinfo tmp_pi = pi;
            Smc_trc_gi_data tmp_dataPi = dataPi;
            Smc_trc_gi_data tmp_dataGi = dataGi;
            this.TransformPosInfo(tmp_pi, tmp_dataPi, tmp_dataGi, globalContext);
            gi.pistartpos.dx = pi.dx;
            gi.pistartpos.dy = pi.dy;
            // Only the start x and y were set above, so the recomputation that follows starts from
            // the original end and the new start.
            if ((gi.imovetype != 100)) {
                gi.imovetype = 1;
            }
            __globalContext.Sm3cnc.Smc_calcstartpnt(gi, globalContext);
            __globalContext.Sm3cnc.Smc_calcendpnt(gi, globalContext);
            __globalContext.Sm3cnc.Smc_calclengthgeo(gi, globalContext);
        }
    }
}
