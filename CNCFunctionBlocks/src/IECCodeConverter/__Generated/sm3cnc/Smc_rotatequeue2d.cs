namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
	/// <summary>
	/// Copies elements from the input queue into its own output queue, rotating the path in the
	/// XY plane about the origin by the angle dphi (degrees, counter-clockwise) latched on the
	/// rising edge of bexecute. Z and the other axes stay. Output flags: bbusy while working, bdone
	/// once the input list has ended and drained, berror with werrorid on a bad input queue.
	/// </summary>
	public class Smc_rotatequeue2d {
		public Smc_geoinfo pgi;
		public Smc_outqueue data;
		public Smc_outqueue poqinterndatain;
		public Smc_geoinfo gi;
		public bool binit;
		public bool bworking;
		public bool boldexecute;
		public double dcos;
		public double dsin;
		public double dinternphi;
		public bool bexecute;
		public bool bappend;
		public Smc_outqueue poqdatain;
		public double dphi;
		public long nsizeoutqueue;
		public Smc_geoinfo[] pbybufferoutqueue;
		public bool bdone;
		public bool bbusy;
		public bool berror;
		public int werrorid;
		public Smc_outqueue poqdataout;

      public Smc_rotatequeue2d(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
         this.FB_Init(false, false, globalContext);
      }

      public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			this.pgi = null;
			this.data = new Smc_outqueue(globalContext);
			// Marks every element appended to the output queue as coming from this block.
			this.data.bygenerator = 32;
			this.poqinterndatain = null;
			this.gi = new Smc_geoinfo(globalContext);
			this.binit = true;
			this.bworking = false;
			this.boldexecute = false;
			this.dcos = 1.0;
			this.dsin = 0.0;
			this.dinternphi = 0.0;
			this.bexecute = false;
			this.bappend = false;
			this.poqdatain = null;
			this.dphi = 0.0;
			this.nsizeoutqueue = (long)0;
			this.pbybufferoutqueue = (Smc_geoinfo[])null;
			this.bdone = false;
			this.bbusy = false;
			this.berror = false;
			this.werrorid = (int)0;
			this.poqdataout = null;
      }

      public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
      	Smc_rotatequeue2d __getDeepCopy = new Smc_rotatequeue2d(globalContext);
      	__getDeepCopy.__MOVE(this, globalContext);
      	return __getDeepCopy;
      }

      public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
      	Smc_rotatequeue2d obj2 = (Smc_rotatequeue2d)obj;
  	      this.pgi = obj2.pgi;
  	      this.data = (Smc_outqueue)obj2.data.__getDeepCopy(globalContext);
  	      this.poqinterndatain = obj2.poqinterndatain;
  	      this.gi = (Smc_geoinfo)obj2.gi.__getDeepCopy(globalContext);
  	      this.binit = obj2.binit;
  	      this.bworking = obj2.bworking;
  	      this.boldexecute = obj2.boldexecute;
  	      this.dcos = obj2.dcos;
  	      this.dsin = obj2.dsin;
  	      this.dinternphi = obj2.dinternphi;
  	      this.bexecute = obj2.bexecute;
  	      this.bappend = obj2.bappend;
  	      this.poqdatain = obj2.poqdatain;
  	      this.dphi = obj2.dphi;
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
         this.__init(globalContext);
         return false;
      }

      public virtual bool Fb_exit(bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext)
      {
         return false;
      }

		public virtual void SMC_RotateQueueInit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
      	this.data.bendoflist = false;
      	this.bworking = false;
      	this.bdone = false;
      }

		/// <summary>
		/// Rotates the point (pdx, pdy) by the latched angle.
		/// </summary>
		public virtual void SMC_Rotate(ref double pdx, ref double pdy) {
      	double dx = pdx;
      	pdx = this.dcos * dx - this.dsin * pdy;
      	pdy = this.dsin * dx + this.dcos * pdy;
      }

		public virtual void __main(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
  	      __GlobalContext __globals = (__GlobalContext)globalContext;
      	//SET OUTPUTS
      	this.poqdataout = this.data;
      	this.data.pbybuffer = this.pbybufferoutqueue;
      	__globals.Sm3cnc.Smc_setqueuecapacity(this.data, this.nsizeoutqueue, globalContext);

      	if (this.bexecute) {
      		this.poqinterndatain = this.poqdatain;
      		if (this.boldexecute == false) {
      			if (this.binit || (this.bappend == false)) {
      				__globals.Sm3cnc.Smc_outqueueinit(this.data, globalContext);
      				this.binit = false;
      			}
      			this.SMC_RotateQueueInit(globalContext);
      			this.bworking = true;
      			// The angle is latched here; changing dphi mid-run has no effect until the next
      			// rising edge.
      			this.dinternphi = this.dphi;
      			this.dcos = System.Math.Cos(this.dinternphi / 180.0 * __globals.Sm3math.Global_Constants.smc_pi);
      			this.dsin = System.Math.Sin(this.dinternphi / 180.0 * __globals.Sm3math.Global_Constants.smc_pi);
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
      	if (this.poqinterndatain.woutqueuestructid != (int)39032) {
      		this.berror = true;
      		this.werrorid = 1501;
      		this.SMC_DoBeforeLeave(globalContext);
      		return;
      	}
      	if ((this.bworking == false) || (this.poqinterndatain.ncapacity == (long)0) || this.bdone || this.data.bfull) {
      		this.SMC_DoBeforeLeave(globalContext);
      		return;
      	}
      	// Elements are held back until the input is full or its list has ended; an empty input
      	// only forwards the end-of-list flag.
      	if (((this.poqinterndatain.bendoflist == false) && (this.poqinterndatain.bfull == false)) || (__globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0)) {
      		this.data.bendoflist = this.poqinterndatain.bendoflist;
      		this.bdone = this.data.bendoflist;
      		this.SMC_DoBeforeLeave(globalContext);
      		return;
      	}

      	while ((__globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) > 0) && (this.data.bfull == false)) {
      		this.pgi = __globals.Sm3cnc.Smc_getobj(this.poqinterndatain, (int)0, globalContext);
      		this.gi = (Smc_geoinfo)this.pgi.__getDeepCopy(globalContext);
      		// Start and end turn; a repositioning (type 110) has only its end.
      		this.SMC_Rotate(ref this.gi.pidestpos.dx, ref this.gi.pidestpos.dy);
      		if (this.gi.imovetype != (short)110) {
      			this.SMC_Rotate(ref this.gi.pistartpos.dx, ref this.gi.pistartpos.dy);
      		}
      		if (((this.gi.imovetype == (short)2) || (this.gi.imovetype == (short)3))) {
      			if (this.gi.b3dmode) {
      				// A 3D arc lies in its own frame vx, vy, vn: the frame turns, its centre stays.
      				this.SMC_Rotate(ref this.gi.vx.dx, ref this.gi.vx.dy);
      				this.SMC_Rotate(ref this.gi.vy.dx, ref this.gi.vy.dy);
      				this.SMC_Rotate(ref this.gi.vn.dx, ref this.gi.vn.dy);
      			} else {
      				// Centre (dp1, dp2) turns, and the start angle dt1 (degrees) grows by the angle.
      				this.SMC_Rotate(ref this.gi.dp1, ref this.gi.dp2);
      				this.gi.dt1 += this.dinternphi;
      			}
      		} else if (((this.gi.imovetype == (short)8) || (this.gi.imovetype == (short)9))) {
      			// Centre (dp1, dp2) and the unit direction of the main axis (dp3, dp4) turn.
      			this.SMC_Rotate(ref this.gi.dp1, ref this.gi.dp2);
      			this.SMC_Rotate(ref this.gi.dp3, ref this.gi.dp4);
      		} else if (((this.gi.imovetype == (short)5) || (this.gi.imovetype == (short)10))) {
      			// x(t) has the coefficients dp1..dp4 and y(t) dp5..dp8: a linear map turns each pair.
      			this.SMC_Rotate(ref this.gi.dp1, ref this.gi.dp5);
      			this.SMC_Rotate(ref this.gi.dp2, ref this.gi.dp6);
      			this.SMC_Rotate(ref this.gi.dp3, ref this.gi.dp7);
      			this.SMC_Rotate(ref this.gi.dp4, ref this.gi.dp8);
      		} else if ((this.gi.imovetype == (short)11)) {
      			// Quintic: x(t) has dp1..dp6 and y(t) dp7..dp12.
      			this.SMC_Rotate(ref this.gi.dp1, ref this.gi.dp7);
      			this.SMC_Rotate(ref this.gi.dp2, ref this.gi.dp8);
      			this.SMC_Rotate(ref this.gi.dp3, ref this.gi.dp9);
      			this.SMC_Rotate(ref this.gi.dp4, ref this.gi.dp10);
      			this.SMC_Rotate(ref this.gi.dp5, ref this.gi.dp11);
      			this.SMC_Rotate(ref this.gi.dp6, ref this.gi.dp12);
      		}
      		__globals.Sm3cnc.Smc_appendobj(this.data, this.gi, globalContext);
      		__globals.Sm3cnc.Smc_deleteobj(this.poqinterndatain, (int)0, globalContext);
      	}

      	// End of list is signalled only after the input has been fully drained.
      	if ((__globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0) && this.poqinterndatain.bendoflist) {
      		this.data.bendoflist = true;
      		this.bdone = true;
      	}

      	this.SMC_DoBeforeLeave(globalContext);
      }

      public virtual void SMC_DoBeforeLeave(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
      	this.boldexecute = this.bexecute;
      	this.bbusy = this.bworking && !this.bdone && !this.berror;
      }
	}
}
