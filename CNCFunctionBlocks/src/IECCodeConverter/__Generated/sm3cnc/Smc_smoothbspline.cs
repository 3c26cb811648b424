/*
 * Turns a stream of straight move elements from an input queue into degree-5 spline pieces and
 * writes them to its own output queue. Repeated calls to __main advance a state machine held in
 * istatus. Consecutive linear elements whose feature flags match dwfeaturemask are collected into
 * aelems, with a growing knot vector in aknots. CreateSpline converts the oldest six control
 * points into two degree-5 polynomials through Smc_deboor_convert_5, and ConvertToG11 packs them
 * into one type-11 output element before the oldest element and knot are dropped. Elements that
 * end a run, and runs shorter than five elements, are passed through unchanged, and DoBeforeLeave
 * closes each call so the status flags and execute edge detection stay current.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
    using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
    using PELTELOR.ElreVia.ConvertedIECCode;
    using System;
    using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3rbase;

    /// <summary>
    /// Holds the caller-facing inputs and outputs together with the working window; all state
    /// persists across __main calls, so one instance serves one stream.
    /// </summary>
    public class Smc_smoothbspline
    {
        /// <summary>
        /// Output queue that receives both spline pieces and passed-through elements; __main
        /// publishes it through poqdataout on every call.
        /// </summary>
        public Smc_outqueue data;
        /// <summary>
        /// Source queue captured from poqdatain; it is only refreshed while bexecute is true or in
        /// state 1, so other changes to poqdatain are ignored.
        /// </summary>
        public Smc_outqueue poqinterndatain;
        /// <summary>
        /// State machine step: 0 idle, 1 waiting for a source queue, 5 start a run, 10 collect
        /// elements, 20 window full, 30 run ended, 40 emit remaining pieces, 50 pass a short run
        /// through, 100 done, 1000 error.
        /// </summary>
        public Int16 istatus;
        /// <summary>
        /// Value of bexecute at the end of the previous call, used to detect its rising edge.
        /// </summary>
        public Boolean boldexecute;
        /// <summary>
        /// Sliding window of collected elements with capacity num_lines (10); nnumelems counts the
        /// valid prefix.
        /// </summary>
        public Smc_geoinfo[] aelems;
        public Int64 nnumelems;
        /// <summary>
        /// Knot vector for the window: six leading zeros, then one knot per element beyond the
        /// fifth, so with at least five elements nnumknots equals nnumelems + 1 until state 30
        /// appends six end knots.
        /// </summary>
        public double[] aknots;
        public Int64 nnumknots;
        /// <summary>
        /// Six control points handed to Smc_deboor_convert_5, reused first for the xyzabc pass and
        /// then for the pquvw pass.
        /// </summary>
        public vec[] ad;
        /// <summary>
        /// Copy of aknots shifted so that aknots[5] maps to 0, giving the current piece the
        /// parameter interval from aknotstmp[5] to aknotstmp[6].
        /// </summary>
        public double[] aknotstmp;
        /// <summary>
        /// Output element being built by CreateSpline, started as a deep copy of the oldest window
        /// element.
        /// </summary>
        public Smc_geoinfo geotmp;
        public Vpoly polyxyzabc;
        public Vpoly polypquvw;
        /// <summary>
        /// Per-slot sums of the two polynomials' coefficients, indexed like the Vpoly coefficient
        /// arrays 0 to 5.
        /// </summary>
        public Smc_posinfo[] apicoeffs;
        /// <summary>
        /// Scratch positions reused by ConvertToG11 for the xyzabc and pquvw halves before they are
        /// added.
        /// </summary>
        public Smc_posinfo pilhs;
        public Smc_posinfo pirhs;
        /// <summary>
        /// Element that ended a run; state 5 appends it to data after the run's own output, so the
        /// original order is kept.
        /// </summary>
        public Smc_geoinfo geobuffered;
        public Boolean bbuffered;
        /// <summary>
        /// Single bit 1 &lt;&lt; wfeatureflag; an element joins a run only if its dwfeatureflags
        /// shares this bit.
        /// </summary>
        public Int64 dwfeaturemask;
        /// <summary>
        /// Sum of the first five element lengths of a run, the reference for knot spacing in emode
        /// 1 and 2.
        /// </summary>
        public double dbaselength;
        /// <summary>
        /// Capacities matching the sizes of aelems (10) and aknots (16): a run reaches state 30
        /// with at most nine elements and ten knots, and six end knots bring that to 16.
        /// </summary>
        public Int64 num_lines;
        public Int64 num_knots;
        /// <summary>
        /// Inputs read by __main: bexecute starts work on its rising edge and, once false, lets
        /// status 100 or 1000 return to 0; poqdatain is the source queue; pbybufferoutqueue and
        /// nsizeoutqueue are applied to data on each call; emode selects knot spacing; wfeatureflag
        /// picks the feature bit.
        /// </summary>
        public Boolean bexecute;
        public Smc_outqueue poqdatain;
        public Int64 nsizeoutqueue;
        public Smc_geoinfo[] pbybufferoutqueue;
        public Int16 emode;
        public Int32 wfeatureflag;
        /// <summary>
        /// Outputs derived from istatus by DoBeforeLeave; werrorid holds 1900 for a feature flag
        /// above 31, 1501 for a source queue with an unexpected struct id, 1901 or 1902 for
        /// rejected elements and 1001 when CreateSpline fails.
        /// </summary>
        public Boolean bdone;
        public Boolean bbusy;
        public Boolean berror;
        public Int32 werrorid;
        public Smc_outqueue poqdataout;

        /// <summary>
        /// Builds all members through FB_Init, so a new instance starts in state 0 with an empty
        /// window.
        /// </summary>
        public Smc_smoothbspline(IGlobalContext globalContext)
        {
            __GlobalContext context1 = (__GlobalContext)globalContext;
            this.FB_Init(false, false, globalContext);
        }

        /// <summary>
        /// Allocates every array and nested object up front; the rest of the class indexes these
        /// slots without null checks, so any new array element must also be created here.
        /// </summary>
        public virtual void __init(IGlobalContext globalContext)
        {
            __GlobalContext context1 = (__GlobalContext)globalContext;
            this.data = new Smc_outqueue(globalContext);
            this.data.bygenerator = 19;
            this.poqinterndatain = null;
            this.istatus = 0;
            this.boldexecute = false;
            this.aelems = __Predefined.__ArrayCopy.__CREATE_2(new int[]{10}, globalContext);
            {
                int elementCount = 10;
                int index1 = 0;
                while (index1 < elementCount)
                {
                    this.aelems[index1] = new Smc_geoinfo(globalContext);
                    index1++;
                }
            }
            this.nnumelems = (long)0;
            this.aknots = __Predefined.__ArrayCopy.__CREATE_0(new int[]{16}, globalContext);
            this.nnumknots = (long)0;
            this.ad = __Predefined.__ArrayCopy.__CREATE_11(new int[]{6}, globalContext);
            this.ad[0] = new vec(globalContext);
            this.ad[1] = new vec(globalContext);
            this.ad[2] = new vec(globalContext);
            this.ad[3] = new vec(globalContext);
            this.ad[4] = new vec(globalContext);
            this.ad[5] = new vec(globalContext);
            this.aknotstmp = __Predefined.__ArrayCopy.__CREATE_0(new int[]{16}, globalContext);
            this.geotmp = new Smc_geoinfo(globalContext);
            this.polyxyzabc = new Vpoly(globalContext);
            this.polypquvw = new Vpoly(globalContext);
            this.apicoeffs = __Predefined.__ArrayCopy.__CREATE_12(new int[]{6}, globalContext);
            this.apicoeffs[0] = new Smc_posinfo(globalContext);
            this.apicoeffs[1] = new Smc_posinfo(globalContext);
            this.apicoeffs[2] = new Smc_posinfo(globalContext);
            this.apicoeffs[3] = new Smc_posinfo(globalContext);
            this.apicoeffs[4] = new Smc_posinfo(globalContext);
            this.apicoeffs[5] = new Smc_posinfo(globalContext);
            this.pilhs = new Smc_posinfo(globalContext);
            this.pirhs = new Smc_posinfo(globalContext);
            this.geobuffered = new Smc_geoinfo(globalContext);
            this.bbuffered = false;
            this.dwfeaturemask = (long)0;
            this.dbaselength = 0.0;
            this.num_lines = (long)10;
            this.num_knots = (long)16;
            this.bexecute = false;
            this.poqdatain = null;
            this.nsizeoutqueue = (long)0;
            this.pbybufferoutqueue = null;
            this.emode = (Int16)0;
            this.wfeatureflag = 0;
            this.bdone = false;
            this.bbusy = false;
            this.berror = false;
            this.werrorid = 0;
            this.poqdataout = null;
        }

        /// <summary>
        /// Creates a fresh instance and copies this one's state into it through __MOVE.
        /// </summary>
        public virtual object __getDeepCopy(IGlobalContext globalContext)
        {
            __GlobalContext context1 = (__GlobalContext)globalContext;
            Smc_smoothbspline smoothbspline1 = new Smc_smoothbspline(globalContext);
            smoothbspline1.__MOVE(this, globalContext);
            return smoothbspline1;
        }

        /// <summary>
        /// Copies state from obj: nested objects are deep-copied and arrays go through
        /// __ArrayCopy.__MOVE, but the queue and buffer references are shared, so the copy reads
        /// the same source queue and, until its next __main call, publishes the source instance's
        /// data queue through poqdataout.
        /// </summary>
        public virtual void __MOVE(object obj, IGlobalContext globalContext)
        {
            Smc_smoothbspline smoothbspline1 = (Smc_smoothbspline)obj;
            this.data = (Smc_outqueue)smoothbspline1.data.__getDeepCopy(globalContext);
            this.poqinterndatain = smoothbspline1.poqinterndatain;
            this.istatus = smoothbspline1.istatus;
            this.boldexecute = smoothbspline1.boldexecute;
            __Predefined.__ArrayCopy.__MOVE(smoothbspline1.aelems, this.aelems, globalContext);
            this.nnumelems = smoothbspline1.nnumelems;
            __Predefined.__ArrayCopy.__MOVE(smoothbspline1.aknots, this.aknots, globalContext);
            this.nnumknots = smoothbspline1.nnumknots;
            __Predefined.__ArrayCopy.__MOVE(smoothbspline1.ad, this.ad, globalContext);
            __Predefined.__ArrayCopy.__MOVE(smoothbspline1.aknotstmp, this.aknotstmp, globalContext);
            this.geotmp = (Smc_geoinfo)smoothbspline1.geotmp.__getDeepCopy(globalContext);
            this.polyxyzabc = (Vpoly)smoothbspline1.polyxyzabc.__getDeepCopy(globalContext);
            this.polypquvw = (Vpoly)smoothbspline1.polypquvw.__getDeepCopy(globalContext);
            __Predefined.__ArrayCopy.__MOVE(smoothbspline1.apicoeffs, this.apicoeffs, globalContext);
            this.pilhs = (Smc_posinfo)smoothbspline1.pilhs.__getDeepCopy(globalContext);
            this.pirhs = (Smc_posinfo)smoothbspline1.pirhs.__getDeepCopy(globalContext);
            this.geobuffered = (Smc_geoinfo)smoothbspline1.geobuffered.__getDeepCopy(globalContext);
            this.bbuffered = smoothbspline1.bbuffered;
            this.dwfeaturemask = smoothbspline1.dwfeaturemask;
            this.dbaselength = smoothbspline1.dbaselength;
            this.num_lines = smoothbspline1.num_lines;
            this.num_knots = smoothbspline1.num_knots;
            this.bexecute = smoothbspline1.bexecute;
            this.poqdatain = smoothbspline1.poqdatain;
            this.nsizeoutqueue = smoothbspline1.nsizeoutqueue;
            this.pbybufferoutqueue = smoothbspline1.pbybufferoutqueue;
            this.emode = smoothbspline1.emode;
            this.wfeatureflag = smoothbspline1.wfeatureflag;
            this.bdone = smoothbspline1.bdone;
            this.bbusy = smoothbspline1.bbusy;
            this.berror = smoothbspline1.berror;
            this.werrorid = smoothbspline1.werrorid;
            this.poqdataout = smoothbspline1.poqdataout;
        }

        /// <summary>
        /// Called from the constructor; it returns false in every case.
        /// </summary>
        public virtual Boolean FB_Init(Boolean bInitRetains, Boolean bInCopyCode, IGlobalContext globalContext)
        {
            this.__init(globalContext);
            return false;
        }

        /// <summary>
        /// Unpacks a dense vector into named axes: each set bit of wauxdata, from 1 (dx) through
        /// 2048 (da6), takes the next entry of v.a, stopping once max_vec_dim entries are used.
        /// Example: wauxdata 1+2+4+16 maps v.a[0..3] to dx, dy, dz and db. Axes whose bit is clear
        /// keep whatever Smc_posinfoinit leaves in them.
        /// </summary>
        public virtual void ConvertVecToPosInfo(Int32 wauxdata, Smc_posinfo pi, vec v, IGlobalContext globalContext)
        {
            __GlobalContext context1 = (__GlobalContext)globalContext;
            // Index of the next unread entry in v.a.
            Int64 num1 = 0;
            context1.Sm3cnc.Smc_posinfoinit(pi, globalContext);
            // Only the low 16 bits are kept as the position's axis mask.
            pi.wauxdata = wauxdata & 65535;
            // The & evaluates both sides, but v.a is only read inside the branch, so the
            // max_vec_dim test still guards the index.
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(1)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                pi.dx = v.a[((Int32)num1)];
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(2)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                pi.dy = v.a[((Int32)num1)];
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(4)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                pi.dz = v.a[((Int32)num1)];
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(8)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                pi.da = v.a[((Int32)num1)];
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(16)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                pi.db = v.a[((Int32)num1)];
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(32)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                pi.dc = v.a[((Int32)num1)];
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(64)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                pi.da1 = v.a[((Int32)num1)];
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(128)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                pi.da2 = v.a[((Int32)num1)];
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(256)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                pi.da3 = v.a[((Int32)num1)];
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(512)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                pi.da4 = v.a[((Int32)num1)];
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(1024)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                pi.da5 = v.a[((Int32)num1)];
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(2048)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                pi.da6 = v.a[((Int32)num1)];
                num1 = num1 + (long)1;
            }
        }

        public virtual Boolean Fb_exit(Boolean bInCopyCode, IGlobalContext globalContext)
        {
            return false;
        }

        /// <summary>
        /// Builds a type-11 element from the two degree-5 polynomials over parameters dt1 to dt2.
        /// The coefficient sums go into dp1 to dp18 and the values at both ends into pistartpos and
        /// pidestpos. For the a, b and c axes present, the xyzabc v_s vectors at both ends, scaled
        /// by dt2 - dt1, go into da3 to da5.
        /// </summary>
        public virtual void ConvertToG11(double dt1, double dt2, Int32 wauxdataxyzabc, Int32 wauxdatapquvw, Smc_geoinfo geo, Vpoly polyxyzabc, Vpoly polypquvw, IGlobalContext globalContext)
        {
            __GlobalContext context1 = (__GlobalContext)globalContext;
            Int64 num1 = 0;
            DynVState dynVState1 = new DynVState(globalContext);
            DynVState dynVState2 = new DynVState(globalContext);
            vec vec1 = new vec(globalContext);
            vec vec2 = new vec(globalContext);
            double num2 = 0.0;
            // Six coefficients are needed, indexed 0 to 5 below.
            context1.Sm3rbase.Assert(polyxyzabc.deg == (long)5, globalContext);
            geo.imovetype = (Int16)11;
            geo.dt1 = dt1;
            geo.dt2 = dt2;
            // When called from CreateSpline the two masks cover disjoint bits (1 to 32 and 64 to
            // 1024), so each sum combines values for different axes.
            for (num1 = 0; num1 <= (long)5; num1 = (num1 + (long)1) & uint.MaxValue)
            {
                Smc_posinfo pi1 = this.pilhs;
                vec v1 = polyxyzabc.ad[((Int32)num1)];
                this.ConvertVecToPosInfo(wauxdataxyzabc, pi1, v1, globalContext);
                Smc_posinfo pi2 = this.pirhs;
                vec v2 = polypquvw.ad[((Int32)num1)];
                this.ConvertVecToPosInfo(wauxdatapquvw, pi2, v2, globalContext);
                context1.Sm3cnc.Smc_posinfoadd(this.apicoeffs[((Int32)num1)], this.pilhs, this.pirhs, globalContext);
            }
            // Slot 0 goes to dp6, dp12 and dp18 and slot 5 to dp1, dp7 and dp13, so dp1-dp6,
            // dp7-dp12 and dp13-dp18 hold x, y and z in reverse slot order; only x, y and z are
            // stored here.
            geo.dp6 = this.apicoeffs[0].dx;
            geo.dp12 = this.apicoeffs[0].dy;
            geo.dp18 = this.apicoeffs[0].dz;
            geo.dp5 = this.apicoeffs[1].dx;
            geo.dp11 = this.apicoeffs[1].dy;
            geo.dp17 = this.apicoeffs[1].dz;
            geo.dp4 = this.apicoeffs[2].dx;
            geo.dp10 = this.apicoeffs[2].dy;
            geo.dp16 = this.apicoeffs[2].dz;
            geo.dp3 = this.apicoeffs[3].dx;
            geo.dp9 = this.apicoeffs[3].dy;
            geo.dp15 = this.apicoeffs[3].dz;
            geo.dp2 = this.apicoeffs[4].dx;
            geo.dp8 = this.apicoeffs[4].dy;
            geo.dp14 = this.apicoeffs[4].dz;
            geo.dp1 = this.apicoeffs[5].dx;
            geo.dp7 = this.apicoeffs[5].dy;
            geo.dp13 = this.apicoeffs[5].dz;
            // xyzabc is evaluated with Vpoly_evalderivs because its v_s vectors are needed below;
            // pquvw is only evaluated by value.
            DynVState dynVState3 = dynVState1;
            Vpoly vpoly1 = polyxyzabc;
            context1.Sm3rbase.Vpoly_evalderivs(dt1, dynVState3, vpoly1, globalContext);
            DynVState dynVState4 = dynVState2;
            Vpoly vpoly2 = polyxyzabc;
            context1.Sm3rbase.Vpoly_evalderivs(dt2, dynVState4, vpoly2, globalContext);
            vec vec3 = vec1;
            Vpoly vpoly3 = polypquvw;
            context1.Sm3rbase.Vpoly_eval(dt1, vec3, vpoly3, globalContext);
            vec vec4 = vec2;
            Vpoly vpoly4 = polypquvw;
            context1.Sm3rbase.Vpoly_eval(dt2, vec4, vpoly4, globalContext);
            Smc_posinfo pi3 = this.pilhs;
            vec v3 = dynVState1.v;
            this.ConvertVecToPosInfo(wauxdataxyzabc, pi3, v3, globalContext);
            Smc_posinfo pi4 = this.pirhs;
            vec v4 = vec1;
            this.ConvertVecToPosInfo(wauxdatapquvw, pi4, v4, globalContext);
            context1.Sm3cnc.Smc_posinfoadd(geo.pistartpos, this.pilhs, this.pirhs, globalContext);
            Smc_posinfo pi5 = this.pilhs;
            vec v5 = dynVState2.v;
            this.ConvertVecToPosInfo(wauxdataxyzabc, pi5, v5, globalContext);
            Smc_posinfo pi6 = this.pirhs;
            vec v6 = vec2;
            this.ConvertVecToPosInfo(wauxdatapquvw, pi6, v6, globalContext);
            context1.Sm3cnc.Smc_posinfoadd(geo.pidestpos, this.pilhs, this.pirhs, globalContext);
            // Runs after both positions and the coefficients are filled, and before pilhs and
            // pirhs are reused for the v_s vectors.
            context1.Sm3cnc.Smc_calclengthgeo(geo, globalContext);
            // Both ends use wauxdataxyzabc because both v_s vectors come from polyxyzabc; pilhs
            // now holds the start values and pirhs the end values.
            Smc_posinfo pi7 = this.pilhs;
            vec v7 = dynVState1.v_s;
            this.ConvertVecToPosInfo(wauxdataxyzabc, pi7, v7, globalContext);
            Smc_posinfo pi8 = this.pirhs;
            vec v8 = dynVState2.v_s;
            this.ConvertVecToPosInfo(wauxdataxyzabc, pi8, v8, globalContext);
            // Width of the parameter interval; with dt1 = 0 and dt2 = 1.5, an a-axis v_s value of
            // 2 gives da3 = 3.
            num2 = dt2 - dt1;
            // Bits 8, 16 and 32 (a, b, c) write into da3, da4 and da5; CreateSpline clears bits
            // 256, 512 and 1024 whenever these are set, so the pquvw polynomial never also fills
            // those fields.
            if ((wauxdataxyzabc & __Predefined.__ConversionFunctions.INT_TO_WORD(8)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0))
            {
                geo.pistartpos.da3 = this.pilhs.da * num2;
                geo.pidestpos.da3 = this.pirhs.da * num2;
            }
            if ((wauxdataxyzabc & __Predefined.__ConversionFunctions.INT_TO_WORD(16)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0))
            {
                geo.pistartpos.da4 = this.pilhs.db * num2;
                geo.pidestpos.da4 = this.pirhs.db * num2;
            }
            if ((wauxdataxyzabc & __Predefined.__ConversionFunctions.INT_TO_WORD(32)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0))
            {
                geo.pistartpos.da5 = this.pilhs.dc * num2;
                geo.pidestpos.da5 = this.pirhs.dc * num2;
            }
        }

        /// <summary>
        /// Must run before every return from __main: it derives the flags (busy 1-99, done 100,
        /// error above 100, so 1000 counts as an error and 0 as none) and records bexecute so the
        /// next call can see a rising edge.
        /// </summary>
        public virtual void DoBeforeLeave(IGlobalContext globalContext)
        {
            this.bbusy = (Boolean)((this.istatus > (short)0) & (this.istatus < (short)100));
            this.bdone = (Boolean)(this.istatus == (short)100);
            this.berror = (Boolean)(this.istatus > (short)100);
            this.boldexecute = this.bexecute;
        }

        /// <summary>
        /// Turns the oldest part of the window into one output piece. It builds an axis mask from
        /// the elements, packs six control points for each axis group, converts them twice with the
        /// shifted knots and calls ConvertToG11 for the first knot interval. It then drops the
        /// oldest element and knot and appends the piece to data. When either conversion fails it
        /// returns false before aelems or aknots are changed.
        /// </summary>
        public virtual Boolean CreateSpline(IGlobalContext globalContext)
        {
            __GlobalContext context1 = (__GlobalContext)globalContext;
            Int64 num1 = 0;
            Int32 num2 = 0;
            Int32 num3 = 0;
            Int32 num4 = 0;
            context1.Sm3rbase.Assert((this.nnumelems >= (long)5) & (this.nnumknots >= (long)10), globalContext);
            // x, y and z (bits 1, 2 and 4) are always included; the loop adds every axis used by
            // the first six element slots.
            num2 = 7;
            for (num1 = 0; num1 <= (long)5; num1 = (num1 + (long)1) & uint.MaxValue)
            {
                num2 = ((num2 | (Int32)this.aelems[((Int32)num1)].pistartpos.wauxdata) | (Int32)this.aelems[((Int32)num1)].pidestpos.wauxdata) & 65535;
            }
            // a, b and c later take da3 to da5 in the output (see ConvertToG11), so the matching
            // bits 256, 512 and 1024 are removed.
            if ((num2 & __Predefined.__ConversionFunctions.INT_TO_WORD(8)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0))
            {
                num2 = num2 & ~__Predefined.__ConversionFunctions.INT_TO_WORD(256) & 65535;
            }
            if ((num2 & __Predefined.__ConversionFunctions.INT_TO_WORD(16)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0))
            {
                num2 = num2 & ~__Predefined.__ConversionFunctions.INT_TO_WORD(512) & 65535;
            }
            if ((num2 & __Predefined.__ConversionFunctions.INT_TO_WORD(32)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0))
            {
                num2 = num2 & ~__Predefined.__ConversionFunctions.INT_TO_WORD(1024) & 65535;
            }
            // Shifts the knots so aknots[5] becomes 0; knots 0,0,0,0,0,0,1,2.5 stay as they are,
            // while after one removal a vector starting 0,0,0,0,0,1,2.5 becomes
            // -1,-1,-1,-1,-1,0,1.5.
            for (num1 = 0; num1 < this.nnumknots; num1 = (num1 + (long)1) & uint.MaxValue)
            {
                this.aknotstmp[((Int32)num1)] = this.aknots[((Int32)num1)] - this.aknots[5];
            }
            // Mask 63 keeps bits 1 to 32 (x, y, z, a, b, c) for the first polynomial.
            num3 = (num2 & 63) & 65535;
            vec v1 = this.ad[0];
            Smc_posinfo pi1 = this.aelems[0].pistartpos;
            this.ConvertPosInfoToVec(num3, v1, pi1, globalContext);
            // Control point i+1 is the end of element i, so five elements give six points.
            for (num1 = 0; num1 < (long)5; num1 = (num1 + (long)1) & uint.MaxValue)
            {
                vec v2 = this.ad[((Int32)(num1 + (long)1))];
                Smc_posinfo pi2 = this.aelems[((Int32)num1)].pidestpos;
                this.ConvertPosInfoToVec(num3, v2, pi2, globalContext);
            }
            Vpoly vpoly1 = this.polyxyzabc;
            Double[] aknots1 = this.aknotstmp;
            vec[] ad1 = this.ad;
            if (!(context1.Sm3cnc.Smc_deboor_convert_5(vpoly1, aknots1, ad1, globalContext)))
            {
                return false;
            }
            // Mask 1984 is 64+128+256+512+1024, the axes of the second polynomial; bit 2048 is in
            // neither mask.
            num4 = (num2 & 1984) & 65535;
            vec v3 = this.ad[0];
            Smc_posinfo pi3 = this.aelems[0].pistartpos;
            this.ConvertPosInfoToVec(num4, v3, pi3, globalContext);
            for (num1 = 0; num1 < (long)5; num1 = (num1 + (long)1) & uint.MaxValue)
            {
                vec v4 = this.ad[((Int32)(num1 + (long)1))];
                Smc_posinfo pi4 = this.aelems[((Int32)num1)].pidestpos;
                this.ConvertPosInfoToVec(num4, v4, pi4, globalContext);
            }
            Vpoly vpoly2 = this.polypquvw;
            Double[] aknots2 = this.aknotstmp;
            vec[] ad2 = this.ad;
            if (!(context1.Sm3cnc.Smc_deboor_convert_5(vpoly2, aknots2, ad2, globalContext)))
            {
                return false;
            }
            // Copying element 0 keeps its other fields for the output piece; ConvertToG11 then
            // overwrites the move type, parameters, coefficients and positions.
            this.geotmp = (Smc_geoinfo)this.aelems[0].__getDeepCopy(globalContext);
            Smc_geoinfo smc_geoinfo1 = this.geotmp;
            Vpoly vpoly3 = this.polyxyzabc;
            Vpoly vpoly4 = this.polypquvw;
            // aknotstmp[5] is 0 by construction, so the piece spans from 0 to the next knot.
            this.ConvertToG11(this.aknotstmp[5], this.aknotstmp[6], num3, num4, smc_geoinfo1, vpoly3, vpoly4, globalContext);
            // Each success removes one element and one knot, leaving the difference between
            // nnumknots and nnumelems unchanged.
            this.RemoveFirstElem(globalContext);
            this.RemoveFirstKnot(globalContext);
            context1.Sm3cnc.Smc_appendobj(this.data, this.geotmp, globalContext);
            return true;
        }

        /// <summary>
        /// Shifts aknots left by one slot and shrinks the count; an empty vector fails the
        /// assertion, and the count is kept within 32 bits.
        /// </summary>
        public virtual void RemoveFirstKnot(IGlobalContext globalContext)
        {
            __GlobalContext context1 = (__GlobalContext)globalContext;
            Int64 num1 = 0;
            context1.Sm3rbase.Assert(this.nnumknots > (long)0, globalContext);
            for (num1 = 0; (num1 + (long)1) < this.nnumknots; num1 = (num1 + (long)1) & uint.MaxValue)
            {
                this.aknots[((Int32)num1)] = this.aknots[((Int32)(num1 + (long)1))];
            }
            this.nnumknots = (this.nnumknots - (long)1) & unchecked((long)((ulong)uint.MaxValue));
        }

        /// <summary>
        /// Inverse of ConvertVecToPosInfo: packs each selected axis into consecutive v.a entries in
        /// bit order; entries past the packed count keep their older values.
        /// </summary>
        public virtual void ConvertPosInfoToVec(Int32 wauxdata, vec v, Smc_posinfo pi, IGlobalContext globalContext)
        {
            __GlobalContext context1 = (__GlobalContext)globalContext;
            Int64 num1 = 0;
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(1)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                v.a[((Int32)num1)] = pi.dx;
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(2)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                v.a[((Int32)num1)] = pi.dy;
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(4)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                v.a[((Int32)num1)] = pi.dz;
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(8)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                v.a[((Int32)num1)] = pi.da;
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(16)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                v.a[((Int32)num1)] = pi.db;
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(32)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                v.a[((Int32)num1)] = pi.dc;
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(64)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                v.a[((Int32)num1)] = pi.da1;
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(128)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                v.a[((Int32)num1)] = pi.da2;
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(256)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                v.a[((Int32)num1)] = pi.da3;
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(512)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                v.a[((Int32)num1)] = pi.da4;
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(1024)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                v.a[((Int32)num1)] = pi.da5;
                num1 = num1 + (long)1;
            }
            if ((num1 < context1.Sm3rbase.Rbase_constants.max_vec_dim) & ((wauxdata & __Predefined.__ConversionFunctions.INT_TO_WORD(2048)) != __Predefined.__ConversionFunctions.INT_TO_WORD(0)))
            {
                v.a[((Int32)num1)] = pi.da6;
                num1 = num1 + (long)1;
            }
            // Records how many entries were packed, e.g. 4 for mask 1+2+4+16.
            v.n = (int)num1;
        }

        /// <summary>
        /// Shifts aelems left by deep-copying each later slot, so no two slots share an object; the
        /// last old slot stays in place but falls outside nnumelems.
        /// </summary>
        public virtual void RemoveFirstElem(IGlobalContext globalContext)
        {
            __GlobalContext context1 = (__GlobalContext)globalContext;
            Int64 num1 = 0;
            context1.Sm3rbase.Assert(this.nnumelems > (long)0, globalContext);
            for (num1 = 0; (num1 + (long)1) < this.nnumelems; num1 = (num1 + (long)1) & uint.MaxValue)
            {
                this.aelems[((Int32)num1)] = (Smc_geoinfo)this.aelems[((Int32)(num1 + (long)1))].__getDeepCopy(globalContext);
            }
            this.nnumelems = (this.nnumelems - (long)1) & unchecked((long)((ulong)uint.MaxValue));
        }

        /// <summary>
        /// Sums dlength over the half-open range from istart up to iend - 1, e.g. istart 1 and iend
        /// 5 add elements 1 to 4; equal bounds return 0.
        /// </summary>
        public virtual double SumElemLengths(Int64 istart, Int64 iend, IGlobalContext globalContext)
        {
            __GlobalContext context1 = (__GlobalContext)globalContext;
            double num1 = 0.0;
            Int64 num2 = 0;
            context1.Sm3rbase.Assert((istart <= iend) & (iend <= this.nnumelems), globalContext);
            for (num2 = istart & uint.MaxValue; num2 < iend; num2 = (num2 + (long)1) & uint.MaxValue)
            {
                num1 = num1 + this.aelems[((Int32)num2)].dlength;
            }
            return num1;
        }

        /// <summary>
        /// Advances the state machine by one step per call. Apart from the starting-edge call, each
        /// call refreshes the output buffer and capacity, checks that the queues are usable, runs
        /// the step selected by istatus and ends in DoBeforeLeave.
        /// </summary>
        public virtual void __main(IGlobalContext globalContext)
        {
            __GlobalContext context1 = (__GlobalContext)globalContext;
            Smc_geoinfo smc_geoinfo1 = null;
            double num1 = 0.0;
            double num2 = 0.0;
            // Rebound on every call, including the starting edge, so callers see this instance's
            // queue.
            this.poqdataout = this.data;
            if (this.bexecute)
            {
                this.poqinterndatain = this.poqdatain;
                // Rising edge of bexecute: resets the queue and window, validates the feature bit
                // and moves to state 1; this call does nothing more.
                if (!(this.boldexecute))
                {
                    context1.Sm3cnc.Smc_outqueueinit(this.data, globalContext);
                    this.data.bendoflist = false;
                    this.nnumelems = (long)0;
                    this.nnumknots = (long)0;
                    this.bbuffered = false;
                    this.dbaselength = 0.0;
                    // A shift above 31 does not fit the 32-bit mask, so such values fail with
                    // 1900.
                    if (this.wfeatureflag > 31)
                    {
                        this.istatus = (short)1000;
                        this.werrorid = 1900;
                        this.DoBeforeLeave(globalContext);
                        return;
                    }
                    // For example, wfeatureflag 3 gives mask 8.
                    this.dwfeaturemask = (1 << this.wfeatureflag) & 4294967295L;
                    this.istatus = (short)1;
                    this.DoBeforeLeave(globalContext);
                    return;
                }
            }
            // Reapplied on every call, so changes to these inputs take effect while running.
            this.data.pbybuffer = this.pbybufferoutqueue;
            context1.Sm3cnc.Smc_setqueuecapacity(this.data, this.nsizeoutqueue, globalContext);
            if (this.istatus == (short)0)
            {
                this.DoBeforeLeave(globalContext);
                return;
            }
            // Waits for a source queue; until one is given the status stays at 1.
            if (this.istatus == (short)1)
            {
                this.poqinterndatain = this.poqdatain;
                if (this.poqinterndatain != context1.Sm3basic.Math_Globals.null_Renamed)
                {
                    this.istatus = (short)5;
                }
            }
            // In active states the step waits, without an error, while the source queue, output
            // buffer or capacity is missing or while data is full, so the window never advances
            // when the output cannot take more.
            if ((this.istatus != (short)100) && (this.istatus != (short)1000))
            {
                if (((this.poqinterndatain == context1.Sm3basic.Math_Globals.null_Renamed) | (this.pbybufferoutqueue == context1.Sm3basic.Math_Globals.null_Renamed)) | (this.nsizeoutqueue == (long)0))
                {
                    this.DoBeforeLeave(globalContext);
                    return;
                }
                // Checked on every active call rather than once, because poqinterndatain can
                // change while bexecute is true.
                if (this.poqinterndatain.woutqueuestructid != 39032)
                {
                    this.istatus = (short)1000;
                    this.werrorid = 1501;
                    this.DoBeforeLeave(globalContext);
                    return;
                }
                // The output carries the input's program name, refreshed on each call.
                this.data.strprogramname.__MOVE(this.poqinterndatain.strprogramname);
                if (this.data.bfull)
                {
                    this.DoBeforeLeave(globalContext);
                    return;
                }
            }
            // Starts a run: flushes the element that ended the previous run, then either finishes,
            // when the source is empty and ended, or resets the window with six zero knots, the
            // clamped start of a degree-5 knot vector.
            if (this.istatus == (short)5)
            {
                if (this.bbuffered)
                {
                    context1.Sm3cnc.Smc_appendobj(this.data, this.geobuffered, globalContext);
                }
                this.bbuffered = false;
                if (((Int64)context1.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == (long)0) && this.poqinterndatain.bendoflist)
                {
                    this.data.bendoflist = true;
                    this.istatus = (short)100;
                }
                else
                {
                    this.aknots[0] = 0.0;
                    this.aknots[1] = 0.0;
                    this.aknots[2] = 0.0;
                    this.aknots[3] = 0.0;
                    this.aknots[4] = 0.0;
                    this.aknots[5] = 0.0;
                    this.nnumknots = (long)6;
                    this.nnumelems = (long)0;
                    this.dbaselength = 0.0;
                    this.istatus = (short)10;
                }
            }
            else if (this.istatus == (short)10)
            {
                // Collects one element per call; the window never holds num_lines elements here
                // because state 20 removes one before returning to 10.
                context1.Sm3rbase.Assert(this.nnumelems < this.num_lines, globalContext);
                // An empty source only ends the run once bendoflist is set; otherwise the state
                // waits.
                if ((Int64)context1.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == (long)0)
                {
                    if (this.poqinterndatain.bendoflist)
                    {
                        this.istatus = (short)30;
                    }
                }
                else
                {
                    smc_geoinfo1 = context1.Sm3cnc.Smc_getobj(this.poqinterndatain, 0, globalContext);
                    // Move-type-120 objects marked -3 on an earlier call are deleted here without
                    // further handling.
                    if ((smc_geoinfo1.imovetype == (short)120) & (smc_geoinfo1.ihelpid[0] == -3L))
                    {
                        context1.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                        this.DoBeforeLeave(globalContext);
                        return;
                    }
                    // Anything that is not a linear move (type 1), has zero length or lacks the
                    // feature bit ends the run; a copy is kept in geobuffered and the source
                    // object is still handled below.
                    if (((smc_geoinfo1.imovetype != (short)1) | (smc_geoinfo1.dlength == 0.0)) | ((Int64)smc_geoinfo1.dwfeatureflags & this.dwfeaturemask) == (long)0)
                    {
                        this.geobuffered = (Smc_geoinfo)smc_geoinfo1.__getDeepCopy(globalContext);
                        this.bbuffered = true;
                        this.istatus = (short)30;
                    }
                    else
                    {
                        // Qualifying linear elements must be 3D (else 1902) and have ihelpid[0]
                        // equal to 0 (else 1901).
                        if (!(smc_geoinfo1.b3dmode))
                        {
                            this.istatus = (short)1000;
                            this.werrorid = 1902;
                            this.DoBeforeLeave(globalContext);
                            return;
                        }
                        if (smc_geoinfo1.ihelpid[0] != 0L)
                        {
                            this.istatus = (short)1000;
                            this.werrorid = 1901;
                            this.DoBeforeLeave(globalContext);
                            return;
                        }
                        this.aelems[((Int32)this.nnumelems)] = (Smc_geoinfo)smc_geoinfo1.__getDeepCopy(globalContext);
                        this.nnumelems = (this.nnumelems + (long)1) & unchecked((long)((ulong)uint.MaxValue));
                        // The fifth element fixes the base length; from the sixth on, each element
                        // adds one knot after the previous one.
                        if (this.nnumelems == (long)5)
                        {
                            this.dbaselength = this.SumElemLengths(0, (long)5, globalContext);
                        }
                        else if (this.nnumelems > (long)5)
                        {
                            // Knot step: emode 0 or an unknown mode gives 1, emode 1 the ratio of
                            // recent length to base length, emode 2 its square root. The recent
                            // length covers the five elements before the newest; for nnumelems 6
                            // that is elements 0-4, whose sum equals dbaselength and gives 1,
                            // while a later sum of 15 against a base of 10 gives 1.5.
                            if ((Int32)this.emode == 0)
                            {
                                num2 = 1.0;
                            }
                            else if ((Int32)this.emode == 1)
                            {
                                num2 = this.SumElemLengths(this.nnumelems - (long)6, this.nnumelems - (long)1, globalContext) / this.dbaselength;
                            }
                            else if ((Int32)this.emode == 2)
                            {
                                num2 = (double)Math.Sqrt(this.SumElemLengths(this.nnumelems - (long)6, this.nnumelems - (long)1, globalContext) / this.dbaselength);
                            }
                            else
                            {
                                num2 = 1.0;
                            }
                            this.aknots[((Int32)this.nnumknots)] = this.aknots[((Int32)(this.nnumknots - (long)1))] + num2;
                            this.nnumknots = (this.nnumknots + (long)1) & unchecked((long)((ulong)uint.MaxValue));
                        }
                        // A full window hands over to state 20 for the next piece.
                        if (this.nnumelems == this.num_lines)
                        {
                            this.istatus = (short)20;
                        }
                    }
                    // A type-120 object with ihelpid[0] equal to -2 is left in the source and
                    // relabelled -3 on the object returned by Smc_getobj, so the -3 test above
                    // deletes it on a later call; it was already copied to geobuffered, so it is
                    // output once. All other objects are deleted now.
                    if ((smc_geoinfo1.imovetype == (short)120) & (smc_geoinfo1.ihelpid[0] == -2L))
                    {
                        smc_geoinfo1.ihelpid[0] = -3;
                    }
                    else
                    {
                        context1.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                    }
                }
            }
            else if (this.istatus == (short)20)
            {
                // Expects a full window with one more knot than elements; a CreateSpline failure
                // sets 1001 and state 1000.
                context1.Sm3rbase.Assert((this.nnumelems == this.num_lines) & (this.nnumknots == (this.nnumelems + (long)1)), globalContext);
                if (!(this.CreateSpline(globalContext)))
                {
                    this.werrorid = 1001;
                    this.istatus = (short)1000;
                }
                else
                {
                    this.istatus = (short)10;
                }
            }
            else if (this.istatus == (short)30)
            {
                // Fewer than five elements cannot supply six control points, so the run is passed
                // through unchanged in state 50.
                if (this.nnumelems < (long)5)
                {
                    this.istatus = (short)50;
                }
                else
                {
                    context1.Sm3rbase.Assert(this.nnumelems < this.num_lines, globalContext);
                    context1.Sm3rbase.Assert(this.nnumknots == (this.nnumelems + (long)1), globalContext);
                    // Appends six knots equal to the last knot + 1, the clamped end; seven
                    // elements with knots ending at 2.5 get knots 8 to 13 set to 3.5, for 14 in
                    // total.
                    num1 = this.aknots[((Int32)(this.nnumknots - (long)1))] + 1.0;
                    this.aknots[((Int32)this.nnumknots)] = num1;
                    this.aknots[((Int32)(this.nnumknots + (long)1))] = num1;
                    this.aknots[((Int32)(this.nnumknots + (long)2))] = num1;
                    this.aknots[((Int32)(this.nnumknots + (long)3))] = num1;
                    this.aknots[((Int32)(this.nnumknots + (long)4))] = num1;
                    this.aknots[((Int32)(this.nnumknots + (long)5))] = num1;
                    this.nnumknots = (this.nnumknots + (long)6) & uint.MaxValue;
                    this.istatus = (short)40;
                }
            }
            else if (this.istatus == (short)40)
            {
                // Emits one piece per call until fewer than five elements remain, then starts a
                // new run in state 5; five elements give one piece and nine give five.
                context1.Sm3rbase.Assert((this.nnumelems >= (long)5) & (this.nnumknots >= (long)10), globalContext);
                if (!(this.CreateSpline(globalContext)))
                {
                    this.werrorid = 1001;
                    this.istatus = (short)1000;
                }
                else if (this.nnumelems < (long)5)
                {
                    this.istatus = (short)5;
                }
            }
            else if (this.istatus == (short)50)
            {
                // Appends the elements to data one per call, oldest first, and returns to state 5
                // once the window is empty.
                if (this.nnumelems == (long)0)
                {
                    this.istatus = (short)5;
                }
                else
                {
                    context1.Sm3cnc.Smc_appendobj(this.data, this.aelems[0], globalContext);
                    this.RemoveFirstElem(globalContext);
                }
            }
            else if (this.istatus == (short)100 || this.istatus == (short)1000)
            {
                // Done and error states hold until bexecute is false, then clear werrorid and
                // return to idle.
                if (!(this.bexecute))
                {
                    this.werrorid = 0;
                    this.istatus = (short)0;
                }
            }
            this.DoBeforeLeave(globalContext);
        }
    }
}
