/*
 * Three short constants 0, 1 and 2; Ree is 2 here but 9 in Sya.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Red
  {
    public const short gt = 0;
    public const short ldc = 1;
    public const short Ree = 2;
  }
}
