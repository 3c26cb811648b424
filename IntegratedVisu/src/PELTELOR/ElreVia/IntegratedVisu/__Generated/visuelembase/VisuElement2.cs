/*
 * Holds a long Flags value and a rectangle reference. The constructor runs Initialize, which calls
 * __init to set Flags to 0 and Bounds to null, so a new instance has no rectangle until one is
 * assigned. __getDeepCopy builds such an instance and then copies the source's fields into it with
 * __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase {
	using System;
public class VisuElement2
{
  public long Flags;
  public PELTELOR.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler.VisuRectangle Bounds;

  public VisuElement2(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    this.Initialize(false, false, GlobalContext);
  }

  public virtual void __init(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    Flags = (long)(0);
    Bounds = null;
  }

  public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    __GlobalContext __globalcontext = (__GlobalContext)GlobalContext;

    VisuElement2 copy = new VisuElement2(GlobalContext);
    copy.__MOVE(this, GlobalContext);
    return copy;
  }

  public virtual void __MOVE(object obj, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // An argument that is not a VisuElement2 makes this cast throw.
    VisuElement2 source = (VisuElement2)obj;
    Flags = source.Flags;
    // Bounds is copied by reference, so a copy and its source point at the same rectangle.
    Bounds = source.Bounds;
  }

  /// <summary>
  /// Both flags are ignored, and every call resets the fields and returns false.
  /// </summary>
  public virtual bool Initialize(bool initRetains, bool inCopyCode, PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
  {
    // [BODY-BEGIN]
    bool result = false;

    this.__init(GlobalContext);
    return result;
    // [BODY-END]
  }

}
}
