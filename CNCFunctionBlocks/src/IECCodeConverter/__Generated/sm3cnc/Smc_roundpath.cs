namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
	/// <summary>
	/// Rounds the corners of the path: between two plane lines whose directions differ by more
	/// than dangletol degrees it inserts an arc of radius dradius that touches both. Queue in,
	/// queue out: bexecute starts it, bdone once the input list has ended and drained, berror
	/// with werrorid on a bad input queue.
	/// </summary>
	public class Smc_roundpath : Smc_cornerfilter {
		public Smc_outqueue poqinterndatain;
		public bool bpending;
		public bool binit;
		public bool bworking;
		public bool boldexecute;
		public bool bexecute;
		public bool bappend;
		public Smc_outqueue poqdatain;
		public double dradius;
		public long nsizeoutqueue;
		public Smc_geoinfo[] pbybufferoutqueue;
		public bool bdone;
		public bool bbusy;
		public bool berror;
		public int werrorid;
		public Smc_outqueue poqdataout;

		public Smc_roundpath(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			this.FB_Init(false, false, globalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			this.data = new Smc_outqueue(globalContext);
			this.poqinterndatain = null;
			this.gi = new Smc_geoinfo(globalContext);
			this.ginext = new Smc_geoinfo(globalContext);
			this.giins = new Smc_geoinfo(globalContext);
			this.bpending = false;
			this.binit = true;
			this.bworking = false;
			this.boldexecute = false;
			this.bexecute = false;
			this.bappend = false;
			this.poqdatain = null;
			this.dradius = 1.0;
			this.dangletol = 0.001;
			this.nsizeoutqueue = (long)0;
			this.pbybufferoutqueue = (Smc_geoinfo[])null;
			this.bdone = false;
			this.bbusy = false;
			this.berror = false;
			this.werrorid = (int)0;
			this.poqdataout = null;
			this.dux1 = 0.0;
			this.duy1 = 0.0;
			this.dux2 = 0.0;
			this.duy2 = 0.0;
			this.dcross = 0.0;
			this.dangle = 0.0;
			this.dl1orig = 0.0;
			this.dl2orig = 0.0;
			// Marks every element appended to the output queue as coming from this block.
			this.data.bygenerator = 33;
		}

		/// <summary>
		/// Nested records are deep-copied; queue references and the buffer array are shared.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			Smc_roundpath copy = new Smc_roundpath(globalContext);
			copy.__MOVE(this, globalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			Smc_roundpath other = (Smc_roundpath)obj;
			this.data = (Smc_outqueue)other.data.__getDeepCopy(globalContext);
			this.poqinterndatain = other.poqinterndatain;
			this.gi = (Smc_geoinfo)other.gi.__getDeepCopy(globalContext);
			this.ginext = (Smc_geoinfo)other.ginext.__getDeepCopy(globalContext);
			this.giins = (Smc_geoinfo)other.giins.__getDeepCopy(globalContext);
			this.bpending = other.bpending;
			this.binit = other.binit;
			this.bworking = other.bworking;
			this.boldexecute = other.boldexecute;
			this.bexecute = other.bexecute;
			this.bappend = other.bappend;
			this.poqdatain = other.poqdatain;
			this.dradius = other.dradius;
			this.dangletol = other.dangletol;
			this.nsizeoutqueue = other.nsizeoutqueue;
			this.pbybufferoutqueue = other.pbybufferoutqueue;
			this.bdone = other.bdone;
			this.bbusy = other.bbusy;
			this.berror = other.berror;
			this.werrorid = other.werrorid;
			this.poqdataout = other.poqdataout;
			this.dux1 = other.dux1;
			this.duy1 = other.duy1;
			this.dux2 = other.dux2;
			this.duy2 = other.duy2;
			this.dcross = other.dcross;
			this.dangle = other.dangle;
			this.dl1orig = other.dl1orig;
			this.dl2orig = other.dl2orig;
		}

		//Constructor or FB_INIT
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			this.__init(globalContext);
			return false;
		}

		public virtual bool Fb_exit(bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			return false;
		}

		/// <summary>
		/// Replaces the corner between gi and ginext by an arc of radius dradius that touches both
		/// lines: each line loses dradius * tan(angle / 2), at most half its length (then the
		/// radius shrinks to fit). The arc turns the way the path turns (type 3 left, 2 right).
		/// </summary>
		public virtual bool SMC_RoundCorner(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			__GlobalContext __globals = (__GlobalContext)globalContext;
			double dtan, dcut, dr, dnx, dny;
			if ((this.dradius <= 0.0) || !this.SMC_CornerAngle(globalContext)) {
				return false;
			}
			dtan = System.Math.Tan(this.dangle / 360.0 * __globals.Sm3math.Global_Constants.smc_pi);
			dcut = System.Math.Min(this.dradius * dtan, System.Math.Min(this.gi.dlength, this.ginext.dlength) / 2.0);
			dr = dcut / dtan;
			this.SMC_CutCorner(dcut, dcut, globalContext);
			// The centre lies on the normal of the first line, on the side the path turns to.
			if (this.dcross > 0.0) {
				this.giins.imovetype = (short)3;
				dnx = -this.duy1;
				dny = this.dux1;
			} else {
				this.giins.imovetype = (short)2;
				dnx = this.duy1;
				dny = -this.dux1;
			}
			this.giins.dp1 = this.gi.pidestpos.dx + dnx * dr;
			this.giins.dp2 = this.gi.pidestpos.dy + dny * dr;
			this.giins.dp3 = dr;
			// dt1 is the start angle and dt2 the swept angle, in degrees, negative clockwise.
			this.giins.dt1 = System.Math.Atan2(-dny, -dnx) * 180.0 / __globals.Sm3math.Global_Constants.smc_pi;
			this.giins.dt2 = (this.dcross > 0.0) ? this.dangle : -this.dangle;
			__globals.Sm3cnc.Smc_calcendpnt(this.giins, globalContext);
			__globals.Sm3cnc.Smc_calclengthgeo(this.giins, globalContext);
			__globals.Sm3cnc.Smc_adapthelpmarks(this.dl1orig, this.dl2orig, this.gi, this.giins, this.ginext, globalContext);
			return true;
		}

		public virtual void __main(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			__GlobalContext __globals = (__GlobalContext)globalContext;
			//SET OUTPUTS
			this.poqdataout = this.data;
			// The buffer and capacity are rebound each cycle, so the caller may change them between
			// cycles.
			this.data.pbybuffer = this.pbybufferoutqueue;
			__globals.Sm3cnc.Smc_setqueuecapacity(this.data, this.nsizeoutqueue, globalContext);

			if (this.bexecute) {
				this.poqinterndatain = this.poqdatain;
				if (this.boldexecute == false) {
					// The output queue is cleared on the first run and whenever bappend is false.
					if (this.binit || (this.bappend == false)) {
						__globals.Sm3cnc.Smc_outqueueinit(this.data, globalContext);
						this.binit = false;
					}
					this.data.bendoflist = false;
					this.bdone = false;
					this.bpending = false;
					this.bworking = true;
					// The rising-edge cycle only prepares; the work starts on the next call.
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
			// Objects are taken only once the input is full or its list has ended.
			if ((this.bworking == false) || (this.poqinterndatain.ncapacity == (long)0) || this.bdone
				|| ((this.poqinterndatain.bendoflist == false) && (this.poqinterndatain.bfull == false))) {
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}

			// Each object is held back until the next one is known, since the corner between the
			// two changes both. A corner may add one object, so two free entries are needed.
			while ((__globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) > 0) && (this.SMC_FreeEntries(globalContext) >= 2)) {
				this.ginext = (Smc_geoinfo)__globals.Sm3cnc.Smc_getobj(this.poqinterndatain, (int)0, globalContext).__getDeepCopy(globalContext);
				__globals.Sm3cnc.Smc_deleteobj(this.poqinterndatain, (int)0, globalContext);
				if (this.bpending) {
					if (this.SMC_RoundCorner(globalContext)) {
						__globals.Sm3cnc.Smc_appendobj(this.data, this.gi, globalContext);
						__globals.Sm3cnc.Smc_appendobj(this.data, this.giins, globalContext);
					} else {
						__globals.Sm3cnc.Smc_appendobj(this.data, this.gi, globalContext);
					}
				}
				this.gi = this.ginext;
				this.bpending = true;
			}

			// End of list is signalled once the input has ended and drained and the held object is
			// out.
			if ((__globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0) && this.poqinterndatain.bendoflist && (this.SMC_FreeEntries(globalContext) >= 1)) {
				if (this.bpending) {
					__globals.Sm3cnc.Smc_appendobj(this.data, this.gi, globalContext);
					this.bpending = false;
				}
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
