/*
 * Draws a plot's data as a polyline whose pen colour follows the zone each sample falls in, with
 * zone 0 on the msy.LowerBound side, zone 2 on the msy.UpperBound side and zone 1 between them.
 * Draw skips leading null samples, thins the rest by screen distance, and calls mwe for points
 * that stay in one zone, ending each run with mwc. When two drawn samples lie in different zones,
 * mwo interpolates where the data crosses each bound, and Draw strokes each piece with DrawLine in
 * its zone's colour before starting a new run. The constructor resets state through arm and
 * __init, and __getDeepCopy fills a fresh instance through __MOVE.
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
  /// class Mvw
  ///FUNCTION_BLOCK Mvw <br />
  ///NoDoc: RuntimeSystet internal use only 
  ///</summary>
  public class Mvw : Mvx, IPlotDrawable
  {
    ///<summary>
    /// public FUNCTION_BLOCK Mvw()
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public Mvw(IGlobalContext GlobalContext) : base(GlobalContext)
    {
      __GlobalContext __globCtx = (__GlobalContext)GlobalContext;
      // arm runs __init, which first runs Mvx's __init, so a new Mvw starts from the base's
      // initial state; arm's two flags are not read.
      this.arm(false, false, (IGlobalContext)GlobalContext);
    } //public FUNCTION_BLOCK Mvw()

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
      Mvw __copyObject = new Mvw(GlobalContext);
      // Copying goes entirely through __MOVE, so any field added to the class must also be copied
      // there.
      __copyObject.__MOVE(this, (IGlobalContext)GlobalContext);
      return __copyObject;
    }//public override object __getDeepCopy(IGlobalContext GlobalContext)

    ///<summary>
    /// public override void __MOVE(object obj, IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public override void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Mvw __MOVECTX = (Mvw)obj;
      this.mte = __MOVECTX.mte;
      // Only mui is deep-copied, and mvy is copied element by element into the new object's own
      // array; the other fields are assigned directly.
      this.mui = (PlotPen)__MOVECTX.mui.__getDeepCopy((IGlobalContext)GlobalContext);
      this.mun = __MOVECTX.mun;
      this.muv = __MOVECTX.muv;
      this.muw = __MOVECTX.muw;
      this.mux = __MOVECTX.mux;
      __ArrayCopy.__MOVE(__MOVECTX.mvy, this.mvy, (IGlobalContext)GlobalContext);
      this.mvz = __MOVECTX.mvz;
      this.mwa = __MOVECTX.mwa;
    }// public override void __MOVE(object obj, IGlobalContext GlobalContext)

    ///<summary>
    /// public override bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public override bool arm(bool crs, bool baj, IGlobalContext GlobalContext)
    { 
      this.__init((IGlobalContext)GlobalContext);
      
      bool retVal = default(bool);
      return retVal;
    }// public override bool arm(bool crs, bool baj, IGlobalContext GlobalContext)

    ///<summary>
    /// public virtual Mvc mwo(Mvc mxb, Mvc mxc, float cdl, IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public virtual DataPoint mwo(DataPoint mxb, DataPoint mxc, float cdl, IGlobalContext GlobalContext)
    { 
      __GlobalContext __globCtx = (__GlobalContext)GlobalContext;
      // The helper calls below receive these copies, never the caller's objects.
      mxb = (DataPoint)mxb.__getDeepCopy((IGlobalContext)GlobalContext);
      mxc = (DataPoint)mxc.__getDeepCopy((IGlobalContext)GlobalContext);
      DataPoint retVal = new DataPoint(GlobalContext);
      DataPoint delta = new DataPoint(GlobalContext);
      float ratio = default(float);
      
      // Interpolate the point on the segment where the value reaches cdl.
      delta = __globCtx.Visufplot.mxd(mxc, mxb, (IGlobalContext)GlobalContext);
      // ratio is how far along delta's Y span cdl lies, measured from mxb: with mxb.YValue 10,
      // delta.YValue 20 and cdl 15, ratio is (15 - 10) / 20 = 0.25. A zero delta.YValue does not
      // throw; float division gives an infinity, or NaN when cdl equals mxb.YValue.
      ratio = (float)( ((cdl) - (mxb.YValue)) / (delta.YValue));
      // Draw passes either the two samples on each side of a zone change, or an earlier crossing
      // and the current sample.
      retVal = __globCtx.Visufplot.mxe(mxb, __globCtx.Visufplot.mxf((float)(ratio), delta, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
      return retVal;
    }// public virtual Mvc mwo(Mvc mxb, Mvc mxc, float cdl, IGlobalContext GlobalContext)

    ///<summary>
    /// public override void alb(IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public override void alb(IGlobalContext GlobalContext)
    { 
    }// public override void alb(IGlobalContext GlobalContext)

    ///<summary>
    /// public virtual void Draw(IDrawContext mrc, IVisuStructCSTransform2D msx, Msc msy, IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public virtual void Draw(IDrawContext mrc, IVisuStructCSTransform2D msx, PlotConfig msy, IGlobalContext GlobalContext)
    { 
      __GlobalContext __globCtx = (__GlobalContext)GlobalContext;
      msy = (PlotConfig)msy.__getDeepCopy((IGlobalContext)GlobalContext);
      IVisuStructCSTransform2D2 transform = default(IVisuStructCSTransform2D2);
      DataPoint curValue = new DataPoint(GlobalContext);
      PlotVector curPoint = new PlotVector(GlobalContext);
      DataPoint prevValue = new DataPoint(GlobalContext);
      PlotVector prevPoint = new PlotVector(GlobalContext);
      DataPoint lowerCrossValue = new DataPoint(GlobalContext);
      PlotVector lowerCrossPoint = new PlotVector(GlobalContext);
      DataPoint upperCrossValue = new DataPoint(GlobalContext);
      PlotVector upperCrossPoint = new PlotVector(GlobalContext);
      PlotVector segmentStart = new PlotVector(GlobalContext);
      short curRange = default(short);
      short prevRange = default(short);
      int count = default(int);
      int index = default(int);
      int startIndex = default(int);
      IPlotData plotData = default(IPlotData);
      
      plotData = msy.Data;
      // ApplyToPoint2 comes from IVisuStructCSTransform2D2, so with any other transform Draw draws
      // nothing.
      if ( (transform = msx as IVisuStructCSTransform2D2) != null )
      { 
        muy( msy.Data, (IGlobalContext)GlobalContext);
        count = msy.Data.GetCount( (IGlobalContext)GlobalContext);
        
        // With no samples the pen is not configured, nothing is drawn and mwc is not called.
        if ( ((0) != (count)) )
        {
          mun.ApplyConfig(msy.PenConfig, (IGlobalContext)GlobalContext);
          
          startIndex = 0;
          prevValue = this.mva(startIndex, (IGlobalContext)GlobalContext);
          // Leading null samples are skipped: if mva gives null Y values for indices 0 and 1 and a
          // value for 2, the loop stops with startIndex 2 and prevValue holding that value.
          while ((__globCtx.Visufplot.PlotElements.Legend.IsNullValue( (float)(prevValue.YValue), (IGlobalContext)GlobalContext) & ((startIndex) < (count))))
          { 
            startIndex++;
            prevValue = this.mva(startIndex, (IGlobalContext)GlobalContext);
          } //while
          // startIndex now points past the first plotted sample, which the main loop uses as its
          // previous point; in the example above the loop starts at 3.
          startIndex++;
          prevPoint = (PlotVector)transform.ApplyToPoint2(prevValue, (IGlobalContext)GlobalContext);
          // The zone-change branches below compare the zones against 0, 1 and 2.
          prevRange = __globCtx.Visufplot.rlw( (float)(prevValue.YValue), msy, (IGlobalContext)GlobalContext);
          
          // The pen keeps the first sample's zone colour until the next zone change sets it again.
          mun.SetColor(__globCtx.Visufplot.GetZonePenColor( prevRange, msy, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
          mte.mtb(mrc, prevPoint, mun.GetColor( (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
          
          mvz = 0;
          mwe(mrc, prevPoint, (float)(prevValue.YValue), __ConversionFunctions.USINT_TO_INT( msy.Scale ), (IGlobalContext)GlobalContext);
          
          index = startIndex;
          while ( ((index) <= ((count) - (1))) )
          { 
            curValue = this.mva(index, (IGlobalContext)GlobalContext);
            curPoint = (PlotVector)transform.ApplyToPoint2(curValue, (IGlobalContext)GlobalContext);
            // A sample is processed only when it lies at least Poe.pof from the previous processed
            // point on screen, or is the last sample; skipped samples never become prevValue, so
            // distance builds up from the last processed point.
            if ( !((__globCtx.Visufplot.VectorLength( __globCtx.Visufplot.VectorSub(curPoint, prevPoint, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext) < __globCtx.Visufplot.Poe.pof) & ((index + 1) < count)) )
            {
              // A null Y keeps the previous zone, so it neither changes the colour nor produces
              // crossing pieces; the point still goes to mwe.
              if ( __globCtx.Visufplot.PlotElements.Legend.IsNullValue( (float)(curValue.YValue), (IGlobalContext)GlobalContext) )
              {
                curRange = prevRange;
              }
              else
              { 
                curRange = __globCtx.Visufplot.rlw( (float)(curValue.YValue), msy, (IGlobalContext)GlobalContext);
              }
              
              if ( ((prevRange) == (curRange)) )
              {
                mwe(mrc, curPoint, (float)(curValue.YValue), __ConversionFunctions.USINT_TO_INT( msy.Scale ), (IGlobalContext)GlobalContext);
              }
              else
              {
                // On a zone change the current run is ended with mwc first, and the boundary
                // pieces are then drawn directly with DrawLine instead of through mwe.
                mwc(mrc, __ConversionFunctions.USINT_TO_INT( msy.Scale ), (IGlobalContext)GlobalContext);
                
                segmentStart.X = 0f;
                segmentStart.Y = 0f;
                
                // Case choice by zone pair: from 0 to 1 one lower crossing, from 0 to 2 a lower
                // then an upper crossing, from 1 one crossing toward the new zone, from 2 an upper
                // crossing plus a lower one when heading to 0.
                if ( ((0) == (prevRange)) )
                { 
                  lowerCrossValue = this.mwo(prevValue, curValue, (float)(msy.LowerBound.Value), (IGlobalContext)GlobalContext);
                  lowerCrossPoint = (PlotVector)transform.ApplyToPoint2(lowerCrossValue, (IGlobalContext)GlobalContext);
                  
                  // This first piece uses the pen's current colour, last set for prevRange.
                  mrc.DrawLine(mun, prevPoint, lowerCrossPoint, (IGlobalContext)GlobalContext);
                  segmentStart = (PlotVector)lowerCrossPoint.__getDeepCopy((IGlobalContext)GlobalContext);
                  
                  if ( ((2) == (curRange)) )
                  { 
                    // The second crossing is interpolated from the first crossing, not from
                    // prevValue. If rlw puts Y 5 in zone 0 and Y 25 in zone 2, three pieces are
                    // drawn: up to the LowerBound crossing in zone 0's colour, between the
                    // crossings in zone 1's colour, then on to the sample in zone 2's colour.
                    upperCrossValue = this.mwo(lowerCrossValue, curValue, (float)(msy.UpperBound.Value), (IGlobalContext)GlobalContext);
                    upperCrossPoint = (PlotVector)transform.ApplyToPoint2(upperCrossValue, (IGlobalContext)GlobalContext);
                    
                    mun.SetColor(__globCtx.Visufplot.GetZonePenColor( 1, msy, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
                    mrc.DrawLine(mun, lowerCrossPoint, upperCrossPoint, (IGlobalContext)GlobalContext);
                    segmentStart = (PlotVector)upperCrossPoint.__getDeepCopy((IGlobalContext)GlobalContext);
                  } //if ( ((2) == (curRange)) )
                } //if ( ((0) == (prevRange)) )
                else
                {
                  if ( ((1) == (prevRange)) )
                  { 
                    if ( ((0) == (curRange)) )
                    { 
                      lowerCrossValue = this.mwo(prevValue, curValue, (float)(msy.LowerBound.Value), (IGlobalContext)GlobalContext);
                      lowerCrossPoint = (PlotVector)transform.ApplyToPoint2(lowerCrossValue, (IGlobalContext)GlobalContext);
                      
                      mrc.DrawLine(mun, prevPoint, lowerCrossPoint, (IGlobalContext)GlobalContext);
                      segmentStart = (PlotVector)lowerCrossPoint.__getDeepCopy((IGlobalContext)GlobalContext);
                    } //if ( ((0) == (curRange)) )
                    else
                    {
                      if ( ((2) == (curRange)) )
                      { 
                        upperCrossValue = this.mwo(prevValue, curValue, (float)(msy.UpperBound.Value), (IGlobalContext)GlobalContext);
                        upperCrossPoint = (PlotVector)transform.ApplyToPoint2(upperCrossValue, (IGlobalContext)GlobalContext);
                        
                        mrc.DrawLine(mun, prevPoint, upperCrossPoint, (IGlobalContext)GlobalContext);
                        segmentStart = (PlotVector)upperCrossPoint.__getDeepCopy((IGlobalContext)GlobalContext);
                      } //if ( ((2) == (curRange)) )
                    } //else
                  } //if ( ((1) == (prevRange)) )
                  else
                  {
                    if ( ((2) == (prevRange)) )
                    { 
                      upperCrossValue = this.mwo(prevValue, curValue, (float)(msy.UpperBound.Value), (IGlobalContext)GlobalContext);
                      upperCrossPoint = (PlotVector)transform.ApplyToPoint2(upperCrossValue, (IGlobalContext)GlobalContext);
                      
                      mrc.DrawLine(mun, prevPoint, upperCrossPoint, (IGlobalContext)GlobalContext);
                      segmentStart = (PlotVector)upperCrossPoint.__getDeepCopy((IGlobalContext)GlobalContext);
                      
                      if ( ((0) == (curRange)) )
                      { 
                        // This mirrors the 0-to-2 case: the LowerBound crossing is found from the
                        // UpperBound crossing, and the middle piece uses zone 1's colour.
                        lowerCrossValue = this.mwo(upperCrossValue, curValue, (float)(msy.LowerBound.Value), (IGlobalContext)GlobalContext);
                        lowerCrossPoint = (PlotVector)transform.ApplyToPoint2(lowerCrossValue, (IGlobalContext)GlobalContext);
                        
                        mun.SetColor(__globCtx.Visufplot.GetZonePenColor( 1, msy, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
                        mrc.DrawLine(mun, upperCrossPoint, lowerCrossPoint, (IGlobalContext)GlobalContext);
                        segmentStart = (PlotVector)lowerCrossPoint.__getDeepCopy((IGlobalContext)GlobalContext);
                      } //if ( ((0) == (curRange)) )
                    } //if ( ((2) == (prevRange)) )
                  } //else
                } //else
                
                // The last piece runs from the final crossing to the current sample in the new
                // zone's colour, and the mwe call after it starts a new run at that sample.
                mun.SetColor(__globCtx.Visufplot.GetZonePenColor( curRange, msy, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
                mrc.DrawLine(mun, segmentStart, curPoint, (IGlobalContext)GlobalContext);
                
                mwe(mrc, curPoint, (float)(curValue.YValue), __ConversionFunctions.USINT_TO_INT( msy.Scale ), (IGlobalContext)GlobalContext);
              } //else
              
              // mtb receives the pen's current colour, which after a zone change is the new zone's
              // colour.
              mte.mtb(mrc, curPoint, mun.GetColor( (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext);
              
              // prevValue and prevPoint take copies, so they stay separate from the objects the
              // next iteration assigns to curValue and curPoint.
              prevValue = (DataPoint)curValue.__getDeepCopy((IGlobalContext)GlobalContext);
              prevPoint = (PlotVector)curPoint.__getDeepCopy((IGlobalContext)GlobalContext);
              prevRange = curRange;
            }
            index++;
          } //while ( ((index) <= ((count) - (1))) )
          
          // This ends the last run; runs that ended at a zone change were already ended inside the
          // loop.
          mwc(mrc, __ConversionFunctions.USINT_TO_INT( msy.Scale ), (IGlobalContext)GlobalContext);
        } //if ( ((0) != (count)) )
      } //if ( (transform = msx as IVisuStructCSTransform2D2) != null )
    }// public virtual void Draw(IDrawContext mrc, IVisuStructCSTransform2D msx, Msc msy, IGlobalContext GlobalContext)
    }// public class Mvw : Mvx, Msw
}
