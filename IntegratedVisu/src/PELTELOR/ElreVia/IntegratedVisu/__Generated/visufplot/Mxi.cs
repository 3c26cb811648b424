using System;
using System.Windows.Forms;
using PELTELOR.ElreVia.ConvertedIECCode;
using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
using PELTELOR.ElreVia.IntegratedVisu.__Generated;
using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
  ///<summary>
  /// class Mxi
  ///FUNCTION_BLOCK Mxi <br />
  ///NoDoc: RuntimeSystet internal use only 
  ///</summary>
  public class Mxi : Mvx, IPlotDrawable
  {
    ///<summary>
    /// public FUNCTION_BLOCK Mxi()
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public Mxi(IGlobalContext GlobalContext) : base(GlobalContext)
    {
      __GlobalContext __globCtx = (__GlobalContext)GlobalContext;
      this.arm(false, false, (IGlobalContext)GlobalContext);
    } //public FUNCTION_BLOCK Mxi()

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
      Mxi __copyObject = new Mxi(GlobalContext);
      __copyObject.__MOVE(this, (IGlobalContext)GlobalContext);
      return __copyObject;
    }//public override object __getDeepCopy(IGlobalContext GlobalContext)

    ///<summary>
    /// public override void __MOVE(object obj, IGlobalContext GlobalContext)
    ///NoDoc: RuntimeSystet internal use only 
    ///</summary>
    public override void __MOVE(object obj, IGlobalContext GlobalContext)
    {
      Mxi __MOVECTX = (Mxi)obj;
      this.mte = __MOVECTX.mte;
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
      int count = default(int);
      long color = default(long);
      PlotVector prevPoint = new PlotVector(GlobalContext);
      int index = default(int);
      IPlotData plotData = default(IPlotData);
      PlotVector curPoint = new PlotVector(GlobalContext);
      DataPoint curValue = new DataPoint(GlobalContext);
      float deltaX = default(float);
      float deltaY = default(float);
      
      plotData = msy.Data;
      if ( (transform = msx as IVisuStructCSTransform2D2) != null )
      { 
        muy( msy.Data, (IGlobalContext)GlobalContext);
        count = msy.Data.GetCount( (IGlobalContext)GlobalContext);
        
        if ( ((0) != (count)) )
        {
          mun.ApplyConfig(msy.PenConfig, (IGlobalContext)GlobalContext);
          // Keeps only the low 32 bits of msg as the marker colour for the second pass.
          color = (long)( (msy.PenConfig.msg) & (4294967295));
          
          // With mvz at 0, the 1-pixel test below lets the first point through.
          mvz = 0;
          
          curValue = this.mva(0, (IGlobalContext)GlobalContext);
          prevPoint = (PlotVector)transform.ApplyToPoint2(curValue, (IGlobalContext)GlobalContext);
          
          mwe(mrc, prevPoint, (float)(curValue.YValue), __ConversionFunctions.USINT_TO_INT( msy.Scale ), (IGlobalContext)GlobalContext);
          
          index = 1;
          while ( ((index) <= ((count) - (1))) )
          { 
            curValue = this.mva(index, (IGlobalContext)GlobalContext);
            curPoint = (PlotVector)transform.ApplyToPoint2(curValue, (IGlobalContext)GlobalContext);
            // Same thinning rule as the line modes: at least Mvm.mvn away from the last kept
            // point, or the last sample.
            if (((__globCtx.Visufplot.VectorLength( __globCtx.Visufplot.VectorSub(curPoint, prevPoint, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext) >= __globCtx.Visufplot.Poe.pof) | ((index + 1) >= count)))
            { 
              if ( ((mvz) > (0)) )
              { 
                // Distance in each axis from the last entry stored in mvy, at index mvz - 1. It is
                // only computed when there is a stored entry.
                deltaX = (float)( System.Math.Abs( (float)(((curPoint.X) - (mvy[((mvz) - (1))].mqm)))));
                deltaY = (float)( System.Math.Abs( (float)(((curPoint.Y) - (mvy[((mvz) - (1))].mqn)))));
              } //if ( ((mvz) > (0)) )
              
              // Points less than 1 unit from the last stored point in both axes are not passed to
              // mwe. For example, dx 0.4 and dy 0.7 are skipped, while dx 1.0 is kept.
              if ( ((((deltaX) >= (1)) | ((deltaY) >= (1))) | ((mvz) == (0))) )
              { 
                mwe(mrc, curPoint, (float)(curValue.YValue), __ConversionFunctions.USINT_TO_INT( msy.Scale ), (IGlobalContext)GlobalContext);
              } 
              // prevPoint moves on even when mwe was skipped, so the Mvm.mvn test uses the last
              // sample that passed it.
              prevPoint = (PlotVector)curPoint.__getDeepCopy((IGlobalContext)GlobalContext);
            }
            index++;
          } //while ( ((index) <= ((count) - (1))) )
          
          // Flushes the point run before the markers are drawn, so the markers are drawn on top.
          mwc(mrc, __ConversionFunctions.USINT_TO_INT( msy.Scale ), (IGlobalContext)GlobalContext);
          
          // The marker pass starts again from sample 0, using ApplyToPoint on the plot data
          // directly instead of the value read through mva.
          prevPoint = (PlotVector)transform.ApplyToPoint(msy.Data, 0, (IGlobalContext)GlobalContext);
          
          // The first marker uses msg unmasked. The later markers use the masked color.
          mte.mtb(mrc, prevPoint, msy.PenConfig.msg, (IGlobalContext)GlobalContext);
          
          index = 1;
          while ( ((index) <= ((count) - (1))) )
          { 
            curPoint = (PlotVector)transform.ApplyToPoint(plotData, index, (IGlobalContext)GlobalContext);
            // Applies the same spacing rule to markers, so they thin out the same way as the
            // points.
            if (((__globCtx.Visufplot.VectorLength( __globCtx.Visufplot.VectorSub(curPoint, prevPoint, (IGlobalContext)GlobalContext), (IGlobalContext)GlobalContext) >= __globCtx.Visufplot.Poe.pof) | ((index + 1) >= count)))
            { 
              mte.mtb(mrc, curPoint, color, (IGlobalContext)GlobalContext);
              prevPoint = (PlotVector)curPoint.__getDeepCopy((IGlobalContext)GlobalContext);
            }
            index++;
          } //while ( ((index) <= ((count) - (1))) )
        } //if ( ((0) != (count)) )
      } //if ( (transform = msx as IVisuStructCSTransform2D2) != null )
    }// public virtual void Draw(IDrawContext mrc, IVisuStructCSTransform2D msx, Msc msy, IGlobalContext GlobalContext)
    }// public class Mxi : Mvx, Msw
}
