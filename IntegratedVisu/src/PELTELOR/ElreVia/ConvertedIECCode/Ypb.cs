/*
 * Three short constants 0, 1 and 2; jxv is 1 here but 2 in Vtk.
 */
namespace PELTELOR.ElreVia.ConvertedIECCode
{
  public class Ypb
  {
    public const short Xvg = 0;
    public const short jxv = 1;
    public const short Ypc = 2;
  }
}
