// The gradient data of a fill (the mnvisuelem elements), set through the keys
// m_GradientData.m_Color_1 .. m_Color_Bright in that order.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  public class GradientData
  {
    public long Color1;
    public long Color2;
    public short ahw;
    public short CenterX;
    public short CenterY;
    public short GradientType;
    public short UseTwoColors;
    public short Brightness;
    public long BrightColor;
    /// <summary>
    /// The constructor assigns nothing, so all nine fields start at 0 until a caller sets them.
    /// GlobalContext is not read.
    /// </summary>
    public GradientData(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    /// <summary>
    /// Every field is a long or a short, so copying each one by assignment gives a fully
    /// independent object. A field that is not copied here keeps its default 0 in the copy.
    /// </summary>
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      GradientData __deepCopy = new GradientData(GlobalContext);
      __deepCopy.Color1 = Color1;
      __deepCopy.Color2 = Color2;
      __deepCopy.ahw = ahw;
      __deepCopy.CenterX = CenterX;
      __deepCopy.CenterY = CenterY;
      __deepCopy.GradientType = GradientType;
      __deepCopy.UseTwoColors = UseTwoColors;
      __deepCopy.Brightness = Brightness;
      __deepCopy.BrightColor = BrightColor;
      return __deepCopy;
    }
  }
}
