/*
 * Converts polar angles to Cartesian points on top of ScaleMeter, using the inherited Radius2 as
 * the radius unless a caller passes one. Angles go straight to Math.Sin and Math.Cos, so they are
 * in radians, and results are written into a caller-supplied Point2D rather than returned.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
  using PELTELOR.ElreVia.ConvertedIECCode;
  using System;
  using __Generated.__Predefined;

  public class RadialPointer : ScaleMeter
  {
    public RadialPointer(IGlobalContext GlobalContext) : 
            
            base(GlobalContext)
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      // Arm takes the place Reset has in the other classes here: it reruns __init, which in this
      // class only runs the base initialisation.
      this.Arm(false, false, GlobalContext);
    }

    public override void __init(IGlobalContext GlobalContext) 
    {
      base.__init(GlobalContext);
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
    }

    public override object __getDeepCopy(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
			RadialPointer @__tmp = new RadialPointer(GlobalContext);
      @__tmp.__MOVE(this, GlobalContext);
      return @__tmp;
    }

    public override void __MOVE(object obj, IGlobalContext GlobalContext) 
    {
      RadialPointer @__tmp = (RadialPointer)obj;
      this.Radius2 = @__tmp.Radius2;
    }

    public override bool Arm(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
    {
      this.__init(GlobalContext);
      bool Arm = false;
      return Arm;
    }

    public override void Update(IGlobalContext GlobalContext) 
    {
    }

    public virtual void PolarToPoint(float angle, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D result, IGlobalContext GlobalContext) 
    {
      float sine = 0.0f;
      float cosine = 0.0f;
      // With Radius2 = 10 and angle = π/2, cosine is about 0 and sine is 1, so result becomes
      // about (0, 10); angle 0 gives (10, 0).
      sine = (float)(float)(Math.Sin(((double)(angle))));
      cosine = (float)(float)(Math.Cos(((double)(angle))));
      result.X = (float)(this.Radius2 * cosine);
      result.Y = (float)(this.Radius2 * sine);
    }

    public virtual void PolarToPointFlipped(float angle, float radius, bool flip, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D result, IGlobalContext GlobalContext) 
    {
      float sine = 0.0f;
      float cosine = 0.0f;
      // Uses the given radius instead of Radius2; flip negates Y after the conversion, so angle
      // π/2, radius 4 and flip give about (0, -4).
      sine = (float)(float)(Math.Sin(((double)(angle))));
      cosine = (float)(float)(Math.Cos(((double)(angle))));
      result.X = (float)(radius * cosine);
      result.Y = (float)(radius * sine);
      if (flip) 
      {
        result.Y = (float)(result.Y * -1.0);
      }
    }

    public virtual void SetRadius2(short radius, IGlobalContext GlobalContext) 
    {
      // Stores the magnitude, so -50 becomes 50; -32768 has no positive short, and Math.Abs throws
      // OverflowException for it.
      this.Radius2 = Math.Abs(radius);
    }

    public virtual void PolarToPointMirrored(float angle, bool flip, PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D result, IGlobalContext GlobalContext) 
    {
            // point is the same object as result, so PolarToPoint writes straight into result and
            // the flip then negates that Y.
            PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase.Point2D point = result;
      this.PolarToPoint((float)angle, point, GlobalContext);
      if (flip) 
      {
        result.Y = (float)(result.Y * -1.0);
      }
    }
  }
}
