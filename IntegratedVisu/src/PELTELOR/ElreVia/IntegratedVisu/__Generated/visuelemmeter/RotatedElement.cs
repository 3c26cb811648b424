/*
 * Extends ExtendedMeterSample with a VisuRectangle and a rotation value, and carries both through
 * reset and copying. Construction calls Reset, which runs __init: the base part is initialised
 * first, then Style gets a fresh rectangle and Rotation returns to 0.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
  using PELTELOR.ElreVia.ConvertedIECCode;
  using __Generated.__Predefined;

  public class RotatedElement : ExtendedMeterSample
  {
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Style;

    public float Rotation;

    public RotatedElement(IGlobalContext GlobalContext) : 
            
            base(GlobalContext)
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      this.Reset(false, false, GlobalContext);
    }

    public override void __init(IGlobalContext GlobalContext) 
    {
      base.__init(GlobalContext);
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      this.Style = new PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle(GlobalContext);
      this.Rotation = 0.0f;
    }

    public override object __getDeepCopy(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
			RotatedElement @__tmp = new RotatedElement(GlobalContext);
      @__tmp.__MOVE(this, GlobalContext);
      return @__tmp;
    }

    public override void __MOVE(object obj, IGlobalContext GlobalContext) 
    {
      RotatedElement @__tmp = (RotatedElement)obj;
      // __MOVE copies the five inherited fields itself and takes Style from __getDeepCopy, so the
      // copy gets its own rectangle rather than a reference to the source's.
      this.Threshold = @__tmp.Threshold;
      this.IsActive = @__tmp.IsActive;
      this.Timestamp = @__tmp.Timestamp;
      this.Checksum = @__tmp.Checksum;
      this.Enabled = @__tmp.Enabled;
      this.Style = (PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle)@__tmp.Style.__getDeepCopy(GlobalContext);
      this.Rotation = @__tmp.Rotation;
    }

    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
    {
      // Reset reruns the whole __init chain, base first, whatever the two flags, and returns
      // false.
      this.__init(GlobalContext);
      bool Reset = false;
      return Reset;
    }
  }
}
