/*
 * Computes a ramp distance with Smc_q_computeaccdist from start velocity dV0, end velocity dv1,
 * acceleration limit damax and jerk limit djmax. Set the four inputs, call __main, then read
 * dqdist along with the effective acceleration damax_eff and the time dta, which the function
 * returns through DoubleWrapper parameters.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	#line 111 "smc_q_computesteadymotion"
	public class Smc_q_computeaccelerationdist
	{
	#region FB Variables
		#line 13
		public double dV0;
		#line 14
		public double dv1;
		#line 15
		public double damax;
		#line 16
		public double djmax;
		#line 18
		public double damax_eff;
		#line 19
		public double dta;
		#line 21
		public double dqdist;
	#endregion

	#region Constructors
		public Smc_q_computeaccelerationdist(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.FB_Init(false, false, globalContext);
		}
		public virtual void __init(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.dV0 = 0.0;
			this.dv1 = 0.0;
			this.damax = 0.0;
			this.djmax = 0.0;
			this.damax_eff = 0.0;
			this.dta = 0.0;
			this.dqdist = 0.0;
		}

		#endregion
		public virtual object __getDeepCopy(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			Smc_q_computeaccelerationdist copy = new Smc_q_computeaccelerationdist(globalContext);
			copy.__MOVE(this, globalContext);

			return copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext globalContext)
		{
			Smc_q_computeaccelerationdist source = (Smc_q_computeaccelerationdist)obj;
			this.dV0 = source.dV0;
			this.dv1 = source.dv1;
			this.damax = source.damax;
			this.djmax = source.djmax;
			this.damax_eff = source.damax_eff;
			this.dta = source.dta;
			this.dqdist = source.dqdist;
		}
	#region FB Init+Main
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, IGlobalContext globalContext )
		{
			__init(globalContext);
			return false;
		}

		public virtual  void __main(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
				#line 27
				// New wrappers start at 0.0 on each call and carry the function's extra results
				// back by reference; they and the return value are copied to the fields, so all
				// three outputs are replaced on every call.
				DoubleWrapper damax_eff = new DoubleWrapper(0.0d);
				#line 28
				DoubleWrapper dta = new DoubleWrapper(0.0d);
				#line 30
				double dqdist = __globalContext.Sm3cnc.Smc_q_computeaccdist(this.dV0, this.dv1, this.damax, this.djmax, damax_eff, dta, globalContext);
				#line 32
				this.damax_eff = damax_eff.value;
				#line 33
				this.dta = dta.value;
				#line 35
				this.dqdist = dqdist;


		}

		#endregion
	}
}
