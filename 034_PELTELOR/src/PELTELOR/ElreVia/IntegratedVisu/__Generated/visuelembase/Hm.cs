// The gradient data of a fill (the mnvisuelem elements), set through the keys
// m_GradientData.m_Color_1 .. m_Color_Bright in that order.
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  public class Hm
  {
    public long bei;
    public long bej;
    public short ahw;
    public short bek;
    public short bel;
    public short bem;
    public short ben;
    public short beo;
    public long bep;
    public Hm(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
    }
    public virtual object __getDeepCopy(PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      Hm __deepCopy = new Hm(GlobalContext);
      __deepCopy.bei = bei;
      __deepCopy.bej = bej;
      __deepCopy.ahw = ahw;
      __deepCopy.bek = bek;
      __deepCopy.bel = bel;
      __deepCopy.bem = bem;
      __deepCopy.ben = ben;
      __deepCopy.beo = beo;
      __deepCopy.bep = bep;
      return __deepCopy;
    }
  }
}
