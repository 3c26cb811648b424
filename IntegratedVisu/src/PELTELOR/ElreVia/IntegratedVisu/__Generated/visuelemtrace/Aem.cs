/*
 * Sets plot axis ranges before drawing, with hfc supplying the X axis settings and hfd the Y axis
 * settings. SetAxisRanges configures the first axis of type 0 from hfc and passes that X range to
 * every plot of every diagram. It then sets each diagram's Y axis either from the plots' Y
 * extents, when hfd's mode is 0, or from hfd's stored limits. The chosen Y range is written back
 * into hfd, so after the call hfd holds the last diagram's range. __MOVE shares both settings
 * objects with its source.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemtrace
{
	using System;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using PELTELOR.ElreVia.ConvertedIECCode;
	using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
	using PlotInterval = PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval;
	
	public class Aem : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisScaler
	{
		/// <summary>
		/// X axis settings, read once per SetAxisRanges call.
		/// </summary>
		public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings hfc;
		/// <summary>
		/// Y axis settings, read for every diagram and overwritten with each diagram's final range.
		/// </summary>
		public PELTELOR.ElreVia.VisuInterfaceExtensions.Trace.IAxisSettings hfd;
		
		public Aem(IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			arm(false, false, GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			this.hfc = null;
			this.hfd = null;
		}
		
		public virtual Object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			Aem	__res = new Aem(GlobalContext);
			__res.__MOVE(this, GlobalContext);
			return __res;
		}
		
		public virtual void __MOVE(Object obj, IGlobalContext GlobalContext)
		{
			Aem	_source = (Aem)obj;
			
			this.hfc = _source.hfc;
			this.hfd = _source.hfd;
		}
		
		public virtual bool arm(bool bgo, bool baj, IGlobalContext GlobalContext)
		{
			__init(GlobalContext);
			bool	__result = false;
			
			return __result;
		}
		
		public virtual void SetAxisRanges(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerable hft, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable hfu, IGlobalContext GlobalContext)
		{
			__GlobalContext	__globalContext = (__GlobalContext)GlobalContext;
			
			// Variables
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerator	axisEnumerator = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator	diagramEnumerator = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis	axis = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis	xAxis = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis	yAxis = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram	diagram = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerable	plots = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerator	plotEnumerator = null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot	plot = null;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval	xRange = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval	yRange = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval	plotRange = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(GlobalContext);
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval	dataRange = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotInterval(GlobalContext);
			float	margin = (float)0;
			float	minY = (float)0;
			float	maxY = (float)0;
			float	center = (float)0;
			float	maxLimit = (float)0;
			float	minLimit = (float)0;
			
			// Set range for X-Axis
			xRange.Start = (float)(0.0f);
			// Default X range used when no axis has type 0; it is still passed to every plot.
			xRange.End = (float)(10000.0f);
			maxLimit = (float)(float.MaxValue);
			minLimit = (float)(-maxLimit);
			axisEnumerator = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerator)hft.GetEnumerator(GlobalContext);
			axisEnumerator.Reset(GlobalContext);
			while((axisEnumerator.MoveNext(GlobalContext) != false))
			{ 
				axis = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)axisEnumerator.GetCurrent(GlobalContext);
				if(((0 == axis.GetAxisType(GlobalContext)) != false))
				{ 
					xAxis = axis;
					xRange.Start = (float)(hfc.GetMinVal(GlobalContext));
					// The end is raised to the minimum when the configured maximum is smaller, so
					// the X range is never inverted.
					xRange.End = (float)(System.Math.Max((float)(hfc.GetMinVal(GlobalContext)), (float)(hfc.GetMaxVal(GlobalContext))));
					xAxis.SetRange((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval)(xRange), GlobalContext);
					axis.SetUseTickMarkFixedDistance(hfc.IsTickMarkFixedSpacing(GlobalContext), GlobalContext);
					// Only the first axis of type 0 is configured.
					break;
				}
				
			}
			
			// Set range for Y-Axis; loop over all diagrams
			diagramEnumerator = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator)hfu.GetEnumerator(GlobalContext);
			diagramEnumerator.Reset(GlobalContext);
			while((diagramEnumerator.MoveNext(GlobalContext) != false))
			{ 
				diagram = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram)diagramEnumerator.GetCurrent(GlobalContext);
				// Each diagram starts from the EmptyInterval range, so Y scaling is per diagram.
				dataRange = (PlotInterval)(__globalContext.Visufplot.EmptyInterval(GlobalContext));
				plots = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerable)diagram.GetPlots(GlobalContext);
				plotEnumerator = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerator)plots.GetEnumerator(GlobalContext);
				plotEnumerator.Reset(GlobalContext);
				while((plotEnumerator.MoveNext(GlobalContext) != false))
				{ 
					plot = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot)plotEnumerator.GetCurrent(GlobalContext);
					// Each plot gets the X range before ComputeMinMaxY, because for the trace data
					// in Aei that call scans the window SetXRange has just set.
					plot.SetXRange((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval)(xRange), GlobalContext);
					// works for each Y-Axis; so only range of elements which are plotted via this Y-Axis are relevant
					if(((0 == hfd.GetMode(GlobalContext)) != false))
					{ 
						plotRange = (PlotInterval)((PlotInterval)(plot.ComputeMinMaxY(GlobalContext)));
						// A plot whose interval has Start above End adds nothing to the union
						// built by rrc.
						if(((plotRange.Start <= plotRange.End) != false))
						{ 
							dataRange = (PlotInterval)(__globalContext.Visufplot.rrc(dataRange, plotRange, GlobalContext));
						}
						
					}
					
				}
				
				yRange = (PlotInterval)(__globalContext.Visufplot.EmptyInterval(GlobalContext));
				// Auto scaling applies only in mode 0 and with a valid union; otherwise hfd's own
				// limits are used.
				if((((0 == hfd.GetMode(GlobalContext)) && (__globalContext.Visufplot.IsInvalidInterval(dataRange, GlobalContext) == false)) != false))
				{ 
					// When rrh gives 0, the margin is 1 for data starting at 0 and half of |Start|
					// otherwise, so Start and End both at 10 become 5 to 15.
					if((0f == __globalContext.Visufplot.rrh(dataRange, GlobalContext)))
					{ 
						if((0f == dataRange.Start))
						{ 
							margin = (float)(1.0f);
						}
						else
						{ 
							margin = (float)(System.Math.Abs(dataRange.Start) * 0.5);
						}
						
					}
					else
					{ 
						// Otherwise 5 percent of rrh is added on each side; rrh 200 widens Start
						// and End by 10 each.
						margin = (float)(__globalContext.Visufplot.rrh(dataRange, GlobalContext) * 0.05);
					}
					
					// Both borders are clamped to plus or minus float.MaxValue.
					minY = (float)(System.Math.Max((float)minLimit, (float)(dataRange.Start - margin)));
					maxY = (float)(System.Math.Min((float)maxLimit, (float)(dataRange.End + margin)));
					// This tests maxY - minY > 0.999999999999998 * float.MaxValue, rearranged so
					// that no difference is formed. An oversized range is rebuilt around its
					// center with a width just under float.MaxValue.
					if((0.0F - minY > 0.999999999999998 * maxLimit - maxY))
					{ 
						center = (float)(minY / 2.0f + maxY / 2.0f);
						minY = (float)(center - 0.999999999999999 * maxLimit / 2.0);
						maxY = (float)(center + 0.999999999999999 * maxLimit / 2.0);
					}
					
				}
				else
				{ 
					minY = (float)(hfd.GetMinVal(GlobalContext));
					// Manual limits come from hfd, with the maximum raised to the minimum if it is
					// smaller.
					maxY = (float)(System.Math.Max((double)(hfd.GetMinVal(GlobalContext)), (double)(hfd.GetMaxVal(GlobalContext))));
				}
				
				yRange.Start = (float)(minY);
				yRange.End = (float)(maxY);
				yAxis = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)diagram.GetAxisY(GlobalContext);
				yAxis.SetRange((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval)(yRange), GlobalContext);
				// The computed range is stored back in hfd; with several diagrams, each one
				// overwrites the values of the previous one.
				hfd.SetMinVal((float)(yRange.Start), GlobalContext);
				hfd.SetMaxVal((float)(yRange.End), GlobalContext);
				yAxis.SetUseTickMarkFixedDistance(hfd.IsTickMarkFixedSpacing(GlobalContext), GlobalContext);
			}
		}
		
		public virtual void alb(IGlobalContext GlobalContext)
		{
		}
	}
}
