/*
 * Four short constants 0 to 3; Mgm is 3 here but 1 in Mgl.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Xvw
  {
    public const short gt = 0;
    public const short ldc = 1;
    public const short Xvx = 2;
    public const short Mgm = 3;
  }
}
