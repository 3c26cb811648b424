/*
 * Declares a contract that extends both Nuh and Hlf, where Hlf is also inherited through Nuh. It
 * adds nui, which takes the same IEC string parameter as Nuh's method and returns a Nov.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.visuelembase
{
    public interface Nug : Nuh, Hlf
    {
        Nov nui(PELTELOR.ElreVia.IntegratedVisu.__Generated.__Predefined.__IecString hlg, global::PELTELOR.ElreVia.ConvertedIECCode.IGlobalContext GlobalContext);
    }
}
