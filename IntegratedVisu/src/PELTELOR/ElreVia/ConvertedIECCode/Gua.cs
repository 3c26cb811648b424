/*
 * An empty public class with nothing declared in its body.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Gua
  {
  }
}
