/*
 * Evaluates a cubic polynomial and its first derivative at x: set a, b, c, d and x, call __main,
 * then read y and v.
 */
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IECCodeConverter.__Generated.__Predefined;
namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
	#line 3618 "smc_cm_kernel"
	public class Smc_poly3
	{
	#region FB Variables
		#line 3690
		/// <summary>
		/// __main does not change the inputs, so repeated calls with a new x reuse the
		/// coefficients.
		/// </summary>
		public double x;
		#line 3691
		public double a;
		#line 3692
		public double b;
		#line 3693
		public double c;
		#line 3694
		public double d;
		#line 3695
		public double y;
		#line 3696
		public double v;
	#endregion

	#region Constructors
		public Smc_poly3(IGlobalContext globalContext) {
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.FB_Init(false, false, globalContext);
		}
		public virtual void __init(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			this.x = 0.0;
			this.a = 0.0;
			this.b = 0.0;
			this.c = 0.0;
			this.d = 0.0;
			this.y = 0.0;
			this.v = 0.0;
		}

		#endregion
		public virtual object __getDeepCopy(IGlobalContext globalContext)
		{
			__GlobalContext __globalContext = (__GlobalContext)globalContext;
			Smc_poly3 copy = new Smc_poly3(globalContext);
			copy.__MOVE(this, globalContext);

			return copy;
		}
		public virtual void __MOVE(object obj, IGlobalContext globalContext)
		{
			Smc_poly3 source = (Smc_poly3)obj;
			this.x = source.x;
			this.a = source.a;
			this.b = source.b;
			this.c = source.c;
			this.d = source.d;
			this.y = source.y;
			this.v = source.v;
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
				#line 3700
				// Horner form of a x^3 + b x^2 + c x + d; for example, a 1, b 0, c 0, d 1 and x 2
				// give y 9.
				this.y = ((this.a * this.x + this.b) * this.x + this.c) * this.x + this.d;
				#line 3701
				// Derivative 3a x^2 + 2b x + c in the same nested form; with the same values, v is
				// 12.
				this.v = (3.0d * this.a * this.x + 2.0d * this.b) * this.x + this.c;


		}

		#endregion
	}
}
