namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc {
	/// <summary>
	/// What the corner blocks SMC_RoundPath and SMC_SmoothPath share: the output queue, the two
	/// plane lines of a corner with their unit directions and angle, and cutting the corner.
	/// </summary>
	public abstract class Smc_cornerfilter {
		public Smc_outqueue data;
		public Smc_geoinfo gi;
		public Smc_geoinfo ginext;
		public Smc_geoinfo giins;
		public double dangletol;
		public double dux1;
		public double duy1;
		public double dux2;
		public double duy2;
		public double dcross;
		public double dangle;
		public double dl1orig;
		public double dl2orig;

		/// <summary>
		/// The number of objects that the output queue takes before it reports full.
		/// </summary>
		public virtual long SMC_FreeEntries(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			__GlobalContext __globals = (__GlobalContext)globalContext;
			if (this.data.bfull || (this.data.pbybuffer == null)) {
				return 0;
			}
			return this.data.ncapacity - this.data.nnumreservedentries - __globals.Sm3cnc.Smc_getcount(this.data, globalContext);
		}

		/// <summary>
		/// True for a line in the plane (2D mode), the objects whose corners this block changes.
		/// </summary>
		public virtual bool SMC_IsPlaneLine(Smc_geoinfo pg) {
			return ((pg.imovetype == (short)1) || (pg.imovetype == (short)100)) && (pg.b3dmode == false);
		}

		/// <summary>
		/// Prepares the corner between gi and ginext: both are plane lines of positive length and
		/// their directions differ by more than dangletol (degrees) and less than a reversal. Sets
		/// the unit directions and the angle (degrees).
		/// </summary>
		public virtual bool SMC_CornerAngle(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			__GlobalContext __globals = (__GlobalContext)globalContext;
			if (!this.SMC_IsPlaneLine(this.gi) || !this.SMC_IsPlaneLine(this.ginext)) {
				return false;
			}
			__globals.Sm3cnc.Smc_calclengthgeo(this.gi, globalContext);
			__globals.Sm3cnc.Smc_calclengthgeo(this.ginext, globalContext);
			if ((this.gi.dlength <= 0.0) || (this.ginext.dlength <= 0.0)) {
				return false;
			}
			this.dux1 = (this.gi.pidestpos.dx - this.gi.pistartpos.dx) / this.gi.dlength;
			this.duy1 = (this.gi.pidestpos.dy - this.gi.pistartpos.dy) / this.gi.dlength;
			this.dux2 = (this.ginext.pidestpos.dx - this.ginext.pistartpos.dx) / this.ginext.dlength;
			this.duy2 = (this.ginext.pidestpos.dy - this.ginext.pistartpos.dy) / this.ginext.dlength;
			// The cross product is positive for a turn to the left.
			this.dcross = this.dux1 * this.duy2 - this.duy1 * this.dux2;
			this.dangle = System.Math.Atan2(System.Math.Abs(this.dcross), this.dux1 * this.dux2 + this.duy1 * this.duy2) * 180.0 / __globals.Sm3math.Global_Constants.smc_pi;
			return (this.dangle > this.dangletol) && (this.dangle < 179.999);
		}

		/// <summary>
		/// Cuts d1 off the end of gi and d2 off the start of ginext (z follows linearly), and gives
		/// giins, a copy of ginext for the dynamics, the new end of gi as start and the new start of
		/// ginext as end.
		/// </summary>
		public virtual void SMC_CutCorner(double d1, double d2, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext globalContext) {
			__GlobalContext __globals = (__GlobalContext)globalContext;
			// The lengths before the cut place the path marks again afterwards.
			this.dl1orig = this.gi.dlength;
			this.dl2orig = this.ginext.dlength;
			this.gi.pidestpos.dx -= this.dux1 * d1;
			this.gi.pidestpos.dy -= this.duy1 * d1;
			this.gi.pidestpos.dz -= (this.gi.pidestpos.dz - this.gi.pistartpos.dz) * d1 / this.dl1orig;
			this.ginext.pistartpos.dx += this.dux2 * d2;
			this.ginext.pistartpos.dy += this.duy2 * d2;
			this.ginext.pistartpos.dz += (this.ginext.pidestpos.dz - this.ginext.pistartpos.dz) * d2 / this.dl2orig;
			__globals.Sm3cnc.Smc_calclengthgeo(this.gi, globalContext);
			__globals.Sm3cnc.Smc_calclengthgeo(this.ginext, globalContext);
			this.giins = (Smc_geoinfo)this.ginext.__getDeepCopy(globalContext);
			this.giins.pistartpos = (Smc_posinfo)this.gi.pidestpos.__getDeepCopy(globalContext);
			this.giins.pidestpos = (Smc_posinfo)this.ginext.pistartpos.__getDeepCopy(globalContext);
			// The inserted object ends at the former corner's velocity.
			this.giins.dvelend = this.gi.dvelend;
			this.giins.ihelpid[0] = 0;
		}
	}
}
