/*
 * Holds four corner positions as real coordinates. It converts them to and from the integer
 * coordinates of a ChildSlots, shifts them together and blends them toward a point. The
 * constructor builds the four corners through Reset and __init, and ToScaledPoints and
 * LoadScaledPoints move values in opposite directions.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visufplot
{
  using System;
  using System.Collections.Generic;
  using System.Drawing;
  using PELTELOR.ElreVia.ConvertedIECCode;
  using PELTELOR.ElreVia.IntegratedVisu;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined;
  using PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase;
  using PELTELOR.ElreVia.VisuInterfaceExtensions;
  using PELTELOR.ElreVia.VisuInterfaceExtensions.FPlot;
  using PELTELOR.ElreVia.VisuInterfaceExtensions.Trace;
  
  public class PointSeries
  {
    
    /// <summary>
    /// Exactly four corners, indexed 0 to 3; every method here assumes that length.
    /// </summary>
    public RealPosition [] Points;

    public PointSeries(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
      this.Reset(false, false, GlobalContext);
    }
    
    public virtual void __init(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
      PointSeries _this = this;
      _this.Points = __ArrayCopy.__CREATE_67(new int [] {
                4}, GlobalContext);
      Points[0] = new RealPosition(GlobalContext);
      Points[1] = new RealPosition(GlobalContext);
      Points[2] = new RealPosition(GlobalContext);
      Points[3] = new RealPosition(GlobalContext);
    }
    
    public virtual object __getDeepCopy(IGlobalContext GlobalContext)
    {
      __GlobalContext __globalcontext = ((__GlobalContext)(GlobalContext));
      PointSeries __deepcopy = new PointSeries(GlobalContext);
      __deepcopy.__MOVE(this, GlobalContext);
      return __deepcopy;
    }
    
    public virtual void __MOVE(object __obj, IGlobalContext GlobalContext)
    {
      PointSeries __cast = ((PointSeries)(__obj));
      // Copies the source's four corners into this instance's Points array through
      // __ArrayCopy.__MOVE.
      __ArrayCopy.__MOVE(__cast.Points, this.Points, GlobalContext);
    }
    
    public virtual bool Reset(bool firstFlag, bool secondFlag, IGlobalContext GlobalContext)
    {
      this.__init(GlobalContext);
      bool result = false;
      return result;
    }
    
    public virtual void Finish(IGlobalContext GlobalContext)
    {
    }
    
    public virtual ChildSlots ToScaledPoints(IGlobalContext GlobalContext)
    {
      ChildSlots slots = new ChildSlots(GlobalContext);
      // Each real coordinate goes through REAL_TO_INT into a fresh ChildSlots; for example, a
      // corner at (12.0, 7.0) becomes slot (12, 7).
      slots.Items[0].X = __ConversionFunctions.REAL_TO_INT(Points[0].X);
      slots.Items[0].Y = __ConversionFunctions.REAL_TO_INT(Points[0].Y);
      slots.Items[1].X = __ConversionFunctions.REAL_TO_INT(Points[1].X);
      slots.Items[1].Y = __ConversionFunctions.REAL_TO_INT(Points[1].Y);
      slots.Items[2].X = __ConversionFunctions.REAL_TO_INT(Points[2].X);
      slots.Items[2].Y = __ConversionFunctions.REAL_TO_INT(Points[2].Y);
      slots.Items[3].X = __ConversionFunctions.REAL_TO_INT(Points[3].X);
      slots.Items[3].Y = __ConversionFunctions.REAL_TO_INT(Points[3].Y);
      return slots;
    }
    
    public virtual void OffsetPoints(short dx, short dy, IGlobalContext GlobalContext)
    {
      short index = 0;
      // Shifts all four corners in place by the same amount; for example, dx 5 and dy -3 move (10,
      // 20) to (15, 17).
      for (index = 0; (index <= 3); index = ((short)((index + 1))))
      {
        Points[index].X = (Points[index].X + dx);
        Points[index].Y = (Points[index].Y + dy);
      }
    }
    
    public virtual void LoadScaledPoints(ChildSlots slots, IGlobalContext GlobalContext)
    {
      // Works on a copy of slots, so the caller's object is left untouched. Each integer slot
      // coordinate becomes the matching corner's real coordinate, reversing ToScaledPoints apart
      // from the integer rounding.
      slots = ((ChildSlots)(slots.__getDeepCopy(GlobalContext)));
      Points[0].X = slots.Items[0].X;
      Points[0].Y = slots.Items[0].Y;
      Points[1].X = slots.Items[1].X;
      Points[1].Y = slots.Items[1].Y;
      Points[2].X = slots.Items[2].X;
      Points[2].Y = slots.Items[2].Y;
      Points[3].X = slots.Items[3].X;
      Points[3].Y = slots.Items[3].Y;
    }
    
    /// <summary>
    /// A factor of 0 returns and leaves every corner unchanged. Otherwise each corner is replaced
    /// by the result of RotateAround, which gets the factor and the target point (x,y). The same target
    /// object is passed for all four corners.
    /// </summary>
    public virtual void BlendToPoint(short x, short y, float factor, IGlobalContext GlobalContext)
    {
      RealPosition xw_point = new RealPosition(GlobalContext);
      short index = 0;
      if ((factor != 0))
      {
        xw_point.X = x;
        xw_point.Y = y;
        for (index = 0; (index <= 3); index = ((short)((index + 1))))
        {
          RealPosition origPoint = xw_point;
          RealPosition retVar = Points[index].RotateAround(factor, origPoint, GlobalContext);
          Points[index] = retVar;
        }
      }
    }
  }
}
