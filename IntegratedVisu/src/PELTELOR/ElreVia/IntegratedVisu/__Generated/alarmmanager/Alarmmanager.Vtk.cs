/*
 * Same names and values as ConvertedIECCode.Vtk, but a separate type, so editing one leaves the
 * other unchanged; an unqualified Vtk resolves by the using directives in scope.
 */
namespace PELTELOR.ElreVia.IntegratedVisu.__Generated.alarmmanager
{
  public class Vtk
  {
    public const short Vtl = 255;
    public const short Sfc = 0;
    public const short jxv = 2;
    public const short Vtm = 3;
    public const short Vtn = 4;
    public const short Vto = 5;
    public const short Vtp = 1;
  }
}
