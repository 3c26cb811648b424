/*
 * Declares an empty public class without fields or methods.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ugz
  {
  }
}
