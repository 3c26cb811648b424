/*
 * Pkr adds one conversion method to Oqk and implements two configuration helper interfaces. It has
 * no fields of its own, so its __init only calls base.__init, its __MOVE copies nothing, and its
 * arm returns false after re-running __init.
 */
using System.Diagnostics;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.Controls;
using PELTELOR.ElreVia.IntegratedVisu;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	public class Pkr : Oqk, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper2, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper
	{
		public Pkr(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{	
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			arm( false,  false,  GlobalContext ) ;
		}
		public override void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
		}
		
		
		public override object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			Pkr __cpy = new Pkr(GlobalContext);
			__cpy.__MOVE(this, GlobalContext);
			return __cpy;
		}
		/// <summary>
		/// Copies no state and does not call base.__MOVE, so a deep copy holds only what the Pkr
		/// constructor sets; the cast throws InvalidCastException if obj is not a Pkr.
		/// </summary>
		public override void __MOVE (object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			Pkr __tmp = (Pkr)obj;
		}

		
        public override bool arm( bool csv, bool baj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__init(GlobalContext);
			bool pej = false;
			
			return pej ;
		}				
		
        /// <summary>
        /// Empty, and since it does not call base.alb, any base behaviour of alb is not run for
        /// Pkr.
        /// </summary>
        public override void alb( PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
		}

        /// <summary>
        /// Delegates to Visuelemtrace.ota, which replaces the Nor created at the declaration. The
        /// result must be a Nor or the cast throws InvalidCastException, and a null result throws
        /// NullReferenceException. npf is set after ota returns, so ote replaces whatever npf value
        /// ota left.
        /// </summary>
        public virtual PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig ConvertAxisSettings2( PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings nle, short osz, bool ode, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisValueFormatter ote, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext ) {
			__GlobalContext __globalVar = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructPlotAxisConfig pej = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Nor(GlobalContext);
			pej = __globalVar.Visuelemtrace.ota( nle, osz, ode, GlobalContext );
			((PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.Nor)pej).npf = ote;
			return pej ;
		}
	}
}
