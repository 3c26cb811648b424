/*
 * Rah derives from Qga and implements two configuration helper interfaces. Construction runs the
 * Qga constructor first and then arm, whose __init calls base.__init before its own empty body.
 * Its own logic is ConvertAxisSettings2, which gets the axis configuration from the shared
 * Visuelemtrace object and sets the formatter on it before returning it.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
	using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemsdatetimeinterfaces;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.tracemgr2interfaces;

	using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace;

	public class Rah : Qga, VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper2, VisuInterfaceExtensions.Trace.IVisuFbConfigurationHelper
	{

		public Rah(IGlobalContext GlobalContext) : base(GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			this.arm(false, false, GlobalContext);
		}

		/// <summary>
		/// base.__init runs first, so the Qga fields are set before anything Rah adds here.
		/// </summary>
		public override void __init(IGlobalContext GlobalContext)
		{
			base.__init(GlobalContext);
			__GlobalContext context = (__GlobalContext)GlobalContext;
		}

		public override object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// __MOVE takes no data from the source, so the returned copy holds only what the Rah
			// constructor set up.
			Rah structInstance = new Rah(GlobalContext);
			structInstance.__MOVE(this, GlobalContext);
			return structInstance;
		}

		public override void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			Rah s = (Rah)obj;
		}

		/// <summary>
		/// Always returns false.
		/// </summary>
		public override bool arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{ 
			this.__init(GlobalContext);
			bool ret = false;
			return ret;
		}

		public override void alb(IGlobalContext GlobalContext)
		{
		}

		/// <summary>
		/// Builds the plot axis settings through context.Visuelemtrace.qil and then attaches the
		/// value formatter.
		/// </summary>
		public virtual IVisuStructPlotAxisConfig ConvertAxisSettings2(IAxisSettings axisSettings, short axisType, bool axisFlag, IAxisValueFormatter valueFormatter, IGlobalContext GlobalContext)
		{
			__GlobalContext context = (__GlobalContext)GlobalContext;
			// This new Pef is replaced on the next line by the value qil returns.
			IVisuStructPlotAxisConfig axisConfig = new __Generated.visufplot.Pef(GlobalContext);
			
			axisConfig = context.Visuelemtrace.qil(axisSettings, axisType, axisFlag, GlobalContext);
			((visufplot.Pef)axisConfig).pet = valueFormatter;
			return axisConfig;
		}

	}
}
