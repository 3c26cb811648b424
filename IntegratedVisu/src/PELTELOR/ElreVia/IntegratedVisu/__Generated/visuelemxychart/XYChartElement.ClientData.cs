/*
 * Keeps an XY chart element's per-client display data in step with its axes and curves. It folds
 * links, data-provider values and curve ids into a 32-bit checksum, and computes the element's
 * outer rectangle including its line width. When a client is attached it clears or rebuilds the
 * chart state and rebinds each active axis plot to that state's handlers and point buffers. Axis
 * and curve working data are fetched from DataProvider by index: axes from 0 through AxisCount
 * inclusive, curves from 0 through CurveCount - 1. Client walks go through the client manager
 * between SaveIteration and RestoreIteration. SetClientData sets IsPrepared at its end, and later
 * calls read it.
 */
using System;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public partial class XYChartElement : visuelembase.RectangleElement, VisuGenerated.IVisualElementIEC3, VisuGenerated.IClientManagerListener, visuelembase.IElementLayoutHandler, visuelembase.IItemHandler, visuelembase.IElementHost, visuelembase.IItemsAcceptor, visuelembase.IElementLayout, VisuGenerated.IVisualElementIECGenericAccess, VisuGenerated.IVisualElementIEC, VisuGenerated.IGenericAccess
	{
		// Methods declarations
		public virtual long ComputeChecksum(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			// Variable declarations
			long checksum = 0;
			short i = 0;
			long value = 0;
			XyChartAxisWorkingData axis = null;
			CurveWorkingData curveData = null;
			CurveVisuData curve = null;
			VisuInterfaceExtensions.XYChart.IXYChartGenericVariable variable = null;
			// Method implementation
			checksum = base.GetUpdateCounter(GlobalContext) & 4294967295L;
			// Links and the data binding are folded in only when present, so a missing link leaves
			// the checksum unchanged rather than adding a zero value.
			if (!(DataBinding == __GC.Visuelembase.Constants2.NullObject))
			{
				checksum = __GC.Visuelembase.VisuFctAddChecksum(checksum, DataBinding.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
			}
			if (!(PrimaryLink == __GC.Visuelembase.Constants2.NullObject))
			{
				checksum = __GC.Visuelembase.VisuFctAddChecksum(checksum, PrimaryLink.GetChecksum(GlobalContext), GlobalContext) & 4294967295L;
			}
			// Each update type adds its own inputs. SingleElement adds only the current value of
			// variable 0. PlotDataArray adds the region value plus per-axis and per-curve flags.
			if (DataProvider.GetUpdateType(GlobalContext) == ((__Predefined.__Standard.XYChart.UpdateTypeEnum)(VisuInterfaceExtensions.XYChart1.UpdateTypeEnum.SingleElement)).Value())
			{
				variable = DataProvider.GetVariableItf((short)(0), GlobalContext);
				if (!(variable == __GC.Visuelembase.Constants2.NullObject))
				{
					// The variable is read as UDINT and masked, so only its low 32 bits affect the
					// checksum.
					value = variable.GetValueUDINT(GlobalContext) & 4294967295L;
					checksum = __GC.Visuelembase.VisuFctAddChecksum(checksum, value, GlobalContext) & 4294967295L;
				}
			}
			if (DataProvider.GetUpdateType(GlobalContext) == ((__Predefined.__Standard.XYChart.UpdateTypeEnum)(VisuInterfaceExtensions.XYChart1.UpdateTypeEnum.PlotDataArray)).Value())
			{
				value = ComputeRegionValue(AxisConfig, GlobalContext) & 4294967295L;
				checksum = __GC.Visuelembase.VisuFctAddChecksum(checksum, value, GlobalContext) & 4294967295L;
				i = 0;
				// Axes run from 0 up to and including AxisCount, unlike the curve loops, which
				// stop at CurveCount - 1. Null axis slots are skipped without affecting the sum.
				while (i <= AxisCount)
				{
					axis = (XyChartAxisWorkingData)(object)DataProvider.GetPntWorkingDataAxis(i, GlobalContext);
					if (!(axis == __GC.Visuelembase.Constants2.NullObject))
					{
						value = CalcAxisFlags(axis.VisuSettings, GlobalContext) & 4294967295L;
						checksum = __GC.Visuelembase.VisuFctAddChecksum(checksum, value, GlobalContext) & 4294967295L;
					}
					i = (short)(i + 1);
				}
				i = 0;
				while (i <= CurveCount - 1)
				{
					curveData = (CurveWorkingData)(object)DataProvider.GetPntWorkingDataCurve(i, GlobalContext);
					if (!(curveData == __GC.Visuelembase.Constants2.NullObject))
					{
						value = GetStatusFlags(curveData.VisuData, GlobalContext) & 4294967295L;
						checksum = __GC.Visuelembase.VisuFctAddChecksum(checksum, value, GlobalContext) & 4294967295L;
					}
					i = (short)(i + 1);
				}
			}
			// The curve ids are folded in for every update type. Adding, removing or reordering
			// curves therefore changes the checksum even when no values change.
			i = 0;
			while (i <= CurveCount - 1)
			{
				curve = (CurveVisuData)(object)DataProvider.GetPntCurve(i, GlobalContext);
				if (!(curve == __GC.Visuelembase.Constants2.NullObject))
				{
					// Id is widened from UINT to UDINT before folding, so it takes part as an
					// unsigned 32-bit value.
					checksum = __GC.Visuelembase.VisuFctAddChecksum(checksum, __Generated.__Predefined.__ConversionFunctions.UINT_TO_UDINT(curve.Id), GlobalContext) & 4294967295L;
				}
				i = (short)(i + 1);
			}
			return checksum;
		}
		public override VisuGenerated.IVisuStructSimpleRectangle GetCompleteSurroundingRect(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			// Variable declarations
			VisuGenerated.IVisuStructSimpleRectangle surroundingRect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			// The bounds are first turned into a rectangle area, then grown by the line width,
			// then handed to GetPlacementRect together with the primary and secondary links.
			visuelembase.ChildSlots area = new visuelembase.ChildSlots(GlobalContext);
			short inner = 0;
			short outer = 0;
			// Method implementation
			__GC.Visuelembase.ShapeToRectangle(Bounds, area, GlobalContext);
			// Line width only matters when the default layout draws a line; with the line mode
			// Off, the plain bounds are used.
			if (!(DefaultLayout.Mode == ((__Predefined.__Standard.LineShow.LineShowEnum)(__Predefined.__Standard.LineShow1.LineShowEnum.Off)).Value()))
			{
				// The width, at least 1, is split into two halves, and the extra pixel of an odd
				// width goes to the outer half. With Alpha 3, inner is 1 and outer is 2. With
				// Alpha 0 or 1, inner is 0 and outer is 1.
				inner = (short)(System.Math.Max((short)(1), DefaultLayout.Alpha) / 2);
				outer = (short)((System.Math.Max((short)(1), DefaultLayout.Alpha) + 1) / 2);
				// The halves are passed negated, so DeflateRegion receives negative amounts for
				// the line's extent.
				__GC.Visuelembase.DeflateRegion(area, (short)(-inner), (short)(-inner), (short)(-outer), (short)(-outer), GlobalContext);
			}
			surroundingRect = __GC.Visuelembase.GetPlacementRect(area, Bounds.Extra3, null, PrimaryLink, SecondaryLink, GlobalContext);
			return surroundingRect;
		}
		public virtual __Generated.visufplot.IVisuElement GetPlotByIndex(short axisIndex, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			// Variable declarations
			__Generated.visufplot.IVisuElement plot = null;
			XyChartAxisWorkingData axis = null;
			// Method implementation
			plot = null;
			// Returns null for an index outside 0..AxisCount, for a missing axis slot, or for an
			// axis that is not enabled. Callers must check for null.
			if (axisIndex >= 0 & axisIndex <= AxisCount)
			{
				axis = (XyChartAxisWorkingData)(object)DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext);
				if (!(axis == __GC.Visuelembase.Constants2.NullObject))
				{
					if (axis.IsEnabled)
					{
						plot = axis.CurrentPlotSettings;
					}
				}
			}
			return plot;
		}
		public virtual void ResetChartState(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Method implementation
			ChartState.LabelStep = 0;
			// The dirty marking happens only when panning was actually on, so repeated resets do
			// not mark clients again.
			if (EnablePan)
			{
				EnablePan = false;
				MarkDirtyClients(false, true, GlobalContext);
			}
		}
		public override bool SetClientData(VisuGenerated.IVisuStructClientData clientData, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			// Variable declarations
			bool result = false;
			short i = 0;
			short j = 0;
			visuelembase.ClientData2 client = null;
			short iteration = 0;
			ChartState state = null;
			XyChartAxisWorkingData axis = null;
			__Generated.visufplot.IVisuValueElement valueElement = null;
			bool update = false;
			// Method implementation
			i = 0;
			// First confirm that clientData is one of the client manager's current clients. If it
			// is not, the method returns at once without touching any state.
			iteration = __GC.Visuelembase.Commands.ClientManager.SaveIteration(GlobalContext);
			__GC.Visuelembase.Commands.ClientManager.BeginIteration(GlobalContext);
			client = (visuelembase.ClientData2)(object)__GC.Visuelembase.Commands.ClientManager.GetNextClient(GlobalContext);
			while (!(client == __GC.Visuelembase.Constants2.NullObject))
			{
				if (((visuelembase.ClientData2)(object)clientData) == client)
				{
					i = (short)(1);
					break;
				}
				client = (visuelembase.ClientData2)(object)__GC.Visuelembase.Commands.ClientManager.GetNextClient(GlobalContext);
			}
			__GC.Visuelembase.Commands.ClientManager.RestoreIteration(iteration, GlobalContext);
			if (i == 0)
			{
				return result;
			}
			// The base class receives the client first; only then are the slots and this element's
			// state updated.
			base.SetClientData((VisuGenerated.IVisuStructClientData)(visuelembase.ClientData2)(object)clientData, GlobalContext);
			i = 0;
			// Slots marked ToNull release their client. ActiveClient and ZAxisLabel are cleared if
			// they point to it, and the slot is set back to _Nothing with no client.
			while (i <= ClientSlotCount - 1)
			{
				if (ClientSlots[i].Index == ((__Generated_visuelemxychart.byt.RenewZPGListEnum)(__Generated_visuelemxychart.byt.RenewZPGListEnum.ToNull)).Value())
				{
					client = ClientSlots[i].ClientData;
					if (ActiveClient == client)
					{
						ActiveClient = null;
					}
					if (ZAxisLabel == client)
					{
						ZAxisLabel = null;
					}
					ClientSlots[i].Index = ((__Generated_visuelemxychart.byt.RenewZPGListEnum)(__Generated_visuelemxychart.byt.RenewZPGListEnum._Nothing)).Value();
					ClientSlots[i].ClientData = null;
				}
				i = (short)(i + 1);
			}
			// The two branches depend on whether the command handler is running. When it is not,
			// the shared default buffers are reloaded; when it is, slots queued as ToNewZPG are
			// processed.
			if (!__GC.Visuelembase.Commands.IsRunning)
			{
				// The chart data is reset from the stored defaults only after the first successful
				// call, because IsPrepared is set at the end of this method.
				if (IsPrepared)
				{
					// ChartState is pointed at the shared ChartDataBuffers arrays before it is
					// reset, so the reset writes into those buffers.
					ChartState.AxisSettings = __GC.Visuelemxychart.ChartDataBuffers.Points;
					ChartState.SeriesSettings = __GC.Visuelemxychart.ChartDataBuffers.Markers;
					ResetChartData(ChartState, GlobalContext);
				}
			}
			else
			{
				i = 0;
				while (i <= ClientSlotCount - 1)
				{
					// A ToNewZPG slot is always set back to _Nothing and emptied, even when
					// ListenerHandle is -1 and no data is handed over.
					if (ClientSlots[i].Index == ((__Generated_visuelemxychart.byt.RenewZPGListEnum)(__Generated_visuelemxychart.byt.RenewZPGListEnum.ToNewZPG)).Value())
					{
						if (!(ListenerHandle == -1))
						{
							client = ClientSlots[i].ClientData;
							if (!(state == __GC.Visuelembase.Constants2.NullObject))
							{
								state.SampleCount = LastError & 65535;
								HandleClientChange(client, state, GlobalContext);
								ResetChartData(state, GlobalContext);
							}
						}
						ClientSlots[i].Index = ((__Generated_visuelemxychart.byt.RenewZPGListEnum)(__Generated_visuelemxychart.byt.RenewZPGListEnum._Nothing)).Value();
						ClientSlots[i].ClientData = null;
					}
					i = (short)(i + 1);
				}
			}
			// A state without axis settings has never been set up for a client. It is initialised
			// from the incoming client and reset, so the indexing into AxisSettings below has
			// arrays to work on.
			if (ChartState.AxisSettings == __GC.Visuelembase.Constants2.NullObject)
			{
				HandleClientChange((visuelembase.ClientData2)(object)clientData, ChartState, GlobalContext);
				ResetChartData(ChartState, GlobalContext);
			}
			if (!(Axes == __GC.Visuelembase.Constants2.NullObject))
			{
				// The axes get the client, the state and the current redraw need before any plot
				// handlers are rebound.
				Axes.SetDataSet((visuelembase.ClientData2)(object)clientData, ChartState, NeedsRedraw(GlobalContext), GlobalContext);
			}
			// A pending tooltip flag is consumed here: it forces the rebinding once and is then
			// cleared. Without a tooltip, rebinding is also forced whenever BackupData is not the
			// same as ChartState.
			if (ChartState.HasTooltip)
			{
				ChartState.HasTooltip = false;
				update = true;
			}
			else
			{
				if (!(BackupData == ChartState))
				{
					update = true;
				}
			}
			if (update)
			{
				if (!(DataProvider == __GC.Visuelembase.Constants2.NullObject))
				{
					i = 0;
					// For each active axis, the plot is bound to this state's axis and label
					// rectangles and plot handle, the grid to the state's base element, and each
					// series holder to its series base element. Each binding is done only when the
					// matching setting is Visible or IsAutoScale.
					while (i <= AxisCount)
					{
						axis = (XyChartAxisWorkingData)(object)DataProvider.GetPntWorkingDataAxis(i, GlobalContext);
						if (!(axis == __GC.Visuelembase.Constants2.NullObject))
						{
							if (axis.IsActive)
							{
								if (!(axis.CurrentPlotSettings == __GC.Visuelembase.Constants2.NullObject) & ChartState.AxisSettings[i].Visible)
								{
									axis.CurrentPlotSettings.SetEventHandler(0, ChartState.AxisSettings[i].AxisVisuHandler, GlobalContext);
									axis.CurrentPlotSettings.SetEventHandler(1, ChartState.AxisSettings[i].LabelVisuHandler, GlobalContext);
									axis.CurrentPlotSettings.SetElementHandle(ChartState.AxisSettings[i].Plot, GlobalContext);
								}
								if (!(axis.GridDescriptor == __GC.Visuelembase.Constants2.NullObject) & ChartState.AxisSettings[i].IsAutoScale)
								{
									axis.GridDescriptor.SetBaseElement(ChartState.AxisSettings[i].ElementBase, GlobalContext);
								}
								j = 1;
								// Label slots are numbered from 1 to MinWidth and stored at j - 1.
								while (j <= __GC.Visuelemxychart.ChartSizeLimits.MinWidth)
								{
									if (!(axis.SeriesHolders[j - 1].SeriesRef == __GC.Visuelembase.Constants2.NullObject) & ChartState.AxisSettings[i].Series[j - 1].IsVisible)
									{
										axis.SeriesHolders[j - 1].SeriesRef.SetBaseElement(ChartState.AxisSettings[i].Series[j - 1].ElementBase, GlobalContext);
									}
									j = (short)(j + 1);
								}
							}
						}
						i = (short)(i + 1);
					}
				}
			}
			// Unlike the rebinding above, the points are handed to every active, visible value
			// plot on each call, whether or not an update was forced.
			if (!(DataProvider == __GC.Visuelembase.Constants2.NullObject))
			{
				i = 0;
				while (i <= AxisCount)
				{
					axis = (XyChartAxisWorkingData)(object)DataProvider.GetPntWorkingDataAxis(i, GlobalContext);
					if (!(axis == __GC.Visuelembase.Constants2.NullObject))
					{
						if (axis.IsActive)
						{
							if (!(axis.CurrentPlotSettings == __GC.Visuelembase.Constants2.NullObject) & ChartState.AxisSettings[i].Visible)
							{
								if ((valueElement = axis.CurrentPlotSettings as __Generated.visufplot.IVisuValueElement) != null)
								{
									// An axis with an empty NumberReplace string gets no points. In that
									// case null with a count of 0 is passed instead of the stored
									// points.
									if (!axis.VisuSettings.NumberReplace.Equals(""))
									{
										// MaxSize is passed as the point count, so the plot is
										// given the full buffer length and not the number of
										// points in use.
										valueElement.SetPoints(ChartState.AxisSettings[i].Curves, __GC.Visuelemxychart.ChartSizeLimits.MaxSize, GlobalContext);
									}
									else
									{
										valueElement.SetPoints(null, 0, GlobalContext);
									}
								}
							}
						}
					}
					i = (short)(i + 1);
				}
			}
			// ActiveClient and ZAxisLabel can outlive their client. Both are checked in one walk
			// over the current clients, and each one not found is set to null.
			if (!(ActiveClient == __GC.Visuelembase.Constants2.NullObject) | !(ZAxisLabel == __GC.Visuelembase.Constants2.NullObject))
			{
				i = 0;
				j = 0;
				iteration = __GC.Visuelembase.Commands.ClientManager.SaveIteration(GlobalContext);
				__GC.Visuelembase.Commands.ClientManager.BeginIteration(GlobalContext);
				client = (visuelembase.ClientData2)(object)__GC.Visuelembase.Commands.ClientManager.GetNextClient(GlobalContext);
				while (!(client == __GC.Visuelembase.Constants2.NullObject))
				{
					if (ActiveClient == client)
					{
						i = (short)(1);
					}
					if (ZAxisLabel == client)
					{
						j = (short)(1);
					}
					client = (visuelembase.ClientData2)(object)__GC.Visuelembase.Commands.ClientManager.GetNextClient(GlobalContext);
				}
				__GC.Visuelembase.Commands.ClientManager.RestoreIteration(iteration, GlobalContext);
				if (i == 0)
				{
					ActiveClient = null;
				}
				if (j == 0)
				{
					ZAxisLabel = null;
				}
			}
			if (ChartState.ShowLegend)
			{
				// With the legend shown, the active client is switched off only when an animation
				// element is set and that element is not this element's Owner.
				if (!(Data.InputData.Animation.Element == Owner) & !(Data.InputData.Animation.Element == __GC.Visuelembase.Constants2.NullObject))
				{
					SetActiveClient(false, GlobalContext);
				}
			}
			ResetBuffers(GlobalContext);
			// IsPrepared is set only after the whole setup has run. The reload of defaults near
			// the start of this method therefore starts only from the second successful call.
			IsPrepared = true;
			return result;
		}
		public virtual void ApplyTo(visuelembase.IItemsSink sink, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Method implementation
			Marker.SetMask(16L, GlobalContext);
			sink.SetItems(Markers, 1, GlobalContext);
		}
		public virtual void AlignLinkedCurves(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			// Variable declarations
			XyChartAxisWorkingData activeAxis = null;
			XyChartAxisWorkingData otherAxis = null;
			short axisIndex = 0;
			short iteration = 0;
			visuelembase.ClientData2 client = null;
			ChartState state = null;
			float left = 0;
			float right = 0;
			float top = 0;
			float bottom = 0;
			// Method implementation
			activeAxis = (XyChartAxisWorkingData)(object)DataProvider.GetPntWorkingDataAxis(ActiveAxisIndex, GlobalContext);
			otherAxis = null;
			axisIndex = 0;
			while (axisIndex <= AxisCount - 1)
			{
				otherAxis = (XyChartAxisWorkingData)(object)DataProvider.GetPntWorkingDataAxis(axisIndex, GlobalContext);
				if (!(otherAxis == __GC.Visuelembase.Constants2.NullObject) & otherAxis.IsActive & !(otherAxis.CurrentPlotSettings == __GC.Visuelembase.Constants2.NullObject))
				{
					break;
				}
				axisIndex = (short)(axisIndex + 1);
			}
			if (!(activeAxis == __GC.Visuelembase.Constants2.NullObject) & activeAxis.IsActive & !(activeAxis.CurrentPlotSettings == __GC.Visuelembase.Constants2.NullObject) & !(otherAxis == __GC.Visuelembase.Constants2.NullObject))
			{
				// Nothing is aligned while ListenerHandle is -1.
				if (!(ListenerHandle == -1))
				{
					// Left and right padding are converted to axis values on the active axis, top
					// and bottom on the partner axis. All four come from this element's
					// ChartState.
					left = GetAxisValue(ActiveAxisIndex, ChartState.PaddingLeft, GlobalContext);
					right = GetAxisValue(ActiveAxisIndex, ChartState.PaddingRight, GlobalContext);
					top = GetAxisValue(axisIndex, ChartState.PaddingTop, GlobalContext);
					bottom = GetAxisValue(axisIndex, ChartState.PaddingBottom, GlobalContext);
					iteration = __GC.Visuelembase.Commands.ClientManager.SaveIteration(GlobalContext);
					__GC.Visuelembase.Commands.ClientManager.BeginIteration(GlobalContext);
					client = (visuelembase.ClientData2)(object)__GC.Visuelembase.Commands.ClientManager.GetNextClient(GlobalContext);
					while (!(client == __GC.Visuelembase.Constants2.NullObject))
					{
						if (!(state == __GC.Visuelembase.Constants2.NullObject) & !(state == ChartState))
						{
							if (!(state.AxisSettings == __GC.Visuelembase.Constants2.NullObject))
							{
								if (state.AxisSettings[ActiveAxisIndex].Visible)
								{
									activeAxis.CurrentPlotSettings.SetEventHandler(0, state.AxisSettings[ActiveAxisIndex].AxisVisuHandler, GlobalContext);
									activeAxis.CurrentPlotSettings.SetEventHandler(1, state.AxisSettings[ActiveAxisIndex].LabelVisuHandler, GlobalContext);
									activeAxis.CurrentPlotSettings.SetElementHandle(state.AxisSettings[ActiveAxisIndex].Plot, GlobalContext);
									state.PaddingLeft = activeAxis.CurrentPlotSettings.GetIndexAt(left, GlobalContext);
									state.PaddingRight = activeAxis.CurrentPlotSettings.GetIndexAt(right, GlobalContext);
								}
								if (state.AxisSettings[axisIndex].Visible)
								{
									otherAxis.CurrentPlotSettings.SetEventHandler(0, state.AxisSettings[axisIndex].AxisVisuHandler, GlobalContext);
									otherAxis.CurrentPlotSettings.SetEventHandler(1, state.AxisSettings[axisIndex].LabelVisuHandler, GlobalContext);
									otherAxis.CurrentPlotSettings.SetElementHandle(state.AxisSettings[axisIndex].Plot, GlobalContext);
									state.PaddingTop = otherAxis.CurrentPlotSettings.GetIndexAt(top, GlobalContext);
									state.PaddingBottom = otherAxis.CurrentPlotSettings.GetIndexAt(bottom, GlobalContext);
								}
								state.IsVisible = true;
							}
						}
						client = (visuelembase.ClientData2)(object)__GC.Visuelembase.Commands.ClientManager.GetNextClient(GlobalContext);
					}
					__GC.Visuelembase.Commands.ClientManager.RestoreIteration(iteration, GlobalContext);
					// After the client walk, both plots are bound to ChartState's handlers and
					// plot handle, each only if that axis is visible in ChartState.
					if (!(activeAxis.CurrentPlotSettings == __GC.Visuelembase.Constants2.NullObject) & ChartState.AxisSettings[ActiveAxisIndex].Visible)
					{
						activeAxis.CurrentPlotSettings.SetEventHandler(0, ChartState.AxisSettings[ActiveAxisIndex].AxisVisuHandler, GlobalContext);
						activeAxis.CurrentPlotSettings.SetEventHandler(1, ChartState.AxisSettings[ActiveAxisIndex].LabelVisuHandler, GlobalContext);
						activeAxis.CurrentPlotSettings.SetElementHandle(ChartState.AxisSettings[ActiveAxisIndex].Plot, GlobalContext);
					}
					if (!(otherAxis.CurrentPlotSettings == __GC.Visuelembase.Constants2.NullObject) & ChartState.AxisSettings[axisIndex].Visible)
					{
						otherAxis.CurrentPlotSettings.SetEventHandler(0, ChartState.AxisSettings[axisIndex].AxisVisuHandler, GlobalContext);
						otherAxis.CurrentPlotSettings.SetEventHandler(1, ChartState.AxisSettings[axisIndex].LabelVisuHandler, GlobalContext);
						otherAxis.CurrentPlotSettings.SetElementHandle(ChartState.AxisSettings[axisIndex].Plot, GlobalContext);
					}
				}
			}
		}
		public override bool CheckRegion(long region, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Variable declarations
			bool result = false;
			// Method implementation
			result = true;
			return result;
		}
		public virtual void SetPosition(short x, short y, ConvertedIECCode.IGlobalContext GlobalContext)
		{
		}
		public virtual void ResetChartData(ChartState state, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			// Variable declarations
			short i = 0;
			short j = 0;
			// Method implementation
			if (!(state == __GC.Visuelembase.Constants2.NullObject))
			{
				// Returns a state to its empty layout. Flags are cleared, the four corner points
				// of CurrentBounds (indices 0 to 3) are zeroed, and all four offsets and deltas
				// are set to MinValue. A null state is ignored.
				state.AutoScale = false;
				i = 0;
				while (i <= 3)
				{
					state.CurrentBounds.Items[i].X = 0;
					state.CurrentBounds.Items[i].Y = 0;
					i = (short)(i + 1);
				}
				state.OffsetX = MinValue;
				state.OffsetY = MinValue;
				state.DeltaX = MinValue;
				state.DeltaY = MinValue;
				state.ShowAxisLabels = false;
				// Layout, cursor and chart-state resets run after the scalar fields are cleared,
				// each on the same state.
				ResetLayout(state, GlobalContext);
				state.IsHidden = false;
				ResetCursorState(state, GlobalContext);
				state.IsAnimated = false;
				ResetChartState(state, GlobalContext);
				// Axis and series arrays may still be missing on a state that was never set up, so
				// each is reset only if present.
				if (!(state.AxisSettings == __GC.Visuelembase.Constants2.NullObject))
				{
					i = 0;
					while (i <= AxisCount)
					{
						// Both corners of the axis rectangle are zeroed, and the label rectangle
						// is then rebuilt from it, so both rectangles start empty.
						state.AxisSettings[i].AxisVisuHandler.BottomRight.X = 0;
						state.AxisSettings[i].AxisVisuHandler.BottomRight.Y = 0;
						state.AxisSettings[i].AxisVisuHandler.TopLeft.X = 0;
						state.AxisSettings[i].AxisVisuHandler.TopLeft.Y = 0;
						// LabelVisuHandler is a deep copy of the zeroed AxisVisuHandler rectangle, so changes to one later
						// do not show up in the other.
						state.AxisSettings[i].LabelVisuHandler = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)state.AxisSettings[i].AxisVisuHandler.__getDeepCopy(GlobalContext);
						ResetDataPoint(state.AxisSettings[i].MainPoint, GlobalContext);
						j = 1;
						// The data points are numbered 1 to MinWidth and stored at j - 1, matching
						// how SetClientData walks the series holders.
						while (j <= __GC.Visuelemxychart.ChartSizeLimits.MinWidth)
						{
							ResetDataPoint(state.AxisSettings[i].Points[j - 1], GlobalContext);
							j = (short)(j + 1);
						}
						i = (short)(i + 1);
					}
				}
				if (!(state.SeriesSettings == __GC.Visuelembase.Constants2.NullObject))
				{
					i = 0;
					// Every curve slot up to CurveCount - 1 gets id 0 and is left neither visible
					// nor highlighted.
					while (i <= CurveCount - 1)
					{
						state.SeriesSettings[i].CurveId = 0;
						state.SeriesSettings[i].IsVisible = (false);
						state.SeriesSettings[i].IsHighlighted = (false);
						i = (short)(i + 1);
					}
				}
			}
		}
		public virtual short[] GetRetainedValues(ConvertedIECCode.IGlobalContext GlobalContext)
		{
			short[] result = null;
			// Method implementation
			result = null;
			return result;
		}
		public virtual bool TryCalculateIntersection(short axisIndex, __Generated.visufplot.IVisuElement plot, float valueAtStart, float valueAtEnd, short startPixel, short endPixel, ConvertedIECCode.FloatWrapper axisMin, ConvertedIECCode.FloatWrapper axisMax, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext __GC = (__GlobalContext)GlobalContext;
			// Variable declarations
			bool result = false;
			double slope = 0;
			double start = 0;
			double end = 0;
			double pixelRange = 0;
			double minimum = 0;
			double maximum = 0;
			PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
			short extent = 0;
			bool success = false;
			// Method implementation
			if (endPixel - startPixel != 0)
			{
				start = valueAtStart;
				end = valueAtEnd;
				// The plot's label rectangle (handler 1) fixes the pixel origin and the extent
				// used for the full axis range.
				rect = plot.GetEventHandler(1, GlobalContext);
				// The active axis measures pixels rightward from the rectangle's left edge. Any
				// other axis measures them upward from its bottom edge, so values grow as the
				// screen y falls.
				if (axisIndex == ActiveAxisIndex)
				{
					extent = __GC.Visufplot.GetHorizontalExtent(rect, GlobalContext);
					startPixel = (short)(startPixel - rect.TopLeft.X);
					endPixel = (short)(endPixel - rect.TopLeft.X);
				}
				else
				{
					extent = __GC.Visufplot.GetVerticalExtent(rect, GlobalContext);
					startPixel = (short)(rect.BottomRight.Y - startPixel);
					endPixel = (short)(rect.BottomRight.Y - endPixel);
				}
				pixelRange = endPixel - startPixel;
				// Straight-line fit through the two points, run out from pixel 0 to the extent.
				// Example on the active axis: TopLeft.X 10, pixels 10 and 110, values 0 and 50,
				// extent 200. The pixels become 0 and 100, the slope is 0.5, the minimum 0 and the
				// maximum 100.
				slope = (end - start) / pixelRange;
				minimum = start - slope * startPixel;
				maximum = minimum + slope * extent;
				// The results are written only when both ends pass IsValidLReal. Otherwise the outputs
				// keep their earlier values.
				if (__GC.Visuelemxychart.IsValidLReal(minimum, GlobalContext) & __GC.Visuelemxychart.IsValidLReal(maximum, GlobalContext))
				{
					// The double results are narrowed to float only after both pass the check.
					axisMin.value = (float)(minimum);
					axisMax.value = (float)(maximum);
					success = true;
				}
			}
			result = success;
			return result;
		}
		public virtual long ComputeRegionValue(ChartStyle style, ConvertedIECCode.IGlobalContext GlobalContext)
		{
			// Variable declarations
			long result = 0;
			long value = 0;
			// Method implementation
			value = 0;
			result = value & 4294967295L;
			return result;
		}
	} // end class XYChartElement
} // end namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart
