/*
 * Handles pointer and gesture input for the XY chart element and provides helpers used when it is
 * drawn and refreshed. HandleInput works through one event in stages. First, on Fd.bve events, it
 * sizes axis labels and ChartState.Label from values returned through ctx.Visuelembase.Cao. Next
 * it turns Fd.bno/bnp sources into a gesture action, then processes Fd.akg/akh/akj pointer events
 * against the tooltip and axis areas. Last, it runs a deferred update or align step and forwards
 * anything unhandled. State that links press, drag and release across separate calls lives in
 * ChartState, HighlightMode, EnableZoom, EnablePan and aarc. DrawCurves2 paints cursors from the
 * offsets HandleInput stores, and HasDataChanged keeps a per-axis checksum in CurrentTicks.
 */
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelemxychart
{
	public partial class XYChartElement : _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.RectangleElement, _3S.ElreVia.VisuGenerated.IVisualElementIEC3, _3S.ElreVia.VisuGenerated.IClientManagerListener, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayoutHandler, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemHandler, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementHost, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IItemsAcceptor, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.IElementLayout, _3S.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, _3S.ElreVia.VisuGenerated.IVisualElementIEC, _3S.ElreVia.VisuGenerated.IGenericAccess
	{
		#region Methoden

		/// <summary>
		/// Returns whether the chart handled the event; when it did not, the event is passed on to
		/// the inputs object or to ctx.Visuelembase.Gv at the end.
		/// </summary>
		public override bool HandleInput(_3S.ElreVia.VisuGenerated.IVisuStructEvent visuEvent, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			bool handled = (bool)(false);
			bool success = (bool)(false);
			bool consumed = (bool)(false);
			ChartLabel label = (ChartLabel)(null);
			ChartLabel2 axisLabel = (ChartLabel2)(null);
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel plotLabel = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel)(null);
			short index = (short)(0);
			short subIndex = (short)(0);
			short previous = (short)(0);
			short span = (short)(0);
			short maxSpan = (short)(0);
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots tooltipArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots axisArea = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext));
			short action = (short)(0);
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint position = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext));
			long eventType = (long)(0);
			_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase inputs = (_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(InputsAlias);
			XyChartAxisWorkingData axis = (XyChartAxisWorkingData)(null);
			CurveWorkingData curve = (CurveWorkingData)(null);
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.OperationData operation = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.OperationData)(new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.OperationData(GlobalContext));
			TextPair range = (TextPair)(new TextPair(GlobalContext));
			short direction = (short)(0);
			ChartStyle style = (ChartStyle)(null);
			// The action codes choose the step run after the pointer stage: actionUpdate re-lays
			// out the axes and values, actionAlign realigns linked curves, actionNone does
			// nothing.
			short actionNone = (short)(0);
			short actionUpdate = (short)(1);
			short actionAlign = (short)(2);
			// Gesture codes produced by the Fd.bno/bnp mapping; down, move and up are later
			// rewritten as ordinary pointer events, while zoom, pan and reset act directly on the
			// chart range.
			short gestureDown = (short)(1);
			short gestureMove = (short)(2);
			short gestureUp = (short)(3);
			short gestureZoom = (short)(4);
			short gesturePan = (short)(5);
			short gestureReset = (short)(6);
			
			// The base rectangle element sees the event first, so its own handling runs before any
			// chart-specific state is touched.
			base.HandleInput((_3S.ElreVia.VisuGenerated.IVisuStructEvent)((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent), GlobalContext);
			// style may compare equal to ctx.Visuelembase.E.yd; it is only written when an axis
			// area press sets a focus name.
			style = (ChartStyle)DataProvider.GetPntData((_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
			handled = false;
			action = actionNone;
			// Every stage below repeats this comparison of ChartState against
			// ctx.Visuelembase.E.yd, so a chart without state only reaches the base call, kiy and
			// the fallback.
			if ((object)ChartState != ctx.Visuelembase.E.yd)
			{
				// When ShowGrid is set, every axis slot from 0 through AxisCount inclusive is
				// visited, and for each one the label slots 1 through Njq.abhe.
				if (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.Fd.bve && ChartState.ShowGrid)
				{
					{
						index = (short)(0);
						for (;;)
						{
							if (index > AxisCount) break;
							{
								axis = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis(index, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
								if ((object)axis != ctx.Visuelembase.E.yd)
								{
									{
										subIndex = (short)(1);
										for (;;)
										{
											if (subIndex > ctx.Visuelemxychart.Njq.abhe) break;
											{
												// A slot whose Length is -1 is skipped; after Cao
												// runs, Length is set back to -1 whether or not it
												// succeeded, so each slot is processed once per
												// request.
												if (ChartState.AxisSettings[index].zrs[subIndex - 1].Length != -1)
												{
													axisLabel = (ChartLabel2)(ChartState.AxisSettings[index].zrs[subIndex - 1]);
													plotLabel = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.PlotLabel)(ChartState.AxisSettings[index].zru[subIndex - 1]);
													// axisLabel.Style + 1 is passed as the last short,
													// and on success the entries at Style and Style - 1
													// of SeriesValues are read. With Style 3, Level
													// comes from SeriesValues[3] and Index from
													// SeriesValues[2].
													success = (bool)(ctx.Visuelembase.Cao(Data, (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, axisLabel.Length, ChartState.SeriesValues, (short)(axisLabel.Style + 1), GlobalContext));
													axisLabel.Length = (short)(-1);
													if (success)
													{
														plotLabel.Level = (short)(ChartState.SeriesValues[axisLabel.Style]);
														plotLabel.Index = (short)(ChartState.SeriesValues[axisLabel.Style - 1]);
														// The raw values are converted through ChartMath:
														// Level with cgf and Index with bzj, the same
														// pairing used for label Height and Width further
														// down.
														plotLabel.Level = (short)(Data.GlobalData.ChartMath.cgf(plotLabel.Level, GlobalContext));
														plotLabel.Index = (short)(Data.GlobalData.ChartMath.bzj(plotLabel.Index, GlobalContext));
													}
												}
											}
											subIndex = (short)((int)(subIndex) + 1);
										}
									}
								}
							}
							index = (short)((int)(index) + 1);
						}
					}
					// Clearing ShowGrid means the slot loop runs once per request, and NeedsRedraw
					// makes the new label sizes visible.
					ChartState.ShowGrid = (bool)(false);
					ChartState.NeedsRedraw = (bool)(true);
				}
				// A second request on the same source sizes the single ChartState.Label from one
				// Cao call using ChangeCount and SeriesLength.
				if (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.Fd.bve && ChartState.IsDirty)
				{
					success = (bool)(ctx.Visuelembase.Cao(Data, (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, ChartState.ChangeCount, ChartState.SeriesValues, ChartState.SeriesLength, GlobalContext));
					// The request is marked as consumed before the result is inspected, so a
					// failed call is not retried on later events.
					ChartState.ChangeCount = (short)(-1);
					ChartState.IsDirty = (bool)(false);
					if ((object)ChartState.Label != ctx.Visuelembase.E.yd)
					{
						label = (ChartLabel)(ChartState.Label);
						if (success)
						{
							// Height always comes from SeriesValues[Column]; how Width is found
							// depends on Row.
							label.Height = (short)(ChartState.SeriesValues[label.Column]);
							// With no rows, Width is simply the value just before Column.
							if (label.Row <= 0)
							{
								label.Width = (short)(ChartState.SeriesValues[label.Column - 1]);
							}
							else
							{
								// With rows, Width is the largest gap between consecutive
								// SeriesValues positions named by MarkerValues, including the
								// final gap up to Column - 1. For example, with Row 2,
								// MarkerValues 3 and 6, SeriesValues[2]=40, [5]=90 and Column 8
								// with [7]=120, the gaps are 40, 50 and 30, giving Width 50.
								// previous is -1 until the first position is taken.
								previous = (short)((int)(-1));
								{
									index = (short)(0);
									for (;;)
									{
										if (index > label.Row - 1) break;
										{
											subIndex = (short)(ChartState.MarkerValues[index]);
											subIndex = (short)((int)(subIndex) - 1);
											// A marker value of 1 or less clamps to position 0,
											// and that span is taken as SeriesValues[0] on its
											// own, without subtracting the previous position.
											if (subIndex <= 0)
											{
												subIndex = (short)(0);
												span = (short)((int)(ChartState.SeriesValues[subIndex]));
											}
											else
											{
												if (previous == -1)
												{
													span = (short)((int)(ChartState.SeriesValues[subIndex]));
												}
												else
												{
													span = (short)((int)(ChartState.SeriesValues[subIndex]) - (int)(ChartState.SeriesValues[previous]));
												}
											}
											previous = (short)((int)(subIndex));
											maxSpan = (short)(System.Math.Max(maxSpan, span));
										}
										index = (short)((int)(index) + 1);
									}
								}
								span = (short)((int)(ChartState.SeriesValues[label.Column - 1]) - (int)(ChartState.SeriesValues[previous]));
								label.Width = (short)(System.Math.Max(maxSpan, span));
							}
						}
						else
						{
							// A failed query leaves the label with zero size, which is still
							// passed through the same conversion below.
							label.Width = (short)(0);
							label.Height = (short)(0);
						}
						// Width and Height are converted with bzj and cgf after either branch, so
						// both success and failure go through the same scaling.
						label.Width = (short)(Data.GlobalData.ChartMath.bzj(label.Width, GlobalContext));
						label.Height = (short)(Data.GlobalData.ChartMath.cgf(label.Height, GlobalContext));
						ChartState.NeedsRedraw = (bool)(true);
					}
				}
			}
			// The & 4294967295L mask keeps the low 32 bits. eventType starts as Fd.ake and changes
			// only when a gesture below maps to a pointer event type; the pointer stage uses that
			// difference to choose between the mapped type and the event's own Source.
			eventType = (long)(ctx.Cmpvisuhandler.Fd.ake & 4294967295L);
			action = actionNone;
			if ((object)ChartState != ctx.Visuelembase.E.yd)
			{
				// The gesture and pointer stages run only while both Toggle.ue and Toggle.agy are
				// false.
				if (!Toggle.ue & !Toggle.agy)
				{
					if (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.Fd.bno | ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.Fd.bnp)
					{
						operation.Anchor1.bmz = (short)(0);
						if (operation.Anchor1.bmz > 0)
						{
							// For Fd.bno, an fap[0].Index other than 3 starts a gesture:
							// HighlightMode stores bmz, and mode 1 gives gestureDown while any
							// other mode gives gestureZoom. Index 3 ends the gesture as gestureUp
							// or gestureReset and clears HighlightMode.
							if (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.Fd.bno)
							{
								if (operation.Anchor1.fap[0].Index != 3)
								{
									HighlightMode = (short)(operation.Anchor1.bmz);
									if (HighlightMode == 1)
									{
										action = (short)(gestureDown);
									}
									else
									{
										action = (short)(gestureZoom);
									}
								}
								else
								{
									if (HighlightMode == 1)
									{
										action = (short)(gestureUp);
									}
									else
									{
										action = (short)(gestureReset);
									}
									HighlightMode = (short)(0);
								}
							}
							else
							{
								// For Fd.bnp, a bmz equal to the stored HighlightMode continues
								// the gesture as move or pan; any other count ends it as up or
								// reset without clearing HighlightMode.
								if (operation.Anchor1.bmz == HighlightMode)
								{
									if (HighlightMode == 1)
									{
										action = (short)(gestureMove);
									}
									else
									{
										action = (short)(gesturePan);
									}
								}
								else
								{
									if (HighlightMode == 1)
									{
										action = (short)(gestureUp);
									}
									else
									{
										action = (short)(gestureReset);
									}
								}
							}
						}
						// ScaleBuffer runs on the anchor data before any of it is read, and only
						// when some gesture was chosen.
						if (action != actionNone)
						{
							ScaleBuffer(operation.Anchor1, GlobalContext);
							// Down, move and up become pointer event types akg, akj and akh, with
							// the position copied from the first anchor. The pointer stage below
							// then treats them like a native press, drag or release.
							if (action == gestureDown)
							{
								eventType = (long)(ctx.Cmpvisuhandler.Fd.akg & 4294967295L);
								position = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)operation.Anchor1.fap[0].Origin.__getDeepCopy(GlobalContext);
							}
							else if (action == gestureMove)
							{
								eventType = (long)(ctx.Cmpvisuhandler.Fd.akj & 4294967295L);
								position = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)operation.Anchor1.fap[0].Origin.__getDeepCopy(GlobalContext);
							}
							else if (action == gestureUp)
							{
								eventType = (long)(ctx.Cmpvisuhandler.Fd.akh & 4294967295L);
								position = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)operation.Anchor1.fap[0].Origin.__getDeepCopy(GlobalContext);
							}
							else if (action == gestureZoom)
							{
								// Zoom turns off AutoScale. When the anchors are within bounds,
								// the first two anchors become the range; HighlightMode 2
								// initializes the range from them, while any other mode clears the
								// mode and resets the chart.
								ChartState.AutoScale = (bool)(false);
								if (IsWithinBounds(operation.Anchor1, GlobalContext))
								{
									range.TitleText = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4)operation.Anchor1.fap[0].__getDeepCopy(GlobalContext);
									range.SubtitleText = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4)operation.Anchor1.fap[1].__getDeepCopy(GlobalContext);
									if (HighlightMode == 2)
									{
										InitializeRange(range, GlobalContext);
									}
									else
									{
										HighlightMode = (short)(0);
										ResetChartState(GlobalContext);
									}
								}
							}
							else if (action == gesturePan)
							{
								// Pan uses the same anchors but passes them to SetPendingState,
								// and only in HighlightMode 2; other modes reset as zoom does.
								if (IsWithinBounds(operation.Anchor1, GlobalContext))
								{
									if (HighlightMode == 2)
									{
										range.TitleText = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4)operation.Anchor1.fap[0].__getDeepCopy(GlobalContext);
										range.SubtitleText = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementState4)operation.Anchor1.fap[1].__getDeepCopy(GlobalContext);
										SetPendingState(range, GlobalContext);
									}
									else
									{
										HighlightMode = (short)(0);
										ResetChartState(GlobalContext);
									}
								}
							}
							else if (action == gestureReset)
							{
								ChartState.AutoScale = (bool)(false);
								ResetChartState(GlobalContext);
							}
							// AllowZoom is consumed once here. ComputeDirection's result 2 is
							// folded into 1, and any nonzero direction starts the animation flag.
							if (ChartState.AllowZoom)
							{
								ChartState.AllowZoom = (bool)(false);
								direction = (short)(ComputeDirection(GlobalContext));
								if (direction == 2)
								{
									direction = (short)(1);
								}
								if (direction != 0)
								{
									ChartState.IsAnimated = (bool)(true);
								}
							}
						}
					}
				}
			}
			// Pointer stage: presses, drags and releases update cursors, selection rectangles and
			// focus, and may set the deferred action.
			action = actionNone;
			if ((object)ChartState != ctx.Visuelembase.E.yd)
			{
				if (!Toggle.ue & !Toggle.agy)
				{
					// When no gesture supplied a type, it is taken from the event itself if its
					// Source is akg, akh or akj, and the position is read with Bv and transformed
					// with ChartMath.sy.
					if (eventType == ctx.Cmpvisuhandler.Fd.ake)
					{
						if (((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.Fd.akg || ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.Fd.akh || ((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source == ctx.Cmpvisuhandler.Fd.akj)
						{
							eventType = (long)(((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent).Source & 4294967295L);
							position = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(ctx.Visuelembase.Bv((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, GlobalContext));
							position = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(Data.GlobalData.ChartMath.sy(position, GlobalContext));
						}
					}
					if (eventType == ctx.Cmpvisuhandler.Fd.akg | eventType == ctx.Cmpvisuhandler.Fd.akh | eventType == ctx.Cmpvisuhandler.Fd.akj)
					{
						// consumed records whether the press was taken by the chart's own cursor,
						// axis or focus handling; it decides below how aarc is updated.
						consumed = (bool)(false);
						// tooltipArea is built from the TooltipHandle rectangle, and testing the
						// position against it separates plot-area handling from the axis-area
						// search.
						ctx.Visuelembase.Cq(ChartState.TooltipHandle.TopLeft, ChartState.TooltipHandle.BottomRight, (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(tooltipArea), GlobalContext);
						if (ctx.Visuelembase.Cl(position, tooltipArea, GlobalContext))
						{
							// When aare is nonzero and ZAxisLabel is the same object as Data, any
							// pointer event just moves the main cursor offset and re-lays out the
							// axes, bypassing the press and drag logic.
							if (aare != 0 & (object)ZAxisLabel == (object)Data)
							{
								ChartState.OffsetX = (short)(position.X);
								ChartState.OffsetY = (short)(position.Y);
								CheckReady(eventType, GlobalContext);
								UpdateAxisLayout(GlobalContext);
								handled = (bool)(true);
								consumed = (bool)(true);
							}
							else
							{
								// A press sets AutoScale, and that flag acts as the
								// drag-in-progress marker: drags below act only while it is set,
								// and the release clears it.
								if (eventType == ctx.Cmpvisuhandler.Fd.akg)
								{
									NotifyChanged(GlobalContext);
									SetActiveClient((bool)(true), GlobalContext);
									ChartState.AutoScale = (bool)(true);
									handled = (bool)(true);
									if (ChartState.ShowLegend)
									{
										// Rotation 1 opens a padding rectangle collapsed to the
										// press point and requests an align. Rotation 2 opens a
										// clip rectangle the same way. SnapshotAxisRanges runs
										// before EnableZoom is set, so the label range is copied
										// only when zoom was not already active.
										if (Rotation == 1)
										{
											ChartState.IsCustom = (bool)(true);
											ChartState.PaddingLeft = (short)(position.X);
											ChartState.PaddingTop = (short)(position.Y);
											ChartState.PaddingRight = (short)(ChartState.PaddingLeft);
											ChartState.PaddingBottom = (short)(ChartState.PaddingTop);
											action = (short)(actionAlign);
											ShiftHistory(GlobalContext);
											IsInitialized = (bool)(true);
										}
										else
										{
											if (Rotation == 2)
											{
												ChartState.IsLogScale = (bool)(true);
												ChartState.ClipLeft = (short)(position.X);
												ChartState.ClipTop = (short)(position.Y);
												ChartState.ClipRight = (short)(ChartState.ClipLeft);
												ChartState.ClipBottom = (short)(ChartState.ClipTop);
												SnapshotAxisRanges(GlobalContext);
												EnableZoom = (bool)(true);
											}
											else
											{
												// Otherwise, with a cursor enabled, CursorMode 0 or
												// a single cursor (CursorEnabled 1) moves the main
												// cursor (OffsetX/Y), and any other mode moves the
												// second one (DeltaX/Y). DrawCurves2 draws these in
												// its first and second pass.
												if (AxisConfig.CursorEnabled != 0)
												{
													if (AxisConfig.CursorMode == 0 | AxisConfig.CursorEnabled == 1)
													{
														ChartState.OffsetX = (short)(position.X);
														ChartState.OffsetY = (short)(position.Y);
													}
													else
													{
														ChartState.DeltaX = (short)(position.X);
														ChartState.DeltaY = (short)(position.Y);
													}
													action = (short)(actionUpdate);
													consumed = (bool)(true);
												}
											}
										}
									}
								}
								// A drag stretches the far corner of whichever rectangle the press
								// opened, but only if its flag (IsCustom or IsLogScale) is still
								// set; otherwise it moves a cursor as the press did.
								if (eventType == ctx.Cmpvisuhandler.Fd.akj)
								{
									if (ChartState.AutoScale)
									{
										handled = (bool)(true);
										if (ChartState.ShowLegend)
										{
											if (Rotation == 1 & ChartState.IsCustom)
											{
												ChartState.PaddingRight = (short)(position.X);
												ChartState.PaddingBottom = (short)(position.Y);
												action = (short)(actionAlign);
											}
											else
											{
												if (Rotation == 2 & ChartState.IsLogScale)
												{
													ChartState.ClipRight = (short)(position.X);
													ChartState.ClipBottom = (short)(position.Y);
													ChartState.IsHidden = (bool)(true);
												}
												else
												{
													if (AxisConfig.CursorEnabled != 0)
													{
														if (AxisConfig.CursorMode == 0 | AxisConfig.CursorEnabled == 1)
														{
															ChartState.OffsetX = (short)(position.X);
															ChartState.OffsetY = (short)(position.Y);
														}
														else
														{
															ChartState.DeltaX = (short)(position.X);
															ChartState.DeltaY = (short)(position.Y);
														}
														action = (short)(actionUpdate);
													}
												}
											}
										}
									}
								}
							}
						}
						else
						{
							// A press outside the plot area searches the enabled axes whose zqk
							// rectangle holds the position, and on that axis picks the first curve
							// whose Category equals the axis index. success stops both loops, so
							// only the first match becomes the focus.
							if (eventType == ctx.Cmpvisuhandler.Fd.akg)
							{
								success = (bool)(false);
								{
									index = (short)(0);
									for (;;)
									{
										if (index > AxisCount - 1) break;
										{
											axis = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis(index, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
											if ((object)axis != ctx.Visuelembase.E.yd)
											{
												if (axis.IsEnabled)
												{
													ctx.Visuelembase.Cq(ChartState.AxisSettings[index].zqk.TopLeft, ChartState.AxisSettings[index].zqk.BottomRight, (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(axisArea), GlobalContext);
													if (ctx.Visuelembase.Cl(position, axisArea, GlobalContext))
													{
														{
															subIndex = (short)(0);
															for (;;)
															{
																if (subIndex > CurveCount - 1) break;
																{
																	curve = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve(subIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext);
																	if ((object)curve != ctx.Visuelembase.E.yd)
																	{
																		if (curve.Category == index)
																		{
																			// The focus name is copied to style as well, when
																			// style exists, and MarkDirtyClients is called so
																			// the focus change is published.
																			AxisConfig.FocusName = (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(curve.VisuData.aagz);
																			if ((object)style != ctx.Visuelembase.E.yd)
																			{
																				style.FocusName = (_3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString)(AxisConfig.FocusName);
																			}
																			ChartState.AutoScale = (bool)(true);
																			MarkDirtyClients((bool)(false), (bool)(true), GlobalContext);
																			handled = (bool)(true);
																			success = (bool)(true);
																			consumed = (bool)(true);
																			break;
																		}
																	}
																}
																subIndex = (short)((int)(subIndex) + 1);
															}
														}
													}
												}
											}
											if (success)
											{
												break;
											}
										}
										index = (short)((int)(index) + 1);
									}
								}
							}
						}
						// A release acts only if a press set AutoScale.
						if (eventType == ctx.Cmpvisuhandler.Fd.akh)
						{
							if (ChartState.AutoScale)
							{
								ChartState.AutoScale = (bool)(false);
								handled = (bool)(true);
								// A padding rectangle narrower or shorter than abgi.abgk is
								// discarded. For example, a drag from X 100 to 103 spans 3 and is
								// dropped whenever abgk exceeds 3; EnablePan is then set and the
								// dirty flags are cleared.
								if (Rotation == 1 & ChartState.IsCustom)
								{
									if ((short)System.Math.Abs(ChartState.PaddingRight - ChartState.PaddingLeft) < ctx.Visuelemxychart.abgi.abgk | (short)System.Math.Abs(ChartState.PaddingBottom - ChartState.PaddingTop) < ctx.Visuelemxychart.abgi.abgk)
									{
										ChartState.IsCustom = (bool)(false);
										EnablePan = (bool)(true);
										ClearDirtyFlags(GlobalContext);
									}
								}
								// A rectangle that survived the size check finishes by showing
								// axis labels. Any other release resets layout and cursor state,
								// and a pending EnablePan is consumed once to mark clients dirty.
								if (Rotation == 1 & ChartState.IsCustom)
								{
									ChartState.IsCustom = (bool)(false);
									ChartState.ShowAxisLabels = (bool)(true);
								}
								else
								{
									ResetLayout(ChartState, GlobalContext);
									ResetCursorState(ChartState, GlobalContext);
									if (EnablePan)
									{
										EnablePan = (bool)(false);
										MarkDirtyClients((bool)(false), (bool)(true), GlobalContext);
									}
								}
							}
						}
						// On a press the chart did not take itself, aarc points at Data, and a
						// redraw is requested only when it previously pointed at a different
						// object. A consumed press sets aarc without requesting a redraw.
						if (!consumed & eventType == ctx.Cmpvisuhandler.Fd.akg)
						{
							if ((object)aarc == ctx.Visuelembase.E.yd)
							{
								aarc = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(Data);
							}
							else
							{
								if ((object)aarc != (object)Data)
								{
									aarc = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(Data);
									ChartState.NeedsRedraw = (bool)(true);
								}
							}
						}
						if (consumed & eventType == ctx.Cmpvisuhandler.Fd.akg)
						{
							aarc = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ClientData2)(Data);
						}
					}
				}
			}
			// The deferred action runs after all pointer handling, so layout and values are
			// updated from the final cursor or padding positions of this event.
			if ((object)ChartState != ctx.Visuelembase.E.yd)
			{
				if (action == actionUpdate)
				{
					UpdateAxisLayout(GlobalContext);
					ChartState.IsFrozen = (bool)(true);
					UpdateChartValues(GlobalContext);
				}
				else
				{
					if (action == actionAlign)
					{
						AlignLinkedCurves(GlobalContext);
						ChartState.IsVisible = (bool)(true);
					}
				}
			}
			// kiy is told whether the chart handled the event before the fallback runs.
			ctx.Visuelembase.kiy(handled, (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, this, GlobalContext);
			// Unhandled events go to the inputs object when InputsAlias exists and InfoIndex is
			// not negative, or to Gv with Owner when no InputsAlias exists. With InputsAlias
			// present but InfoIndex negative, handled stays false.
			if (!handled)
			{
				if ((object)ChartState != ctx.Visuelembase.E.yd)
				{
					if ((object)InputsAlias != ctx.Visuelembase.E.yd)
					{
						if (InfoIndex >= 0)
						{
							handled = (bool)(inputs.DispatchMouseEvent((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, this, InfoIndex, GlobalContext));
						}
					}
					else
					{
						handled = (bool)(ctx.Visuelembase.Gv((_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuEvent)visuEvent, Data, Owner, GlobalContext));
					}
				}
			}
			return handled;
		}

		/// <summary>
		/// Returns true only while both toggles are off and InputsAlias exists. In that case, the
		/// result is true if InfoIndex is negative or if GetElementInfo returns anything but
		/// ctx.Visuelembase.Fg.ali.
		/// </summary>
		public virtual  bool ShouldRedraw(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			bool result = (bool)(false);
			_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase inputs = (_3S.ElreVia.IntegratedVisu.__Generated.visuinputs.VisuFbInputBase)(InputsAlias);
			bool redraw = (bool)(false);
			
			if (!(Toggle.ue | Toggle.agy) & !((object)InputsAlias == ctx.Visuelembase.E.yd))
			{
				if (!((object)inputs == ctx.Visuelembase.E.yd) & InfoIndex >= 0)
				{
					redraw = (bool)(!(inputs.GetElementInfo(Data, this, InfoIndex, GlobalContext) == ctx.Visuelembase.Fg.ali));
				}
				else
				{
					redraw = (bool)(true);
				}
			}
			result = (bool)(redraw);
			return result;
		}

		/// <summary>
		/// Only mode 0 draws. A rectangle from the shape's X and Y is sized by a quarter of Extra1
		/// and Extra2; for example, X 10 with Extra1 200 gives a right edge of 60. It is then
		/// painted through ChartMath.qj into Data.PaintBuffer.
		/// </summary>
		public virtual  void ApplyPlotBounds(short mode, _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint shape, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			// The deep copy keeps the caller's shape object unchanged by this method.
			shape = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ShapePoint)shape.__getDeepCopy(GlobalContext);
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle rect = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)(new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme colors = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme)(new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.FilledColorScheme(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook look = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook)(new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ElementLook(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots slots = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext));
			bool draw = (bool)(false);
			
			if (mode == 0)
			{
				rect.TopLeft.X = (short)(shape.X);
				rect.TopLeft.Y = (short)(shape.Y);
				rect.BottomRight.X = (short)(rect.TopLeft.X + shape.Extra1 / 4);
				rect.BottomRight.Y = (short)(rect.TopLeft.Y + shape.Extra2 / 4);
				draw = (bool)(true);
			}
			if (draw)
			{
				look.ValueA = (long)(0L);
				look.ValueB = (long)(0L);
				look.Version = (short)(1);
				colors.SecondaryColor = (long)(4294901760L);
				ctx.Visuelembase.Cq(rect.TopLeft, rect.BottomRight, (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(slots), GlobalContext);
				Data.GlobalData.ChartMath.qj(slots, (short)(0), look, colors, (bool)(true), Data, Data.PaintBuffer, GlobalContext);
			}
		}

		/// <summary>
		/// Configures DefaultStyle from WorkingRect, the layout grid cell, a style mode and a span
		/// mode, then reads the resulting element base and copies the corners at indices E.apr and
		/// E.apt into Connection.
		/// </summary>
		public virtual  void RecalculatePlotRect(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots bounds = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(new _3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots(GlobalContext));
			short spanMode = (short)(0);
			short styleMode = (short)(0);
			
			DefaultStyle.AddChild(WorkingRect, GlobalContext);
			DefaultStyle.SetGridCell(Layout.Alpha, Layout.Mode, Layout.Argb, GlobalContext);
			styleMode = (short)(1);
			// BackgroundType 2 maps to style mode 2, BackgroundType 0 maps to 0, and every other
			// value maps to 1.
			if (AxisConfig.BackgroundType == 2)
			{
				styleMode = (short)(2);
			}
			else
			{
				if (AxisConfig.BackgroundType == 0)
				{
					styleMode = (short)(0);
				}
			}
			DefaultStyle.SetStyle(styleMode, (short)(0), aapt, Grid, GlobalContext);
			// RenderState.aapo values 0 through 4 pass through unchanged as the span mode; any
			// other value falls back to 0.
			if (RenderState.aapo == 1)
			{
				spanMode = (short)(1);
			}
			else if (RenderState.aapo == 3)
			{
				spanMode = (short)(3);
			}
			else if (RenderState.aapo == 0)
			{
				spanMode = (short)(0);
			}
			else if (RenderState.aapo == 2)
			{
				spanMode = (short)(2);
			}
			else if (RenderState.aapo == 4)
			{
				spanMode = (short)(4);
			}
			else
			{
				spanMode = (short)(0);
			}
			DefaultStyle.SetSpan(spanMode, RenderState.aaps, RenderState.Argb, GlobalContext);
			bounds = (_3S.ElreVia.IntegratedVisu.__Generated.visuelembase.ChildSlots)(DefaultStyle.GetElementBase(GlobalContext));
			Connection.TopLeft.X = (short)(bounds.Items[ctx.Visuelembase.E.apr].X);
			Connection.TopLeft.Y = (short)(bounds.Items[ctx.Visuelembase.E.apr].Y);
			Connection.BottomRight.X = (short)(bounds.Items[ctx.Visuelembase.E.apt].X);
			Connection.BottomRight.Y = (short)(bounds.Items[ctx.Visuelembase.E.apt].Y);
		}

		/// <summary>
		/// Zeroes the label step, tick sizes, label offsets and grid steps of the given state and
		/// clears AllowZoom; other ChartState fields are left as they are.
		/// </summary>
		public virtual  void ResetChartState(ChartState state, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			state.LabelStep = (short)(0);
			state.AllowZoom = (bool)(false);
			state.MajorTickX = (short)(0);
			state.MajorTickY = (short)(0);
			state.MinorTickX = (short)(0);
			state.MinorTickY = (short)(0);
			state.LabelOffsetX = (short)(0);
			state.LabelOffsetY = (short)(0);
			state.GridStepX = (short)(0);
			state.GridStepY = (short)(0);
		}

		/// <summary>
		/// Draws up to two cursors. The first pass uses CursorStyleMain, OffsetX/Y and MinValueY as
		/// the colour; the second uses aald, DeltaX/Y and MaxValueY, and runs only when
		/// CursorEnabled is not 1.
		/// </summary>
		public virtual  void DrawCurves2(_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuPaintContext paintContext, bool drawFlag, _3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			short pass = (short)(0);
			short lineStyle = (short)(0);
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint start = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext));
			_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint end = (_3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint)(new _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuPoint(GlobalContext));
			short cursorX = (short)(0);
			short cursorY = (short)(0);
			long color = (long)(0);
			short axisIndex = (short)(0);
			short focusCurve = (short)(0);
			_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement plot = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement)(null);
			float value = (float)(0.0f);
			short pixel = (short)(0);
			short curveNo = (short)(0);
			XyChartAxisWorkingData axis = (XyChartAxisWorkingData)(null);
			CurveWorkingData curve = (CurveWorkingData)(null);
			
			if (AxisConfig.CursorEnabled != 0)
			{
				lineStyle = (short)(NormalizeMode(AxisConfig.CursorStyleMain, GlobalContext));
				cursorX = (short)(ChartState.OffsetX);
				cursorY = (short)(ChartState.OffsetY);
				color = (long)(MinValueY & 4294967295L);
				pass = (short)(0);
				for (;;)
				{
					if (pass > 1) break;
					{
						// Cursor types 0, 1 and 3 draw a vertical line at cursorX over the full
						// height of the tooltip rectangle.
						if (AxisConfig.CursorType == 0 | AxisConfig.CursorType == 1 | AxisConfig.CursorType == 3)
						{
							start.X = (short)(cursorX);
							end.X = (short)(cursorX);
							start.Y = (short)(ChartState.TooltipHandle.TopLeft.Y);
							end.Y = (short)(ChartState.TooltipHandle.BottomRight.Y);
							ctx.Visufplot.aafc(paintContext, start, end, color, (short)(1), lineStyle, drawFlag, GlobalContext);
						}
						// Type 3 adds a 20-pixel horizontal tick at each enabled curve's value at
						// cursorX. Curves with aagy set, or with no axis (index -1), are skipped.
						if (AxisConfig.CursorType == 3)
						{
							{
								curveNo = (short)(0);
								for (;;)
								{
									if (curveNo > CurveCount - 1) break;
									{
										curve = (CurveWorkingData)(DataProvider.GetPntWorkingDataCurve(curveNo, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
										if ((object)curve != ctx.Visuelembase.E.yd)
										{
											if (curve.Enabled & !curve.VisuData.aagy)
											{
												axisIndex = (short)(GetCurveAxisIndex(curveNo, GlobalContext));
												if (axisIndex != -1)
												{
													axis = (XyChartAxisWorkingData)(DataProvider.GetPntWorkingDataAxis(axisIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
													if ((object)axis != ctx.Visuelembase.E.yd)
													{
														plot = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement)(axis.CurrentPlotSettings);
														if ((object)plot != ctx.Visuelembase.E.yd)
														{
															// ScaleCurveValue turns the cursor X into the
															// curve's value there, and the axis plot's
															// GetIndexAt turns that value into a pixel row.
															value = (float)(ScaleCurveValue(curveNo, cursorX, GlobalContext));
															pixel = (short)(plot.GetIndexAt(value, GlobalContext));
															start.Y = (short)(pixel);
															end.Y = (short)(pixel);
															start.X = (short)((int)(cursorX) - 10);
															end.X = (short)((int)(cursorX) + 10);
															ctx.Visufplot.aafc(paintContext, start, end, color, (short)(1), lineStyle, drawFlag, GlobalContext);
														}
													}
												}
											}
										}
									}
									curveNo = (short)((int)(curveNo) + 1);
								}
							}
						}
						// Type 1 adds a horizontal line at cursorY across the tooltip rectangle,
						// ending one pixel before its right edge; with AutoScaleEnabled each end
						// is pulled in by one more pixel.
						if (AxisConfig.CursorType == 1)
						{
							start.Y = (short)(cursorY);
							end.Y = (short)(cursorY);
							start.X = (short)(ChartState.TooltipHandle.TopLeft.X);
							end.X = (short)((int)(ChartState.TooltipHandle.BottomRight.X) - 1);
							if (AutoScaleEnabled)
							{
								start.X = (short)((int)(start.X) + 1);
								end.X = (short)((int)(end.X) - 1);
							}
							ctx.Visufplot.aafc(paintContext, start, end, color, (short)(1), lineStyle, drawFlag, GlobalContext);
						}
						// Type 2 draws a cross only on the curve named by FocusName, which
						// HandleInput sets on an axis-area press. With cursorX 150 and pixel 80,
						// the lines run from (150,70) to (150,90) and from (140,80) to (160,80).
						if (AxisConfig.CursorType == 2)
						{
							if (!AxisConfig.FocusName.Equals(""))
							{
								focusCurve = (short)(FindCurveIndex(new _3S.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString(AxisConfig.FocusName), GlobalContext));
								axisIndex = (short)(GetCurveAxisIndex(focusCurve, GlobalContext));
								if (axisIndex != -1)
								{
									axis = (XyChartAxisWorkingData)(DataProvider.GetPntWorkingDataAxis(axisIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
									if ((object)axis != ctx.Visuelembase.E.yd)
									{
										plot = (_3S.ElreVia.IntegratedVisu.__Generated.visufplot.IVisuElement)(axis.CurrentPlotSettings);
										if ((object)plot != ctx.Visuelembase.E.yd)
										{
											value = (float)(ScaleCurveValue(focusCurve, cursorX, GlobalContext));
											pixel = (short)(plot.GetIndexAt(value, GlobalContext));
											start.Y = (short)((int)(pixel) - 10);
											end.Y = (short)((int)(pixel) + 10);
											start.X = (short)(cursorX);
											end.X = (short)(cursorX);
											ctx.Visufplot.aafc(paintContext, start, end, color, (short)(1), lineStyle, drawFlag, GlobalContext);
											start.Y = (short)(pixel);
											end.Y = (short)(pixel);
											start.X = (short)((int)(cursorX) - 10);
											end.X = (short)((int)(cursorX) + 10);
											ctx.Visufplot.aafc(paintContext, start, end, color, (short)(1), lineStyle, drawFlag, GlobalContext);
										}
									}
								}
							}
						}
						if (AxisConfig.CursorEnabled == 1)
						{
							break;
						}
						// The second pass uses the second cursor's style, position and colour, set
						// up after the first pass has drawn.
						lineStyle = (short)(NormalizeMode(AxisConfig.aald, GlobalContext));
						cursorX = (short)(ChartState.DeltaX);
						cursorY = (short)(ChartState.DeltaY);
						color = (long)(MaxValueY & 4294967295L);
					}
					pass = (short)((int)(pass) + 1);
				}
			}
		}

		/// <summary>
		/// For axis slots 0 through AxisCount inclusive, copies MinLimit and MaxLimit into
		/// TickLength and TickSpacing. LabelOffset and LabelSpacing are copied only while
		/// EnableZoom is false, so the range captured before zooming is kept during later
		/// snapshots. ShowAxes is then set.
		/// </summary>
		public virtual  void SnapshotAxisRanges(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			short axisIndex = (short)(0);
			XyChartAxisWorkingData axis = (XyChartAxisWorkingData)(null);
		
			{
				axisIndex = (short)(0);
				for (;;)
				{
					if (axisIndex > AxisCount) break;
					{
						axis = (XyChartAxisWorkingData)(DataProvider.GetPntWorkingDataAxis(axisIndex, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
						if ((object)axis != ctx.Visuelembase.E.yd)
						{
							axis.TickLength = (float)((float)(axis.MinLimit));
							axis.TickSpacing = (float)((float)(axis.MaxLimit));
							if (!EnableZoom)
							{
								axis.LabelOffset = (float)((float)(axis.MinLimit));
								axis.LabelSpacing = (float)((float)(axis.MaxLimit));
							}
						}
					}
					axisIndex = (short)((int)(axisIndex) + 1);
				}
			}
			ShowAxes = (bool)(true);
		}

		/// <summary>
		/// Looks for the first curve with more than one sample and folds every axis's offset into a
		/// checksum starting at 0 using VisuFctAddChecksum. It stores the checksum in CurrentTicks
		/// and returns true when it differs from the stored value. With no such curve, it returns
		/// false and CurrentTicks is untouched.
		/// </summary>
		public virtual  bool HasDataChanged(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
		{
			__GlobalContext ctx = (__GlobalContext)GlobalContext;
			
			bool result = (bool)(false);
			short index = (short)(0);
			long offset = (long)(0);
			long checksum = (long)(0);
			XyChartAxisWorkingData axis = (XyChartAxisWorkingData)(null);
			CurveWorkingData curve = (CurveWorkingData)(null);
			bool changed = (bool)(false);
			
			offset = (long)(0L);
			{
				index = (short)(0);
				for (;;)
				{
					if (index > CurveCount - 1) break;
					{
						curve = (CurveWorkingData)(DataProvider.GetPntWorkingDataCurve(index, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
						if ((object)curve != ctx.Visuelembase.E.yd)
						{
							if (curve.SampleCount > 1)
							{
								{
									index = (short)(0);
									for (;;)
									{
										if (index > AxisCount) break;
										{
											axis = (XyChartAxisWorkingData)(DataProvider.GetPntWorkingDataAxis(index, (_3S.ElreVia.ConvertedIECCode.IGlobalContext)GlobalContext));
											if ((object)axis != ctx.Visuelembase.E.yd)
											{
												offset = (long)(GetAxisOffset(axis.VisuSettings, GlobalContext) & 4294967295L);
												checksum = (long)(ctx.Visuelembase.VisuFctAddChecksum(checksum, offset, GlobalContext) & 4294967295L);
											}
										}
										index = (short)((int)(index) + 1);
									}
								}
								if (CurrentTicks != checksum)
								{
									CurrentTicks = (long)(checksum & 4294967295L);
									changed = (bool)(true);
								}
								// The outer loop ends after the first curve with more than one
								// sample, so the checksum is computed at most once per call.
								break;
							}
						}
					}
					index = (short)((int)(index) + 1);
				}
			}
			result = (bool)(changed);
			return result;
		}


		#endregion
	}
}
