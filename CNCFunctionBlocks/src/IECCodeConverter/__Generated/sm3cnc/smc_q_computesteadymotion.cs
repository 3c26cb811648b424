/*
 * Splits a move of length dq into an acceleration part, a deceleration part and the remaining
 * steady part at dvmax. Both ramps come from Smc_q_computeaccdist: one from dV0 up to dvmax with
 * damaxp, and one from dv1 up to dvmax with damaxn, so the deceleration is computed as a ramp from
 * the end velocity. Set the inputs, call __main, then read dqacc, dqdec, dqsteady and the
 * effective accelerations and ramp times.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	#line 40 "smc_q_computesteadymotion"
	public class Smc_q_computesteadymotion
	{
	#region FB Variables
		#line 132
		public double dqacc;
		#line 133
		public double dqdec;
		#line 134
		public double dq;
		#line 135
		public double dvmax;
		#line 136
		public double dV0;
		#line 137
		public double dv1;
		#line 138
		public double damaxp;
		#line 139
		public double damaxn;
		#line 140
		public double djmax;
		#line 142
		public double damaxp_eff;
		#line 143
		public double damaxn_eff;
		#line 144
		public double dt30;
		#line 145
		public double dt74;
		#line 147
		public double dqsteady;
	#endregion

	#region Constructors
		public Smc_q_computesteadymotion(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.FB_Init(false, false, globalContext);
		}
		public virtual void __init(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.dqacc = 0.0;
			this.dqdec = 0.0;
			this.dq = 0.0;
			this.dvmax = 0.0;
			this.dV0 = 0.0;
			this.dv1 = 0.0;
			this.damaxp = 0.0;
			this.damaxn = 0.0;
			this.djmax = 0.0;
			this.damaxp_eff = 0.0;
			this.damaxn_eff = 0.0;
			this.dt30 = 0.0;
			this.dt74 = 0.0;
			this.dqsteady = 0.0;
		}

		#endregion
		public virtual object __getDeepCopy(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			Smc_q_computesteadymotion copy = new Smc_q_computesteadymotion(globalContext);
			copy.__MOVE(this, globalContext);

			return copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext globalContext)
		{
			Smc_q_computesteadymotion source = (Smc_q_computesteadymotion)obj;
			this.dqacc = source.dqacc;
			this.dqdec = source.dqdec;
			this.dq = source.dq;
			this.dvmax = source.dvmax;
			this.dV0 = source.dV0;
			this.dv1 = source.dv1;
			this.damaxp = source.damaxp;
			this.damaxn = source.damaxn;
			this.djmax = source.djmax;
			this.damaxp_eff = source.damaxp_eff;
			this.damaxn_eff = source.damaxn_eff;
			this.dt30 = source.dt30;
			this.dt74 = source.dt74;
			this.dqsteady = source.dqsteady;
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
				#line 152
				// Each ramp gets its own new wrappers, so the second call does not see the first
				// call's results.
				DoubleWrapper damaxp_eff = new DoubleWrapper(0.0d);
				#line 153
				DoubleWrapper dt30 = new DoubleWrapper(0.0d);
				#line 155
				// Acceleration ramp from dV0 to dvmax, limited by the positive acceleration
				// damaxp; its time is stored in dt30.
				double dqacc = __globalContext.Sm3cnc.Smc_q_computeaccdist(this.dV0, this.dvmax, this.damaxp, this.djmax, damaxp_eff, dt30, globalContext);
				#line 157
				this.damaxp_eff = damaxp_eff.value;
				#line 158
				this.dt30 = dt30.value;
				#line 160
				this.dqacc = dqacc;
				#line 162
				DoubleWrapper damaxn_eff = new DoubleWrapper(0.0d);
				#line 163
				DoubleWrapper dt74 = new DoubleWrapper(0.0d);
				#line 165
				// The end velocity dv1 is passed as the ramp's start, so dv1 0 gives the same
				// distance as ramping from 0 up to dvmax with damaxn; its time is stored in dt74.
				double dqdec = __globalContext.Sm3cnc.Smc_q_computeaccdist(this.dv1, this.dvmax, this.damaxn, this.djmax, damaxn_eff, dt74, globalContext);
				#line 167
				this.damaxn_eff = damaxn_eff.value;
				#line 168
				this.dt74 = dt74.value;
				#line 170
				this.dqdec = dqdec;
				#line 172
				// The remainder of dq after both ramps is not clamped: dq 100, dqacc 30 and dqdec
				// 20 give 50, while dq 40 gives -10, which means both ramps together need more
				// than dq.
				this.dqsteady = this.dq - (this.dqacc + this.dqdec);


		}

		#endregion
	}
}
