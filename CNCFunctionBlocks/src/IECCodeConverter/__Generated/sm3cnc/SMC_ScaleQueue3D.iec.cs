/*
 * Scales every geometry element of one input queue by a factor latched on the rising edge of
 * bexecute, and appends the scaled copies to an internal output queue exposed as poqdataout.
 * __main is called cyclically. The edge cycle only sets up state; later cycles move elements while
 * the input queue is full or at end of list and the output has room. Every exit goes through
 * SMC_DoBeforeLeave, which stores the edge memory and derives bbusy.
 */
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
	public class Smc_scalequeue3d {
		public Smc_geoinfo pgi;
		public Smc_outqueue data;
		public Smc_outqueue poqinterndatain;
		public Smc_geoinfo gi;
		public bool binit;
		public bool bworking;
		public bool boldexecute;
		public double dinternscale;
		public long xdwaddr;
		public bool bexecute;
		public bool bappend;
		public Smc_outqueue poqdatain;
		public double dscalefactor;
		public long nsizeoutqueue;
		public Smc_geoinfo[] pbybufferoutqueue;
		public bool bdone;
		public bool bbusy;
		public bool berror;
		public int werrorid;
		public Smc_outqueue poqdataout;

      /// <summary>
      /// Construction runs FB_Init, which runs __init, so a new instance starts with binit true, a
      /// scale of 1.0 and a newly created output queue object.
      /// </summary>
      public Smc_scalequeue3d(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
         __GlobalContext __globals = (__GlobalContext)globalContext;
         this.FB_Init(false, false, globalContext);
      }
  
      public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
         __GlobalContext __globals = (__GlobalContext)globalContext;
			this.pgi = null;
			this.data = new Smc_outqueue(globalContext);
			this.data.bygenerator = 31;
			this.poqinterndatain = null;
			this.gi = new Smc_geoinfo(globalContext);
			// binit stays true until the first rising edge, which forces the output queue to be
			// initialised once even if bappend is set.
			this.binit = true;
			this.bworking = false;
			this.boldexecute = false;
			this.dinternscale = 1.0;
			this.xdwaddr = (long)0;
			this.bexecute = false;
			this.bappend = false;
			this.poqdatain = null;
			this.dscalefactor = 1.0;
			this.nsizeoutqueue = (long)0;
			this.pbybufferoutqueue = (Smc_geoinfo[])null;
			this.bdone = false;
			this.bbusy = false;
			this.berror = false;
			this.werrorid = (int)0;
			this.poqdataout = null;
      }
      
      public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
         __GlobalContext __globals = (__GlobalContext)globalContext;
      	Smc_scalequeue3d __getDeepCopy = new Smc_scalequeue3d(globalContext);
      	// __MOVE deep-copies data and gi but copies only references for the input queue, pgi, the
      	// buffer array and poqdataout. The copy's poqdataout therefore still points at the
      	// source's output queue until its own __main runs.
      	__getDeepCopy.__MOVE(this, globalContext);
      	return __getDeepCopy;
      }
      
      public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
      	Smc_scalequeue3d obj2 = (Smc_scalequeue3d)obj;
  	      __GlobalContext __globals = (__GlobalContext)globalContext;
  	      this.pgi = obj2.pgi;
  	      this.data = (Smc_outqueue)obj2.data.__getDeepCopy(globalContext);
  	      this.poqinterndatain = obj2.poqinterndatain;
  	      this.gi = (Smc_geoinfo)obj2.gi.__getDeepCopy(globalContext);
  	      this.binit = obj2.binit;
  	      this.bworking = obj2.bworking;
  	      this.boldexecute = obj2.boldexecute;
  	      this.dinternscale = obj2.dinternscale;
  	      this.xdwaddr = obj2.xdwaddr;
  	      this.bexecute = obj2.bexecute;
  	      this.bappend = obj2.bappend;
  	      this.poqdatain = obj2.poqdatain;
  	      this.dscalefactor = obj2.dscalefactor;
  	      this.nsizeoutqueue = obj2.nsizeoutqueue;
  	      this.pbybufferoutqueue = obj2.pbybufferoutqueue;
  	      this.bdone = obj2.bdone;
  	      this.bbusy = obj2.bbusy;
  	      this.berror = obj2.berror;
  	      this.werrorid = obj2.werrorid;
  	      this.poqdataout = obj2.poqdataout;
      }

      //Constructor or FB_INIT
      public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
      {
         __GlobalContext __globals = (__GlobalContext)globalContext;
         this.__init(globalContext);
         return false;
      }

      public virtual bool Fb_exit(bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
      {
         __GlobalContext __globals = (__GlobalContext)globalContext;
         return false;
      }

		
		/// <summary>
		/// Resets the status outputs and the output queue's end-of-list flag without touching the
		/// queue contents; __main calls it on each rising edge of bexecute.
		/// </summary>
		public virtual void SMC_ScaleQueueInit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
  	      __GlobalContext __globals = (__GlobalContext)globalContext;
      	this.data.bendoflist = false;
      	this.bworking = false;
      	this.bdone = false;
      	this.berror = false;
      	this.werrorid = (int)0;
      }
		
		
		public virtual void __main(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
  	      __GlobalContext __globals = (__GlobalContext)globalContext;
      	//SET OUTPUTS
      	this.poqdataout = this.data;

      	this.data.pbybuffer = this.pbybufferoutqueue;
      	__globals.Sm3cnc.Smc_setqueuecapacity(this.data, this.nsizeoutqueue, globalContext);

      	if (this.bexecute) {
      		// The input queue is latched only while bexecute is true; after bexecute falls, the
      		// last latched queue keeps being processed until done.
      		this.poqinterndatain = this.poqdatain;
      		if (this.boldexecute == false) {
      			
      			// On a rising edge the output queue is reinitialised on the first run or when
      			// bappend is false; with bappend true, later runs add to what is already queued.
      			if (this.binit || (this.bappend == false)) {
      				__globals.Sm3cnc.Smc_outqueueinit(this.data, globalContext);
      				this.binit = false;
      			}

      			this.SMC_ScaleQueueInit(globalContext);
      			this.bworking = true;
      			// The factor is latched here, so changes to dscalefactor during a run are ignored
      			// until the next rising edge; the edge cycle returns without moving any element.
      			this.dinternscale = this.dscalefactor;


      			this.SMC_DoBeforeLeave(globalContext);
      			return;
      		}
      	}

      	//DONE
      	if (this.bdone && (this.bexecute == false)) {
      		this.bdone = false;
      		this.berror = false;
      		this.bworking = false;
      		this.werrorid = (int)0;
      	}

      	//CHECK INPUT
      	if (this.poqinterndatain == __globals.Sm3basic.Math_Globals.null_Renamed) {
      		this.SMC_DoBeforeLeave(globalContext);
      		return;
      	}

      	// A queue whose struct ID differs from the expected value is rejected with error 1501. The
      	// reset above runs only when bdone is set, so the error stays until the next rising edge.
      	if (this.poqinterndatain.woutqueuestructid != (int)39032) {
      		this.berror = true;
      		this.werrorid = 1501;
      		this.SMC_DoBeforeLeave(globalContext);
      		return;
      	}

      	// No element moves before the first rising edge, with a zero-capacity input, after
      	// completion, or while the output queue is full.
      	if ((this.bworking == false) || (this.poqinterndatain.ncapacity == (long)0) || this.bdone || this.data.bfull) {
      		this.SMC_DoBeforeLeave(globalContext);
      		return;
      	}

      	// This loop never repeats; it acts as an early exit when the input is neither full nor at
      	// end of list, or is empty. An empty finished input marks the output end of list and sets
      	// bdone here.
      	while ((((this.poqinterndatain.bendoflist == false) && (this.poqinterndatain.bfull == false)) || (__globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == (long)0))) {
      		this.data.bendoflist = this.poqinterndatain.bendoflist;
      		this.bdone = this.data.bendoflist;
      		this.SMC_DoBeforeLeave(globalContext);
      		return;
      	}

      	// Each pass takes the head element (index 0), so order is kept. The condition is rechecked
      	// after each delete, and the loop stops when the output fills, leaving the rest for later
      	// cycles.
      	while ((this.poqinterndatain.bendoflist || this.poqinterndatain.bfull) && (__globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) > (long)0) && (this.data.bfull == false)) {

      		this.pgi = __globals.Sm3cnc.Smc_getobj(this.poqinterndatain, (int)0, globalContext);
      		// Scaling works on a deep copy, so the object still held in the input queue is not
      		// changed before it is deleted.
      		this.gi = (Smc_geoinfo)this.pgi.__getDeepCopy(globalContext);
      		// Positions and length scale linearly: with dinternscale 2.0, a destination of (1, 2,
      		// 3) becomes (2, 4, 6) and a dlength of 5 becomes 10.
      		this.gi.pidestpos.dx *= this.dinternscale;
      		this.gi.pidestpos.dy *= this.dinternscale;
      		this.gi.pidestpos.dz *= this.dinternscale;
      		this.gi.pistartpos.dx *= this.dinternscale;
      		this.gi.pistartpos.dy *= this.dinternscale;
      		this.gi.pistartpos.dz *= this.dinternscale;
      		this.gi.dlength *= this.dinternscale;
      		// The extra parameters scaled depend on imovetype: types 2 and 3 scale dp1–dp5, types
      		// 8 and 9 only dp1, dp2, dp5 and dp6, type 5 dp1–dp8, type 10 dp1–dp12 and type 11
      		// dp1–dp18. Any other type keeps its parameters unchanged.
      		if ((((this.gi.imovetype == (short)2) || (this.gi.imovetype == (short)3)))) {
      			this.gi.dp1 *= this.dinternscale;
      			this.gi.dp2 *= this.dinternscale;
      			this.gi.dp3 *= this.dinternscale;
      			this.gi.dp4 *= this.dinternscale;
      			this.gi.dp5 *= this.dinternscale;
      		} else if ((((this.gi.imovetype == (short)8) || (this.gi.imovetype == (short)9)))) {
                this.gi.dp1 *= this.dinternscale;
                this.gi.dp2 *= this.dinternscale;
                this.gi.dp5 *= this.dinternscale;
                this.gi.dp6 *= this.dinternscale;
      		} else if ((this.gi.imovetype == (short)5)) {
      			this.gi.dp1 *= this.dinternscale;
      			this.gi.dp2 *= this.dinternscale;
      			this.gi.dp3 *= this.dinternscale;
      			this.gi.dp4 *= this.dinternscale;
      			this.gi.dp5 *= this.dinternscale;
      			this.gi.dp6 *= this.dinternscale;
      			this.gi.dp7 *= this.dinternscale;
      			this.gi.dp8 *= this.dinternscale;
      		} else if ((this.gi.imovetype == (short)10)) {
      			this.gi.dp1 *= this.dinternscale;
      			this.gi.dp2 *= this.dinternscale;
      			this.gi.dp3 *= this.dinternscale;
      			this.gi.dp4 *= this.dinternscale;
      			this.gi.dp5 *= this.dinternscale;
      			this.gi.dp6 *= this.dinternscale;
      			this.gi.dp7 *= this.dinternscale;
      			this.gi.dp8 *= this.dinternscale;
      			this.gi.dp9 *= this.dinternscale;
      			this.gi.dp10 *= this.dinternscale;
      			this.gi.dp11 *= this.dinternscale;
      			this.gi.dp12 *= this.dinternscale;
      		} else if ((this.gi.imovetype == (short)11)) {
      			this.gi.dp1 *= this.dinternscale;
      			this.gi.dp2 *= this.dinternscale;
      			this.gi.dp3 *= this.dinternscale;
      			this.gi.dp4 *= this.dinternscale;
      			this.gi.dp5 *= this.dinternscale;
      			this.gi.dp6 *= this.dinternscale;
      			this.gi.dp7 *= this.dinternscale;
      			this.gi.dp8 *= this.dinternscale;
      			this.gi.dp9 *= this.dinternscale;
      			this.gi.dp10 *= this.dinternscale;
      			this.gi.dp11 *= this.dinternscale;
      			this.gi.dp12 *= this.dinternscale;
      			this.gi.dp13 *= this.dinternscale;
      			this.gi.dp14 *= this.dinternscale;
      			this.gi.dp15 *= this.dinternscale;
      			this.gi.dp16 *= this.dinternscale;
      			this.gi.dp17 *= this.dinternscale;
      			this.gi.dp18 *= this.dinternscale;
      		}
      		__globals.Sm3cnc.Smc_appendobj(this.data, this.gi, globalContext);
      		__globals.Sm3cnc.Smc_deleteobj(this.poqinterndatain, (int)0, globalContext);
      	}

      	// Completion is signalled in the same cycle the last element moves, once the input reports
      	// end of list and is empty.
      	if (((this.poqinterndatain.bendoflist || this.poqinterndatain.bfull) && (__globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == (long)0) && this.poqinterndatain.bendoflist)) {
      		this.data.bendoflist = true;
      		this.bdone = true;
      	}

      	this.SMC_DoBeforeLeave(globalContext);
      }
      
      public virtual void SMC_DoBeforeLeave(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
  	      __GlobalContext __globals = (__GlobalContext)globalContext;
      	// Storing bexecute on every exit path makes the rising-edge check work on the next call.
      	// bbusy is true only while working with neither done nor error set.
      	this.boldexecute = this.bexecute;
      	this.bbusy = this.bworking && !this.bdone && !this.berror;
      }
	}
}
