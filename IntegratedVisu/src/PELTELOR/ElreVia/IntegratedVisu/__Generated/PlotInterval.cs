/*
 * Holds a float interval given by Start and End, both zeroed by __init. The context constructor
 * reaches __init through Reset, while __getDeepCopy builds with the parameterless constructor and
 * then copies both fields through __MOVE, so a copy never runs __init.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated {
	namespace visufplot
	{
		using System;
		using PELTELOR.ElreVia.VisuInterfaceExtensions;
		using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
		using PELTELOR.ElreVia.ConvertedIECCode;
		using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
		
		#pragma warning disable 162
		
		public class PlotInterval  : IVisuStructInterval
		{
			public float Start;
			public float End;
			
			public PlotInterval(IGlobalContext GlobalContext)
			{
				__GlobalContext f = (__GlobalContext)GlobalContext;
				this.Reset(false, false, GlobalContext);
			}
			
			/// <summary>
			/// Leaves Start and End at their default of 0 and needs no context; __getDeepCopy uses
			/// it before __MOVE fills the fields.
			/// </summary>
			public PlotInterval()
			{
			}
			
			public virtual void __init(IGlobalContext GlobalContext) 
			{
				__GlobalContext f = (__GlobalContext)GlobalContext;
				this.Start = 0;
				this.End = 0;
			}
			
			
			public virtual Object __getDeepCopy(IGlobalContext GlobalContext) 
			{
				__GlobalContext f = (__GlobalContext)GlobalContext;
				PlotInterval result = new PlotInterval();
				result.__MOVE(this, GlobalContext);
				return result;
			}
			
			
			public virtual void __MOVE(Object obj, IGlobalContext GlobalContext) 
			{
				PlotInterval f = (PlotInterval)obj;
				this.Start = f.Start;
				this.End = f.End;
			}
			
			
			/// <summary>
			/// Ignores retain and coldStart, re-zeroes both bounds and always returns false.
			/// </summary>
			public virtual bool Reset(bool retain, bool coldStart, IGlobalContext GlobalContext) 
			{
				__init(GlobalContext);
				bool result = false;
				return result;
			}
		}
		#pragma warning restore 162
	}
}
