/*
 * The constructor does nothing, so fha, fht and fhu stay null until __Init creates fha and fhu,
 * leaving fht null.
 */
using _3S.ElreVia.IntegratedVisu.__Generated.__Predefined;
using _3S.ElreVia.IntegratedVisu.__Generated.cmpvisuhandler;
namespace _3S.ElreVia.IntegratedVisu.__Generated.visuelembase
{
  public class Fgz
  {
    public Fgy fha;
    public _3S.ElreVia.VisuGenerated.IVisuOnlineManager fht;
    public Fhv fhu;
    public Fgz(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext) {}
    
    public void __Init(_3S.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext)
    {
      __GlobalContext __currentGlobalContext = (__GlobalContext)GlobalContext;
      this.fha = new Fgy(GlobalContext);
      this.fht = null;
      this.fhu = new Fhv(GlobalContext);
    } // __Init
    
  }
}
