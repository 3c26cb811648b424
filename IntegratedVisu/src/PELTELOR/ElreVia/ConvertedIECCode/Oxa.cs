/*
 * Four short constants with consecutive values from 0 through 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Oxa
  {
    public const short gt = 0;
    public const short Oxb = 1;
    public const short Oxc = 2;
    public const short Oxd = 3;
  }
}
