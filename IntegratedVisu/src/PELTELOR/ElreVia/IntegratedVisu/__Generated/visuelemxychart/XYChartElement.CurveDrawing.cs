/*
 * Keeps an XY chart element's state in step with its data and paints it. UpdateState compares
 * fresh checksums with StartTicks and LastTicks, raises flags in ChartState, and then chooses
 * between a full relayout, a curve-only update or a plot-area repaint, writing the region to
 * repaint into updateArea. DrawElement paints the background, axes, grids, curves and selection,
 * fetching a new paint context from Plot for each region. DrawCurve turns one curve's packed X/Y
 * short pairs into lines, steps, points or bars. ChartState is the state that all these methods
 * read and write. Each walk over the client manager is bracketed by SaveIteration/BeginIteration
 * and RestoreIteration.
 */
using PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot;

namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemxychart {
   public partial class XYChartElement : RectangleElement, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC3, PELTELOR.ElreVia.VisuGenerated.IClientManagerListener, IElementLayoutHandler, IItemHandler, IElementHost, IItemsAcceptor, IElementLayout, PELTELOR.ElreVia.VisuGenerated.IVisualElementIECGenericAccess, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC, PELTELOR.ElreVia.VisuGenerated.IGenericAccess {
  /// <summary>
  /// Works in two phases. First it detects changes through the stored checksums and HasDataChanged
  /// and raises ChartState flags. Then it acts on those flags. The return value is true only when
  /// updateArea was set to a region that needs repainting in this call.
  /// </summary>
  public virtual bool UpdateState(ChildSlots updateArea, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
   __GlobalContext ctx=(__GlobalContext)GlobalContext;
   var result=false;
   var checksum=(long)0L;
   var curveChecksum=(long)0L;
   var curveIndex=(short)0;
   var curvesChanged=false;
   var changed=false;
   var layoutNeeded=false;
   var timestampChanged=false;
   var timestamp=(long)0L;
   CurveWorkingData curve=null;
   var dataChanged=false;
   ClientData2 client=null;
   var iterationState=(short)0;
   ChartState clientState=null;
   PELTELOR.ElreVia.VisuInterfaceExtensions.XYChart.IXYChartGenericVariable variable=null;
      // curveChecksum starts as the stored LastTicks. If the main checksum has moved, the curve
      // checksum is not recomputed and the LastTicks comparison below passes trivially. In that
      // case the StartTicks mismatch alone reports the change.
      curveChecksum = LastTicks&4294967295;
      // Masking with 4294967295 keeps each checksum in the unsigned 32-bit range, so comparisons
      // against the stored StartTicks and LastTicks match what was written back.
      checksum = ComputeChecksum( GlobalContext )&4294967295;
      // The curve checksum is recomputed only when the main checksum is unchanged. Example:
      // StartTicks=5 and the new checksum is 7, so curveChecksum stays LastTicks. changed becomes
      // true through the first test, and LastTicks is written back with its old value.
      if ( StartTicks==checksum ) {
         curveChecksum = ComputeCurveChecksum( GlobalContext )&4294967295;
      }

      dataChanged = HasDataChanged( GlobalContext );
      changed = false;
      // Both stored checksums are written back together, so the next call compares against this
      // cycle's values and the same change is reported once.
      if ( !(StartTicks==checksum)|!(LastTicks==curveChecksum) ) {
         StartTicks = checksum&4294967295;
         LastTicks = curveChecksum&4294967295;
         changed = true;
      }

      // Client flags are touched only when something changed and a listener handle is registered.
      if ( changed|dataChanged ) {
         if ( !(ListenerHandle==-1) ) {
            iterationState = ctx.Visuelembase.Commands.ClientManager.SaveIteration( GlobalContext );
            ctx.Visuelembase.Commands.ClientManager.BeginIteration( GlobalContext );
            client = (ClientData2)ctx.Visuelembase.Commands.ClientManager.GetNextClient( GlobalContext );
            while ( !ReferenceEquals(client,ctx.Visuelembase.Constants2.NullObject) ) {
               // The runtime has a single client, and its chart state is ChartState.
               clientState = ChartState;
               if ( !ReferenceEquals(clientState,ctx.Visuelembase.Constants2.NullObject) ) {
                  clientState.HasSelection = true;
                  // IsDragging is only raised here, never lowered. It is cleared further down,
                  // after its value has been copied into dataChanged.
                  if ( !clientState.IsDragging ) {
                     clientState.IsDragging = dataChanged;
                  }
               }

               client = (ClientData2)ctx.Visuelembase.Commands.ClientManager.GetNextClient( GlobalContext );
            }

            // Puts back the iteration position saved before the loop, so the client manager's
            // cursor is as it was before this method walked the clients.
            ctx.Visuelembase.Commands.ClientManager.RestoreIteration( iterationState, GlobalContext );
         }
      }

      // From here on, changed reflects only whether this second phase or the IsEnabled request
      // produced a repaint region.
      changed = false;
      // Any one of the four flags starts processing. Only HasSelection is consumed here; this
      // method does not clear NeedsRedraw, IsFrozen or IsVisible.
      if ( ChartState.HasSelection|ChartState.NeedsRedraw|ChartState.IsFrozen|ChartState.IsVisible ) {
         ChartState.HasSelection = false;
         changed = true;
         layoutNeeded = true;
         // updateArea starts as the whole working rectangle. The branches below may narrow it to
         // the plot rectangle in ChartState.TooltipHandle.
         updateArea.__MOVE( WorkingRect, GlobalContext );
         // dataChanged is re-derived from state: it is true when a pending IsDragging from the
         // first phase or a NeedsRedraw request is set.
         dataChanged = ChartState.IsDragging|ChartState.NeedsRedraw;
         ChartState.IsDragging = false;
         // With update type 0 the timestamp is read from variable 0. For other update types, or
         // when that variable is missing, the cached timestamp is reused, so the comparison below
         // sees no change.
         if ( DataProvider.GetUpdateType( GlobalContext )==0 ) {
            variable = DataProvider.GetVariableItf( (short)0, GlobalContext );
            if ( !ReferenceEquals(variable,ctx.Visuelembase.Constants2.NullObject) ) {
               timestamp = variable.GetValueUDINT( GlobalContext )&4294967295;
            }
            else {
               timestamp = ChartState.Timestamp&4294967295;
            }
         }
         else {
            timestamp = ChartState.Timestamp&4294967295;
         }

         // A new timestamp or a forced redraw triggers a full relayout. layoutNeeded is cleared
         // here, but timestampChanged still enters the relayout block below.
         if ( !(timestamp==ChartState.Timestamp)|ChartState.NeedsRedraw ) {
            ChartState.Timestamp = timestamp&4294967295;
            timestampChanged = true;
            layoutNeeded = false;
         }
         else {
            // The timestamp is unchanged but the chart is frozen or visible. Only the plot
            // rectangle is repainted, and no relayout takes place.
            if ( ChartState.IsFrozen|ChartState.IsVisible ) {
               ctx.Visuelembase.SetRectangleCorners( ChartState.TooltipHandle.TopLeft, ChartState.TooltipHandle.BottomRight, updateArea, GlobalContext );
               layoutNeeded = false;
            }
            else {
               curvesChanged = false;
               curveIndex = 0;
               // Walks curves 0..CurveCount-1. With CurveCount 0 the loop test is true at once and
               // no curve is read.
               while ( !(curveIndex>CurveCount-1) ) {
                  curve = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve( curveIndex, GlobalContext );
                  if ( !ReferenceEquals(curve,ctx.Visuelembase.Constants2.NullObject) ) {
                     // Only enabled curves whose CurveId differs from the cached value count as
                     // changed. The cache is updated so the same difference is not reported again
                     // next cycle.
                     if ( curve.Enabled & !(curve.Order==ChartState.SeriesSettings[curveIndex].CurveId) ) {
                        // Order is masked to 16 bits so it fits the CurveId field it is compared
                        // against.
                        ChartState.SeriesSettings[curveIndex].CurveId = curve.Order&65535;
                        ChartState.SeriesSettings[curveIndex].IsVisible = true;
                        curvesChanged = true;
                     }
                  }

                  curveIndex++;
               }

               // Only the changed curves were detected, so points are recomputed without a full
               // layout (first argument false). The repaint region becomes the plot rectangle
               // deflated by 1 on each side. If no curve changed, layoutNeeded stays true and the
               // full relayout below runs over the whole working rectangle.
               if ( curvesChanged ) {
                  UpdateCurvePoints( false, dataChanged, GlobalContext );
                  ctx.Visuelembase.SetRectangleCorners( ChartState.TooltipHandle.TopLeft, ChartState.TooltipHandle.BottomRight, updateArea, GlobalContext );
                  ctx.Visuelembase.DeflateRegion( updateArea, 1, 1, 1, 1, GlobalContext );
                  layoutNeeded = false;
               }
            }
         }

         // The full relayout runs in a fixed order: plot rectangle, layout, axis selection, data
         // labels, and last the curve points (first argument true).
         if ( timestampChanged|layoutNeeded ) {
            RecalculatePlotRect( GlobalContext );
            ComputeLayout( Connection, EnablePan, GlobalContext );
            UpdateAxisSelection( GlobalContext );
            LayoutDataLabels( GlobalContext );
            UpdateCurvePoints( true, dataChanged, GlobalContext );
         }

         // Runs whenever one of the four flags was set, even when neither a relayout nor a curve
         // update happened in this call.
         UpdateChartValues( GlobalContext );
      }

      // IsEnabled is a one-shot request. It replaces updateArea with ChartState.ViewBounds
      // deflated by -1 on every side, and it makes the method return true even when no earlier
      // step did.
      if ( ChartState.IsEnabled ) {
         changed = true;
         updateArea.__MOVE( ChartState.ViewBounds, GlobalContext );
         ctx.Visuelembase.DeflateRegion( updateArea, -1, -1, -1, -1, GlobalContext );
         ChartState.IsEnabled = false;
      }

      result = changed;
      return result;
    }

  /// <summary>
  /// The value argument is not read, and the method reports true on every call.
  /// </summary>
  public virtual bool CheckReady(long value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
   var result=false;
      result = true;
      return result;
    }
  /// <summary>
  /// view is never assigned, so the method returns null.
  /// </summary>
  public virtual IElementView GetView(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
   IElementView view=null;
      return view;
    }
  /// <summary>
  /// Runs only when NeedsRedraw reports false. It finds a second usable axis besides
  /// ActiveAxisIndex and turns ChartState's offsets and deltas into axis values with GetAxisValue:
  /// X through the active axis, Y through the found axis. It then walks the clients and finally
  /// reloads the shared plot settings of both axes with ChartState's own handlers and plot handle.
  /// </summary>
  public virtual void UpdateAxisLayout(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
   __GlobalContext ctx=(__GlobalContext)GlobalContext;
   XyChartAxisWorkingData activeAxis=null;
   XyChartAxisWorkingData otherAxis=null;
   var otherIndex=(short)0;
   var iterationState=(short)0;
   ClientData2 client=null;
   ChartState clientState=null;
   var offsetX=(float)0f;
   var deltaX=(float)0f;
   var offsetY=(float)0f;
   var deltaY=(float)0f;
      if ( !NeedsRedraw( GlobalContext ) ) {
         activeAxis = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis( ActiveAxisIndex, GlobalContext );
         otherAxis = null;
         otherIndex = 0;
         // Finds the first axis that is active and has plot settings. If none is found otherAxis
         // is cleared, so the null check further down rejects it.
         while ( !(otherIndex>AxisCount-1) ) {
            otherAxis = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis( otherIndex, GlobalContext );
            if ( !ReferenceEquals(otherAxis,ctx.Visuelembase.Constants2.NullObject) & otherAxis.IsActive & !ReferenceEquals(otherAxis.CurrentPlotSettings,ctx.Visuelembase.Constants2.NullObject) ) {
               break;
            }

            otherIndex++;
         }

         if ( otherIndex>AxisCount-1 ) {
            otherAxis = null;
         }

         // The search above does not skip ActiveAxisIndex, so otherIndex can point at the same
         // axis as the active one. When a usable axis was found, otherIndex holds that axis's
         // index for all Y conversions below.
         if ( !ReferenceEquals(activeAxis,ctx.Visuelembase.Constants2.NullObject) & activeAxis.IsActive & !ReferenceEquals(activeAxis.CurrentPlotSettings,ctx.Visuelembase.Constants2.NullObject) & !ReferenceEquals(otherAxis,ctx.Visuelembase.Constants2.NullObject) ) {
            if ( !(ListenerHandle==-1) ) {
               // GetAxisValue results are narrowed to float before being passed to GetIndexAt.
               offsetX = (float)GetAxisValue( ActiveAxisIndex, ChartState.OffsetX, GlobalContext );
               deltaX = (float)GetAxisValue( ActiveAxisIndex, ChartState.DeltaX, GlobalContext );
               offsetY = (float)GetAxisValue( otherIndex, ChartState.OffsetY, GlobalContext );
               deltaY = (float)GetAxisValue( otherIndex, ChartState.DeltaY, GlobalContext );
               // The iteration position is saved so that RestoreIteration can hand the client
               // manager back unchanged.
               iterationState = ctx.Visuelembase.Commands.ClientManager.SaveIteration( GlobalContext );
               ctx.Visuelembase.Commands.ClientManager.BeginIteration( GlobalContext );
               client = (ClientData2)ctx.Visuelembase.Commands.ClientManager.GetNextClient( GlobalContext );
               while ( !ReferenceEquals(client,ctx.Visuelembase.Constants2.NullObject) ) {
                  clientState = ChartState;
                  if ( !ReferenceEquals(clientState,ctx.Visuelembase.Constants2.NullObject) & !ReferenceEquals(clientState,ChartState) ) {
                     if ( !ReferenceEquals(clientState.AxisSettings,ctx.Visuelembase.Constants2.NullObject) ) {
                        if ( clientState.AxisSettings[ActiveAxisIndex].Visible ) {
                           // The shared plot settings are briefly loaded with each client's range
                           // so GetIndexAt converts the values in that client's scale.
                           activeAxis.CurrentPlotSettings.SetEventHandler( 0, clientState.AxisSettings[ActiveAxisIndex].AxisVisuHandler, GlobalContext );
                           activeAxis.CurrentPlotSettings.SetEventHandler( 1, clientState.AxisSettings[ActiveAxisIndex].LabelVisuHandler, GlobalContext );
                           activeAxis.CurrentPlotSettings.SetElementHandle( clientState.AxisSettings[ActiveAxisIndex].Plot, GlobalContext );
                           clientState.OffsetX = activeAxis.CurrentPlotSettings.GetIndexAt( offsetX, GlobalContext );
                           clientState.DeltaX = activeAxis.CurrentPlotSettings.GetIndexAt( deltaX, GlobalContext );
                        }

                        if ( clientState.AxisSettings[otherIndex].Visible ) {
                           otherAxis.CurrentPlotSettings.SetEventHandler( 0, clientState.AxisSettings[otherIndex].AxisVisuHandler, GlobalContext );
                           otherAxis.CurrentPlotSettings.SetEventHandler( 1, clientState.AxisSettings[otherIndex].LabelVisuHandler, GlobalContext );
                           otherAxis.CurrentPlotSettings.SetElementHandle( clientState.AxisSettings[otherIndex].Plot, GlobalContext );
                           clientState.OffsetY = otherAxis.CurrentPlotSettings.GetIndexAt( offsetY, GlobalContext );
                           clientState.DeltaY = otherAxis.CurrentPlotSettings.GetIndexAt( deltaY, GlobalContext );
                        }

                        clientState.IsFrozen = true;
                     }
                  }

                  client = (ClientData2)ctx.Visuelembase.Commands.ClientManager.GetNextClient( GlobalContext );
               }

               ctx.Visuelembase.Commands.ClientManager.RestoreIteration( iterationState, GlobalContext );
               // Each visible axis's plot settings get ChartState's handlers 0 and 1 and plot
               // handle back, leaving them set for ChartState's own axes when the method returns.
               if ( !ReferenceEquals(activeAxis.CurrentPlotSettings,ctx.Visuelembase.Constants2.NullObject) & ChartState.AxisSettings[ActiveAxisIndex].Visible ) {
                  activeAxis.CurrentPlotSettings.SetEventHandler( 0, ChartState.AxisSettings[ActiveAxisIndex].AxisVisuHandler, GlobalContext );
                  activeAxis.CurrentPlotSettings.SetEventHandler( 1, ChartState.AxisSettings[ActiveAxisIndex].LabelVisuHandler, GlobalContext );
                  activeAxis.CurrentPlotSettings.SetElementHandle( ChartState.AxisSettings[ActiveAxisIndex].Plot, GlobalContext );
               }

               if ( !ReferenceEquals(otherAxis.CurrentPlotSettings,ctx.Visuelembase.Constants2.NullObject) & ChartState.AxisSettings[otherIndex].Visible ) {
                  otherAxis.CurrentPlotSettings.SetEventHandler( 0, ChartState.AxisSettings[otherIndex].AxisVisuHandler, GlobalContext );
                  otherAxis.CurrentPlotSettings.SetEventHandler( 1, ChartState.AxisSettings[otherIndex].LabelVisuHandler, GlobalContext );
                  otherAxis.CurrentPlotSettings.SetElementHandle( ChartState.AxisSettings[otherIndex].Plot, GlobalContext );
               }
            }
         }
      }

      return;
    }
   /// <summary>
   /// Pump handles are released only when keepHandles is false. The listener removal and the
   /// freeing of Owner's memory run in every case. result is never assigned, so the method returns
   /// false.
   /// </summary>
   public override bool UnregisterClientData(bool keepHandles, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext ctx=(__GlobalContext)GlobalContext;
   var result=false;
      if ( !keepHandles ) {
         if ( !(ListenerHandle==-1) ) {
            ctx.Visuelembase.Commands.Pump.Release( ListenerHandle, GlobalContext );
            // Released handles are set back to -1 here.
            ListenerHandle = -1;
         }

         // HoverIndex is released through the same pump and uses the same -1 sentinel as
         // ListenerHandle.
         if ( !(HoverIndex==-1) ) {
            ctx.Visuelembase.Commands.Pump.Release( HoverIndex, GlobalContext );
            HoverIndex = -1;
         }
      }

      // Runs even when keepHandles is true, so handles that are kept stay with the element while
      // the client listener is removed.
      ctx.Visuelembase.Commands.ClientManager.RemoveClientManagerListener( ClientListener, GlobalContext );
      ctx.Visuelembase.Commands.ClientManager.FreeMemoryForVisualElement( Owner, GlobalContext );
      return result;
    }
    /// <summary>
    /// The result comes from LeafFocusSearchStep, masked to 32 bits. The only extra work is a side
    /// effect: when the new focus element is this chart and ShouldRedraw reports true,
    /// SetActiveClient(false) is called.
    /// </summary>
    public virtual long ComputeHitMask(ClientData2 clientData, VisualElementState oldState, VisualElementState newState, long eventType, long eventParam, short[] values, PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC target, short posX, short posY, short extra, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext ctx=(__GlobalContext)GlobalContext;
   var result=(long)0L;
   PELTELOR.ElreVia.VisuGenerated.IVisualElementIEC self=null;
      result = ctx.Visuelembase.LeafFocusSearchStep( clientData, oldState, newState, eventType, values, target, posX, posY, extra, this, GlobalContext )&4294967295;
      self = this;
      if ( ReferenceEquals(newState.Element,self) ) {
         if ( ShouldRedraw( GlobalContext ) ) {
            SetActiveClient( false, GlobalContext );
         }
      }

      return result;
    }
    /// <summary>
    /// Paints one curve from its segments in ChartState. Each segment supplies pointCount points as
    /// X/Y short pairs. ChartType 0 draws connected lines in one of three shapes plus optional
    /// point markers. ChartType 1 draws rectangles down to the plot bottom with alternating
    /// colours. A missing or disabled curve draws nothing.
    /// </summary>
    public virtual void DrawCurve(short curveIndex, IVisuPaintContext paint, bool fullRedraw, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext ctx=(__GlobalContext)GlobalContext;
   var segmentIndex=(short)0;
   var startSegment=(short)0;
   var pointIndex=(int)0;
   var valueIndex=(int)0;
   short[] values=null;
   cmpvisuhandler.VisuPoint current=new cmpvisuhandler.VisuPoint( GlobalContext );
   cmpvisuhandler.VisuPoint previous=new cmpvisuhandler.VisuPoint( GlobalContext );
   cmpvisuhandler.VisuPoint lineStart=new cmpvisuhandler.VisuPoint( GlobalContext );
   cmpvisuhandler.VisuPoint lineEnd=new cmpvisuhandler.VisuPoint( GlobalContext );
   var lineStyle=(short)0;
   VisuRectangle bar=new VisuRectangle( GlobalContext );
   var lineWidth=(short)0;
   var color=(long)0L;
   var pointCount=(int)0;
   CurveSegment segment=new CurveSegment( GlobalContext );
   CurveWorkingData curve=null;
      lineStyle = 0;
      bar = new VisuRectangle( GlobalContext );
      lineWidth = 0;
      color = 0;
      pointCount = 0;
      segment = new CurveSegment( GlobalContext );
      curve = null;
      curve = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve( curveIndex, GlobalContext );
      if ( !ReferenceEquals(curve,ctx.Visuelembase.Constants2.NullObject) ) {
         if ( curve.Enabled & (curve.VisuData.ChartType==0|curve.VisuData.ChartType==1|curve.VisuData.ChartType==2) ) {
            // With Scale 1 the segments run from SampleCount-1 down to 0 and are drawn last to
            // first. Otherwise only segment 0 is drawn. Example: SampleCount 3 and Scale 1 draw
            // segments 2, 1, 0.
            if ( curve.VisuData.Scale==1 ) {
               startSegment = (short)(curve.SampleCount-1);
            }
            else {
               startSegment = 0;
            }

            segmentIndex = startSegment;
            while ( !(segmentIndex<0) ) {
               // The point count for the segment comes from GetPointValue. A count of zero or less
               // skips the segment.
               pointCount = GetPointValue( curveIndex, segmentIndex, ChartState, GlobalContext );
               if ( pointCount>0 ) {
                  segment = GetCurveSegment( curveIndex, segmentIndex, GlobalContext );
                  // values holds X at even and Y at odd indices, so valueIndex advances by 2 per
                  // point and pointCount points read 2*pointCount entries.
                  values = segment.Values;
                  if ( !ReferenceEquals(values,ctx.Visuelembase.Constants2.NullObject) ) {
                     lineStyle = NormalizeMode( curve.VisuData.LineStyle, GlobalContext );
                     lineWidth = curve.VisuData.LineWidth;
                     // The line colour comes from curve.MinX. The bar branches reuse it for
                     // even-indexed bars.
                     color = curve.MinX&4294967295;
                     if ( curve.VisuData.ChartType==0 ) {
                        // LineType 0 joins consecutive points with straight lines. The first point
                        // only seeds previous. All three line shapes draw only while
                        // Commands.IsRunning is true.
                        if ( curve.VisuData.LineType==0 ) {
                           if ( ctx.Visuelembase.Commands.IsRunning ) {
                              valueIndex = 0;
                              pointIndex = 0;
                              while ( !(pointIndex>pointCount-1) ) {
                                 current.X = values[valueIndex];
                                 current.Y = values[valueIndex+1];
                                 if ( pointIndex!=0 ) {
                                    ctx.Visufplot.DrawLineWithStyle( paint, previous, current, color, lineWidth, lineStyle, (short)2, (short)2, fullRedraw, GlobalContext );
                                 }

                                 // A deep copy is taken because current is overwritten on the next
                                 // pass. If previous referred to the same object, both line ends
                                 // would be equal.
                                 previous = (cmpvisuhandler.VisuPoint)current.__getDeepCopy( GlobalContext );
                                 valueIndex = valueIndex+2;
                                 pointIndex++;
                              }
                           }
                        }

                        // LineType 1 draws a horizontal step first, then a vertical one. Example:
                        // previous (10,50) and current (20,30) give (10,50)-(20,50) and then
                        // (20,50)-(20,30).
                        if ( curve.VisuData.LineType==1 ) {
                           if ( ctx.Visuelembase.Commands.IsRunning ) {
                              valueIndex = 0;
                              pointIndex = 0;
                              while ( !(pointIndex>pointCount-1) ) {
                                 current.X = values[valueIndex];
                                 current.Y = values[valueIndex+1];
                                 if ( pointIndex!=0 ) {
                                    lineStart = (cmpvisuhandler.VisuPoint)previous.__getDeepCopy( GlobalContext );
                                    lineEnd.X = current.X;
                                    lineEnd.Y = previous.Y;
                                    ctx.Visufplot.DrawLineWithStyle( paint, lineStart, lineEnd, color, lineWidth, lineStyle, (short)2, (short)2, fullRedraw, GlobalContext );
                                    lineStart.X = current.X;
                                    lineStart.Y = previous.Y;
                                    lineEnd = (cmpvisuhandler.VisuPoint)current.__getDeepCopy( GlobalContext );
                                    ctx.Visufplot.DrawLineWithStyle( paint, lineStart, lineEnd, color, lineWidth, lineStyle, (short)2, (short)2, fullRedraw, GlobalContext );
                                 }

                                 previous = (cmpvisuhandler.VisuPoint)current.__getDeepCopy( GlobalContext );
                                 valueIndex = valueIndex+2;
                                 pointIndex++;
                              }
                           }
                        }

                        // LineType 2 draws a vertical step first, then a horizontal one. Example:
                        // previous (10,50) and current (20,30) give (10,50)-(10,30) and then
                        // (10,30)-(20,30).
                        if ( curve.VisuData.LineType==2 ) {
                           if ( ctx.Visuelembase.Commands.IsRunning ) {
                              valueIndex = 0;
                              pointIndex = 0;
                              while ( !(pointIndex>pointCount-1) ) {
                                 current.X = values[valueIndex];
                                 current.Y = values[valueIndex+1];
                                 if ( pointIndex!=0 ) {
                                    lineStart = (cmpvisuhandler.VisuPoint)previous.__getDeepCopy( GlobalContext );
                                    lineEnd.X = previous.X;
                                    lineEnd.Y = current.Y;
                                    ctx.Visufplot.DrawLineWithStyle( paint, lineStart, lineEnd, color, lineWidth, lineStyle, (short)2, (short)2, fullRedraw, GlobalContext );
                                    lineStart.X = previous.X;
                                    lineStart.Y = current.Y;
                                    lineEnd = (cmpvisuhandler.VisuPoint)current.__getDeepCopy( GlobalContext );
                                    ctx.Visufplot.DrawLineWithStyle( paint, lineStart, lineEnd, color, lineWidth, lineStyle, (short)2, (short)2, fullRedraw, GlobalContext );
                                 }

                                 previous = (cmpvisuhandler.VisuPoint)current.__getDeepCopy( GlobalContext );
                                 valueIndex = valueIndex+2;
                                 pointIndex++;
                              }
                           }
                        }

                        // Point markers are drawn for LineType 3 or any non-zero PointStyle, so a
                        // line can carry markers too. Unlike the lines, this call does not depend
                        // on IsRunning.
                        if ( curve.VisuData.LineType==3|!(curve.VisuData.PointStyle==0) ) {
                           DrawPoints( paint, curve, values, pointCount, color, fullRedraw, GlobalContext );
                        }
                     }

                     if ( curve.VisuData.ChartType==1 ) {
                        // BarType 1 makes bars meet at the midpoints between neighbouring X
                        // values. The first bar starts at the plot's left edge, and the last ends
                        // one pixel before its right edge. Example: X values 10, 30, 50 give bars
                        // 10..20, 20..40 and 40..right-1.
                        if ( curve.VisuData.BarType==1 ) {
                           lineStyle = NormalizeMode( 0, GlobalContext );
                           valueIndex = 0;
                           pointIndex = 0;
                           while ( !(pointIndex>pointCount-1) ) {
                              if ( pointIndex==0 ) {
                                 bar.TopLeft.X = ChartState.TooltipHandle.TopLeft.X;
                              }
                              else {
                                 // current and previous serve only as X scratch here. current.X
                                 // takes the preceding point's X and previous.X this point's X.
                                 // Integer division truncates the midpoint.
                                 current.X = values[valueIndex-2];
                                 previous.X = values[valueIndex];
                                 bar.TopLeft.X = (short)(current.X+(previous.X-current.X)/2);
                              }

                              if ( pointIndex+1>pointCount-1 ) {
                                 bar.BottomRight.X = (short)(ChartState.TooltipHandle.BottomRight.X-1);
                              }
                              else {
                                 current.X = values[valueIndex];
                                 previous.X = values[valueIndex+2];
                                 bar.BottomRight.X = (short)(current.X+(previous.X-current.X)/2);
                              }

                              // Each bar runs from the point's Y down to the bottom of the plot
                              // rectangle.
                              bar.TopLeft.Y = values[valueIndex+1];
                              bar.BottomRight.Y = ChartState.TooltipHandle.BottomRight.Y;
                              // Bars alternate colours: odd indices use curve.MinY and even ones
                              // curve.MinX.
                              if ( (__Predefined.__ConversionFunctions.DINT_TO_UINT( pointIndex )&1)!=0 ) {
                                 color = curve.MinY&4294967295;
                              }
                              else {
                                 color = curve.MinX&4294967295;
                              }

                              // The rectangle is drawn with curve.MaxY passed through. A one-pixel
                              // line is then drawn along the bottom edge, inset by one pixel at
                              // each end.
                              ctx.Visufplot.DrawConnectorLine( paint, bar, (short)1, color, curve.MaxY, null, fullRedraw, GlobalContext );
                              lineStart.X = (short)(bar.TopLeft.X+1);
                              lineStart.Y = bar.BottomRight.Y;
                              lineEnd.X = (short)(bar.BottomRight.X-1);
                              lineEnd.Y = bar.BottomRight.Y;
                              ctx.Visufplot.DrawLine( paint, lineStart, lineEnd, color, (short)1, lineStyle, fullRedraw, GlobalContext );
                              valueIndex = valueIndex+2;
                              pointIndex++;
                           }
                        }

                        // BarType 0 draws fixed-width bars centred on each X. lineWidth is reused
                        // as the half-width: LineWidth/2, but at least 2. Example: LineWidth 7
                        // gives 3, so X=100 spans 97..103. LineWidth 1 gives 0, which is raised to
                        // 2.
                        if ( curve.VisuData.BarType==0 ) {
                           lineStyle = NormalizeMode( 0, GlobalContext );
                           lineWidth = (short)(curve.VisuData.LineWidth/2);
                           if ( lineWidth<(short)2 ) {
                              lineWidth = (short)2;
                           }

                           valueIndex = 0;
                           pointIndex = 0;
                           while ( !(pointIndex>pointCount-1) ) {
                              bar.TopLeft.X = (short)(values[valueIndex]-lineWidth);
                              // Edges are clamped to the plot rectangle: no further left than its
                              // left edge and no further right than its right edge minus 1.
                              if ( bar.TopLeft.X<ChartState.TooltipHandle.TopLeft.X ) {
                                 bar.TopLeft.X = ChartState.TooltipHandle.TopLeft.X;
                              }

                              bar.BottomRight.X = (short)(values[valueIndex]+lineWidth);
                              if ( bar.BottomRight.X>=ChartState.TooltipHandle.BottomRight.X ) {
                                 bar.BottomRight.X = (short)(ChartState.TooltipHandle.BottomRight.X-1);
                              }

                              bar.TopLeft.Y = values[valueIndex+1];
                              bar.BottomRight.Y = ChartState.TooltipHandle.BottomRight.Y;
                              if ( (__Predefined.__ConversionFunctions.DINT_TO_UINT( pointIndex )&1)!=0 ) {
                                 color = curve.MinY&4294967295;
                              }
                              else {
                                 color = curve.MinX&4294967295;
                              }

                              ctx.Visufplot.DrawConnectorLine( paint, bar, (short)1, color, curve.MaxY, null, fullRedraw, GlobalContext );
                              lineStart.X = (short)(bar.TopLeft.X+1);
                              lineStart.Y = bar.BottomRight.Y;
                              lineEnd.X = (short)(bar.BottomRight.X-1);
                              lineEnd.Y = bar.BottomRight.Y;
                              ctx.Visufplot.DrawLine( paint, lineStart, lineEnd, color, (short)1, lineStyle, fullRedraw, GlobalContext );
                              valueIndex = valueIndex+2;
                              pointIndex++;
                           }
                        }
                     }
                  }
               }

               segmentIndex--;
            }
         }
      }

      return;
    }
  /// <summary>
  /// Limits value to 32767. The first overflow is reported only once, guarded by HasLabel. Values below
  /// the short range are passed to DINT_TO_INT unchanged.
  /// </summary>
  public virtual short ClampToShort(int value, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext ctx=(__GlobalContext)GlobalContext;
   var result=(short)0;
   var maxValue=(short)0;
      maxValue = 32767;
      if ( value>maxValue ) {
         if ( !HasLabel ) {
            HasLabel = true;
            ctx.Visuelembase.ReportError( LogPrefix, Accessor.GetMessageText( ctx.Visuelemxychart.MessageIds.MessageId26, false, GlobalContext ), ctx.Cmplog.EventFlags.FlagB, GlobalContext );
         }

         result = maxValue;
      }
      else {
         result = __Predefined.__ConversionFunctions.DINT_TO_INT( value );
      }

      return result;
    }
  /// <summary>
  /// Stores count as the point count of one segment of ChartState.SeriesSettings[curveIndex]. When
  /// any check fails, the method returns without changing anything.
  /// </summary>
  public virtual void SetPointValue(int count, short curveIndex, short segmentIndex, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext ctx=(__GlobalContext)GlobalContext;
   CurveSegment segment=null;
   CurveWorkingData curve=null;
      if ( curveIndex>=0 & curveIndex<=CurveCount ) {
         curve = (CurveWorkingData)DataProvider.GetPntWorkingDataCurve( curveIndex, GlobalContext );
         if ( !ReferenceEquals(curve,ctx.Visuelembase.Constants2.NullObject) ) {
            // The segment index is bounded by curve.SampleCount, the same range DrawCurve walks.
            if ( segmentIndex>=0 & segmentIndex<curve.SampleCount ) {
               if ( !ReferenceEquals(ChartState.SeriesSettings[curveIndex].Segments,ctx.Visuelembase.Constants2.NullObject) ) {
                  segment = ChartState.SeriesSettings[curveIndex].Segments[segmentIndex];
                  // A segment without a Values buffer keeps its old count, so no count is recorded
                  // for a segment that has no point storage.
                  if ( !ReferenceEquals(segment.Values,ctx.Visuelembase.Constants2.NullObject) ) {
                     segment.Count = count;
                  }
               }
            }
         }
      }

      return;
    }
  /// <summary>
  /// Paints the whole element in a fixed order. The order is background, axes and their grids, then
  /// the curve and grid passes, selection and axis curves, the remaining curve and grid passes, and
  /// the chart area last. Every pass gets a fresh paint context from Plot. The method returns true.
  /// </summary>
  public override bool DrawElement(long flags, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {
      __GlobalContext ctx=(__GlobalContext)GlobalContext;
   var result=false;
   IVisuPaintContext paint=null;
   var axisIndex=(short)0;
   VisuRectangle area=new VisuRectangle( GlobalContext );
   ChildSlots gridSlots=new ChildSlots( GlobalContext );
   var imageMode=(short)0;
   var recalculated=false;
   XyChartAxisWorkingData axis=null;
   VisuRectangle clipRect=new VisuRectangle( GlobalContext );
   RenderTarget target=null;
      Plot.SetElements( Data.GlobalData.ChartMath, Data, Data.PaintBuffer, GlobalContext );
      // When the commands are not running, the layout is computed here with panning off.
      // recalculated is then true and is passed to every paint call below.
      if ( !ctx.Visuelembase.Commands.IsRunning ) {
         ComputeLayout( Connection, false, GlobalContext );
         UpdateAxisSelection( GlobalContext );
         LayoutDataLabels( GlobalContext );
         SyncAxes( GlobalContext );
         recalculated = true;
      }

      // With a non-empty Footer, ImageStyle 1 maps to mode 0, style 0 to mode 1, and style 2 or
      // any other value to mode 2. Otherwise imageMode keeps its initial 0.
      if ( !Footer.Equals( "" ) ) {
         if ( AxisConfig.ImageStyle==1 ) {
            imageMode = 0;
         }
         else if ( AxisConfig.ImageStyle==0 ) {
            imageMode = 1;
         }
         else if ( AxisConfig.ImageStyle==2 ) {
            imageMode = 2;
         }
         else {
            imageMode = 2;
         }
      }

      DefaultStyle.SetText( Footer, imageMode, AxisConfig.ImageTransparentColor, ChartState.ZoomHandle, GlobalContext );
      // area copies the WorkingRect corners with the bottom-right moved one past the corner.
      // Example: corners (0,0)-(99,49) give area (0,0)-(100,50).
      area.TopLeft.X = WorkingRect.Items[ctx.Visuelembase.Constants2.CornerTopLeft].X;
      area.TopLeft.Y = WorkingRect.Items[ctx.Visuelembase.Constants2.CornerTopLeft].Y;
      area.BottomRight.X = (short)(WorkingRect.Items[ctx.Visuelembase.Constants2.CornerBottomRight].X+1);
      area.BottomRight.Y = (short)(WorkingRect.Items[ctx.Visuelembase.Constants2.CornerBottomRight].Y+1);
      paint = Plot.BeginDrawingFromHandler( area, GlobalContext );
      DefaultStyle.Paint( paint, recalculated, GlobalContext );
      target = paint.GetBrush( GlobalContext );
      // target may be null. clipRect is a clone of area and is kept so the same rectangle can be
      // passed to target again after DrawCurves2.
      if ( !ReferenceEquals(target,ctx.Visuelembase.Constants2.NullObject) ) {
         clipRect = Data.GlobalData.ChartMath.CloneBounds( area, GlobalContext );
         target.of( clipRect, GlobalContext );
      }

      axisIndex = 0;
      // Each enabled axis paints into the area from its plot settings' handler 0. Its grid is
      // painted only when its Position is non-zero and the matching ChartState main point has a
      // positive width.
      while ( !(axisIndex>AxisCount) ) {
         axis = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis( axisIndex, GlobalContext );
         if ( !ReferenceEquals(axis,ctx.Visuelembase.Constants2.NullObject) ) {
            if ( axis.IsEnabled ) {
               area = axis.CurrentPlotSettings.GetEventHandler( 0, GlobalContext );
               paint = Plot.BeginDrawingFromHandler( area, GlobalContext );
               axis.CurrentPlotSettings.Paint( paint, recalculated, GlobalContext );
               if ( axis.VisuSettings.Position!=0 ) {
                  if ( ChartState.AxisSettings[axisIndex].MainPoint.Width>0 ) {
                     gridSlots = axis.GridDescriptor.GetBaseElement( GlobalContext );
                     paint = Plot.BeginDrawingFromElement( gridSlots, GlobalContext );
                     axis.GridDescriptor.Paint( paint, recalculated, GlobalContext );
                  }
               }
            }
         }

         axisIndex++;
      }

      paint = Plot.BeginDrawingFromHandler( ChartState.TooltipHandle, GlobalContext );
      DrawCurves( paint, recalculated, GlobalContext );
      // ShowGrid decides whether grid lines come before or after the selection, axis curves and
      // running-only curve pass. Exactly one of the two DrawGridLines calls runs.
      if ( AxisConfig.ShowGrid ) {
         paint = Plot.BeginDrawingFromHandler( ChartState.TooltipHandle, GlobalContext );
         DrawGridLines( paint, recalculated, GlobalContext );
      }

      paint = Plot.BeginDrawingFromHandler( ChartState.TooltipHandle, GlobalContext );
      DrawSelection( paint, recalculated, GlobalContext );
      axisIndex = 0;
      while ( !(axisIndex>AxisCount) ) {
         axis = (XyChartAxisWorkingData)DataProvider.GetPntWorkingDataAxis( axisIndex, GlobalContext );
         if ( !ReferenceEquals(axis,ctx.Visuelembase.Constants2.NullObject) ) {
            if ( axis.IsEnabled ) {
               area = axis.CurrentPlotSettings.GetEventHandler( 0, GlobalContext );
               paint = Plot.BeginDrawingFromHandler( area, GlobalContext );
               PaintAxisCurves( paint, axisIndex, recalculated, GlobalContext );
            }
         }

         axisIndex++;
      }

      // The second DrawCurves overload runs only while the commands are running.
      if ( ctx.Visuelembase.Commands.IsRunning ) {
         paint = Plot.BeginDrawingFromHandler( ChartState.TooltipHandle, GlobalContext );
         DrawCurves( paint, true, recalculated, GlobalContext );
      }

      if ( !AxisConfig.ShowGrid ) {
         paint = Plot.BeginDrawingFromHandler( ChartState.TooltipHandle, GlobalContext );
         DrawGridLines( paint, recalculated, GlobalContext );
      }

      paint = Plot.BeginDrawingFromHandler( ChartState.TooltipHandle, GlobalContext );
      DrawCurves2( paint, recalculated, GlobalContext );
      // The second call on target uses the same clipRect and comes after DrawCurves2, so
      // DrawChartArea runs after that pair of target calls.
      if ( !ReferenceEquals(target,ctx.Visuelembase.Constants2.NullObject) ) {
         target.ps( clipRect, GlobalContext );
      }

      paint = Plot.BeginDrawingFromHandler( ChartState.TooltipHandle, GlobalContext );
      DrawChartArea( paint, recalculated, GlobalContext );
      result = true;
      return result;
    }
  }
}
