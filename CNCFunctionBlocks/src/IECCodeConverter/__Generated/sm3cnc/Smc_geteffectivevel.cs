using PELTELOR.ElreVia.ConvertedIECCode;

namespace PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc
{
#pragma warning disable 109
#pragma warning disable 1591
#pragma warning disable 612

	/// <summary> Converted IEC FunctionBlock sm3cnc.Smc_GetEffectiveVel. </summary>
	public class Smc_geteffectivevel
	{
		/// <summary>
		/// This holds a reference to a segment, not a copy, so pgi must be set before __main runs.
		/// </summary>
		public Smc_geoinfo pgi;
		public double doverride;
		public bool bsinglestep;
		/// <summary> Output: Effective velocity </summary>
		public double dvel_eff;
		/// <summary> Output: Effective vel-end </summary>
		public double dvelend_eff;

		public Smc_geteffectivevel(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			FB_Init(false, false, globalContext);
		}

		#region FB_Init

		/// <summary> Reset all retain/input variables of function block and all supported interface bound instances and call init of local function blocks. </summary>
		public virtual void __init(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			/* initialize instance variables */
			this.pgi = default(global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geoinfo);
			// The override defaults to 0, which gives zero effective velocities until a value is
			// set.
			this.doverride = (double) 0;
			this.bsinglestep = (bool) false;
			this.dvel_eff = (double) 0;
			this.dvelend_eff = (double) 0;

		} /* __init */

		/// <summary> Make a deep copy of this instance. </summary>
		public virtual object __getDeepCopy(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			/* dummy access to globalContext to ensure correct compile even if no real use is done */
			_ = (__GlobalContext) globalContext;

			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geteffectivevel copy = new global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geteffectivevel(globalContext);
			copy.__MOVE(this, globalContext);
			return copy;
		}

		/// <summary> Copy all variables from obj to this instance. </summary>
		public virtual void __MOVE(object obj, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geteffectivevel cast = (global::PELTELOR.ElreVia.IECCodeConverter.__Generated.sm3cnc.Smc_geteffectivevel) obj;

			this.pgi = cast.pgi;
			this.doverride = cast.doverride;
			this.bsinglestep = cast.bsinglestep;
			this.dvel_eff = cast.dvel_eff;
			this.dvelend_eff = cast.dvelend_eff;

		} /* __move */

		/// <summary> Reset all retain/input variables of function block and all supported interface bound instances and call init of local function blocks. </summary>
		/// <returns> the value of the return variable. </returns>
		/// <param name="bInitRetains"> if <c>true</c>  the retain variables are initialized (Warm start / Cold start). </param>
		/// <param name="bInCopyCode"> if <c>true</c>  the instance afterwards gets moved into the copy code (online change). </param>
		public virtual bool FB_Init(bool bInitRetains, bool bInCopyCode, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			this.__init(globalContext);
			return false;

		}

		#endregion

		public virtual void __main(global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext /* PELTELOR.ElreVia.ConvertedIECCode.__GlobalContext */ globalContext)
		{
			// In single step the end velocity is forced to 0, so each segment stops at its end.
			// The segment's own velocity is still scaled.
			if (this.bsinglestep) {
				this.dvelend_eff/* OUTPUT: AUTOMATIC (2008005) */ /* $(2008005) */ = (double) 0.0;
			} else {
				// Scaling is linear, with no clamping. For example, dvelend 200 with override 0.5
				// gives 100; an override above 1 raises the velocity past the programmed value.
				this.dvelend_eff/* OUTPUT: AUTOMATIC (2013005) */ /* $(2013005) */ = (double) ((double) this.pgi/* REF INPUT: AUTOMATIC (2013011) */ /* $(2013011) */.dvelend /* REF INPUT: AUTOMATIC (2013011) */ /* $(2013011) */ * this.doverride/* REF INPUT: AUTOMATIC (2013011) */ /* $(2013011) */);
			}
			this.dvel_eff/* OUTPUT: AUTOMATIC (2023005) */ /* $(2023005) */ = (double) ((double) this.pgi/* REF INPUT: AUTOMATIC (2023011) */ /* $(2023011) */.dvel /* REF INPUT: AUTOMATIC (2023011) */ /* $(2023011) */ * this.doverride/* REF INPUT: AUTOMATIC (2023011) */ /* $(2023011) */);
			return;

		}

	}

#pragma warning restore 109
#pragma warning restore 1591
#pragma warning restore 612
}
