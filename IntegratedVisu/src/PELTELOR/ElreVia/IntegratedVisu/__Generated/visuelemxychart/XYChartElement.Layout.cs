/*
 * Lays out and maintains an XY chart element from per-axis and per-curve working data, which it
 * fetches by index from DataProvider. ComputeLayout either refreshes axis ranges or runs a full
 * pass. The full pass sizes a reserved bottom band, clears every axis, re-runs LayoutChartAxis per
 * axis in a fixed order, and then writes the tooltip and zoom rectangles into ChartState.
 * UpdateBoundsSize later turns that tooltip rectangle into ZoomRange. ShiftHistory pushes the
 * current limits into per-axis history arrays, ComputeDirection debounces movement of title and
 * subtitle origins into ChartState targets and a direction code, and ComputeCurveChecksum folds
 * per-curve change counters into one value.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	
	public partial class XYChartElement : PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.RectangleElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess
	{
		
		/// <summary>
		/// With updateOnly set, this only refreshes the range of each axis that is both enabled and
		/// active, and writes no layout state. Otherwise it runs the full pass: it decides auto
		/// scaling, reserves a bottom band in RowCount from the active axis, lays out all axes, and
		/// then derives the tooltip and zoom rectangles. Every axis is cleared to disabled and
		/// inactive before the per-axis LayoutChartAxis calls, and the active axis is laid out
		/// last.
		/// </summary>
		public virtual void ComputeLayout(PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle bounds, bool updateOnly, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = ((__GlobalContext)(GlobalContext));
			bounds = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(bounds.__getDeepCopy(GlobalContext)));
			short axisIndex = 0;
			bool labelsHidden = false;
			short focusAxisIndex = 0;
			short deferredAxisIndex = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData axis = null;
			short curveIndex = 0;
			short labelHeight = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotViewport viewport = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot.PlotViewport(GlobalContext);
			if (updateOnly)
			{
				axisIndex = 0;
				// The bound is inclusive, so indices 0 through AxisCount are visited; with
				// AxisCount = 3 that is four lookups, and null slots are skipped.
				for (; !((axisIndex > this.AxisCount)); axisIndex = ((short)(axisIndex + 1)))
				{
					axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext)));
					if ((axis != globals.Visuelembase.Constants2.NullObject))
					{
						if ((axis.IsEnabled && axis.IsActive))
						{
							this.UpdateAxisRange(axisIndex, GlobalContext);
						}
					}
				}
			}
			else
			{
				// Auto scaling starts on and is switched off by the first axis found with the
				// Selected flag; the break stops the scan at that axis.
				this.AutoScaleEnabled = true;
				axisIndex = 0;
				for (; !((axisIndex > this.AxisCount)); axisIndex = ((short)(axisIndex + 1)))
				{
					axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext)));
					if ((axis != globals.Visuelembase.Constants2.NullObject))
					{
						if (((axis.VisuSettings.Flags & globals.Visuelemxychart.ChartRenderFlags.Selected) != 0L))
						{
							this.AutoScaleEnabled = false;
							break;
						}
					}
				}
				// RowCount starts at BaseX and only grows from here. It is the reserved band that is
				// later taken off the bottom of the bounds for the tooltip area.
				this.ColumnCount = this.BaseX;
				this.RowCount = this.BaseX;
				axisIndex = this.ActiveAxisIndex;
				axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext)));
				// HasUnit is set when the active axis uses two-line labels with no rotation; this
				// method never clears it, so a true value from an earlier pass stays.
				if (((axis != globals.Visuelembase.Constants2.NullObject) && (axis.VisuSettings.TwoLineLabels && (axis.VisuSettings.NumberRotationAngle == ((float)(0))))))
				{
					this.HasUnit = true;
				}
				if ((axis != globals.Visuelembase.Constants2.NullObject))
				{
					// Position 0 adds nothing to the band. A nonzero position adds 4. When
					// MinLimit differs from MaxLimit, it further adds DefaultHeight unless
					// Highlighted, the current axis style's height unless Bordered, and the label
					// block. Example: BaseX 0, DefaultHeight 12, style height 8, no flags and no
					// label block give 0 + 4 + 12 + 8 = 24.
					if ((axis.VisuSettings.Position != 0))
					{
						this.RowCount = ((short)(this.RowCount + 4));
						if ((axis.MinLimit != axis.MaxLimit))
						{
							if (((axis.VisuSettings.Flags & globals.Visuelemxychart.ChartRenderFlags.Highlighted) == 0L))
							{
								this.RowCount = ((short)(this.RowCount + this.DefaultHeight));
							}
							if (((axis.VisuSettings.Flags & globals.Visuelemxychart.ChartRenderFlags.Bordered) == 0L))
							{
								this.RowCount = ((short)(this.RowCount + this.AxisStyles[((int)(this.AxisStyleIndex))].Height));
							}
							if ((this.ChartState.AxisSettings[((int)(axisIndex))].MainPoint.Width > 0))
							{
								// The label block is Height * (1 + Row). For example, Height = 10 and
								// Row = 2 give 30, and RowCount then grows by 32 with the 2-unit gap.
								labelHeight = ((short)((this.ChartState.AxisSettings[((int)(axisIndex))].MainPoint.Height + (this.ChartState.AxisSettings[((int)(axisIndex))].MainPoint.Height * this.ChartState.AxisSettings[((int)(axisIndex))].MainPoint.Row))));
								this.RowCount = ((short)(((this.RowCount + labelHeight) 
												+ 2)));
							}
							axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext)));
							// For rotated labels with plot settings present, the active axis is
							// laid out once with labels shown so that GridStep can be read from
							// its plot viewport; its enabled and active flags are then cleared
							// again before the main layout.
							if (((axis != globals.Visuelembase.Constants2.NullObject) 
										&& (!((axis.CurrentPlotSettings == globals.Visuelembase.Constants2.NullObject)) 
											&& (axis.VisuSettings.NumberRotationAngle != ((float)(0))))))
							{
								this.LayoutChartAxis(bounds, this.ActiveAxisIndex, false, GlobalContext);
								axis.IsEnabled = false;
								axis.IsActive = false;
								viewport = axis.CurrentPlotSettings.GetElementHandle(GlobalContext);
								// UnsetSentinel means no grid step is available, and the band
								// computed so far is kept.
								if ((viewport.GridStep != globals.Visufplot.PlotConstants.UnsetSentinel))
								{
									// If the measured grid step reaches the current reservation,
									// RowCount is replaced rather than added to: grid step + label
									// height + DefaultHeight + 4.
									if ((viewport.GridStep >= this.RowCount))
									{
										// Example: GridStep 40, labelHeight 20 and DefaultHeight
										// 12 against a band of 36 give 40 + 20 + 12 + 4 = 76.
										this.RowCount = ((short)(((viewport.GridStep + labelHeight) 
														+ this.DefaultHeight)));
										this.RowCount = ((short)(this.RowCount + 4));
									}
								}
							}
						}
					}
				}
				// A nonzero ExtraPadding replaces whatever RowCount was computed above. If the
				// rotated-label branch did not run, viewport is still the freshly constructed one,
				// and its GridStep is used as is.
				if ((this.ExtraPadding != 0))
				{
					// labelHeight is still 0 when no label block was measured. Example: GridStep
					// 30, labelHeight 0, DefaultHeight 12 and ExtraPadding 6 give 30 + 0 + 12 + 6
					// = 48.
					this.RowCount = ((short)(((viewport.GridStep + labelHeight) 
									+ this.DefaultHeight)));
					this.RowCount = ((short)(this.RowCount + this.ExtraPadding));
				}
				// These are the fallback edges for the axis handles below: LeftMargin takes the
				// left X of bounds and TopMargin takes the right X.
				this.ChartState.LeftMargin = bounds.TopLeft.X;
				this.ChartState.TopMargin = bounds.BottomRight.X;
				axisIndex = 0;
				// Clears every axis from 0 to AxisCount - 1 to disabled and inactive before the
				// per-axis layout calls below.
				for (; !((axisIndex > ((short)((this.AxisCount - 1))))); axisIndex = ((short)(axisIndex + 1)))
				{
					axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext)));
					if ((axis != globals.Visuelembase.Constants2.NullObject))
					{
						axis.IsEnabled = false;
						axis.IsActive = false;
					}
				}
				// Labels are hidden for the laid-out axes unless at least one axis with a nonzero
				// position lacks the Bordered flag; one such axis is enough to show them.
				labelsHidden = true;
				axisIndex = 0;
				for (; !((axisIndex > ((short)((this.AxisCount - 1))))); axisIndex = ((short)(axisIndex + 1)))
				{
					axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext)));
					if ((axis != globals.Visuelembase.Constants2.NullObject))
					{
						if ((axis.VisuSettings.Position != 0))
						{
							if (((axis.VisuSettings.Flags & globals.Visuelemxychart.ChartRenderFlags.Bordered) == 0L))
							{
								labelsHidden = false;
								break;
							}
						}
					}
				}
				// -1 means no focus axis. A focus axis is looked up only for a non-empty FocusName
				// and LabelStyle 1, 2 or 3. If the curve name is not found, FindCurveIndex returns
				// -1, and that value is passed on to GetCurveAxisIndex.
				focusAxisIndex = ((short)((-1)));
				if ((!this.AxisConfig.FocusName.Equals("") 
							&& ((this.AxisConfig.LabelStyle == ((short)(1))) 
								|| ((this.AxisConfig.LabelStyle == ((short)(2))) 
									|| (this.AxisConfig.LabelStyle == ((short)(3)))))))
				{
					curveIndex = this.FindCurveIndex(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(this.AxisConfig.FocusName), GlobalContext);
					focusAxisIndex = ((short)(this.GetCurveAxisIndex(curveIndex, GlobalContext)));
				}
				// 9999 marks the legend rectangle as unset. The axis handles carry 9999 in
				// TopLeft.X as a marker that is tested after the layout loops.
				this.ChartState.LegendHandle.TopLeft.X = ((short)(9999));
				this.ChartState.LegendHandle.TopLeft.Y = ((short)(9999));
				this.ChartState.LegendHandle.BottomRight.X = ((short)(9999));
				this.ChartState.LegendHandle.BottomRight.Y = ((short)(9999));
				this.ChartState.AxisHandleX.TopLeft.X = ((short)(9999));
				this.ChartState.AxisHandleX.TopLeft.Y = ((short)(0));
				this.ChartState.AxisHandleX.BottomRight.X = ((short)(0));
				this.ChartState.AxisHandleX.BottomRight.Y = ((short)(0));
				// Axes at position 0 or 1 are laid out in ascending index order. For LabelStyle 1
				// or 3 the focus axis is held back and laid out after all the others, so its
				// layout runs last; at most one index is deferred.
				deferredAxisIndex = ((short)((-1)));
				axisIndex = 0;
				for (; !((axisIndex > ((short)((this.AxisCount - 1))))); axisIndex = ((short)(axisIndex + 1)))
				{
					axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext)));
					if ((axis != globals.Visuelembase.Constants2.NullObject))
					{
						// Axes at any position other than 0, 1 or 2 are skipped by both loops;
						// such an axis is laid out only if it is the active axis.
						if (((axis.VisuSettings.Position == ((short)(0))) 
									|| (axis.VisuSettings.Position == ((short)(1)))))
						{
							if (((focusAxisIndex != ((short)((-1)))) 
										&& ((focusAxisIndex == axisIndex) 
											&& ((this.AxisConfig.LabelStyle == ((short)(1))) 
												|| (this.AxisConfig.LabelStyle == ((short)(3)))))))
							{
								deferredAxisIndex = ((short)(axisIndex));
							}
							else
							{
								this.LayoutChartAxis(bounds, axisIndex, labelsHidden, GlobalContext);
							}
						}
					}
				}
				// The deferred axis gets the same labelsHidden value as the others.
				if ((deferredAxisIndex != ((short)((-1)))))
				{
					this.LayoutChartAxis(bounds, deferredAxisIndex, labelsHidden, GlobalContext);
				}
				// If no layout call moved AxisHandleX off the 9999 marker, it collapses to a
				// vertical line at LeftMargin spanning the full height of bounds.
				if ((this.ChartState.AxisHandleX.TopLeft.X == ((short)(9999))))
				{
					this.ChartState.AxisHandleX.TopLeft.X = this.ChartState.LeftMargin;
					this.ChartState.AxisHandleX.TopLeft.Y = bounds.TopLeft.Y;
					this.ChartState.AxisHandleX.BottomRight.X = this.ChartState.LeftMargin;
					this.ChartState.AxisHandleX.BottomRight.Y = bounds.BottomRight.Y;
				}
				// Position 2 axes use the same scheme, walked from the highest index down to 0,
				// with AxisHandleY as the handle and TopMargin as its fallback.
				this.ChartState.AxisHandleY.TopLeft.X = ((short)(9999));
				this.ChartState.AxisHandleY.TopLeft.Y = ((short)(0));
				this.ChartState.AxisHandleY.BottomRight.X = ((short)(0));
				this.ChartState.AxisHandleY.BottomRight.Y = ((short)(0));
				deferredAxisIndex = ((short)((-1)));
				// With AxisCount 0 the start index is -1, so the loop body never runs.
				axisIndex = ((short)((this.AxisCount - 1)));
				for (; !((axisIndex < ((short)(0)))); axisIndex = ((short)(axisIndex - 1)))
				{
					axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext)));
					if ((axis != globals.Visuelembase.Constants2.NullObject))
					{
						if ((axis.VisuSettings.Position == ((short)(2))))
						{
							if (((focusAxisIndex != ((short)((-1)))) 
										&& ((focusAxisIndex == axisIndex) 
											&& ((this.AxisConfig.LabelStyle == ((short)(1))) 
												|| (this.AxisConfig.LabelStyle == ((short)(3)))))))
							{
								deferredAxisIndex = ((short)(axisIndex));
							}
							else
							{
								this.LayoutChartAxis(bounds, axisIndex, labelsHidden, GlobalContext);
							}
						}
					}
				}
				if ((deferredAxisIndex != ((short)((-1)))))
				{
					this.LayoutChartAxis(bounds, deferredAxisIndex, labelsHidden, GlobalContext);
				}
				if ((this.ChartState.AxisHandleY.TopLeft.X == ((short)(9999))))
				{
					this.ChartState.AxisHandleY.TopLeft.X = this.ChartState.TopMargin;
					this.ChartState.AxisHandleY.TopLeft.Y = bounds.TopLeft.Y;
					this.ChartState.AxisHandleY.BottomRight.X = this.ChartState.TopMargin;
					this.ChartState.AxisHandleY.BottomRight.Y = bounds.BottomRight.Y;
				}
				// For LabelStyle 2 or 3, the focus axis's plot settings get SetEnabledState(true) (filled labels), but only if
				// its layout left it enabled.
				if (((focusAxisIndex != ((short)((-1)))) 
							&& ((this.AxisConfig.LabelStyle == ((short)(2))) 
								|| (this.AxisConfig.LabelStyle == ((short)(3))))))
				{
					axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(focusAxisIndex, GlobalContext)));
					if ((axis != globals.Visuelembase.Constants2.NullObject))
					{
						if (axis.IsEnabled)
						{
							axis.CurrentPlotSettings.SetEnabledState(true, GlobalContext);
						}
					}
				}
				// The active axis is cleared and laid out once more with labels shown, after all
				// the other axes, so its state decides the tooltip area below. This happens
				// whatever its position is and even if a loop above already laid it out.
				axisIndex = this.ActiveAxisIndex;
				axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext)));
				if ((axis != globals.Visuelembase.Constants2.NullObject))
				{
					axis.IsEnabled = false;
					axis.IsActive = false;
				}
				this.LayoutChartAxis(bounds, axisIndex, false, GlobalContext);
				// IsActive after this final layout picks the tooltip rectangle. When active, the
				// horizontal extent follows TitleHandle, with the right edge one pixel further
				// out. When inactive, the rectangle runs from the left edge of AxisHandleX to the
				// right edge of AxisHandleY over the full height of bounds. A null axis leaves the
				// previous tooltip rectangle in place.
				axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(this.ActiveAxisIndex, GlobalContext)));
				if ((axis != globals.Visuelembase.Constants2.NullObject))
				{
					if (axis.IsActive)
					{
						this.ChartState.TooltipHandle.TopLeft.X = this.ChartState.TitleHandle.TopLeft.X;
						this.ChartState.TooltipHandle.BottomRight.X = this.ChartState.TitleHandle.BottomRight.X;
						this.ChartState.TooltipHandle.BottomRight.X = ((short)((this.ChartState.TooltipHandle.BottomRight.X + 1)));
						this.ChartState.TooltipHandle.TopLeft.Y = bounds.TopLeft.Y;
						// With a positioned axis the area ends just above the title. Without one
						// it ends RowCount above the bottom bound.
						if ((axis.VisuSettings.Position != 0))
						{
							this.ChartState.TooltipHandle.BottomRight.Y = ((short)((this.ChartState.TitleHandle.TopLeft.Y - 1)));
						}
						else
						{
							this.ChartState.TooltipHandle.BottomRight.Y = ((short)((bounds.BottomRight.Y - this.RowCount)));
						}
					}
					else
					{
						this.ChartState.TooltipHandle.TopLeft.X = this.ChartState.AxisHandleX.TopLeft.X;
						this.ChartState.TooltipHandle.TopLeft.Y = bounds.TopLeft.Y;
						this.ChartState.TooltipHandle.BottomRight.X = this.ChartState.AxisHandleY.BottomRight.X;
						this.ChartState.TooltipHandle.BottomRight.Y = bounds.BottomRight.Y;
					}
				}
				// ZoomHandle is the tooltip rectangle grown by one on the right and bottom; a
				// right X of 200 and a bottom Y of 150 give 201 and 151.
				this.ChartState.ZoomHandle = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(this.ChartState.TooltipHandle.__getDeepCopy(GlobalContext)));
				this.ChartState.ZoomHandle.BottomRight.X = ((short)((this.ChartState.ZoomHandle.BottomRight.X + 1)));
				this.ChartState.ZoomHandle.BottomRight.Y = ((short)((this.ChartState.ZoomHandle.BottomRight.Y + 1)));
				this.ChartState.HasTooltip = true;
			}
		}
		
		/// <summary>
		/// Resets the state passed in, not this element's ChartState, to non-custom with all four
		/// paddings equal to DefaultValue.
		/// </summary>
		public virtual void ResetLayout(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.ChartState state, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			state.IsCustom = false;
			state.PaddingLeft = this.DefaultValue;
			state.PaddingRight = this.DefaultValue;
			state.PaddingTop = this.DefaultValue;
			state.PaddingBottom = this.DefaultValue;
		}
		
		/// <summary>
		/// Pushes each axis's current MinLimit and MaxLimit onto the front of its GridLines and
		/// TickPositions histories, dropping the oldest entry, and counts the shifts in Alignment.
		/// As in the update pass of ComputeLayout, indices 0 through AxisCount are visited.
		/// </summary>
		public virtual void ShiftHistory(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = ((__GlobalContext)(GlobalContext));
			short axisIndex = 0;
			short slot = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData axis = null;
			axisIndex = 0;
			for (; !((axisIndex > this.AxisCount)); axisIndex = ((short)(axisIndex + 1)))
			{
				axis = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisWorkingData)(this.DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext)));
				if ((axis != globals.Visuelembase.Constants2.NullObject))
				{
					// While IsInitialized is false, every call also copies MinLimit into
					// ScaleFactor and MaxLimit into Origin; nothing in this method sets
					// IsInitialized.
					if (!this.IsInitialized)
					{
						axis.ScaleFactor = ((float)(axis.MinLimit));
						axis.Origin = ((float)(axis.MaxLimit));
					}
					slot = globals.Visuelemxychart.ChartSizeLimits.Margin;
					// The shift walks from the back so no value is overwritten before it is
					// copied. With Margin = 5, indices 4←3, 3←2, 2←1 and 1←0 are copied, then index 0
					// takes the new value. Both arrays must hold at least umu entries.
					for (; !((slot < ((short)(2)))); slot = ((short)((slot - 1))))
					{
						axis.GridLines[((int)((slot - 1)))] = ((float)(axis.GridLines[((int)(((slot - 1) 
															- 1)))]));
						axis.TickPositions[((int)((slot - 1)))] = ((float)(axis.TickPositions[((int)(((slot - 1) 
															- 1)))]));
					}
					// After the shift, index 0 holds the newest values: MinLimit in GridLines and
					// MaxLimit in TickPositions.
					axis.GridLines[0] = ((float)(axis.MinLimit));
					axis.TickPositions[0] = ((float)(axis.MaxLimit));
				}
			}
			// Alignment is capped at the history length. With Margin 5 it runs 1, 2, 3, 4, 5 and
			// then stays at 5, so starting from 0 it tells how many history slots are filled.
			this.Alignment = ((short)((this.Alignment + 1)));
			if ((this.Alignment > globals.Visuelemxychart.ChartSizeLimits.Margin)) {
				this.Alignment = globals.Visuelemxychart.ChartSizeLimits.Margin;
			}
		}
		
		/// <summary>
		/// While the toggle is not enabled, this converts the tooltip rectangle's width and height
		/// through ChartMath.ForwardIndex and ForwardCount into ZoomRange. Only a change in either
		/// value sets NeedsRedraw and clears IsLocked, so repeated calls with the same rectangle
		/// request no redraw. It reads the TooltipHandle that the full pass of ComputeLayout
		/// writes.
		/// </summary>
		public virtual bool UpdateBoundsSize(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint size = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext);
			if (!this.Toggle.IsEnabled)
			{
				size.X = Data.GlobalData.ChartMath.ForwardIndex(((short)((this.ChartState.TooltipHandle.BottomRight.X - this.ChartState.TooltipHandle.TopLeft.X))), GlobalContext);
				size.Y = Data.GlobalData.ChartMath.ForwardCount(((short)((this.ChartState.TooltipHandle.BottomRight.Y - this.ChartState.TooltipHandle.TopLeft.Y))), GlobalContext);
				if (((size.X != this.ChartState.ZoomRange.X) 
							|| (size.Y != this.ChartState.ZoomRange.Y)))
				{
					this.ChartState.ZoomRange.X = size.X;
					this.ChartState.ZoomRange.Y = size.Y;
					this.ChartState.NeedsRedraw = true;
					this.ChartState.IsLocked = false;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Finds the index window of a curve that lies inside both of its data provider's border
		/// ranges, 0 and 1. The same IndexMin and IndexMax pair is clamped into each range, with 0
		/// and 0 meaning the whole range, and the bounds are the overlap of the two clamped
		/// windows. It returns true when the curve is missing or the window misses either range,
		/// and in that case both bounds are 0.
		/// </summary>
		public virtual bool GetCurveRange(short curveIndex, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper lowerBound, PELTELOR.ElreVia.ConvertedIECCode.IntWrapper upperBound, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = ((__GlobalContext)(GlobalContext));
			bool result = false;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData curve = null;
			int lower = 0;
			int upper = 0;
			int firstStart = 0;
			int firstEnd = 0;
			int secondStart = 0;
			int secondEnd = 0;
			int firstLower = 0;
			int firstUpper = 0;
			int secondLower = 0;
			int secondUpper = 0;
			bool outOfRange = false;
			lower = 0;
			upper = 0;
			outOfRange = true;
			curve = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)(this.DataProvider.GetPntWorkingDataCurve(curveIndex, GlobalContext)));
			if ((curve != globals.Visuelembase.Constants2.NullObject))
			{
				outOfRange = false;
				firstLower = curve.DataProvider.GetLowerBorder(((short)(0)), GlobalContext);
				firstUpper = curve.DataProvider.GetUpperBorder(((short)(0)), GlobalContext);
				secondLower = curve.DataProvider.GetLowerBorder(((short)(1)), GlobalContext);
				secondUpper = curve.DataProvider.GetUpperBorder(((short)(1)), GlobalContext);
				firstStart = curve.VisuData.IndexMin;
				firstEnd = curve.VisuData.IndexMax;
				// Example: IndexMin 5, IndexMax 50, border 0 = 0..40 and border 1 = 10..100 give
				// 5..40 and 10..50, so lowerBound is 10, upperBound is 40, and the result is
				// false.
				if (((firstStart == 0) 
							&& (firstEnd == 0)))
				{
					firstStart = firstLower;
					firstEnd = firstUpper;
				}
				// A window wholly above or below the range marks the result out of range and is
				// not clamped; the second range is still evaluated but cannot clear the mark.
				if (((firstStart > firstUpper) 
							|| (firstEnd < firstLower)))
				{
					outOfRange = true;
				}
				else
				{
					if ((firstStart < firstLower))
					{
						firstStart = firstLower;
					}
					if ((firstEnd > firstUpper))
					{
						firstEnd = firstUpper;
					}
				}
				secondStart = curve.VisuData.IndexMin;
				secondEnd = curve.VisuData.IndexMax;
				if (((secondStart == 0) 
							&& (secondEnd == 0)))
				{
					secondStart = secondLower;
					secondEnd = secondUpper;
				}
				if (((secondStart > secondUpper) 
							|| (secondEnd < secondLower)))
				{
					outOfRange = true;
				}
				else
				{
					if ((secondStart < secondLower))
					{
						secondStart = secondLower;
					}
					if ((secondEnd > secondUpper))
					{
						secondEnd = secondUpper;
					}
				}
				if (!outOfRange)
				{
					lower = System.Math.Max(firstStart, secondStart);
					upper = System.Math.Min(firstEnd, secondEnd);
				}
			}
			lowerBound.value = lower;
			upperBound.value = upper;
			result = outOfRange;
			return result;
		}
		
		/// <summary>
		/// Returns true for exactly eight position codes and false for every other value, including
		/// negatives.
		/// </summary>
		public virtual bool IsSupportedPosition(short position, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			if (((position == 18) 
						|| ((position == 19) 
							|| ((position == 20) 
								|| ((position == 21) 
									|| ((position == 37) 
										|| ((position == 46) 
											|| ((position == 47) 
												|| (position == 48)))))))))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}
		
		public virtual long CalcAxisFlags(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings settings, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			long result = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings workSettings = new PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.XyChartAxisVisuSettings(GlobalContext);
			long flags = 0;
			flags = 0;
			result = ((flags & 4294967295)         );
			return result;
		}
		
		public virtual bool HasPendingUpdate2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			bool result = false;
			return result;
		}
		
		public virtual void ResetBuffers(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		
		/// <summary>
		/// Answers two info requests. For ToggleState it writes the toggle's focus flag into Param1
		/// through BOOL_TO_DWORD, masked to 32 bits, and returns AccessRead. For the other code
		/// checked it returns 0 only when the toggle is neither enabled nor focused, and 1
		/// otherwise. Any other request returns AccessNone and leaves info untouched.
		/// </summary>
		public override short GetVisibilityState(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementInfo info, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = ((__GlobalContext)(GlobalContext));
			short result = 0;
			result = globals.Visuelembase.InfoCodeSet.AccessNone;
			if ((globals.Visuelembase.InfoCodeSet.ToggleState == info.RequestedInfo))
			{
				info.Param1 = (PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.BOOL_TO_DWORD(this.Toggle.IsFocused) & 4294967295)             ;
				result = globals.Visuelembase.InfoCodeSet.AccessRead;
				return result;
			}
			else
			{
				if ((globals.Visuelembase.InfoCodeSet.za == info.RequestedInfo))
				{
					if ((!this.Toggle.IsEnabled && !this.Toggle.IsFocused))
					{
						result = 0;
					}
					else
					{
						result = 1;
					}
					return result;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Tracks how the title and subtitle origins of OutputSegment move between calls and
		/// returns a direction code of 0, 1 or 2. Movement is measured against BottomPanel, which
		/// holds the OutputSegment from the previous call. Each of the four edges updates its
		/// ChartState target only after its shrink flag has stayed steady for HoldTicks calls, with
		/// PaddingLeft, PaddingTop, PaddingRight and PaddingBottom as the countdowns.
		/// </summary>
		public virtual short ComputeDirection(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short result = 0;
			short spanX = 0;
			short spanY = 0;
			bool fromXShrinks = false;
			bool toXShrinks = false;
			bool fromYShrinks = false;
			bool toYShrinks = false;
			short targetFromX = 0;
			short targetToX = 0;
			short targetFromY = 0;
			short targetToY = 0;
			bool flag = false;
			short holdTicks = 0;
			holdTicks = this.HoldTicks;
			// X extents are taken only when the input and output segments order their title and
			// subtitle X the same way. MajorTickX and MajorTickY get the input's smaller and
			// larger X, while the targets and spanX come from the output; if the orders differ,
			// these stay 0. Example: input 10 and 30 with output 12 and 40 give MajorTick 10 and
			// 30, targets 12 and 40, and spanX 28.
			if ((this.InputSegment.TitleText.Origin.X <= this.InputSegment.SubtitleText.Origin.X))
			{
				if ((this.OutputSegment.TitleText.Origin.X <= this.OutputSegment.SubtitleText.Origin.X))
				{
					this.ChartState.MajorTickX = this.InputSegment.TitleText.Origin.X;
					this.ChartState.MajorTickY = this.InputSegment.SubtitleText.Origin.X;
					targetFromX = this.OutputSegment.TitleText.Origin.X;
					targetToX = this.OutputSegment.SubtitleText.Origin.X;
					spanX = ((short)(this.OutputSegment.SubtitleText.Origin.X - this.OutputSegment.TitleText.Origin.X));
				}
			}
			else
			{
				if ((this.InputSegment.TitleText.Origin.X >= this.InputSegment.SubtitleText.Origin.X))
				{
					if ((this.OutputSegment.TitleText.Origin.X >= this.OutputSegment.SubtitleText.Origin.X))
					{
						this.ChartState.MajorTickX = this.InputSegment.SubtitleText.Origin.X;
						this.ChartState.MajorTickY = this.InputSegment.TitleText.Origin.X;
						targetFromX = this.OutputSegment.SubtitleText.Origin.X;
						targetToX = this.OutputSegment.TitleText.Origin.X;
						spanX = ((short)((this.OutputSegment.TitleText.Origin.X - this.OutputSegment.SubtitleText.Origin.X)));
					}
				}
			}
			// The same ordering rule for Y fills MinorTickX, MinorTickY, targetFromY, targetToY
			// and spanY.
			if ((this.InputSegment.TitleText.Origin.Y <= this.InputSegment.SubtitleText.Origin.Y))
			{
				if ((this.OutputSegment.TitleText.Origin.Y <= this.OutputSegment.SubtitleText.Origin.Y))
				{
					this.ChartState.MinorTickX = this.InputSegment.TitleText.Origin.Y;
					this.ChartState.MinorTickY = this.InputSegment.SubtitleText.Origin.Y;
					targetFromY = this.OutputSegment.TitleText.Origin.Y;
					targetToY = this.OutputSegment.SubtitleText.Origin.Y;
					spanY = ((short)((this.OutputSegment.SubtitleText.Origin.Y - this.OutputSegment.TitleText.Origin.Y)));
				}
			}
			else
			{
				if ((this.InputSegment.TitleText.Origin.Y >= this.InputSegment.SubtitleText.Origin.Y))
				{
					if ((this.OutputSegment.TitleText.Origin.Y >= this.OutputSegment.SubtitleText.Origin.Y))
					{
						this.ChartState.MinorTickX = this.InputSegment.SubtitleText.Origin.Y;
						this.ChartState.MinorTickY = this.InputSegment.TitleText.Origin.Y;
						targetFromY = this.OutputSegment.SubtitleText.Origin.Y;
						targetToY = this.OutputSegment.TitleText.Origin.Y;
						spanY = ((short)((this.OutputSegment.TitleText.Origin.Y - this.OutputSegment.SubtitleText.Origin.Y)));
					}
				}
			}
			// A shrink flag is true when that output coordinate did not increase since the
			// previous call. BottomPanel is then replaced by a copy of OutputSegment, so the next
			// call compares against this one.
			fromXShrinks = ((this.OutputSegment.TitleText.Origin.X - this.BottomPanel.TitleText.Origin.X) <= 0);
			toXShrinks = ((this.OutputSegment.SubtitleText.Origin.X - this.BottomPanel.SubtitleText.Origin.X) <= 0);
			fromYShrinks = ((this.OutputSegment.TitleText.Origin.Y - this.BottomPanel.TitleText.Origin.Y) <= 0);
			toYShrinks = ((this.OutputSegment.SubtitleText.Origin.Y - this.BottomPanel.SubtitleText.Origin.Y) <= 0);
			this.BottomPanel = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.TextPair)(this.OutputSegment.__getDeepCopy(GlobalContext)));
			// All four ChartState values at DefaultValue are treated as the first run: the stored
			// flags are seeded from the current ones and the counters are zeroed, so each edge
			// below takes its target at once.
			if ((((this.ChartState.LabelOffsetX == this.DefaultValue) 
						&& ((this.ChartState.LabelOffsetY == this.DefaultValue) 
							&& ((this.ChartState.GridStepX == this.DefaultValue) 
								&& (this.ChartState.GridStepY == this.DefaultValue))))))
			{
				this.IsHighlighted = fromXShrinks;
				this.IsSelected = toXShrinks;
				this.IsFocused = fromYShrinks;
				this.IsHovered = toYShrinks;
				this.PaddingLeft = 0;
				this.PaddingTop = 0;
				this.PaddingRight = 0;
				this.PaddingBottom = 0;
			}
			// A changed flag restarts the countdown at HoldTicks and applies the target only if
			// HoldTicks is 0 or less. A steady flag counts down by one per call and applies the
			// target once the count is 0. With HoldTicks 3, the target is applied on the fourth
			// steady call after the change.
			if ((this.IsHighlighted != fromXShrinks))
			{
				this.IsHighlighted = fromXShrinks;
				this.PaddingLeft = holdTicks;
				if ((this.PaddingLeft <= 0))
				{
					this.ChartState.LabelOffsetX = targetFromX;
				}
			}
			else
			{
				if ((this.PaddingLeft <= ((short)(0))))
				{
					this.ChartState.LabelOffsetX = targetFromX;
				}
				else
				{
					this.PaddingLeft = ((short)(this.PaddingLeft - 1)               );
				}
			}
			if ((this.IsSelected != toXShrinks))
			{
				this.IsSelected = toXShrinks;
				this.PaddingTop = holdTicks;
				if ((this.PaddingTop <= ((short)(0))))
				{
					this.ChartState.LabelOffsetY = targetToX;
				}
			}
			else
			{
				if ((this.PaddingTop <= ((short)(0))))
				{
					this.ChartState.LabelOffsetY = targetToX;
				}
				else
				{
					this.PaddingTop = ((short)(this.PaddingTop - 1)               );
				}
			}
			// The Y edges feed GridStepX and GridStepY, while the X edges above feed LabelOffsetX
			// and LabelOffsetY.
			if ((this.IsFocused != fromYShrinks))
			{
				this.IsFocused = fromYShrinks;
				this.PaddingRight = holdTicks;
				if ((this.PaddingRight <= ((short)(0))))
				{
					this.ChartState.GridStepX = targetFromY;
				}
			}
			else
			{
				if ((this.PaddingRight <= ((short)(0))))
				{
					this.ChartState.GridStepX = targetFromY;
				}
				else
				{
					this.PaddingRight = ((short)(this.PaddingRight - 1)               );
				}
			}
			if ((this.IsHovered != toYShrinks))
			{
				this.IsHovered = toYShrinks;
				this.PaddingBottom = holdTicks;
				if ((this.PaddingBottom <= ((short)(0))))
				{
					this.ChartState.GridStepY = targetToY;
				}
			}
			else
			{
				if ((this.PaddingBottom <= ((short)(0))))
				{
					this.ChartState.GridStepY = targetToY;
				}
				else
				{
					this.PaddingBottom = ((short)(this.PaddingBottom - 1)               );
				}
			}
			// A code is returned only once all four targets differ from DefaultValue. The result
			// is 1 when, in X or in Y, exactly one end shrank and that span exceeds MinSpan;
			// otherwise it is 2 when both or neither ends shrank in X or in Y. It stays 0 when
			// exactly one end shrank in each axis but neither span exceeds MinSpan. Example: X
			// from shrinks, to grows, spanX 50 and MinSpan 20 give 1.
			if ((((this.ChartState.LabelOffsetX != this.DefaultValue) 
						&& ((this.ChartState.LabelOffsetY != this.DefaultValue) 
							&& ((this.ChartState.GridStepX != this.DefaultValue) 
								&& (this.ChartState.GridStepY != this.DefaultValue))))))
			{
				flag = false;
				if ((((fromXShrinks && !toXShrinks) || (!fromXShrinks && toXShrinks)) 
							&& (spanX > this.MinSpan)))
				{
					flag = true;
				}
				if ((((fromYShrinks && !toYShrinks) || (!fromYShrinks && toYShrinks)) 
							&& (spanY > this.MinSpan)))
				{
					flag = true;
				}
				if (flag)
				{
					result = 1;
				}
				if ((result != 1))
				{
					flag = false;
					if (((fromXShrinks && toXShrinks) || (!fromXShrinks && !toXShrinks)))
					{
						flag = true;
					}
					if (((fromYShrinks && toYShrinks) || (!fromYShrinks && !toYShrinks)))
					{
						flag = true;
					}
					if (flag)
					{
						result = 2;
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Returns the first index from 0 to CurveCount - 1 whose curve name CompareText finds
		/// equal, or -1 when none matches or CurveCount is 0; null slots are skipped. Each stored
		/// name is wrapped in an 80-length string before the comparison.
		/// </summary>
		public virtual short FindCurveIndex(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString curveName, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext globals = ((__GlobalContext)(GlobalContext));
			short result = 0;
			short curveIndex = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData curve = null;
			short found = ((short)((-1)));
			curveIndex = 0;
			for (; !((curveIndex > this.CurveCount - 1)); curveIndex = ((short)((curveIndex + 1))))
			{
				curve = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveVisuData)(this.DataProvider.GetPntCurve(curveIndex, GlobalContext)));
				if ((curve != globals.Visuelembase.Constants2.NullObject))
				{
					if ((globals.Visuelemxychart.CompareText(new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(((short)(80)), curve.CurveName), curveName, GlobalContext) == 0))
					{
						found = curveIndex;
						break;
					}
				}
			}
			result = found;
			return result;
		}
		
		/// <summary>
		/// Replaces the Origin of each of the first Level items with the point that
		/// ChartMath.ResolveVisuHandle returns for it; a Level of 0 or below leaves the list
		/// unchanged.
		/// </summary>
		public virtual void ScaleBuffer(PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.ItemList2 items, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short index = 0;
			index = 0;
			for (; !((index > items.Level - 1)); index = ((short)((index + 1))))
			{
				items.Items[((int)(index))].Origin = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(Data.GlobalData.ChartMath.ResolveVisuHandle(items.Items[((int)(index))].Origin, GlobalContext)));
			}
		}

        /// <summary>
        /// Works only for update type 1, and only when variable 1 is absent or reads true; in every
        /// other case it returns 0. Each curve's hash from ComputeHash is compared with its stored
        /// Tick, and a difference stores the new hash and advances Order. Every non-null curve's
        /// Order is folded into the result with VisuFctAddChecksum, keeping the low 32 bits.
        /// </summary>
        public virtual long ComputeCurveChecksum(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
        {
            __GlobalContext globals = ((__GlobalContext)(GlobalContext));
            long checksum = 0;
            short curveIndex = 0;
            long hash = 0;
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData curve = null;
            bool enabled = false;
            PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable variable = null;
            if ((this.DataProvider.GetUpdateType(GlobalContext) == 1))
            {
                enabled = true;
                variable = this.DataProvider.GetVariableItf(((short)(1)), GlobalContext);
                if ((variable != globals.Visuelembase.Constants2.NullObject))
                {
                    enabled = variable.GetValueBOOL(GlobalContext);
                }
                if (enabled)
                {
                    curveIndex = 0;
                    for (; !((curveIndex > this.CurveCount - 1)); curveIndex = ((short)((curveIndex + 1))))
                    {
                        curve = ((PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart.CurveWorkingData)(this.DataProvider.GetPntWorkingDataCurve(curveIndex, GlobalContext)));
                        if ((curve != globals.Visuelembase.Constants2.NullObject))
                        {
                            hash = this.ComputeHash(curveIndex, curve, GlobalContext);
                            if ((curve.Tick != hash))
                            {
                                curve.Tick = hash;
                                curve.Order = ((short)((curve.Order + 1)                                 ));
                                // Example: Order 1000 becomes 1001, which exceeds 1000 and is
                                // reset to 1; starting from 0, Order therefore cycles through 1 to
                                // 1000.
                                if ((curve.Order > 1000)) {
                                    curve.Order = ((short)(1));
                                }
                            }
                            checksum = ((globals.Visuelembase.VisuFctAddChecksum(checksum, PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__ConversionFunctions.INT_TO_UDINT(curve.Order), GlobalContext) & 4294967295)                             );
                        }
                    }
                }
            }
            return checksum;
        }
    }
}
