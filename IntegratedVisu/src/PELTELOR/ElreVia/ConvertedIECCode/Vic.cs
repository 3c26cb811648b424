/*
 * A public class with no members declared inside its body.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Vic
  {
  }
}
