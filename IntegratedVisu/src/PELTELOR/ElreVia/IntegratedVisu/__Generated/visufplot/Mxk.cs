/*
 * Draws a data series as a step line: each point is joined to the one before by a horizontal run
 * at the old height and then a vertical run up or down to the new point. Where the vertical run
 * crosses the configured lower or upper bound, it is split so each piece takes its zone's pen
 * color. Draw walks the points, skips ones that land too close on screen, and hands each vertical
 * piece to mly, which draws only when the legend reports neither end's Y value as null. The
 * constructor runs Reset, which runs __init; __getDeepCopy builds a fresh instance and fills it
 * through __MOVE.
 */
using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
  ///<summary>
  /// class Mxk
  ///FUNCTION_BLOCK Mxk
  ///EXTENDS Muu
  ///IMPLEMENTS Msw <br />
  ///NoDoc: RuntimeSystet internal use only 
  ///</summary>
  public class Mxk : PlotSeriesBase, IPlotDrawable
  {
    ///<summary>
    /// public FUNCTION_BLOCK Mxk()
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public Mxk(IGlobalContext GlobalContext) : base(GlobalContext)
    {
      __GlobalContext __globCtx = (__GlobalContext)GlobalContext;
      // Reset is called with both flags false; it only reruns __init, and its result is not used
      // here.
      this.Reset(false, false, (IGlobalContext)GlobalContext);
    } //public FUNCTION_BLOCK Mxk()

    ///<summary>
    /// public override void __init(IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public override void __init(IGlobalContext GlobalContext)
    {
      base.__init(GlobalContext);
      __GlobalContext __globCtx = (__GlobalContext)GlobalContext;
    } //public override void __init(IGlobalContext GlobalContext)

    ///<summary>
    /// public override object __getDeepCopy(IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public override object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __globCtx = (__GlobalContext)GlobalContext;
      // The copy is built through the constructor so it starts initialised, and __MOVE then
      // overwrites its state from this instance.
      Mxk __copyObject = new Mxk(GlobalContext);
      __copyObject.__MOVE(this, (IGlobalContext)GlobalContext);
      return __copyObject;
    }//public override object __getDeepCopy(IGlobalContext GlobalContext)

    ///<summary>
    /// public override void __MOVE(object obj, IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public override void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Mxk __MOVECTX = (Mxk)obj;
      this.Owner = __MOVECTX.Owner;
      // Of the members set here, only OwnedPen is deep-copied; Owner, Pen, Data, ExtendedData and
      // UsesExtendedData are assigned as they stand.
      this.OwnedPen = (PlotPen)__MOVECTX.OwnedPen.__getDeepCopy((IGlobalContext)GlobalContext);
      this.Pen = __MOVECTX.Pen;
      this.Data = __MOVECTX.Data;
      this.ExtendedData = __MOVECTX.ExtendedData;
      this.UsesExtendedData = __MOVECTX.UsesExtendedData;
    }// public override void __MOVE(object obj, IGlobalContext GlobalContext)

    ///<summary>
    /// public override bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public override bool Reset(bool crs, bool baj, IGlobalContext GlobalContext)
    { 
      // Reset only reruns __init and always returns false; both flag arguments are ignored.
      this.__init((IGlobalContext)GlobalContext);
      
      bool retVal = default(bool);
      return retVal;
    }// public override bool arm(bool crs, bool baj, IGlobalContext GlobalContext)

    ///<summary>
    /// public virtual void mly(IDrawContext mrc, Mql mxp, Mql mxq, Mvc mxr, Mvc mxs, short vi, IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public virtual void mly(IDrawContext mrc, PlotVector mxp, PlotVector mxq, DataPoint mxr, DataPoint mxs, short vi, IGlobalContext GlobalContext)
    { 
      __GlobalContext __globCtx = (__GlobalContext)GlobalContext;
      // The endpoints are deep-copied on entry, so the drawing call works on private copies and
      // nothing it does reaches the caller's objects.
      mxp = (PlotVector)mxp.__getDeepCopy((IGlobalContext)GlobalContext);
      mxq = (PlotVector)mxq.__getDeepCopy((IGlobalContext)GlobalContext);
      mxr = (DataPoint)mxr.__getDeepCopy((IGlobalContext)GlobalContext);
      mxs = (DataPoint)mxs.__getDeepCopy((IGlobalContext)GlobalContext);
      IDrawContext4 drawContext4 = default(IDrawContext4);
      
      // The segment is skipped when either data end has a Y value the legend reports as null, so
      // gaps in the data leave gaps in the line. Only the data values are tested; the screen
      // points are drawn as given.
      if ((((!__globCtx.Visufplot.PlotElements.Legend.IsNullValue( (float)(mxr.YValue), (IGlobalContext)GlobalContext)) & (!__globCtx.Visufplot.PlotElements.Legend.IsNullValue( (float)(mxs.YValue), (IGlobalContext)GlobalContext)))))
      { 
        // A context that also implements IDrawContext4 gets DrawLine2 with the vi argument; any
        // other context falls back to DrawLine, which takes no such argument.
        if ( (drawContext4 = mrc as IDrawContext4) != null )
          drawContext4.DrawLine2(Pen, mxp, mxq, vi, (IGlobalContext)GlobalContext);
        else
          mrc.DrawLine(Pen, mxp, mxq, (IGlobalContext)GlobalContext);
      }
    }// public virtual void mly(IDrawContext mrc, Mql mxp, Mql mxq, Mvc mxr, Mvc mxs, short vi, IGlobalContext GlobalContext)

    ///<summary>
    /// public override void alb(IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public override void Release(IGlobalContext GlobalContext)
    { 
    }// public override void alb(IGlobalContext GlobalContext)

    ///<summary>
    /// public virtual void Draw(IDrawContext mrc, IVisuStructCSTransform2D msx, Msc msy, IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public virtual void Draw(IDrawContext mrc, IVisuStructCSTransform2D msx, PlotConfig msy, IGlobalContext GlobalContext)
    { 
      __GlobalContext __globCtx = (__GlobalContext)GlobalContext;
      // The config is deep-copied so nothing done to it during drawing reaches the caller's
      // object.
      msy = (PlotConfig)msy.__getDeepCopy((IGlobalContext)GlobalContext);
      IVisuStructCSTransform2D2 transform = default(IVisuStructCSTransform2D2);
      int count = default(int);
      int index = default(int);
      // Each value/point pair holds a data-space point and its screen-space image from
      // ApplyToPoint2. The corner, crossing and segment-start pairs are reused for every step.
      DataPoint curValue = new DataPoint(GlobalContext);
      PlotVector curPoint = new PlotVector(GlobalContext);
      DataPoint prevValue = new DataPoint(GlobalContext);
      PlotVector prevPoint = new PlotVector(GlobalContext);
      DataPoint cornerValue = new DataPoint(GlobalContext);
      PlotVector cornerPoint = new PlotVector(GlobalContext);
      DataPoint segmentStartValue = new DataPoint(GlobalContext);
      PlotVector segmentStartPoint = new PlotVector(GlobalContext);
      DataPoint lowerCrossValue = new DataPoint(GlobalContext);
      PlotVector lowerCrossPoint = new PlotVector(GlobalContext);
      DataPoint upperCrossValue = new DataPoint(GlobalContext);
      PlotVector upperCrossPoint = new PlotVector(GlobalContext);
      // prevRange and curRange hold the zone index from rlw. The branches below read 0, 1 and 2,
      // with LowerBound separating 0 from 1 and UpperBound separating 1 from 2.
      short prevRange = default(short);
      short curRange = default(short);
      IPlotData plotData = default(IPlotData);
      int startIndex = default(int);
      IDrawContext4 drawContext4 = default(IDrawContext4);
      bool hasDrawContext4 = default(bool);
      short lineStyle = default(short);
      
      plotData = msy.Data;
      // Nothing is drawn unless the transform also implements IVisuStructCSTransform2D2, because
      // ApplyToPoint2 is needed for every point.
      if ( (transform = msx as IVisuStructCSTransform2D2) != null )
      { 
        // The data is bound before GetCount and before any GetPoint call.
        BindData( msy.Data, (IGlobalContext)GlobalContext);
        hasDrawContext4 = !( ( (drawContext4 = mrc as IDrawContext4)) == null);
        // msy.Scale is converted to an int and passed as the style argument of every mly and
        // DrawLine2 call.
        lineStyle = __ConversionFunctions.USINT_TO_INT( msy.Scale );
        count = msy.Data.GetCount( (IGlobalContext)GlobalContext);
        
        // An empty series draws nothing, and the pen configuration is not even applied.
        if ( ((0) != (count)) )
        {
          Pen.ApplyConfig(msy.PenConfig, (IGlobalContext)GlobalContext);
          
          startIndex = 0;
          // Leading points whose Y value is null are stepped over to find the first point to draw
          // from. startIndex then moves one past that point, so the main loop begins with the
          // point after it.
          prevValue = this.GetPoint(startIndex, (IGlobalContext)GlobalContext);
          while ((__globCtx.Visufplot.PlotElements.Legend.IsNullValue( (float)(prevValue.YValue), (IGlobalContext)GlobalContext) & ((startIndex) < (count))))
          { 
            startIndex++;
            prevValue = this.GetPoint(startIndex, (IGlobalContext)GlobalContext);
          } //while
          startIndex++;
          prevPoint = (PlotVector)transform.ApplyToPoint2(prevValue, (IGlobalContext)GlobalContext);
          prevRange = __globCtx.Visufplot.rlw( (float)(prevValue.YValue), msy, (IGlobalContext)GlobalContext);
          
          // The first point's zone sets the pen color, and DrawSeries is called at that point with
          // that color before any line is drawn.
          Pen.SetColor(__globCtx.Visufplot.GetZonePenColor( prevRange, msy, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
          Owner.DrawSeries(mrc, prevPoint, Pen.GetColor( (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
          
          index = startIndex;
          while ( ((index) <= ((count) - (1))) )
          { 
            curValue = this.GetPoint(index, (IGlobalContext)GlobalContext);
            curPoint = (PlotVector)transform.ApplyToPoint2(curValue, (IGlobalContext)GlobalContext);
            // A point is skipped when its screen distance from the last drawn point is below
            // Poe.pof, unless it is the final point, which is always handled. Example: if Poe.pof
            // were 2 and point 3 of 10 lay 1.5 units away, nothing would be drawn and prevPoint
            // would stay put, so point 4 is measured from the same place.
            if ( !((__globCtx.Visufplot.VectorLength( __globCtx.Visufplot.VectorSub(curPoint, prevPoint, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext) < __globCtx.Visufplot.Poe.pof) & ((index + 1) < count)) )
            {
              // A null Y value inherits the previous zone, so no color change is triggered. mly
              // then refuses the vertical piece because one end is null, but the horizontal run is
              // still drawn.
              if ( __globCtx.Visufplot.PlotElements.Legend.IsNullValue( (float)(curValue.YValue), (IGlobalContext)GlobalContext) )
              {
                curRange = prevRange;
              }
              else
              { 
                curRange = __globCtx.Visufplot.rlw( (float)(curValue.YValue), msy, (IGlobalContext)GlobalContext);
              }
              
              // The corner sits at the new point's X and the old point's Y. For the data copy only
              // YValue is set, which is the one field mly reads.
              cornerPoint.X = (float)( (curPoint.X) );
              cornerPoint.Y = (float)( (prevPoint.Y) );
              cornerValue.YValue = (float)( (prevValue.YValue) );
              
              // The horizontal run from the previous point to the corner is drawn with the pen
              // still in the previous zone's color and is not checked for null values.
              if ( (hasDrawContext4) )
              { 
                drawContext4.DrawLine2(Pen, prevPoint, cornerPoint, lineStyle, (IGlobalContext)GlobalContext);
              }
              else
              {
                mrc.DrawLine(Pen, prevPoint, cornerPoint, (IGlobalContext)GlobalContext);
              }
              
              // In the same zone, the whole vertical run from the corner to the new point is drawn
              // in one piece.
              if ( ((prevRange) == (curRange)) )
              { 
                this.mly(mrc, cornerPoint, curPoint, cornerValue, curValue, lineStyle, (IGlobalContext)GlobalContext);
              }
              else
              {
                // The segment start is cleared first. Each branch then leaves it at the last bound
                // crossing it drew to, which is where the final piece in the new zone's color
                // begins.
                segmentStartValue.YValue = 0f;
                segmentStartPoint.X = 0f;
                segmentStartPoint.Y = 0f;
                
                // When leaving zone 0, the run crosses LowerBound first; if it ends in zone 2 it
                // continues to UpperBound in zone 1's color. Example: going from 0 to 2 draws
                // corner to lower crossing in zone 0 color, lower to upper crossing in zone 1
                // color, then upper crossing to the point in zone 2 color.
                if ( ((0) == (prevRange)) )
                { 
                  // Crossing points take the new point's X so they lie on the vertical run, with Y
                  // set to the bound.
                  lowerCrossValue.XValue = curValue.XValue;
                  lowerCrossValue.YValue = (float)( (msy.LowerBound.Value) );
                  lowerCrossPoint = (PlotVector)transform.ApplyToPoint2(lowerCrossValue, (IGlobalContext)GlobalContext);
                  
                  this.mly(mrc, cornerPoint, lowerCrossPoint, cornerValue, lowerCrossValue, lineStyle, (IGlobalContext)GlobalContext);
                  segmentStartPoint = (PlotVector)lowerCrossPoint.__getDeepCopy((IGlobalContext)GlobalContext);
                  segmentStartValue = (DataPoint)lowerCrossValue.__getDeepCopy((IGlobalContext)GlobalContext);
                  
                  if ( ((2) == (curRange)) )
                  { 
                    upperCrossValue.XValue = curValue.XValue;
                    upperCrossValue.YValue = (float)( (msy.UpperBound.Value) );
                    upperCrossPoint = (PlotVector)transform.ApplyToPoint2(upperCrossValue, (IGlobalContext)GlobalContext);
                    
                    Pen.SetColor(__globCtx.Visufplot.GetZonePenColor( 1, msy, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
                    this.mly(mrc, lowerCrossPoint, upperCrossPoint, lowerCrossValue, upperCrossValue, lineStyle, (IGlobalContext)GlobalContext);
                    segmentStartPoint = (PlotVector)upperCrossPoint.__getDeepCopy((IGlobalContext)GlobalContext);
                    segmentStartValue = (DataPoint)upperCrossValue.__getDeepCopy((IGlobalContext)GlobalContext);
                  } //if ( ((2) == (curRange)) )
                } //if ( ((0) == (prevRange)) )
                else
                {
                  // From zone 1 only one bound is crossed: LowerBound when going to 0, UpperBound
                  // when going to 2.
                  if ( ((1) == (prevRange)) )
                  { 
                    if ( ((0) == (curRange)) )
                    { 
                      lowerCrossValue.XValue = curValue.XValue;
                      lowerCrossValue.YValue = (float)( (msy.LowerBound.Value) );
                      lowerCrossPoint = (PlotVector)transform.ApplyToPoint2(lowerCrossValue, (IGlobalContext)GlobalContext);
                      
                      this.mly(mrc, cornerPoint, lowerCrossPoint, cornerValue, lowerCrossValue, lineStyle, (IGlobalContext)GlobalContext);
                      segmentStartPoint = (PlotVector)lowerCrossPoint.__getDeepCopy((IGlobalContext)GlobalContext);
                      segmentStartValue = (DataPoint)lowerCrossValue.__getDeepCopy((IGlobalContext)GlobalContext);
                    } //if ( ((0) == (curRange)) )
                    else
                    {
                      if ( ((2) == (curRange)) )
                      { 
                        upperCrossValue.XValue = curValue.XValue;
                        upperCrossValue.YValue = (float)( (msy.UpperBound.Value) );
                        upperCrossPoint = (PlotVector)transform.ApplyToPoint2(upperCrossValue, (IGlobalContext)GlobalContext);
                        
                        this.mly(mrc, cornerPoint, upperCrossPoint, cornerValue, upperCrossValue, lineStyle, (IGlobalContext)GlobalContext);
                        segmentStartPoint = (PlotVector)upperCrossPoint.__getDeepCopy((IGlobalContext)GlobalContext);
                        segmentStartValue = (DataPoint)upperCrossValue.__getDeepCopy((IGlobalContext)GlobalContext);
                      } //if ( ((2) == (curRange)) )
                    } //else
                  } //if ( ((1) == (prevRange)) )
                  else
                  {
                    // When leaving zone 2, the run crosses UpperBound first. If it ends in zone 0
                    // it also passes LowerBound, with the middle piece drawn in zone 1's color.
                    if ( ((2) == (prevRange)) )
                    { 
                      upperCrossValue.XValue = curValue.XValue;
                      upperCrossValue.YValue = (float)( (msy.UpperBound.Value) );
                      upperCrossPoint = (PlotVector)transform.ApplyToPoint2(upperCrossValue, (IGlobalContext)GlobalContext);
                      
                      this.mly(mrc, cornerPoint, upperCrossPoint, cornerValue, upperCrossValue, lineStyle, (IGlobalContext)GlobalContext);
                      segmentStartPoint = (PlotVector)upperCrossPoint.__getDeepCopy((IGlobalContext)GlobalContext);
                      segmentStartValue = (DataPoint)upperCrossValue.__getDeepCopy((IGlobalContext)GlobalContext);
                      
                      if ( ((0) == (curRange)) )
                      { 
                        lowerCrossValue.XValue = curValue.XValue;
                        lowerCrossValue.YValue = (float)( (msy.LowerBound.Value) );
                        lowerCrossPoint = (PlotVector)transform.ApplyToPoint2(lowerCrossValue, (IGlobalContext)GlobalContext);
                        
                        Pen.SetColor(__globCtx.Visufplot.GetZonePenColor( 1, msy, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
                        this.mly(mrc, upperCrossPoint, lowerCrossPoint, upperCrossValue, lowerCrossValue, lineStyle, (IGlobalContext)GlobalContext);
                        segmentStartPoint = (PlotVector)lowerCrossPoint.__getDeepCopy((IGlobalContext)GlobalContext);
                        segmentStartValue = (DataPoint)lowerCrossValue.__getDeepCopy((IGlobalContext)GlobalContext);
                      } //if ( ((0) == (curRange)) )
                    } //if ( ((2) == (prevRange)) )
                  } //else
                } //else
                
                // The last piece, from the final crossing to the new point, uses the new zone's
                // color. That color stays on the pen for the marker and the next horizontal run.
                Pen.SetColor(__globCtx.Visufplot.GetZonePenColor( curRange, msy, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
                this.mly(mrc, segmentStartPoint, curPoint, segmentStartValue, curValue, lineStyle, (IGlobalContext)GlobalContext);
              } //else
              
              // DrawSeries is called at each drawn point with the pen's current color.
              Owner.DrawSeries(mrc, curPoint, Pen.GetColor( (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
              
              // Only drawn points become the new previous point; skipped points leave prevValue,
              // prevPoint and prevRange as they were.
              prevValue = (DataPoint)curValue.__getDeepCopy((IGlobalContext)GlobalContext);
              prevPoint = (PlotVector)curPoint.__getDeepCopy((IGlobalContext)GlobalContext);
              prevRange = curRange;
            }
            index++;
          } //while ( ((index) <= ((count) - (1))) )
        } //if ( ((0) != (count)) )
      } //if ( (transform = msx as IVisuStructCSTransform2D2) != null )
    }// public virtual void Draw(IDrawContext mrc, IVisuStructCSTransform2D msx, Msc msy, IGlobalContext GlobalContext)
    }// public class Mxk : Muu, Msw
}
