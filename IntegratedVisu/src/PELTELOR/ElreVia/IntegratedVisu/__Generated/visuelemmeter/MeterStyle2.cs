/*
 * Holds the scale and appearance settings of a meter: value range, step sizes, border width, a
 * colour value and four display flags. __init sets the defaults, Reset reruns it, and copies take
 * every field from the source through __MOVE.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelemmeter
{
  using PELTELOR.ElreVia.ConvertedIECCode;
  using __Generated.__Predefined;

  public class MeterStyle2
  {
    public short Divisions;

    public short StartValue;

    public float MinValue;

    public float MaxValue;

    public float MajorStep;

    public float MinorStep;

    public short BorderWidth;

    public long ColorArgb;

    public bool ShowLabels;

    public bool ShowScale;

    public bool ShowNeedle;

    public bool Transparent;

    public MeterStyle2(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      this.Reset(false, false, GlobalContext);
    }

    public virtual void __init(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
      this.Divisions = 1;
      this.StartValue = 0;
      this.MinValue = 0.0f;
      // With the defaults MinValue 0, MaxValue 100 and MajorStep 20, the range divides into (100 -
      // 0) / 20 = 5 major steps, and each major step into 20 / 5 = 4 minor steps.
      this.MaxValue = 100.0f;
      this.MajorStep = 20.0f;
      this.MinorStep = 5.0f;
      this.BorderWidth = (short)1;
      this.ColorArgb = 4278190080;
      this.ShowLabels = false;
      // Of the four display flags, only ShowScale starts true.
      this.ShowScale = true;
      this.ShowNeedle = false;
      this.Transparent = false;
    }

    public virtual object __getDeepCopy(IGlobalContext GlobalContext) 
    {
      __GlobalContext @__globalContext = (__GlobalContext)GlobalContext;
			MeterStyle2 @__tmp = new MeterStyle2(GlobalContext);
      @__tmp.__MOVE(this, GlobalContext);
      return @__tmp;
    }

    public virtual void __MOVE(object obj, IGlobalContext GlobalContext) 
    {
      MeterStyle2 @__tmp = (MeterStyle2)obj;
      // All twelve fields are value types, so copying them one by one gives a style that later
      // changes to the source do not affect.
      this.Divisions = @__tmp.Divisions;
      this.StartValue = @__tmp.StartValue;
      this.MinValue = @__tmp.MinValue;
      this.MaxValue = @__tmp.MaxValue;
      this.MajorStep = @__tmp.MajorStep;
      this.MinorStep = @__tmp.MinorStep;
      this.BorderWidth = @__tmp.BorderWidth;
      this.ColorArgb = @__tmp.ColorArgb;
      this.ShowLabels = @__tmp.ShowLabels;
      this.ShowScale = @__tmp.ShowScale;
      this.ShowNeedle = @__tmp.ShowNeedle;
      this.Transparent = @__tmp.Transparent;
    }

    public virtual bool Reset(bool initRetains, bool inCopyCode, IGlobalContext GlobalContext) 
    {
      this.__init(GlobalContext);
      bool Reset = false;
      return Reset;
    }
  }
}
