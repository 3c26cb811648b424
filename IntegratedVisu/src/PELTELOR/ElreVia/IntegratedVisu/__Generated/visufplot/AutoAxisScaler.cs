/*
 * Sets plot axis ranges. The interval stored in Range is pushed to the first axis of type 0 and to
 * every plot's X range, and each diagram's Y axis is fitted to the Y extents of its own plots.
 * SetXRange stores the interval that SetAxisRanges later applies, so any range other than the one
 * made by __init must be set before SetAxisRanges runs. For each diagram, SetAxisRanges merges the
 * plots' Y minimum and maximum with rrc and then chooses a padded Y range. Construction runs
 * Prepare, which calls __init to create Range, and __getDeepCopy and __MOVE copy that one field.
 */
using System;
using PELTELOR.ElreVia;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	public class AutoAxisScaler : PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IAxisScaler
	{
		/// <summary>
		/// Interval applied to the X axis and to every plot's X range; only SetXRange and __MOVE
		/// replace it.
		/// </summary>
		public PlotInterval Range;
		
		public AutoAxisScaler(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			Prepare(false,false,GlobalContext);
		}
		
		public virtual void __init(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			this.Range = new PlotInterval(GlobalContext);
		}
        
		public virtual object __getDeepCopy(IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext) GlobalContext;
			// The new instance already holds its own Range from __init, and __MOVE then replaces
			// it with a copy of this one's Range.
			AutoAxisScaler _deepCopy = new AutoAxisScaler(GlobalContext);
			_deepCopy.__MOVE(this, GlobalContext);
			return _deepCopy;
		}
        
		public virtual void __MOVE(object obj, IGlobalContext GlobalContext)
		{
			AutoAxisScaler _src = (AutoAxisScaler) obj;
			this.Range = (PlotInterval) _src.Range.__getDeepCopy (GlobalContext);
		}
        
		public virtual bool Prepare(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init(GlobalContext);
			bool retValue = default(bool);
			return retValue;
		}

        #region Interface Methods
        public virtual void SetAxisRanges(PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerable axes, PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerable diagrams, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axisX = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axisY = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis )null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerator axisEnumerator = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxisEnumerator )null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator diagramEnumerator = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagramEnumerator )null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerator plotEnumerator = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerator )null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerable plots = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotEnumerable )null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis axis = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotAxis)null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram diagram = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlotDiagram)null;
			PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot plot = (PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IPlot)null;
			bool found = default(bool);
			PlotInterval minMax = new PlotInterval(GlobalContext);
			PlotInterval plotMinMax = new PlotInterval(GlobalContext);
			PlotInterval yRange = new PlotInterval(GlobalContext);
			float margin = default(float);
			// Only the first axis whose type is 0 is taken as axisX; the !found test ends the loop
			// once it is seen.
			axisEnumerator = axes.GetEnumerator(GlobalContext);
			found = false;
			axisEnumerator.Reset(GlobalContext);
			while(axisEnumerator.MoveNext(GlobalContext) && !found)
			{
				axis = axisEnumerator.GetCurrent(GlobalContext);
				if(0 == axis.GetAxisType(GlobalContext))
				{
					axisX = axis;
					found = true;
				}
			}
			// With no type-0 axis the method returns before any axis, plot or diagram is changed.
			if(!(found)) {return;}
			axisX.SetRange((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval) this.Range, GlobalContext);
			diagramEnumerator = diagrams.GetEnumerator(GlobalContext);
			diagramEnumerator.Reset(GlobalContext);
			while(diagramEnumerator.MoveNext(GlobalContext))
			{
				diagram = diagramEnumerator.GetCurrent(GlobalContext);
				// minMax restarts from EmptyInterval for each diagram, so every Y axis is fitted
				// to its own diagram's plots and not to all plots together.
				minMax = f.Visufplot.EmptyInterval(GlobalContext);
				plots = diagram.GetPlots(GlobalContext);
				plotEnumerator = plots.GetEnumerator(GlobalContext);
				plotEnumerator.Reset(GlobalContext);
				while(plotEnumerator.MoveNext(GlobalContext))
				{
					plot = plotEnumerator.GetCurrent(GlobalContext);
					// Each plot receives the same X range as the axis before its Y minimum and
					// maximum are read.
					plot.SetXRange((PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot.IVisuStructInterval) this.Range, GlobalContext);
					plotMinMax = (PlotInterval) plot.ComputeMinMaxY(GlobalContext);
					// Folds this plot's Y extent into the diagram's running result.
					minMax = f.Visufplot.rrc(minMax, plotMinMax, GlobalContext);
				}
				// When rrh yields zero for the merged interval, the Y range falls back to a fixed
				// -1 to 1.
				if(0f == f.Visufplot.rrh(minMax,GlobalContext))
				{
					yRange.Start = (float) ((float)(-1));
					yRange.End = (float)(1);
				}
				else
				{
					// Pads both ends by 5 % of rrh: if rrh yields 20 for Start 10 and End 30,
					// margin is 1 and the range becomes 9 to 31.
					margin = (float) (f.Visufplot.rrh(minMax,GlobalContext) * 0.05f);
					yRange.Start = (float) ((float)(minMax.Start - margin));
					yRange.End = (float) ((float)(minMax.End + margin));
				}
				// yRange is a single object reused for every diagram, and both of its ends are
				// rewritten before each SetRange call.
				axisY = diagram.GetAxisY(GlobalContext);
				axisY.SetRange(yRange, GlobalContext);
			}
		}
		
		public virtual void Finish(IGlobalContext GlobalContext)
		{
		}
		#endregion

		public virtual void SetXRange(PlotInterval range, IGlobalContext GlobalContext)
		{
			__GlobalContext f = (__GlobalContext)GlobalContext;
			// Works on the result of __getDeepCopy rather than on the caller's object.
			range = (PlotInterval) range.__getDeepCopy (GlobalContext);
			// An invalid interval is only logged here; the assignment below stores it all the
			// same.
			if(f.Visufplot.IsInvalidInterval(range,GlobalContext) == true)
			{
				f.Visuelembase.LogMessage(new __IecString(42, "VisuFbYAutoScaler.SetXRange: invalid range"), f.Cmplog.EventFlags.FlagC, GlobalContext);
			}
			this.Range = (PlotInterval) range.__getDeepCopy (GlobalContext);
		}
	}
}
