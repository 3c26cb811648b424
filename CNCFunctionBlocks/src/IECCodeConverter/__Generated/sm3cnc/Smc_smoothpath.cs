namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
	/// <summary>
	/// Smooths the corners of the path: between two plane lines whose directions differ by more
	/// than dangletol degrees it cuts dedgedistance off both and inserts a spline with the
	/// directions of both lines (emode: Smc_smoothpathmode). Queue in, queue out: bexecute starts
	/// it, bdone once the input list has ended and drained, berror with werrorid on a bad input
	/// queue. eaddaxmode, bimprovedsymmetriccuts, dminimumcurvatureradius, bcheckcurvature and
	/// drelativecurvaturetol are taken as set.
	/// </summary>
	public class Smc_smoothpath : Smc_cornerfilter {
		public Smc_outqueue poqinterndatain;
		public bool bpending;
		public bool binit;
		public bool bworking;
		public bool boldexecute;
		public bool bexecute;
		public bool bappend;
		public Smc_outqueue poqdatain;
		public double dedgedistance;
		public short emode;
		public bool bsymmetricaldistances;
		public bool bimprovedsymmetriccuts;
		public short eaddaxmode;
		public double dminimumcurvatureradius;
		public bool bcheckcurvature;
		public double drelativecurvaturetol;
		public long nsizeoutqueue;
		public Smc_geoinfo[] pbybufferoutqueue;
		public bool bdone;
		public bool bbusy;
		public bool berror;
		public int werrorid;
		public Smc_outqueue poqdataout;

		public Smc_smoothpath(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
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
			this.dedgedistance = 1.0;
			this.dangletol = 0.001;
			this.emode = Smc_smoothpathmode.SP_SPLINE3;
			this.bsymmetricaldistances = true;
			this.bimprovedsymmetriccuts = false;
			this.eaddaxmode = (short)0;
			this.dminimumcurvatureradius = 0.0;
			this.bcheckcurvature = false;
			this.drelativecurvaturetol = 0.0;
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
			this.data.bygenerator = 34;
		}

		/// <summary>
		/// Nested records are deep-copied; queue references and the buffer array are shared.
		/// </summary>
		public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			Smc_smoothpath copy = new Smc_smoothpath(globalContext);
			copy.__MOVE(this, globalContext);
			return copy;
		}

		public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			Smc_smoothpath other = (Smc_smoothpath)obj;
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
			this.dedgedistance = other.dedgedistance;
			this.dangletol = other.dangletol;
			this.emode = other.emode;
			this.bsymmetricaldistances = other.bsymmetricaldistances;
			this.bimprovedsymmetriccuts = other.bimprovedsymmetriccuts;
			this.eaddaxmode = other.eaddaxmode;
			this.dminimumcurvatureradius = other.dminimumcurvatureradius;
			this.bcheckcurvature = other.bcheckcurvature;
			this.drelativecurvaturetol = other.drelativecurvaturetol;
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
		/// Replaces the corner between gi and ginext by a spline from a point dedgedistance before
		/// the corner to one dedgedistance after it (at most half of each line; with
		/// bsymmetricaldistances both sides take the smaller distance). The spline has the
		/// directions of both lines at its ends: a cubic (type 10) in the modes SP_SPLINE3 and
		/// SP_SPLINE3_CV, otherwise a quintic (type 11) that also has no curvature at its ends.
		/// </summary>
		public virtual bool SMC_SmoothCorner(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			__GlobalContext __globals = (__GlobalContext)globalContext;
			double d1, d2, dchord, dz1, dz2;
			sm3math.Smc_vector3d p0 = new sm3math.Smc_vector3d(globalContext);
			sm3math.Smc_vector3d v0 = new sm3math.Smc_vector3d(globalContext);
			sm3math.Smc_vector3d a0 = new sm3math.Smc_vector3d(globalContext);
			sm3math.Smc_vector3d p1 = new sm3math.Smc_vector3d(globalContext);
			sm3math.Smc_vector3d v1 = new sm3math.Smc_vector3d(globalContext);
			sm3math.Smc_vector3d a1 = new sm3math.Smc_vector3d(globalContext);
			if ((this.dedgedistance <= 0.0) || !this.SMC_CornerAngle(globalContext)) {
				return false;
			}
			d1 = System.Math.Min(this.dedgedistance, this.gi.dlength / 2.0);
			d2 = System.Math.Min(this.dedgedistance, this.ginext.dlength / 2.0);
			if (this.bsymmetricaldistances) {
				d1 = System.Math.Min(d1, d2);
				d2 = d1;
			}
			// z changes per unit of plane length on each line.
			dz1 = (this.gi.pidestpos.dz - this.gi.pistartpos.dz) / this.gi.dlength;
			dz2 = (this.ginext.pidestpos.dz - this.ginext.pistartpos.dz) / this.ginext.dlength;
			this.SMC_CutCorner(d1, d2, globalContext);
			__globals.Sm3cnc.Smc_posinfotovec(p0, this.gi.pidestpos, globalContext);
			__globals.Sm3cnc.Smc_posinfotovec(p1, this.ginext.pistartpos, globalContext);
			dchord = System.Math.Sqrt(__globals.Sm3rbase.Sq(p1.dx - p0.dx, globalContext) + __globals.Sm3rbase.Sq(p1.dy - p0.dy, globalContext) + __globals.Sm3rbase.Sq(p1.dz - p0.dz, globalContext));
			// The end tangents have the length of the chord.
			v0.dx = this.dux1 * dchord;
			v0.dy = this.duy1 * dchord;
			v0.dz = dz1 * dchord;
			v1.dx = this.dux2 * dchord;
			v1.dy = this.duy2 * dchord;
			v1.dz = dz2 * dchord;
			if ((this.emode == Smc_smoothpathmode.SP_SPLINE3) || (this.emode == Smc_smoothpathmode.SP_SPLINE3_CV)) {
				this.giins.imovetype = (short)10;
				// x(t) = dp1 t^3 + dp2 t^2 + dp3 t + dp4, y(t) with dp5..dp8, z(t) with dp9..dp12.
				this.giins.dp1 = 2.0 * p0.dx - 2.0 * p1.dx + v0.dx + v1.dx;
				this.giins.dp2 = -3.0 * p0.dx + 3.0 * p1.dx - 2.0 * v0.dx - v1.dx;
				this.giins.dp3 = v0.dx;
				this.giins.dp4 = p0.dx;
				this.giins.dp5 = 2.0 * p0.dy - 2.0 * p1.dy + v0.dy + v1.dy;
				this.giins.dp6 = -3.0 * p0.dy + 3.0 * p1.dy - 2.0 * v0.dy - v1.dy;
				this.giins.dp7 = v0.dy;
				this.giins.dp8 = p0.dy;
				this.giins.dp9 = 2.0 * p0.dz - 2.0 * p1.dz + v0.dz + v1.dz;
				this.giins.dp10 = -3.0 * p0.dz + 3.0 * p1.dz - 2.0 * v0.dz - v1.dz;
				this.giins.dp11 = v0.dz;
				this.giins.dp12 = p0.dz;
				this.giins.dt1 = 0.0;
				this.giins.dt2 = 1.0;
			} else {
				this.giins.imovetype = (short)11;
				__globals.Sm3cnc.Smc_generatespl5(this.giins, p0, v0, a0, p1, v1, a1, globalContext);
			}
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
					if (this.SMC_SmoothCorner(globalContext)) {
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
