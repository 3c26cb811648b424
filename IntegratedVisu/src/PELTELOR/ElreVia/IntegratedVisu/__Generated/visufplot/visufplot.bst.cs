/*
 * Draws one plot diagram. An X axis and a main Y axis span a rectangle, and every plot in a list
 * is drawn into it. Extra Y axes can be added, and each plot may be tied to one of them.
 * Initialize supplies the axes and display driver, and AddPlot passes that driver on to each plot,
 * so Initialize must come first. MeasureAdditionalYAxesLabels writes one horizontal offset per
 * extra axis into a caller array, which rtb then reads to place those axes. Drawing runs through
 * DrawBackground, DrawPlots and DrawAdditionalYAxes, which share the brush qmh, so each sets its
 * own colour before use.
 */
using System;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
using PELTELOR.ElreVia.VisuGenerated;
using PELTELOR.ElreVia.VisuInterfaceExtensions;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmperrors2interfaces;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmplog;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using System.Text;
/// <summary>
/// VisuFbPlotDiagram</summary>
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
	public class Djq : IPlotDiagram3, IPlotDiagram2, IPlotDiagram
	{
		/// <summary>
		/// Held by value: SetConfig, GetConfig, Initialize and __MOVE copy it in or out, so callers
		/// never share this instance.
		/// </summary>
		public PlotDiagramConfig rcl; // config
		/// <summary>
		/// X and main Y axes are shared references, also used by other code. Their lengths set the
		/// diagram size, and a length of 0 on either stops all drawing.
		/// </summary>
		public IPlotAxis rrr; // xaxis
		public IPlotAxis rrs; // yaxis
		public PlotList rrt; // plots
		public bool qih; // selected
		public IDisplayDriver qls;
		/// <summary>
		/// qmh is this same brush, seen through IBrush. Every colour change made through qmh
		/// changes qme.
		/// </summary>
		public PlotBrush qme;
		public IBrush qmh;
		public PlotAxisCollection rru; // additional Y axes
		public IAdditionalYAxisObserver rrv;
		/// <summary>
		/// Resets every field through arm, which calls __init, so a new diagram has no axes, no
		/// display driver and no plots until Initialize and AddPlot run.
		/// </summary>
		public Djq (IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext; 
			this.arm (false, false, GlobalContext);
		}
		/// <summary>
		/// Leaves both axes, the display driver and the observer null, and creates an empty plot
		/// list and an empty extra-axis collection. GetMinCorner, GetSize and the draw methods need
		/// both axes, so they must not run until Initialize or SetAxisX has set them.
		/// </summary>
		public virtual void __init (IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext; 
			this.rcl = new PlotDiagramConfig (GlobalContext);
			this.rrr = null;
			this.rrs = null;
			this.rrt = new PlotList (GlobalContext);
			this.qih = (bool) false;
			this.qls = null;
			this.qme = new PlotBrush (GlobalContext);
			this.qmh = ((IBrush) (this.qme));
			this.rru = new PlotAxisCollection (GlobalContext);
			this.rrv = null;
		}
		public virtual object __getDeepCopy (IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext; 
			Djq copy = new Djq (GlobalContext);
			copy.__MOVE ((this), GlobalContext);
			return copy;
		}
		/// <summary>
		/// Config, plots, brush and the extra-axis collection are deep-copied. Axes, display
		/// driver, observer and qmh keep the source's references, so the copy draws on the same
		/// axis objects as the source.
		/// </summary>
		public virtual void __MOVE (object obj, IGlobalContext GlobalContext)
		{
			Djq source = (Djq) (obj);
			this.rcl = (PlotDiagramConfig) source.rcl.__getDeepCopy (GlobalContext);
			this.rrr = source.rrr;
			this.rrs = source.rrs;
			this.rrt = (PlotList) source.rrt.__getDeepCopy (GlobalContext);
			this.qih = (bool) source.qih;
			this.qls = source.qls;
			this.qme = (PlotBrush) source.qme.__getDeepCopy (GlobalContext);
			this.qmh = ((IBrush) source.qmh);
			this.rru = (PlotAxisCollection) source.rru.__getDeepCopy (GlobalContext);
			this.rrv = source.rrv;
		}
		/// <summary>
		/// Always re-runs __init, whatever the flags, and always returns false.
		/// </summary>
		public virtual bool arm (bool initRetains, bool inCopyCode, IGlobalContext GlobalContext)
		{
			this.__init (GlobalContext);
			bool result = (bool) false;
			return result;
		}
		public virtual void SetConfig (IVisuStructPlotDiagramConfig config, IGlobalContext GlobalContext)
		{
			// The config is copied before it is stored, so later changes to the caller's config do
			// not reach this diagram.
			config = (PlotDiagramConfig) ((PlotDiagramConfig) (object) config).__getDeepCopy (GlobalContext);
			this.rcl = (PlotDiagramConfig) ((PlotDiagramConfig) (object) config).__getDeepCopy (GlobalContext);
		}
		public virtual void SetAdditionalYAxisObserver (IAdditionalYAxisObserver observer, IGlobalContext GlobalContext)
		{
			this.rrv = observer;
		}
		public virtual void AddYAxis (IPlotAxis axis, IGlobalContext GlobalContext)
		{
			// Only the collection's djw call is shown here. DrawPlots can then match a plot's Y
			// axis against this axis by reference.
			this.rru.djw (axis, GlobalContext);
		}
		public virtual IVisuStructPlotDiagramConfig GetConfig (IGlobalContext GlobalContext)
		{
			IVisuStructPlotDiagramConfig config = (IVisuStructPlotDiagramConfig) new PlotDiagramConfig (GlobalContext);
			// Returns a fresh copy, so a caller that edits the result does not change the stored
			// config.
			config = (IVisuStructPlotDiagramConfig) rcl.__getDeepCopy (GlobalContext);
			return config;
		}
		/// <summary>
		/// Takes the smaller of pos and pos+delta on each axis, so an axis drawn with a negative
		/// delta still gives the low corner. Example: pos.Y 200 and delta.Y -150 give min(200, 50)
		/// = 50.
		/// </summary>
		public virtual IVisuStructVector GetMinCorner (IGlobalContext GlobalContext)
		{
			IVisuStructVector corner = (IVisuStructVector) (new PlotVector (GlobalContext));
			PlotVector pos = (PlotVector) new PlotVector (GlobalContext);
			PlotVector delta = (PlotVector) new PlotVector (GlobalContext);
			pos = (PlotVector) (object) rrr.GetPos (GlobalContext);
			delta = (PlotVector) (object) rrs.GetDelta (GlobalContext);
			((PlotVector) (object) corner).X = (float) (float) Math.Min ((float) pos.X, ((float) pos.X + (float) delta.X));
			pos = (PlotVector) (object) rrs.GetPos (GlobalContext);
			delta = (PlotVector) (object) rrs.GetDelta (GlobalContext);
			((PlotVector) (object) corner).Y = (float) (float) Math.Min ((float) pos.Y, ((float) pos.Y + (float) delta.Y));
			return corner;
		}
		public virtual void DrawPlots (IDrawContext drawContext, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext; 
			Qza area = (Qza) new Qza (GlobalContext);
			Rrx transform = (Rrx) new Rrx (GlobalContext);
			int plotCount = (int) 0;
			int plotIndex = (int) 0;
			__IecString errorText = (__IecString) new __IecString ();
			PlotVector textPos = (PlotVector) new PlotVector (GlobalContext);
			IPlot plot = (IPlot) null;
			IPlot3 plot3 = (IPlot3) null;
			IPlot4 plot4 = (IPlot4) null;
			IAdditionalYAxis plotYAxis = (IAdditionalYAxis) null;
			IPlotAxis yAxis = (IPlotAxis) null;
			long axisCount = (long) 0L;
			bool found = (bool) false;
			long axisIndex = (long) 0L;
			long errorCode = (long) 0L;
			IPlotAxis axis = (IPlotAxis) null;
			IAdditionalYAxis additionalAxis = (IAdditionalYAxis) null;
			// Zero-length axes would give an empty area, so nothing is drawn, and no error text is
			// drawn either.
			if (0f == this.rrr.GetLength (GlobalContext) || 0f == this.rrs.GetLength (GlobalContext))
			{
				return ;
			} 
			area.qzb = (PlotVector) ((PlotVector) (object) this.GetMinCorner (GlobalContext));
			area.qzc = (PlotVector) ((PlotVector) (object) this.GetSize (GlobalContext));
			plotCount = (int) this.rrt.dix (GlobalContext);
			plotIndex = (int) 0;
			// Same as plotIndex < plotCount, so an empty plot list skips the loop.
			for (; !(plotIndex > plotCount - 1); plotIndex++)
			{
				LongWrapper plotResult = new LongWrapper (0L);
				IPlot currentPlot = (IPlot) this.rrt.dkb (__ConversionFunctions.DINT_TO_UDINT (plotIndex), plotResult, GlobalContext);
				plot = (IPlot) currentPlot;
				// A plot uses the main Y axis unless the search below finds its own extra axis in
				// this diagram's collection.
				yAxis = (IPlotAxis) this.rrs;
				// The count is masked to 32 unsigned bits to match the UDINT range used for the
				// collection indices.
				axisCount = (long) ((long) __ConversionFunctions.DINT_TO_UDINT (this.rru.dix (GlobalContext)) & (uint) 4294967295L);
				if (0L < axisCount)
				{
					if (plot as IPlot3 != null)
					{
						plot3 = plot as IPlot3;
						plotYAxis = (IAdditionalYAxis) plot3.GetYAxis (GlobalContext);
						// A plot whose Y axis is the shared null object keeps the main Y axis.
						if (!(plotYAxis == globals.Visuelembase.Constants2.NullObject))
						{
							found = (bool) false;
							axisIndex = (long) (long) 0;
							while (axisIndex < axisCount && !found)
							{
								LongWrapper axisResult = new LongWrapper (0L);
								IPlotAxis currentAxis = (IPlotAxis) this.rru.djy (axisIndex, axisResult, GlobalContext);
								errorCode = (long) axisResult.value;
								axis = (IPlotAxis) currentAxis;
								if (globals.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == errorCode)
								{
									if (axis as IAdditionalYAxis != null)
									{
										additionalAxis = axis as IAdditionalYAxis;
										// The match is by reference: the plot's axis must be the
										// same object stored in rru, not an equal one.
										found = (bool) (additionalAxis == plotYAxis);
									}
									if (!found)
									{
										axisIndex = (long) ((long) (axisIndex + 1L) & (uint) 4294967295L);
									}
								} 
							}
							if (found)
							{
								// If no match is found after all axes are checked, yAxis stays the
								// main Y axis, even though axis holds the last item visited.
								yAxis = (IPlotAxis) axis;
							}
						}
					} 
				} 
				// A single transform object is reinitialised for each plot, so each plot is drawn
				// against its own X/Y axis pair.
				transform.Initialize (this.rrr, yAxis, GlobalContext);
				if (plot as IPlot4 != null)
				{
					plot4 = plot as IPlot4;
					// IPlot4 plots also get the X axis itself; other plots get only the transform.
					plot4.Draw2 (drawContext, (IVisuStructCSTransform2D) transform, this.rrr, GlobalContext);
				}
				else
				{
					plot.Draw (drawContext, (IVisuStructCSTransform2D) transform, GlobalContext);
				}
			} 
			plotCount = (int) this.rrt.dix (GlobalContext);
			plotIndex = (int) 0;
			// Second pass, run after all plots are drawn, so the error text is drawn over the
			// plots.
			for (; !(plotIndex > plotCount - 1); plotIndex++)
			{
				LongWrapper plotResult = new LongWrapper (0L);
				IPlot currentPlot = (IPlot) this.rrt.dkb (__ConversionFunctions.DINT_TO_UDINT (plotIndex), plotResult, GlobalContext);
				plot = (IPlot) currentPlot;
				errorText.__MOVE (plot.GetErrorText (GlobalContext));
				if (!errorText.Equals (("") ) )
				{
					// The text position comes from the diagram's min corner and its size with the
					// factor 2, passed through the module's qmo and rkg helpers.
					textPos = (PlotVector) globals.Visufplot.qmo ((PlotVector) ((PlotVector) (object) this.GetMinCorner (GlobalContext)), (PlotVector) globals.Visufplot.rkg ((PlotVector) ((PlotVector) (object) this.GetSize (GlobalContext)), (float) 2f, GlobalContext), GlobalContext);
					// Sets the shared brush to red for the text. The colour stays on the brush
					// until something else sets it.
					this.qmh.SetColor (globals.Visuelembase.Constants2.ColorArgbRed, GlobalContext);
					drawContext.DrawText ((string) errorText.GetString (), (IVisuStructVector) (PlotVector) textPos, (IFont) this.rrr.GetFont (GlobalContext), (IBrush) this.qmh, (short) (short) 1, (short) (short) 4, GlobalContext);
					// Only the first plot with a non-empty error text is shown. Errors from later
					// plots are not drawn.
					break;
				} 
			} 
		}
		public virtual IPlotAxis GetAxisY (IGlobalContext GlobalContext)
		{
			IPlotAxis result = (IPlotAxis) null;
			result = (IPlotAxis) (IPlotAxis) this.rrs;
			return result;
		}
		public virtual IPlotAxis GetAxisX (IGlobalContext GlobalContext)
		{
			IPlotAxis result = (IPlotAxis) null;
			result = (IPlotAxis) (IPlotAxis) this.rrr;
			return result;
		}
		public virtual void DrawBackground (IDrawContext drawContext, IGlobalContext GlobalContext)
		{
			Qza area = (Qza) new Qza (GlobalContext);
			// No fill when either axis length is 0 or the config's qzi flag is false.
			if (0f == this.rrr.GetLength (GlobalContext) || 0f == this.rrs.GetLength (GlobalContext) || false == this.rcl.qzi)
			{
				return ;
			} 
			if (this.qih)
			{
				// The selection flag picks between the config's qzh and qzg colours for the fill.
				this.qmh.SetColor (this.rcl.qzh, GlobalContext);
			}
			else
			{
				this.qmh.SetColor (this.rcl.qzg, GlobalContext);
			}
			area.qzb = (PlotVector) ((PlotVector) (object) this.GetMinCorner (GlobalContext));
			area.qzc = (PlotVector) ((PlotVector) (object) this.GetSize (GlobalContext));
			drawContext.FillRect ((IBrush) this.qmh, (IVisuStructRect) (Qza) area, GlobalContext);
		}
		public virtual bool IsSelected (IGlobalContext GlobalContext)
		{
			bool result = (bool) false;
			result = (bool) (this.qih);
			return result;
		}
		public virtual IPlotEnumerable GetPlots (IGlobalContext GlobalContext)
		{
			IPlotEnumerable result = (IPlotEnumerable) null;
			result = (IPlotEnumerable) (IPlotEnumerable) this.rrt;
			return result;
		}
		/// <summary>
		/// Rebuilds each extra axis's plot list from scratch. variables and plots are parallel
		/// arrays, and entry i of each belongs together; only the first count entries are read.
		/// </summary>
		public virtual void AssignPlotsToAdditionalYAxes (ITraceMgrVariable[] variables, IPlot[] plots, short count, IGlobalContext GlobalContext)
		{
			IPlotAxisEnumerator enumerator = (IPlotAxisEnumerator) null;
			IPlotAxis axis = (IPlotAxis) null;
			IPlotAxisHasPlotData plotData = (IPlotAxisHasPlotData) null;
			short index = (short) 0;
			ITraceMgrVariable4 variable = (ITraceMgrVariable4) null;
			IAdditionalYAxis additionalAxis = (IAdditionalYAxis) null;
			IAdditionalYAxis variableAxis = (IAdditionalYAxis) null;
			enumerator = (IPlotAxisEnumerator) this.rru.GetEnumerator (GlobalContext);
			enumerator.Reset (GlobalContext);
			while (enumerator.MoveNext (GlobalContext))
			{
				axis = (IPlotAxis) enumerator.GetCurrent (GlobalContext);
				if (axis as IPlotAxisHasPlotData != null)
				{
					plotData = axis as IPlotAxisHasPlotData;
				}
				else
				{
					plotData = null;
				}
				// Only axes that are both IPlotAxisHasPlotData and IAdditionalYAxis take part.
				// Other axes keep their plot lists unchanged.
				if (plotData != null && axis as IAdditionalYAxis != null)
				{
					additionalAxis = axis as IAdditionalYAxis;
					// Emptied first so the assignment can be run again without adding duplicates.
					// With count 0, every such axis ends up with no plots.
					plotData.RemoveAllPlots (GlobalContext);
					index = (short) (short) 0;
					for (; !(index > count - 1); index++)
					{
						// Variables that are not ITraceMgrVariable4 cannot report a Y axis, so
						// their plots go to no extra axis.
						if (variables[index] as ITraceMgrVariable4 != null)
						{
							variable = variables[index] as ITraceMgrVariable4;
						}
						else
						{
							variable = null;
						}
						if (variable != null)
						{
							variableAxis = (IAdditionalYAxis) variable.GetYAxis (GlobalContext);
							// Reference match, the same rule DrawPlots uses: the plot goes to the
							// axis object its variable points to.
							if (additionalAxis == variableAxis)
							{
								plotData.AddPlot (plots[index], GlobalContext);
							} 
						} 
					} 
				} 
			} 
		}
		public virtual void DrawAdditionalYAxes (IDrawContext drawContext, IPlotDiagramEnumerable diagrams, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext; 
			long axisCount = (long) 0L;
			long axisIndex = (long) 0L;
			long errorCode = (long) 0L;
			IPlotAxis axis = (IPlotAxis) null;
			IAdditionalYAxis additionalAxis = (IAdditionalYAxis) null;
			axisCount = (long) ((long) __ConversionFunctions.DINT_TO_UDINT (this.rru.dix (GlobalContext)) & (uint) 4294967295L);
			if (0L < axisCount)
			{
				axisIndex = (long) (long) 0;
				// The index is masked to 32 unsigned bits after each step, as in the other axis
				// loops.
				for (; !(axisIndex > axisCount - 1L); axisIndex = (long) ((long) (axisIndex + 1L) & (uint) 4294967295L))
				{
					LongWrapper axisResult = new LongWrapper (0L);
					IPlotAxis currentAxis = (IPlotAxis) this.rru.djy (axisIndex, axisResult, GlobalContext);
					errorCode = (long) axisResult.value;
					axis = (IPlotAxis) currentAxis;
					// Entries whose lookup returns a non-zero error code are skipped without
					// drawing.
					if (globals.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == errorCode)
					{
						if (axis as IAdditionalYAxis != null)
						{
							additionalAxis = axis as IAdditionalYAxis;
						}
						else
						{
							additionalAxis = null;
						}
						// Axes with no visible variables are not drawn at all: no line, no ticks
						// and no label.
						if (additionalAxis != null && additionalAxis.HasVisibleVariables (GlobalContext))
						{
							axis.DrawAxis (drawContext, GlobalContext);
							// Gets every diagram, so the tick marks and grid can be drawn across
							// all of them.
							axis.DrawTickMarksAndGrid (drawContext, diagrams, GlobalContext);
							axis.DrawDescription (drawContext, GlobalContext);
						}
					} 
				} 
			} 
		}
		/// <summary>
		/// Places each extra axis at position shifted in X by offsets[index], and gives every axis
		/// the same length. The index is the same slot index MeasureAdditionalYAxesLabels uses when
		/// it writes offsets.
		/// </summary>
		public virtual void rtb (PlotVector position, short length, short[] offsets, short offsetCount, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext; 
			// A copy of position is used, so the caller's vector is not changed, and each axis
			// starts again from the same base.
			position = (PlotVector) ((PlotVector) position.__getDeepCopy (GlobalContext));
			long axisCount = (long) 0L;
			long axisIndex = (long) 0L;
			long errorCode = (long) 0L;
			IPlotAxis axis = (IPlotAxis) null;
			short slot = (short) 0;
			PlotVector axisPos = (PlotVector) new PlotVector (GlobalContext);
			short xPos = (short) 0;
			axisCount = (long) ((long) __ConversionFunctions.DINT_TO_UDINT (this.rru.dix (GlobalContext)) & (uint) 4294967295L);
			// Capped at offsetCount so offsets is never read past its stated count. Example: 5
			// axes and offsetCount 3 place only the first 3.
			axisCount = (long) ((long) Math.Min (axisCount, __ConversionFunctions.INT_TO_UDINT (offsetCount)) & (uint) 4294967295L);
			if (0L < axisCount)
			{
				if (!(this.rrv == globals.Visuelembase.Constants2.NullObject))
				{
					// The observer is told how many axes will be placed before any position is
					// reported.
					this.rrv.BeforePositionCalculation (__ConversionFunctions.UDINT_TO_INT (axisCount), GlobalContext);
				}
				axisIndex = (long) (long) 0;
				for (; !(axisIndex > axisCount - 1L); axisIndex = (long) ((long) (axisIndex + 1L) & (uint) 4294967295L))
				{
					LongWrapper axisResult = new LongWrapper (0L);
					IPlotAxis currentAxis = (IPlotAxis) this.rru.djy (axisIndex, axisResult, GlobalContext);
					errorCode = (long) axisResult.value;
					axis = (IPlotAxis) currentAxis;
					if (globals.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == errorCode)
					{
						slot = (short) __ConversionFunctions.UDINT_TO_INT (axisIndex);
						// Copied again for each axis so one axis's shift does not carry over to
						// the next.
						axisPos = (PlotVector) position.__getDeepCopy (GlobalContext);
						// Example: position.X 100 and offsets[slot] -39 put the axis at X 61.
						axisPos.X = (float) (float) (axisPos.X + offsets[slot]);
						axis.SetPos ((IVisuStructVector) axisPos, GlobalContext);
						axis.SetLength ((float) length, GlobalContext);
						if (!(this.rrv == globals.Visuelembase.Constants2.NullObject))
						{
							// The observer gets each slot's X rounded to a short integer, as the
							// axis is placed.
							xPos = (short) __ConversionFunctions.REAL_TO_INT (axisPos.X);
							this.rrv.XPositionCalculated (slot, xPos, GlobalContext);
						}
					} 
				} 
			} 
		}
		public virtual void AddPlot (IPlot plot, IVisuStructPlotConfig plotConfig, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext; 
			// The config copy is what the plot receives, so the plot does not hold the caller's
			// instance.
			plotConfig = (Qkb) ((Qkb) (object) plotConfig).__getDeepCopy (GlobalContext);
			if (plot == globals.Visuelembase.Constants2.NullObject)
			{
				// A null plot is logged and left out. The plot list does not change.
				globals.Visuelembase.LogMessage ((__IecString) (__IecString) new __IecString (38, "VisuFbPlotDigram.AddPlot IPlot is NULL"), globals.Cmplog.EventFlags.FlagC, GlobalContext);
				return ;
			} 
			// The plot gets the display driver held now, which is null until Initialize has run.
			plot.Initialize ((IVisuStructPlotConfig) (Qkb) (object) plotConfig, this.qls, GlobalContext);
			this.rrt.AddPlot (plot, GlobalContext);
		}
		public virtual void Initialize (IVisuStructPlotDiagramConfig config, IPlotAxis axisX, IPlotAxis axisY, IDisplayDriver displayDriver, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext; 
			config = (PlotDiagramConfig) ((PlotDiagramConfig) (object) config).__getDeepCopy (GlobalContext);
			// A null axis or wrong axis type is only logged. The method then goes on and stores
			// the axes anyway.
			if (axisX == globals.Visuelembase.Constants2.NullObject || axisY == globals.Visuelembase.Constants2.NullObject)
			{
				globals.Visuelembase.LogMessage ((__IecString) (__IecString) new __IecString (56, "VisuFbPlotDiagram.Initialize: IPlotAxis instance is NULL"), globals.Cmplog.EventFlags.FlagC, GlobalContext);
			} 
			// The X axis must report type 0 and the Y axis type 1.
			if (!(axisX.GetAxisType (GlobalContext) == 0) || !(axisY.GetAxisType (GlobalContext) == 1))
			{
				globals.Visuelembase.LogMessage ((__IecString) (__IecString) new __IecString (52, "VisuFbPlotDiagram.Initialize: Axes types are invalid"), globals.Cmplog.EventFlags.FlagC, GlobalContext);
			} 
			this.rcl = (PlotDiagramConfig) ((PlotDiagramConfig) ((PlotDiagramConfig) (object) config).__getDeepCopy (GlobalContext));
			this.rrr = (IPlotAxis) axisX;
			this.rrs = (IPlotAxis) axisY;
			// Reinitialising clears the selection and sets the brush to red.
			this.qih = (bool) (bool) false;
			this.qls = (IDisplayDriver) displayDriver;
			this.qmh.SetColor (globals.Visuelembase.Constants2.ColorArgbRed, GlobalContext);
		}
		/// <summary>
		/// Walks the extra axes in order and writes each one's X offset into offsets. Each offset
		/// is relative to the diagram's left edge and grows more negative, so the axes stack to the
		/// left. Returns the total width they take up.
		/// </summary>
		public virtual short MeasureAdditionalYAxesLabels (IStringApproxMeasurer measurer, short[] textSizes, float factor, short[] offsets, short offsetCount, short startWidth, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext; 
			short result = (short) 0;
			long axisCount = (long) 0L;
			long axisIndex = (long) 0L;
			long errorCode = (long) 0L;
			IPlotAxis axis = (IPlotAxis) null;
			IPlotAxis2 axis2 = (IPlotAxis2) null;
			IAdditionalYAxis additionalAxis = (IAdditionalYAxis) null;
			short totalWidth = (short) 0;
			short labelWidth = (short) 0;
			short offset = (short) 0;
			short slot = (short) 0;
			short previousWidth = (short) 0;
			short descriptionWidth = (short) 0;
			axisCount = (long) ((long) __ConversionFunctions.DINT_TO_UDINT (this.rru.dix (GlobalContext)) & (uint) 4294967295L);
			if (0L < axisCount)
			{
				// previousWidth starts at startWidth, so the first axis is shifted left by
				// startWidth plus its own description width.
				previousWidth = (short) startWidth;
				axisIndex = (long) (long) 0;
				for (; !(axisIndex > axisCount - 1L); axisIndex = (long) ((long) (axisIndex + 1L) & (uint) 4294967295L))
				{
					LongWrapper axisResult = new LongWrapper (0L);
					IPlotAxis currentAxis = (IPlotAxis) this.rru.djy (axisIndex, axisResult, GlobalContext);
					errorCode = (long) axisResult.value;
					axis = (IPlotAxis) currentAxis;
					if (globals.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == errorCode)
					{
						if (axis as IAdditionalYAxis != null)
						{
							additionalAxis = axis as IAdditionalYAxis;
						}
						else
						{
							additionalAxis = null;
						}
						if (additionalAxis != null)
						{
							if (additionalAxis.HasVisibleVariables (GlobalContext))
							{
								if (axis as IPlotAxis2 != null)
								{
									axis2 = axis as IPlotAxis2;
								}
								else
								{
									axis2 = null;
								}
								if (axis2 != null)
								{
									descriptionWidth = (short) globals.Visufplot.rtp (axis, measurer, textSizes, GlobalContext);
									// Example: startWidth 10 and a first description width of 12
									// give offset 0-10-12 = -22. If that axis's label width comes
									// to 30, a next axis with description 8 gets -22-30-8 = -60.
									offset = (short) (short) ((short) (short) (offset - previousWidth) - descriptionWidth);
									slot = (short) __ConversionFunctions.UDINT_TO_INT (axisIndex);
									// Slots at or past offsetCount are measured and added to the
									// total, but not written.
									if (slot < offsetCount)
									{
										offsets[slot] = (short) offset;
									} 
									labelWidth = (short) axis2.MeasureAxisLabels (measurer, textSizes, factor, GlobalContext);
									labelWidth = (short) ((short) (labelWidth + globals.Visufplot.rat (axis, GlobalContext)));
									// The label width also includes the extra amount from rat and
									// the module constant Qok.qom, so the next axis clears this
									// one's labels and gap.
									labelWidth = (short) ((short) (labelWidth + globals.Visufplot.Qok.qom));
									previousWidth = (short) labelWidth;
									// The total counts both the label and description widths of
									// each visible axis.
									totalWidth = (short) ((short) (totalWidth + labelWidth + descriptionWidth));
								} 
							}
							else
							{
								// An axis with no visible variables gets offset -32768, the lowest
								// short value. It does not change previousWidth, offset or the
								// total, so the next visible axis packs up against the previous
								// one.
								slot = (short) __ConversionFunctions.UDINT_TO_INT (axisIndex);
								if (slot < offsetCount)
								{
									offsets[slot] = (short) -32768;
								}
							}
						} 
					} 
				} 
			} 
			result = (short) totalWidth;
			return result;
		}
		public virtual bool arn (bool inCopyCode, IGlobalContext GlobalContext)
		{
			bool result = (bool) false;
			return result;
		}
		/// <summary>
		/// Returns the live collection, not a copy, so the caller enumerates the diagram's own
		/// axes.
		/// </summary>
		public virtual IPlotAxisEnumerator GetAdditionalYAxes (IGlobalContext GlobalContext)
		{
			IPlotAxisEnumerator result = (IPlotAxisEnumerator) null;
			result = (IPlotAxisEnumerator) (IPlotAxisEnumerator) this.rru;
			return result;
		}
		/// <summary>
		/// Applies the same background settings to the X axis and to every extra axis that supports
		/// IPlotAxisHasBackground. The main Y axis is not changed here.
		/// </summary>
		public virtual void SetDrawBackground (bool drawBackground, long color, long selectedColor, IGlobalContext GlobalContext)
		{
			__GlobalContext globals = (__GlobalContext) GlobalContext; 
			long axisCount = (long) 0L;
			long axisIndex = (long) 0L;
			long errorCode = (long) 0L;
			IPlotAxis axis = (IPlotAxis) null;
			IPlotAxisHasBackground background = (IPlotAxisHasBackground) null;
			if (this.rrr as IPlotAxisHasBackground != null)
			{
				background = this.rrr as IPlotAxisHasBackground;
			}
			else
			{
				background = null;
			}
			if (background != null)
			{
				// The X axis is set first, even when no extra axes exist.
				background.SetDrawBackground (drawBackground, color, selectedColor, GlobalContext);
			} 
			axisCount = (long) ((long) __ConversionFunctions.DINT_TO_UDINT (this.rru.dix (GlobalContext)) & (uint) 4294967295L);
			if (0L < axisCount)
			{
				axisIndex = (long) (long) 0;
				for (; !(axisIndex > axisCount - 1L); axisIndex = (long) ((long) (axisIndex + 1L) & (uint) 4294967295L))
				{
					LongWrapper axisResult = new LongWrapper (0L);
					IPlotAxis currentAxis = (IPlotAxis) this.rru.djy (axisIndex, axisResult, GlobalContext);
					errorCode = (long) axisResult.value;
					axis = (IPlotAxis) currentAxis;
					if (globals.Cmperrors2interfaces.CompileErrorCodes.ErrorCode0 == errorCode)
					{
						if (axis as IPlotAxisHasBackground != null)
						{
							background = axis as IPlotAxisHasBackground;
						}
						else
						{
							background = null;
						}
						if (background != null)
						{
							background.SetDrawBackground (drawBackground, color, selectedColor, GlobalContext);
						} 
					} 
				} 
			} 
		}
		/// <summary>
		/// Width and height are the X and Y axis lengths. Together with GetMinCorner, this gives
		/// the rectangle used for drawing.
		/// </summary>
		public virtual IVisuStructVector GetSize (IGlobalContext GlobalContext)
		{
			IVisuStructVector size = (IVisuStructVector) (new PlotVector (GlobalContext));
			((PlotVector) (object) size).X = (float) this.rrr.GetLength (GlobalContext);
			((PlotVector) (object) size).Y = (float) this.rrs.GetLength (GlobalContext);
			return size;
		}
		public virtual void SetAxisX (IPlotAxis axisX, IGlobalContext GlobalContext)
		{
			this.rrr = (IPlotAxis) axisX;
		}
		public virtual void alb (IGlobalContext GlobalContext)
		{
		}
		public virtual void RemoveAdditionalYAxes (IGlobalContext GlobalContext)
		{
			// Only empties the collection. Plots still keep their own axis references, so
			// DrawPlots will then fall back to the main Y axis for them.
			this.rru.Clear (GlobalContext);
		}
		public virtual void SetSelected (bool selected, IGlobalContext GlobalContext)
		{
			this.qih = (bool) (bool) selected;
		}
		public virtual bool HasAdditionalYAxes (IGlobalContext GlobalContext)
		{
			bool result = (bool) false;
			// True when the collection holds at least one entry.
			result = (bool) (this.rru.dix (GlobalContext) > 0);
			return result;
		}
		public virtual void RemoveAllPlots (IGlobalContext GlobalContext)
		{
			this.rrt.Clear (GlobalContext);
		}
	} 
}
