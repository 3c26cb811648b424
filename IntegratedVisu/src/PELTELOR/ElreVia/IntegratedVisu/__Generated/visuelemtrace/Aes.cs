/*
 * Implements the online helper interface with no state of its own. Construction runs arm, which
 * calls an __init that sets nothing. UpdatePlotScales hands all its arguments unchanged to
 * ScaleAxis on the Visuelemtrace object of the global context.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	
	public class Aes : PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuFbOnlineHelper
	{
		public Aes(IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			// The constructor used here runs arm and __init, and __MOVE then copies nothing,
			// because Aes has no fields. A field added later must be set in __init and copied in
			// __MOVE to survive a deep copy.
			Aes	__res = new Aes(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			Aes	_source = (Aes)obj;
		}
		
		public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	__result = false;
			
			return __result;
		}
		
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}
		
		public virtual void UpdatePlotScales(PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings hga, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings hgb, long het, PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IVisuTracePlotData[] hgc, short hgd, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuFbFPlot hge, IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			// Only forwards to the shared ScaleAxis in the global context.
			__globalContext.Visuelemtrace.ScaleAxis(hga, hgb, het, hgc, hgd, hge, GlobalContext);
		}
	}
}
