/*
 * Four short constants with consecutive values from 0 through 3.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Mnk
  {
    public const short Mnl = 0;
    public const short Mnm = 1;
    public const short Mnn = 2;
    public const short Mno = 3;
  }
}
