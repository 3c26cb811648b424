/*
 * Holds a caption, a MeterColorStyle brush and a visibility flag, reset to an empty caption, a new
 * brush and hidden. Copies are built by constructing a default instance and then moving the
 * source's values in.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
  using PELTELOR.ElreVia.ConvertedIECCode;
  using __Generated.__Predefined;

  public class TextElement
  {
    public PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString Caption;

    public MeterColorStyle Brush;

    public bool IsVisible;

    public TextElement(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      this.Reset(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      this.Caption = new PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString("");
      this.Brush = new MeterColorStyle(GlobalContext);
      this.IsVisible = false;
    }

    public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
			TextElement @__tmp = new TextElement(GlobalContext);
      @__tmp.__MOVE(this, GlobalContext);
      return @__tmp;
    }

    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
    {
      TextElement @__tmp = (TextElement)obj;
      // Caption is filled in place through its own __MOVE, keeping this instance's string object,
      // while Brush is replaced by a deep copy so the two elements do not share one style object.
      this.Caption.__MOVE(@__tmp.Caption);
      this.Brush = (MeterColorStyle)@__tmp.Brush.__getDeepCopy(GlobalContext);
      this.IsVisible = @__tmp.IsVisible;
    }

    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
    {
      this.__init(GlobalContext);
      bool Reset = false;
      return Reset;
    }
  }
}
