/*
 * Adds two trace helper methods on top of Lyi without any state of its own. UpdateTrendPlotScales
 * hands the timestamp window, axis settings and plot to Visuelemtrace.ntb. GetNullValue reads from
 * the same Visufplot.Lol.lrk object whose lrg method Nig.AddSample consults. Construction runs
 * arm, which calls __init, which runs base.__init before anything else.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace {
	using _3S.ElreVia.VisuInterfaceExtensions.Trace;
	using _3S.ElreVia.BinaryValue;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemcallback;
	using _3S.ElreVia.IntegratedVisu.__Generated;
	using System.Windows;
	using _3S.ElreVia.VisuInterface;
	using _3S.ElreVia.ConvertedIECCode;
	using _3S.ElreVia.IntegratedVisu.__Generated.elreviaagent;
	using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using _3S.ElreVia.IntegratedVisu.__Generated.visufplot;
	using _3S.ElreVia.VisuInterfaceExtensions.FPlot;
	using _3S.ElreVia.IntegratedVisu.__Generated.tracev2;
	using _3S.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;
	using static _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions;
	using _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace;
	public class Nsv : _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Lyi, _3S.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbOnlineHelper2 {
		public Nsv(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			arm((bool)false, (bool)false, GlobalContext);
		}
		
		/// <summary>
		/// Adds no initialisation beyond the base class.
		/// </summary>
		public override void __init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
		}
		
		#region __CGINTERN 
		public override object __getDeepCopy(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nsv __dcfbvar = new _3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nsv(GlobalContext);
			__dcfbvar.__MOVE(this, GlobalContext);
			return __dcfbvar;
		}
		
		/// <summary>
		/// Copies no state of its own; the cast throws InvalidCastException if obj is not an Nsv.
		/// </summary>
		public override void __MOVE(object obj, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nsv dcfbvar0 = (_3S.ElreVia.IntegratedVisu.__Generated.visuelemtrace.Nsv)obj;
		}
		#endregion
		
		/// <summary>
		/// Always returns false; its only effect is re-running __init.
		/// </summary>
		public override bool arm(bool initRetains, bool inCopyCode, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool result = (bool)false;
			return result;
		}
		
		/// <summary>
		/// Does nothing.
		/// </summary>
		public override void alb(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		public virtual void UpdateTrendPlotScales(long timestampFrom, long timestampTo, _3S.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings axisSettings, _3S.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot plot, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			// Forwards every argument unchanged, so scaling behaviour lives entirely in ntb.
			__globalcontext.Visuelemtrace.ntb(timestampFrom, timestampTo, axisSettings, plot, GlobalContext);
		}
		
		public virtual float GetNullValue(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __globalcontext = (__GlobalContext) GlobalContext;
			float nullValue = (float)0;
			// The value comes from lrk and is returned as float.
			nullValue = (float)__globalcontext.Visufplot.Lol.lrk.GetNullValue(GlobalContext);
			return nullValue;
		}
	}
}
