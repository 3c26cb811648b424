/*
 * Takes path objects from an input queue in portions that end where the path may come to rest,
 * moves each portion into its own output queue, and rewrites the additional-axis positions of the
 * moved objects so those axes follow smooth profiles along the path length. __main is the cyclic
 * entry point. A rising edge of bexecute resets state through InitAction. Later cycles latch the
 * input queue, wait until it is full or has ended, choose a portion, move it across, and call
 * SmoothSegment when an object carries an additional-axis marker. istatus carries the state
 * between cycles, and DoBeforeLeave turns it into the bbusy, bdone and berror outputs before every
 * return. When a portion does not fit, SetQueueSync appends a special object that holds the last
 * forwarded position instead.
 */
using System;
using PELTELOR.ElreVia.IECCodeConverter.__Generated;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3basic;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
/// <summary>
/// Smooth adding additional axes queue positions
/// </summary>
public class Smc_smoothaddaxes
{
    /// <summary>
    /// OutQueue description
    /// </summary>
    public Smc_outqueue data;
    /// <summary>
    /// Input queue latched from poqdatain while istatus is 1. All later cycles read and delete
    /// objects through this reference, so a change to poqdatain during a run has no effect until
    /// the next start.
    /// </summary>
    public Smc_outqueue poqinterndatain;
    /// <summary>
    /// Copy of dsmoothingpart taken by InitAction at each start. SmoothSegment reads only this
    /// copy, so changing the input during a run does not alter the profiles being built.
    /// </summary>
    public double dinternsmoothingpart;
    /// <summary>
    /// Copy of dangletol taken at start. It is passed to Smc_isstopbetweenobjects both when __main
    /// chooses a portion and inside SmoothSegment.
    /// </summary>
    public double dinternangletol;
    /// <summary>
    /// State of the block: 0 idle, 1 waiting for a non-null input queue, 10 processing, 100 done,
    /// 1000 error. DoBeforeLeave sets bbusy for 1 to 99, bdone for exactly 100 and berror from 1000
    /// upward.
    /// </summary>
    public Int16 istatus;
    /// <summary>
    /// Stays true until the first start has run Smc_outqueueinit, so the first start initializes
    /// the output queue even when bappend is set.
    /// </summary>
    public bool binit;
    /// <summary>
    /// Value of bexecute in the previous cycle, stored by DoBeforeLeave. __main compares bexecute
    /// against it to detect a rising edge.
    /// </summary>
    public bool boldexecute;
    /// <summary>
    /// Whether the last portion moved to the output ends with the path at rest. Each portion reads
    /// it as its own start condition before the scan recomputes it. InitAction sets it true, so the
    /// first portion of a run starts at rest.
    /// </summary>
    public bool bvelatendzero;
    /// <summary>
    /// Destination position of the last object moved to the output. SetQueueSync uses it as both
    /// the start and the destination of the sync object it appends.
    /// </summary>
    public Smc_posinfo picur;
    /// <summary>
    /// Object number of that same last object; it is copied into sync objects.
    /// </summary>
    public Int32 iobjnocur;
    /// <summary>
    /// Source line of that same last object; it is copied into sync objects.
    /// </summary>
    public Int32 isourcelinecur;
    /// <summary>
    /// Start function block
    /// </summary>
    public bool bexecute;
    /// <summary>
    /// Abort function block
    /// </summary>
    public bool babort;
    /// <summary>
    /// Continue to append to output queue data
    /// </summary>
    public bool bappend;
    /// <summary>
    /// Pointer to input queue
    /// </summary>
    public Smc_outqueue poqdatain;
    /// <summary>
    /// The smoothing fraction 0&lt;x&lt;=1 (1.0 means complete smoothed all motion)
    /// </summary>
    public double dsmoothingpart;
    /// <summary>
    /// Angle tolerance used to detect a stop between two objects
    /// </summary>
    public double dangletol;
    /// <summary>
    /// Size of the output buffer
    /// </summary>
    public long nsizeoutqueue;
    /// <summary>
    /// Pointer to the output buffer
    /// </summary>
    public Smc_geoinfo[] pbybufferoutqueue;
    /// <summary>
    /// Done with processing all positions
    /// </summary>
    public bool bdone;
    /// <summary>
    /// Function block is currently processing queue
    /// </summary>
    public bool bbusy;
    /// <summary>
    /// Error occurred
    /// </summary>
    public bool berror;
    /// <summary>
    /// Error information
    /// </summary>
    public Int32 werrorid;
    /// <summary>
    /// Set to data at the top of every __main cycle, so a downstream reader gets the same queue
    /// object this block fills.
    /// </summary>
    public Smc_outqueue poqdataout;
    /// <summary>
    /// Runs FB_Init, which resets every field through __init. The global context is only passed on.
    /// </summary>
    public Smc_smoothaddaxes(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
    {
        FB_Init(false, false, globalContext);
    }
    public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
    {
        // A new output queue is created each time __init runs. Its buffer and capacity are not set
        // here; __main sets them on every processing cycle from pbybufferoutqueue and
        // nsizeoutqueue.
        data = new Smc_outqueue(globalContext);
        this.data.bygenerator = 19 /*eqg_smoothaddaxes*/;
        this.poqinterndatain = null;
        this.dinternsmoothingpart = 0;
        this.dinternangletol = 0;
        this.istatus = 0;
        // True so that the first rising edge of bexecute always runs Smc_outqueueinit.
        this.binit = true;
        this.boldexecute = false;
        this.bvelatendzero = false;
        this.picur = new Smc_posinfo(globalContext);
        this.iobjnocur = 0;
        this.isourcelinecur = 0;
        this.bexecute = false;
        this.babort = false;
        this.bappend = false;
        this.poqdatain = null;
        // Defaults: smoothing part 0.5 and angle tolerance 0.001. InitAction rejects a smoothing
        // part outside 0 < x <= 1.
        this.dsmoothingpart = 0.5;
        this.dangletol = 0.001;
        this.nsizeoutqueue = 0L;
        this.pbybufferoutqueue = null;
        this.bdone = false;
        this.bbusy = false;
        this.berror = false;
        this.werrorid = 0;
        this.poqdataout = null;
    }
    
    /// <summary>
    /// Builds a new block through the constructor, then overwrites every field from this instance
    /// with __MOVE.
    /// </summary>
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
    {
        Smc_smoothaddaxes __result = new Smc_smoothaddaxes(globalContext);
        __result.__MOVE(this, globalContext);
        return __result;
    }
    /// <summary>
    /// Copies all fields from obj, which must be a Smc_smoothaddaxes or the cast throws. data and
    /// picur are deep-copied. The references poqinterndatain, poqdatain, poqdataout and the buffer
    /// array are assigned directly, so both instances work on the same input queue and buffer.
    /// </summary>
    public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
    {
        Smc_smoothaddaxes s_ = (Smc_smoothaddaxes)obj;
        this.data = (Smc_outqueue)s_.data.__getDeepCopy(globalContext);
        this.poqinterndatain = s_.poqinterndatain;
        this.dinternsmoothingpart = s_.dinternsmoothingpart;
        this.dinternangletol = s_.dinternangletol;
        this.istatus = s_.istatus;
        this.binit = s_.binit;
        this.boldexecute = s_.boldexecute;
        this.bvelatendzero = s_.bvelatendzero;
        this.picur = (Smc_posinfo)s_.picur.__getDeepCopy(globalContext);
        this.iobjnocur = s_.iobjnocur;
        this.isourcelinecur = s_.isourcelinecur;
        this.bexecute = s_.bexecute;
        this.babort = s_.babort;
        this.bappend = s_.bappend;
        this.poqdatain = s_.poqdatain;
        this.dsmoothingpart = s_.dsmoothingpart;
        this.dangletol = s_.dangletol;
        this.nsizeoutqueue = s_.nsizeoutqueue;
        this.pbybufferoutqueue = s_.pbybufferoutqueue;
        this.bdone = s_.bdone;
        this.bbusy = s_.bbusy;
        this.berror = s_.berror;
        this.werrorid = s_.werrorid;
        // After the move, poqdataout still refers to the source block's data rather than to the
        // new copy; the next __main call points it at this instance's data.
        this.poqdataout = s_.poqdataout;
    }
    
    /// <summary>
    /// Initialization Method for FB
    /// </summary>
    public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
    {
        // Both flags are ignored, so initialization is always the same full reset. The method
        // returns false, meaning no error.
        this.__init(globalContext);
        return false; // no error
    }
    
    /// <summary>
    /// One cycle of the block. Every exit from this method passes through DoBeforeLeave first, so
    /// the outputs and the execute edge memory are current whenever it returns.
    /// </summary>
    public virtual void __main(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
    {
        __GlobalContext __global=(__GlobalContext)globalContext;
        // Working copy of the output queue. Moved objects are appended to it, and after any
        // smoothing its write position and flags are copied back into data.
        Smc_outqueue fbsmc_madd_pstcoutqueuestruct = new Smc_outqueue(globalContext);
        fbsmc_madd_pstcoutqueuestruct.bygenerator = 19 /*eqg_smoothaddaxes*/; // Declaration and initialization of the temporary structure
        #line 17 "Smc_AddAxes.br"
        // Becomes true when an object before the cut point has a nonzero winternmark2; this
        // decides whether SmoothSegment runs.
        bool bnostoppossiblebetweeninpqueue = false;
        #line 19 "Smc_AddAxes.br"
        Int16 isizeinqueue = 0;
        #line 20 "Smc_AddAxes.br"
        // Index of the last input object of the portion to move, or -1 while no cut point has been
        // found.
        Int16 nelement = 0;
        #line 22 "Smc_AddAxes.br"
        Smc_geoinfo pgeoinfo1 = null;
        #line 23 "Smc_AddAxes.br"
        Smc_geoinfo pgeoinfo2 = null;
        #line 25 "Smc_AddAxes.br"
        Int16 i = 0;
        #line 26 "Smc_AddAxes.br"
        bool bvelatstartzero = false;
        #line 28 "Smc_AddAxes.br"
        // Becomes true when a special move with ihelpid[0] -2 lies before the cut point. Together
        // with a full input, it forces the whole queue to be taken.
        bool bexistspecialobject = false;
        this.poqdataout = this.data;
        #line 31 "Smc_AddAxes.br"
        // Rising edge of bexecute while babort is low. This cycle only resets and returns, so
        // queue processing begins on the next call.
        if (((this.bexecute && !this.babort) && !this.boldexecute)) {
            #line 33 "Smc_AddAxes.br"
            // Once the first start has run, setting bappend keeps the output queue's contents and
            // new objects are appended behind them. Otherwise the queue is emptied.
            if ((this.binit || !this.bappend)) {
                #line 35 "Smc_AddAxes.br"
                __global.Sm3cnc.Smc_outqueueinit(this.data, globalContext);;
                #line 36 "Smc_AddAxes.br"
                this.binit = false;
            }
            #line 39 "Smc_AddAxes.br"
            // InitAction sets istatus to 0, or to 1000 when the smoothing part is invalid. Only a
            // valid start moves on to 1, which waits for the input queue.
            this.InitAction(globalContext);
            #line 40 "Smc_AddAxes.br"
            if ((this.istatus != 1000)) {
                #line 42 "Smc_AddAxes.br"
                this.istatus = 1;
            }
            #line 45 "Smc_AddAxes.br"
            this.DoBeforeLeave(globalContext);
            #line 46 "Smc_AddAxes.br"
            return;
        }
        #line 50 "Smc_AddAxes.br"
        // Buffer and capacity are reapplied on every cycle, so the caller may supply or change
        // them after the start. Until both are usable, the check further down keeps the block
        // waiting.
        this.data.pbybuffer = this.pbybufferoutqueue;
        #line 51 "Smc_AddAxes.br"
        __global.Sm3cnc.Smc_setqueuecapacity(this.data, this.nsizeoutqueue, globalContext);
        #line 52 "Smc_AddAxes.br"
        // Idle: nothing happens until the next rising edge of bexecute.
        if ((this.istatus == 0)) {
            #line 54 "Smc_AddAxes.br"
            this.DoBeforeLeave(globalContext);
            #line 55 "Smc_AddAxes.br"
            return;
        }
        #line 58 "Smc_AddAxes.br"
        // The input pointer is latched only in state 1. With a null input the block stays at 1 and
        // tries again on the next cycle.
        if ((this.istatus == 1)) {
            #line 60 "Smc_AddAxes.br"
            this.poqinterndatain = this.poqdatain;
            #line 62 "Smc_AddAxes.br"
            if (((object)this.poqinterndatain != (object)__global.Sm3basic.Math_Globals.null_Renamed)) {
                #line 64 "Smc_AddAxes.br"
                this.istatus = 10;
            }
        }
        #line 70 "Smc_AddAxes.br"
        // A missing input, missing buffer or zero size makes the cycle return without changing
        // istatus. The block stays busy instead of reporting an error.
        if ((((object)this.poqinterndatain == (object)__global.Sm3basic.Math_Globals.null_Renamed) || ((object)this.pbybufferoutqueue == (object)__global.Sm3basic.Math_Globals.null_Renamed)) || (this.nsizeoutqueue == 0L)) {
            #line 72 "Smc_AddAxes.br"
            this.DoBeforeLeave(globalContext);
            #line 73 "Smc_AddAxes.br"
            return;
        }
        #line 76 "Smc_AddAxes.br"
        // The input must carry the structure id 39032 (eqc_outqueuestruct); any other value ends
        // in error 1501.
        if ((this.poqinterndatain.woutqueuestructid != 39032 /*eqc_outqueuestruct*/)) {
            #line 78 "Smc_AddAxes.br"
            this.werrorid = 1501;
            #line 79 "Smc_AddAxes.br"
            this.istatus = 1000;
            #line 80 "Smc_AddAxes.br"
            this.DoBeforeLeave(globalContext);
            #line 81 "Smc_AddAxes.br"
            return;
        }
        #line 84 "Smc_AddAxes.br"
        // The program name is passed through to the output on every processing cycle.
        this.data.strprogramname.__MOVE(this.poqinterndatain.strprogramname);
        #line 88 "Smc_AddAxes.br"
        // Waiting and abort handling for states 1 and 10. An abort completes with done, not with
        // an error.
        if ((this.istatus < 100)) {
            #line 90 "Smc_AddAxes.br"
            if (this.babort) {
                #line 92 "Smc_AddAxes.br"
                this.istatus = 100;
                #line 93 "Smc_AddAxes.br"
                this.DoBeforeLeave(globalContext);
                #line 94 "Smc_AddAxes.br"
                return;
            }
            #line 96 "Smc_AddAxes.br"
            // Work starts only when the output has room and the input has a capacity. The input is
            // processed when it is full, or at end of list with objects left. While it is still
            // filling, or is empty, only its end flag is passed on, and the block reports done
            // once that flag is set.
            if ((!this.data.bfull && (this.poqinterndatain.ncapacity != 0L))) {
                #line 98 "Smc_AddAxes.br"
                if (((!this.poqinterndatain.bendoflist && !this.poqinterndatain.bfull) || (__global.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0))) {
                    #line 100 "Smc_AddAxes.br"
                    this.data.bendoflist = this.poqinterndatain.bendoflist;
                    #line 102 "Smc_AddAxes.br"
                    if (this.data.bendoflist) {
                        #line 104 "Smc_AddAxes.br"
                        this.istatus = 100;
                    }
                    #line 105 "Smc_AddAxes.br"
                    this.DoBeforeLeave(globalContext);
                    #line 106 "Smc_AddAxes.br"
                    return;
                }
            } else {
                #line 109 "Smc_AddAxes.br"
                // Output full or input capacity zero: the block waits for the consumer to make
                // room.
                this.DoBeforeLeave(globalContext);
                #line 110 "Smc_AddAxes.br"
                return;
            }
        }
        #line 114 "Smc_AddAxes.br"
        if ((this.istatus == 10)) {
            #line 117 "Smc_AddAxes.br"
            // The count is converted to a 16-bit signed value because the loops below index with
            // Int16.
            isizeinqueue = __ConversionFunctions.UINT_TO_INT(__global.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext));
            #line 118 "Smc_AddAxes.br"
            // A lone special move with ihelpid[0] -2 is forwarded to the output and relabelled -3
            // while it stays in the input. On the next cycle, a lone -3 object is deleted. Objects
            // of this shape are what SetQueueSync produces.
            if ((isizeinqueue == 1)) {
                #line 120 "Smc_AddAxes.br"
                pgeoinfo1 = __global.Sm3cnc.Smc_getobj(this.poqinterndatain, 0, globalContext);;
                #line 121 "Smc_AddAxes.br"
                if (((pgeoinfo1.imovetype == 120) & (pgeoinfo1.ihelpid[0] == -3))) {
                    #line 123 "Smc_AddAxes.br"
                    __global.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                    #line 125 "Smc_AddAxes.br"
                    this.DoBeforeLeave(globalContext);
                    #line 126 "Smc_AddAxes.br"
                    return;
                }
                #line 128 "Smc_AddAxes.br"
                if (((pgeoinfo1.imovetype == 120) & (pgeoinfo1.ihelpid[0] == -2))) {
                    #line 130 "Smc_AddAxes.br"
                    // The forwarded object becomes the current position used by any later sync
                    // object.
                    this.picur = (Smc_posinfo)pgeoinfo1.pidestpos.__getDeepCopy(globalContext);
                    #line 131 "Smc_AddAxes.br"
                    this.iobjnocur = pgeoinfo1.iobjno;
                    #line 132 "Smc_AddAxes.br"
                    this.isourcelinecur = pgeoinfo1.isourceline_no;
                    #line 134 "Smc_AddAxes.br"
                    __global.Sm3cnc.Smc_appendobj(this.data, pgeoinfo1, globalContext);;
                    #line 136 "Smc_AddAxes.br"
                    pgeoinfo1.ihelpid[0] = (short)-3;
                    #line 138 "Smc_AddAxes.br"
                    this.DoBeforeLeave(globalContext);
                    #line 139 "Smc_AddAxes.br"
                    return;
                }
            }
            #line 142 "Smc_AddAxes.br"
            // The previous portion's end-at-rest flag becomes this portion's start condition
            // before the scan overwrites it.
            nelement = -1;
            bvelatstartzero = this.bvelatendzero;
            #line 143 "Smc_AddAxes.br"
            bnostoppossiblebetweeninpqueue = false;
            #line 144 "Smc_AddAxes.br"
            bexistspecialobject = false;
            #line 145 "Smc_AddAxes.br"
            i = 0;
            #line 145 "Smc_AddAxes.br"
            // Scans from the head for the first object whose winternmark2 is 0 (eqc_empty) and
            // decides there whether the portion may end with it. Example: marks 3, 3, 0, 5 set the
            // smoothing flag at objects 0 and 1, then test object 2 against object 3.
            for(; i <= (isizeinqueue - 1); i++) {
                #line 147 "Smc_AddAxes.br"
                pgeoinfo1 = __global.Sm3cnc.Smc_getobj(this.poqinterndatain, __ConversionFunctions.INT_TO_UINT(i), globalContext);;
                #line 149 "Smc_AddAxes.br"
                if ((pgeoinfo1.winternmark2 > 0 /*eqc_empty*/)) {
                    #line 151 "Smc_AddAxes.br"
                    bnostoppossiblebetweeninpqueue = true;
                }
                #line 153 "Smc_AddAxes.br"
                if ((pgeoinfo1.winternmark2 == 0 /*eqc_empty*/)) {
                    #line 155 "Smc_AddAxes.br"
                    nelement = i;
                    #line 157 "Smc_AddAxes.br"
                    // A zero-length object that is not a special move counts as ending at rest.
                    if (((pgeoinfo1.dlength == 0.0) & !(pgeoinfo1.imovetype == 120))) {
                        #line 159 "Smc_AddAxes.br"
                        this.bvelatendzero = true;
                    }
                    else {
                        #line 163 "Smc_AddAxes.br"
                        this.bvelatendzero = false;
                    }
                    #line 165 "Smc_AddAxes.br"
                    // When another object follows: if the next object is a special move, the
                    // portion ends here without rest. If Smc_isstopbetweenobjects finds a stop
                    // between the two objects, it ends here at rest. Otherwise it still ends here,
                    // keeping the rest flag from the length test.
                    if ((i < (isizeinqueue - 1))) {
                        #line 167 "Smc_AddAxes.br"
                        pgeoinfo2 = __global.Sm3cnc.Smc_getobj(this.poqinterndatain, __ConversionFunctions.INT_TO_UINT(((short)(i + 1))), globalContext);;
                        #line 169 "Smc_AddAxes.br"
                        if ((pgeoinfo2.imovetype == 120)) {
                            #line 172 "Smc_AddAxes.br"
                            this.bvelatendzero = false;
                            #line 173 "Smc_AddAxes.br"
                            break;
                        }
                        #line 176 "Smc_AddAxes.br"
                        if (!__global.Sm3cnc.Smc_isstopbetweenobjects(pgeoinfo1, pgeoinfo2, this.dinternangletol, globalContext)) {
                            #line 179 "Smc_AddAxes.br"
                            break;
                        }
                        #line 181 "Smc_AddAxes.br"
                        this.bvelatendzero = true;
                        #line 183 "Smc_AddAxes.br"
                        break;
                    }
                    else {
                        #line 189 "Smc_AddAxes.br"
                        // The empty object is the last in the queue, so what follows it is
                        // unknown. The portion is cut here only when it already ends at rest;
                        // otherwise nelement returns to -1 and the block waits for more input.
                        if (this.bvelatendzero) {
                            #line 191 "Smc_AddAxes.br"
                            break;
                        }
                        #line 193 "Smc_AddAxes.br"
                        nelement = -1;
                        #line 194 "Smc_AddAxes.br"
                        break;
                    }
                }
                #line 204 "Smc_AddAxes.br"
                // Reached only for objects before the first empty one, because that branch always
                // breaks out of the loop.
                if (((pgeoinfo1.imovetype == 120) && (pgeoinfo1.ihelpid[0] == -2))) {
                    #line 206 "Smc_AddAxes.br"
                    bexistspecialobject = true;
                }
                #line 145 "Smc_AddAxes.br"
            }
            #line 208 "Smc_AddAxes.br"
            // Forced cut of the whole input, either when the input has ended without a cut point
            // or when it is full while holding a sync object. The whole queue then ends at rest.
            // Example: 8 objects at end of list with no cut point give nelement 7.
            if (((this.poqinterndatain.bendoflist && (nelement == -1)) || (this.poqinterndatain.bfull & bexistspecialobject))) {
                #line 211 "Smc_AddAxes.br"
                nelement = ((short)(isizeinqueue - 1));
                #line 212 "Smc_AddAxes.br"
                this.bvelatendzero = true;
            }
            #line 216 "Smc_AddAxes.br"
            // Free output entries must be at least nelement plus the reserved entries. Example:
            // capacity 50, 2 reserved, nelement 4. With 44 used, 6 < 6 is false and five objects
            // are moved. With 45 used, 5 < 6 holds and the portion waits.
            if (((nelement == -1) || ((__ConversionFunctions.UDINT_TO_DINT(this.data.ncapacity) - __ConversionFunctions.UINT_TO_DINT(__global.Sm3cnc.Smc_getcount(this.data, globalContext))) < (nelement + __ConversionFunctions.UDINT_TO_DINT(this.data.nnumreservedentries))))) {
                #line 218 "Smc_AddAxes.br"
                // If the output is empty and still too small, or no cut point exists while the
                // output is empty, the result is error 1700. If the output already holds objects,
                // a sync object with the last forwarded position is appended and the portion is
                // tried again on a later cycle.
                if ((__global.Sm3cnc.Smc_getcount(this.data, globalContext) == 0)) {
                    #line 220 "Smc_AddAxes.br"
                    this.werrorid = 1700;
                    #line 221 "Smc_AddAxes.br"
                    this.istatus = 1000;
                    #line 222 "Smc_AddAxes.br"
                    this.DoBeforeLeave(globalContext);
                    #line 223 "Smc_AddAxes.br"
                    return;
                }
                else {
                    #line 229 "Smc_AddAxes.br"
                    this.SetQueueSync(globalContext);
                }
            } else {
                // Objects are always taken from index 0 of the input and then deleted there, so
                // nelement + 1 objects leave the input in their original order.
                fbsmc_madd_pstcoutqueuestruct = (Smc_outqueue)this.data.__getDeepCopy(globalContext);
                i = 0;
                for(; i <= nelement; i++) {
                    pgeoinfo1 = __global.Sm3cnc.Smc_getobj(this.poqinterndatain, 0, globalContext);
                    // Tracks the last moved object for SetQueueSync.
                    this.picur = (Smc_posinfo)pgeoinfo1.pidestpos.__getDeepCopy(globalContext);
                    this.iobjnocur = pgeoinfo1.iobjno;
                    this.isourcelinecur = pgeoinfo1.isourceline_no;
                    __global.Sm3cnc.Smc_appendobj(fbsmc_madd_pstcoutqueuestruct, pgeoinfo1, globalContext);
                    __global.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
                }
                // SmoothSegment receives nelement as the index of the portion's last object. If it
                // returns an error, the objects have already left the input and data keeps its old
                // write position.
                if (bnostoppossiblebetweeninpqueue) {
                    this.werrorid = this.SmoothSegment(nelement, bvelatstartzero, this.bvelatendzero, fbsmc_madd_pstcoutqueuestruct, globalContext);
                    if ((this.werrorid != 0)) {
                        this.istatus = 1000;
                        this.DoBeforeLeave(globalContext);
                        return;
                    }
                }
                // Only the write position, past marker and full flag move from the working copy
                // into data. The mask keeps the low 32 bits of the write position.
                this.data.nwritepos = fbsmc_madd_pstcoutqueuestruct.nwritepos & 4294967295L;
                this.data.npastmarker = fbsmc_madd_pstcoutqueuestruct.npastmarker;
                this.data.bfull = fbsmc_madd_pstcoutqueuestruct.bfull;
            }
            #line 233 "Smc_AddAxes.br"
            // The run is finished once the input has ended and has been drained; the end flag is
            // then passed on to the output.
            if ((this.poqinterndatain.bendoflist && (__global.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0))) {
                #line 235 "Smc_AddAxes.br"
                this.data.bendoflist = true;
                #line 236 "Smc_AddAxes.br"
                this.istatus = 100;
            }
        } else {
            #line 238 "Smc_AddAxes.br"
            // After done or error, the block returns to idle only once bexecute is low. While
            // bexecute stays high, the outputs stay latched.
            if (((this.istatus == 100) || (this.istatus == 1000))) {
                #line 240 "Smc_AddAxes.br"
                if (!this.bexecute) {
                    #line 242 "Smc_AddAxes.br"
                    this.werrorid = 0;
                    #line 243 "Smc_AddAxes.br"
                    this.istatus = 0;
                }
            }
        }
        #line 248 "Smc_AddAxes.br"
        this.DoBeforeLeave(globalContext);
    }
    
    /// <summary>
    /// Maps istatus to the outputs and stores bexecute for edge detection. Without this before a
    /// return, the next cycle could see stale flags or a repeated rising edge that resets the run.
    /// </summary>
    public virtual void DoBeforeLeave(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
    {
        Smc_outqueue fbsmc_mdboutqueuestruct = new Smc_outqueue(globalContext);
        fbsmc_mdboutqueuestruct.bygenerator = 19 /*eqg_smoothaddaxes*/; // Declaration and initialization of the temporary structure
        #line 7 "Smc_AddAxes.br"
        // Example: istatus 1 and 10 give busy, 100 gives done, 1000 gives error, and 0 gives none
        // of them.
        this.bbusy = (this.istatus > 0) & (this.istatus < 100);
        #line 8 "Smc_AddAxes.br"
        this.bdone = this.istatus == 100;
        #line 9 "Smc_AddAxes.br"
        this.berror = this.istatus >= 1000;
        #line 11 "Smc_AddAxes.br"
        this.boldexecute = this.bexecute;
    }
    
    /// <summary>
    /// Resets per-run state. It is called only from __main, on a rising edge of bexecute.
    /// </summary>
    public virtual void InitAction(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
    {
        Smc_outqueue fbsmc_mdboutqueuestruct = new Smc_outqueue(globalContext);
        fbsmc_mdboutqueuestruct.bygenerator = 19 /*eqg_smoothaddaxes*/; // Declaration and initialization of the temporary structure
        #line 6 "Smc_addaxes.af"
        __GlobalContext __global = (__GlobalContext)globalContext;
        #line 8 "Smc_addaxes.af"
        this.istatus = 0;
        #line 9 "Smc_addaxes.af"
        this.data.bendoflist = false;
        #line 13 "Smc_addaxes.af"
        this.bvelatendzero = true;
        #line 15 "Smc_addaxes.af"
        this.dinternsmoothingpart = this.dsmoothingpart;
        #line 16 "Smc_addaxes.af"
        this.dinternangletol = this.dangletol;
        #line 18 "Smc_addaxes.af"
        // Clears the current position, so a sync object appended before any object has moved
        // carries an initialized position.
        __global.Sm3cnc.Smc_posinfoinit(this.picur, globalContext);
        #line 19 "Smc_addaxes.af"
        this.iobjnocur = ((short)0);
        #line 20 "Smc_addaxes.af"
        this.isourcelinecur = ((short)0);
        #line 22 "Smc_addaxes.af"
        // The valid range is 0 < dsmoothingpart <= 1; other values give error 1701. The formulas
        // in SmoothSegment divide by the smoothing part, so 0 cannot pass.
        if (((this.dsmoothingpart <= 0.0) | (this.dsmoothingpart > 1.0))) {
            #line 24 "Smc_addaxes.af"
            this.werrorid = 1701;
            #line 26 "Smc_addaxes.af"
            this.istatus = 1000;
        }
    }
    
    /// <summary>
    /// Nothing to release; the method returns false.
    /// </summary>
    public virtual bool Fb_exit(bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
    {
        bool Fb_exit = default(bool);
        #line 15 "Smc_addaxes.af"
        Fb_exit = false;
        #line 15 "Smc_addaxes.af"
        return Fb_exit;
    }
    
    /// <summary>
    /// Rewrites additional-axis positions of the last isegment + 1 objects of queue, which form the
    /// portion just appended. Each axis from 4 to 12 is handled on its own: runs of consecutive
    /// objects whose winternmark2 carries that axis's marker bit get the axis change spread over
    /// their path length. Returns 0, or 1700 when an object cannot be fetched.
    /// </summary>
    public virtual Int32 SmoothSegment(Int16 isegment, bool bvelatstartzero, bool bvelatendzero, Smc_outqueue queue, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
    {
        __GlobalContext __global=(__GlobalContext)globalContext;
        #line 28 "Smc_AddAxes.br"
        Int32 ierror = 0;
        #line 29 "Smc_AddAxes.br"
        Smc_poly3[] ppoly = PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined.__ArrayCopy.__CREATE_10(new int[]{3}, globalContext);
        ppoly[0] = new Smc_poly3(globalContext);
        ppoly[1] = new Smc_poly3(globalContext);
        ppoly[2] = new Smc_poly3(globalContext);
        #line 30 "Smc_AddAxes.br"
        double dsegmentlength = 0.0;
        #line 31 "Smc_AddAxes.br"
        double dposstart = 0.0;
        #line 32 "Smc_AddAxes.br"
        double dposend = 0.0;
        #line 33 "Smc_AddAxes.br"
        double dorientationposmax = 0.0;
        #line 34 "Smc_AddAxes.br"
        double dpos = 0.0;
        #line 35 "Smc_AddAxes.br"
        double dlen1 = 0.0;
        #line 36 "Smc_AddAxes.br"
        double dlen2 = 0.0;
        #line 37 "Smc_AddAxes.br"
        double dsd11 = 0.0;
        #line 38 "Smc_AddAxes.br"
        double dposvalue = 0.0;
        #line 39 "Smc_AddAxes.br"
        Int32 dmarkerbit = 0;
        #line 40 "Smc_AddAxes.br"
        Int16 ifirstelement = 0;
        #line 41 "Smc_AddAxes.br"
        Int16 ilastelement = 0;
        #line 42 "Smc_AddAxes.br"
        Int16 selement = 0;
        #line 43 "Smc_AddAxes.br"
        Int16 jelement = 0;
        #line 44 "Smc_AddAxes.br"
        Int16 istartelement = 0;
        #line 45 "Smc_AddAxes.br"
        Smc_geoinfo pcurrentgeoinfo = null;
        #line 46 "Smc_AddAxes.br"
        Smc_geoinfo pgeoinfo = null;
        #line 47 "Smc_AddAxes.br"
        bool dvelstart = false;
        #line 48 "Smc_AddAxes.br"
        bool dvelend = false;
        #line 55 "Smc_AddAxes.br"
        for (selement = (Int16)(4 /*eqc_addaxesmin*/); (selement <= 12 /*eqc_addaxesmax*/); selement++) {
            #line 57 "Smc_AddAxes.br"
            // Each axis scans the portion again from its first object.
            istartelement = (Int16)0;
            #line 59 "Smc_AddAxes.br"
            // Each pass finds the next run at or after istartelement. The loop ends after a pass
            // that finds no marked object.
            do {
                #line 61 "Smc_AddAxes.br"
                ifirstelement = (Int16)(-1);
                #line 62 "Smc_AddAxes.br"
                ilastelement = (Int16)(-1);
                #line 64 "Smc_AddAxes.br"
                // Marker bit for axis selement is 1 << (selement - 4). Example: axis 4 uses 1,
                // axis 7 uses 8, axis 12 uses 256.
                dmarkerbit = (__ConversionFunctions.DINT_TO_WORD(1 << (selement - 4)) & 0xFFFF);
                #line 66 "Smc_AddAxes.br"
                dsegmentlength = 0.0;
                #line 68 "Smc_AddAxes.br"
                for (jelement = (Int16)istartelement; jelement <= isegment; jelement++) {
                    #line 70 "Smc_AddAxes.br"
                    // From-end index isegment - jelement maps jelement 0 to the oldest object of
                    // the portion. Example: isegment 3 gives from-end indices 3, 2, 1, 0 for
                    // jelement 0 to 3.
                    pgeoinfo = __global.Sm3cnc.Smc_getobjfromend(queue, __ConversionFunctions.INT_TO_UINT((Int16)(isegment - jelement)), globalContext);
                    #line 72 "Smc_AddAxes.br"
                    if ((object)pgeoinfo == (object)__global.Sm3basic.Math_Globals.null_Renamed) {
                        #line 74 "Smc_AddAxes.br"
                        ierror = (Int32)(1700);
                        #line 75 "Smc_AddAxes.br"
                        return ierror;
                    }
                    #line 78 "Smc_AddAxes.br"
                    // The first marked object fixes the run start, and its axis value at 0.0
                    // becomes dposstart. Lengths are summed until the first unmarked object, whose
                    // value at 0.0 becomes dposend. Marked objects after that gap are left for the
                    // next pass.
                    if ((pgeoinfo.winternmark2 & dmarkerbit) > 0) {
                        #line 80 "Smc_AddAxes.br"
                        if (ifirstelement == -1) {
                            #line 82 "Smc_AddAxes.br"
                            ifirstelement = (Int16)jelement;
                            #line 83 "Smc_AddAxes.br"
                            dposstart = __global.Sm3cnc.Smc_getaddaxvalue(pgeoinfo, 0.0, ((byte)(sbyte)(selement)), globalContext);
                        }
                        #line 85 "Smc_AddAxes.br"
                        if (ilastelement == -1) {
                            #line 87 "Smc_AddAxes.br"
                            dsegmentlength = dsegmentlength + pgeoinfo.dlength;
                        }
                    } else {
                        #line 89 "Smc_AddAxes.br"
                        if ((ifirstelement != -1 && ilastelement == -1)) {
                            #line 91 "Smc_AddAxes.br"
                            ilastelement = (Int16)(jelement - 1);
                            #line 92 "Smc_AddAxes.br"
                            dposend = __global.Sm3cnc.Smc_getaddaxvalue(pgeoinfo, 0.0, ((byte)(sbyte)(selement)), globalContext);
                        }
                    }
                }
                #line 97 "Smc_AddAxes.br"
                // The run reaches the portion's end, or no run was found, so the end value is
                // taken at 1.0 of the newest object.
                if ((ilastelement == -1)) {
                    #line 100 "Smc_AddAxes.br"
                    ilastelement = isegment;
                    #line 102 "Smc_AddAxes.br"
                    pgeoinfo = __global.Sm3cnc.Smc_getobjfromend(queue, (UInt16)0, globalContext);
                    #line 104 "Smc_AddAxes.br"
                    if ((object)pgeoinfo == (object)__global.Sm3basic.Math_Globals.null_Renamed) {
                        #line 106 "Smc_AddAxes.br"
                        ierror = (Int32)(1700);
                        #line 107 "Smc_AddAxes.br"
                        return ierror;
                    }
                    #line 110 "Smc_AddAxes.br"
                    dposend = __global.Sm3cnc.Smc_getaddaxvalue(pgeoinfo, 1.0, ((byte)(sbyte)(selement)), globalContext);
                }
                #line 113 "Smc_AddAxes.br"
                // Runs without a marked object or with zero total length are skipped; the
                // divisions by dsegmentlength below rely on this.
                if ((((ifirstelement > -1) && (dsegmentlength > 0.0)))) {
                    #line 115 "Smc_AddAxes.br"
                    // A run at the start of the portion uses the caller's start condition.
                    // Otherwise the object before the run decides: a special move there means no
                    // rest, and a zero end velocity or a detected stop between it and the run's
                    // first object means rest.
                    if ((ifirstelement == 0)) {
                        #line 117 "Smc_AddAxes.br"
                        dvelstart = bvelatstartzero;
                    } else {
                        #line 121 "Smc_AddAxes.br"
                        pcurrentgeoinfo = __global.Sm3cnc.Smc_getobjfromend(queue, ((UInt16)(isegment - ifirstelement + 1)), globalContext);
                        #line 122 "Smc_AddAxes.br"
                        pgeoinfo = __global.Sm3cnc.Smc_getobjfromend(queue, ((UInt16)(isegment - ifirstelement)), globalContext);
                        #line 124 "Smc_AddAxes.br"
                        if (((object)pgeoinfo == (object)__global.Sm3basic.Math_Globals.null_Renamed | (object)pcurrentgeoinfo == (object)__global.Sm3basic.Math_Globals.null_Renamed)) {
                            #line 126 "Smc_AddAxes.br"
                            ierror = 1700;
                            #line 127 "Smc_AddAxes.br"
                            return ierror;
                        }
                        #line 130 "Smc_AddAxes.br"
                        if ((pcurrentgeoinfo.imovetype == 120 /*eqc_inspecialmove*/)) {
                            #line 132 "Smc_AddAxes.br"
                            dvelstart = false;
                        }
                        else {
                            #line 136 "Smc_AddAxes.br"
                            if (((pcurrentgeoinfo.dvelend == 0.0) | __global.Sm3cnc.Smc_isstopbetweenobjects(pcurrentgeoinfo, pgeoinfo, this.dinternangletol, globalContext))) {
                                #line 138 "Smc_AddAxes.br"
                                dvelstart = true;
                            }
                            else {
                                #line 142 "Smc_AddAxes.br"
                                dvelstart = false;
                            }
                        }
                    }
                    #line 145 "Smc_AddAxes.br"
                    // The end condition is handled the same way. At the portion's end the caller's
                    // flag is used. Otherwise the run's last object is compared with the object
                    // after it, and a special move after it means no rest.
                    if ((ilastelement == isegment)) {
                        #line 147 "Smc_AddAxes.br"
                        dvelend = bvelatendzero;
                    } else {
                        #line 152 "Smc_AddAxes.br"
                        pcurrentgeoinfo = __global.Sm3cnc.Smc_getobjfromend(queue, ((UInt16)(isegment - ilastelement)), globalContext);
                        #line 153 "Smc_AddAxes.br"
                        pgeoinfo = __global.Sm3cnc.Smc_getobjfromend(queue, ((UInt16)(isegment - ilastelement - 1)), globalContext);
                        #line 155 "Smc_AddAxes.br"
                        if (((object)pgeoinfo == (object)__global.Sm3basic.Math_Globals.null_Renamed | (object)pcurrentgeoinfo == (object)__global.Sm3basic.Math_Globals.null_Renamed)) {
                            #line 157 "Smc_AddAxes.br"
                            ierror = 1700;
                            #line 158 "Smc_AddAxes.br"
                            return ierror;
                        }
                        #line 161 "Smc_AddAxes.br"
                        if ((pgeoinfo.imovetype == 120 /*eqc_inspecialmove*/)) {
                            #line 163 "Smc_AddAxes.br"
                            dvelend = false;
                        }
                        else {
                            #line 167 "Smc_AddAxes.br"
                            if (((pcurrentgeoinfo.dvelend == 0.0) | __global.Sm3cnc.Smc_isstopbetweenobjects(pcurrentgeoinfo, pgeoinfo, this.dinternangletol, globalContext))) {
                                #line 169 "Smc_AddAxes.br"
                                dvelend = true;
                            }
                            else {
                                #line 173 "Smc_AddAxes.br"
                                dvelend = false;
                            }
                        }
                    }
                    #line 176 "Smc_AddAxes.br"
                    // Axes from 7 (eqc_orientationmin) are interpolated linearly along the length.
                    // Example: lengths 2, 3, 5 with dposstart 0 and dposend 20 give destinations 4
                    // and 10 and following starts 4 and 10. The run's first start and last
                    // destination keep their values.
                    if ((selement >= 7 /*eqc_orientationmin*/)) {
                        #line 181 "Smc_AddAxes.br"
                        dorientationposmax = 0.0;
                        #line 183 "Smc_AddAxes.br"
                        for (jelement = ((Int16)ifirstelement); jelement <= ilastelement; jelement++) {
                            #line 185 "Smc_AddAxes.br"
                            pgeoinfo = __global.Sm3cnc.Smc_getobjfromend(queue, ((UInt16)(isegment - jelement)), globalContext);
                            #line 187 "Smc_AddAxes.br"
                            if ((object)pgeoinfo == (object)__global.Sm3basic.Math_Globals.null_Renamed) {
                                #line 189 "Smc_AddAxes.br"
                                ierror = 1700;
                                #line 190 "Smc_AddAxes.br"
                                return ierror;
                            }
                            #line 193 "Smc_AddAxes.br"
                            // The marker bit, shifted by 3 (eqc_acon_auxmarkerbitshift), is added
                            // into the start position's wauxdata, and the destination receives the
                            // same word.
                            pgeoinfo.pistartpos.wauxdata = ((pgeoinfo.pistartpos.wauxdata | __ConversionFunctions.DINT_TO_WORD(__ConversionFunctions.WORD_TO_DINT(dmarkerbit) << (3 /*eqc_acon_auxmarkerbitshift*/))) & 0xFFFF);
                            #line 194 "Smc_AddAxes.br"
                            pgeoinfo.pidestpos.wauxdata = ((pgeoinfo.pistartpos.wauxdata) & 0xFFFF);
                            #line 199 "Smc_AddAxes.br"
                            // dpos still holds the value computed for the previous object's
                            // destination, so this start matches it.
                            if ((jelement > ifirstelement)) {
                                #line 201 "Smc_AddAxes.br"
                                __global.Sm3cnc.Smc_setaddaxispos(pgeoinfo.pistartpos, ((byte)(sbyte)(selement)), dpos, globalContext);
                            }
                            #line 204 "Smc_AddAxes.br"
                            dorientationposmax = dorientationposmax + (pgeoinfo.dlength);
                            #line 205 "Smc_AddAxes.br"
                            dpos = ((dorientationposmax / dsegmentlength)) * (dposend - dposstart) + dposstart;
                            #line 206 "Smc_AddAxes.br"
                            if ((jelement < ilastelement)) {
                                #line 208 "Smc_AddAxes.br"
                                __global.Sm3cnc.Smc_setaddaxispos(pgeoinfo.pidestpos, ((byte)(sbyte)(selement)), dpos, globalContext);
                            }
                        }
                        #line 182 "Smc_AddAxes.br"
                    } else {
                        #line 215 "Smc_AddAxes.br"
                        // Axes 4 to 6: the run is split at dlen1 and dlen2 into three length
                        // zones, each served by one ppoly entry. Example: length 10 with smoothing
                        // part 0.5 gives dlen1 2.5 and dlen2 7.5. Smoothing part 1 gives 5 and 5,
                        // which leaves the middle zone empty.
                        dorientationposmax = 0.0;
                        #line 216 "Smc_AddAxes.br"
                        pcurrentgeoinfo = null;
                        #line 218 "Smc_AddAxes.br"
                        dlen1 = dsegmentlength * this.dinternsmoothingpart / 2.0;
                        #line 219 "Smc_AddAxes.br"
                        dlen2 = dsegmentlength - dlen1;
                        #line 221 "Smc_AddAxes.br"
                        // Rest at both ends: the c values split the change by zone length.
                        // Example: a change of 20 over length 10 with zones 2.5, 5 and 2.5 gives c
                        // values 5, 10, 5 and d values start, start + 5, start + 15. The c values
                        // always add up to the full change.
                        if ((dvelstart & dvelend)) {
                            #line 224 "Smc_AddAxes.br"
                            ppoly[0].a = 0.0;
                            #line 225 "Smc_AddAxes.br"
                            ppoly[0].b = 0.0;
                            #line 227 "Smc_AddAxes.br"
                            ppoly[1].a = 0.0;
                            #line 228 "Smc_AddAxes.br"
                            ppoly[1].b = 0.0;
                            #line 230 "Smc_AddAxes.br"
                            ppoly[2].a = 0.0;
                            #line 231 "Smc_AddAxes.br"
                            ppoly[2].b = 0.0;
                            #line 233 "Smc_AddAxes.br"
                            ppoly[0].c = (dposend - dposstart) / dsegmentlength * dlen1;
                            #line 234 "Smc_AddAxes.br"
                            ppoly[2].c = (dposend - dposstart) / dsegmentlength * dlen1;
                            #line 235 "Smc_AddAxes.br"
                            ppoly[1].c = (dposend - dposstart) / dsegmentlength * (dlen2 - dlen1);
                            #line 237 "Smc_AddAxes.br"
                            ppoly[0].d = dposstart;
                            #line 238 "Smc_AddAxes.br"
                            ppoly[1].d = dposstart + ppoly[0].c;
                            #line 239 "Smc_AddAxes.br"
                            ppoly[2].d = dposstart + ppoly[0].c + ppoly[1].c;
                        } else {
                            #line 242 "Smc_AddAxes.br"
                            if ((dvelstart & ! dvelend)) {
                                #line 245 "Smc_AddAxes.br"
                                // Rest only at the start: ppoly[0] becomes a copy of ppoly[1], and
                                // dlen1 moves to dlen2, so the first zone covers length up to
                                // dlen2 and the last zone covers the rest. Example: smoothing part
                                // 0.5 and change 20 give ppoly[2].a -20/11, ppoly[1].c 180/11,
                                // ppoly[2].c 60/11 and ppoly[2].d start + 180/11. Note that -20/11
                                // + 60/11 + 180/11 equals 20.
                                ppoly[2].a = ((dposstart - dposend)) / (2.0 + 3.0 * (2.0 - (this.dinternsmoothingpart)) / (this.dinternsmoothingpart));
                                #line 246 "Smc_AddAxes.br"
                                ppoly[1].c = -3.0 * ppoly[2].a * (2.0 - (this.dinternsmoothingpart)) / (this.dinternsmoothingpart);
                                #line 247 "Smc_AddAxes.br"
                                ppoly[2].d = ppoly[1].c + (dposstart);
                                #line 248 "Smc_AddAxes.br"
                                ppoly[2].c = -3.0 * ppoly[2].a;
                                #line 249 "Smc_AddAxes.br"
                                ppoly[1].a = 0.0;
                                #line 250 "Smc_AddAxes.br"
                                ppoly[1].b = 0.0;
                                #line 251 "Smc_AddAxes.br"
                                ppoly[2].b = 0.0;
                                #line 252 "Smc_AddAxes.br"
                                ppoly[1].d = dposstart;
                                #line 253 "Smc_AddAxes.br"
                                ppoly[0] = (Smc_poly3)ppoly[1].__getDeepCopy(globalContext);
                                #line 254 "Smc_AddAxes.br"
                                dlen1 = dlen2;
                            } else {
                                #line 256 "Smc_AddAxes.br"
                                if (((! dvelstart & dvelend))) {
                                    #line 259 "Smc_AddAxes.br"
                                    // Rest only at the end: dlen2 becomes the full length, so the
                                    // last zone is empty and the middle zone runs to the end.
                                    // Example: smoothing part 0.5 and change 20 give ppoly[0].a
                                    // -20/11 and ppoly[0].b 60/11, c values of 180/11 and d values
                                    // of end - 180/11. The sum 40/11 of a and b is the gap from
                                    // start to that d.
                                    ppoly[0].a = (dposstart - dposend) / 2.0 + (dposend - dposstart) / (2.0 * (1.0 + (this.dinternsmoothingpart) / (3.0 - 1.5 * (this.dinternsmoothingpart))));
                                    #line 260 "Smc_AddAxes.br"
                                    ppoly[0].b = -3.0 * ppoly[0].a;
                                    #line 261 "Smc_AddAxes.br"
                                    ppoly[0].c = 0.0;
                                    #line 262 "Smc_AddAxes.br"
                                    ppoly[0].d = dposstart;
                                    #line 264 "Smc_AddAxes.br"
                                    ppoly[1].a = 0.0;
                                    #line 265 "Smc_AddAxes.br"
                                    ppoly[1].b = 0.0;
                                    #line 267 "Smc_AddAxes.br"
                                    ppoly[2].a = 0.0;
                                    #line 268 "Smc_AddAxes.br"
                                    ppoly[2].b = 0.0;
                                    #line 270 "Smc_AddAxes.br"
                                    ppoly[1].c = (dposend - dposstart) / (1.0 + (this.dinternsmoothingpart) / (3.0 - 1.5 * (this.dinternsmoothingpart)));
                                    #line 271 "Smc_AddAxes.br"
                                    ppoly[2].c = (dposend - dposstart) / (1.0 + (this.dinternsmoothingpart) / (3.0 - 1.5 * (this.dinternsmoothingpart)));
                                    #line 272 "Smc_AddAxes.br"
                                    ppoly[1].d = dposend - (ppoly[1].c);
                                    #line 273 "Smc_AddAxes.br"
                                    ppoly[2].d = dposend - (ppoly[1].c);
                                    #line 275 "Smc_AddAxes.br"
                                    dlen2 = dsegmentlength;
                                } else {
                                    #line 279 "Smc_AddAxes.br"
                                    // No rest at either end. Example: smoothing part 0.5 and
                                    // change 20 give ppoly[0].a -2, ppoly[0].b 6, ppoly[1].d start
                                    // + 4, ppoly[1].c 12, ppoly[2].d end - 4, ppoly[2].a -2 and
                                    // ppoly[2].c 6. Each zone's d continues from the previous
                                    // zone's sum.
                                    ppoly[1].a = 0.0;
                                    #line 280 "Smc_AddAxes.br"
                                    ppoly[1].b = 0.0;
                                    #line 282 "Smc_AddAxes.br"
                                    ppoly[2].b = 0.0;
                                    #line 283 "Smc_AddAxes.br"
                                    ppoly[0].c = 0.0;
                                    #line 284 "Smc_AddAxes.br"
                                    ppoly[0].d = dposstart;
                                    #line 285 "Smc_AddAxes.br"
                                    ppoly[0].a = (dposstart - dposend) / (2.0 + 6.0 * (1.0 / this.dinternsmoothingpart - (1.0)) + (2.0));
                                    #line 287 "Smc_AddAxes.br"
                                    ppoly[2].d = (dposend + 2.0 * ppoly[0].a);
                                    #line 288 "Smc_AddAxes.br"
                                    ppoly[1].d = dposstart - 2.0 * ppoly[0].a;
                                    #line 290 "Smc_AddAxes.br"
                                    ppoly[2].a = ppoly[0].a;
                                    #line 291 "Smc_AddAxes.br"
                                    ppoly[1].c = -6.0 * ppoly[0].a * (1.0 / this.dinternsmoothingpart - (1.0));
                                    #line 292 "Smc_AddAxes.br"
                                    ppoly[2].c = -3.0 * ppoly[2].a;
                                    #line 293 "Smc_AddAxes.br"
                                    ppoly[0].b = -3.0 * ppoly[0].a;
                                }
                            }
                        }
                        #line 321 "Smc_AddAxes.br"
                        // dorientationposmax is the length covered before object jelement, so each
                        // pass computes the value where that object starts and chooses the zone by
                        // comparing it with dlen1 and dlen2. x is that position scaled to 0 to 1
                        // within the zone, and the v read-out is divided by the zone length.
                        for (jelement = ((Int16)ifirstelement); jelement <= ilastelement; jelement++) {
                            #line 323 "Smc_AddAxes.br"
                            if ((dorientationposmax < dlen1)) {
                                #line 325 "Smc_AddAxes.br"
                                ppoly[0].x = dorientationposmax / dlen1;
                                #line 326 "Smc_AddAxes.br"
                                ppoly[0].__main(globalContext);
                                #line 328 "Smc_AddAxes.br"
                                dposvalue = ppoly[0].y;
                                #line 329 "Smc_AddAxes.br"
                                dsd11 = (ppoly[0].v) / dlen1;
                                #line 330 "Smc_AddAxes.br"
                            }
                            else {
                                #line 331 "Smc_AddAxes.br"
                                // When dlen2 equals the full length, this branch also covers the
                                // run's tail, and ppoly[2] is not used for positions.
                                if (((dorientationposmax < dlen2 | dsegmentlength == dlen2))) {
                                    #line 333 "Smc_AddAxes.br"
                                    ppoly[1].x = (dorientationposmax - dlen1) / (dlen2 - dlen1);
                                    #line 334 "Smc_AddAxes.br"
                                    ppoly[1].__main(globalContext);
                                    #line 336 "Smc_AddAxes.br"
                                    dposvalue = ppoly[1].y;
                                    #line 337 "Smc_AddAxes.br"
                                    dsd11 = (ppoly[1].v) / (dlen2 - dlen1);
                                    #line 338 "Smc_AddAxes.br"
                                }
                                else {
                                    #line 340 "Smc_AddAxes.br"
                                    ppoly[2].x = (dorientationposmax - dlen2) / (dsegmentlength - dlen2);
                                    #line 341 "Smc_AddAxes.br"
                                    ppoly[2].__main(globalContext);
                                    #line 343 "Smc_AddAxes.br"
                                    dposvalue = ppoly[2].y;
                                    #line 344 "Smc_AddAxes.br"
                                    dsd11 = (ppoly[2].v) / (dsegmentlength - dlen2);
                                }
                            }
                            #line 351 "Smc_AddAxes.br"
                            // pgeoinfo still refers to the previous object here, so its
                            // destination receives the same value and gradient as the current
                            // object's start below.
                            if ((jelement > ifirstelement)) {
                                #line 353 "Smc_AddAxes.br"
                                __global.Sm3cnc.Smc_setaddaxispos(pgeoinfo.pidestpos, ((byte)(sbyte)(selement)), dposvalue, globalContext);
                                #line 354 "Smc_AddAxes.br"
                                __global.Sm3cnc.Smc_setorientationaxisgradient(pgeoinfo.pidestpos, ((byte)(sbyte)(selement)), dsd11, globalContext);
                            }
                            #line 357 "Smc_AddAxes.br"
                            pgeoinfo = __global.Sm3cnc.Smc_getobjfromend(queue, ((UInt16)(isegment - jelement)), globalContext);
                            #line 359 "Smc_AddAxes.br"
                            if ((object)pgeoinfo == (object)__global.Sm3basic.Math_Globals.null_Renamed) {
                                #line 361 "Smc_AddAxes.br"
                                ierror = 1700;
                                #line 362 "Smc_AddAxes.br"
                                return ierror;
                            }
                            #line 365 "Smc_AddAxes.br"
                            pgeoinfo.pistartpos.wauxdata = ((pgeoinfo.pistartpos.wauxdata | __ConversionFunctions.DINT_TO_WORD(__ConversionFunctions.WORD_TO_DINT(dmarkerbit) << (3 /*eqc_acon_auxmarkerbitshift*/))) & 0xFFFF);
                            #line 366 "Smc_AddAxes.br"
                            pgeoinfo.pidestpos.wauxdata = ((pgeoinfo.pistartpos.wauxdata) & 0xFFFF);
                            #line 368 "Smc_AddAxes.br"
                            if ((jelement > ifirstelement)) {
                                #line 370 "Smc_AddAxes.br"
                                __global.Sm3cnc.Smc_setaddaxispos(pgeoinfo.pistartpos, ((byte)(sbyte)(selement)), dposvalue, globalContext);
                            }
                            #line 372 "Smc_AddAxes.br"
                            // The gradient is written for the first object's start as well, while
                            // its position keeps dposstart.
                            __global.Sm3cnc.Smc_setorientationaxisgradient(pgeoinfo.pistartpos, ((byte)(sbyte)(selement)), dsd11, globalContext);
                            #line 374 "Smc_AddAxes.br"
                            dorientationposmax = dorientationposmax + (pgeoinfo.dlength);
                            #line 376 "Smc_AddAxes.br"
                            // For the last object, the gradient at the run end is read from
                            // ppoly[2] at 1.0. When dlen2 equals the length, ppoly[2] has the same
                            // c and d as ppoly[1] and zero a and b, so dividing by the middle
                            // zone's length is consistent.
                            if ((jelement == ilastelement)) {
                                #line 378 "Smc_AddAxes.br"
                                ppoly[2].x = 1.0;
                                #line 379 "Smc_AddAxes.br"
                                ppoly[2].__main(globalContext);
                                #line 381 "Smc_AddAxes.br"
                                if ((dlen2 != dsegmentlength)) {
                                    #line 384 "Smc_AddAxes.br"
                                    dsd11 = (ppoly[2].v) / (dsegmentlength - dlen2);
                                    #line 385 "Smc_AddAxes.br"
                                }
                                else {
                                    #line 388 "Smc_AddAxes.br"
                                    dsd11 = (ppoly[2].v) / (dlen2 - dlen1);
                                }
                                #line 391 "Smc_AddAxes.br"
                                __global.Sm3cnc.Smc_setorientationaxisgradient(pgeoinfo.pidestpos, ((byte)(sbyte)(selement)), dsd11, globalContext);
                            }
                        }
                    }
                }
                #line 397 "Smc_AddAxes.br"
                // The next pass scans after the run's last object. Example: marks on objects 1, 2
                // and 4 of a portion 0 to 5 give runs 1 to 2 and 4 to 4, and then a pass with no
                // run ends the loop.
                istartelement = (Int16)(ilastelement + 1);
                #line 73 "Smc_AddAxes.br"
            } while (ifirstelement != -1);
            #line 55 "Smc_AddAxes.br"
        }
        #line 406 "Smc_AddAxes.br"
        return ierror;
    }
    
    /// <summary>
    /// Appends a special move (imovetype 120, eqc_inspecialmove) with ihelpid[0] -2 to data. Its
    /// start and destination both hold the last forwarded position, together with that object's
    /// number and source line. It is appended directly, without the capacity check __main makes for
    /// portions.
    /// </summary>
    public virtual void SetQueueSync(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
    {
        #line 3 "Smc_AddAxes.af"
        __GlobalContext __global = (__GlobalContext)globalContext;
        #line 5 "Smc_AddAxes.af"
        Smc_geoinfo psync = new Smc_geoinfo(globalContext);
        #line 7 "Smc_AddAxes.af"
        psync.imovetype = 120 /*eqc_inspecialmove*/;
        #line 8 "Smc_AddAxes.af"
        psync.ihelpid[0] = (short)-2;
        #line 9 "Smc_AddAxes.af"
        psync.iobjno = this.iobjnocur;
        #line 10 "Smc_AddAxes.af"
        psync.isourceline_no = this.isourcelinecur;
        #line 12 "Smc_AddAxes.af"
        psync.pistartpos = (Smc_posinfo)this.picur.__getDeepCopy(globalContext);
        #line 13 "Smc_AddAxes.af"
        psync.pidestpos = (Smc_posinfo)this.picur.__getDeepCopy(globalContext);
        #line 16 "Smc_AddAxes.af"
        __global.Sm3cnc.Smc_appendobj(this.data, psync, globalContext);;
    }
}
}
