namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
	/// <summary>
	/// Interpolates the path of its input queue, one IPO cycle of dwipotime microseconds a
	/// __main: it advances along the objects at the velocity profile ivelmode (Smc_int_velmode) with
	/// each object's dvel (times doverride), daccel and ddecel, slowing down in time for every
	/// object end velocity and for the end of the queued data, and gives the set position, the
	/// tangent, the velocity, the path position dwaypos, the path marks passed (dwswitches,
	/// ilastswitch) and the last M function wm. Passed objects leave the queue. berror with
	/// werrorid: 1001 object velocity 0, 1008 acceleration or deceleration 0, 1009 IPO time 0,
	/// 1010 quadratic profile without a positive jerk, 1012 unknown velocity mode, 1501 bad queue.
	/// </summary>
	public class Smc_interpolator {
		public Smc_outqueue poqinterndatain;
		public Smc_geoinfo pgi;
		public double dposinobj;
		public double dacc;
		public bool bworking;
		public bool boldexecute;
		public bool bexecute;
		public Smc_outqueue poqdatain;
		public double doverride;
		public long dwipotime;
		public double dlastvel;
		public short ivelmode;
		public double dJerkMax;
		public double dlastwaypos;
		public bool backnm;
		public bool bdone;
		public bool bbusy;
		public bool berror;
		public int werrorid;
		public Smc_posinfo pisetposition;
		public short istatus;
		public int iactobjectsourceno;
		public sm3math.Smc_vector3d vecacttangent;
		public int ilastswitch;
		public long dwswitches;
		public double dvel;
		public double dwaypos;
		public int wm;

		public Smc_interpolator(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			this.FB_Init(false, false, globalContext);
		}

		public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			this.poqinterndatain = null;
			this.pgi = null;
			this.dposinobj = 0.0;
			this.dacc = 0.0;
			this.bworking = false;
			this.boldexecute = false;
			this.bexecute = false;
			this.poqdatain = null;
			this.doverride = 1.0;
			this.dwipotime = (long)0;
			this.dlastvel = 0.0;
			this.ivelmode = Smc_int_velmode.TRAPEZOID;
			this.dJerkMax = 0.0;
			this.dlastwaypos = 0.0;
			this.backnm = false;
			this.bdone = false;
			this.bbusy = false;
			this.berror = false;
			this.werrorid = (int)0;
			this.pisetposition = new Smc_posinfo(globalContext);
			this.istatus = Smc_int_status.IPO_UNKNOWN;
			this.iactobjectsourceno = (int)-1;
			this.vecacttangent = new sm3math.Smc_vector3d(globalContext);
			this.ilastswitch = (int)0;
			this.dwswitches = (long)0;
			this.dvel = 0.0;
			this.dwaypos = 0.0;
			this.wm = (int)0;
		}

		/// <summary>
		/// Nested records are deep-copied; queue references and the buffer array are shared.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			Smc_interpolator copy = new Smc_interpolator(globalContext);
			copy.__MOVE(this, globalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			Smc_interpolator other = (Smc_interpolator)obj;
			this.poqinterndatain = other.poqinterndatain;
			this.pgi = other.pgi;
			this.dposinobj = other.dposinobj;
			this.dacc = other.dacc;
			this.bworking = other.bworking;
			this.boldexecute = other.boldexecute;
			this.bexecute = other.bexecute;
			this.poqdatain = other.poqdatain;
			this.doverride = other.doverride;
			this.dwipotime = other.dwipotime;
			this.dlastvel = other.dlastvel;
			this.ivelmode = other.ivelmode;
			this.dJerkMax = other.dJerkMax;
			this.dlastwaypos = other.dlastwaypos;
			this.backnm = other.backnm;
			this.bdone = other.bdone;
			this.bbusy = other.bbusy;
			this.berror = other.berror;
			this.werrorid = other.werrorid;
			this.pisetposition = (Smc_posinfo)other.pisetposition.__getDeepCopy(globalContext);
			this.istatus = other.istatus;
			this.iactobjectsourceno = other.iactobjectsourceno;
			this.vecacttangent = (sm3math.Smc_vector3d)other.vecacttangent.__getDeepCopy(globalContext);
			this.ilastswitch = other.ilastswitch;
			this.dwswitches = other.dwswitches;
			this.dvel = other.dvel;
			this.dwaypos = other.dwaypos;
			this.wm = other.wm;
		}

		//Constructor or FB_INIT
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			this.__init(globalContext);
			return false;
		}

		public virtual bool Fb_exit(bool bInCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			return false;
		}

		public virtual void SMC_InterpolatorInit(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			this.dposinobj = 0.0;
			this.dacc = 0.0;
			this.dvel = 0.0;
			this.dwaypos = 0.0;
			this.dwswitches = (long)0;
			this.ilastswitch = (int)0;
			this.wm = (int)0;
			this.bdone = false;
			this.istatus = Smc_int_status.IPO_INIT;
		}

		/// <summary>
		/// The highest velocity from which the path can still slow down to dvelend within the
		/// distance dway, braking with ddecel over whole cycles of dcycle seconds.
		/// </summary>
		public virtual double SMC_BrakeVel(double dway, double dvelend, double ddecel, double dcycle) {
			double dq = ddecel * dcycle;
			if (dway <= 0.0) {
				return dvelend;
			}
			return (-dq + System.Math.Sqrt(dq * dq + 4.0 * (dvelend * dvelend + 2.0 * ddecel * dway))) / 2.0;
		}

		/// <summary>
		/// The velocity allowed at the current position: the velocity of the current object and,
		/// for it and every object queued behind it, the velocity from which the path still slows
		/// down to the end velocity of that object (the lower of its dvelend and the next
		/// object's dvel, and 0 at the last queued object, so the path stops where its data end).
		/// </summary>
		public virtual double SMC_AllowedVel(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext, double dcycle) {
			__GlobalContext __globals = (__GlobalContext)globalContext;
			int i, n;
			double dway, dvelend, dallowed;
			Smc_geoinfo pg, pgnext;
			n = __globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext);
			pg = __globals.Sm3cnc.Smc_getobj(this.poqinterndatain, 0, globalContext);
			dallowed = pg.dvel * this.doverride;
			dway = -this.dposinobj;
			for (i = 0; i < n; i++) {
				pg = __globals.Sm3cnc.Smc_getobj(this.poqinterndatain, i, globalContext);
				dway += pg.dlength;
				if (i + 1 < n) {
					pgnext = __globals.Sm3cnc.Smc_getobj(this.poqinterndatain, i + 1, globalContext);
					dvelend = System.Math.Min(pg.dvelend, pgnext.dvel) * this.doverride;
				} else {
					dvelend = 0.0;
				}
				dallowed = System.Math.Min(dallowed, this.SMC_BrakeVel(dway, dvelend, pg.ddecel, dcycle));
			}
			return System.Math.Max(dallowed, 0.0);
		}

		/// <summary>
		/// Checks an object before the path enters it: a moving object needs a positive velocity,
		/// acceleration and deceleration.
		/// </summary>
		public virtual bool SMC_CheckObject(Smc_geoinfo pg) {
			if (pg.dlength <= 0.0) {
				return true;
			}
			if (pg.dvel <= 0.0) {
				this.werrorid = 1001;
				return false;
			}
			if ((pg.daccel <= 0.0) || (pg.ddecel <= 0.0)) {
				this.werrorid = 1008;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Leaves the current object: sets the path marks it has past dposinobj, takes an
		/// M function (type 120, its number in dp1) and removes the object from the queue.
		/// </summary>
		public virtual void SMC_LeaveObject(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			__GlobalContext __globals = (__GlobalContext)globalContext;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper dw = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(this.dwswitches);
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper ilast = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)this.ilastswitch);
			__globals.Sm3cnc.Smc_interpolatorcheckhelpmark(this.pgi, (this.pgi.dlength > 0.0) ? this.dposinobj / this.pgi.dlength : 0.0, 1.0, dw, ilast, globalContext);
			this.dwswitches = dw.value;
			this.ilastswitch = ilast.value;
			if (this.pgi.imovetype == Smc_movtyp.MCOMMAND) {
				this.wm = (int)this.pgi.dp1;
			}
			__globals.Sm3cnc.Smc_deleteobj(this.poqinterndatain, 0, globalContext);
			this.dposinobj = 0.0;
		}

		/// <summary>
		/// The set position, the unit tangent and the source line at the current place.
		/// </summary>
		public virtual void SMC_SetOutputs(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			__GlobalContext __globals = (__GlobalContext)globalContext;
			double t = (this.pgi.dlength > 0.0) ? this.dposinobj / this.pgi.dlength : 1.0;
			double dnorm;
			__globals.Sm3cnc.Smc_getpntpi(this.pisetposition, this.pgi, t, globalContext);
			__globals.Sm3cnc.Smc_gettanvec(this.vecacttangent, this.pgi, t, globalContext);
			dnorm = System.Math.Sqrt(this.vecacttangent.dx * this.vecacttangent.dx + this.vecacttangent.dy * this.vecacttangent.dy + this.vecacttangent.dz * this.vecacttangent.dz);
			if (dnorm > 0.0) {
				this.vecacttangent.dx /= dnorm;
				this.vecacttangent.dy /= dnorm;
				this.vecacttangent.dz /= dnorm;
			}
			this.iactobjectsourceno = this.pgi.isourceline_no;
		}

		public virtual void __main(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			__GlobalContext __globals = (__GlobalContext)globalContext;
			double dcycle, dvelold, dallowed, dtarget, dstep, drest;
			double dstart;
			PELTELOR.ElreVia.ConvertedIECCode.LongWrapper dw;
			PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper ilast;
			this.poqinterndatain = this.poqdatain;
			if (this.bexecute && (this.boldexecute == false)) {
				this.SMC_InterpolatorInit(globalContext);
				this.bworking = true;
			}
			if ((this.bworking == false) || this.berror) {
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}

			//CHECK INPUTS
			if (this.dwipotime <= (long)0) {
				this.berror = true;
				this.werrorid = 1009;
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}
			if ((this.ivelmode < Smc_int_velmode.TRAPEZOID) || (this.ivelmode > Smc_int_velmode.QUADRATIC_SMOOTH)) {
				this.berror = true;
				this.werrorid = 1012;
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}
			// The quadratic profiles limit the jerk and need a positive limit.
			if (((this.ivelmode == Smc_int_velmode.QUADRATIC) || (this.ivelmode == Smc_int_velmode.QUADRATIC_SMOOTH)) && (this.dJerkMax <= 0.0)) {
				this.berror = true;
				this.werrorid = 1010;
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}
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
			dcycle = (double)this.dwipotime / 1000000.0;

			// Objects without length (M functions, repositioning) are passed at once; an
			// M function waits for its acknowledgement backnm.
			while (__globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) > 0) {
				this.pgi = __globals.Sm3cnc.Smc_getobj(this.poqinterndatain, 0, globalContext);
				if (!this.SMC_CheckObject(this.pgi)) {
					this.berror = true;
					this.SMC_DoBeforeLeave(globalContext);
					return;
				}
				if (this.pgi.dlength > 0.0) {
					break;
				}
				if ((this.pgi.imovetype == Smc_movtyp.MCOMMAND) && (this.backnm == false)) {
					this.wm = (int)this.pgi.dp1;
					this.istatus = Smc_int_status.IPO_WAIT;
					this.SMC_DoBeforeLeave(globalContext);
					return;
				}
				this.SMC_LeaveObject(globalContext);
			}
			if (__globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 0) {
				this.dvel = 0.0;
				this.dacc = 0.0;
				if (this.poqinterndatain.bendoflist) {
					this.istatus = Smc_int_status.IPO_FINISHED;
					this.bdone = true;
				} else {
					// Data underrun: the path waits at the end of the data it had.
					this.istatus = Smc_int_status.IPO_WAIT;
				}
				this.SMC_DoBeforeLeave(globalContext);
				return;
			}
			this.bdone = false;

			//VELOCITY
			dvelold = this.dvel;
			dallowed = this.SMC_AllowedVel(globalContext, dcycle);
			dtarget = dallowed;
			if (dtarget > this.dvel) {
				dtarget = System.Math.Min(dtarget, this.dvel + this.pgi.daccel * dcycle);
			} else {
				dtarget = System.Math.Max(dtarget, this.dvel - this.pgi.ddecel * dcycle);
			}
			// The S-shaped profiles change the acceleration by at most dJerkMax per second while
			// the path speeds up or cruises; braking for a stop keeps the full deceleration.
			if ((this.ivelmode != Smc_int_velmode.TRAPEZOID) && (this.dJerkMax > 0.0) && (dtarget >= this.dvel - this.pgi.ddecel * dcycle + 1E-12) && (dtarget < dallowed + 1E-12)) {
				dstep = System.Math.Max(System.Math.Min((dtarget - this.dvel) / dcycle, this.dacc + this.dJerkMax * dcycle), this.dacc - this.dJerkMax * dcycle);
				// Speeding up eases into the target velocity, so the acceleration reaches 0 there.
				if ((dstep > 0.0) && (this.dvel + dstep * dcycle + dstep * dstep / (2.0 * this.dJerkMax) > dallowed)) {
					dstep = System.Math.Max(this.dacc - this.dJerkMax * dcycle, System.Math.Min(dstep, (dallowed - this.dvel) / dcycle));
				}
				dtarget = System.Math.Min(dallowed, System.Math.Max(0.0, this.dvel + dstep * dcycle));
			}
			this.dacc = (dtarget - this.dvel) / dcycle;
			this.dvel = dtarget;
			if (this.dacc > 1E-9) {
				this.istatus = (this.ivelmode == Smc_int_velmode.TRAPEZOID) ? Smc_int_status.IPO_ACCEL : ((this.dvel - dvelold) > (dvelold - this.dlastvel) ? Smc_int_status.IPO_INCREASING_ACCEL : Smc_int_status.IPO_DECREASING_ACCEL);
			} else if (this.dacc < -1E-9) {
				this.istatus = (this.ivelmode == Smc_int_velmode.TRAPEZOID) ? Smc_int_status.IPO_DECEL : ((dvelold - this.dvel) > (this.dlastvel - dvelold) ? Smc_int_status.IPO_INCREASING_DECEL : Smc_int_status.IPO_DECREASING_DECEL);
			} else {
				this.istatus = (this.dvel > 0.0) ? Smc_int_status.IPO_CONSTANT : Smc_int_status.IPO_WAIT;
			}
			this.dlastvel = dvelold;

			//POSITION
			dstep = (dvelold + this.dvel) / 2.0 * dcycle;
			this.dlastwaypos = this.dwaypos;
			this.dwaypos += dstep;
			dstart = this.dposinobj;
			this.dposinobj += dstep;
			// The objects that the step passes are left; the last queued object is kept until
			// more data come or the list ends.
			while (this.dposinobj >= this.pgi.dlength) {
				if ((__globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 1) && (this.poqinterndatain.bendoflist == false)) {
					this.dwaypos -= this.dposinobj - this.pgi.dlength;
					this.dposinobj = this.pgi.dlength;
					break;
				}
				drest = this.dposinobj - this.pgi.dlength;
				if (__globals.Sm3cnc.Smc_getcount(this.poqinterndatain, globalContext) == 1) {
					// The end of the path: it stops exactly there.
					this.dwaypos -= drest;
					this.dposinobj = this.pgi.dlength;
					this.SMC_SetOutputs(globalContext);
					this.dposinobj = dstart;
					this.SMC_LeaveObject(globalContext);
					this.dvel = 0.0;
					this.dacc = 0.0;
					this.istatus = Smc_int_status.IPO_FINISHED;
					this.bdone = true;
					this.SMC_DoBeforeLeave(globalContext);
					return;
				}
				this.dposinobj = dstart;
				this.SMC_LeaveObject(globalContext);
				this.dposinobj = drest;
				dstart = 0.0;
				this.pgi = __globals.Sm3cnc.Smc_getobj(this.poqinterndatain, 0, globalContext);
				if (!this.SMC_CheckObject(this.pgi)) {
					this.berror = true;
					this.SMC_DoBeforeLeave(globalContext);
					return;
				}
			}

			// Path marks passed within the object in this cycle.
			dw = new PELTELOR.ElreVia.ConvertedIECCode.LongWrapper(this.dwswitches);
			ilast = new PELTELOR.ElreVia.ConvertedIECCode.ShortWrapper((short)this.ilastswitch);
			__globals.Sm3cnc.Smc_interpolatorcheckhelpmark(this.pgi, dstart / this.pgi.dlength, this.dposinobj / this.pgi.dlength, dw, ilast, globalContext);
			this.dwswitches = dw.value;
			this.ilastswitch = ilast.value;

			this.SMC_SetOutputs(globalContext);
			this.SMC_DoBeforeLeave(globalContext);
		}

		public virtual void SMC_DoBeforeLeave(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			this.boldexecute = this.bexecute;
			this.bbusy = this.bworking && !this.bdone && !this.berror;
		}
	}
}
